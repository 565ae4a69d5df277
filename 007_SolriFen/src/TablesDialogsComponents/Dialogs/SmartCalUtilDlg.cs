using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// SmartCal utility: which SmartCal (AutoCal) module port each test port is connected to, as
    /// the 12-term AutoCal configuration maps them (GetACPortMapping/SetACPortMapping). The SmartCal
    /// menu hands in its calibrator (MTCalibrator) and follows OnPortMappingChanged to keep its
    /// orientation text in step.
    /// </summary>
    public class SmartCalUtilDlg : BaseDialogControl
    {
        private static readonly MTEnum.PortNumberEnum[] ports =
            { MTEnum.PortNumberEnum.Port1, MTEnum.PortNumberEnum.Port2, MTEnum.PortNumberEnum.Port3, MTEnum.PortNumberEnum.Port4 };
        private static readonly MTEnum.AUTO_CAL_PORT[] acPorts =
            { MTEnum.AUTO_CAL_PORT.ACPORTA, MTEnum.AUTO_CAL_PORT.ACPORTB, MTEnum.AUTO_CAL_PORT.ACPORTC, MTEnum.AUTO_CAL_PORT.ACPORTD, MTEnum.AUTO_CAL_PORT.UNASSIGNED };
        private static readonly string[] acPortNames = { "A", "B", "C", "D", "Not Connected" };

        private IRFCalibrator mtCalibrator;
        private readonly Label[] portLabels = new Label[4];
        private readonly ComboBox[] mappingSels = new ComboBox[4];
        private Button applyButton;
        private Button closeButton;

        /// <summary>
        /// Raised after Apply has changed the port mapping.
        /// </summary>
        public event EventHandler OnPortMappingChanged;

        public SmartCalUtilDlg()
        {
            InitializeComponent();
        }

        public IRFCalibrator MTCalibrator
        {
            get { return mtCalibrator; }
            set { mtCalibrator = value; }
        }

        private IAutoCalParams Params
        {
            get { return mtCalibrator.AutoCalConfigColl[MTEnum.CalXConfig.FwdRev12TCalAuto]; }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && mtCalibrator != null)
            {
                // Two ports without the external test set, four with it.
                int portCount = SystemControl.Configuration.IsExternalPortsTestSetOn ? 4 : 2;
                for (int i = 0; i < ports.Length; i++)
                {
                    portLabels[i].Visible = mappingSels[i].Visible = i < portCount;
                    mappingSels[i].SelectedIndex = Array.IndexOf(acPorts, Params.GetACPortMapping(ports[i]));
                }
            }
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < ports.Length; i++)
                    if (mappingSels[i].Visible && mappingSels[i].SelectedIndex >= 0)
                        Params.SetACPortMapping(ports[i], acPorts[mappingSels[i].SelectedIndex]);
                SendCommit = true;
                EventHandler handler = OnPortMappingChanged;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in applyButton_Click of SmartCalUtilDlg.", ex);
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void InitializeComponent()
        {
            applyButton = new Button();
            closeButton = new Button();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            SuspendLayout();

            for (int i = 0; i < ports.Length; i++)
            {
                portLabels[i] = new Label();
                portLabels[i].AutoSize = true;
                portLabels[i].Location = new System.Drawing.Point(20, 23 + i * 30);
                portLabels[i].Text = "Test Port " + (i + 1) + " to SmartCal Port";
                mappingSels[i] = new ComboBox();
                mappingSels[i].DropDownStyle = ComboBoxStyle.DropDownList;
                mappingSels[i].Items.AddRange(acPortNames);
                mappingSels[i].Location = new System.Drawing.Point(180, 20 + i * 30);
                mappingSels[i].Size = new System.Drawing.Size(120, 21);
                scrollablePanel.Controls.Add(portLabels[i]);
                scrollablePanel.Controls.Add(mappingSels[i]);
            }

            applyButton.Location = new System.Drawing.Point(144, 146);
            applyButton.Size = new System.Drawing.Size(75, 23);
            applyButton.Text = "Apply";
            applyButton.UseVisualStyleBackColor = true;
            applyButton.Click += new EventHandler(applyButton_Click);
            closeButton.Location = new System.Drawing.Point(225, 146);
            closeButton.Size = new System.Drawing.Size(75, 23);
            closeButton.Text = "Close";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new EventHandler(closeButton_Click);
            scrollablePanel.Controls.Add(applyButton);
            scrollablePanel.Controls.Add(closeButton);

            scrollablePanel.Size = new System.Drawing.Size(320, 180);
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(320, 180);
            toolStripContainer.Size = new System.Drawing.Size(320, 205);
            ClientSize = new System.Drawing.Size(320, 205);
            Name = "SmartCalUtilDlg";
            Text = "SmartCal Utility";
            scrollablePanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            ResumeLayout(false);
        }
    }
}
