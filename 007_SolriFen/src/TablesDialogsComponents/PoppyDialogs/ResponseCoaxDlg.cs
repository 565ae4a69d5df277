/*
 * Single-port reflection response calibration setup for coaxial connectors. The constructor builds
 * a response collection holding only port one and binds it to this form's combo boxes and check
 * box. updateThisForm fills that entry from MTCalibrator and from the per-method port tables
 * SOLXport, SSLTport and SSSTport. updateConnectorInfo and updateTestPortConnectorLabel then turn
 * its connector id and sex into combo text and a check box label through ba. The standard info
 * button picks a user-defined or built-in standard dialog from the selected connector index, the
 * response type and CalMethod, loads it with connector data and switches to it.
 */
using System;
using System.Windows.Forms;

using SolriFen.TablesDialogsComponents.Dialogs;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.PoppyDialogs
{
    /// <summary>
    /// Create to allow child class to pull from dialog controls is this class
    /// </summary>
    public class ResponseCoaxDlg : TablesDialogsComponents.Dialogs.ResponseCoaxDlg
    {
        #region constructor

        public ResponseCoaxDlg()
            : base()
        {
            // The collection holds only port one, so every ResponseCollObj lookup in this class
            // uses PortNumberEnum.one.
            responseCollObj = new ResponseObjCollection(MTEnum.PortNumberEnum.one);

            responseCollObj[MTEnum.PortNumberEnum.one].SetComboBoxObj(standardSel,
                calCompSel, testPort1CheckBox);
        }
        #endregion

        protected override void updateConnectorInfo()
        {
            // ba's connector type list is refreshed before the combo is refilled from it, and the
            // items are cleared first so repeated calls do not append duplicates.
            ba.getCorrectConnectorType();

            IResponseObj r = ResponseCollObj[MTEnum.PortNumberEnum.one];
            r.StandardSel.Items.Clear();
            r.StandardSel.Items.AddRange(ba.ConnectorType);
            // The current connector is chosen by text rather than by index, using ba's encoding of
            // the response object's id and sex for this CalMethod.
            r.StandardSel.Text = ba.EncodeCoaxConnector(r, CalMethod);
            updateTestPortConnectorLabel(r);
        }

        protected override void updateThisForm()
        {
            // ba is set up first because updateConnectorInfo and updateTestPortConnectorLabel,
            // both reached later in this method, call it.
            ba.MTCalibrator = MTCalibrator;
            ba.LineType = LineType;
            ba.CalMethod = CalMethod;

            IResponseObj r = ResponseCollObj[MTEnum.PortNumberEnum.one];
            // The port number is log2 of the selection: 2 maps to value 1, and 1 maps to value 0.
            r.PortSelection = (MTEnum.PortNumberEnum)(int)Math.Log(MTCalibrator.PortSelection, 2);

            // The cal component list is loaded before SelectedIndex is assigned below, because an
            // index outside the items throws.
            r.CalCompSel.Items.Clear();
            r.CalCompSel.Items.AddRange(getCalCompList());

            // Copies connector type, sex and response type from the table that matches the method,
            // indexed by the selected port; a method not listed leaves r with its previous values.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SolSolt:
                case MTEnum.CalMethod.VisaPathReflectionLine:
                    r.SOLXId = SOLXport[r.PortSelection].Connector.ConnectorType;
                    r.ConnectorSex = SOLXport[r.PortSelection].Connector.ConnectorSex;
                    r.ResponseType = SOLXport[r.PortSelection].ResponseType;
                    break;
                case MTEnum.CalMethod.Sslt:
                    r.SSLTId = SSLTport[r.PortSelection].Connector.ConnectorType;
                    r.ConnectorSex = SSLTport[r.PortSelection].Connector.ConnectorSex;
                    r.ResponseType = SSLTport[r.PortSelection].ResponseType;
                    break;
                case MTEnum.CalMethod.Ssst:
                    r.SSSTId = SSSTport[r.PortSelection].Connector.ConnectorType;
                    r.ConnectorSex = SSSTport[r.PortSelection].Connector.ConnectorSex;
                    r.ResponseType = SSSTport[r.PortSelection].ResponseType;
                    break;
            }
            // The switch above must set ResponseType first, so that the component selection
            // matches it.
            r.CalCompSel.SelectedIndex = EncodeCalCompSel(r.ResponseType);
            r.TestPortCheckBox.Checked = MTCalibrator.IsPortUsedInCal[r.PortSelection];

            updatePortInfo(r);

            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);

            this.Text = "Reflection Freq. Response Cal Setup" + NameOfDialog();

            // updateConnectorInfo runs last, after r and ba hold the new values it reads.
            updateConnectorInfo();
        }

        protected override void updateTestPortConnectorLabel(IResponseObj r)
        {
            // Each method keeps its connector id in a different field of r, so the label helper
            // must match CalMethod; for any other method the label text stays unchanged.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SolSolt:
                case MTEnum.CalMethod.VisaPathReflectionLine:
                    r.TestPortCheckBox.Text = "Test Port (" + ba.getSOLXCoaxConnectorLabel(r.SOLXId, r.ConnectorSex) + ")";
                    break;
                case MTEnum.CalMethod.Sslt:
                    r.TestPortCheckBox.Text = "Test Port (" + ba.getSSLTCoaxConnectorLabel(r.SSLTId, r.ConnectorSex) + ")";
                    break;
                case MTEnum.CalMethod.Ssst:
                    r.TestPortCheckBox.Text = "Test Port (" + ba.getSSSTCoaxConnectorLabel(r.SSSTId, r.ConnectorSex) + ")";
                    break;
            }
        }

        protected virtual UInt16 GetCalPort()
        {
            // Returns the raw Mask of the port selection rather than a port number.
            return MTCalibrator.PortSelection.Mask;
        }

        /// <summary>
        /// apply all the change and acquire sweep
        /// </summary>
        protected override void applyButton_Click(object sender, EventArgs e)
        {
            updateMTVariables();
            this.Close();
        }

        /// <summary>
        /// Connector Information for standard
        /// </summary>
        protected virtual void standardInfoButtonGeneric_Click(object sender, System.EventArgs e)
        {
            BaseCalKitDialogControl baseCalKitDialogCtrl = new BaseCalKitDialogControl();
            baseCalKitDialogCtrl.LineType = LineType;
            baseCalKitDialogCtrl.CalMethod = CalMethod;

            // These starting values are replaced from the port-one response object before they are
            // used.
            ComboBox CmbBoxSel = standardSel;
            MTEnum.ConnectorSex tempConnectorSex = ConnectorSex;
            MTEnum.PortNumberEnum p = MTEnum.PortNumberEnum.one;
            MTEnum.ResponseCalType responseType=MTEnum.ResponseCalType.Open;

            CmbBoxSel= ResponseCollObj[p].StandardSel;
            responseType=ResponseCollObj[p].ResponseType;
            tempConnectorSex = ResponseCollObj[p].ConnectorSex;
            
            // Indices at or past ba.UserDefineStartIndex() are user-defined connectors and open a
            // user-define dialog chosen by response type. Lower indices open the built-in standard
            // dialog for CalMethod. In the user-defined branch, only Open and the four short types
            // prepare a dialog.
            if (CmbBoxSel.SelectedIndex >= ba.UserDefineStartIndex())
            {
                switch (responseType)
                {
                    case MTEnum.ResponseCalType.Open:
                        subDialogName = "UserDefineOpenDialog";
                        // Open always uses SOLX connector data, whatever CalMethod is. The id
                        // starts as APC3_5_Male because a ref argument must be assigned, and the
                        // lookup then fills the id, sex and response type.
                        CalKitConst.SOLXConnectorId solxID = CalKitConst.SOLXConnectorId.APC3_5_Male;
                        getAppropriateSOLXConnectorInfo(p, ref solxID, ref tempConnectorSex, ref responseType);

                        ((UserDefineOpenDlg)DialogCollections[subDialogName]).ConnectorId = solxID;
                        ((UserDefineOpenDlg)DialogCollections[subDialogName]).Sex = tempConnectorSex;
                        break;

                    case MTEnum.ResponseCalType.Short:
                    case MTEnum.ResponseCalType.WeightedShort:
                    case MTEnum.ResponseCalType.OffsetShort:
                    case MTEnum.ResponseCalType.OffsetAndWeightedShort:
                        subDialogName = "UserDefineShortDialog";
                        ((UserDefineShortDlg)DialogCollections[subDialogName]).ResponseType = responseType;
                        // The connector id type differs by method, so each case has its own id
                        // variable and dialog property; a method not listed passes no connector
                        // data to the short dialog.
                        switch (CalMethod)
                        {
                            case MTEnum.CalMethod.SolSolt:
                            case MTEnum.CalMethod.VisaPathReflectionLine:
                                {
                                    CalKitConst.SOLXConnectorId solxId = CalKitConst.SOLXConnectorId.APC3_5_Male;
                                    getAppropriateSOLXConnectorInfo(p, ref solxId, ref tempConnectorSex, ref responseType);
                                    ((UserDefineShortDlg)DialogCollections[subDialogName]).ConnectorSOLXId = solxId;
                                    ((UserDefineShortDlg)DialogCollections[subDialogName]).Sex = tempConnectorSex;
                                }
                                break;
                            case MTEnum.CalMethod.Sslt:
                                {
                                    CalKitConst.SSLTConnectorId id = CalKitConst.SSLTConnectorId.APC3_5_Male;
                                    getAppropriateSSLTConnectorInfo(p, ref id, ref tempConnectorSex, ref responseType);
                                    ((UserDefineShortDlg)DialogCollections[subDialogName]).ConnectorSSLTId = id;
                                    ((UserDefineShortDlg)DialogCollections[subDialogName]).Sex = tempConnectorSex;
                                } break;
                            case MTEnum.CalMethod.Ssst:
                                {
                                    CalKitConst.SSSTConnectorId id = CalKitConst.SSSTConnectorId.APC3_5_Male;
                                    getAppropriateSSSTConnectorInfo(p, ref id, ref tempConnectorSex, ref responseType);
                                    ((UserDefineShortDlg)DialogCollections[subDialogName]).ConnectorSSSTId = id;
                                    ((UserDefineShortDlg)DialogCollections[subDialogName]).Sex = tempConnectorSex;
                                }break;
                        }
                        break;
                }
            }
            else
            {
                // For built-in standards, the SOLX methods use the SOLX standard dialog, Sslt uses
                // the offset-short dialog and Ssst uses the triple-offset-short dialog, each given
                // the connector id and sex from the matching lookup.
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.SolSolt:
                    case MTEnum.CalMethod.VisaPathReflectionLine:
                        subDialogName = "StndrdInfoSOLXDialog";
                        CalKitConst.SOLXConnectorId sid = CalKitConst.SOLXConnectorId.APC3_5_Male;
                        getAppropriateSOLXConnectorInfo(p, ref sid, ref tempConnectorSex, ref responseType);
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).ConnectorId = sid;
                        ((StandardInfoSOLXDlg)DialogCollections[subDialogName]).Sex = tempConnectorSex;
                        break;
                    case MTEnum.CalMethod.Sslt:
                        subDialogName = "StndrdInfoSSLDialog";

                        CalKitConst.SSLTConnectorId sslID = CalKitConst.SSLTConnectorId.APC3_5_Male;
                        getAppropriateSSLTConnectorInfo(p, ref sslID, ref tempConnectorSex, ref responseType);
                        ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = sslID;
                        ((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).Sex = tempConnectorSex;
                        break;
                    case MTEnum.CalMethod.Ssst:  //3 Term Offset Shorts
                        subDialogName = "StndrdInfoSSSDialog";

                        CalKitConst.SSSTConnectorId sstID = CalKitConst.SSSTConnectorId.APC3_5_Male;
                        getAppropriateSSSTConnectorInfo(p, ref sstID, ref tempConnectorSex, ref responseType);
                        ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId = sstID;
                        ((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).Sex = tempConnectorSex;
                        break;
                }  //End switch
            }
            // Called after the branches above have set subDialogName and loaded that dialog.
            changeDialog_Click(sender, e);
        }
        #region BASE STATEMENT
        /// <summary>
        /// Hides ports 2–4, their panels and the note, disables the test-port box and shrinks the
        /// form to one port; updateThisForm replaces the title set here.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();

            scrollablePanel.SuspendLayout();
            this.SuspendLayout();

            scrollablePanel.Size = new System.Drawing.Size(451, 190);
            cancelButton.Location = new System.Drawing.Point(233, 151);
            applyButton.Location = new System.Drawing.Point(128, 151);
            testPort1CheckBox.Enabled = false;

            port2GroupBox1.Visible = false;
            port3GroupBox.Visible = false;
            port4GroupBox.Visible = false;
            port2Panel.Visible = false;
            port3Panel.Visible = false;
            port4Panel.Visible = false;
            generalNote.Visible = false;

            this.ClientSize = new System.Drawing.Size(451, 215);
            this.Text = "One Port Response Setup";

            scrollablePanel.ResumeLayout(false);
            scrollablePanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
