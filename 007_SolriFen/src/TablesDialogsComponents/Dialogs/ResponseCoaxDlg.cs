using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// One-port response calibration setup (coaxial) for up to four test ports, the base of the
    /// microstrip and waveguide variants: the screen ResponseTwoPortCoaxDlg lays out (ports,
    /// standards, response types, reference impedance) with the same controls for ports 3 and 4,
    /// held in one four-port response collection. The variants lay out and show ports 3 and 4.
    /// </summary>
    public class ResponseCoaxDlg : ResponseTwoPortCoaxDlg
    {
        protected GroupBox port3GroupBox;
        protected GroupBox port4GroupBox;
        protected ComboBox standardSel3;
        protected ComboBox standardSel4;
        protected ComboBox calCompSel3;
        protected ComboBox calCompSel4;
        protected Button standardInfoButton3;
        protected Button standardInfoButton4;
        protected Label selectStandardLabel3;
        protected Label selectStandardLabel4;
        protected CheckBox testPort3CheckBox;
        protected CheckBox testPort4CheckBox;

        public ResponseCoaxDlg()
            : base()
        {
            port3GroupBox = newPort(3, out standardSel3, out calCompSel3, out standardInfoButton3, out selectStandardLabel3, out testPort3CheckBox);
            port4GroupBox = newPort(4, out standardSel4, out calCompSel4, out standardInfoButton4, out selectStandardLabel4, out testPort4CheckBox);
            standardSel3.SelectedIndexChanged += new EventHandler(standardSel3_SelectedIndexChanged);
            standardSel4.SelectedIndexChanged += new EventHandler(standardSel4_SelectedIndexChanged);

            // One collection for the four ports; ports 1 and 2 keep the controls the base binds.
            ResponseObjCollection four = new ResponseObjCollection(MTEnum.PortNumberEnum.TestPort4);
            four[MTEnum.PortNumberEnum.TestPort1].SetComboBoxObj(standardSel, calCompSel, testPort1CheckBox);
            four[MTEnum.PortNumberEnum.TestPort2].SetComboBoxObj(standardSel2, calCompSel2, testPort2CheckBox);
            four[MTEnum.PortNumberEnum.TestPort3].SetComboBoxObj(standardSel3, calCompSel3, testPort3CheckBox);
            four[MTEnum.PortNumberEnum.TestPort4].SetComboBoxObj(standardSel4, calCompSel4, testPort4CheckBox);
            ResponseCollObj = four;
        }

        private GroupBox newPort(int n, out ComboBox standard, out ComboBox calComp, out Button info, out Label label, out CheckBox testPort)
        {
            GroupBox box = new GroupBox();
            box.Text = "Port " + n;
            box.Size = port2GroupBox1.Size;
            box.Location = new System.Drawing.Point(port2GroupBox1.Left, port2GroupBox1.Bottom + 15 + (n - 3) * (port2GroupBox1.Height + 15));
            box.Visible = false;
            testPort = new CheckBox();
            testPort.AutoSize = true;
            testPort.Location = new System.Drawing.Point(10, 18);
            testPort.Text = "Test Port " + n;
            label = new Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(10, 46);
            label.Text = "Select Standard";
            standard = new ComboBox();
            standard.DropDownStyle = ComboBoxStyle.DropDownList;
            standard.Location = new System.Drawing.Point(120, 43);
            standard.Size = new System.Drawing.Size(160, 21);
            info = new Button();
            info.Location = new System.Drawing.Point(286, 42);
            info.Size = new System.Drawing.Size(70, 23);
            info.Text = "Info...";
            info.Click += new EventHandler(standardInfoButtonGeneric_Click);
            calComp = new ComboBox();
            calComp.DropDownStyle = ComboBoxStyle.DropDownList;
            calComp.Location = new System.Drawing.Point(120, 74);
            calComp.Size = new System.Drawing.Size(160, 21);
            box.Controls.AddRange(new Control[] { testPort, label, standard, info, calComp });
            scrollablePanel.Controls.Add(box);
            return box;
        }

        protected CalKitConst.SOLXConnectorId SOLX3Id
        {
            get { return ResponseCollObj[MTEnum.PortNumberEnum.TestPort3].SOLXId; }
            set { ResponseCollObj[MTEnum.PortNumberEnum.TestPort3].SOLXId = value; }
        }

        protected CalKitConst.SOLXConnectorId SOLX4Id
        {
            get { return ResponseCollObj[MTEnum.PortNumberEnum.TestPort4].SOLXId; }
            set { ResponseCollObj[MTEnum.PortNumberEnum.TestPort4].SOLXId = value; }
        }

        protected CalKitConst.SSLTConnectorId SSLT3Id
        {
            get { return ResponseCollObj[MTEnum.PortNumberEnum.TestPort3].SSLTId; }
            set { ResponseCollObj[MTEnum.PortNumberEnum.TestPort3].SSLTId = value; }
        }

        protected CalKitConst.SSLTConnectorId SSLT4Id
        {
            get { return ResponseCollObj[MTEnum.PortNumberEnum.TestPort4].SSLTId; }
            set { ResponseCollObj[MTEnum.PortNumberEnum.TestPort4].SSLTId = value; }
        }

        protected CalKitConst.SSSTConnectorId SSST3Id
        {
            get { return ResponseCollObj[MTEnum.PortNumberEnum.TestPort3].SSSTId; }
            set { ResponseCollObj[MTEnum.PortNumberEnum.TestPort3].SSSTId = value; }
        }

        protected CalKitConst.SSSTConnectorId SSST4Id
        {
            get { return ResponseCollObj[MTEnum.PortNumberEnum.TestPort4].SSSTId; }
            set { ResponseCollObj[MTEnum.PortNumberEnum.TestPort4].SSSTId = value; }
        }

        protected virtual void updateTestPort3ConnectorLabel()
        {
            updateTestPortConnectorLabel(ResponseCollObj[MTEnum.PortNumberEnum.TestPort3]);
        }

        protected virtual void updateTestPort4ConnectorLabel()
        {
            updateTestPortConnectorLabel(ResponseCollObj[MTEnum.PortNumberEnum.TestPort4]);
        }

        /// <summary>
        /// As for ports 1 and 2: the chosen standard is decoded for the method, then its sex read.
        /// </summary>
        private void decodeStandard(MTEnum.PortNumberEnum port, ComboBox sel)
        {
            IResponseObj portResponse = ResponseCollObj[port];
            switch (CalMethod)
            {
                case MTEnum.CalMethod.CalKitSOLT1:
                case MTEnum.CalMethod.Manual:
                    portResponse.SOLXId = m_Connector.DecodeCoaxSOLX(sel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSLT:
                    portResponse.SSLTId = m_Connector.DecodeCoaxSSL(sel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSST:
                    portResponse.SSSTId = m_Connector.DecodeCoaxSSS(sel.SelectedIndex);
                    break;
            }
            portResponse.ConnectorSex = m_Connector.ConnectorSex;
        }

        private void standardSel3_SelectedIndexChanged(object sender, EventArgs e)
        {
            decodeStandard(MTEnum.PortNumberEnum.TestPort3, standardSel3);
            updateTestPort3ConnectorLabel();
        }

        private void standardSel4_SelectedIndexChanged(object sender, EventArgs e)
        {
            decodeStandard(MTEnum.PortNumberEnum.TestPort4, standardSel4);
            updateTestPort4ConnectorLabel();
        }
    }
}
