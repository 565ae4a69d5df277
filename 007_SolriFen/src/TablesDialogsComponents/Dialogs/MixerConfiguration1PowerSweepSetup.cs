/*
 * Edits the ports, LO source and point count of a mixer power-sweep setup, and writes them back to
 * the shared Setup object. updateBaseLocalVariables fills the controls from Setup: it picks the
 * mixer picture, builds the LO source list, switches between the port buttons and the 4-port combo
 * boxes, and fills the R, L and B annotation labels. On a 2-port system the R and L port buttons
 * cycle through ports on each click. On dual-source hardware, changing the R port or the LO source
 * can also change the other to keep the driving sources apart. OK and the frequency and power
 * buttons all run PerformValidationAndUpdateMT, which validates the choices before any of them is
 * written to Setup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.DialogItems;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class MixerConfiguration1PowerSweepSetup : MixerBaseDlg
    {
        #region MixerConfiguration1PowerSweepSetupMembers
        // Members exclusively used by MixerConfiguration1PowerSweepSetup
        private PortNumberEnum maxAvailPort = PortNumberEnum.PORT3;
        /// <summary>
        /// Upper bound used by ValidatePort: a port value equal to this wraps back to PORT1.
        /// SetButtonOrComboSelectionVisible sets it to PORT3 on 2-port systems and to one past
        /// PORT4 on 4-port systems.
        /// </summary>
        private PortNumberEnum MaxAvailPort { get { return maxAvailPort; } set { maxAvailPort = value; } }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region MixerConfiguration1PowerSweepSetupConstructor
        public MixerConfiguration1PowerSweepSetup()
        {
            InitializeComponent();
        }
        #endregion
        #region PortPropertyMixerConfiguration1PowerSweepSetup
        // The public convert functions in the base class
        private MixerPortSelection ExtSrcPort
        {
            get
            {
                // The same combo index maps to different mixer ports depending on the
                // architecture, because SetLOportSelectItem fills the list with different items in
                // each case.
                if (DualSourceArchitecture)
                    return GetInternalSrcMixerPort(externalSrcSel.SelectedIndex);
                return GetExternalSrcMixerPort(externalSrcSel.SelectedIndex);
            }
            set 
            {
                // Setting SelectedIndex raises externalSrcSel_SelectedIndexChanged when the index
                // changes, so assigning this property also refreshes the B-side labels and may
                // move the R port.
                externalSrcSel.Text = GetMixerPortStr(value);
                if (!DualSourceArchitecture)
                {
                    externalSrcSel.SelectedIndex = GetExternalSrcSelectedIndex(value);
                }
                else
                {
                    externalSrcSel.SelectedIndex = (GetInternalSrcSelectedIndex(value));
                }
            }
        }
        private MixerPortSelection RSrcPort
        {
            get
            {
                // On 4-port systems the port comes from the visible combo box. Otherwise it comes
                // from the button state in PortIVal.
                if (Is4PortSystem)
                {
                    return GetPortMixerPort(PortR4PComboBox.SelectedIndex);
                }
                return ConvertPortNumToMixerPort(PortIVal);
            }
            set
            {
                if (Is4PortSystem)
                {
                    PortR4PComboBox.Text = GetMixerPortStr(value);
                    PortR4PComboBox.SelectedIndex = GetPortSelectedIndex(value);
                }
                else
                {
                    // Writes the backing field rather than PortIVal, so the MaxAvailPort wrap and
                    // the button colour update in PortIVal's setter are not applied here; only the
                    // text is refreshed.
                    portIVal = TranslateMixerPortToPortNum(value);
                    portR.Text = GetMixerPortStr(value);
                }
            }
        }
        private MixerPortSelection LSrcPort
        {
            get
            {
                // Same split as RSrcPort, using the L-side combo box or PortJVal.
                if (Is4PortSystem)
                {
                    return GetPortMixerPort(PortL4PComboBox.SelectedIndex);
                }
                return ConvertPortNumToMixerPort(PortJVal);
            }
            set
            {
                if (Is4PortSystem)
                {
                    PortL4PComboBox.Text = GetMixerPortStr(value);
                    PortL4PComboBox.SelectedIndex = GetPortSelectedIndex(value);
                }
                else
                {
                    // As in RSrcPort, this bypasses PortJVal's setter, so no wrap and no colour
                    // change.
                    portJVal = TranslateMixerPortToPortNum(value);
                    portL.Text = GetMixerPortStr(value);
                }
            }
        }
        #endregion
        #region Method_SetLOportSelectItemMixerConfiguration1PowerSweepSetup
        private void SetLOportSelectItem()
        {
            #region Set the available LO Port
            // The list is rebuilt from scratch on every call, so each index refers to the item set
            // chosen below and not to the designer's default items.
            externalSrcSel.Items.Clear();
            bool bExternalPortsTestSetOn = SystemControl.Configuration.IsExternalPortsTestSetOn;
            if (!DualSourceArchitecture)
            {
                externalSrcSel.Items.Add(PortString_ExtSrc1);
                externalSrcSel.Items.Add(PortString_ExtSrc2);
                externalSrcSel.Items.Add(PortString_ExtSrc3);
                externalSrcSel.Items.Add(PortString_ExtSrc4);
                externalSrcSel.Items.Add(PortString_None);
                configureExtSrcBtn.Enabled = true;
                // PortC and PortE are LO ports used only on dual-source hardware. A setup carried
                // over with one of them falls back to NONE here, so ExtSrcPort can find it in the
                // five-item list.
                if (Setup.LOSignal.Port == MixerPortSelection.PortC || Setup.LOSignal.Port == MixerPortSelection.PortE)
                    Setup.LOSignal.Port = MixerPortSelection.NONE;
                ExtSrcPort = Setup.LOSignal.Port;
            }
            else // dual source hardware
            {
                // Item selection index must match the enum value
                if (!bExternalPortsTestSetOn)
                {
                    externalSrcSel.Items.Add(PortString_Source1);   // 0
                    externalSrcSel.Items.Add(PortString_Source2);   // 1
                }
                else
                {
                    externalSrcSel.Items.Add(PortStringWithSrc_Port1);  // 0
                    externalSrcSel.Items.Add(PortStringWithSrc_Port2);  // 1
                    externalSrcSel.Items.Add(PortStringWithSrc_Port3);  // 2
                    externalSrcSel.Items.Add(PortStringWithSrc_Port4);  // 3
                    if (EnableModularBB)
                    {
                        externalSrcSel.Items.Add(PortString_ExtSrc1);   // 4
                        externalSrcSel.Items.Add(PortString_ExtSrc2);   // 5
                        externalSrcSel.Items.Add(PortString_ExtSrc3);   // 6
                        externalSrcSel.Items.Add(PortString_ExtSrc4);   // 7
                        externalSrcSel.Items.Add(PortString_None);      // 8
                    }
                }
                // The test-set case adds four extra port entries, plus five external-source
                // entries when modular broadband is on. Without the test set there are only the
                // two internal sources.
                if (EnableModularBB && bExternalPortsTestSetOn)
                {
                    // modular broadband diagram seems to only work in this configuration.
                    // Customer can manually choose See Mod SA correction with LO Port 7[Cndr] and
                    // B input source to be Port5[MBBExtSrc1].
                    configureExtSrcBtn.Enabled = false;
                }
                else
                {
                    configureExtSrcBtn.Enabled = false;
                }
                // The LO is placed on the source that is not driving the input side. Without the
                // test set, an input on PortA puts the LO on PortE, and any other input puts it on
                // PortC. The up converter tests IFSignal instead of RFSignal, because there the IF
                // is the input.
                if (!bExternalPortsTestSetOn)
                {
                    if (!UpConverter)
                    {
                        if (RFSignal.Port == MixerPortSelection.PortA)
                        {
                            Setup.LOSignal.Port = MixerPortSelection.PortE;
                        }
                        else
                        {
                            Setup.LOSignal.Port = MixerPortSelection.PortC;
                        }
                    }
                    else
                    {
                        if (IFSignal.Port == MixerPortSelection.PortA)
                        {
                            Setup.LOSignal.Port = MixerPortSelection.PortE;
                        }
                        else
                        {
                            Setup.LOSignal.Port = MixerPortSelection.PortC;
                        }
                    }
                }
                else // External Pwr is on....
                {
                    // With the test set on, the rule is keyed on Source1/Source2 instead. An input
                    // on either source puts the LO on PortC, and any other input puts it on PortE.
                    if (!UpConverter)
                    {
                        if (RFSignal.Port == MixerPortSelection.Source1 || RFSignal.Port == MixerPortSelection.Source2)
                        {
                            Setup.LOSignal.Port = MixerPortSelection.PortC;
                        }
                        else
                        {
                            Setup.LOSignal.Port = MixerPortSelection.PortE;
                        }
                    }
                    else
                    {
                        if (IFSignal.Port == MixerPortSelection.Source1 || IFSignal.Port == MixerPortSelection.Source2)
                        {
                            Setup.LOSignal.Port = MixerPortSelection.PortC;
                        }
                        else
                        {
                            Setup.LOSignal.Port = MixerPortSelection.PortE;
                        }
                    }
                }
                // Applying the chosen port selects the matching list item, which in turn fires
                // SelectedIndexChanged.
                ExtSrcPort = Setup.LOSignal.Port;
            }
            #endregion
        }
        #endregion
        #region Method_UpdateMixerPictureBoxMixerConfiguration1PowerSweepSetup
        protected void UpdateMixerPictureBox(bool UpConverter)
        {
            // MixerB is shown for up converters and MixerA for down converters. This replaces the
            // MixerA image set by the designer.
            if (UpConverter)
                mixerPictureBox.Image = Properties.Resources.MixerB;
            else
                mixerPictureBox.Image = Properties.Resources.MixerA;
        }
        #endregion
        #region Method_SetButtonOrComboSelectionVisibleMixerConfiguration1PowerSweepSetup
        private void SetButtonOrComboSelectionVisible(bool is4Port)
        {
            if (is4Port)
            {
                // One past PORT4 is used so that all four ports stay selectable and only the value
                // after PORT4 wraps to PORT1 in ValidatePort.
                MaxAvailPort = PortNumberEnum.PORT4 + 1;
                portR.Visible = false;
                portL.Visible = false;
                PortR4PComboBox.Visible = true;
                PortL4PComboBox.Visible = true;
            }
            else
            {
                // With PORT3 as the bound, an incremented button value that reaches PORT3 wraps to
                // PORT1, so the buttons only cycle over the lower ports.
                MaxAvailPort = PortNumberEnum.PORT3;
                portR.Visible = true;
                portL.Visible = true;
                PortR4PComboBox.Visible = false;
                PortL4PComboBox.Visible = false;
            }
        }
        #endregion
        #region Method_UpdatePortRSelectionTextMixerConfiguration1PowerSweepSetup
        private void UpdatePortRSelectionText(IMixerSignalSetup signal)
        {
            // Goes through RSrcPort so the 2-port and 4-port cases are handled in one place.
            RSrcPort = signal.Port;
        }
        #endregion
        #region Method_UpdatePortLSelectionTextMixerConfiguration1PowerSweepSetup
        private void UpdatePortLSelectionText(IMixerSignalSetup signal)
        {
            LSrcPort = signal.Port;
        }
        #endregion
        #region Method_updateBaseLocalVariablesMixerConfiguration1PowerSweepSetup
        // The member functions of the base class which could be broken into 
        // parts called in the constructor and virtual for the overloading
        protected override void updateBaseLocalVariables()
        {
            // The base values come first because everything below reads UpConverter, Setup,
            // Is4PortSystem and DualSourceArchitecture.
            base.updateBaseLocalVariables();
            UpdateMixerPictureBox(UpConverter);
            // This must run before the port and annotation updates because it may rewrite
            // Setup.LOSignal.Port, which is read again further down.
            SetLOportSelectItem();
            // Maximum is set before Value is assigned below, because NumericUpDown throws when
            // Value lies outside Minimum..Maximum.
            dataPointsPE.Maximum = Setup.GetMaxPointsAvailable();
            SetButtonOrComboSelectionVisible(Is4PortSystem);
            IMixerSignalSetup lOSignal = null;
            // The R side shows the input signal and the L side the output. For an up converter, R
            // is the IF and L the RF; for a down converter it is the reverse. The L frequency
            // label is filled from the output signal.
            if (UpConverter)
            {
                UpdatePortRSelectionText(Setup.IFSignal);
                UpdatePortLSelectionText(Setup.RFSignal);
                SetupRAnnotations(Setup.IFSignal);
                lOSignal = Setup.RFSignal;
                lFreqRange.Text = GetFreqString(lOSignal.StartFreq, lOSignal.StopFreq, lOSignal.CWFreq,
                                                Terminator.TerminatorType.Newline, MixerMode.LOsweptOnly, true, lOSignal.AutoMixerMode);
            }
            else
            {
                SetupRAnnotations(Setup.RFSignal);
                UpdatePortRSelectionText(Setup.RFSignal);
                UpdatePortLSelectionText(Setup.IFSignal);
                lOSignal = Setup.IFSignal;
                lFreqRange.Text = GetFreqString(lOSignal.StartFreq, lOSignal.StopFreq, lOSignal.CWFreq,
                                                Terminator.TerminatorType.Newline, MixerMode.LOsweptOnly, true, lOSignal.AutoMixerMode);
            }
            lOSignal = Setup.LOSignal;
            // Assigned again after SetLOportSelectItem so the combo matches the LO port currently
            // stored in Setup.
            ExtSrcPort = lOSignal.Port;
            SetupBAnnotations(lOSignal);
            // A stored point count above the Maximum set earlier would make this assignment throw.
            dataPointsPE.Value = Convert.ToDecimal(Setup.DataPoints);
            UpdateHarmonicLORatioLabel(Setup.LOSignal.Multiplier, Setup.LOSignal.Divisor, ref mByNLbl);
        }
        #endregion
        #region PowerSweepActions
        /// <summary>
        /// Fills the B (LO) side labels. Single-source hardware shows only the set power and
        /// frequency. Dual-source hardware also shows the effective power and the modular-broadband
        /// split.
        /// </summary>
        private void SetupBAnnotations(IMixerSignalSetup signal)
        {
            bool cwMode = GetPowerCwMode(signal);
            SetMixerPowerLabelVisible(true, BMixerPowerLabel);

            if (!DualSourceArchitecture)
            {
                BMixerPowerLabel.PowerValue = GetPwrString(signal.StartPwr, signal.StopPwr, signal.CwPower, Terminator.TerminatorType.Space, cwMode);

                bFreqRange.Text = GetFreqString(signal.StartFreq, signal.StopFreq, signal.CWFreq,
                    Terminator.TerminatorType.Newline, MixerMode.LOsweptOnly, true, signal.AutoMixerMode);
                BMixerPowerLabel.OnlyShowPowerLabel();
            }
            else
            {
                BMixerPowerLabel.PowerValue = GetPwrString(signal.StartPwr, signal.StopPwr, signal.CwPower, Terminator.TerminatorType.Space, cwMode);

                // The effective power is computed by passing each of start, stop and CW power
                // through GetEffectivePortPowerWithoutPwrCal for the LO port, then formatting them
                // the same way as the set power.
                BMixerPowerLabel.EffectivePowerValue = "Eff. Pwr: " + GetPwrString(GetEffectivePortPowerWithoutPwrCal(signal.Port, signal.StartPwr), GetEffectivePortPowerWithoutPwrCal(signal.Port, signal.StopPwr), GetEffectivePortPowerWithoutPwrCal(signal.Port, signal.CwPower), Terminator.TerminatorType.Space, cwMode);

                UpdateAnnotationsBasedOnModBB(signal, BMixerPowerLabel, cwMode, bFreqRange);
            }
        }

        /// <summary>
        /// Shared by the R and B sides. It picks which MixerPowerLabel panels are shown and always
        /// rewrites the given frequency label.
        /// </summary>
        private void UpdateAnnotationsBasedOnModBB(IMixerSignalSetup signal, MixerPowerLabel mLabel, bool cwMode, Label freqRange)
        {
            bool isAboveCondorFreqLimit = false;
            // IfContainsModBB sets isAboveCondorFreqLimit through the ref parameter. That flag
            // then decides whether only the above-breakpoint panel is shown.
            if (IfContainsModBB(ref isAboveCondorFreqLimit, signal.CWFreq, signal.CWFreq))
            {
                mLabel.PowerWithoutAttenPanelVisible = true;
                // The above-breakpoint panel uses its own start, stop and CW powers. Its effective
                // power also depends on the current channel's sweep type and channel number.
                mLabel.PowerValueWithoutAtten = GetPwrString(signal.StartPwrAboveCondorBreakPoint, signal.StopPwrAboveCondorBreakPoint, signal.CwPowerAboveCondorBreakPoint, Terminator.TerminatorType.Space, cwMode);
                mLabel.EffectivePowerValueWithoutAtten = "Eff. Pwr: " + GetPwrString(GetEffectiveStartPortPowerAbove54G(signal.Port, signal.StartPwrAboveCondorBreakPoint, CurrentApp.SweepType, CurrentApp.ChannelNumber), GetEffectiveStopPortPowerAbove54G(signal.Port, signal.StopPwrAboveCondorBreakPoint, CurrentApp.SweepType, CurrentApp.ChannelNumber), GetEffectiveSinglePortPowerAbove54G(signal.Port, signal.CwPowerAboveCondorBreakPoint, CurrentApp.SweepType, CurrentApp.ChannelNumber), Terminator.TerminatorType.Space, cwMode);

                if (isAboveCondorFreqLimit)
                {
                    mLabel.SetOnlyPowerWithoutAttenPanelToVisible();
                }
                else
                {
                    mLabel.SetVisible(true);
                    // The switch frequency is cast to int, so a fractional GHz value is truncated
                    // in the group label (for example, 54.5 becomes 54).
                    mLabel.UpdatePowerWithoutAttenGroupLabel((int)SystemControl.CondorSrcSwitchedFreqInGHz);
                }
            }
            else
            {
                // No modular broadband is involved, so only the normal power panel is shown.
                mLabel.SetOnlyPowerPanelToVisible();
            }
            freqRange.Text = GetFreqString(signal.StartFreq, signal.StopFreq, signal.CWFreq,
                Terminator.TerminatorType.Newline, MixerMode.LOsweptOnly, true, signal.AutoMixerMode);
        }

        private void SetMixerPowerLabelVisible(bool visible, MixerPowerLabel mLabel)
        {
            // The group label is refreshed before the visibility change, so it never appears with
            // stale text.
            mLabel.UpdatePowerWithoutAttenGroupLabel((int)SystemControl.CondorSrcSwitchedFreqInGHz);
            mLabel.SetVisible(visible);
        }

        /// <summary>
        /// Fills the R side. Unlike the B side, it always goes through
        /// UpdateAnnotationsBasedOnModBB and always sets the effective power, whatever the
        /// architecture.
        /// </summary>
        private void SetupRAnnotations(IMixerSignalSetup signal)
        {
            bool cwMode = GetPowerCwMode(signal);
            // The button text is set even on 4-port systems, where portR is hidden.
            portR.Text = GetMixerPortStr(signal.Port);
            SetMixerPowerLabelVisible(true, RMixerPowerLabel);
            RMixerPowerLabel.PowerValue = GetPwrString(signal.StartPwr, signal.StopPwr, signal.CwPower, Terminator.TerminatorType.Space, cwMode);

            RMixerPowerLabel.EffectivePowerValue = "Eff. Pwr: " + GetPwrString(GetEffectivePortPowerWithoutPwrCal(signal.Port, signal.StartPwr), GetEffectivePortPowerWithoutPwrCal(signal.Port, signal.StopPwr), GetEffectivePortPowerWithoutPwrCal(signal.Port, signal.CwPower), Terminator.TerminatorType.Space, cwMode);

            UpdateAnnotationsBasedOnModBB(signal, RMixerPowerLabel, cwMode, rFreqRange);
        }
        #endregion
        #region MethodOfValidateNumPointsMixerConfiguration1PowerSweepSetup
        private bool ValidateNumPoints()
        {
            bool isValid = true;
            // The limit comes from the dialog's GetMaxPointsAvailable, not from Setup. For
            // example, with a limit of 20001 points, 20001 passes and 20002 shows the error and
            // returns false.
            int maxNumPts = GetMaxPointsAvailable();
            int numPts = Convert.ToInt32(dataPointsPE.Value);
            if (numPts > maxNumPts)
            {
                isValid = false;
                MessageBox.Show("NumPoints exceeded maximum allowed.  Please try again.", "Too many auto selections", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return isValid;
        }
        #endregion
        #region MethodOfValidatePortSelectionMixerConfiguration1PowerSweepSetup
        private bool ValidatePortSelection()
        {
            bool isValid = true;
            // The uniqueness check runs first. A duplicate among R, L and LO returns at once with
            // its own message, before the source-pairing rules below.
            isValid = ValidatePortNotEqual(RSrcPort, LSrcPort, ExtSrcPort);
            if (!isValid)
            {
                MessageBox.Show("Port Setup is invalid.  All ports selected must be unique.  Please try again.", "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                if (Is4PortSystem && DualSourceArchitecture)
                {
                    string RTag = "RF";
                    string LTag = "IF";
                    string Tag = String.Empty;
                    // The tags name the signal shown on each side, so the message matches the
                    // diagram: R is RF and L is IF for a down converter, and swapped for an up
                    // converter.
                    if (UpConverter)
                    {
                        RTag = "IF";
                        LTag = "RF";
                    }
                    // When the LO is on PortC or PortI, both R and L must be on Source1 or
                    // Source2. Otherwise both must be on PortA or PortB. If both sides fail, Tag
                    // keeps the last one checked, so the message names the L-side signal.
                    if (ExtSrcPort == MixerPortSelection.PortC || ExtSrcPort == MixerPortSelection.PortI)
                    {
                        if (RSrcPort != MixerPortSelection.Source1 && RSrcPort != MixerPortSelection.Source2)
                        {
                            isValid = false;
                            Tag = RTag;
                        }
                        if (LSrcPort != MixerPortSelection.Source1 && LSrcPort != MixerPortSelection.Source2)
                        {
                            isValid = false;
                            Tag = LTag;
                        }
                        if (!isValid)
                        {
                            MessageBox.Show("Port Setup is invalid. Can't use duplicate driving source. When LO is set to Port1[Src1] or Port2[Src1], " + Tag + " must be set to Port 3 or Port 4.  Please try again.", "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (RSrcPort != MixerPortSelection.PortA && RSrcPort != MixerPortSelection.PortB)
                        {
                            isValid = false;
                            Tag = RTag;
                        }
                        if (LSrcPort != MixerPortSelection.PortA && LSrcPort != MixerPortSelection.PortB)
                        {
                            isValid = false;
                            Tag = LTag;
                        }
                        if (!isValid)
                        {
                            MessageBox.Show("Port Setup is invalid.  Can't use duplicate driving source. When LO is set to Port3[Src2] or Port4[Src2] " + Tag + " must be set to Port 1 or Port 2.  Please try again.", "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                return true;
            }
        }        
        #endregion
        #region MethodOfPerformValidationAndUpdateMTMixerConfiguration1PowerSweepSetup
        /// <summary>
        /// Nothing is written to Setup unless every check passes. A failure leaves Setup as it was
        /// and returns false.
        /// </summary>
        private bool PerformValidationAndUpdateMT()
        {
            bool isValidated = false;
            bool valid = true;
            valid = ValidatePortSelection();
            if (valid)
            {
                //Is4PortSystem is true, means we will assign the top 4 port selection to RR, LL and BB
                //Is4PortSystem is false, means the bottom 2 port will be assigned to RR, LL and BB
                AssignAppropriateMixerPort();
                // Because of && short-circuiting, the point count is only checked once the
                // external source check passes, so at most one error box appears.
                if (ValidateExternalSrcAvailable(BPortSelection) && ValidateNumPoints())
                {
                    if (UpConverter)
                    {
                        Setup.IFSignal.Port = RPortSelection;
                        Setup.RFSignal.Port = LPortSelection;
                    }
                    else
                    {
                        Setup.RFSignal.Port = RPortSelection;
                        Setup.IFSignal.Port = LPortSelection;
                    }
                    // After all ports and the point count are stored, ReconfigureSetup is called
                    // on the updated Setup.
                    Setup.LOSignal.Port = BPortSelection;
                    Setup.DataPoints = Convert.ToInt32(dataPointsPE.Value);
                    Setup.ReconfigureSetup();
                    isValidated = true;
                }
                else
                {
                    isValidated = false;
                }
            }
            return isValidated;
        }
        #endregion
        #region Event_okButton_ClickMixerConfiguration1PowerSweepSetup
        private void okButton_Click(object sender, EventArgs e)
        {
            // The dialog stays open on failed validation, so the user can fix the input after the
            // error box.
            if (PerformValidationAndUpdateMT())
            {
                this.Close();
            }
        }
        #endregion
        #region PropertyOfPortItemLMixerConfiguration1PowerSweepSetup
        /// <summary>
        /// Wraps a value equal to MaxAvailPort to PORT1. Any other value passes through unchanged.
        /// </summary>
        private PortNumberEnum ValidatePort(PortNumberEnum p)
        {
            PortNumberEnum val = p;
            if (p == MaxAvailPort)
                val = PortNumberEnum.PORT1;
            return val;
        }

        /// <summary>
        /// The defaults put R on PORT1 and L on PORT2, so the two buttons start out distinct.
        /// </summary>
        private PortNumberEnum portIVal = PortNumberEnum.PORT1;
        private PortNumberEnum PortIVal
        {
            get
            {
                return portIVal;
            }
            set
            {
                // The wrap is applied before text and colour, so the button always shows the
                // stored value.
                portIVal = ValidatePort(value);
                portR.Text = GetPortStr(portIVal);
                Color c = GetPortColor(portIVal);
                portR.BackColor = c;
            }
        }
        #endregion
        #region PropertyOfPortItemJMixerConfiguration1PowerSweepSetup
        private PortNumberEnum portJVal = PortNumberEnum.PORT2;
        private PortNumberEnum PortJVal
        {
            get
            {
                return portJVal;
            }
            set
            {
                portJVal = ValidatePort(value);
                portL.Text = GetPortStr(portJVal);
                Color c = GetPortColor(portJVal);
                portL.BackColor = c;
            }
        }
        #endregion
        #region MethodOfChangeLOWithTwoSource
        private void ChangeLO_DualSrcArchit()
        {
            // Keeps the LO on the other source than the R port. Without the test set, R on PORT1
            // puts the LO on PortE and any other R port puts it on PortC; the PortC/PortE handling
            // in externalSrcSel_SelectedIndexChanged agrees with this, so that handler does not
            // move the R port again.
            if (DualSourceArchitecture)
            {
                // We have dual source only when external pwr is not used, even in 
                // mod bb. However, for Port selection, we may also switch the LO port based 
                // on SystemControl.Configuration.IsExternalPortsTestSetOn or not.
                if (!SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    if (PortIVal == PortNumberEnum.PORT1)
                    {
                        ExtSrcPort = MixerPortSelection.PortE; 
                    }
                    else
                    {
                        ExtSrcPort = MixerPortSelection.PortC;
                    }
                }
                else
                {
                    // With the test set on, the LO is only moved when it does not already fit the
                    // R port: R on PORT3 or PORT4 needs PortC or PortI, and R on PORT1 or PORT2
                    // needs PortE or PortJ.
                    MixerPortSelection newPort = GetInternalSrcMixerPort(externalSrcSel.SelectedIndex); // This depends on externalSrcSel.SelectIndex which need to be set first
                    if ((PortIVal == PortNumberEnum.PORT3 || PortIVal == PortNumberEnum.PORT4) &&
                        (newPort != MixerPortSelection.PortC && newPort != MixerPortSelection.PortI))
                    {
                        ExtSrcPort = MixerPortSelection.PortC;
                    }
                    else if ((PortIVal == PortNumberEnum.PORT1 || PortIVal == PortNumberEnum.PORT2) &&
                        (newPort != MixerPortSelection.PortE && newPort != MixerPortSelection.PortJ))
                    {
                        ExtSrcPort = MixerPortSelection.PortE;
                    }
                }
            }
        }
        #endregion
        #region MethodOfChangePortIMixerConfiguration1PowerSweepSetup
        private void ChangePortI()
        {
            // The increment goes through PortIVal's setter, so reaching MaxAvailPort wraps to
            // PORT1 before the collision test.
            PortIVal += 1;
            // If R now equals L, L is pushed one further, and its own setter may wrap it. For
            // example, with MaxAvailPort at PORT3, R going from PORT1 to PORT2 onto L at PORT2
            // pushes L to PORT3, which wraps to PORT1.
            if (IsExternalTestSetOffOrEnableFourPortMixer && PortJVal == PortIVal)
            {
                PortJVal = portIVal + 1;
            }            
        }
        #endregion
        #region MixerConfiguration1PowerSweepSetupPortButtonClick
        //  Port Button Click
        private void portI_Click(object sender, EventArgs e)
        {
            // The port is changed first because ChangeLO_DualSrcArchit reads the new PortIVal.
            ChangePortI();
            ChangeLO_DualSrcArchit();
        }
        #endregion
        #region MethodOfChangePortJMixerConfiguration1PowerSweepSetup
        private void ChangePortJ()
        {
            // Mirrors ChangePortI, but moves L and pushes R out of the way on a collision.
            PortJVal += 1;
            if (IsExternalTestSetOffOrEnableFourPortMixer && PortJVal == PortIVal)
            {
                PortIVal = portJVal + 1;
            }
        }
        #endregion
        #region MixerConfiguration1PowerSweepSetupPortButtonClick2
        private void portJ_Click(object sender, EventArgs e)
        {
            // As in portI_Click, the LO is adjusted after the port. Note that
            // ChangeLO_DualSrcArchit only looks at the R port.
            ChangePortJ();
            ChangeLO_DualSrcArchit();
        }
        #endregion
        #region MixerConfiguration1PowerSweepSetupActionSelections
        private void configureExtSrcBtn_Click(object sender, EventArgs e)
        {
            // The dialog is hidden while the external source dialog is shown modally, and shown
            // again when that dialog closes.
            this.Visible = false;
            DialogResult res = DialogResult.None;
            ConfigureExtSrcDlg dlg = new ConfigureExtSrcDlg(SystemControl.GpibSetup);
            res = dlg.ShowDialog();
            this.Visible = true;
        }

        private void configureFreqBtn_Click(object sender, EventArgs e)
        {
            // The current choices are validated and written to Setup first, so the frequency
            // sub-dialog starts from the updated setup.
            if (PerformValidationAndUpdateMT())
            {
                this.Visible = false;
                // With the LO set to NONE there is no B side, so the variant of the frequency
                // dialog without it is opened.
                if (Setup.LOSignal.Port != MixerPortSelection.NONE)
                {
                    subDialogName = "MixerFrequencySweepFrequencySetup";
                }
                else
                {
                    subDialogName = "MixerFrequencySweepFrequencySetupNoBSide";
                }
                changeDialog_Click(sender, e);
                this.Visible = true;
            }
        }
        #endregion
        #region MethodOfAssignAppropriateMixerPort
        private void AssignAppropriateMixerPort()
        {
            // Copies the current R, L and LO choices into the base-class selections that
            // PerformValidationAndUpdateMT then writes into Setup.
            RPortSelection = RSrcPort;
            LPortSelection = LSrcPort;
            BPortSelection = ExtSrcPort;
        }
        #endregion
        #region MixerConfiguration1PowerSweepSelection
        private void configurePwrBtn_Click(object sender, EventArgs e)
        {
            // Validates and commits before opening the power sub-dialog, as the frequency button
            // does.
            if (PerformValidationAndUpdateMT())
            {
                AssignAppropriateMixerPort();
                this.Visible = false;
                subDialogName = "MixerPowerSweepPowerSetup";
                changeDialog_Click(sender, e);
                this.Visible = true;
            }
        }
        #endregion
        #region MethodOfMixerConfiguration1PowerSweepSetupTextChangeMixerConfiguration1PowerSweepSetup
        private void externalSrcSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Read once, so every check below sees the same port even if later steps change the
            // selection.
            MixerPortSelection extSrcPort = ExtSrcPort;
            // NONE hides the whole B side, including the M/N ratio label.
            if (extSrcPort == MixerPortSelection.NONE)
            {
                bFreqRange.Visible = false;
                BMixerPowerLabel.Visible = false;
                mByNLbl.Visible = false;
            }
            else
            {
                // External sources show only the set power. Internal ports show the normal power
                // panel.
                if (IsExternalSrcPort(extSrcPort))
                {
                    BMixerPowerLabel.OnlyShowPowerLabel();
                }
                else
                {
                    BMixerPowerLabel.SetOnlyPowerPanelToVisible();
                } 
                bFreqRange.Visible = true;
                UpdateHarmonicLORatioLabel(Setup.LOSignal.Multiplier, Setup.LOSignal.Divisor, ref mByNLbl);
            }

            // For dual souce 
            if (DualSourceArchitecture)
            {
                // Without the test set, an LO on PortC needs R on PORT2, and an LO on PortE needs
                // R on PORT1. If that does not hold, R is advanced once; on a 2-port system that
                // switches it between PORT1 and PORT2 when PORT2's successor wraps.
                if (!SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    if ((extSrcPort == MixerPortSelection.PortC && PortIVal != PortNumberEnum.PORT2) ||
                        (extSrcPort == MixerPortSelection.PortE && PortIVal != PortNumberEnum.PORT1))
                    {
                        ChangePortI();                        
                    }
                }
            }
            // The point limit is read from Setup again after each LO change.
            dataPointsPE.Maximum = Setup.GetMaxPointsAvailable();
        }
        #endregion

        private void mixerDiagramPanel_Paint(object sender, PaintEventArgs e)
        {
            // The border style is set again on every paint before the outline is drawn over the
            // client area.
            mixerDiagramPanel.BorderStyle = BorderStyle.FixedSingle;
            int thickness = 1;
            using (Pen p = new Pen(Color.Black, thickness))
            {
                // Width and height are reduced by the pen thickness because DrawRectangle covers
                // one extra pixel on the right and bottom. For example, a 650-pixel-wide client
                // area gives a width of 649, which spans x = 0 to 649.
                e.Graphics.DrawRectangle(p, new Rectangle(0, 0, mixerDiagramPanel.ClientSize.Width - thickness, mixerDiagramPanel.ClientSize.Height - thickness));
            }
        }
    }
}
