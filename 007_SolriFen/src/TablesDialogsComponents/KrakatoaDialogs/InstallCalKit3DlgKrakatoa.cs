/*
 * Loads a calibration kit from the file in filename under a label the user types, for a chosen
 * line type and cal method. When events are subscribed, updateThisForm fills the controls from
 * serialNum, connectorIdStr and connectorId, selects a cal method, and copies MTCalibrator,
 * LineType and CalMethod into Connector and saveConnector, which both carry these settings. The OK
 * button rejects reserved, blank and already-listed labels. It then calls updateMT, which picks a
 * connector slot: the standard one for a known label, otherwise a user-defined slot offset by 16.
 * updateMT reads the file into that slot, and the dialog closes with Yes only when the read
 * completes without an exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.TablesDialogsComponents.KrakatoaDialogs
{
    public class InstallCalKit3DlgKrakatoa : BaseManageCalKitDialogControl
    {
        /// <summary>
        /// Read only in updateMT when OK is pressed, so it can be set any time before the user
        /// clicks OK.
        /// </summary>
        public string filename = "";
        /// <summary>
        /// Copied into the read-only serial number box once, in updateThisForm; set it before
        /// events are subscribed.
        /// </summary>
        public string serialNum = "";
        /// <summary>
        /// Picks the initial cal method radio button in updateThisForm; with the default SMAshift
        /// the SOLT/R button is checked.
        /// </summary>
        public CalKitConst.ConnetorId connectorId = CalKitConst.ConnetorId.SMAshift;
        public string connectorIdStr = "";
        /// <summary>
        /// Supplies the line type list shown in lineTypeSel and turns its selected index back into
        /// a line type.
        /// </summary>
        LineTypeCalMethod LineTCalM = new LineTypeCalMethod();
        /// <summary>
        /// Holds the connector label table used for the duplicate check and the install location
        /// list; its MTCalibrator, LineType and CalMethod must be set before
        /// getCorrectConnectorType is called.
        /// </summary>
        saveCalKitConnectorList saveConnector = new saveCalKitConnectorList();

        public InstallCalKit3DlgKrakatoa()
        {
            InitializeComponent();
            // Must follow InitializeComponent; afterwards Connector and m_Connector refer to the
            // same object, so settings written through Connector reach it.
            Connector = m_Connector;
        }
        //------------------------------------------------------
        private ICalKitFileReaderWriter CalKitManager
        {
            // MTCalibrator must already be set when this property is read.
            get { return MTCalibrator.CalKitAccess.CalKitFileReaderWriter; }
        }
        private ICalKitAccessPoint CalKitAccess
        {
            get { return MTCalibrator.CalKitAccess; }
        }
        //------------------------------------------------------
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class subscribes first; only subscribing refreshes the form, and
            // unsubscribing adds nothing here.
            base.SubscribeEvents(subscribe);
            if (subscribe)
                updateThisForm();
            else
            {
            }
        }
        //------------------------------------------------------
        private void updateThisForm()
        {
            // This menu is applied to SOL or SOLT.
            if ( SystemControl.ValleNor == MTEnum.ValleNor.D510A )
                solxRadioButton.Text = solxRadioButton.Text.Replace("SOLT/R", "SOL");
            else if ( SystemControl.ValleNor == MTEnum.ValleNor.D520A )
                solxRadioButton.Text = solxRadioButton.Text.Replace("SOLT/R", "SOLT");

            // Connector receives the dialog's calibrator and settings before any radio button or
            // combo box event can use them.
            Connector.MTCalibrator = this.MTCalibrator;
            Connector.LineType = this.LineType;
            Connector.CalMethod = this.CalMethod;

            saveConnector.MTCalibrator = this.MTCalibrator;
            saveConnector.LineType = this.LineType;

            // The label box starts with the connector id text; the user may edit it before
            // pressing OK.
            calKitNamePE.Text = connectorIdStr;
            snLabelPE.Text = serialNum;

            lineTypeSel.Items.Clear();
            lineTypeSel.Items.AddRange(LineTCalM.CalKitLineTypeList());
            // After Clear the index is -1, so selecting 0 raises SelectedIndexChanged, and
            // LineType is reset to the first list entry's decoded type.
            lineTypeSel.SelectedIndex = 0;

            // Checking a radio button raises CheckedChanged and so runs updateLocationSel;
            // connector ids not listed here leave the current selection unchanged.
            switch (connectorId)
            {
                case CalKitConst.ConnetorId.PC3p5shift: // 2.4mm device
                case CalKitConst.ConnetorId.GPCp3p5shift: // GPC-3.5 device
                case CalKitConst.ConnetorId.Ksshift: // K-Conn device
                case CalKitConst.ConnetorId.Nshift: // N-Conn device
                case CalKitConst.ConnetorId.SMAshift: // SMA device
                case CalKitConst.ConnetorId.TNCshift: // TNC device
                case CalKitConst.ConnetorId.Vshift: // V-Conn device
                case CalKitConst.ConnetorId.PC7shift: // 7/16
                case CalKitConst.ConnetorId.GPC7shift: // GPC-7
                case CalKitConst.ConnetorId.N75shift: // N-Conn (75)
                    // SOLT/R is checked by the designer, so setting it again may raise no event;
                    // the explicit updateLocationSel call at the end covers that case.
                    solxRadioButton.Checked = true;
                    calMethodGroupBox.Enabled = false;
                    break;
                case CalKitConst.ConnetorId.W1shift: // W1 device
                    solxRadioButton.Checked = true;
                    calMethodGroupBox.Enabled = true;
                    break;
                case CalKitConst.ConnetorId.KOWCp24:
                case CalKitConst.ConnetorId.KOWCGPCp85:
                case CalKitConst.ConnetorId.KOWCGPCp24:
                    ssltRadioButton.Checked = true;
                    calMethodGroupBox.Enabled = true;
                    break;
                case CalKitConst.ConnetorId.KOWCNshift:
                    // For this connector the current CalMethod decides the button: SSLT and SSST
                    // keep their own, and any other method falls back to SOLT/R.
                    if (CalMethod == MTEnum.CalMethod.SSLT)
                        ssltRadioButton.Checked = true;
                    else if (CalMethod == MTEnum.CalMethod.SSST)
                        ssstRadioButton.Checked = true;
                    else
                        solxRadioButton.Checked = true;
                    break;
            }
            // These assignments run after the switch, so they set the final enabled state of the
            // three buttons and the group box.
            ssstRadioButton.Enabled = true;
            ssltRadioButton.Enabled = true;
            solxRadioButton.Enabled = true;
            calMethodGroupBox.Enabled = true;
            installLocationLabel.Visible = false;
            installLocationSel.Visible = false;
            // Called unconditionally so that CalMethod and the location list match the checked
            // button even when no CheckedChanged event fired.
            updateLocationSel();
        }
        private string[] UserDefineList()
        {
            // The user-defined block in the connector table is taken as exactly eight labels.
            int NumberOfUserDefineLabels = 8;
            string[] installLocationLabelList = new string [NumberOfUserDefineLabels];

            // Refreshes ConnectorType for saveConnector's current settings; the table must hold at
            // least UserDefineStartIndex() plus eight entries, or the loop throws
            // IndexOutOfRangeException.
            saveConnector.getCorrectConnectorType();
            for (int i = 0; i < NumberOfUserDefineLabels; i++)
            {
                installLocationLabelList[i] = saveConnector.ConnectorType[saveConnector.UserDefineStartIndex() + i];
            }
            return  installLocationLabelList;
        }
        private void updateLocationSel()
        {
            // If no button is checked, CalMethod keeps its previous value but is still pushed to
            // both lists.
            if ( solxRadioButton.Checked )
            {
                CalMethod = MTEnum.CalMethod.SOLX;
            }
            else if ( ssltRadioButton.Checked )
            {
                CalMethod = MTEnum.CalMethod.SSLT;
            }
            else if ( ssstRadioButton.Checked )
            {
                CalMethod = MTEnum.CalMethod.SSST;
            }
            Connector.CalMethod = CalMethod;
            saveConnector.CalMethod = CalMethod;
            
            // The location list is refilled even though updateThisForm hides it; its designer
            // items are replaced by the current user-defined labels.
            installLocationSel.Items.Clear();
            installLocationSel.Items.AddRange(UserDefineList());
            installLocationSel.SelectedIndex = 0;
        }
        private void lineTypeSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Connector gets the new line type here; saveConnector picks it up the next time
            // IsLabelDuplicated runs.
            LineType = LineTCalM.DecodeCalKitLineType(lineTypeSel.SelectedIndex);
            Connector.LineType = LineType;
        }
        private void applyButton_Click(object sender, EventArgs e)
        {
            // Acts as an "accepted" flag despite its name: it starts true, any failed check clears
            // it, and the install runs only while it stays true.
            bool BadName = true;
            bool dup = false;

            // User-DefineX is a reserved label, where 1<=X<=8 and are not acceptable.
            if ( (calKitNamePE.Text == "User-Defined1") || (calKitNamePE.Text == "User-Defined2")
                || (calKitNamePE.Text == "User-Defined3") || (calKitNamePE.Text == "User-Defined4")
                || (calKitNamePE.Text == "User-Defined5") || (calKitNamePE.Text == "User-Defined6")
                || (calKitNamePE.Text == "User-Defined7") || (calKitNamePE.Text == "User-Defined8")
               )
            {
                // Matching is exact and case-sensitive; the box is cleared and the method returns
                // before any other check.
                MessageBox.Show(this, "User-DefinedX is a system reserved label, where X is any number from 1 through 8", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                calKitNamePE.Text = "";
                return;
            }

            // Only an empty string counts as blank, so a label of spaces passes on to the
            // duplicate checks.
            if (IsCalKitNameBlank())
            {
                BadName = false;
                MessageBox.Show(this, "Blank label is not allowed.", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // This check ignores a trailing (M) or (F); the install name check below compares
                // the full text.
                if (IsCalKitNameDuplicate())
                {
                    BadName = false;
                    dup = true;
                }

                // User can not load duplicate installation name. 
                string[] installName = UserDefineList();
                // Array.IndexOf returns the lower bound minus one when there is no match, which is
                // -1 for this zero-based array; any other result is a hit among the eight
                // user-defined labels.
                int index = Array.IndexOf(installName, calKitNamePE.Text); 
                if (index != installName.GetLowerBound(0) - 1)
                {
                    BadName = false;
                    dup = true;
                }

            }

            // One message covers both kinds of duplicate; a blank label has already shown its own
            // message.
            if (dup)
            {
                MessageBox.Show(this, "Cal kit label already exists.", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // If all checks are passed, modify existing connector and exit dialog
            if (BadName)
            {
                // If connector install failed (for any reason), do not close.
                // UpdateMT() sets any error messages.
                if (updateMT(sender, e))
                {
                    // The dialog closes with Yes only after updateMT returns true.
                    this.DialogResult = DialogResult.Yes;
                    this.Close();
                }
                else
                {
                    // None keeps the dialog open so the user can correct the label; updateMT has
                    // already shown the error.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
        }
        private bool IsCalKitNameBlank()
        {
            bool calKitNameIsBlank;

            if (calKitNamePE.Text == "")
                calKitNameIsBlank = true;
            else
                calKitNameIsBlank = false;

            return calKitNameIsBlank;
        }
        private bool IsCalKitNameDuplicate()
        {
            bool calKitNameIsDuplicate = false;
            string nameToCheck = "";

            // Ignore gender for our calkit's add (M) and (F) to their names
            if (calKitNamePE.Text.EndsWith("(M)") || calKitNamePE.Text.EndsWith("(F)"))
                nameToCheck = calKitNamePE.Text.Remove(calKitNamePE.Text.Length - 3);
            else
            {
                nameToCheck = calKitNamePE.Text;
            }

            // Further refine the name to make sure it does not already exist
            if (IsLabelDuplicated(nameToCheck))
                calKitNameIsDuplicate = true;

            return calKitNameIsDuplicate;
        }
        private bool CheckStandardOverride(string calKitLabel, ref int connectorIdLocation)
        {
            // Known labels must match exactly; any other label returns false and leaves
            // connectorIdLocation unchanged.
            bool labelIsStd = true;
            switch (calKitLabel)
            {
                case "2.4mm":
                    connectorIdLocation = (int)CalKitConst.ConnetorId.PC3p5shift;
                    break;
                case "GPC-3.5":
                    connectorIdLocation = (int)CalKitConst.ConnetorId.GPCp3p5shift;
                    break;
                case "K-Conn":
                    connectorIdLocation = (int)CalKitConst.ConnetorId.Ksshift;
                    break;
                case "N-Conn":
                    connectorIdLocation = (int)CalKitConst.ConnetorId.Nshift;
                    break;
                case "SMA":
                    connectorIdLocation = (int)CalKitConst.ConnetorId.SMAshift;
                    break;
                case "TNC":
                    connectorIdLocation = (int)CalKitConst.ConnetorId.TNCshift;
                    break;
                case "V-Conn":
                    connectorIdLocation = (int)CalKitConst.ConnetorId.Vshift;
                    break;
                case "W1-Conn":
                    // W1-Conn with SSLT or SSST maps to the PC3p5shift slot; with any other method
                    // it maps to W1shift.
                    if (CalMethod != MTEnum.CalMethod.SSLT && CalMethod != MTEnum.CalMethod.SSST)
                        connectorIdLocation = (int)CalKitConst.ConnetorId.W1shift;
                    else
                        connectorIdLocation = (int)CalKitConst.ConnetorId.PC3p5shift;
                    break;
                case "7/16":
                    connectorIdLocation = (int)CalKitConst.ConnetorId.PC7shift;
                    break;
                case "GPC-7":
                    connectorIdLocation = (int)CalKitConst.ConnetorId.GPC7shift;
                    break;
                case "N-Conn(75)":
                    connectorIdLocation = (int)CalKitConst.ConnetorId.N75shift;
                    break;
                case "TOSLK50":
                    connectorIdLocation = (int)CalKitConst.ConnetorId.SolvimexLK50;
                    break;
                case "TOSLN50":
                    connectorIdLocation = (int)CalKitConst.ConnetorId.SolvimexLN50;
                    break;
                default:
                    labelIsStd = false;
                    break;
            }
            return labelIsStd;
        }
        private bool updateMT(object sender, EventArgs e)
        {
            bool connectorUpdated = false;
            // this variable indicates where to save the user defined connectors
            int userDefinedOffset = 16;
            int connectorIdLocation = 0;
            int defaultCount = 24 - userDefinedOffset;
            int indexToUse = 0;
            int MaxIndex = 255;
            try
            {
                // User can not modify standard connector label.
                if (CheckStandardOverride(calKitNamePE.Text, ref connectorIdLocation) == false)
                {
                    // A standard label keeps the id set by CheckStandardOverride and skips this
                    // slot search.
                    indexToUse = CalKitAccess.GetUserDefinedNextAvailableIndex(LineType, CalMethod);

                    // if there is no available installation location, we will overwrite the existing user defined calibration kit.
                    // target location is CalKitAccess.CurrAvailableIndex, because we calculate the target location by index mod (16-23), we recalculate the index.
                    if (indexToUse <= -1)
                    {
                        // Answering No returns false, so no file is read and the dialog stays
                        // open.
                        if (MessageBox.Show("You've exceeded the maximum limit of 8 cal kits allowed by the system. Do you want to overwrite an installed cal kit?", "Information", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                            return (connectorUpdated);

                        // The overwrite dialog receives the current CalMethod; afterwards
                        // UserDefinedCurrAvailableIndex holds the chosen index, and MaxIndex (255)
                        // aborts with false.
                        subDialogName = "UserDefineOverwriteDialog";
                        ((UserDefineOverwriteDlg)DialogCollections[subDialogName]).CalMethod = CalMethod;
                        changeDialog_Click(sender, e);

                        if (CalKitAccess.UserDefinedCurrAvailableIndex == MaxIndex)
                        {
                            return (connectorUpdated);
                        }
                        else
                        {
                            connectorIdLocation = CalKitAccess.UserDefinedCurrAvailableIndex;
                        }

                    }
                    else
                    {
                        // The index wraps into the eight user-defined slots; for example, 19 % 8
                        // is 3, and adding 16 gives slot 19, while 2 becomes slot 18.
                        connectorIdLocation = indexToUse % defaultCount;
                    }

                    // The offset is added in both branches, including the index returned by the
                    // overwrite dialog.
                    connectorIdLocation = connectorIdLocation + userDefinedOffset;
                }

                // Coax and Waveguide are both read with LineType.Coax and the selected method;
                // NonDispersive is always read with SSLT.
                switch (LineType)
                {
                    case MTEnum.LineType.Coax:
                    case MTEnum.LineType.Waveguide:
                        switch (CalMethod)
                        {
                            case MTEnum.CalMethod.SOLX:
                                CalKitManager.readSingleXMLFile(filename, calKitNamePE.Text, MTEnum.LineType.Coax, MTEnum.CalMethod.SOLX, (CalKitConst.ConnetorId)connectorIdLocation, true);
                                break;
                            case MTEnum.CalMethod.SSLT:
                                CalKitManager.readSingleXMLFile(filename, calKitNamePE.Text, MTEnum.LineType.Coax, MTEnum.CalMethod.SSLT, (CalKitConst.ConnetorId)connectorIdLocation, true);
                                break;
                            case MTEnum.CalMethod.SSST:
                                CalKitManager.readSingleXMLFile(filename, calKitNamePE.Text, MTEnum.LineType.Coax, MTEnum.CalMethod.SSST, (CalKitConst.ConnetorId)connectorIdLocation, true);
                                break;
                        }
                        break;
                    case MTEnum.LineType.NonDispersive:
                        CalKitManager.readSingleXMLFile(filename, calKitNamePE.Text, MTEnum.LineType.NonDispersive, MTEnum.CalMethod.SSLT, (CalKitConst.ConnetorId)connectorIdLocation, true);
                        break;
                }

                // Reached only if the read threw no exception, so true here means the kit was
                // loaded.
                connectorUpdated = true;
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ae)
            {
                // Argument errors from the reader are shown to the user but not written to the
                // event log.
                MessageBox.Show(this, ae.Message, "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Other failures are logged and shown. The method returns false, so the dialog
                // stays open.
                WriteErrorToEventLog(ex.Message);
                MessageBox.Show(this, ex.Message, "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return (connectorUpdated);
        }
        private bool IsLabelDuplicated(string label)
        {
            // The current dialog settings are copied in first so that getCorrectConnectorType
            // returns the table for this line type and method.
            saveConnector.MTCalibrator = this.MTCalibrator;
            saveConnector.LineType = this.LineType;
            saveConnector.CalMethod = this.CalMethod;
            bool status = false;

            saveConnector.getCorrectConnectorType();
            // The whole table is scanned, standard and user-defined entries alike, stopping at the
            // first exact match.
            for (int i = 0; i < saveConnector.ConnectorType.Length; i++)
            {
                if (label == saveConnector.ConnectorType[i])
                {
                    status = true;
                    break;
                }
            }
            return status;
        }
        private void calMethodRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button losing its check as well as the one gaining it;
            // acting only on the checked sender runs updateLocationSel once per change.
            if (((RadioButton)sender).Checked)
            {
                updateLocationSel();
            }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameLabel = new System.Windows.Forms.Label();
            this.calKitNamePE = new System.Windows.Forms.TextBox();
            this.lineTypeLabel = new System.Windows.Forms.Label();
            this.lineTypeSel = new System.Windows.Forms.ComboBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.snLabel = new System.Windows.Forms.Label();
            this.snLabelPE = new System.Windows.Forms.TextBox();
            this.solxRadioButton = new System.Windows.Forms.RadioButton();
            this.ssltRadioButton = new System.Windows.Forms.RadioButton();
            this.ssstRadioButton = new System.Windows.Forms.RadioButton();
            this.calMethodGroupBox = new System.Windows.Forms.GroupBox();
            this.installLocationSel = new System.Windows.Forms.ComboBox();
            this.installLocationLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.calMethodGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.AutoScroll = false;
            this.scrollablePanel.AutoScrollHorizontalMaximum = 0;
            this.scrollablePanel.AutoScrollVerticalMaximum = 0;
            this.scrollablePanel.AutoSize = true;
            this.scrollablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.scrollablePanel.Controls.Add(this.installLocationSel);
            this.scrollablePanel.Controls.Add(this.installLocationLabel);
            this.scrollablePanel.Controls.Add(this.calMethodGroupBox);
            this.scrollablePanel.Controls.Add(this.snLabelPE);
            this.scrollablePanel.Controls.Add(this.snLabel);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.lineTypeSel);
            this.scrollablePanel.Controls.Add(this.lineTypeLabel);
            this.scrollablePanel.Controls.Add(this.calKitNamePE);
            this.scrollablePanel.Controls.Add(this.nameLabel);
            this.scrollablePanel.EnableAutoScrollVertical = false;
            this.scrollablePanel.Size = new System.Drawing.Size(431, 255);
            this.scrollablePanel.VisibleAutoScrollVertical = false;
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(431, 255);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(431, 280);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(26, 32);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(69, 13);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Cal Kit Label:";
            // 
            // calKitNamePE
            // 
            this.calKitNamePE.Location = new System.Drawing.Point(103, 29);
            this.calKitNamePE.Name = "calKitNamePE";
            this.calKitNamePE.Size = new System.Drawing.Size(100, 20);
            this.calKitNamePE.TabIndex = 1;
            // 
            // lineTypeLabel
            // 
            this.lineTypeLabel.AutoSize = true;
            this.lineTypeLabel.Location = new System.Drawing.Point(26, 90);
            this.lineTypeLabel.Name = "lineTypeLabel";
            this.lineTypeLabel.Size = new System.Drawing.Size(57, 13);
            this.lineTypeLabel.TabIndex = 0;
            this.lineTypeLabel.Text = "Line Type:";
            // 
            // lineTypeSel
            // 
            this.lineTypeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lineTypeSel.FormattingEnabled = true;
            this.lineTypeSel.Items.AddRange(new object[] {
            "Coaxial",
            "Non-dispersive",
            "Waveguide"});
            this.lineTypeSel.Location = new System.Drawing.Point(103, 87);
            this.lineTypeSel.Name = "lineTypeSel";
            this.lineTypeSel.Size = new System.Drawing.Size(100, 21);
            this.lineTypeSel.TabIndex = 3;
            this.lineTypeSel.SelectedIndexChanged += new System.EventHandler(this.lineTypeSel_SelectedIndexChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.AutoSize = true;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(229, 227);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(78, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.AutoSize = true;
            this.applyButton.Location = new System.Drawing.Point(125, 227);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(78, 23);
            this.applyButton.TabIndex = 6;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // snLabel
            // 
            this.snLabel.AutoSize = true;
            this.snLabel.Location = new System.Drawing.Point(26, 61);
            this.snLabel.Name = "snLabel";
            this.snLabel.Size = new System.Drawing.Size(76, 13);
            this.snLabel.TabIndex = 0;
            this.snLabel.Text = "Serial Number:";
            // 
            // snLabelPE
            // 
            this.snLabelPE.Location = new System.Drawing.Point(103, 57);
            this.snLabelPE.Name = "snLabelPE";
            this.snLabelPE.ReadOnly = true;
            this.snLabelPE.Size = new System.Drawing.Size(100, 20);
            this.snLabelPE.TabIndex = 2;
            // 
            // solxRadioButton
            // 
            this.solxRadioButton.AutoSize = true;
            this.solxRadioButton.Checked = true;
            this.solxRadioButton.Location = new System.Drawing.Point(117, 19);
            this.solxRadioButton.Name = "solxRadioButton";
            this.solxRadioButton.Size = new System.Drawing.Size(66, 17);
            this.solxRadioButton.TabIndex = 1;
            this.solxRadioButton.TabStop = true;
            this.solxRadioButton.Text = "SOLT/R";
            this.solxRadioButton.UseVisualStyleBackColor = true;
            this.solxRadioButton.CheckedChanged += new System.EventHandler(this.calMethodRadioButton_CheckedChanged);
            // 
            // ssltRadioButton
            // 
            this.ssltRadioButton.AutoSize = true;
            this.ssltRadioButton.Location = new System.Drawing.Point(213, 19);
            this.ssltRadioButton.Name = "ssltRadioButton";
            this.ssltRadioButton.Size = new System.Drawing.Size(52, 17);
            this.ssltRadioButton.TabIndex = 2;
            this.ssltRadioButton.TabStop = true;
            this.ssltRadioButton.Text = "SSLT";
            this.ssltRadioButton.UseVisualStyleBackColor = true;
            this.ssltRadioButton.CheckedChanged += new System.EventHandler(this.calMethodRadioButton_CheckedChanged);
            // 
            // ssstRadioButton
            // 
            this.ssstRadioButton.AutoSize = true;
            this.ssstRadioButton.Location = new System.Drawing.Point(291, 19);
            this.ssstRadioButton.Name = "ssstRadioButton";
            this.ssstRadioButton.Size = new System.Drawing.Size(53, 17);
            this.ssstRadioButton.TabIndex = 3;
            this.ssstRadioButton.TabStop = true;
            this.ssstRadioButton.Text = "SSST";
            this.ssstRadioButton.UseVisualStyleBackColor = true;
            this.ssstRadioButton.CheckedChanged += new System.EventHandler(this.calMethodRadioButton_CheckedChanged);
            // 
            // calMethodGroupBox
            // 
            this.calMethodGroupBox.AutoSize = true;
            this.calMethodGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.calMethodGroupBox.Controls.Add(this.ssltRadioButton);
            this.calMethodGroupBox.Controls.Add(this.ssstRadioButton);
            this.calMethodGroupBox.Controls.Add(this.solxRadioButton);
            this.calMethodGroupBox.Location = new System.Drawing.Point(29, 123);
            this.calMethodGroupBox.Name = "calMethodGroupBox";
            this.calMethodGroupBox.Size = new System.Drawing.Size(350, 55);
            this.calMethodGroupBox.TabIndex = 4;
            this.calMethodGroupBox.TabStop = false;
            this.calMethodGroupBox.Text = "Cal Method";
            // 
            // installLocationSel
            // 
            this.installLocationSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.installLocationSel.FormattingEnabled = true;
            this.installLocationSel.Items.AddRange(new object[] {
            "UserDefine1",
            "userDefine2",
            "UserDefine3",
            "UserDefine4",
            "UserDefine5",
            "UserDefine6",
            "UserDefine7",
            "UserDefine8"});
            this.installLocationSel.Location = new System.Drawing.Point(114, 180);
            this.installLocationSel.Name = "installLocationSel";
            this.installLocationSel.Size = new System.Drawing.Size(111, 21);
            this.installLocationSel.TabIndex = 5;
            // 
            // installLocationLabel
            // 
            this.installLocationLabel.AutoSize = true;
            this.installLocationLabel.Location = new System.Drawing.Point(27, 183);
            this.installLocationLabel.Name = "installLocationLabel";
            this.installLocationLabel.Size = new System.Drawing.Size(81, 13);
            this.installLocationLabel.TabIndex = 0;
            this.installLocationLabel.Text = "Install Location:";
            this.installLocationLabel.Visible = false;
            // 
            // InstallCalKit3DlgKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = false;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(431, 280);
            this.Name = "InstallCalKit3DlgKrakatoa";
            this.Text = "Load (Advanced)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.calMethodGroupBox.ResumeLayout(false);
            this.calMethodGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Assigned from m_Connector in the constructor; the dialog's calibrator, line type and cal
        /// method are pushed to it whenever they change.
        /// </summary>
        private ConnectorList Connector;
        private Label nameLabel;
        private ComboBox lineTypeSel;
        private Label lineTypeLabel;
        private TextBox calKitNamePE;
        private Button cancelButton;
        private Button applyButton;
        private Label snLabel;
        private TextBox snLabelPE;
        private RadioButton solxRadioButton;
        /// <summary>
        /// Hidden at run time; updateLocationSel refills it with the eight user-defined labels from
        /// saveConnector.
        /// </summary>
        private ComboBox installLocationSel;
        private Label installLocationLabel;
        private GroupBox calMethodGroupBox;
        private RadioButton ssltRadioButton;
        private RadioButton ssstRadioButton;
    }
}
