/*
 * Runs the mixer setup dialog. The user picks the RF, LO and IF ports, the sweep type, the
 * modBBSel band, the number of data points and the x-axis, and the choices are drawn on a mixer
 * diagram and written into MixerSetup once they validate. updateBaseLocalVariables loads every
 * control from MixerSetup, and it runs again whenever the sweep type changes or a channel setup is
 * imported; after that, the port combo handlers keep rfPortVal, loPortVal, ifPortVal and the
 * diagram labels in step. The up-converter flag swaps which signal the diagram's R and L sides
 * show, and it changes which port lists SetPortSelectItems builds. Done, Set Frequency and Set
 * Power Levels all go through PerformValidationAndUpdateMT first, so MixerSetup receives the
 * dialog values only after the port and point checks pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Dialog form built on MixerBaseDlg. It reads and writes the shared MixerSetup object and
    /// base-class state such as UpConverter, EnableModularBB, ModularBandCfg, SweepType and the
    /// R/L/B port selections.
    /// </summary>
    public class MixerSetupDlg : MixerBaseDlg
	{
        #region WinForm UI Elements
        /// <summary>
        /// Last status returned by MixerSetup.ConfigureAndValidateSetup or
        /// ConfigureSetupWithCurrentChannelInfo. UpdateStatusLabel reads it through ErrMsg to pick
        /// the message box it shows.
        /// </summary>
        MTEnum.MixerValidStatus errMsg;

        private Panel mixerDiagramPanel;
        private PictureBox mixerPictureBox;
        private GroupBox configurePortGrpBox;
        private Button cancelButton;
        private Button okButton;
        private GroupBox defineMixerMeasurementGrpBox;
        private Button configureFreqBtn;
        private Button configurePwrBtn;
        private CheckBox enabledUpConverterCheckBox;
        private GroupBox configurePortsGrpBox2;
        private Label ifPortSelLabel;
        private Label loPortSelLabel;
        private Label rfPortSelLabel;
        private Label portB;
        private Label portL;
        /// <summary>
        /// portR, portL and portB are the coloured port tags on the diagram. SetupRAnnotations,
        /// SetupLAnnotations and SetupBAnnotations fill them in, and they hide a tag whose port is
        /// None.
        /// </summary>
        private Label portR;
        private GroupBox xAxisDisplayGrpBox;
        protected ComboBox xAxisSel;
        protected ComboBox loPortSel;
        protected ComboBox ifPortSel;
        protected ComboBox rfPortSel;
        private GroupBox dataPointsGrpBox;
        private NumericUpDown dataPointsPE;
        protected ComboBox sweepTypeSel;
        private Label sweepTypeLabel;
        private Label lFreqRange;
        private Label bFreqRange;
        private Label rFreqRange;
        /// <summary>
        /// The three MixerPowerLabel controls show the requested and effective power for the B, L
        /// and R sides. SetupAnnotationWhenPortIsNotNone chooses which of their panels are visible.
        /// </summary>
        private DialogItems.MixerPowerLabel BMixerPowerLabel;
        private DialogItems.MixerPowerLabel LMixerPowerLabel;
        private DialogItems.MixerPowerLabel RMixerPowerLabel;
        private Button importSetup;
        /// <summary>
        /// Shown by the RF and IF combo handlers when a b1 or b2 port is picked on the side they
        /// warn about. A change of the up-converter checkbox hides it again.
        /// </summary>
        private Label warningLbl;
        private Label ModBBLabel;
        protected ComboBox modBBSel;
        private Label mByNLbl;
        #endregion

        #region Member Variable Spec Items
        /// <summary>
        /// Set to true when the user answers Yes to the power-cal prompt after a successful
        /// validation. okButton_Click then closes without setting SendCommit.
        /// updateBaseLocalVariables and the SUCCESS branch of UpdateStatusLabel reset it to false.
        /// </summary>
        public bool PowerCalAssistant { get => powerCalAssistant; set => powerCalAssistant = value; }
        #endregion

        /// <summary>
        /// Wraps the base UpConverter flag. Setting it refreshes the R and L annotations (not B),
        /// rebuilds the port combo lists and mirrors the value into the checkbox.
        /// </summary>
        private bool EnableUpConverter 
        {
            get => UpConverter;

            // Order matters here: the lists are rebuilt after UpConverter changes, because
            // SetPortSelectItems2Port and SetPortSelectItems4Port add b1/b2 and Source entries to
            // different combos depending on this flag.
            set
            {
                UpConverter = value;
                UpdateRangeLabels(false);
                SetPortSelectItems();
                // The checkbox is written only when it differs. When the change comes from
                // enabledUpConverterCheckBox_CheckedChanged, the values already match, so
                // CheckedChanged is not raised again and the handler does not loop.
                if (value != enabledUpConverterCheckBox.Checked)
                    enabledUpConverterCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// RfPortVal, LoPortVal and IfPortVal are written by the combo SelectedIndexChanged
        /// handlers. updateBaseLocalVariables writes the backing fields directly instead.
        /// </summary>
        private MixerPortSelection RfPortVal
        {
            get => rfPortVal;

            set
            {
                if (rfPortVal != value)
                {
                    rfPortVal = value;
                }
            }
        }

        private MixerPortSelection LoPortVal 
        {
            get => loPortVal;

            set
            {
                if (loPortVal != value)
                {
                    loPortVal = value;
                }
            }
        }
        
        private MixerPortSelection IfPortVal
        {
            get => ifPortVal;

            set
            {
                if (ifPortVal != value)
                {
                    ifPortVal = value;
                }
            }
        }

        #region Variables
        /// <summary>
        /// Default selections: RF on Port1, LO on external source 1, IF on Port2. The constructor
        /// shows the same three in the combos. updateBaseLocalVariables replaces them with
        /// MixerSetup's ports.
        /// </summary>
        MixerPortSelection rfPortVal = MixerPortSelection.Port1;
        MixerPortSelection loPortVal = MixerPortSelection.EXTSRC1;
        MixerPortSelection ifPortVal = MixerPortSelection.Port2;

        /// <summary>
        /// Used to keep track if the State of the DialogForm originates from the PowerCalAssistant
        /// </summary>
        bool powerCalAssistant = false;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Builds the designer controls, then writes the default port names into the three combos
        /// so they match the backing-field defaults before any MixerSetup values are loaded.
        /// </summary>
        public MixerSetupDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

			// Initialize the port selections to their defaults.
			rfPortSel.SelectedText = GetMixerPortStrIgnore4PortCheck(MixerPortSelection.Port1);
            loPortSel.SelectedText = GetMixerPortStrIgnore4PortCheck(MixerPortSelection.EXTSRC1);
            ifPortSel.SelectedText = GetMixerPortStrIgnore4PortCheck(MixerPortSelection.Port2);
        }

        /// <summary>
        /// Moves the portR tag horizontally according to its text. The external-source strings are
        /// placed at x = 32 and everything else at x = 46; the Y position is kept.
        /// </summary>
        private void ChangePortRLocation(string str)
        {
            switch (str)
            {
                // These literals are compared against portR.Text, which is produced by
                // GetMixerPortStrIgnore4PortCheck. Any text that is not listed here falls to the
                // default position.
                case "Ext Src1":
                case "Ext Src2":
                case "Ext Src3":
                case "Ext Src4":
                    portR.Location = new Point(32, portR.Location.Y);
                    break;
                default:
                    portR.Location = new Point(46, portR.Location.Y);
                    break;
            }
        }

        private void UpdatePortLabels()
        {
            if (EnableUpConverter)
            {
                if (ifPortVal == MixerPortSelection.None)
                {
                    portR.Visible = false;
                }
                else
                {
                    portR.Visible = true;
                    portR.Text = GetMixerPortStrIgnore4PortCheck(ifPortVal);
                    portR.BackColor = this.GetPortColor(ifPortVal);
                }

                if (rfPortVal == MixerPortSelection.None)
                {
                    portL.Visible = false;
                }
                else
                {
                    portL.Visible = true;
                    portL.Text = GetMixerPortStrIgnore4PortCheck(rfPortVal);
                    portL.BackColor = this.GetPortColor(rfPortVal);
                }
            }
            else
            {                
                if (rfPortVal == MixerPortSelection.None)
                {
                    portR.Visible = false;
                }
                else
                {
                    portR.Visible = true;
                    portR.Text = GetMixerPortStrIgnore4PortCheck(rfPortVal);
                    portR.BackColor = this.GetPortColor(rfPortVal);
                }
                if (ifPortVal == MixerPortSelection.None)
                {
                    portL.Visible = false;
                }
                else
                {
                    portL.Visible = true;
                    portL.Text = GetMixerPortStrIgnore4PortCheck(ifPortVal);
                    portL.BackColor = this.GetPortColor(ifPortVal);
                }
            }

            if (loPortVal == MixerPortSelection.None)
            {
                portB.Visible = false;
            }
            else
            {
                portB.Visible = true;
                portB.Text = GetMixerPortStrIgnore4PortCheck(loPortVal);
                portB.BackColor = this.GetPortColor(loPortVal);
            }

            ChangePortRLocation(portR.Text);
        }

        /// <summary>
        /// Sets the window caption from the current sweep type and channel number. For example,
        /// LogFrequency on channel 3 gives "Mixer Setup [Log Frequency Sweep] (3)".
        /// </summary>
        private void updateTitle()
        {
            string title = "Mixer Setup [";
            switch (SweepType)
            {
                case MTEnum.SweepTypeEnum.SegmentedSweep:
                    title += "Segmented Sweep]";
                    break;
                case MTEnum.SweepTypeEnum.LinearFrequency:
                    title += "Frequency Sweep]";
                    break;
                case MTEnum.SweepTypeEnum.LogFrequency:
                    title += "Log Frequency Sweep]";
                    break;
                case MTEnum.SweepTypeEnum.LinearPower:
                    title += "Power Sweep]";
                    break;
                default:
                    break;
            }
            // The channel number is appended after the bracketed sweep name for every sweep type.
            title += " (" + CurrentApp.ChannelNumber + ")";
            Text = title;
        }

        /// <summary>
        /// Classifies a signal for the annotation code. LO always yields DUT_AMPLIFIER. IF yields
        /// DUT_DOWNCONV with the up-converter on and DUT_UPCONV with it off, and RF is the reverse.
        /// The signal that gets DUT_UPCONV is the one CheckIfSameSideInputOutput treats as the
        /// output port.
        /// </summary>
        private MixerDutType GetDutType(IMixerSignalSetup signal)
        {
            MixerDutType result = MixerDutType.DUT_DOWNCONV;
            // A signal type other than LO, IF or RF keeps the initial DUT_DOWNCONV.
            if (signal.Type == MixerSignals.LO)
                result = MixerDutType.DUT_AMPLIFIER;
            else if (signal.Type == MixerSignals.IF)
            {
                if (EnableUpConverter)
                    result = MixerDutType.DUT_DOWNCONV;
                else
                    result = MixerDutType.DUT_UPCONV;
            }
            else if (signal.Type == MixerSignals.RF)
            {
                if (EnableUpConverter)
                    result = MixerDutType.DUT_UPCONV;
                else
                    result = MixerDutType.DUT_DOWNCONV;
            }

            return result;
        }
        
        /// <summary>
        /// Refreshes the label's group caption with CondorSrcSwitchedFreqInGHz, then applies
        /// visibility. The int cast truncates, so 54.7 becomes 54.
        /// </summary>
        private void SetMixerPowerLabelVisible(DialogItems.MixerPowerLabel lbl, bool visible)
        {
            lbl.UpdatePowerWithoutAttenGroupLabel((int)SystemControl.CondorSrcSwitchedFreqInGHz);
            lbl.SetVisible(visible);
        }

        /// <summary>
        /// Hides the port tag, the frequency text and the power label together when the side's port
        /// is None.
        /// </summary>
        private void SetupAnnotationsWhenPortSelectionIsNone(DialogItems.MixerPowerLabel mLabel, Label port, Label freqRange)
        {
            port.Visible = false;
            freqRange.Visible = false;
            mLabel.Visible = false;
        }

        /// <summary>
        /// Fills in one side of the diagram for a signal on a real port: the tag text and colour,
        /// the power text, the effective power and the split above-breakpoint power. The frequency
        /// range is written at the end in every branch, including the DUT_UPCONV branch that hides
        /// the power label.
        /// </summary>
        private void SetupAnnotationWhenPortIsNotNone(IMixerSignalSetup signal, MixerPortSelection portSelection, Label port, Label freqRange, DialogItems.MixerPowerLabel mLabel)
        {
            port.Visible = true;
            freqRange.Visible = true;
            bool inCondorSwitchFreqRange = false;
            // cwMode controls how GetPwrString formats the power. The frequency text at the end
            // uses GetNonePowerCwMode instead.
            bool cwMode = GetPowerCwMode(signal);

            port.Text = GetMixerPortStrIgnore4PortCheck(portSelection);
            port.BackColor = this.GetPortColor(portSelection);
            mLabel.PowerValue = GetPwrString(signal.StartPwr, signal.StopPwr, signal.CwPower, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.COMMA, cwMode);
            mLabel.Visible = true;

            // The output-side signal (DUT_UPCONV from GetDutType) gets no power label at all. Only
            // its tag and frequency range stay visible.
            if (GetDutType(signal) == MixerDutType.DUT_UPCONV)
            {
                mLabel.Visible = false;
            }
            else
            {
                // External source ports show only the plain power label, with no effective-power
                // or without-atten values.
                if (IsExternalSrcPort(portSelection))
                {
                    mLabel.OnlyShowPowerLabel();
                }
                else
                {
                    mLabel.PowerValueVisible = true;
                    // Effective power is derived per port from the requested start, stop and CW
                    // powers. Start and CW also take the current sweep type and channel number
                    // into account; stop does not.
                    mLabel.EffectivePowerValue = "Eff. Pwr: " + this.GetPwrString(
                        GetEffectiveStartPortPower(portSelection, signal.StartPwr, CurrentApp.SweepType, CurrentApp.ChannelNumber), 
                        GetEffectivePortPowerWithoutPwrCal(portSelection, signal.StopPwr), 
                        GetEffectiveSinglePortPower(portSelection, signal.CwPower, CurrentApp.SweepType, CurrentApp.ChannelNumber), 
                        AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.COMMA,
                        cwMode);

                    Double startFreq;
                    Double stopFreq;
                    // In CW_FREQ mode both ends of the range are the CW frequency. This means the
                    // range check below sees a single point, for example 60 GHz to 60 GHz.
                    if (signal.MixerMode == MTEnum.MixerMode.CW_FREQ)
                    {
                        startFreq = signal.CWFreq;
                        stopFreq = signal.CWFreq;
                    }
                    else
                    {
                        startFreq = signal.StartFreq;
                        stopFreq = signal.StopFreq;
                    }
                    // IfContainsModBB decides whether the second, without-atten panel is needed.
                    // It also sets inCondorSwitchFreqRange through the ref argument, and that flag
                    // chooses below which of the two panels is shown.
                    if (IfContainsModBB(ref inCondorSwitchFreqRange, startFreq, stopFreq))
                    {
                        mLabel.EffectivePowerWithoutAttenValueVisible = true;
                        mLabel.PowerValueWithoutAttenVisible = true;
                        // InMixerSetup is set by updateBaseLocalVariables. While it is true, the
                        // without-atten fields copy the values just computed instead of using the
                        // signal's above-breakpoint powers.
                        if (InMixerSetup)
                        {
                            mLabel.EffectivePowerValueWithoutAtten = mLabel.EffectivePowerValue;
                            mLabel.PowerValueWithoutAtten = mLabel.PowerValue;
                        }
                        else
                        {
                            // Outside InMixerSetup, the without-atten fields are built from the
                            // signal's AboveCondorBreakPoint start, stop and CW powers through the
                            // Above54G effective-power helpers.
                            mLabel.EffectivePowerValueWithoutAtten = "Eff. Pwr: " + GetPwrString(
                                GetEffectiveStartPortPowerAbove54G(portSelection, signal.StartPwrAboveCondorBreakPoint, CurrentApp.SweepType, CurrentApp.ChannelNumber),
                                GetEffectiveStopPortPowerAbove54G(portSelection, signal.StopPwrAboveCondorBreakPoint, CurrentApp.SweepType, CurrentApp.ChannelNumber),
                                GetEffectiveSinglePortPowerAbove54G(portSelection, signal.CwPowerAboveCondorBreakPoint, CurrentApp.SweepType, CurrentApp.ChannelNumber),
                                AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.COMMA,
                                cwMode);
                            mLabel.PowerValueWithoutAtten = GetPwrString(signal.StartPwrAboveCondorBreakPoint, signal.StopPwrAboveCondorBreakPoint,
                                signal.CwPowerAboveCondorBreakPoint, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.COMMA, cwMode);
                        }

                        // When the whole range is inside the switched range, only the
                        // without-atten panel is shown. Otherwise both panels are shown, and the
                        // group caption is refreshed first.
                        if (inCondorSwitchFreqRange)
                        {
                            mLabel.SetOnlyPowerWithoutAttenPanelToVisible();
                        }
                        else
                        {
                            mLabel.UpdatePowerWithoutAttenGroupLabel((int)SystemControl.CondorSrcSwitchedFreqInGHz);
                            mLabel.SetVisible(true);
                        }
                    }
                    else
                    {
                        // No modBBSel split is needed, so only the ordinary power panel and its
                        // effective value remain.
                        mLabel.PowerWithoutAttenPanelVisible = false;
                        mLabel.PowerPanelVisible = true;
                        mLabel.EffectivePowerValueVisible = true;
                    }
                }
            }
            // Written unconditionally, so a side that has a port always shows its frequency range,
            // even when its power label is hidden.
            freqRange.Text = this.GetFreqStringWithNewLine(signal.StartFreq, signal.StopFreq, signal.CWFreq, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.RETURN, GetNonePowerCwMode(signal));
        }

        /// <summary>
        /// Fills in the R side with whichever signal the caller passes. UpdateRangeLabels passes IF
        /// here when the up-converter is on and RF when it is off.
        /// </summary>
        private void SetupRAnnotations(IMixerSignalSetup signal)
        {
            MixerPortSelection selectedPort = MixerPortSelection.None;
            // The port is chosen by the signal's own type, not by the side. An IF signal always
            // uses IfPortVal, and any other type uses RfPortVal.
            if (signal.Type == MixerSignals.IF)
                selectedPort = IfPortVal;
            else
                selectedPort = RfPortVal;

            // The label is first reset to visible with a fresh caption. The None and not-None
            // branches then narrow down what stays shown, so this call must come first.
            SetMixerPowerLabelVisible(RMixerPowerLabel, true);
            // portR is repositioned only when it has a port. A hidden tag keeps its last position.
            if (selectedPort == MixerPortSelection.None)
            {
                SetupAnnotationsWhenPortSelectionIsNone(RMixerPowerLabel, portR, rFreqRange);
            }
            else
            {
                SetupAnnotationWhenPortIsNotNone(signal, selectedPort, portR, rFreqRange, RMixerPowerLabel);
                ChangePortRLocation(portR.Text);
            }
        }

        /// <summary>
        /// Fills in the L side, using the same port choice as SetupRAnnotations. It receives RF
        /// when the up-converter is on and IF when it is off.
        /// </summary>
        private void SetupLAnnotations(IMixerSignalSetup signal)
        {
            MixerPortSelection selectedPort = MixerPortSelection.None;
            if (signal.Type == MixerSignals.IF)
                selectedPort = IfPortVal;
            else
                selectedPort = RfPortVal;

            SetMixerPowerLabelVisible(LMixerPowerLabel, true);
            if (selectedPort == MixerPortSelection.None)
            {
                SetupAnnotationsWhenPortSelectionIsNone(LMixerPowerLabel, portL, lFreqRange);
            }
            else
            {
                SetupAnnotationWhenPortIsNotNone(signal, selectedPort, portL, lFreqRange, LMixerPowerLabel);
            }
        }

        /// <summary>
        /// Fills in the B side for the LO signal, using LoPortVal regardless of the up-converter
        /// flag.
        /// </summary>
        private void SetupBAnnotations(IMixerSignalSetup signal)
        {
            SetMixerPowerLabelVisible(BMixerPowerLabel, true);
            if (LoPortVal == MixerPortSelection.None)
            {
                SetupAnnotationsWhenPortSelectionIsNone(BMixerPowerLabel, portB, bFreqRange);
                mByNLbl.Visible = false;
            }
            else
            {
                SetupAnnotationWhenPortIsNotNone(signal, LoPortVal, portB, bFreqRange, BMixerPowerLabel);
                // Rewrites mByNLbl from the LO multiplier and divisor. In the None branch that
                // label is hidden together with the rest of the B side.
                UpdateHarmonicLORatioLabel(MixerSetup.LOSignal.Multiplier, MixerSetup.LOSignal.Divisor, ref mByNLbl);
            }
        }

        /// <summary>
        /// Swaps the mixer diagram image: MixerB when the up-converter is on, MixerA otherwise.
        /// MixerA is also the designer default.
        /// </summary>
        protected void UpdateMixerPictureBox(bool UpConverter)
        {
            if (UpConverter)
                mixerPictureBox.Image = SolriFen.Properties.Resources.MixerB;
            else
                mixerPictureBox.Image = SolriFen.Properties.Resources.MixerA;
        }

        /// <summary>
        /// Reloads every control from MixerSetup and the system configuration. It runs when the
        /// base class loads the dialog, after an import, and each time the SweepType setter runs.
        /// Several assignments below raise SelectedIndexChanged handlers, so the order of steps
        /// determines which port values the annotations see.
        /// </summary>
        protected override void updateBaseLocalVariables()
        {
            // Is4PortSystem switches CheckIfDuplicateSource between its two-port and four-port
            // source pairs.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                Is4PortSystem = true;
            }
            else
            {
                Is4PortSystem = false;
            }

            // Any earlier answer to the power-cal prompt is cleared, so reopening or reloading the
            // dialog cannot carry it into the next Done.
            powerCalAssistant = false;
            base.updateBaseLocalVariables();

            // The mixer mode is adjusted before anything is read from MixerSetup, because the
            // annotations check each signal's MixerMode for CW_FREQ.
            MixerSetup.SetMixerModeAppropriatelyOnEntering();
            UpdateMixerPictureBox(UpConverter);

            // Makes SetupAnnotationWhenPortIsNotNone copy the main power strings into the
            // without-atten fields.
            InMixerSetup = true;

            // The modBBSel combo and its label are shown only if any of the four listed modular
            // options is installed.
            if (SystemControl.Configuration.OptionsAvailable.ModularBB_080 ||
                SystemControl.Configuration.OptionsAvailable.ModularBB_084 ||
                SystemControl.Configuration.OptionsAvailable.Modular_082 ||
                SystemControl.Configuration.OptionsAvailable.ModularBB_086)
            {
                modBBSel.Visible = true;
                ModBBLabel.Visible = true;
            }
            else
            {
                modBBSel.Visible = false;
                ModBBLabel.Visible = false;
            }

            // Assigns through base.SweepType rather than the overridden SweepType, because this
            // class's setter calls updateBaseLocalVariables and would reload the dialog again.
            base.SweepType = MixerSetup.SweepType;
            if (SweepType == MTEnum.SweepTypeEnum.SegmentedSweep)
            {
                dataPointsGrpBox.Visible = false;
            }
            else
            {
                dataPointsGrpBox.Visible = true;
            }

            // Setting SelectedIndex can raise sweepTypeSel_SelectedIndexChanged, which routes back
            // through the SweepType setter. Sweep types that have no combo entry map to index 0.
            sweepTypeSel.SelectedIndex = GetAppropriateSweepTypeSelectionIndex(SweepType);
            sweepTypeSel.Text = GetSweepTypeStr(SweepType);
            this.updateTitle();

            // Maximum must be set before Value, because NumericUpDown throws
            // ArgumentOutOfRangeException for a Value above Maximum. The designer starts both at
            // 100000.
            dataPointsPE.Maximum = MixerSetup.GetMaxPointsAvailable();
            dataPointsPE.Value = Convert.ToDecimal(MixerSetup.DataPoints);

            // Goes through the EnableUpConverter setter, which rebuilds the port lists and updates
            // the checkbox. The port fields are still the old ones at this point; they are
            // reloaded further down.
            EnableUpConverter = MixerSetup.EnableUpConverter;

            // EnableModularBB changes which ports SetPortSelectItems4Port offers and whether
            // DualSourcePortSelectsValid holds, so it is set before the lists are rebuilt at the
            // SetPortSelectItems call below.
            EnableModularBB = MixerSetup.EnableModularBB;
            this.UpdateModularBBLabels();
            // The list is rebuilt by UpdateModularBBLabels just above. Index 0 is always "Off".
            // Setting SelectedIndex raises ModBBSel_SelectedIndexChanged, which can force the
            // selection back to 0 if the entry is disabled.
            if (modBBSel.Items.Count > 0)
            {
                if (!EnableModularBB)
                {
                    modBBSel.SelectedIndex = 0;
                }
                else
                {
                    modBBSel.SelectedIndex = GetIndexForModdBBSel(ModularBandCfg);
                }
            }

            // The lists are rebuilt again now that EnableModularBB has its final value.
            SetPortSelectItems();

            // The backing fields are written directly, bypassing the property setters, so the
            // diagram is not redrawn here for each port one at a time.
            rfPortVal = MixerSetup.RFSignal.Port;
            loPortVal = MixerSetup.LOSignal.Port;
            ifPortVal = MixerSetup.IFSignal.Port;
            // Selecting the matching entries raises each combo's handler. Those handlers read the
            // port back from the list and refresh the R, L and B annotations. An index of -1
            // clears the selection, and the handler then maps it to None.
            rfPortSel.SelectedIndex = GetAppropriatePortSelectionIndex(this.rfPortVal, rfPortSel);
            loPortSel.SelectedIndex = GetAppropriatePortSelectionIndex(this.loPortVal, loPortSel);
            ifPortSel.SelectedIndex = GetAppropriatePortSelectionIndex(this.ifPortVal, ifPortSel);
            // The combo text is also forced to the port name, in case the port has no entry in the
            // rebuilt list.
            rfPortSel.Text = GetMixerPortStrIgnore4PortCheck(rfPortVal);
            loPortSel.Text = GetMixerPortStrIgnore4PortCheck(loPortVal);
            ifPortSel.Text = GetMixerPortStrIgnore4PortCheck(ifPortVal);
            xAxisSel.Text = GetXAxisDisplayStr(MixerSetup.DisplayXAxis);

            // Power levels cannot be set from this dialog for segmented or compression-level
            // sweeps. configurePwrBtn_Click also refuses those types.
            if (SweepType == MTEnum.SweepTypeEnum.SegmentedSweep || SweepType == MTEnum.SweepTypeEnum.CompressionLevelRF) 
            {
                configurePwrBtn.Enabled = false;
            }
            else
            {
                configurePwrBtn.Enabled = true;
            }
            // A full refresh that includes the B side runs last, after all port, sweep and band
            // values are in place.
            this.UpdateRangeLabels(true);
            this.Invalidate();

            if (MixerSetup != null)
                UpdateHarmonicLORatioLabel(MixerSetup.LOSignal.Multiplier, MixerSetup.LOSignal.Divisor, ref mByNLbl);
        }

        private void UpdateCondorSwitchLable(int condorBreakPoint)
        {
            RMixerPowerLabel.UpdatePowerWithoutAttenGroupLabel(condorBreakPoint);
            LMixerPowerLabel.UpdatePowerWithoutAttenGroupLabel(condorBreakPoint);
            BMixerPowerLabel.UpdatePowerWithoutAttenGroupLabel(condorBreakPoint);
        }

        /// <summary>
        /// Draws the R, L and optionally B sides from MixerSetup's signals. With the up-converter
        /// off, R shows RF and L shows IF; with it on, the two are swapped. Callers pass false when
        /// only the RF/IF swap changed, since LO is unaffected.
        /// </summary>
        private void UpdateRangeLabels(bool updateB)
        {
            IMixerSignalSetup fRFSignal = MixerSetup.RFSignal;
            IMixerSignalSetup fIFSignal = MixerSetup.IFSignal;
            IMixerSignalSetup fLOSignal = MixerSetup.LOSignal;

            if (EnableUpConverter)
            {
                fRFSignal = MixerSetup.IFSignal;
                fIFSignal = MixerSetup.RFSignal;
            }

            this.SetupRAnnotations(fRFSignal);
            this.SetupLAnnotations(fIFSignal);
            // The EnableUpConverter setter passes false. updateBaseLocalVariables and
            // ModBBSel_SelectedIndexChanged pass true, because they can change what the LO side
            // shows.
            if (updateB)
            {
                SetupBAnnotations(fLOSignal);
            }
        }

        /// <summary>
        /// Turns ErrMsg into a message box, and for SUCCESS asks whether to start a power cal. It
        /// re-enables and repaints the form in every case, including SUCCESS_RAW and unlisted
        /// statuses, which show nothing.
        /// </summary>
        private void UpdateStatusLabel()
        {
            switch (ErrMsg)
            {
                case MTEnum.MixerValidStatus.SUCCESS_RAW:
                    {
                        break;
                    }
                // On success, the power-cal question names the RF signal, or the IF signal when
                // the up-converter box is checked. This is the same signal that
                // CheckIfSameSideInputOutput treats as the input.
                case MTEnum.MixerValidStatus.SUCCESS: 
                    {
                        powerCalAssistant = false;
                        // RFSignal and IFSignal here are the base-class properties, and the
                        // message shows their Type and Port as enum names.
                        IMixerSignalSetup signal = RFSignal;
                        if (enabledUpConverterCheckBox.Checked)
                        {
                            signal = IFSignal;
                        }

                        String validationMessage = "Would you like to start a power cal on the " + signal.Type.ToString() + " signal (" + signal.Port.ToString() + ")?";

                        DialogResult tempRes = MessageBox.Show(this, "Setup completed and validated.  Please proceed with the appropriate calibration(s) and measurement(s). " + validationMessage, "Success", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        // Only a Yes sets powerCalAssistant; any other answer leaves it false from
                        // the line above. okButton_Click reads it right after this method returns.
                        if (tempRes == DialogResult.Yes)
                        {
                            powerCalAssistant = true;
                        }
                        break;
                    }

                case MTEnum.MixerValidStatus.OUTOFRANGE:
                    {
                        MessageBox.Show(this, "Equation out of range.  Please try again.", "Equation out of range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.EXTSRC1_MISSING:
                    {
                        MessageBox.Show(this, "External src 1 is not present.  Please ensure src is connected and turned on.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.EXTSRC2_MISSING:
                    {
                        MessageBox.Show(this, "External src 2 is not present.  Please ensure src is connected and turned on.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.EXTSRC3_MISSING:
                    {
                        MessageBox.Show(this, "External src 3 is not present.  Please ensure src is connected and turned on.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.EXTSRC4_MISSING:
                    {
                        MessageBox.Show(this, "External src 4 is not present.  Please ensure src is connected and turned on.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.IF_FREQ_OUT_OF_RANGE:
                    {
                        MessageBox.Show(this, "IF frequencies set is out of range.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.IF_POWER_OUT_OF_RANGE:
                    {
                        MessageBox.Show(this, "IF power set is out of range.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.RF_FREQ_OUT_OF_RANGE:
                    {
                        MessageBox.Show(this, "RF frequencies set is out of range.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.RF_POWER_OUT_OF_RANGE:
                    {
                        MessageBox.Show(this, "RF power set is out of range.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.LO_FREQ_OUT_OF_RANGE:
                    {
                        MessageBox.Show(this, "LO frequencies set is out of range.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.LO_POWER_OUT_OF_RANGE:
                    {
                        MessageBox.Show(this, "LO power set is out of range.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.PORT_SELECTION_INVALID:
                    {
                        MessageBox.Show(this, "One or more port selection is invalid.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }

                case MTEnum.MixerValidStatus.XAXIS_NOT_RF:
                    {
                        MessageBox.Show(this, "Invalid x-axis chosen", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                // Both point-limit statuses share one message.
                case MTEnum.MixerValidStatus.NUMPOINTS_LOW_LIMIT:
                case MTEnum.MixerValidStatus.NUMPOINTS_UPPER_LIMIT:
                    {
                        MessageBox.Show(this, "Datapoint selected is out of min/max range.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.INVALID_2FIXED_FREQ_1_SWEPT_FREQ:
                    {
                        MessageBox.Show(this, "Not allowed to have 2 fixed freq. and 1 swept.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.AUTO_FREQ_COUNT_EXCEED_LIMIT:
                    {
                        MessageBox.Show(this, "# of Auto selection exceeds maximum allowed.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.NOT_SUPPORTED:
                    {
                        MessageBox.Show(this, "Setup currently not supported", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.W_OR_E_BAND_NOT_SUPPORTED_UPC:
                    {
                        MessageBox.Show(this, "Current channel sweep type not supported", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.EXT_SRC_SETUP_ERROR:
                    {
                        MessageBox.Show(this, "Error when setting up ext. source.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                default:
                    break;
            }
            // The form is re-enabled on every path, so a caller that disabled it during validation
            // gets it back whatever the status.
            this.Enabled = true;
            this.Invalidate();
        }

        /// <summary>
        /// Backing property for errMsg. okButton_Click and importSetup_Click set it, and
        /// UpdateStatusLabel reads it.
        /// </summary>
        private MTEnum.MixerValidStatus ErrMsg { get => errMsg; set => errMsg = value; }

        /// <summary>
        /// Done button. It optionally turns off an active RF cal, then validates the ports and
        /// points and pushes them into MixerSetup, then has MixerSetup configure and validate the
        /// whole setup. The dialog closes only on SUCCESS.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Answering No leaves CalStatus on, and validation continues anyway.
            if (CurrentApp.AppAccessPoint.TrCalibrator.CalStatus)
            {
                DialogResult tempRes = MessageBox.Show(this, "RF cal is currently active.  Do you want to turn off rf calibration" + Environment.NewLine +
                                                                "before proceeding to perform validation?", "RF Cal Active",
                                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (tempRes == DialogResult.Yes)
                {
                    CurrentApp.AppAccessPoint.TrCalibrator.CalStatus = false;
                }
            }

            // A failed port or point check has already shown its own message box, so nothing more
            // happens here.
            if (PerformValidationAndUpdateMT())
            {
                // Runs only after updateMTVariables has copied the dialog's ports, band,
                // up-converter, x-axis, sweep type and points into MixerSetup.
                ErrMsg = MixerSetup.ConfigureAndValidateSetup();

                // UpdateStatusLabel shows message boxes owned by this form, so it is marshalled
                // onto the UI thread if this is called from another thread.
                if (this.InvokeRequired)
                    this.Invoke((MethodInvoker)UpdateStatusLabel);
                else
                    UpdateStatusLabel();

                if (ErrMsg == MTEnum.MixerValidStatus.SUCCESS)
                {
                    // When the user asked for a power cal, the dialog closes without SendCommit
                    // being set.
                    if (!PowerCalAssistant)
                        SendCommit = true;
                    Close();
                }
            }
        }

        /// <summary>
        /// Maps the RF/IF/LO choices onto the diagram sides. RF goes to R and IF to L, or the
        /// reverse when the up-converter box is checked; LO always goes to B.
        /// PerformValidationAndUpdateMT reads these sides to check external sources.
        /// </summary>
        private void AssignAppropriateMixerPort()
        {
            if (enabledUpConverterCheckBox.Checked)
            {
                RPortSelection = ifPortVal;
                LPortSelection = rfPortVal;
            }
            else
            {
                RPortSelection = rfPortVal;
                LPortSelection = ifPortVal;
            }
            BPortSelection = loPortVal;
        }

        /// <summary>
        /// Port1 to Port4 and Source1/Source2 count as internal. External sources, b1/b2 inputs,
        /// None and any other value do not.
        /// </summary>
        private bool CheckIfInternalPort(MTEnum.MixerPortSelection p)
        {
            bool returnVal = false;
            switch (p)
            {
                case MTEnum.MixerPortSelection.Port1:
                case MTEnum.MixerPortSelection.Port2:
                case MTEnum.MixerPortSelection.Port3:
                case MTEnum.MixerPortSelection.Port4:
                case MTEnum.MixerPortSelection.Source1:
                case MTEnum.MixerPortSelection.Source2:
                    returnVal = true;
                    break;

                case MTEnum.MixerPortSelection.EXTSRC1:
                case MTEnum.MixerPortSelection.EXTSRC2:
                case MTEnum.MixerPortSelection.EXTSRC3:
                case MTEnum.MixerPortSelection.EXTSRC4:
                case MTEnum.MixerPortSelection.b1input:
                case MTEnum.MixerPortSelection.b2input:
                case MTEnum.MixerPortSelection.None:
                default:
                    returnVal = false;
                    break;
            }
            return returnVal;
        }

        /// <summary>
        /// Runs four checks in order and stops at the first failure with its own message box: all
        /// three ports distinct, at least one internal port, no two ports sharing a driving source,
        /// and input and output not on the same side.
        /// </summary>
        private bool ValidatePortSelection()
        {
            bool returnVal = true;
            // Each pair is compared with CheckPortIsEqual, so two ports fail this check whenever
            // that helper reports them equal.
            returnVal = !(CheckPortIsEqual(ifPortVal, rfPortVal)) &&
                        !(CheckPortIsEqual(ifPortVal, loPortVal)) &&
                        !(CheckPortIsEqual(rfPortVal, loPortVal));

            if (!returnVal)
            {
                MessageBox.Show("Port Setup is invalid.  All ports selected must be unique.  Please try again.", "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // For example, RF on Ext Src 1, LO on Ext Src 2 and IF on b1 fails here, because none
            // of the three is internal.
            returnVal = (CheckIfInternalPort(ifPortVal) || CheckIfInternalPort(rfPortVal)) || CheckIfInternalPort(loPortVal);

            if (!returnVal)
            {
                MessageBox.Show("Port Setup is invalid.  One of the ports must be an internal port.  Please try again.", "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The duplicate-source check uses EnableUpConverter to decide whether RF or IF is
            // paired with LO.
            returnVal = !this.CheckIfDuplicateSource(EnableUpConverter, ifPortVal, rfPortVal, loPortVal);
            if (!returnVal)
            {
                MessageBox.Show("Port Setup is invalid.  Can't use duplicate driving source.  Please try again.", "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // For example, with the up-converter off, RF on Port1 and IF on b1 is rejected here.
            returnVal = !this.CheckIfSameSideInputOutput(EnableUpConverter, ifPortVal, rfPortVal, loPortVal);
            if (!returnVal)
            {
                MessageBox.Show("Port Setup is invalid.  Can't use same side input and output.  Please try again.", "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return returnVal;
        }

        /// <summary>
        /// Returns true when input and output sit on the same side: Port1 with b1input, or Port2
        /// with b2input. Input is RF and output IF with the up-converter off; they swap when it is
        /// on.
        /// </summary>
        private bool CheckIfSameSideInputOutput(bool upConvertor, MTEnum.MixerPortSelection ifPortSelection, MTEnum.MixerPortSelection rfPortSelection,
                                                  MTEnum.MixerPortSelection loPortSelection)
        {
            bool returnVal = false;
            MTEnum.MixerPortSelection inputPort;
            MTEnum.MixerPortSelection outputPort;

            if (upConvertor == false)
            {
                inputPort = rfPortSelection;
                outputPort = ifPortSelection;
            }
            else
            {
                inputPort = ifPortSelection;
                outputPort = rfPortSelection;
            }

            // Only these two exact pairings are rejected. Port1 with b2input, or any pairing that
            // involves Port3 or Port4, passes.
            if (((inputPort == MTEnum.MixerPortSelection.Port1) && (outputPort == MTEnum.MixerPortSelection.b1input)) ||
                ((inputPort == MTEnum.MixerPortSelection.Port2) && (outputPort == MTEnum.MixerPortSelection.b2input)))
            {
                returnVal = true;
            }
            return returnVal;
        }

        /// <summary>
        /// Returns true when the LO and the input-side signal (RF, or IF with the up-converter on)
        /// would be driven by the same source. On two-port systems the pairs are Port1/Source1 and
        /// Port2/Source2, in either order.
        /// </summary>
        private bool CheckIfDuplicateSource(bool upConvertor, MTEnum.MixerPortSelection ifPortSelection, MTEnum.MixerPortSelection rfPortSelection,
                                                        MTEnum.MixerPortSelection loPortSelection)
        {
            bool returnVal = false;
            // Is4PortSystem comes from IsExternalPortsTestSetOn, as set in
            // updateBaseLocalVariables.
            if (!Is4PortSystem)
            {
                if (upConvertor == false)
                {
                    if ((rfPortSelection == MTEnum.MixerPortSelection.Port1 && loPortSelection == MTEnum.MixerPortSelection.Source1) ||
                        (rfPortSelection == MTEnum.MixerPortSelection.Source1 && loPortSelection == MTEnum.MixerPortSelection.Port1) ||
                        (rfPortSelection == MTEnum.MixerPortSelection.Port2 && loPortSelection == MTEnum.MixerPortSelection.Source2) ||
                        (rfPortSelection == MTEnum.MixerPortSelection.Source2 && loPortSelection == MTEnum.MixerPortSelection.Port2))
                    {
                        returnVal = true;
                    }
                }
                else
                {
                    if ((ifPortSelection == MTEnum.MixerPortSelection.Port1 && loPortSelection == MTEnum.MixerPortSelection.Source1) ||
                        (ifPortSelection == MTEnum.MixerPortSelection.Source1 && loPortSelection == MTEnum.MixerPortSelection.Port1) ||
                        (ifPortSelection == MTEnum.MixerPortSelection.Port2 && loPortSelection == MTEnum.MixerPortSelection.Source2) ||
                        (ifPortSelection == MTEnum.MixerPortSelection.Source2 && loPortSelection == MTEnum.MixerPortSelection.Port2))
                    {
                        returnVal = true;
                    }
                }
            }
            else
            {
                // For 4-port the 1st source drives ports 1 and 2, the 2nd source drives ports 3 and 4
                if (upConvertor == false)
                {
                    // For example, RF on Port2 with LO on Source1 is rejected on a four-port
                    // system but allowed on a two-port one, where Source1 pairs only with Port1.
                    if (((rfPortSelection == MTEnum.MixerPortSelection.Port1 || rfPortSelection == MTEnum.MixerPortSelection.Port2) && loPortSelection == MTEnum.MixerPortSelection.Source1) || // Both use 1st source
                        (rfPortSelection == MTEnum.MixerPortSelection.Source1 && (loPortSelection == MTEnum.MixerPortSelection.Port1 || loPortSelection == MTEnum.MixerPortSelection.Port2)) ||
                        ((rfPortSelection == MTEnum.MixerPortSelection.Port3 || rfPortSelection == MTEnum.MixerPortSelection.Port4) && loPortSelection == MTEnum.MixerPortSelection.Source2) || // Both use 2nd source
                        (rfPortSelection == MTEnum.MixerPortSelection.Source2 && (loPortSelection == MTEnum.MixerPortSelection.Port3 || loPortSelection == MTEnum.MixerPortSelection.Port4)))
                    {
                        returnVal = true;
                    }
                }
                else
                {
                    if (((ifPortSelection == MTEnum.MixerPortSelection.Port1 || ifPortSelection == MTEnum.MixerPortSelection.Port2) && loPortSelection == MTEnum.MixerPortSelection.Source1) || // Both use 1st source
                        (ifPortSelection == MTEnum.MixerPortSelection.Source1 && (loPortSelection == MTEnum.MixerPortSelection.Port1 || loPortSelection == MTEnum.MixerPortSelection.Port2)) ||
                        ((ifPortSelection == MTEnum.MixerPortSelection.Port3 || ifPortSelection == MTEnum.MixerPortSelection.Port4) && loPortSelection == MTEnum.MixerPortSelection.Source2) || // Both use 2nd source
                        (ifPortSelection == MTEnum.MixerPortSelection.Source2 && (loPortSelection == MTEnum.MixerPortSelection.Port3 || loPortSelection == MTEnum.MixerPortSelection.Port4)))
                    {
                        returnVal = true;
                    }
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Copies the dialog's choices into MixerSetup. It is called only from
        /// PerformValidationAndUpdateMT, after every check has passed.
        /// </summary>
        private void updateMTVariables()
        {
            MixerSetup.IFSignal.Port = ifPortVal;
            MixerSetup.RFSignal.Port = rfPortVal;
            MixerSetup.LOSignal.Port = loPortVal;
            // modBBSel index 0 is "Off". When off, ModularBandCfg is left at whatever value it had
            // before.
            if (modBBSel.SelectedIndex == 0)
                MixerSetup.EnableModularBB = false;
            else
            {
                MixerSetup.EnableModularBB = true;
                MixerSetup.ModularBandCfg = this.GetAppropriateModBBSelection(modBBSel.SelectedIndex);
            }
            // The checkbox, not the base UpConverter flag, decides the stored direction. The
            // checkbox handler keeps the two in step.
            MixerSetup.EnableUpConverter = enabledUpConverterCheckBox.Checked;
            MixerSetup.DisplayXAxis = GetAppropriateXAxis(xAxisSel.SelectedIndex);
            MixerSetup.SweepType = SweepType;
            MixerSetup.DataPoints = Convert.ToInt32(dataPointsPE.Value);
        }

        /// <summary>
        /// Validates the port choices, then checks that each external source used on the R, L and B
        /// sides is available, stopping at the first failure. It then checks the point count and
        /// writes MixerSetup only if every step passed. Returns whether the caller may continue.
        /// </summary>
        private bool PerformValidationAndUpdateMT()
        {
            bool continueWithValAndChanges = true;
            continueWithValAndChanges = this.ValidatePortSelection();
            if (continueWithValAndChanges)
            {
                // The R/L/B sides are assigned before the external-source checks because those
                // checks read RPortSelection, LPortSelection and BPortSelection.
                this.AssignAppropriateMixerPort();

                if (IsExternalSrcPort(RPortSelection))
                {
                    continueWithValAndChanges = ValidateExternalSrcAvailable(RPortSelection);
                }

                if (continueWithValAndChanges)
                {
                    if (IsExternalSrcPort(LPortSelection))
                    {
                        continueWithValAndChanges = ValidateExternalSrcAvailable(LPortSelection);
                    }
                }

                if (continueWithValAndChanges)
                {
                    if (IsExternalSrcPort(BPortSelection))
                    {
                        continueWithValAndChanges = ValidateExternalSrcAvailable(BPortSelection);
                    }
                }

                // Reached only if all earlier checks passed. The point count is validated against
                // the NumericUpDown value converted to int.
                if (continueWithValAndChanges)
                {
                    if (this.ValidateNumPoints(Convert.ToInt32(dataPointsPE.Value)))
                    {
                        // This is the only place MixerSetup receives the dialog values, so a
                        // failure at any earlier step leaves MixerSetup unchanged.
                        updateMTVariables();
                    }
                    else
                    {
                        continueWithValAndChanges = false;
                    }
                }
            }
            return continueWithValAndChanges;
        }

        /// <summary>
        /// Validates and stores the setup, then opens the frequency sub-dialog through
        /// changeDialog_Click. The sub-dialog variant is chosen by which signal's port is None.
        /// </summary>
        private void configureFreqBtn_Click(object sender, EventArgs e)
        {
            if (PerformValidationAndUpdateMT())
            {
                bool continueWithDialogChange = true;
                // The default variant is used when all three signals have ports. LO being None is
                // tested first, so it takes precedence over RF or IF being None.
                subDialogName = "MixerFrequencySweepFrequencySetup";
                // With the up-converter on, RF is drawn on L and IF on R, so a missing RF picks
                // the NoLSide variant and a missing IF picks NoRSide; the branch below does the
                // reverse.
                if (enabledUpConverterCheckBox.Checked)
                {
                    if (LOSignal.Port == MixerPortSelection.None)
                    {
                        subDialogName = "MixerFrequencySweepFrequencySetupNoBSide";
                    }
                    else if (RFSignal.Port == MixerPortSelection.None)
                    {
                        subDialogName = "MixerFrequencySweepFrequencySetupNoLSide";
                    }
                    else if (IFSignal.Port == MixerPortSelection.None)
                    {
                        subDialogName = "MixerFrequencySweepFrequencySetupNoRSide";
                    }
                }
                else
                {
                    if (LOSignal.Port == MixerPortSelection.None)
                    {
                        subDialogName = "MixerFrequencySweepFrequencySetupNoBSide";
                    }
                    else if (RFSignal.Port == MixerPortSelection.None)
                    {
                        subDialogName = "MixerFrequencySweepFrequencySetupNoRSide";
                    }
                    else if (IFSignal.Port == MixerPortSelection.None)
                    {
                        subDialogName = "MixerFrequencySweepFrequencySetupNoLSide";
                    }
                }

                if (continueWithDialogChange)
                {
                    // This form is hidden while the sub-dialog runs and shown again once
                    // changeDialog_Click returns.
                    this.Visible = false;
                    changeDialog_Click(sender, e);
                    this.Visible = true;
                }
            }
        }

        /// <summary>
        /// Validates and stores the setup, then opens the power sub-dialog that matches the sweep
        /// type. Segmented, harmonic LO tracking and compression-level sweeps open nothing.
        /// </summary>
        private void configurePwrBtn_Click(object sender, EventArgs e)
        {
            if (PerformValidationAndUpdateMT())
            {
                bool continueWithDialogChange = true;
                switch(SweepType)
                {
                    case MTEnum.SweepTypeEnum.SegmentedSweep:
                    case MTEnum.SweepTypeEnum.HarmonicLoTracking:
                    case MTEnum.SweepTypeEnum.CompressionLevelRF:
                        {
                            subDialogName = "";
                            continueWithDialogChange = false;
                            break;
                        }
                    // A linear power sweep gets its own power sub-dialog. All other sweep types
                    // use MixerPowerSetup.
                    case MTEnum.SweepTypeEnum.LinearPower:
                        {
                            subDialogName = "MixerPowerSweepPowerSetup";
                            break;
                        }
                    default:
                        {
                            subDialogName = "MixerPowerSetup";
                            break;
                        }
                }

                if (continueWithDialogChange)
                {
                    this.Visible = false;
                    changeDialog_Click(sender, e);
                    this.Visible = true;
                }
            }
        }

        /// <summary>
        /// Pushes the checkbox into EnableUpConverter. The setter relabels R/L and rebuilds the
        /// port lists, then the diagram image is swapped and any b1/b2 warning is cleared.
        /// </summary>
        private void enabledUpConverterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            EnableUpConverter = enabledUpConverterCheckBox.Checked;
            UpdateMixerPictureBox(EnableUpConverter);
            warningLbl.Visible = false;
        }

        /// <summary>
        /// Maps a combo entry back to a port by comparing its text with the PortString constants. A
        /// null combo, an index of -1 (no selection) or an index past the end gives None, and so
        /// does unmatched text.
        /// </summary>
        private MTEnum.MixerPortSelection GetAppropriatePortSelection(int index, ComboBox portSelectComboBox)
        {
            MTEnum.MixerPortSelection returnVal = MTEnum.MixerPortSelection.None;
            if (portSelectComboBox == null || index < 0 || index >= portSelectComboBox.Items.Count)
            {
                return MTEnum.MixerPortSelection.None;
            }
            
            string selText = portSelectComboBox.Items[index].ToString();
            switch (selText)
            {
                case PortString_Port1:
                    returnVal = MTEnum.MixerPortSelection.Port1;
                    break;
                case PortString_Port2:
                    returnVal = MTEnum.MixerPortSelection.Port2;
                    break;
                case PortString_Port3:
                    returnVal = MTEnum.MixerPortSelection.Port3;
                    break;
                case PortString_Port4:
                    returnVal = MTEnum.MixerPortSelection.Port4;
                    break;
                case PortString_ExtSrc1:
                    returnVal = MTEnum.MixerPortSelection.EXTSRC1;
                    break;
                case PortString_ExtSrc2:
                    returnVal = MTEnum.MixerPortSelection.EXTSRC2;
                    break;
                case PortString_ExtSrc3:
                    returnVal = MTEnum.MixerPortSelection.EXTSRC3;
                    break;
                case PortString_ExtSrc4:
                    returnVal = MTEnum.MixerPortSelection.EXTSRC4;
                    break;
                case PortString_Source1:
                    returnVal = MTEnum.MixerPortSelection.Source1;
                    break;
                case PortString_Source2:
                    returnVal = MTEnum.MixerPortSelection.Source2;
                    break;
                case PortString_b1:
                    returnVal = MTEnum.MixerPortSelection.b1input;
                    break;
                case PortString_b2:
                    returnVal = MTEnum.MixerPortSelection.b2input;
                    break;
                // The None entry and any text that no constant matches both map to None.
                case PortString_None:
                default:
                    returnVal = MTEnum.MixerPortSelection.None;
                    break;
            }

            return returnVal;
        }

        /// <summary>
        /// Gives the sweepTypeSel index for a sweep type: 0 linear, 1 log, 2 power, which is the
        /// designer's item order. Any other type, such as SegmentedSweep, maps to 0.
        /// </summary>
        private int GetAppropriateSweepTypeSelectionIndex(MTEnum.SweepTypeEnum t)
        {
            int returnVal = 0;
            switch (t)
            {
                case MTEnum.SweepTypeEnum.LinearFrequency:
                    returnVal = 0;
                    break;
                case MTEnum.SweepTypeEnum.LogFrequency:
                    returnVal = 1;
                    break;
                case MTEnum.SweepTypeEnum.LinearPower:
                    returnVal = 2;
                    break;
                default:
                    break;
            }
            return returnVal;
        }

        /// <summary>
        /// The inverse of GetAppropriateSweepTypeSelectionIndex. An index of -1 or any other
        /// unlisted value gives LinearFrequency.
        /// </summary>
        private MTEnum.SweepTypeEnum GetAppropriateSweepTypeBaseOnIndex(int index)
        {
            MTEnum.SweepTypeEnum returnVal = MTEnum.SweepTypeEnum.LinearFrequency;
            switch (index)
            {
                case 0:
                    returnVal = MTEnum.SweepTypeEnum.LinearFrequency;
                    break;
                case 1:
                    returnVal = MTEnum.SweepTypeEnum.LogFrequency;
                    break;
                case 2:
                    returnVal = MTEnum.SweepTypeEnum.LinearPower;
                    break;
                default:
                    break;
            }
            return returnVal;
        }

        /// <summary>
        /// Gives the position of a port's text in the given combo, or -1 when the combo is null or
        /// the text is not in its current list. For example, Port3 on a two-port list returns -1.
        /// </summary>
        private int GetAppropriatePortSelectionIndex(MTEnum.MixerPortSelection p, ComboBox portSelectComboBox)
        {
            int returnVal = 0;
            if (portSelectComboBox == null || null == portSelectComboBox.Items)
            {
                return -1;
            }

            switch (p)
            {
                case MTEnum.MixerPortSelection.Port1:
                    returnVal = portSelectComboBox.Items.IndexOf(PortString_Port1);
                    break;
                case MTEnum.MixerPortSelection.Port2:
                    returnVal = portSelectComboBox.Items.IndexOf(PortString_Port2);
                    break;
                case MTEnum.MixerPortSelection.Port3:
                    returnVal = portSelectComboBox.Items.IndexOf(PortString_Port3);
                    break;
                case MTEnum.MixerPortSelection.Port4:
                    returnVal = portSelectComboBox.Items.IndexOf(PortString_Port4);
                    break;
                case MTEnum.MixerPortSelection.EXTSRC1:
                    returnVal = portSelectComboBox.Items.IndexOf(PortString_ExtSrc1);
                    break;
                case MTEnum.MixerPortSelection.EXTSRC2:
                    returnVal = portSelectComboBox.Items.IndexOf(PortString_ExtSrc2);
                    break;
                case MTEnum.MixerPortSelection.EXTSRC3:
                    returnVal = portSelectComboBox.Items.IndexOf(PortString_ExtSrc3);
                    break;
                case MTEnum.MixerPortSelection.EXTSRC4:
                    returnVal = portSelectComboBox.Items.IndexOf(PortString_ExtSrc4);
                    break;
                case MTEnum.MixerPortSelection.Source1:
                    returnVal = portSelectComboBox.Items.IndexOf(PortString_Source1);
                    break;
                case MTEnum.MixerPortSelection.Source2:
                    returnVal = portSelectComboBox.Items.IndexOf(PortString_Source2);
                    break;
                case MTEnum.MixerPortSelection.b1input:
                    returnVal = portSelectComboBox.Items.IndexOf(PortString_b1);
                    break;
                case MTEnum.MixerPortSelection.b2input:
                    returnVal = portSelectComboBox.Items.IndexOf(PortString_b2);
                    break;
                case MTEnum.MixerPortSelection.None:
                default:
                    returnVal = portSelectComboBox.Items.IndexOf(PortString_None);
                    break;
            }
            if (!(returnVal < portSelectComboBox.Items.Count))
            {
                returnVal = -1;
            }
            return returnVal;
        }

        /// <summary>
        /// Stores the new RF port and redraws only the side that shows RF: L with the up-converter
        /// on, R otherwise. It is also raised when SetPortSelectItems and updateBaseLocalVariables
        /// set SelectedIndex.
        /// </summary>
        private void rfPortSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            RfPortVal = GetAppropriatePortSelection(rfPortSel.SelectedIndex, rfPortSel);
            if (EnableUpConverter)
            {
                this.SetupLAnnotations(MixerSetup.RFSignal);
            }            
            else
            {
                this.SetupRAnnotations(MixerSetup.RFSignal);
            }
            this.Invalidate();

            warningLbl.Visible = false;
            // b1/b2 are added to the RF list only when the up-converter is on, so this warning
            // appears only in that mode.
            if (enabledUpConverterCheckBox.Checked &&
                (RfPortVal == MTEnum.MixerPortSelection.b1input ||
                 RfPortVal == MTEnum.MixerPortSelection.b2input))
            {
                warningLbl.Text = "*Rcvr. Cal/ Normalization is not supported for this RF port.";
                warningLbl.Visible = true;
            }
        }

        /// <summary>
        /// The IF counterpart of rfPortSel_SelectedIndexChanged. It redraws R with the up-converter
        /// on and L otherwise, and warns for b1/b2 only with it off, which is when
        /// SetPortSelectItems2Port offers them on the IF list.
        /// </summary>
        private void ifPortSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            IfPortVal = GetAppropriatePortSelection(ifPortSel.SelectedIndex, ifPortSel);
            if (EnableUpConverter)
            {
                this.SetupRAnnotations(MixerSetup.IFSignal);
            }
            else
            {
                this.SetupLAnnotations(MixerSetup.IFSignal);
            }
            warningLbl.Visible = false;
            if (!enabledUpConverterCheckBox.Checked &&
                (IfPortVal == MTEnum.MixerPortSelection.b1input ||
                 IfPortVal == MTEnum.MixerPortSelection.b2input))
            {
                warningLbl.Text = "*Rcvr. Cal/ Normalization is not supported for this IF port.";
                warningLbl.Visible = true;
            }

        }

        /// <summary>
        /// LO is always drawn on the B side, so no up-converter check is needed.
        /// </summary>
        private void loPortSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoPortVal = GetAppropriatePortSelection(loPortSel.SelectedIndex, loPortSel);
            SetupBAnnotations(MixerSetup.LOSignal);
        }

        /// <summary>
        /// No values are written to MixerSetup here, and SendCommit is not set.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Setting the sweep type stores it in the base and in defineMixerSetup, then reloads the
        /// whole dialog through updateBaseLocalVariables.
        /// </summary>
        protected override MTEnum.SweepTypeEnum SweepType
        {
            get => base.SweepType;

            set
            {
                base.SweepType = value;
                this.defineMixerSetup.SweepType = value;
                // The reload rebuilds the title, the data-point limits, configurePwrBtn and all
                // annotations for the new sweep type.
                this.updateBaseLocalVariables();
            }
        }

        /// <summary>
        /// An index of -1 maps to LinearFrequency through GetAppropriateSweepTypeBaseOnIndex.
        /// </summary>
        private void sweepTypeSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            SweepType = GetAppropriateSweepTypeBaseOnIndex(sweepTypeSel.SelectedIndex);
        }

        /// <summary>
        /// After the user confirms, MixerSetup is reconfigured from the active channel. On success
        /// the dialog reloads from MixerSetup; on failure the status message is shown.
        /// </summary>
        private void importSetup_Click(object sender, EventArgs e)
        {
            DialogResult tempRes = MessageBox.Show(this, "Are you sure you want to import the active channel setup? " + Environment.NewLine +
                                                            "This will override the current frequency and power settings.",
                                                            "Import Channel Setup?",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (tempRes == DialogResult.Yes)
            {
                ErrMsg = MixerSetup.ConfigureSetupWithCurrentChannelInfo();
                if (ErrMsg == MTEnum.MixerValidStatus.SUCCESS)
                {
                    // A full reload is needed because the import can change the sweep type, ports,
                    // points and band shown by every control.
                    this.updateBaseLocalVariables();
                    MessageBox.Show(this, "Current channel setup has been imported." + Environment.NewLine + "Please proceed with defining mixer setup or select done.",
                                         "Active Channel Setup Imported.",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);                    
                }
                else
                {
                    // UpdateStatusLabel is marshalled to the UI thread when needed, as in
                    // okButton_Click.
                    if (this.InvokeRequired)
                        this.Invoke((MethodInvoker)UpdateStatusLabel);
                    else
                        UpdateStatusLabel();
                }
            }
        }

        /// <summary>
        /// Finds where a previously selected port name sits in a rebuilt list. Missing b1 or
        /// Source1 falls back to Port1, missing b2 or Source2 to Port2, anything else to None, and
        /// a final miss gives 0.
        /// </summary>
        private int GetAppropriatePortSelectIndex(string portStr, ComboBox portSel)
        {
            int index = 0;
            // For example, if RF was "b1" and the up-converter was just turned off, b1 is no
            // longer in the RF list, so the RF selection becomes Port1.
            if (portSel.Items.Contains(portStr))
            {
                index = portSel.Items.IndexOf(portStr);
            }
            else    // We will probably come here only if the active app is 2nd source
            {
                if (portStr.Equals(PortString_b1) || portStr.Equals(PortString_Source1))
                {
                    index = portSel.Items.IndexOf(PortString_Port1);
                }
                else if (portStr.Equals(PortString_b2) || portStr.Equals(PortString_Source2))
                {
                    index = portSel.Items.IndexOf(PortString_Port2);
                }
                else
                {
                    index = portSel.Items.IndexOf(PortString_None);
                }
            }

            // IndexOf returns -1 when even the fallback is absent, so index 0 is used to keep the
            // later Items[index] lookups in range.
            if (index < 0)
            {
                index = 0;
            }
            return index;
        }

        /// <summary>
        /// Chooses the four-port list builder when the external-ports test set is on, and the
        /// two-port builder otherwise.
        /// </summary>
        private void SetPortSelectItems()
        {
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                this.SetPortSelectItems4Port();
            }
            else
            {
                this.SetPortSelectItems2Port();
            }
        }

        /// <summary>
        /// Rebuilds the RF, LO and IF lists for a two-port system and restores the previous
        /// selections by name, so RF and IF never end up on the same entry.
        /// </summary>
        private void SetPortSelectItems2Port()
        {
            // The old IF index and the three texts are read before Items.Clear, because clearing
            // drops the current selection.
            int ifPortSelIndex = ifPortSel.SelectedIndex;
            string rf = rfPortSel.Text.ToString();
            string lo = this.loPortSel.Text.ToString();
            string ifp = this.ifPortSel.Text.ToString();
            // Each list is Port1, Port2, then Ext Src 1 to 4, then the dual-source entries if any,
            // and finally None, which always goes last.
            rfPortSel.Items.Clear();
            AddPort1ToPort2Sel(rfPortSel);
            AddExternSourceSelection(rfPortSel);

            loPortSel.Items.Clear();
            AddPort1ToPort2Sel(loPortSel);
            AddExternSourceSelection(loPortSel);

            ifPortSel.Items.Clear();
            AddPort1ToPort2Sel(ifPortSel);
            AddExternSourceSelection(ifPortSel);

            // When the second source is usable, the LO list gains Source1/Source2, and b1/b2 go to
            // RF with the up-converter on or to IF with it off.
            if (DualSourcePortSelectsValid())
            {
                if (EnableUpConverter)
                {
                    rfPortSel.Items.Add(PortString_b1);
                    rfPortSel.Items.Add(PortString_b2);
                    loPortSel.Items.Add(PortString_Source1);
                    loPortSel.Items.Add(PortString_Source2);
                }
                else
                {
                    loPortSel.Items.Add(PortString_Source1);
                    loPortSel.Items.Add(PortString_Source2);
                    ifPortSel.Items.Add(PortString_b1);
                    ifPortSel.Items.Add(PortString_b2);
                }
            }

            rfPortSel.Items.Add(PortString_None);
            loPortSel.Items.Add(PortString_None);
            ifPortSel.Items.Add(PortString_None);

            // These indices are always at least 0 because GetAppropriatePortSelectIndex clamps
            // them, so the Items lookups below stay in range.
            int rfIndex = GetAppropriatePortSelectIndex(rf, rfPortSel);
            int loIndex = GetAppropriatePortSelectIndex(lo, loPortSel);
            int ifIndex = GetAppropriatePortSelectIndex(ifp, ifPortSel);
            string rfPort = rfPortSel.Items[rfIndex].ToString();
            string ifPort = ifPortSel.Items[ifIndex].ToString();
            // Fallbacks can land RF and IF on the same entry, for example both on Port1 after b1
            // maps to Port1. Two Nones also count as a match here.
            if (rfPort.Equals(ifPort))
            {
                // If IF is back at its old index, RF is the side that moves: to Port2 when IF is
                // Port1, otherwise to Port1. If IF moved, IF is shifted the same way instead.
                if (ifIndex == ifPortSelIndex)
                {
                    if (ifPort.Equals(PortString_Port1))
                        rfIndex = rfPortSel.Items.IndexOf(PortString_Port2);
                    else
                        rfIndex = rfPortSel.Items.IndexOf(PortString_Port1);
                }
                else
                {
                    if (rfPort.Equals(PortString_Port1))
                        ifIndex = ifPortSel.Items.IndexOf(PortString_Port2);
                    else
                        ifIndex = ifPortSel.Items.IndexOf(PortString_Port1);
                }
            }
            // Setting the indices raises the three SelectedIndexChanged handlers, which resync
            // RfPortVal, LoPortVal, IfPortVal and the annotations from the rebuilt lists.
            rfPortSel.SelectedIndex = rfIndex;
            loPortSel.SelectedIndex = loIndex;
            ifPortSel.SelectedIndex = ifIndex;
        }

        /// <summary>
        /// The four-port version of SetPortSelectItems2Port. It follows the same capture, rebuild
        /// and restore steps, but the lists depend on dual-source and modBBSel state.
        /// </summary>
        private void SetPortSelectItems4Port()
        {
            int ifPortSelIndex = ifPortSel.SelectedIndex;
            string rf = rfPortSel.Text.ToString();
            string lo = this.loPortSel.Text.ToString();
            string ifp = this.ifPortSel.Text.ToString();
            // DualSourcePortSelectsValid is false whenever EnableModularBB is set, so the branches
            // below never add dual-source entries together with modBBSel ports.
            bool dualSourceOpt = DualSourcePortSelectsValid();
            rfPortSel.Items.Clear();
            // All four ports appear in every list only when neither the dual source nor modBBSel
            // is active. Otherwise RF and IF get Port1/Port2 and LO gets Port3/Port4.
            if (!dualSourceOpt && !EnableModularBB)
            {
                AddPort1ToPort4Sel(rfPortSel);
            }
            else
            {
                AddPort1ToPort2Sel(rfPortSel);
            }
            AddExternSourceSelection(rfPortSel);

            loPortSel.Items.Clear();
            if (!dualSourceOpt && !EnableModularBB)
            {
                AddPort1ToPort4Sel(loPortSel);
            }
            else
            {
                AddPort3ToPort4Sel(loPortSel);
            }
            AddExternSourceSelection(loPortSel);

            ifPortSel.Items.Clear();
            if (!dualSourceOpt && !EnableModularBB)
            {
                AddPort1ToPort4Sel(ifPortSel);
            }
            else
            {
                AddPort1ToPort2Sel(ifPortSel);
            }
            AddExternSourceSelection(ifPortSel);

            // With the dual source, LO always gains Source2. Source1/Source2 go to IF with the
            // up-converter on or to RF with it off, and b1/b2 go to the opposite list.
            if (dualSourceOpt)
            {
                if (EnableUpConverter)
                {
                    rfPortSel.Items.Add(PortString_b1);
                    rfPortSel.Items.Add(PortString_b2);
                    ifPortSel.Items.Add(PortString_Source1);
                    ifPortSel.Items.Add(PortString_Source2);
                    loPortSel.Items.Add(PortString_Source2);
                }
                else
                {
                    loPortSel.Items.Add(PortString_Source2);
                    rfPortSel.Items.Add(PortString_Source1);
                    rfPortSel.Items.Add(PortString_Source2);
                    ifPortSel.Items.Add(PortString_b1);
                    ifPortSel.Items.Add(PortString_b2);
                }
            }

            rfPortSel.Items.Add(PortString_None);
            loPortSel.Items.Add(PortString_None);
            ifPortSel.Items.Add(PortString_None);

            int rfIndex = GetAppropriatePortSelectIndex(rf, rfPortSel);
            int loIndex = GetAppropriatePortSelectIndex(lo, loPortSel);
            int ifIndex = GetAppropriatePortSelectIndex(ifp, ifPortSel);
            string rfPort = rfPortSel.Items[rfIndex].ToString();
            string ifPort = ifPortSel.Items[ifIndex].ToString();
            // Resolves an RF/IF clash the same way as SetPortSelectItems2Port, by moving one side
            // between Port1 and Port2.
            if (rfPort.Equals(ifPort))
            {
                if (ifIndex == ifPortSelIndex)
                {
                    if (ifPort.Equals(PortString_Port1))
                        rfIndex = rfPortSel.Items.IndexOf(PortString_Port2);
                    else
                        rfIndex = rfPortSel.Items.IndexOf(PortString_Port1);
                }
                else
                {
                    if (rfPort.Equals(PortString_Port1))
                        ifIndex = ifPortSel.Items.IndexOf(PortString_Port2);
                    else
                        ifIndex = ifPortSel.Items.IndexOf(PortString_Port1);
                }
            }

            rfPortSel.SelectedIndex = rfIndex;
            loPortSel.SelectedIndex = loIndex;
            ifPortSel.SelectedIndex = ifIndex;
        }

        /// <summary>
        /// Appends Port1 to Port4 in that order. The order sets the indices the selection code
        /// relies on.
        /// </summary>
        private void AddPort1ToPort4Sel(ComboBox cmb)
        {
            AddPort1ToPort2Sel(cmb);
            AddPort3ToPort4Sel(cmb);
        }

        private void AddPort1ToPort2Sel(ComboBox cmb)
        {
            cmb.Items.Add(PortString_Port1);
            cmb.Items.Add(PortString_Port2);
        }

        private void AddPort3ToPort4Sel(ComboBox cmb)
        {
            cmb.Items.Add(PortString_Port3);
            cmb.Items.Add(PortString_Port4);
        }

        /// <summary>
        /// Appends Ext Src 1 to 4. It is called after the internal ports and before the dual-source
        /// and None entries.
        /// </summary>
        private void AddExternSourceSelection(ComboBox cmb)
        {
            cmb.Items.Add(PortString_ExtSrc1);
            cmb.Items.Add(PortString_ExtSrc2);
            cmb.Items.Add(PortString_ExtSrc3);
            cmb.Items.Add(PortString_ExtSrc4);
        }

        /// <summary>
        /// The second-source entries are offered only when option SecondSource_031 is present,
        /// together with either active measurements or DirectAccessLoops_051, and modBBSel is off.
        /// </summary>
        private bool DualSourcePortSelectsValid()
        {
            if (SystemControl.Configuration.OptionsAvailable.SecondSource_031 &&
                (SystemControl.Configuration.OptionsAvailable.ActiveMeasurementsOptionsAvailable 
                || SystemControl.Configuration.OptionsAvailable.DirectAccessLoops_051) && 
                    !EnableModularBB)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Draws a one-pixel black frame around the diagram panel on each repaint.
        /// </summary>
        private void mixerDiagramPanel_Paint(object sender, PaintEventArgs e)
        {
            this.mixerDiagramPanel.BorderStyle = BorderStyle.FixedSingle;
            int borderWidth = 1;
            using (Pen p = new Pen(Color.Black, borderWidth))
            {
                // Width and height are reduced by the pen width so the right and bottom lines fall
                // on the last visible pixel row and column instead of just outside the client
                // area.
                e.Graphics.DrawRectangle(p, new Rectangle(0, 0, this.mixerDiagramPanel.ClientSize.Width - borderWidth, this.mixerDiagramPanel.ClientSize.Height - borderWidth));
            }
        }

        /// <summary>
        /// Handles a modBBSel change. A disabled entry is forced back to "Off" first; the band
        /// choice is then stored, and the annotations and port lists are refreshed.
        /// </summary>
        private void ModBBSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resetting SelectedIndex to 0 raises this handler again with index 0. The outer call
            // then finishes with index 0 as well, so both runs store the "Off" state.
            if (NeededToBeDisabled(modBBSel.SelectedIndex))
            {
                if (modBBSel.SelectedIndex != 0)
                {
                    modBBSel.SelectedIndex = 0;
                }
            }

            // Index 0 turns modBBSel off and leaves ModularBandCfg unchanged. Any other index is
            // converted to a band through GetAppropriateModBBSelection.
            if (modBBSel.SelectedIndex == 0)
                EnableModularBB = false;
            else
            {
                EnableModularBB = true;
                ModularBandCfg = this.GetAppropriateModBBSelection(modBBSel.SelectedIndex);
            }
            // The port lists are rebuilt because EnableModularBB changes both the four-port lists
            // and DualSourcePortSelectsValid.
            UpdateRangeLabels(true);
            this.SetPortSelectItems();
        }

        /// <summary>
        /// Rebuilds the modBBSel entries. Their positions are what GetAppropriateModBBSelection,
        /// GetIndexForModdBBSel and NeededToBeDisabled translate, so adding, removing or reordering
        /// an entry here shifts the indices those helpers receive.
        /// </summary>
        private void UpdateModularBBLabels()
        {
            String condorSwitchFreqStr = SystemControl.CondorSrcSwitchedFreqInGHz.ToString() + "GHz";
            // "Off" is always entry 0. The selection code and updateMTVariables treat index 0 as
            // off.
            modBBSel.Items.Clear();
            modBBSel.Items.Add("Off");
            modBBSel.Items.Add("BroadBand to 220GHz");
            // The 175GHz entries are present only when the DebugUI setting is on, so with it off
            // every later entry sits one or two positions earlier.
            if (Properties.Settings.Default.DebugUI)
            {
                modBBSel.Items.Add("BroadBand to 175GHz");
            }
            modBBSel.Items.Add("BroadBand to 145GHz");
            if (SystemControl.Configuration.OptionsAvailable.ModularBB_086)
            {
                modBBSel.Items.Add("BroadBand to 110GHz");
            }
            else
            {
                modBBSel.Items.Add("BroadBand to 125GHz");
            }

            string condorStr1_54 = "54GHz";
            // The "54GHz" text is replaced by the switched-frequency string
            // (CondorSrcSwitchedFreqInGHz plus "GHz") only when CondorSrcSwitchedFreq is above
            // this threshold. The 56 and 65 entries below follow the same pattern.
            if (SystemControl.CondorSrcSwitchedFreq > 54.000000001e9)
            {
                condorStr1_54 = condorSwitchFreqStr;
            }

            modBBSel.Items.Add(condorStr1_54 + " to 220GHz");
            if (Properties.Settings.Default.DebugUI)
            {
                modBBSel.Items.Add(condorStr1_54 + " to 175GHz");
            }
            modBBSel.Items.Add(condorStr1_54 + " to 145GHz");

            string condorStr5_56 = "56GHz";
            if (SystemControl.CondorSrcSwitchedFreq > 56.00000000e9)
            {
                condorStr5_56 = condorSwitchFreqStr;
            }

            modBBSel.Items.Add("E-Band " + condorStr5_56 + " to 95GHz");

            string condorStr6_65 = "65GHz";
            if (SystemControl.CondorSrcSwitchedFreq > 65.00000000e9)
            {
                condorStr6_65 = condorSwitchFreqStr;
            }

            modBBSel.Items.Add("W-Band " + condorStr6_65 + " to 110GHz");
        }

        /// <summary>
        /// Asks the shared helper whether the modBBSel entry at this index must be unavailable for
        /// the current configuration.
        /// </summary>
        private bool NeededToBeDisabled(int index)
		{
            return Globals.HelperClass.NeededToDisabledCondorDropDownList(index, SystemControl.Configuration);
        }
        
        /// <summary>
        /// Owner-draws modBBSel entries, because the designer sets DrawMode to OwnerDrawFixed.
        /// Disabled entries are drawn in grey, and enabled ones in black with a focus rectangle.
        /// </summary>
        private void ModBBSel_DrawItem(object sender, DrawItemEventArgs e)
        {
            // WinForms can request a draw with index -1 when there is nothing to draw. Indexing
            // Items with -1 would throw, so that case is skipped.
            if (e.Index != -1)
            {
                // Disabled entries get no focus rectangle. ModBBSel_SelectedIndexChanged still
                // rejects them if they are picked.
                if (NeededToBeDisabled(e.Index))
                {
                    e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
                    e.Graphics.DrawString(modBBSel.Items[e.Index].ToString(), modBBSel.Font, SystemBrushes.ControlDark, e.Bounds);
                }
                else
                {
                    e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
                    e.Graphics.DrawString(modBBSel.Items[e.Index].ToString(), modBBSel.Font, Brushes.Black, e.Bounds);
                    // Each item is drawn in full, because with OwnerDrawFixed nothing is drawn
                    // unless this handler draws it.
                    e.DrawFocusRectangle();
                }
            }
        }

        /// <summary>
        /// Delegates the index-to-band mapping to the shared helper, so it must match the entry
        /// order built in UpdateModularBBLabels.
        /// </summary>
        private MTEnum.ModularBand GetAppropriateModBBSelection(int index)
        {
            return Globals.HelperClass.GetAppropriateModBBSelection(index);
        }

        private int GetIndexForModdBBSel(MTEnum.ModularBand modBB)
        {
            return Globals.HelperClass.GetIndexForModdBBSel(modBB);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates and lays out the controls and wires their events: the three port combos,
        /// sweepTypeSel and modBBSel on SelectedIndexChanged, plus the buttons, the checkbox and
        /// the diagram panel. The port and modBBSel item lists set here are replaced at runtime by
        /// SetPortSelectItems and UpdateModularBBLabels.
        /// </summary>
        private void InitializeComponent()
        {
            this.mixerDiagramPanel = new System.Windows.Forms.Panel();
            this.mByNLbl = new System.Windows.Forms.Label();
            this.BMixerPowerLabel = new SolriFen.TablesDialogsComponents.DialogItems.MixerPowerLabel();
            this.LMixerPowerLabel = new SolriFen.TablesDialogsComponents.DialogItems.MixerPowerLabel();
            this.RMixerPowerLabel = new SolriFen.TablesDialogsComponents.DialogItems.MixerPowerLabel();
            this.dataPointsGrpBox = new System.Windows.Forms.GroupBox();
            this.dataPointsPE = new System.Windows.Forms.NumericUpDown();
            this.xAxisDisplayGrpBox = new System.Windows.Forms.GroupBox();
            this.xAxisSel = new System.Windows.Forms.ComboBox();
            this.portB = new System.Windows.Forms.Label();
            this.portL = new System.Windows.Forms.Label();
            this.portR = new System.Windows.Forms.Label();
            this.lFreqRange = new System.Windows.Forms.Label();
            this.bFreqRange = new System.Windows.Forms.Label();
            this.rFreqRange = new System.Windows.Forms.Label();
            this.mixerPictureBox = new System.Windows.Forms.PictureBox();
            this.enabledUpConverterCheckBox = new System.Windows.Forms.CheckBox();
            this.configurePortGrpBox = new System.Windows.Forms.GroupBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.defineMixerMeasurementGrpBox = new System.Windows.Forms.GroupBox();
            this.importSetup = new System.Windows.Forms.Button();
            this.configurePwrBtn = new System.Windows.Forms.Button();
            this.configureFreqBtn = new System.Windows.Forms.Button();
            this.configurePortsGrpBox2 = new System.Windows.Forms.GroupBox();
            this.warningLbl = new System.Windows.Forms.Label();
            this.ifPortSel = new System.Windows.Forms.ComboBox();
            this.rfPortSel = new System.Windows.Forms.ComboBox();
            this.ifPortSelLabel = new System.Windows.Forms.Label();
            this.loPortSelLabel = new System.Windows.Forms.Label();
            this.loPortSel = new System.Windows.Forms.ComboBox();
            this.rfPortSelLabel = new System.Windows.Forms.Label();
            this.sweepTypeSel = new System.Windows.Forms.ComboBox();
            this.sweepTypeLabel = new System.Windows.Forms.Label();
            this.modBBSel = new System.Windows.Forms.ComboBox();
            this.ModBBLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.mixerDiagramPanel.SuspendLayout();
            this.dataPointsGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataPointsPE)).BeginInit();
            this.xAxisDisplayGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mixerPictureBox)).BeginInit();
            this.configurePortGrpBox.SuspendLayout();
            this.defineMixerMeasurementGrpBox.SuspendLayout();
            this.configurePortsGrpBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.ModBBLabel);
            this.scrollablePanel.Controls.Add(this.modBBSel);
            this.scrollablePanel.Controls.Add(this.sweepTypeSel);
            this.scrollablePanel.Controls.Add(this.sweepTypeLabel);
            this.scrollablePanel.Controls.Add(this.configurePortsGrpBox2);
            this.scrollablePanel.Controls.Add(this.defineMixerMeasurementGrpBox);
            this.scrollablePanel.Controls.Add(this.enabledUpConverterCheckBox);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.configurePortGrpBox);
            this.scrollablePanel.Margin = new System.Windows.Forms.Padding(5);
            this.scrollablePanel.Size = new System.Drawing.Size(588, 675);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(5);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(588, 675);
            // 
            // toolStripContainer.LeftToolStripPanel
            // 
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(5);
            // 
            // toolStripContainer.RightToolStripPanel
            // 
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(588, 700);
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // mixerDiagramPanel
            // 
            this.mixerDiagramPanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.mixerDiagramPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mixerDiagramPanel.Controls.Add(this.mByNLbl);
            this.mixerDiagramPanel.Controls.Add(this.BMixerPowerLabel);
            this.mixerDiagramPanel.Controls.Add(this.LMixerPowerLabel);
            this.mixerDiagramPanel.Controls.Add(this.RMixerPowerLabel);
            this.mixerDiagramPanel.Controls.Add(this.dataPointsGrpBox);
            this.mixerDiagramPanel.Controls.Add(this.xAxisDisplayGrpBox);
            this.mixerDiagramPanel.Controls.Add(this.portB);
            this.mixerDiagramPanel.Controls.Add(this.portL);
            this.mixerDiagramPanel.Controls.Add(this.portR);
            this.mixerDiagramPanel.Controls.Add(this.lFreqRange);
            this.mixerDiagramPanel.Controls.Add(this.bFreqRange);
            this.mixerDiagramPanel.Controls.Add(this.rFreqRange);
            this.mixerDiagramPanel.Controls.Add(this.mixerPictureBox);
            this.mixerDiagramPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mixerDiagramPanel.Location = new System.Drawing.Point(3, 16);
            this.mixerDiagramPanel.Name = "mixerDiagramPanel";
            this.mixerDiagramPanel.Size = new System.Drawing.Size(548, 426);
            this.mixerDiagramPanel.TabIndex = 0;
            this.mixerDiagramPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.mixerDiagramPanel_Paint);
            // 
            // mByNLbl
            // 
            this.mByNLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mByNLbl.AutoSize = true;
            this.mByNLbl.BackColor = System.Drawing.Color.Transparent;
            this.mByNLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mByNLbl.ForeColor = System.Drawing.Color.Black;
            this.mByNLbl.Location = new System.Drawing.Point(276, 111);
            this.mByNLbl.MaximumSize = new System.Drawing.Size(9000, 13);
            this.mByNLbl.Name = "mByNLbl";
            this.mByNLbl.Size = new System.Drawing.Size(116, 13);
            this.mByNLbl.TabIndex = 35;
            this.mByNLbl.Text = "X M/N                  ";
            this.mByNLbl.Visible = false;
            // 
            // BMixerPowerLabel
            // 
            this.BMixerPowerLabel.BackColor = System.Drawing.Color.Transparent;
            this.BMixerPowerLabel.EffectivePowerValue = "Eff. Pwr: -10 dBm to -20dBm               ";
            this.BMixerPowerLabel.EffectivePowerValueVisible = true;
            this.BMixerPowerLabel.EffectivePowerValueWithoutAtten = "Eff. Pwr: -10 dBm to -20 dBm            ";
            this.BMixerPowerLabel.EffectivePowerWithoutAttenValueVisible = true;
            this.BMixerPowerLabel.Location = new System.Drawing.Point(214, 280);
            this.BMixerPowerLabel.Margin = new System.Windows.Forms.Padding(4);
            this.BMixerPowerLabel.Name = "BMixerPowerLabel";
            this.BMixerPowerLabel.PowerPanelVisible = true;
            this.BMixerPowerLabel.PowerValue = "-10 dBm  to 10 dBm                 ";
            this.BMixerPowerLabel.PowerValueVisible = true;
            this.BMixerPowerLabel.PowerValueWithoutAtten = "-10 dBm  to 10 dBm                 ";
            this.BMixerPowerLabel.PowerValueWithoutAttenVisible = true;
            this.BMixerPowerLabel.PowerWithoutAttenPanelVisible = true;
            this.BMixerPowerLabel.Size = new System.Drawing.Size(201, 141);
            this.BMixerPowerLabel.TabIndex = 51;
            // 
            // LMixerPowerLabel
            // 
            this.LMixerPowerLabel.BackColor = System.Drawing.Color.Transparent;
            this.LMixerPowerLabel.EffectivePowerValue = "Eff. Pwr: -10 dBm to -20dBm               ";
            this.LMixerPowerLabel.EffectivePowerValueVisible = true;
            this.LMixerPowerLabel.EffectivePowerValueWithoutAtten = "Eff. Pwr: -10 dBm to -20 dBm            ";
            this.LMixerPowerLabel.EffectivePowerWithoutAttenValueVisible = true;
            this.LMixerPowerLabel.Location = new System.Drawing.Point(340, 122);
            this.LMixerPowerLabel.Margin = new System.Windows.Forms.Padding(4);
            this.LMixerPowerLabel.Name = "LMixerPowerLabel";
            this.LMixerPowerLabel.PowerPanelVisible = true;
            this.LMixerPowerLabel.PowerValue = "-10 dBm  to 10 dBm                 ";
            this.LMixerPowerLabel.PowerValueVisible = true;
            this.LMixerPowerLabel.PowerValueWithoutAtten = "-10 dBm  to 10 dBm                 ";
            this.LMixerPowerLabel.PowerValueWithoutAttenVisible = true;
            this.LMixerPowerLabel.PowerWithoutAttenPanelVisible = true;
            this.LMixerPowerLabel.Size = new System.Drawing.Size(201, 141);
            this.LMixerPowerLabel.TabIndex = 50;
            // 
            // RMixerPowerLabel
            // 
            this.RMixerPowerLabel.BackColor = System.Drawing.Color.Transparent;
            this.RMixerPowerLabel.EffectivePowerValue = "Eff. Pwr: -10 dBm to -20dBm               ";
            this.RMixerPowerLabel.EffectivePowerValueVisible = true;
            this.RMixerPowerLabel.EffectivePowerValueWithoutAtten = "Eff. Pwr: -10 dBm to -20 dBm            ";
            this.RMixerPowerLabel.EffectivePowerWithoutAttenValueVisible = true;
            this.RMixerPowerLabel.Location = new System.Drawing.Point(5, 113);
            this.RMixerPowerLabel.Margin = new System.Windows.Forms.Padding(4);
            this.RMixerPowerLabel.Name = "RMixerPowerLabel";
            this.RMixerPowerLabel.PowerPanelVisible = true;
            this.RMixerPowerLabel.PowerValue = "-10 dBm  to 10 dBm                 ";
            this.RMixerPowerLabel.PowerValueVisible = true;
            this.RMixerPowerLabel.PowerValueWithoutAtten = "-10 dBm  to 10 dBm                 ";
            this.RMixerPowerLabel.PowerValueWithoutAttenVisible = true;
            this.RMixerPowerLabel.PowerWithoutAttenPanelVisible = true;
            this.RMixerPowerLabel.Size = new System.Drawing.Size(201, 141);
            this.RMixerPowerLabel.TabIndex = 49;
            // 
            // dataPointsGrpBox
            // 
            this.dataPointsGrpBox.BackColor = System.Drawing.Color.White;
            this.dataPointsGrpBox.Controls.Add(this.dataPointsPE);
            this.dataPointsGrpBox.Location = new System.Drawing.Point(109, 342);
            this.dataPointsGrpBox.Name = "dataPointsGrpBox";
            this.dataPointsGrpBox.Size = new System.Drawing.Size(99, 42);
            this.dataPointsGrpBox.TabIndex = 39;
            this.dataPointsGrpBox.TabStop = false;
            this.dataPointsGrpBox.Text = "NumPoints";
            // 
            // dataPointsPE
            // 
            this.dataPointsPE.Location = new System.Drawing.Point(5, 15);
            this.dataPointsPE.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.dataPointsPE.Name = "dataPointsPE";
            this.dataPointsPE.Size = new System.Drawing.Size(85, 20);
            this.dataPointsPE.TabIndex = 0;
            this.dataPointsPE.Value = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            // 
            // xAxisDisplayGrpBox
            // 
            this.xAxisDisplayGrpBox.BackColor = System.Drawing.Color.White;
            this.xAxisDisplayGrpBox.Controls.Add(this.xAxisSel);
            this.xAxisDisplayGrpBox.Location = new System.Drawing.Point(4, 342);
            this.xAxisDisplayGrpBox.Name = "xAxisDisplayGrpBox";
            this.xAxisDisplayGrpBox.Size = new System.Drawing.Size(99, 42);
            this.xAxisDisplayGrpBox.TabIndex = 38;
            this.xAxisDisplayGrpBox.TabStop = false;
            this.xAxisDisplayGrpBox.Text = "X-Axis Display";
            // 
            // xAxisSel
            // 
            this.xAxisSel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xAxisSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xAxisSel.FormattingEnabled = true;
            this.xAxisSel.Items.AddRange(new object[] {
            "RF",
            "IF",
            "LO"});
            this.xAxisSel.Location = new System.Drawing.Point(3, 16);
            this.xAxisSel.Name = "xAxisSel";
            this.xAxisSel.Size = new System.Drawing.Size(93, 21);
            this.xAxisSel.TabIndex = 39;
            // 
            // portB
            // 
            this.portB.AutoSize = true;
            this.portB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.portB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portB.Location = new System.Drawing.Point(230, 209);
            this.portB.Name = "portB";
            this.portB.Size = new System.Drawing.Size(68, 16);
            this.portB.TabIndex = 31;
            this.portB.Text = "Ext Src 1";
            // 
            // portL
            // 
            this.portL.AutoSize = true;
            this.portL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.portL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portL.Location = new System.Drawing.Point(416, 57);
            this.portL.Name = "portL";
            this.portL.Size = new System.Drawing.Size(48, 16);
            this.portL.TabIndex = 30;
            this.portL.Text = PortString_Port2;
            // 
            // portR
            // 
            this.portR.AutoSize = true;
            this.portR.BackColor = System.Drawing.Color.Yellow;
            this.portR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portR.Location = new System.Drawing.Point(32, 57);
            this.portR.Name = "portR";
            this.portR.Size = new System.Drawing.Size(64, 16);
            this.portR.TabIndex = 29;
            this.portR.Text = "Ext Src1";
            // 
            // lFreqRange
            // 
            this.lFreqRange.AutoSize = true;
            this.lFreqRange.BackColor = System.Drawing.Color.White;
            this.lFreqRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFreqRange.Location = new System.Drawing.Point(349, 83);
            this.lFreqRange.MaximumSize = new System.Drawing.Size(150, 0);
            this.lFreqRange.Name = "lFreqRange";
            this.lFreqRange.Size = new System.Drawing.Size(150, 45);
            this.lFreqRange.TabIndex = 25;
            this.lFreqRange.Text = "1.4GHz  to 10.889988998GHz         ";
            // 
            // bFreqRange
            // 
            this.bFreqRange.AutoSize = true;
            this.bFreqRange.BackColor = System.Drawing.Color.White;
            this.bFreqRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bFreqRange.Location = new System.Drawing.Point(212, 248);
            this.bFreqRange.MaximumSize = new System.Drawing.Size(170, 0);
            this.bFreqRange.Name = "bFreqRange";
            this.bFreqRange.Size = new System.Drawing.Size(170, 45);
            this.bFreqRange.TabIndex = 24;
            this.bFreqRange.Text = "1.4GHz to 10.00099890GHz               ";
            // 
            // rFreqRange
            // 
            this.rFreqRange.AutoSize = true;
            this.rFreqRange.BackColor = System.Drawing.Color.White;
            this.rFreqRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rFreqRange.Location = new System.Drawing.Point(7, 84);
            this.rFreqRange.MaximumSize = new System.Drawing.Size(170, 0);
            this.rFreqRange.Name = "rFreqRange";
            this.rFreqRange.Size = new System.Drawing.Size(170, 30);
            this.rFreqRange.TabIndex = 22;
            this.rFreqRange.Text = "1.3GHz to 1.60009999GHz               ";
            // 
            // mixerPictureBox
            // 
            this.mixerPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mixerPictureBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.mixerPictureBox.Image = global::SolriFen.Properties.Resources.MixerA;
            this.mixerPictureBox.InitialImage = null;
            this.mixerPictureBox.Location = new System.Drawing.Point(125, 10);
            this.mixerPictureBox.Name = "mixerPictureBox";
            this.mixerPictureBox.Size = new System.Drawing.Size(355, 329);
            this.mixerPictureBox.TabIndex = 0;
            this.mixerPictureBox.TabStop = false;
            // 
            // enabledUpConverterCheckBox
            // 
            this.enabledUpConverterCheckBox.AutoSize = true;
            this.enabledUpConverterCheckBox.Location = new System.Drawing.Point(349, 8);
            this.enabledUpConverterCheckBox.Name = "enabledUpConverterCheckBox";
            this.enabledUpConverterCheckBox.Size = new System.Drawing.Size(116, 17);
            this.enabledUpConverterCheckBox.TabIndex = 3;
            this.enabledUpConverterCheckBox.Text = "Reverse IF and RF";
            this.enabledUpConverterCheckBox.UseVisualStyleBackColor = true;
            this.enabledUpConverterCheckBox.CheckedChanged += new System.EventHandler(this.enabledUpConverterCheckBox_CheckedChanged);
            // 
            // configurePortGrpBox
            // 
            this.configurePortGrpBox.Controls.Add(this.mixerDiagramPanel);
            this.configurePortGrpBox.Location = new System.Drawing.Point(10, 125);
            this.configurePortGrpBox.Name = "configurePortGrpBox";
            this.configurePortGrpBox.Size = new System.Drawing.Size(554, 445);
            this.configurePortGrpBox.TabIndex = 1;
            this.configurePortGrpBox.TabStop = false;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(299, 632);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 40);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(173, 632);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 40);
            this.okButton.TabIndex = 10;
            this.okButton.Text = "Done";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // defineMixerMeasurementGrpBox
            // 
            this.defineMixerMeasurementGrpBox.Controls.Add(this.importSetup);
            this.defineMixerMeasurementGrpBox.Controls.Add(this.configurePwrBtn);
            this.defineMixerMeasurementGrpBox.Controls.Add(this.configureFreqBtn);
            this.defineMixerMeasurementGrpBox.Location = new System.Drawing.Point(13, 570);
            this.defineMixerMeasurementGrpBox.Name = "defineMixerMeasurementGrpBox";
            this.defineMixerMeasurementGrpBox.Size = new System.Drawing.Size(551, 60);
            this.defineMixerMeasurementGrpBox.TabIndex = 12;
            this.defineMixerMeasurementGrpBox.TabStop = false;
            this.defineMixerMeasurementGrpBox.Text = "Define Mixer Measurements";
            // 
            // importSetup
            // 
            this.importSetup.Location = new System.Drawing.Point(379, 13);
            this.importSetup.Name = "importSetup";
            this.importSetup.Size = new System.Drawing.Size(151, 40);
            this.importSetup.TabIndex = 3;
            this.importSetup.Text = "Import Channel Setup";
            this.importSetup.UseVisualStyleBackColor = true;
            this.importSetup.Click += new System.EventHandler(this.importSetup_Click);
            // 
            // configurePwrBtn
            // 
            this.configurePwrBtn.Location = new System.Drawing.Point(195, 13);
            this.configurePwrBtn.Name = "configurePwrBtn";
            this.configurePwrBtn.Size = new System.Drawing.Size(151, 40);
            this.configurePwrBtn.TabIndex = 2;
            this.configurePwrBtn.Text = "Set Power Levels";
            this.configurePwrBtn.UseVisualStyleBackColor = true;
            this.configurePwrBtn.Click += new System.EventHandler(this.configurePwrBtn_Click);
            // 
            // configureFreqBtn
            // 
            this.configureFreqBtn.Location = new System.Drawing.Point(16, 13);
            this.configureFreqBtn.Name = "configureFreqBtn";
            this.configureFreqBtn.Size = new System.Drawing.Size(151, 40);
            this.configureFreqBtn.TabIndex = 1;
            this.configureFreqBtn.Text = "Set Frequency";
            this.configureFreqBtn.UseVisualStyleBackColor = true;
            this.configureFreqBtn.Click += new System.EventHandler(this.configureFreqBtn_Click);
            // 
            // configurePortsGrpBox2
            // 
            this.configurePortsGrpBox2.Controls.Add(this.warningLbl);
            this.configurePortsGrpBox2.Controls.Add(this.ifPortSel);
            this.configurePortsGrpBox2.Controls.Add(this.rfPortSel);
            this.configurePortsGrpBox2.Controls.Add(this.ifPortSelLabel);
            this.configurePortsGrpBox2.Controls.Add(this.loPortSelLabel);
            this.configurePortsGrpBox2.Controls.Add(this.loPortSel);
            this.configurePortsGrpBox2.Controls.Add(this.rfPortSelLabel);
            this.configurePortsGrpBox2.Location = new System.Drawing.Point(10, 48);
            this.configurePortsGrpBox2.Name = "configurePortsGrpBox2";
            this.configurePortsGrpBox2.Size = new System.Drawing.Size(554, 74);
            this.configurePortsGrpBox2.TabIndex = 13;
            this.configurePortsGrpBox2.TabStop = false;
            this.configurePortsGrpBox2.Text = "Configure Ports (Note: Each port must be unique)";
            // 
            // warningLbl
            // 
            this.warningLbl.AutoSize = true;
            this.warningLbl.ForeColor = System.Drawing.Color.Blue;
            this.warningLbl.Location = new System.Drawing.Point(268, 52);
            this.warningLbl.Name = "warningLbl";
            this.warningLbl.Size = new System.Drawing.Size(274, 13);
            this.warningLbl.TabIndex = 9;
            this.warningLbl.Text = "*Rcvr. Cal/ Normalization is not supported for this IF port.";
            // 
            // ifPortSel
            // 
            this.ifPortSel.DropDownHeight = 222;
            this.ifPortSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ifPortSel.FormattingEnabled = true;
            this.ifPortSel.IntegralHeight = false;
            this.ifPortSel.Items.AddRange(new object[] {
            PortString_Port1,
            PortString_Port2,
            PortString_ExtSrc1,
            PortString_ExtSrc2,
            PortString_ExtSrc3,
            PortString_ExtSrc4,
            PortString_None});
            this.ifPortSel.Location = new System.Drawing.Point(339, 22);
            this.ifPortSel.Name = "ifPortSel";
            this.ifPortSel.Size = new System.Drawing.Size(143, 21);
            this.ifPortSel.TabIndex = 8;
            this.ifPortSel.SelectedIndexChanged += new System.EventHandler(this.ifPortSel_SelectedIndexChanged);
            // 
            // rfPortSel
            // 
            this.rfPortSel.DropDownHeight = 222;
            this.rfPortSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rfPortSel.FormattingEnabled = true;
            this.rfPortSel.IntegralHeight = false;
            this.rfPortSel.Items.AddRange(new object[] {
            PortString_Port1,
            PortString_Port2,
            PortString_ExtSrc1,
            PortString_ExtSrc2,
            PortString_ExtSrc3,
            PortString_ExtSrc4,
            PortString_None});
            this.rfPortSel.Location = new System.Drawing.Point(83, 20);
            this.rfPortSel.Name = "rfPortSel";
            this.rfPortSel.Size = new System.Drawing.Size(143, 21);
            this.rfPortSel.TabIndex = 7;
            this.rfPortSel.SelectedIndexChanged += new System.EventHandler(this.rfPortSel_SelectedIndexChanged);
            // 
            // ifPortSelLabel
            // 
            this.ifPortSelLabel.AutoSize = true;
            this.ifPortSelLabel.Location = new System.Drawing.Point(288, 25);
            this.ifPortSelLabel.Name = "ifPortSelLabel";
            this.ifPortSelLabel.Size = new System.Drawing.Size(41, 13);
            this.ifPortSelLabel.TabIndex = 6;
            this.ifPortSelLabel.Text = "IF Port:";
            // 
            // loPortSelLabel
            // 
            this.loPortSelLabel.AutoSize = true;
            this.loPortSelLabel.Location = new System.Drawing.Point(25, 54);
            this.loPortSelLabel.Name = "loPortSelLabel";
            this.loPortSelLabel.Size = new System.Drawing.Size(46, 13);
            this.loPortSelLabel.TabIndex = 4;
            this.loPortSelLabel.Text = "LO Port:";
            // 
            // loPortSel
            // 
            this.loPortSel.DropDownHeight = 222;
            this.loPortSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.loPortSel.FormattingEnabled = true;
            this.loPortSel.IntegralHeight = false;
            this.loPortSel.Items.AddRange(new object[] {
            PortString_Port1,
            PortString_Port2,
            PortString_ExtSrc1,
            PortString_ExtSrc2,
            PortString_ExtSrc3,
            PortString_ExtSrc4,
            PortString_None});
            this.loPortSel.Location = new System.Drawing.Point(83, 49);
            this.loPortSel.Name = "loPortSel";
            this.loPortSel.Size = new System.Drawing.Size(143, 21);
            this.loPortSel.TabIndex = 3;
            this.loPortSel.SelectedIndexChanged += new System.EventHandler(this.loPortSel_SelectedIndexChanged);
            // 
            // rfPortSelLabel
            // 
            this.rfPortSelLabel.AutoSize = true;
            this.rfPortSelLabel.Location = new System.Drawing.Point(25, 25);
            this.rfPortSelLabel.Name = "rfPortSelLabel";
            this.rfPortSelLabel.Size = new System.Drawing.Size(46, 13);
            this.rfPortSelLabel.TabIndex = 2;
            this.rfPortSelLabel.Text = "RF Port:";
            // 
            // sweepTypeSel
            // 
            this.sweepTypeSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sweepTypeSel.FormattingEnabled = true;
            this.sweepTypeSel.Items.AddRange(new object[] {
            "Freq Sweep (Linear)",
            "Freq Sweep (Log)",
            "Power Sweep (CW Freq)"});
            this.sweepTypeSel.Location = new System.Drawing.Point(93, 9);
            this.sweepTypeSel.Name = "sweepTypeSel";
            this.sweepTypeSel.Size = new System.Drawing.Size(143, 21);
            this.sweepTypeSel.TabIndex = 15;
            this.sweepTypeSel.SelectedIndexChanged += new System.EventHandler(this.sweepTypeSel_SelectedIndexChanged);
            // 
            // sweepTypeLabel
            // 
            this.sweepTypeLabel.AutoSize = true;
            this.sweepTypeLabel.Location = new System.Drawing.Point(21, 13);
            this.sweepTypeLabel.Name = "sweepTypeLabel";
            this.sweepTypeLabel.Size = new System.Drawing.Size(70, 13);
            this.sweepTypeLabel.TabIndex = 14;
            this.sweepTypeLabel.Text = "Sweep Type:";
            // 
            // modBBSel
            // 
            this.modBBSel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.modBBSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modBBSel.FormattingEnabled = true;
            this.modBBSel.Items.AddRange(new object[] {
            "Off"});
            this.modBBSel.Location = new System.Drawing.Point(349, 31);
            this.modBBSel.Name = "modBBSel";
            this.modBBSel.Size = new System.Drawing.Size(179, 21);
            this.modBBSel.TabIndex = 16;
            this.modBBSel.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ModBBSel_DrawItem);
            this.modBBSel.SelectedIndexChanged += new System.EventHandler(this.ModBBSel_SelectedIndexChanged);
            // 
            // ModBBLabel
            // 
            this.ModBBLabel.AutoSize = true;
            this.ModBBLabel.Location = new System.Drawing.Point(278, 34);
            this.ModBBLabel.Name = "ModBBLabel";
            this.ModBBLabel.Size = new System.Drawing.Size(65, 13);
            this.ModBBLabel.TabIndex = 17;
            this.ModBBLabel.Text = "Modular-BB:";
            // 
            // MixerSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 700);
            this.DialogName = "MixerSetupDlg";
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "MixerSetupDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mixer Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.mixerDiagramPanel.ResumeLayout(false);
            this.mixerDiagramPanel.PerformLayout();
            this.dataPointsGrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataPointsPE)).EndInit();
            this.xAxisDisplayGrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mixerPictureBox)).EndInit();
            this.configurePortGrpBox.ResumeLayout(false);
            this.defineMixerMeasurementGrpBox.ResumeLayout(false);
            this.configurePortsGrpBox2.ResumeLayout(false);
            this.configurePortsGrpBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
