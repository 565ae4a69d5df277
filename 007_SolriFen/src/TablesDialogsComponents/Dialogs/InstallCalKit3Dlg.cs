/*
 * Loads a calibration kit from a file into one of eight user-defined connector slots. The caller
 * fills the public fields before showing the dialog. When events are subscribed, the form shows
 * the label and serial number, rebuilds the line type list, picks a cal method from connectorId,
 * then locks those choices. OK checks the label, asks the calibrator for a free slot (or offers to
 * overwrite one) and reads the XML file into that slot. The inherited LineType and CalMethod
 * values are shared state: they feed both saveConnector's label lookup and the final read call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic;
using AC_DisplayControl;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class InstallCalKit3Dlg : BaseManageCalKitDialogControl
    {
        /// <summary>
        /// Path of the kit file passed to readSingleXMLFile in updateMT.
        /// </summary>
        public string filename = "";
        public string serialNum = "";
        /// <summary>
        /// Decides in updateThisForm which cal method radio button is checked and whether the
        /// method group is enabled.
        /// </summary>
        public CalKitConst.ConnetorId connectorId = CalKitConst.ConnetorId.Type7mm;
        /// <summary>
        /// Shown as the initial kit label; the user may edit it before OK.
        /// </summary>
        public string connectorIdStr = "";

        // temporary variables 
        LineTypeCalMethod LineTCalM = new LineTypeCalMethod();
        /// <summary>
        /// Helper that lists existing connector labels; used for the install location list and for
        /// duplicate checks.
        /// </summary>
        saveCalKitConnectorList saveConnector = new saveCalKitConnectorList();

        /// <summary>
        /// Read through MTCalibrator on every access, so it follows whatever calibrator the dialog
        /// currently holds.
        /// </summary>
        private ICalKitFileReaderWriter CalKitManager
        {
            get
            {
                return MTCalibrator.CalKitAccess.CalKitFileReaderWriter;
            }
        }
        private ICalKitAccessPoint CalKitAccess
        {
            get
            {
                return MTCalibrator.CalKitAccess;
            }
        }

        public InstallCalKit3Dlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form is refreshed each time events are subscribed, so the fields set by the caller
        /// must already be in place.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                this.updateThisForm();
            }
            else
            {
                // required GUI events subscribed to form specific methods
            }
        }

        /// <summary>
        /// Rebuilds the visible state from the public fields and leaves the line type and cal
        /// method controls disabled.
        /// </summary>
        private void updateThisForm()
        {
            // data for saveConnector need to be constantly updated IF GUI event handler needs it
            this.saveConnector.MTCalibrator = this.MTCalibrator;
            // This copy happens before lineTypeSel is reset below, so it holds the LineType in
            // effect before this refresh.
            this.saveConnector.LineType = LineType;

            this.calKitNamePE.Text = connectorIdStr;
            this.snLabelPE.Text = serialNum;
            
            // lineTypeSel list must constantly update
            lineTypeSel.Items.Clear();
            lineTypeSel.Items.AddRange(this.LineTCalM.CalKitLineTypeList());
            // Selecting index 0 raises SelectedIndexChanged, which sets LineType from the first
            // list entry.
            lineTypeSel.SelectedIndex = 0;

            // Checking a radio button raises CheckedChanged only when its value actually changes.
            // That handler refreshes CalMethod and the install location list. The designer checks
            // solxRadioButton by default, so the SOLx cases fire it only if another button was
            // checked. Connector ids not listed here leave the radio buttons unchanged.
            switch (connectorId)
            {
                case CalKitConst.ConnetorId.Generic:
                case CalKitConst.ConnetorId.Type357mm:
                case CalKitConst.ConnetorId.Type35mmA:
                case CalKitConst.ConnetorId.Type35mmB:
                case CalKitConst.ConnetorId.Type7mm:
                case CalKitConst.ConnetorId.N50Ohm:
                case CalKitConst.ConnetorId.N75Ohm:
                case CalKitConst.ConnetorId.W1mm_cropped:
                case CalKitConst.ConnetorId._2_4mm:
                case CalKitConst.ConnetorId.Type2_92mm:
                    this.solxRadioButton.Checked = true;
                    calMethodGroupBox.Enabled = false;
                    break;
                case CalKitConst.ConnetorId.TRL_TE10_WR90:
                    this.solxRadioButton.Checked = true;
                    calMethodGroupBox.Enabled = true;
                    break;
                case CalKitConst.ConnetorId.SchX:
                case CalKitConst.ConnetorId.SchW:
                case CalKitConst.ConnetorId.SchV:
                    this.ssltRadioButton.Checked = true;
                    calMethodGroupBox.Enabled = true;
                    break;
                case CalKitConst.ConnetorId.ESchX_TM:
                    this.solxRadioButton.Checked = true;
                    break;
            }

            // disable switching cal method
            ssstRadioButton.Enabled = false;
            ssltRadioButton.Enabled = false;
            solxRadioButton.Enabled = false;

            // Runs after the switch, so the group ends up disabled whatever the switch chose.
            calMethodGroupBox.Enabled = false;
            // disable select line type
            lineTypeSel.Enabled = false;
            lineTypeLabel.Enabled = false;
            // hide install location
            installLocationLabel.Visible = false;
            installLocationSel.Visible = false;
        }

        /// <summary>
        /// Returns the labels of the eight user-defined slots, read from saveConnector starting at
        /// UserDefineStartIndex. With a start index of s, entries s through s+7 are returned.
        /// </summary>
        private string[] UserDefineList()
        {
            int numOfUserDefinedConnector = 8;

            string[] installLocationStr = new string[numOfUserDefinedConnector];

            saveConnector.getCorrectConnectorType();
            for (int i = 0; i < numOfUserDefinedConnector; i++)
            {
                installLocationStr[i] = saveConnector.ConnectorType[saveConnector.UserDefineStartIndex() + i];
            }

            return installLocationStr;
        }

        /// <summary>
        /// If no radio button is checked, CalMethod keeps its previous value, and saveConnector
        /// gets that value.
        /// </summary>
        private void updateLocationSel()
        {
            if (solxRadioButton.Checked)
            {
                CalMethod = MTEnum.CalMethod.SOLx;
            }
            else if (ssltRadioButton.Checked)
            {
                CalMethod = MTEnum.CalMethod.SSLT;
            }
            else if (ssstRadioButton.Checked)
            {
                CalMethod = MTEnum.CalMethod.SSST;
            }

            saveConnector.CalMethod = CalMethod;

            installLocationSel.Items.Clear();
            installLocationSel.Items.AddRange(this.UserDefineList());
            // Index 0 assumes UserDefineList returned at least one entry, which holds because it
            // always builds eight.
            installLocationSel.SelectedIndex = 0;
        }

		private void lineTypeSel_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The selected index is decoded through LineTCalM, so it must follow the order of
			// CalKitLineTypeList used to fill the list.
			LineType = LineTCalM.DecodeCalKitLineType(this.lineTypeSel.SelectedIndex);
		}
		
		private void applyButton_Click(object sender, EventArgs e)
        {
            bool isValidLabel = true;
            bool isDuplicate = false;

            // The comparison is exact and case-sensitive, so a label like "user-defined1" gets
            // past this check.
            if (this.calKitNamePE.Text == "User-Defined1"
                || this.calKitNamePE.Text == "User-Defined2" 
                || this.calKitNamePE.Text == "User-Defined3" 
                || this.calKitNamePE.Text == "User-Defined4" 
                || this.calKitNamePE.Text == "User-Defined5"
                || this.calKitNamePE.Text == "User-Defined6"
                || this.calKitNamePE.Text == "User-Defined7"
                || this.calKitNamePE.Text == "User-Defined8"
                )
            {
                MessageBox.Show(this, "User-DefinedX is a system reserved label, where X is any number from 1 through 8", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // clear input labelTextBox and return
                this.calKitNamePE.Text = "";
            }
            else
            {
                // The label is checked for being blank first, then for duplicates. Only an empty
                // string counts as blank; a label of spaces passes on to the duplicate check.
                if (this.IsCalKitNameBlank())
                {
                    isValidLabel = false;
                    MessageBox.Show(this, "Blank label is not allowed.", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (this.IsCalKitNameDuplicate())
                    {
                        isValidLabel = false;
                        isDuplicate = true;
                    } 
                }

                if (isDuplicate)
                {
                    MessageBox.Show(this, "Cal kit label already exsits.", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


                if (isValidLabel)
                {
                    // updateMT handles its own errors and cancellations and returns nothing, so
                    // the dialog closes with Yes after it in every case.
                    this.updateMT(sender, e);

                    this.DialogResult = DialogResult.Yes;
                    this.Close();
                }
            }
        }

        private bool IsCalKitNameBlank()
        {
            bool isBlank;
            if (this.calKitNamePE.Text == "")
                isBlank = true;
            else 
                isBlank = false;

            return isBlank;
        }

        /// <summary>
        /// A trailing "(M)" or "(F)" is stripped before the lookup: "MyKit(F)" is checked as
        /// "MyKit". Without a suffix, the whole text is checked.
        /// </summary>
        private bool IsCalKitNameDuplicate()
        {
            bool labelErrorFound = false;
            string labelToCheck = "";
            if (this.calKitNamePE.Text.EndsWith("(M)")
                || this.calKitNamePE.Text.EndsWith("(F)"))
                labelToCheck = this.calKitNamePE.Text.Remove(this.calKitNamePE.Text.Length - 3);
            else
            {
                labelToCheck = this.calKitNamePE.Text;
            }

            if (this.IsLabelDuplicated(labelToCheck))
                labelErrorFound = true;

            return labelErrorFound;
        }

        /// <summary>
        /// Picks a slot and reads the kit file into it. GetUserDefinedNextAvailableIndex returns a
        /// negative value when all slots are taken; the user is then offered the overwrite
        /// sub-dialog, which leaves its choice in UserDefinedCurrAvailableIndex.
        /// </summary>
        private void updateMT(object sender, EventArgs e)
        {
            int userDefinedBaseIn = 14;
            int userDefinedNumber;
            int maxUserDefinedConnectorAllowed = 8;
            int resultIndex = 0;
            int maxIndex = 255;

            try
            {
                resultIndex = this.CalKitAccess.GetUserDefinedNextAvailableIndex(this.LineType, this.CalMethod);

                if (!(resultIndex > -1))
                {
                    // all user defined cal kits are installed
                    if (MessageBox.Show("You've exceeded the maximum limit of 8 cal kits allowed by the system. Do you want to overwrite an installed cal kit?", "Information", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                    this.subDialogName = "UserDefineOverwriteDialog";
                    this.changeDialog_Click(sender, e);

                    // error 255 = overwrite canceled
                    if (this.CalKitAccess.UserDefinedCurrAvailableIndex == maxIndex)
                        return;

                    userDefinedNumber = this.CalKitAccess.UserDefinedCurrAvailableIndex;
                }
                else
                {
                    // A free index is folded into 0..7. For example, resultIndex 10 gives 10 % 8 =
                    // 2.
                    userDefinedNumber = resultIndex % (maxUserDefinedConnectorAllowed);
                }

                // The slot number is shifted by 14 before being cast to a connector id: slot 2
                // becomes id 16.
                userDefinedNumber = userDefinedNumber + userDefinedBaseIn;

                // Coax and non-dispersive kits are both read as Coax, with the current cal method;
                // SOLT is read as SOLx. Waveguide kits are always read as SSLT. Any other line
                // type or method reads nothing.
                switch (LineType)
                {
                    case MTEnum.LineType.Coax:
                    case MTEnum.LineType.Non_Dispersive:
                        switch (CalMethod)
                        {
                            case MTEnum.CalMethod.SOLx:
                            case MTEnum.CalMethod.SOLT:
                                CalKitManager.readSingleXMLFile(filename, this.calKitNamePE.Text, MTEnum.LineType.Coax, MTEnum.CalMethod.SOLx, (CalKitConst.ConnetorId)userDefinedNumber, true);
                                break;
                            case MTEnum.CalMethod.SSLT:
                                CalKitManager.readSingleXMLFile(filename, this.calKitNamePE.Text, MTEnum.LineType.Coax, MTEnum.CalMethod.SSLT, (CalKitConst.ConnetorId)userDefinedNumber, true);
                                break;
                            case MTEnum.CalMethod.SSST:
                                CalKitManager.readSingleXMLFile(filename, this.calKitNamePE.Text, MTEnum.LineType.Coax, MTEnum.CalMethod.SSST, (CalKitConst.ConnetorId)userDefinedNumber, true);
                                break;
                        }
                        break;
                    case MTEnum.LineType.Waveguide: // will always be SSLT type
                        CalKitManager.readSingleXMLFile(filename, this.calKitNamePE.Text, MTEnum.LineType.Waveguide, MTEnum.CalMethod.SSLT, (CalKitConst.ConnetorId)userDefinedNumber, true);
                        break;
                }
            }
            catch (VNAArgumentException vnaEx)
            {
                // Argument errors from the middle tier are only shown; other exceptions are also
                // written to the event log.
                MessageBox.Show(this, vnaEx.Message, "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception msgEx)
            {
                // Any other failure is written to the event log and also shown to the user.
                this.WriteErrorToEventLog(msgEx.Message);
                MessageBox.Show(this, msgEx.Message, "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the current calibrator, line type and cal method into saveConnector, then
        /// rebuilds ConnectorType. The label is compared to each entry exactly and
        /// case-sensitively, and the loop stops at the first match.
        /// </summary>
        private bool IsLabelDuplicated(string label)
        {
            this.saveConnector.MTCalibrator = this.MTCalibrator;
            this.saveConnector.LineType = LineType;
            this.saveConnector.CalMethod = CalMethod;
            
            bool errorFound = false;
            this.saveConnector.getCorrectConnectorType();
            for (int i = 0; i < this.saveConnector.ConnectorType.Length; i++)
            {
                if (label == this.saveConnector.ConnectorType[i])
                {
                    errorFound = true;
                    break;
                }
            }

            return errorFound;
        }

        private void calMethodRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being cleared and for the one being
            // checked. Acting only on the checked one refreshes the list once per change.
            if (((RadioButton)sender).Checked)
            {
                // update Isntall Location display based on the calMethod Selection
                this.updateLocationSel();
            }
        }

    }
}
