/*
 * Lets a user edit a three-offset-short (SSST) calibration kit and save it to the in-memory kit
 * tables or to disk. Each time events are subscribed, the dialog looks up the shared kit model for
 * the current line type, connector id and sex. It then copies the three shorts' inductance terms,
 * offset lengths, serial numbers and Define/Load mode into the controls, scaling them to display
 * units. Saving checks the label and serial numbers, writes the scaled values back into the same
 * model objects, and closes with OK. A Cancel close puts back the kit serial number captured when
 * the form was filled.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class UserDefineSSSDlg : BaseCalKitDialogControl
    {
        /// <summary>
        /// Kit selector read by getModel and every kit-table lookup; it must be set before events
        /// are subscribed, since that is when the form is filled.
        /// </summary>
        private CalKitConst.SSSTConnectorId connectorId = CalKitConst.SSSTConnectorId.MALE;
        /// <summary>
        /// Picks the male or female coax model in getModel; it is ignored for microstrip line
        /// types.
        /// </summary>
        private ConnectorSex connectorSex = ConnectorSex.Male;
        /// <summary>
        /// Shared kit model from the calibrator's kit tables; null until getModel runs, so Shorts
        /// cannot be read before initialization.
        /// </summary>
        private ISSSTRefModel model;
        /// <summary>
        /// Kit label as loaded, with any "(M)" or "(F)" suffix removed; SaveToMemory compares the
        /// edited label against it to decide whether to re-validate.
        /// </summary>
        private string oldLabel;
        /// <summary>
        /// Label being saved, with the sex suffix removed; validateLabel reads it after
        /// SaveToMemory or saveToDiskbutton_Click has set it.
        /// </summary>
        private string tempLabel;
        /// <summary>
        /// Kit serial number as shown when the form was filled, written back to the kit table if
        /// the dialog closes with Cancel.
        /// </summary>
        private string tempSerialNum = string.Empty;
        /// <summary>
        /// Designer position and caption of the apply button, captured in the constructor so a coax
        /// initialization can undo the microstrip layout change.
        /// </summary>
        private System.Drawing.Point btnApplyLocation;
        private string btnApplyText;
        /// <summary>
        /// Built lazily by InitDctSSST2ConnID; SSSTConnId2ConnID depends on it being non-null.
        /// </summary>
        private Dictionary<CalKitConst.SSSTConnectorId, CalKitConst.ConnetorId> dctSSSTID2ConnID = null;

        public UserDefineSSSDlg()
            : base()
        {
            InitializeComponent();

            // Raises the designer's 9-character limit for the three offset-length boxes only; the
            // inductance boxes keep 9.
            short1OffsetLengthPE.MaxLength = 13;    // (12 chars + 1 decimal point)
            short2OffsetLengthPE.MaxLength = 13;    // (12 chars + 1 decimal point)
            short3OffsetLengthPE.MaxLength = 13;    // (12 chars + 1 decimal point)

            loadOffsetShort1FileRadioButton.Enabled = true;
            loadOffsetShort2FileRadioButton.Enabled = true;
            loadOffsetShort3FileRadioButton.Enabled = true;
            loadShort1S1PButton.Enabled = true;
            loadShort2S1PButton.Enabled = true;
            loadShort3S1PButton.Enabled = true;

            // Must run after InitializeComponent and before any initializeThisForm call, which may
            // move and rename the button.
            btnApplyLocation = applyButton.Location;
            btnApplyText = applyButton.Text;
        }

        public CalKitConst.SSSTConnectorId ConnectorId
        {
            get { return connectorId; }
            set { connectorId = value; }
        }

        public ConnectorSex Sex
        {
            get { return connectorSex; }
            set { connectorSex = value; }
        }

        public IShortModelCollection Shorts
        {
            get
            {
                // Each read goes through model, so all three shorts refer to the live kit objects
                // and edits to them change the kit directly.
                return model.ShortsModel;
            }
        }

        private void getModel()
        {
            // Coax and CAL_AWARE both use the coax table, where each entry carries separate male
            // and female models; any other line type casts ConnectorId to a microstrip id whose
            // entry has a single model.
            if (LineType == MTEnum.LineType.COAX || LineType == MTEnum.LineType.CAL_AWARE)
            {
                if (Sex == ConnectorSex.Male)
                    model = MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorId)].MaleModel;
                else
                    model = MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorId)].FemaleModel;
            }
            else
            {
                model = MTCalibrator.CalKitAccess.SSSTMicrostripKits[(CalKitConst.SSSTMicrostripConnectorId)ConnectorId].Model;
            }
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // The form is refilled on every subscribe, so reopening the same dialog instance shows
            // the kit's current values; unsubscribing does nothing here.
            if (subscribe==true)
            {
                initializeThisForm();
            }
            else
            {
            }
        }

        // Init values for this Form
        protected void initializeThisForm()
        {
            // Must come first: every later read of Shorts goes through the model it sets.
            getModel();

            // load Raido State
            if (Shorts[0].IsLoadS1P == true)
                loadOffsetShort1FileRadioButton.Checked = true;
            else
                defineOffsetShort1RadioButton.Checked = true;

            // Setting Checked to true also unchecks the paired button in the same group box,
            // raising RadioButton_CheckedChanged for that group.
            if (Shorts[1].IsLoadS1P == true)
                loadOffsetShort2FileRadioButton.Checked = true;
            else
                defineOffsetShort2RadioButton.Checked = true;

            if (Shorts[2].IsLoadS1P == true)
                loadOffsetShort3FileRadioButton.Checked = true;
            else
                defineOffsetShort3RadioButton.Checked = true;

            // Called explicitly because setting Checked to a value it already has raises no
            // CheckedChanged, so the handler alone would leave visibility and UseS1PData untouched
            // in that case.
            defineShort1(defineOffsetShort1RadioButton.Checked);
            defineShort2(defineOffsetShort2RadioButton.Checked);
            defineShort3(defineOffsetShort3RadioButton.Checked);

            // The model stores henries and metres; the boxes show values scaled to match the
            // "e-12" to "e-42" column labels, for example Inductance0 = 2.5e-12 H shows as 2.5 and
            // Length = 0.005 m shows as 5 mm.
            double il0 = Shorts[0].Inductance0;
            double il1 = Shorts[0].Inductance1;
            double il2 = Shorts[0].Inductance2;
            double il3 = Shorts[0].Inductance3;
            double offsetLength = Shorts[0].Length;  // offsetLength(meter)
            short1Inductance0PE.Text = Convert.ToString(il0 * 1e12);
            short1Inductance1PE.Text = Convert.ToString(il1 * 1e24);
            short1Inductance2PE.Text = Convert.ToString(il2 * 1e33);
            short1Inductance3PE.Text = Convert.ToString(il3 * 1e42);
            short1OffsetLengthPE.Text = Convert.ToString(offsetLength * 1000d);

            double i1l0 = Shorts[1].Inductance0;
            double i1l1 = Shorts[1].Inductance1;
            double i1l2 = Shorts[1].Inductance2;
            double i1l3 = Shorts[1].Inductance3;
            double i1offsetLength = Shorts[1].Length;  // offsetLength(meter)
            short2Inductance0PE.Text = Convert.ToString(i1l0 * 1e12);
            short2Inductance1PE.Text = Convert.ToString(i1l1 * 1e24);
            short2Inductance2PE.Text = Convert.ToString(i1l2 * 1e33);
            short2Inductance3PE.Text = Convert.ToString(i1l3 * 1e42);
            short2OffsetLengthPE.Text = Convert.ToString(i1offsetLength * 1000d);

            double i2l0 = Shorts[2].Inductance0;
            double i2l1 = Shorts[2].Inductance1;
            double i2l2 = Shorts[2].Inductance2;
            double i2l3 = Shorts[2].Inductance3;
            double i2offsetLength = Shorts[2].Length;  // offsetLength(meter)
            short3Inductance0PE.Text = Convert.ToString(i2l0 * 1e12);
            short3Inductance1PE.Text = Convert.ToString(i2l1 * 1e24);
            short3Inductance2PE.Text = Convert.ToString(i2l2 * 1e33);
            short3Inductance3PE.Text = Convert.ToString(i2l3 * 1e42);
            short3OffsetLengthPE.Text = Convert.ToString(i2offsetLength * 1000d);

            // disable label that is a system reserved one
            connectorLabelPE.Text = model.Label;
            // For example "User Defined 1 (M)" becomes "User Defined 1 " after removing the last
            // three characters; the space before the suffix stays.
            oldLabel = connectorLabelPE.Text;
            if ((oldLabel.EndsWith("(M)")) || (oldLabel.EndsWith("(F)")))
                oldLabel = oldLabel.Remove(oldLabel.Length - 3);

            // A reserved name is not shown for editing; the kit store's temporary user-defined
            // name is offered instead, and model.Label is left unchanged.
            if (IsSystemReservedLabel(oldLabel))
            {
                connectorLabelPE.Text = MTCalibrator.CalKitAccess.TempUserDefinedName;
            }
            else
            {
                connectorLabelPE.Text = model.Label;
            }

            // initialize "SSSTConnId to ConnID" Dict
            InitDctSSST2ConnID();
            // initialize serialNumber
            if (LineType == MTEnum.LineType.MICROSTRIP)
            {
                // Microstrip kits have no Save To Disk path here, so that button is hidden and the
                // apply button takes its place with the caption "OK".
                serialNumberPE.Text = MTCalibrator.CalKitAccess.SSSTMicrostripKits[(CalKitConst.SSSTMicrostripConnectorId)ConnectorId].SerialNumber.ToString();
                saveToDiskbutton.Visible = false;

                applyButton.Location = saveToDiskbutton.Location;
                applyButton.Text = "OK";
            }
            else if (LineType == MTEnum.LineType.COAX || LineType == MTEnum.LineType.CAL_AWARE)
            {
                // Restores the layout captured in the constructor, in case an earlier
                // initialization of this instance applied the microstrip layout.
                serialNumberPE.Text = MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorId)].SerialNumber.ToString();
                saveToDiskbutton.Visible = true;

                applyButton.Location = btnApplyLocation;
                applyButton.Text = btnApplyText;
            }
            // Captured after the line-type branch fills the box, so it matches the kit table; if
            // the line type is neither branch, the previous box text is kept.
            tempSerialNum = serialNumberPE.Text;

            // Offset short serial numbers may be empty; VerifyAllSerialNum skips empty ones.
            txtOSShort1SerialNumber.Text = this.Shorts[0].SerialNumber;
            txtOSShort2SerialNumber.Text = this.Shorts[1].SerialNumber;
            txtOSShort3SerialNumber.Text = this.Shorts[2].SerialNumber;
        }

        // Get [Save To Memory] button event
        private void applyButton_Click(object sender, EventArgs e)
        {
            // Setting None keeps the dialog open after a failed save so the user can correct the
            // input; on success updateThisForm has already set OK and closed.
            if (SaveToMemory() == false)
                DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Checks run in a fixed order: reserved label, then all serial numbers, then duplicate or
        /// blank label only if the label changed. The model is written only after all pass.
        /// </summary>
        protected override bool SaveToMemory()
        {
            bool b_result = false;
            // The suffix is removed before every comparison, so "Kit A(M)" and "Kit A" count as
            // the same label.
            tempLabel = RemoveSexAppend(connectorLabelPE.Text);

            if (IsSystemReservedLabel(tempLabel))
            {
                MessageBox.Show(this, "User-DefinedX is a system reserved label, where X is any number from 1 through 8", 
                    "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return b_result;
            }

            // Shows its own error dialog and focuses the first bad serial box, so this method just
            // returns false.
            if (!VerifyAllSerialNum(true)) return b_result;

            // An unchanged label skips validateLabel, so the kit's label, InUse flag and
            // ValueChanged event are left alone.
            if (oldLabel != tempLabel && true)
            {
                if (!validateLabel())
                    return b_result;
            }

            updateThisForm();
            b_result = true;

            return b_result;
        }

        private bool validateLabel()
        {
            // On success the label and InUse flag are written to the kit table before
            // updateThisForm writes the shorts, so these stay set even if later steps fail.
            bool b_succeeded = true;

            // IsLabelDuplicated is given the stripped label, while the blank check reads the raw
            // box text including any suffix.
            if ((!IsLabelDuplicated(tempLabel)) 
                && (!IsLabelBlank(connectorLabelPE.Text)))
            {
                if (LineType == MTEnum.LineType.COAX || LineType == MTEnum.LineType.CAL_AWARE)
                {
                    MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorId)].Label = tempLabel;
                    MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorId)].InUse = true;
                }
                else
                {
                    MTCalibrator.CalKitAccess.SSSTMicrostripKits[(CalKitConst.SSSTMicrostripConnectorId)ConnectorId].Label = tempLabel;
                    MTCalibrator.CalKitAccess.SSSTMicrostripKits[(CalKitConst.SSSTMicrostripConnectorId)ConnectorId].InUse = true;
                }

                // Listeners receive the stripped label, the same value just stored in the kit
                // table.
                Events.ValueChangedEventArg arg = new Events.ValueChangedEventArg(tempLabel);
                OnValueChanged(arg);
            }
            else
                b_succeeded = false;

            return b_succeeded;
        }

        /// <summary>
        /// In Load mode only IsLoadS1P is set; the typed values and per-short serial number are not
        /// copied back, so the model keeps whatever it held before.
        /// </summary>
        private void updateThisForm()
        {
            // Shorts[0] Radio Buttons
            if (loadOffsetShort1FileRadioButton.Checked)
                Shorts[0].IsLoadS1P = true;
            else
            {
                Shorts[0].IsLoadS1P = false;
                updateShort1Model();
            }

            // Shorts[1] Radio Buttons
            if (loadOffsetShort2FileRadioButton.Checked)
                Shorts[1].IsLoadS1P = true;
            else
            {
                Shorts[1].IsLoadS1P = false;
                updateShort2Model();
            }

            // Shorts[2] Radio Buttons
            if (loadOffsetShort3FileRadioButton.Checked)
                Shorts[2].IsLoadS1P = true;
            else
            {
                Shorts[2].IsLoadS1P = false;
                updateShort3Model();
            }

            // Set Serial Number
            if (LineType == MTEnum.LineType.MICROSTRIP)
            {
                // Unlike validateLabel, this branch is keyed on MICROSTRIP explicitly; any other
                // non-coax line type leaves the kit serial number unchanged.
                MTCalibrator.CalKitAccess.SSSTMicrostripKits[(CalKitConst.SSSTMicrostripConnectorId)ConnectorId].SerialNumber = serialNumberPE.Text;
            }
            else if (LineType == MTEnum.LineType.COAX || LineType == MTEnum.LineType.CAL_AWARE)
            {
                MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorId)].SerialNumber = serialNumberPE.Text;
            }

            // Setting OK before Close makes UserDefineSSSDlg_FormClosing skip the serial-number
            // restore.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void updateShort1Model()
        {
            // Reverses the display scaling, for example an entry of 2.5 in the L0 box stores 2.5 /
            // 1e12 = 2.5e-12 H and an offset length of 5 stores 0.005 m.
            Shorts[0].Inductance0 = (double)short1Inductance0PE.Value / 1e12;
            Shorts[0].Inductance1 = (double)short1Inductance1PE.Value / 1e24;
            Shorts[0].Inductance2 = (double)short1Inductance2PE.Value / 1e33;
            Shorts[0].Inductance3 = (double)short1Inductance3PE.Value / 1e42;
            Shorts[0].Length = (double)short1OffsetLengthPE.Value / 1000d;
            Shorts[0].SerialNumber = txtOSShort1SerialNumber.Text;
        }

        private void updateShort2Model()
        {
            // Same scaling as updateShort1Model, applied to the second short.
            Shorts[1].Inductance0 = (double)short2Inductance0PE.Value / 1e12;
            Shorts[1].Inductance1 = (double)short2Inductance1PE.Value / 1e24;
            Shorts[1].Inductance2 = (double)short2Inductance2PE.Value / 1e33;
            Shorts[1].Inductance3 = (double)short2Inductance3PE.Value / 1e42;
            Shorts[1].Length = (double)short2OffsetLengthPE.Value / 1000d;
            Shorts[1].SerialNumber = txtOSShort2SerialNumber.Text;
        }

        private void updateShort3Model()
        {
            // Same scaling as updateShort1Model, applied to the third short.
            Shorts[2].Inductance0 = (double)short3Inductance0PE.Value / 1e12;
            Shorts[2].Inductance1 = (double)short3Inductance1PE.Value / 1e24;
            Shorts[2].Inductance2 = (double)short3Inductance2PE.Value / 1e33;
            Shorts[2].Inductance3 = (double)short3Inductance3PE.Value / 1e42;
            Shorts[2].Length = (double)short3OffsetLengthPE.Value / 1000d;
            Shorts[2].SerialNumber = txtOSShort3SerialNumber.Text;
        }

        // "Define/Load OS" radio buttons checked changed event
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The handler reads the define button's Checked state rather than the sender's, so
            // within a group either button's event gives the same result; a switch raises the
            // event on both buttons.
            switch (((RadioButton)sender).Name)
            {
                case "defineOffsetShort1RadioButton":
                case "loadOffsetShort1FileRadioButton":
                    defineShort1(defineOffsetShort1RadioButton.Checked);
                    break;

                case "defineOffsetShort2RadioButton":
                case "loadOffsetShort2FileRadioButton":
                    defineShort2(defineOffsetShort2RadioButton.Checked);
                    break;

                case "defineOffetShort3RadioButton":
                case "loadOffsetShort3FileRadioButton":
                    defineShort3(defineOffsetShort3RadioButton.Checked);
                    break;
            }
        }

        /// <summary>
        /// True means Define mode: the circuit-model inputs are shown and the Load S1P button is
        /// hidden; false reverses each control's visibility.
        /// </summary>
        private void defineShort1(bool visible)
        {
            // label show or hide
            loadShort1S1PButton.Visible = !visible;

            // Text boxes show or hide
            short1Inductance0PE.Visible = visible;
            short1Inductance1PE.Visible = visible;
            short1Inductance2PE.Visible = visible;
            short1Inductance3PE.Visible = visible;
            short1OffsetLengthPE.Visible = visible;

            // labels show or hide
            short1Inductance0Label.Visible = visible;
            short1Inductance1Label.Visible = visible;
            short1Inductance2Label.Visible = visible;
            short1Inductance3Label.Visible = visible;
            short1OffsetLengthLabel.Visible = visible;

            // picture box show or hide
            psToMMPictureBox.Visible = visible;

            // Serial Number text box show or hide
            lbOSShort1SerialNumber.Visible = visible;
            txtOSShort1SerialNumber.Visible = visible;

            // check Path of file is available
            if (visible == true)
            {
                // Define mode always turns S1P data off, whatever file name the short holds.
                Shorts[0].UseS1PData = false;  // data input mode
            }
            else
            {
                // Load mode uses S1P data only when a file name is already stored; with an empty
                // name the short is in Load mode but has no S1P data in use.
                Shorts[0].UseS1PData = (Shorts[0].S1PFileName != string.Empty) ? true : false;  // s1p mode
            }

        }

        /// <summary>
        /// Same as defineShort1 for the second short's controls and Shorts[1].
        /// </summary>
        private void defineShort2(bool visible)
        {
            // label show or hide
            loadShort2S1PButton.Visible = !visible;

            // Text boxes show or hide
            short2Inductance0PE.Visible = visible;
            short2Inductance1PE.Visible = visible;
            short2Inductance2PE.Visible = visible;
            short2Inductance3PE.Visible = visible;
            short2OffsetLengthPE.Visible = visible;

            // labels show or hide
            short2Inductance0Label.Visible = visible;
            short2Inductance1Label.Visible = visible;
            short2Inductance2Label.Visible = visible;
            short2Inductance3Label.Visible = visible;
            short2OffsetLengthLabel.Visible = visible;

            // picture box show or hide
            psToMMPictureBox2.Visible = visible;

            // Serial Number text box show or hide
            lbOSShort2SerialNumber.Visible = visible;
            txtOSShort2SerialNumber.Visible = visible;

            // check Path of file is available
            if (visible == true)
            {
                Shorts[1].UseS1PData = false;  // data input mode
            }
            else
            {
                Shorts[1].UseS1PData = (Shorts[1].S1PFileName != string.Empty) ? true : false;  // s1p mode
            }

        }

        /// <summary>
        /// Same as defineShort1 for the third short's controls and Shorts[2].
        /// </summary>
        private void defineShort3(bool visible)
        {
            // label show or hide
            loadShort3S1PButton.Visible = !visible;

            // Text boxes show or hide
            short3Inductance0PE.Visible = visible;
            short3Inductance1PE.Visible = visible;
            short3Inductance2PE.Visible = visible;
            short3Inductance3PE.Visible = visible;
            short3OffsetLengthPE.Visible = visible;

            // labels show or hide
            short3Inductance0Label.Visible = visible;
            short3Inductance1Label.Visible = visible;
            short3Inductance2Label.Visible = visible;
            short3Inductance3Label.Visible = visible;
            short3OffsetLengthLabel.Visible = visible;

            // picture box show or hide
            psToMMPictureBox3.Visible = visible;

            // Serial Number text box show or hide
            lbOSShort3SerialNumber.Visible = visible;
            txtOSShort3SerialNumber.Visible = visible;

            // check Path of file is available
            if (visible == true)
            {
                Shorts[2].UseS1PData = false;  // data input mode
            }
            else
            {
                Shorts[2].UseS1PData = (Shorts[2].S1PFileName != string.Empty) ? true : false;  // s1p mode
            }

        }

        // Launch "Convert PS to MM" dlg
        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            // The base class opens the dialog registered under subDialogName; its LengthInMM is
            // then read back from DialogCollections under the same name.
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);

            string length = Convert.ToString(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);

            // The picture box's Name chooses which short's offset-length box receives the
            // converted value; the model itself is only updated on save.
            switch (((PictureBox)sender).Name)
            {
                case "psToMMPictureBox":
                    short1OffsetLengthPE.Text = length;
                    break;
                case "psToMMPictureBox2":
                    short2OffsetLengthPE.Text = length;
                    break;
                case "psToMMPictureBox3":
                    short3OffsetLengthPE.Text = length;
                    break;
            }
        }

        /// <summary>
        /// Shared Leave handler for all fifteen numeric boxes, wired in the designer; it defers
        /// entirely to the base class.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

        /// <summary>
        /// create a dictionary that has relationship between SSST_ConnectorId and ConnID
        /// </summary>
        private void InitDctSSST2ConnID()
        {
            // Built once per dialog instance. Seventeen SSST ids are mapped.
            if (dctSSSTID2ConnID == null)
            {
                dctSSSTID2ConnID = new Dictionary<CalKitConst.SSSTConnectorId, CalKitConst.ConnetorId>();
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.MALE, CalKitConst.ConnetorId.Ssst_Male);
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.USER_DEFINED1, CalKitConst.ConnetorId.Ssst_UserDefined1);
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.USER_DEFINED2, CalKitConst.ConnetorId.Ssst_UserDefined2);
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.USER_DEFINED3, CalKitConst.ConnetorId.Ssst_UserDefined3);
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.USER_DEFINED4, CalKitConst.ConnetorId.Ssst_UserDefined4);
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.USER_DEFINED5, CalKitConst.ConnetorId.Ssst_UserDefined5);
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.USER_DEFINED6, CalKitConst.ConnetorId.Ssst_UserDefined6);
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.USER_DEFINED7, CalKitConst.ConnetorId.Ssst_UserDefined7);
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.USER_DEFINED8, CalKitConst.ConnetorId.Ssst_UserDefined8);
                // The user-defined kits go by the ids the kit file writer reads them from: Lightning
                // for the first, then CK2 to CK8.
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.CoaxUserDefined1, CalKitConst.ConnetorId.Lightning);
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.CoaxUserDefined2, CalKitConst.ConnetorId.CK2);
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.CoaxUserDefined3, CalKitConst.ConnetorId.CK3);
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.CoaxUserDefined4, CalKitConst.ConnetorId.CK4);
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.CoaxUserDefined5, CalKitConst.ConnetorId.CK5);
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.CoaxUserDefined6, CalKitConst.ConnetorId.CK6);
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.CoaxUserDefined7, CalKitConst.ConnetorId.CK7);
                dctSSSTID2ConnID.Add(CalKitConst.SSSTConnectorId.CoaxUserDefined8, CalKitConst.ConnetorId.CK8);
            }
        }

        /// <summary>
        /// change SSST_ConnectorId to ConnectorID
        /// </summary>
        /// <param name="ssstConnectorId">SSST_ConnectorId of SSST lib</param>
        /// <returns>ConnectorId of AC_GUI</returns>
        private CalKitConst.ConnetorId SSSTConnId2ConnID(CalKitConst.SSSTConnectorId ssstConnectorId)
        {
            // Ids missing from the map come back as Ssst_Unknown rather than throwing; the map
            // must already be built by initializeThisForm.
            CalKitConst.ConnetorId connID = CalKitConst.ConnetorId.Ssst_Unknown;

            if (dctSSSTID2ConnID.ContainsKey(ssstConnectorId))
                connID = dctSSSTID2ConnID[ssstConnectorId];

            return connID;
        }

        private void UserDefineSSSDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a Cancel close restores the serial number; an OK close from updateThisForm
            // leaves the newly written value in place.
            if (DialogResult == DialogResult.Cancel)
            {
                if (LineType == MTEnum.LineType.MICROSTRIP)
                {
                    MTCalibrator.CalKitAccess.SSSTMicrostripKits[(CalKitConst.SSSTMicrostripConnectorId)ConnectorId].SerialNumber = tempSerialNum;
                }
                else if (LineType == MTEnum.LineType.COAX || LineType == MTEnum.LineType.CAL_AWARE)
                {
                    MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorId)].SerialNumber = tempSerialNum;
                }
            }

        }

        private void saveToDiskbutton_Click(object sender, EventArgs e)
        {
            // Runs the same serial checks as Save To Memory, including the required kit serial
            // number, before anything is written.
            if (!VerifyAllSerialNum(true)) return;

            tempLabel = RemoveSexAppend(connectorLabelPE.Text);

            // The mapped connector id, not the SSST id, is what SaveToDisk receives; the label
            // passed has its sex suffix removed.
            SaveToDisk(tempLabel, serialNumberPE.Text, SSSTConnId2ConnID(ConnectorId));
        }

        private bool VerifyAllSerialNum(bool bErrDlg)
        {
            // Checks the kit serial number first, then the three offset shorts, and stops at the
            // first failure.
            bool bResult = true;

            TextBox[] serialTxts = { serialNumberPE
                                   , txtOSShort1SerialNumber
                                   , txtOSShort2SerialNumber
                                   , txtOSShort3SerialNumber};
            TextBox txt;

            for (int i = 0; i < serialTxts.Length; ++i)
            {
                txt = serialTxts[i];

                // Only the kit serial number is required; an empty offset short serial is accepted
                // without calling VerifySerialNum.
                if (string.IsNullOrEmpty(txt.Text) && txt != serialNumberPE)
                {
                    continue;    //skip it when it's a empty offset shorts
                }
                else if (!VerifySerialNum(txt.Text))
                {
                    bResult = false;
                    if(bErrDlg) MessageBox.Show(this, MessageInvalidSN, CaptionInvalidSN,
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Focusing and selecting the bad box happens whether or not the message is
                    // shown, so the user lands on the entry to correct.
                    txt.Focus();
                    txt.SelectAll();
                    break;
                }
            }

            return bResult;
        }


        /// <summary>
        /// Only sets or clears the error icon; e.Cancel is never set, so focus can still leave a
        /// box with an invalid serial number.
        /// </summary>
        private void SerialNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox txtBox = (TextBox)sender;
                // An empty message clears the icon, so empty offset short serials and valid
                // numbers both show no error.
                if (string.IsNullOrEmpty(txtBox.Text) && txtBox != serialNumberPE)
                    errProvider.SetError(txtBox, "" );    //offset shorts can be null
                else if (VerifySerialNum(txtBox.Text))
                    errProvider.SetError(txtBox, "");
                else
                    errProvider.SetError(txtBox, MessageInvalidSN);
            }

        }

        private void loadShort2S1PButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Clicked");
        }

        private void loadShort3S1PButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Clicked");
        }

        private void loadShort1S1PButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Clicked");
        }

        /// <summary>
        /// Returns the box text as typed, including any "(M)" or "(F)" suffix, unlike the stripped
        /// label used when saving.
        /// </summary>
        public string GetLabel()
        {
            return connectorLabelPE.Text;
        }
    }
}
