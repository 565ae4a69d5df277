/*
 * Edits the two-port calibration setup for waveguide kits by copying values between the shared
 * MTCalibrator and the dialog's controls. When events are subscribed, updateThisForm loads the
 * calibrator's through/reciprocal line, load type, cal type and reference impedance into the
 * controls, then rebuilds the waveguide kit list. Three kit-id fields hold the choice for the
 * SOLT/SOLR, SSLT and SSST families; picking a kit decodes the combo index into the field for the
 * current CalMethod. On OK, updateMTVariables writes everything back, converting units the reverse
 * way. Value changes raised by the user-defined kit dialogs rebuild the kit list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen.Events;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using CalKitConst = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;
using ICalModel = AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class TwoPortWTwoPortWaveguideDlg : BaseRFCalDialogControl2
    {

        #region Member Variables

        /// <summary>
        /// Works on the base dialog's m_Connector; it must have its calibrator, line type and
        /// method set, as updateThisForm does, before updateConnectorInfo asks it for names and
        /// encodings.
        /// </summary>
        protected ConnectorList Connector;

        protected Button cancelButton;
        protected NumericUpDown refImpedancePE;
        protected Label refImpedanceLabel;
        protected Button applyButton;
        private RadioButton slidingLoadSel;
        private RadioButton bbLoadSelect;
        protected Label loadtypeNote;
        private RadioButton onePath2PRSel;
        private RadioButton onePath2PFSel;
        private RadioButton full2PortSel;
        private PictureBox psToMMPictureBox;
        protected Label selectLine;
        private ComboBox lineSel;
        private Label thruLossFreqLabel;
        private NumericUpDown thruLossFreqPE;
        private Label thruLineLossLabel;
        private NumericUpDown thruLineLossPE;
        private Label thruImpedanceLabel;
        private NumericUpDown thruImpedancePE;
        private Label thruLengthLabel;
        private NumericUpDown thruLengthPE;
        protected GroupBox selectCalTypeGrpBox;
        protected GroupBox loadTypeGrpBox;
        protected GroupBox throuOrReciprGroupBox;
        protected Label warningLabel;
        protected Label waveguideKitLabel;
        protected Button connectorInfoButton;
        protected ComboBox waveguideParamSel;

        /// <summary>
        /// Per-family kit ids start at these values until updateConnectorInfo reads the
        /// calibrator's ids or the kit combo decodes a selection; only the field for the current
        /// CalMethod is read or written.
        /// </summary>
        private CalKitConst.SOLXWaveGuideKitId SOLXWaveguideId = CalKitConst.SOLXWaveGuideKitId.NoTPinSexed;
        private CalKitConst.SSLTWaveGuideKitId SSLTWaveguideId = CalKitConst.SSLTWaveGuideKitId.NoTPin;
        private CalKitConst.SSSTWaveGuideKitId SSSTWaveguideId = CalKitConst.SSSTWaveGuideKitId.NoTPin;

        protected PortSel Port = new PortSel();

        /// <summary>
        /// Key into MTCalibrator.TransmissionPorts for every through-line read and write, and the
        /// port handed to SetCalAPort on OK.
        /// </summary>
        private MTEnum.TransmissionPort calAPort = MTEnum.TransmissionPort.Port1To2;

        protected MTEnum.TransmissionPort CalAPort
        {
            get { return calAPort; }
            set { calAPort = value; }
        }

        /// <summary>
        /// Per-port objects indexed by MTEnum.PortNumberEnum; they supply the test-port labels,
        /// group boxes and connector ids used below.
        /// </summary>
        private IOnePortCalObjCollection collObj = new OnePortCalObjCollection
            (MTEnum.PortNumberEnum.Port2);
        public IOnePortCalObjCollection CollObj
        {
            get { return collObj; }
            set { collObj = value; }
        }

        #endregion

        #region Constructor

        public TwoPortWTwoPortWaveguideDlg()
        {
            InitializeComponent();

            Connector = m_Connector;

            // The labels are rebuilt at run time so the unit shows the Omega symbol from
            // Terminator rather than the designer's "Ohms"/"ohms" text.
            refImpedanceLabel.Text = "Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
            thruImpedanceLabel.Text = "Line Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
        }

        #endregion

        #region Events

        // overridden function, need to call base function
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class handles its own subscriptions first; this override then adds its own.
            base.SubscribeEvents(subscribe);
	
            if (subscribe)
            {
                // The form is reloaded from the calibrator each time events are subscribed, before
                // the user-defined dialogs are hooked up.
                updateThisForm();

                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler
                    (TwoPortWTwoPortWaveguideDlg_ValueChangedEvent);

                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler
                    (TwoPortWTwoPortWaveguideDlg_ValueChangedEvent);

                ((UserDefineWaveguideSOLLDlg)DialogCollections["UserDefineWvgdSOLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler
                    (TwoPortWTwoPortWaveguideDlg_ValueChangedEvent);

                ((UserDefineWaveguideSSSDlg)DialogCollections["UserDefineWvgdSSSDialog"]).ValueChangedEvent += new ValueChangedEventHandler
                    (TwoPortWTwoPortWaveguideDlg_ValueChangedEvent);

                ((UserDefineWaveguideSSLLDlg)DialogCollections["UserDefineWvgdSSLLDialog"]).ValueChangedEvent += new ValueChangedEventHandler
                    (TwoPortWTwoPortWaveguideDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent -= TwoPortWTwoPortWaveguideDlg_ValueChangedEvent;

                ((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent -= TwoPortWTwoPortWaveguideDlg_ValueChangedEvent;

                ((UserDefineWaveguideSOLLDlg)DialogCollections["UserDefineWvgdSOLLDialog"]).ValueChangedEvent -= TwoPortWTwoPortWaveguideDlg_ValueChangedEvent;

                ((UserDefineWaveguideSSSDlg)DialogCollections["UserDefineWvgdSSSDialog"]).ValueChangedEvent -= TwoPortWTwoPortWaveguideDlg_ValueChangedEvent;

                ((UserDefineWaveguideSSLLDlg)DialogCollections["UserDefineWvgdSSLLDialog"]).ValueChangedEvent -= TwoPortWTwoPortWaveguideDlg_ValueChangedEvent;
            }
        }

        /// <summary>
        /// Any value change in one of the five user-defined kit dialogs can change kit names, so
        /// the kit list and its selection are rebuilt.
        /// </summary>
        private void TwoPortWTwoPortWaveguideDlg_ValueChangedEvent(object sender, SolriFen.Events.ValueChangedEventArg e)
        {
            updateConnectorInfo();
        }

        #endregion

        #region Update MTVariable methods

        protected void updateCalTypeForForm()
        {
            // Only Cal1's type drives the radios; a cal type outside these three cases leaves
            // whichever radio was already checked.
            switch (MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.Cal1].CalType)
            {
                case MTEnum.TwoPortCalType.Full2Port:
                    this.full2PortSel.Checked = true;
                    break;
                case MTEnum.TwoPortCalType.OnePath2PortForward:
                    this.onePath2PFSel.Checked = true;
                    break;
                case MTEnum.TwoPortCalType.OnePath2PortReverse:
                    this.onePath2PRSel.Checked = true;
                    break;
            }
        }

        protected virtual void updateConnectorInfo()
        {
            // The list is cleared and refilled each call, so the kit names reflect the Connector's
            // state at that moment; getCorrectConnectorType runs before ConnectorType is read.
            waveguideParamSel.Items.Clear();
            Connector.getCorrectConnectorType();
            waveguideParamSel.Items.AddRange(Connector.ConnectorType);
            // Setting Text on this DropDownList combo selects the item whose text equals the
            // encoded name, which raises waveguideParamSel_SelectedIndexChanged and decodes the
            // index back into the same id field. For methods outside these cases, no item is
            // selected.
            switch (this.CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SOLR:
                    SOLXWaveguideId = MTCalibrator.SolxParams.WaveGuideKitId;
                    waveguideParamSel.Text = Connector.EncodeWaveguideSOLX(SOLXWaveguideId);
                    break;
                case MTEnum.CalMethod.SSLT:
                    SSLTWaveguideId = MTCalibrator.SSLTParams.WaveGuideKitId;
                    waveguideParamSel.Text = Connector.EncodeWaveguideSSL(SSLTWaveguideId);
                    break;
                case MTEnum.CalMethod.SSST:
                    SSSTWaveguideId = MTCalibrator.SSSTParams.WaveGuideKitId;
                    waveguideParamSel.Text = Connector.EncodeWaveguideSSS(SSSTWaveguideId);
                    break;
            }
        }

        private void updateWarning()
        {
            // The warning only display for certain configuration
            switch (this.CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SOLR:
                    warningLabel.Visible = true;
                    break;
                case MTEnum.CalMethod.LRL:
                default:
                    warningLabel.Visible = false;
                    break;
            }
        }

        protected virtual void updateThisForm()
        {
            // The Connector must be given the calibrator, line type and method first, because
            // updateConnectorInfo at the end of this method depends on them.
            Connector.MTCalibrator = this.MTCalibrator;
            Connector.LineType = this.LineType;
            Connector.CalMethod = this.CalMethod;
            updateCalTypeForForm();
            updateWarning();
            thruImpedancePE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalAPort].Impedance);

            // The stored length is multiplied by 1000 for the mm field, e.g. 0.0125 becomes 12.5.
            // A value outside a NumericUpDown's Minimum/Maximum makes its Value setter throw, and
            // nothing here catches it.
            decimal lengthInMM = Convert.ToDecimal(((ICalModel)MTCalibrator.TransmissionPorts[CalAPort]).Length * 1000);
            thruLengthPE.Value = lengthInMM;
            // Stored loss is divided by 1000 for the dB/mm field, e.g. 2.0 becomes 0.002; the
            // frequency is divided by 1e9 for GHz, e.g. 2.5e9 becomes 2.5.
            thruLineLossPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalAPort].LineLoss / 1000);
            thruLossFreqPE.Value = Convert.ToDecimal(MTCalibrator.TransmissionPorts[CalAPort].RefFrequency / 1.0e+9);
            // Index 1 is "Reciprocal" and 0 is "Through", matching the item order of lineSel.
            if (MTCalibrator.TransmissionPorts[CalAPort].UseReciprocal) lineSel.SelectedIndex = 1;
            else lineSel.SelectedIndex = 0;

            // Any load type other than Broadband checks the sliding-load radio, whose
            // CheckedChanged handler then shows the breakpoint note.
            if (MTCalibrator.LoadTypeCollection[MTEnum.CalNum.Cal1].LoadType ==
               MTEnum.LoadType.Broadband)
                bbLoadSelect.Checked = true;
            else
                slidingLoadSel.Checked = true;

            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);

            // The title gets the base dialog's NameOfDialog suffix appended each time the form is
            // reloaded.
            this.Text = "Two Port Cal Setup" + NameOfDialog();

            updateConnectorInfo();
        }

        /// <summary>
        /// The test-port group box title becomes the port label followed by the coax connector
        /// label in parentheses, worked out from the current CalMethod.
        /// </summary>
        protected virtual void updateTestPortConnectorLabel(MTEnum.PortNumberEnum p)
        {
            IOnePortCalObj c = CollObj[p];
            c.TestPortGroupBox.Text = c.Label + "(" + Connector.GetCoaxConnectorLabel(c, CalMethod) + ")";
        }
        protected virtual void updateTestPortConnectorLabel(IOnePortCalObj r)
        {
            r.TestPortGroupBox.Text = r.Label + "(" + Connector.GetCoaxConnectorLabel(r, CalMethod) + ")";
        }
        /// <summary>
        /// Shortcuts for port 1 and port 2 that both go through the IOnePortCalObj overload.
        /// </summary>
        protected virtual void updateTestPort1ConnectorLabel() { updateTestPortConnectorLabel(CollObj[MTEnum.PortNumberEnum.Port1]); }
        protected virtual void updateTestPort2ConnectorLabel() { updateTestPortConnectorLabel(CollObj[MTEnum.PortNumberEnum.Port2]); }

        /// <summary>
        /// Each helper copies one family's selected kit id into the calibrator; updateMTVariables
        /// calls only the one that matches CalMethod.
        /// </summary>
        private void updateMTSOLX()
        {
            MTCalibrator.SolxParams.WaveGuideKitId = this.SOLXWaveguideId;
        }
        private void updateMTSSLT()
        {
            MTCalibrator.SSLTParams.WaveGuideKitId = this.SSLTWaveguideId;
        }
        private void updateMTSSST()
        {
            MTCalibrator.SSSTParams.WaveGuideKitId = this.SSSTWaveguideId;
        }

        private MTEnum.TwoPortCalType GetAppropriateCalACalType()
        {
            // Full2Port is also the result when no radio is checked.
            MTEnum.TwoPortCalType calType = MTEnum.TwoPortCalType.Full2Port;

            if (full2PortSel.Checked)
            {
                calType = MTEnum.TwoPortCalType.Full2Port;
            }
            else if (onePath2PFSel.Checked)
            {
                calType = MTEnum.TwoPortCalType.OnePath2PortForward;
            }
            else if (onePath2PRSel.Checked)
            {
                calType = MTEnum.TwoPortCalType.OnePath2PortReverse;
            }

            return calType;
        }

        private void updateMTPortSelection()
        {
            // The port is set before the cal type, so Cal1's type is written after the subset
            // knows which port it applies to.
            MTCalibrator.TwoPortCalSubSet.SetCalAPort(CalAPort);
            MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.Cal1].CalType = GetAppropriateCalACalType();
        }

        protected virtual void updateMTVariables()
        {
            try
            {
                // These lines undo updateThisForm's scaling: 12.5 mm is stored as 0.0125, 0.002
                // dB/mm as 2.0, and 2.5 GHz as 2.5e9.
                MTCalibrator.TransmissionPorts[CalAPort].Impedance = Convert.ToDouble(thruImpedancePE.Value);
                ((ICalModel)MTCalibrator.TransmissionPorts[CalAPort]).Length = Convert.ToDouble(thruLengthPE.Value) / 1000;
                MTCalibrator.TransmissionPorts[CalAPort].LineLoss = Convert.ToDouble(thruLineLossPE.Value) * 1000;
                MTCalibrator.TransmissionPorts[CalAPort].RefFrequency = Convert.ToDouble(thruLossFreqPE.Value) * 1.0e+9;
                // Index 0 ("Through") clears UseReciprocal; any other index, including no
                // selection (-1), sets it.
                if (lineSel.SelectedIndex == 0) MTCalibrator.TransmissionPorts[CalAPort].UseReciprocal = false;
                else MTCalibrator.TransmissionPorts[CalAPort].UseReciprocal = true;

                // Every state other than sliding load checked is stored as Broadband.
                if (slidingLoadSel.Checked) MTCalibrator.LoadTypeCollection[MTEnum.CalNum.Cal1].LoadType =
                  MTEnum.LoadType.SlidingLoad;
                else MTCalibrator.LoadTypeCollection[MTEnum.CalNum.Cal1].LoadType =
                  MTEnum.LoadType.Broadband;

                MTCalibrator.RefImpedance = Convert.ToDouble(this.refImpedancePE.Value);

                // The kit id is written back only for SOLT/SOLR, SSLT and SSST; any other method
                // leaves all three calibrator kit ids as they were.
                switch (this.CalMethod)
                {
                    case MTEnum.CalMethod.SOLT:
                    case MTEnum.CalMethod.SOLR:
                        updateMTSOLX();
                        break;
                    case MTEnum.CalMethod.SSLT:
                        updateMTSSLT();
                        break;
                    case MTEnum.CalMethod.SSST:
                        updateMTSSST();
                        break;
                }
                updateMTPortSelection();
            }
            catch (Exception ex)
            {
                // An exception stops the remaining writes, but values already assigned stay in the
                // calibrator; only the message is logged.
                WriteErrorToEventLog("Error in updating response params: " + ex.Message);
            }
            finally
            {
                // SendCommit is set in finally, so it is true even after a logged failure.
                SendCommit = true;
            }
        }

        #endregion

        #region UI Events

        /// <summary>
        /// The calibrator is updated before Close; the button's DialogResult is OK.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            updateMTVariables();
            this.Close();
        }

        /// <summary>
        /// These three helpers return, through ref parameters, the family's connector id and the
        /// connector sex stored on the CollObj entry for the given port.
        /// </summary>
        private void getAppropriateSOLXConnectorInfo(MTEnum.PortNumberEnum port,
            ref CalKitConst.SOLXConnectorId id, ref MTEnum.ConnectorSex sex)
        {
            id = CollObj[port].SOLXId;
            sex = CollObj[port].ConnectorSex;
        }

        private void getAppropriateSSLTConnectorInfo(MTEnum.PortNumberEnum port,
            ref CalKitConst.SSLTConnectorId id, ref MTEnum.ConnectorSex sex)
        {
            id = CollObj[port].SSLTId;
            sex = CollObj[port].ConnectorSex;
        }

        private void getAppropriateSSSTConnectorInfo(MTEnum.PortNumberEnum port,
            ref CalKitConst.SSSTConnectorId id, ref MTEnum.ConnectorSex sex)
        {
            id = CollObj[port].SSSTId;
            sex = CollObj[port].ConnectorSex;
        }

        #endregion

        #region Generic Control Events

        // overridden function, need to call base function
        protected override void changeDialog_Click(object sender, System.EventArgs e)
        {
            // Passes straight through to the base, which opens the dialog named by subDialogName.
            base.changeDialog_Click(sender, e);
        }

        // overridden function, need to call base function
        protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
        {
            // Wired to refImpedancePE's Leave event in the designer; the base handles the value
            // check.
            base.numericEntries_Leave_Generic(sender, e);
        }

        private void slidingLoadSel_CheckedChanged(object sender, EventArgs e)
        {
            // The note about broadband loads below the breakpoint is visible exactly while sliding
            // load is checked.
            if (slidingLoadSel.Checked)
            {
                loadtypeNote.Visible = true;
            }
            else
            {
                loadtypeNote.Visible = false;
            }
        }

        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            // subDialogName must be set before changeDialog_Click, because that call opens the
            // dialog stored under this name.
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);

            try
            {
                // After the conversion dialog returns, its LengthInMM is read from the same
                // DialogCollections entry.
                decimal lengthMm = Convert.ToDecimal(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);

                // Clamping to the field's range keeps the Value setter from throwing; e.g. a
                // result above Maximum is stored as Maximum.
                if (lengthMm > thruLengthPE.Maximum)
                {
                    lengthMm = thruLengthPE.Maximum;
                }
                else if (lengthMm < thruLengthPE.Minimum)
                {
                    lengthMm = thruLengthPE.Minimum;
                }
                thruLengthPE.Value = lengthMm;
            }
            catch (Exception ex)
            {
                // Conversion or cast failures are logged at info level and leave the length field
                // unchanged.
                WriteInfoToEventLog("Error in convert from ps to mm: " + ex.Message);
            }
        }

        private void connectorInfoButton_Click(object sender, EventArgs e)
        {
            // The temporary control gets the same line type and method as this dialog.
            BaseCalKitDialogControl baseCalKitDialogControl = new BaseCalKitDialogControl();
            baseCalKitDialogControl.LineType = this.LineType;
            baseCalKitDialogControl.CalMethod = this.CalMethod;
            // Indexes below UserDefineStartIndex are installed kits, which open a read-only info
            // dialog; higher indexes open the matching user-defined editor, primed with the
            // current kit id.
            if (waveguideParamSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.SSLT:
                        subDialogName = "WvgdInfoSSLDialog";
                        ((WaveguideInfoSSLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = this.SSLTWaveguideId;
                        break;
                    case MTEnum.CalMethod.SSST:
                        subDialogName = "WvgdInfoSSSDialog";
                        ((WaveguideInfoSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = this.SSSTWaveguideId;
                        break;
                    default:
                        // WaveguideInfoSSLDialog is for display, so any of the 2 will do.
                        subDialogName = "WvgdInfoSSLDialog";
                        ((WaveguideInfoSSLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = this.SSLTWaveguideId;
                        break;
                }
            }
            else
            {
                // A method outside these cases sets no name here, so changeDialog_Click uses
                // whatever subDialogName already held.
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.SOLT:
                    case MTEnum.CalMethod.SOLR:
                        subDialogName = "UserDefineWvgdSOLLDialog";
                        ((UserDefineWaveguideSOLLDlg)DialogCollections[subDialogName]).SOLXWaveguideId = this.SOLXWaveguideId;
                        ((UserDefineWaveguideSOLLDlg)DialogCollections[subDialogName]).LineType = this.LineType;
                        ((UserDefineWaveguideSOLLDlg)DialogCollections[subDialogName]).CalMethod = this.CalMethod;
                        break;
                    case MTEnum.CalMethod.SSLT:
                        subDialogName = "UserDefineWvgdSSLLDialog";
                        ((UserDefineWaveguideSSLLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = this.SSLTWaveguideId;
                        break;
                    case MTEnum.CalMethod.SSST:
                        subDialogName = "UserDefineWvgdSSSDialog";
                        ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = this.SSSTWaveguideId;
                        ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).LineType = this.LineType;
                        ((UserDefineWaveguideSSSDlg)DialogCollections[subDialogName]).CalMethod = this.CalMethod;
                        break;
                }

            }
            // One call opens whichever dialog the branches above chose.
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// The selected index becomes the current family's kit id; it reaches the calibrator only
        /// when OK runs updateMTVariables.
        /// </summary>
        private void waveguideParamSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SOLR:
                    SOLXWaveguideId = Connector.DecodeWaveguideSOLX(waveguideParamSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSLT:
                    SSLTWaveguideId = Connector.DecodeWaveguideSSL(waveguideParamSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSST:
                    SSSTWaveguideId = Connector.DecodeWaveguideSSS(waveguideParamSel.SelectedIndex);
                    break;
            }
        }

        #endregion
    }
}
