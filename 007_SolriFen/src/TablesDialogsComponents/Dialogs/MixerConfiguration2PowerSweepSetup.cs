/*
 * Lets the user choose which ports drive the R, L and LO (B) sides of a mixer for a compression
 * power sweep, shows power and frequency annotations for each side, and writes the result back to
 * Setup. updateBaseLocalVariables fills every control from Setup: mixer picture, LO combo items,
 * R/L buttons or 4-port combos, annotations and the point count. Clicking the R or L button steps
 * its port value and may move the LO choice. Changing the LO combo updates BPortSelection, the B
 * annotations and, in some dual-source cases, the R port. OK, Set Frequency and Set Power all pass
 * through PerformValidationAndUpdateMT, which validates, copies the selections into the base
 * selection properties and then into Setup, and calls ReconfigureSetup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using SolriFen.TablesDialogsComponents.DialogItems;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Derived from MixerBaseDlg, which supplies Setup, SystemControl, the architecture flags, the
    /// R/L/B selection properties and the port string and index mapping helpers used throughout.
    /// </summary>
    public class MixerConfiguration2PowerSweepSetup : MixerBaseDlg
    {

        /// <summary>
        /// Port shown on the R button when the system is not 4-port. The RSrcPort setter writes
        /// this field directly, which skips the wrap in ValidatePort and the colour update that the
        /// PortIVal setter applies.
        /// </summary>
        private PortNumberEnum portIVal = PortNumberEnum.PORT_I;
        /// <summary>
        /// Port shown on the L button when not 4-port; LSrcPort writes it directly in the same way.
        /// </summary>
        private PortNumberEnum portJVal = PortNumberEnum.PORT_J;
        /// <summary>
        /// Upper bound for the button cycling. ValidatePort turns a value equal to it back into
        /// PORT_I. SetButtonOrComboSelectionVisible sets it to PORT_D on 4-port systems and PORT_K
        /// otherwise.
        /// </summary>
        private PortNumberEnum maxAvailPort = PortNumberEnum.PORT_K;
        private PortNumberEnum MaxAvailPort
        {
            get
            {
                return maxAvailPort;
            }
            set
            {
                maxAvailPort = value;
            }
        }

        public MixerConfiguration2PowerSweepSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The LO port taken from the selected combo index. Dual-source systems use the
        /// internal-source index mapping and others use the external one, so the order of items
        /// added in SetLOportSelectItem is what these lookups see. The setter sets Text and then
        /// SelectedIndex. A change of SelectedIndex raises SelectedIndexChanged, so assigning this
        /// property can run externalSrcSel_SelectedIndexChanged.
        /// </summary>
        private MixerPortSelection ExtSrcPort
        {
            get
            {
                if (DualSourceArchitecture)
                    return GetInternalSrcMixerPort(externalSrcSel.SelectedIndex);
                else
                    return GetExternalSrcMixerPort(externalSrcSel.SelectedIndex);
            }
            set
            {
                externalSrcSel.Text = GetMixerPortStr(value);

                if (!DualSourceArchitecture)
                {
                    externalSrcSel.SelectedIndex = GetExternalSrcSelectedIndex(value);
                }
                else
                {
                    externalSrcSel.SelectedIndex = GetInternalSrcSelectedIndex(value);
                }               
            }
        }
        /// <summary>
        /// The R-side port. On 4-port systems it comes from PortR4PComboBox's index, otherwise from
        /// PortIVal. Whichever control Is4PortSystem picks is the one read and written, so it must
        /// match the control made visible by SetButtonOrComboSelectionVisible.
        /// </summary>
        private MixerPortSelection RSrcPort
        {
            get
            {
                if (Is4PortSystem)
                {
                    return GetPortMixerPort(PortR4PComboBox.SelectedIndex);
                }
                else
                {
                    return ConvertPortNumToMixerPort(PortIVal);
                }
                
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
                    portIVal = TranslateMixerPortToPortNum(value);
                    portR.Text = GetMixerPortStr(value);
                }
            }

        }

        /// <summary>
        /// Mirror of RSrcPort for the L side, backed by PortL4PComboBox or portJVal/portL.
        /// </summary>
        private MixerPortSelection LSrcPort
        {
            get
            {
                if (Is4PortSystem)
                {
                    return GetPortMixerPort(PortL4PComboBox.SelectedIndex);
                }
                else
                {
                    return ConvertPortNumToMixerPort(PortJVal);
                }
                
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
                    portJVal = TranslateMixerPortToPortNum(value);
                    portL.Text = GetMixerPortStr(value);
                }
            }
        }

        /// <summary>
        /// Rebuilds the LO combo items for the current architecture and picks the LO port. In
        /// dual-source mode it derives the LO port from the R-side signal's port and stores it
        /// straight into Setup.LOSignal.Port when the dialog loads, before OK is pressed.
        /// </summary>
        private void SetLOportSelectItem()
        {
            bool IsExternalPortsTestSet = SystemControl.Configuration.IsExternalPortsTestSetOn;
            // Clearing first keeps repeated calls from piling up duplicate entries.
            externalSrcSel.Items.Clear();
            if (!DualSourceArchitecture)
            {
                externalSrcSel.Items.Add(PortString_ExtSrc1);
                externalSrcSel.Items.Add(PortString_ExtSrc2);
                externalSrcSel.Items.Add(PortString_ExtSrc3);
                externalSrcSel.Items.Add(PortString_ExtSrc4);
                externalSrcSel.Items.Add(PortString_None);
                configureExtSrcBtn.Enabled = true;

                // In single-source mode, either hybrid-extension value stored in Setup is replaced
                // by SRC_Hybrid before it is selected. The replacement is written into Setup as
                // well as the combo.
                if (Setup.LOSignal.Port == MixerPortSelection.SRC1_SRC3_HybExt || Setup.LOSignal.Port == MixerPortSelection.SRC2_SRC4_HybExt)
                    Setup.LOSignal.Port = MixerPortSelection.SRC_Hybrid;
                ExtSrcPort = Setup.LOSignal.Port;
            }
            else
            {
                // Without the external ports test set only two source entries are offered. With
                // it, four port entries are offered, and the external-source and None entries are
                // appended only when EnableModularBB is set.
                if (!IsExternalPortsTestSet)
                {
                    externalSrcSel.Items.Add(PortString_Source1);
                    externalSrcSel.Items.Add(PortString_Source2);
                }
                else
                {
                    externalSrcSel.Items.Add(PortStringWithSrc_Port1);
                    externalSrcSel.Items.Add(PortStringWithSrc_Port2);
                    externalSrcSel.Items.Add(PortStringWithSrc_Port3);
                    externalSrcSel.Items.Add(PortStringWithSrc_Port4);
                    if (EnableModularBB)
                    {
                        externalSrcSel.Items.Add(PortString_ExtSrc1);
                        externalSrcSel.Items.Add(PortString_ExtSrc2);
                        externalSrcSel.Items.Add(PortString_ExtSrc3);
                        externalSrcSel.Items.Add(PortString_ExtSrc4);
                        externalSrcSel.Items.Add(PortString_None);
                    }
                }

                // In dual-source mode the Configure External Sources button is enabled only when
                // both the modular option and the test set are on.
                if (EnableModularBB && IsExternalPortsTestSet)
                {
                    configureExtSrcBtn.Enabled = true;
                }
                else
                {
                    configureExtSrcBtn.Enabled = false;
                }

                // The LO port is picked from the R-side signal: RF for a down-converter, IF for an
                // up-converter. Without the test set, SRC_Port1 on that signal gives
                // SRC2_SRC4_HybExt and any other port gives SRC1_SRC3_HybExt. With the test set,
                // SRC_Port3 or SRC_Port4 gives SRC1_SRC3_HybExt and anything else gives
                // SRC2_SRC4_HybExt.
                if (!IsExternalPortsTestSet)
                {
                    if (!UpConverter)
                    {
                        if (RFSignal.Port == MixerPortSelection.SRC_Port1)
                        {
                            Setup.LOSignal.Port = MixerPortSelection.SRC2_SRC4_HybExt;
                        }
                        else
                        {
                            Setup.LOSignal.Port = MixerPortSelection.SRC1_SRC3_HybExt;
                        }
                    }
                    else
                    {
                        if (IFSignal.Port == MixerPortSelection.SRC_Port1)
                        {
                            Setup.LOSignal.Port = MixerPortSelection.SRC2_SRC4_HybExt;
                        }
                        else
                        {
                            Setup.LOSignal.Port = MixerPortSelection.SRC1_SRC3_HybExt;
                        }
                    }
                }
                else
                {
                    if (!UpConverter)
                    {
                        if (RFSignal.Port == MixerPortSelection.SRC_Port3 || RFSignal.Port == MixerPortSelection.SRC_Port4)
                        {
                            Setup.LOSignal.Port = MixerPortSelection.SRC1_SRC3_HybExt;
                        }
                        else
                        {
                            Setup.LOSignal.Port = MixerPortSelection.SRC2_SRC4_HybExt;
                        }
                    }
                    else
                    {
                        if (IFSignal.Port == MixerPortSelection.SRC_Port3 || IFSignal.Port == MixerPortSelection.SRC_Port4)
                        {
                            Setup.LOSignal.Port = MixerPortSelection.SRC1_SRC3_HybExt;
                        }
                        else
                        {
                            Setup.LOSignal.Port = MixerPortSelection.SRC2_SRC4_HybExt;
                        }
                    }
                }
                // Selects the combo entry for the chosen LO port, which can fire the combo's
                // change handler.
                ExtSrcPort = Setup.LOSignal.Port;
            }
        }

        protected void UpdateMixerPictureBox(bool UpConverter)
        {
            //True if MixerB picture
            if (UpConverter)
                mixerPictureBox.Image = Properties.Resources.MixerB;
            else //False if MixerA picture
                mixerPictureBox.Image = Properties.Resources.MixerA;
        }

        /// <summary>
        /// Replaces the designer placeholder text: the swept side is IF for an up-converter and RF
        /// otherwise, matching which signal sits on the R side.
        /// </summary>
        protected void UpdateAvailMeas()
        {
            AvailMeasurementtextBox.Clear();
            if (UpConverter)
            {
                AvailMeasurementtextBox.Text = "Compression (Pout versus Pin, swept IF)";
            }
            else
            {
                AvailMeasurementtextBox.Text = "Compression (Pout versus Pin, swept RF)";
            }
        }

        // Handles 4-port selection
        private void SetButtonOrComboSelectionVisible(bool is4Port)
        {
            // On 4-port systems the combos replace the buttons and the cycling limit drops to
            // PORT_D; otherwise the buttons return with PORT_K as the limit.
            if (is4Port)
            {
                MaxAvailPort = PortNumberEnum.PORT_D;
                this.portR.Visible = false;
                this.portL.Visible = false;
                this.PortR4PComboBox.Visible = true;
                this.PortL4PComboBox.Visible = true;
            }
            else
            {                
                this.MaxAvailPort = PortNumberEnum.PORT_K;
                this.portR.Visible = true;
                this.portL.Visible = true;
                this.PortR4PComboBox.Visible = false;
                this.PortL4PComboBox.Visible = false;
            }
        }

        /// <summary>
        /// Goes through the RSrcPort setter, so on non-4-port systems it updates portIVal and the R
        /// button text without changing its colour.
        /// </summary>
        private void UpdatePortRSelectionText(IMixerSignalSetup signal)
        {             
            RSrcPort = signal.Port;
        }

        /// <summary>
        /// Same as UpdatePortRSelectionText for the L side through LSrcPort.
        /// </summary>
        private void UpdatePortLSelectionText(IMixerSignalSetup signal)
        {
            LSrcPort = signal.Port;
        }

        /// <summary>
        /// Refreshes every control from Setup. SetLOportSelectItem runs before the ports are shown
        /// because it reads the R-side signal ports to choose the LO entry, and it may already
        /// rewrite Setup.LOSignal.Port.
        /// </summary>
        protected override void updateBaseLocalVariables()
        {
            base.updateBaseLocalVariables();

            // Update Mixer Image & configure LO option 
            UpdateMixerPictureBox(UpConverter);
            SetLOportSelectItem();
            UpdateAvailMeas();
            // Maximum is set before dataPointsPE.Value further down, because NumericUpDown throws
            // if Value is assigned outside Minimum to Maximum.
            dataPointsPE.Maximum = Setup.GetMaxPointsAvailable();

            //If 4-Port Switch is Configured, show 4 Port Combo box
            SetButtonOrComboSelectionVisible(Is4PortSystem);

            //Update Mixer Port and their annotations
            IMixerSignalSetup ifSignal = null;
            // Up-converter: the R side shows the IF signal and the L side the RF signal.
            // Down-converter: the reverse. The local ifSignal holds whichever signal sits on the L
            // side, and lFreqRange shows that signal's frequency.
            if (UpConverter)
            {
                //RFport
                UpdatePortRSelectionText(Setup.IFSignal);
                UpdatePortLSelectionText(Setup.RFSignal);
                SetupRAnnotations(Setup.IFSignal);
                ifSignal = Setup.RFSignal;
                lFreqRange.Text = GetFreqString(ifSignal.StartFreq, ifSignal.StopFreq, ifSignal.CWFreq, Terminator.TerminatorType.GHZ, AC_MiddleTierPublic.MTEnum.MixerMode.Fixed, true, ifSignal.AutoMixerMode);
            }
            else
            {
                //RFport
                SetupRAnnotations(Setup.RFSignal);
                UpdatePortRSelectionText(Setup.RFSignal);
                UpdatePortLSelectionText(Setup.IFSignal);


                ifSignal = Setup.IFSignal;
                lFreqRange.Text = GetFreqString(ifSignal.StartFreq, ifSignal.StopFreq, ifSignal.CWFreq, Terminator.TerminatorType.GHZ, AC_MiddleTierPublic.MTEnum.MixerMode.Fixed, true, ifSignal.AutoMixerMode);
            }
            // The local is reused for the LO signal. Selecting its port through ExtSrcPort may
            // trigger externalSrcSel_SelectedIndexChanged before the B annotations are drawn
            // below.
            ifSignal = Setup.LOSignal;
            ExtSrcPort = ifSignal.Port;
            SetupBAnnotations(ifSignal);

            // Convert.ToDecimal of the stored point count. It must not exceed the Maximum set
            // above, or the assignment throws.
            dataPointsPE.Value = Convert.ToDecimal(Setup.DataPoints);

            // Passed by ref so the helper can update the label's text and visibility from the LO
            // multiplier and divisor.
            UpdateHarmonicLORatioLabel(Setup.LOSignal.Multiplier, Setup.LOSignal.Divisor, ref mByNLbl);
        }

        /// <summary>
        /// Fills the LO-side power label and frequency text. A hybrid LO hides the label. An
        /// external-source port shows the power label alone. Single-source systems show plain power
        /// and frequency. Dual-source systems add an effective power and hand off to
        /// UpdateAnnotationsBasedOnModBB, which also writes bFreqRange.
        /// </summary>
        private void SetupBAnnotations(IMixerSignalSetup signal)
        {

            // The same cwMode is passed to every GetPwrString call below, so all strings for this
            // signal use one mode.
            bool cwMode = GetPowerCwMode(signal);          

            // The label is first refreshed and shown, then the branches below hide or narrow it.
            SetMixerPowerLabelVisible(true, BMixerPowerLabel);
            //Hide the power annotation if it is Hybrid
            if (signal.Port == MixerPortSelection.SRC_Hybrid)
            {
                BMixerPowerLabel.SetVisible(false);
            }
            else
            {
                // Only display the power label for the port
                if (IsExternalSrcPort(signal.Port))
                {
                    BMixerPowerLabel.OnlyShowPowerLabel();
                }
                if (!DualSourceArchitecture)
                {
                    // Update the power.
                    BMixerPowerLabel.PowerValue = GetPwrString(signal.StartPwr,
                                    signal.StopPwr, signal.CwPower, Terminator.TerminatorType.DBM, cwMode);

                    bFreqRange.Text = GetFreqString(signal.StartFreq, signal.StopFreq, signal.CWFreq, Terminator.TerminatorType.GHZ,
                        AC_MiddleTierPublic.MTEnum.MixerMode.Fixed, true, signal.AutoMixerMode);

                    // Applied again after the values are set, so in single-source mode the label
                    // ends in power-label-only mode whatever the port.
                    BMixerPowerLabel.OnlyShowPowerLabel();
                }
                else
                {
                    BMixerPowerLabel.PowerValue = GetPwrString(signal.StartPwr,
                                    signal.StopPwr, signal.CwPower, Terminator.TerminatorType.DBM, cwMode);

                    // Effective power passes start, stop and CW power through
                    // GetEffectivePortPowerWithoutPwrCal for this port. The note on the form says
                    // power cals and offsets are not included.
                    BMixerPowerLabel.EffectivePowerValue =
                        "Eff. Pwr: " + GetPwrString(
                                                        GetEffectivePortPowerWithoutPwrCal(signal.Port, signal.StartPwr),
                                                        GetEffectivePortPowerWithoutPwrCal(signal.Port, signal.StopPwr),
                                                        GetEffectivePortPowerWithoutPwrCal(signal.Port, signal.CwPower),
                                                        Terminator.TerminatorType.DBM, cwMode
                                                    );

                    UpdateAnnotationsBasedOnModBB(signal, BMixerPowerLabel, cwMode, bFreqRange);
                }
            }
        }

        /// <summary>
        /// Refreshes the second power group's caption from the system's switched frequency, then
        /// sets visibility. If that frequency has a fraction, the int cast drops it, so 26.5 would
        /// appear as 26.
        /// </summary>
        private void SetMixerPowerLabelVisible(bool visible, MixerPowerLabel mLabel)
        {
            mLabel.UpdatePowerWithoutAttenGroupLabel((int)SystemControl.CondorSrcSwitchedFreqInGHz);

            mLabel.SetVisible(visible);
        }

        /// <summary>
        /// IfContainsModBB decides whether the second power panel applies and reports through the
        /// ref flag whether only that panel should show. When it applies, the panel gets the
        /// above-break-point start, stop and CW powers plus their effective values, computed with
        /// the current app's sweep type and channel number. When it doesn't, only the main power
        /// panel is shown. The frequency text is set on every path.
        /// </summary>
        private void UpdateAnnotationsBasedOnModBB(IMixerSignalSetup signal, MixerPowerLabel mLabel, bool cwMode, Label freqRange)
        {
            bool accessSubBand = false;

            if (IfContainsModBB(ref accessSubBand, signal.CWFreq, signal.CWFreq))
            {
                mLabel.PowerWithoutAttenPanelVisible = true;
                mLabel.PowerValueWithoutAtten = GetPwrString(signal.StartPwrAboveCondorBreakPoint,
                                                            signal.StopPwrAboveCondorBreakPoint, signal.CwPowerAboveCondorBreakPoint,
                                                            Terminator.TerminatorType.DBM, cwMode);
                mLabel.EffectivePowerValueWithoutAtten =
                    "Eff. Pwr: " + GetPwrString(
                                                    GetEffectiveStartPortPowerAbove54G(signal.Port, signal.StartPwrAboveCondorBreakPoint, CurrentApp.SweepType, CurrentApp.ChannelNumber),
                                                    GetEffectiveStopPortPowerAbove54G(signal.Port, signal.StopPwrAboveCondorBreakPoint, CurrentApp.SweepType, CurrentApp.ChannelNumber),
                                                    GetEffectiveSinglePortPowerAbove54G(signal.Port, signal.CwPowerAboveCondorBreakPoint, CurrentApp.SweepType, CurrentApp.ChannelNumber),
                                                    Terminator.TerminatorType.DBM, cwMode
                                                );

                // accessSubBand set: only the second panel shows. Otherwise its caption is
                // refreshed and both panels are made visible.
                if (accessSubBand)
                {
                    // Hide the power panel, and access subband info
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
                mLabel.SetOnlyPowerPanelToVisible();
            }
            freqRange.Text = GetFreqString(signal.StartFreq, signal.StopFreq, signal.CWFreq, Terminator.TerminatorType.GHZ,
                                                    AC_MiddleTierPublic.MTEnum.MixerMode.Fixed, true, signal.AutoMixerMode);
        }

        /// <summary>
        /// Fills the R-side label and portR text from the given signal. portR.Text is written even
        /// on 4-port systems, where the button is hidden. For a hybrid port it does not stop after
        /// hiding the label: the power strings and the UpdateAnnotationsBasedOnModBB step still
        /// run.
        /// </summary>
        private void SetupRAnnotations(IMixerSignalSetup signal)
        {
            bool cwMode = GetPowerCwMode(signal);

            // Set the port picture label
            portR.Text = GetMixerPortStr(signal.Port);
            SetMixerPowerLabelVisible(true, RMixerPowerLabel);
            //Hide the power annotation if it is Hybrid
            if (signal.Port == MixerPortSelection.SRC_Hybrid)
            {
                RMixerPowerLabel.SetVisible(false);
            }
            // Only display the power label for the port
            if (IsExternalSrcPort(signal.Port))
            {
                RMixerPowerLabel.OnlyShowPowerLabel();
            }
            // Update the power.
            RMixerPowerLabel.PowerValue = GetPwrString(signal.StartPwr,
                            signal.StopPwr, signal.CwPower, Terminator.TerminatorType.DBM, cwMode);
            RMixerPowerLabel.EffectivePowerValue =
                "Eff. Pwr: " + GetPwrString(
                                                GetEffectivePortPowerWithoutPwrCal(signal.Port, signal.StartPwr),
                                                GetEffectivePortPowerWithoutPwrCal(signal.Port, signal.StopPwr),
                                                GetEffectivePortPowerWithoutPwrCal(signal.Port, signal.CwPower),
                                                Terminator.TerminatorType.DBM, cwMode
                                            );

            UpdateAnnotationsBasedOnModBB(signal, RMixerPowerLabel, cwMode, rFreqRange);
        }

        /// <summary>
        /// The limit comes from the base GetMaxPointsAvailable. The check is strict, so with a
        /// limit of 201, 201 points passes and 202 shows the message and returns false.
        /// </summary>
        private bool ValidateNumPoints()
        {
            bool valid = true;
            int maxPointsAvailable = GetMaxPointsAvailable();
            int numPoints = Convert.ToInt32(dataPointsPE.Value);
            if (numPoints > maxPointsAvailable)
            {
                valid = false;
                MessageBox.Show("NumPoints exceeded maximum allowed.  Please try again.", "Too many auto selections",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return valid;
        }

        /// <summary>
        /// Skipped in simulation mode. Otherwise, when the LO is an external source, it queries
        /// that instrument and fails if it reports off. BPortSelection must already be current,
        /// which is why PerformValidationAndUpdateMT calls AssignAppropriateMixerPort first.
        /// </summary>
        private bool ValidateExternalSrcAvailable()
        {
            bool valid = true;
            
            if ( !SystemControl.IsSimulationMode  )
            {
                // A range check on enum order, so every value declared between SRC_ExtSrc1 and
                // SRC_ExtSrc4 counts as an external source.
                if ( BPortSelection >= MixerPortSelection.SRC_ExtSrc1 && BPortSelection <= MixerPortSelection.SRC_ExtSrc4)
                {
                    ExtSrcEnum extSrcNum = GetExtSrcNum(BPortSelection) ;
                    SystemControl.ExternalSrcs[extSrcNum].QueryExtSrcInfo();
                    if ( !SystemControl.ExternalSrcs[extSrcNum].IsOn )
                    {	
                        valid = false;
                        MessageBox.Show("External " + extSrcNum + 
                            " is not on.  Please turn src on and try again.", "External src not on", 
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    // Set after any query, whether or not the source was on.
                    SendCommit = true;
                }	 
            }
            return valid;
        }


        /// <summary>
        /// This function will validate the port configuration based on specific 
        /// selection build on other selection. For example, you can't select duplicate 
        /// driving source port either from internal or external source at all.
        /// </summary>
        /// <returns></returns>
        private bool ValidatePortSelection()
        {
            bool valid = true;
            // First rule: R, L and LO must be three different ports. On failure the message is
            // shown and nothing further is checked.
            valid = ValidatePortNotEqual(RSrcPort, LSrcPort, ExtSrcPort);

            if (!valid)
            {
                MessageBox.Show("Port Setup is invalid.  All ports selected must be unique.  Please try again.", "Invalid Port Selection(s)",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            else
            {
                // The source-pairing rule applies only on 4-port dual-source systems. LO on
                // SRC1_SRC3_HybExt or SRC3_ExtSrc1 requires both R and L on Port3 or Port4; any
                // other LO requires both on Port1 or Port2. Example: a down-converter with LO
                // SRC1_SRC3_HybExt, R Port1 and L Port3 fails and names "RF". If both sides fail,
                // the L name is reported because it is assigned last.
                if (Is4PortSystem && DualSourceArchitecture)
                {
                    string portName1 = "RF";
                    string portName2 = "IF";
                    string invalidPortName = string.Empty;
                    // In an up-converter the R side carries IF, so the names reported in the
                    // message are swapped.
                    if (UpConverter)
                    {
                        portName1 = "IF";
                        portName2 = "RF";
                    }
                    if (ExtSrcPort == MixerPortSelection.SRC1_SRC3_HybExt || ExtSrcPort == MixerPortSelection.SRC3_ExtSrc1)
                    {
                        if (RSrcPort != MixerPortSelection.SRC_Port3 && RSrcPort != MixerPortSelection.SRC_Port4)
                        {
                            valid = false;
                            invalidPortName = portName1;
                        }
                        if (LSrcPort != MixerPortSelection.SRC_Port3 && LSrcPort != MixerPortSelection.SRC_Port4)
                        {
                            valid = false;
                            invalidPortName = portName2;
                        }
                        if (!valid)
                        {
                            MessageBox.Show("Port Setup is invalid. Can't use duplicate driving source. When LO is set to Port1[Src1] or Port2[Src1], " + invalidPortName + " must be set to Port 3 or Port 4.  Please try again.", "Invalid Port Selection(s)",
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }
                    }
                    else
                    {
                        if (RSrcPort != MixerPortSelection.SRC_Port1 && RSrcPort != MixerPortSelection.SRC_Port2)
                        {
                            valid = false;
                            invalidPortName = portName1;
                        }
                        if (LSrcPort != MixerPortSelection.SRC_Port1 && LSrcPort != MixerPortSelection.SRC_Port2)
                        {
                            valid = false;
                            invalidPortName = portName2;
                        }
                        if (!valid)
                        {
                            MessageBox.Show("Port Setup is invalid.  Can't use duplicate driving source. When LO is set to Port3[Src2] or Port4[Src2] " + invalidPortName + " must be set to Port 1 or Port 2.  Please try again.", "Invalid Port Selection(s)",
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }

                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Validation order is ports, then external source, then point count. The &amp;&amp; skips
        /// the point check when the source check fails. AssignAppropriateMixerPort runs as soon as
        /// the port rule passes, so the base selection properties change even if a later check
        /// fails. Setup is written only when everything passes, with R mapped to IF and L to RF in
        /// an up-converter, then ReconfigureSetup is called.
        /// </summary>
        private bool PerformValidationAndUpdateMT()
        {
            bool updated = false;

            bool valid = true;
            // Confirm the port selections are not equal
            valid = ValidatePortSelection();
                        
            if (valid)
            {
                AssignAppropriateMixerPort();
                if (ValidateExternalSrcAvailable() && ValidateNumPoints())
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
                    Setup.LOSignal.Port = BPortSelection;
                    Setup.DataPoints = Convert.ToInt32(dataPointsPE.Value);
                    
                    Setup.ReconfigureSetup();
                    
                    updated = true;
                }
                else
                {
                    updated = false;
                }
            }
           
            return updated;
        }

        /// <summary>
        /// The form closes only after a successful commit. Cancel closes through the button's
        /// DialogResult without writing Setup.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (PerformValidationAndUpdateMT())
            {
                Close();
            }
        }

        /// <summary>
        /// Wraps only an exact match with MaxAvailPort back to PORT_I; any other value passes
        /// through unchanged. Each +1 step in the button handlers therefore cycles instead of
        /// reaching the limit.
        /// </summary>
        private PortNumberEnum ValidatePort(PortNumberEnum p)
        {
            PortNumberEnum validP = p;
            if (p == MaxAvailPort)
                validP = PortNumberEnum.PORT_I;
            return validP;
        }

        /// <summary>
        /// The setter wraps the value and updates the R button's text and colour together. Writing
        /// portIVal directly, as RSrcPort does, updates only the text.
        /// </summary>
        private PortNumberEnum PortIVal
        {
            get
            {
                return portIVal;
            }
            set
            {
                portIVal = ValidatePort(value);
                portR.Text = GetPortStr(portIVal);
                Color tmpColor = GetPortColor(portIVal);
                portR.BackColor = tmpColor;
                
            }
        }

        /// <summary>
        /// L-side counterpart of PortIVal, driving the portL button.
        /// </summary>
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
                Color tmpColor = GetPortColor(portJVal);
                portL.BackColor = tmpColor;
                
            }
        }

        /// <summary>
        /// Acts only on dual-source systems. Without the test set, R on PORT_I moves the LO to
        /// SRC2_SRC4_HybExt and any other R port moves it to SRC1_SRC3_HybExt. With the test set, R
        /// on PORT_C or PORT_K forces SRC1_SRC3_HybExt unless the LO is already that or
        /// SRC3_ExtSrc1. R on PORT_I or PORT_J forces SRC2_SRC4_HybExt unless the LO is already
        /// that or TS_SRCExt. Any other case leaves the LO alone.
        /// </summary>
        private void ChangeLO_DualSrcArchit()
        {
            if (DualSourceArchitecture)
            {
                if (!SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    
                    //if Port I is Source 1 (it is located 'R' place), drive LO from the Source 2 hybrid, otherwise from the Source 1 hybrid
                    if (PortIVal == PortNumberEnum.PORT_I)
                    {
                        ExtSrcPort = MixerPortSelection.SRC2_SRC4_HybExt;
                    }
                    else
                    {
                        ExtSrcPort = MixerPortSelection.SRC1_SRC3_HybExt;
                    }
                }
                else
                {
                    MixerPortSelection extMixerPort = GetInternalSrcMixerPort(externalSrcSel.SelectedIndex);

                    if ((PortIVal == PortNumberEnum.PORT_C || PortIVal == PortNumberEnum.PORT_K) && (extMixerPort != MixerPortSelection.SRC1_SRC3_HybExt && extMixerPort != MixerPortSelection.SRC3_ExtSrc1))
                    {
                        ExtSrcPort = MixerPortSelection.SRC1_SRC3_HybExt;
                    }
                    else if ((PortIVal == PortNumberEnum.PORT_I || PortIVal == PortNumberEnum.PORT_J) && (extMixerPort != MixerPortSelection.SRC2_SRC4_HybExt && extMixerPort != MixerPortSelection.TS_SRCExt))
                    {
                        ExtSrcPort = MixerPortSelection.SRC2_SRC4_HybExt;
                    }
                }
            }
            
        }

        /// <summary>
        /// Sets R to p, and when the collision rule is active and L now equals R, L moves to the
        /// value after R, wrapped by ValidatePort.
        /// </summary>
        private void ChangePortI(PortNumberEnum p)
        {
            PortIVal = p;
            if (IsExternalTestSetOffOrEnableFourPortMixer && (PortJVal == PortIVal))
            {
                PortJVal = portIVal + 1;
            }
        }

        /// <summary>
        /// Steps R one enum value forward with wrapping. On a collision L is pushed one past R, so
        /// from R=PORT_I and L=PORT_J a click gives R=PORT_J and moves L off it.
        /// </summary>
        private void ChangePortI()
        {
            PortIVal = PortIVal + 1;
            if (IsExternalTestSetOffOrEnableFourPortMixer && (PortJVal == PortIVal))
            {
                PortJVal = portIVal + 1;
            }
        }
        private void portI_Click(object sender, EventArgs e)
        {
            // Need to change LO selection when the other driving source selection has changed.
            ChangePortI();
            // Runs after the R change because the LO choice is read from the new PortIVal.
            ChangeLO_DualSrcArchit();
        }

        /// <summary>
        /// Steps L forward; on a collision R is the one pushed past L, so the side the user clicked
        /// keeps its new value.
        /// </summary>
        private void ChangePortJ()
        {
            PortJVal = PortJVal + 1;
            if (IsExternalTestSetOffOrEnableFourPortMixer && (PortJVal == PortIVal))
            {
                PortIVal = portJVal + 1;
            }
        }

        private void portJ_Click(object sender, EventArgs e)
        {
            // Need to change LO selection when the other driving source selection has changed.
            ChangePortJ();
            ChangeLO_DualSrcArchit();
        }
        /// <summary>
        /// Copies the current control values into the base selection properties.
        /// ValidateExternalSrcAvailable and the Setup writes read those properties, not the
        /// controls.
        /// </summary>
        private void AssignAppropriateMixerPort()
        {
            RPortSelection = RSrcPort;
            LPortSelection = LSrcPort;
            BPortSelection = ExtSrcPort;
        }

        /// <summary>
        /// Opens the external source configuration dialog modally with the system's GPIB setup.
        /// </summary>
        private void configureExtSrcBtn_Click(object sender, EventArgs e)
        {
            DialogResult dr = DialogResult.None;
            ConfigureExtSrcDlg configureExtSrcDlg = new ConfigureExtSrcDlg(SystemControl.GpibSetup);
            dr = configureExtSrcDlg.ShowDialog();
        }
        /// <summary>
        /// Commits first so Setup is current, then opens the frequency sub-dialog through
        /// changeDialog_Click while this form is hidden. A hybrid LO selects the variant named
        /// without a B side.
        /// </summary>
        private void configureFreqBtn_Click(object sender, EventArgs e)
        {
            if (PerformValidationAndUpdateMT())
            {
                this.Visible = false;
                if (Setup.LOSignal.Port != MixerPortSelection.SRC_Hybrid)                
                    subDialogName = "MixerFrequencySweepFrequencySetup";
                else
                    subDialogName = "MixerFrequencySweepFrequencySetupNoBSide";
                changeDialog_Click(sender, e);
                this.Visible = true;
            }
        }

        /// <summary>
        /// Commits, refreshes the selection properties again, then opens the power setup sub-dialog
        /// by name while this form is hidden.
        /// </summary>
        private void configurePwrBtn_Click(object sender, EventArgs e)
        {
            if (PerformValidationAndUpdateMT())
            {
                AssignAppropriateMixerPort();
                this.Visible = false;
                subDialogName = "MixerPowerSweepPowerSetup";
                changeDialog_Click(sender, e);
                this.Visible = true;
            }
        }

        /// <summary>
        /// Runs on user selection and whenever code changes SelectedIndex, including through the
        /// ExtSrcPort setter. It maps the index to BPortSelection the same way ExtSrcPort does.
        /// </summary>
        private void externalSrcSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // check internal source
            if (DualSourceArchitecture)
                BPortSelection = GetInternalSrcMixerPort(externalSrcSel.SelectedIndex);
            else
                BPortSelection = GetExternalSrcMixerPort(externalSrcSel.SelectedIndex);
            MixerPortSelection bPort = BPortSelection;

            // check if it is combiner
            if (bPort == MixerPortSelection.SRC_Hybrid)
            {
                bFreqRange.Visible = false; // hides range annotation when port B is hybrid
                BMixerPowerLabel.Visible = false; // hides power annotation when port B is hybrid
                mByNLbl.Visible = false;
            }
            else
            {
                // Only shows the available to power label for the external src port
                if (IsExternalSrcPort(bPort))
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

            // Update the port
            if (DualSourceArchitecture)
            {
                // In dual-source mode without the test set, the R port is stepped once when it
                // does not match the chosen hybrid: SRC1_SRC3_HybExt expects R on PORT_J and
                // SRC2_SRC4_HybExt expects PORT_I. ChangePortI does not touch the LO, so this
                // cannot loop back into the handler.
                if (!SystemControl.Configuration.IsExternalPortsTestSetOn )
                {
                    if (((bPort == MixerPortSelection.SRC1_SRC3_HybExt) && (PortIVal != PortNumberEnum.PORT_J))
                        || ((bPort == MixerPortSelection.SRC2_SRC4_HybExt) && (PortIVal != PortNumberEnum.PORT_I)))
                    {
                        ChangePortI();
                    }
                }
            }
            // Re-reads the point limit for the new LO. If it drops below the current value,
            // NumericUpDown lowers the value to the new maximum.
            dataPointsPE.Maximum = Setup.GetMaxPointsAvailable();
        }

        /// <summary>
        /// Draws a one-pixel black frame around the diagram panel.
        /// </summary>
        private void mixerDiagramPanel_Paint(object sender, PaintEventArgs e)
        {
            this.mixerDiagramPanel.BorderStyle = BorderStyle.FixedSingle;
            // Create pen.
            const int PEN_SIZE = 1;
            using (Pen blackPen = new Pen(Color.Black, PEN_SIZE))
            {
                // Create rectangle.
                Rectangle rect = new Rectangle(
                    0,
                    0, 
                    this.mixerDiagramPanel.ClientSize.Width - PEN_SIZE,
                    this.mixerDiagramPanel.ClientSize.Height - PEN_SIZE);

                // Draw rectangle to screen.
                e.Graphics.DrawRectangle(blackPen, rect);
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mixerDiagramPanel = new System.Windows.Forms.Panel();
            this.mByNLbl = new System.Windows.Forms.Label();
            this.RMixerPowerLabel = new SolriFen.TablesDialogsComponents.DialogItems.MixerPowerLabel();
            this.BMixerPowerLabel = new SolriFen.TablesDialogsComponents.DialogItems.MixerPowerLabel();
            this.lFreqRange = new System.Windows.Forms.Label();
            this.rFreqRange = new System.Windows.Forms.Label();
            this.bFreqRange = new System.Windows.Forms.Label();
            this.externalSrcSel = new System.Windows.Forms.ComboBox();
            this.dataPointsGrpBox = new System.Windows.Forms.GroupBox();
            this.dataPointsPE = new System.Windows.Forms.NumericUpDown();
            this.portL = new System.Windows.Forms.Button();
            this.portR = new System.Windows.Forms.Button();
            this.mixerPictureBox = new System.Windows.Forms.PictureBox();
            this.configurePortGrpBox = new System.Windows.Forms.GroupBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.defineMixerMeasurementGrpBox = new System.Windows.Forms.GroupBox();
            this.configurePwrBtn = new System.Windows.Forms.Button();
            this.configureFreqBtn = new System.Windows.Forms.Button();
            this.configureExtSrcBtn = new System.Windows.Forms.Button();
            this.generalNote = new System.Windows.Forms.Label();
            this.AvailMeasurementGrpBox = new System.Windows.Forms.GroupBox();
            this.AvailMeasurementtextBox = new System.Windows.Forms.TextBox();
            this.PortR4PComboBox = new System.Windows.Forms.ComboBox();
            this.PortL4PComboBox = new System.Windows.Forms.ComboBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.mixerDiagramPanel.SuspendLayout();
            this.dataPointsGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataPointsPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixerPictureBox)).BeginInit();
            this.configurePortGrpBox.SuspendLayout();
            this.defineMixerMeasurementGrpBox.SuspendLayout();
            this.AvailMeasurementGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.AvailMeasurementGrpBox);
            this.scrollablePanel.Controls.Add(this.generalNote);
            this.scrollablePanel.Controls.Add(this.defineMixerMeasurementGrpBox);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.configurePortGrpBox);
            this.scrollablePanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.scrollablePanel.Size = new System.Drawing.Size(709, 743);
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
            this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(709, 743);
            // 
            // toolStripContainer.LeftToolStripPanel
            // 
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // toolStripContainer.RightToolStripPanel
            // 
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(709, 768);
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // mixerDiagramPanel
            // 
            this.mixerDiagramPanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.mixerDiagramPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mixerDiagramPanel.Controls.Add(this.PortL4PComboBox);
            this.mixerDiagramPanel.Controls.Add(this.PortR4PComboBox);
            this.mixerDiagramPanel.Controls.Add(this.mByNLbl);
            this.mixerDiagramPanel.Controls.Add(this.RMixerPowerLabel);
            this.mixerDiagramPanel.Controls.Add(this.BMixerPowerLabel);
            this.mixerDiagramPanel.Controls.Add(this.lFreqRange);
            this.mixerDiagramPanel.Controls.Add(this.rFreqRange);
            this.mixerDiagramPanel.Controls.Add(this.bFreqRange);
            this.mixerDiagramPanel.Controls.Add(this.externalSrcSel);
            this.mixerDiagramPanel.Controls.Add(this.dataPointsGrpBox);
            this.mixerDiagramPanel.Controls.Add(this.portL);
            this.mixerDiagramPanel.Controls.Add(this.portR);
            this.mixerDiagramPanel.Controls.Add(this.mixerPictureBox);
            this.mixerDiagramPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mixerDiagramPanel.Location = new System.Drawing.Point(4, 19);
            this.mixerDiagramPanel.Margin = new System.Windows.Forms.Padding(4);
            this.mixerDiagramPanel.Name = "mixerDiagramPanel";
            this.mixerDiagramPanel.Size = new System.Drawing.Size(672, 451);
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
            this.mByNLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.mByNLbl.ForeColor = System.Drawing.Color.Black;
            this.mByNLbl.Location = new System.Drawing.Point(356, 151);
            this.mByNLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mByNLbl.MaximumSize = new System.Drawing.Size(12000, 16);
            this.mByNLbl.Name = "mByNLbl";
            this.mByNLbl.Size = new System.Drawing.Size(141, 16);
            this.mByNLbl.TabIndex = 35;
            this.mByNLbl.Text = "X M/N                  ";
            this.mByNLbl.Visible = false;
            // 
            // RMixerPowerLabel
            // 
            this.RMixerPowerLabel.BackColor = System.Drawing.Color.Transparent;
            this.RMixerPowerLabel.EffectivePowerValue = "Eff. Pwr: -10 dBm to -20dBm               ";
            this.RMixerPowerLabel.EffectivePowerValueVisible = true;
            this.RMixerPowerLabel.EffectivePowerValueWithoutAtten = "Eff. Pwr: -10 dBm to -20 dBm            ";
            this.RMixerPowerLabel.EffectivePowerWithoutAttenValueVisible = true;
            this.RMixerPowerLabel.Location = new System.Drawing.Point(8, 177);
            this.RMixerPowerLabel.Margin = new System.Windows.Forms.Padding(5);
            this.RMixerPowerLabel.Name = "RMixerPowerLabel";
            this.RMixerPowerLabel.PowerPanelVisible = true;
            this.RMixerPowerLabel.PowerValue = "-10 dBm  to 10 dBm                 ";
            this.RMixerPowerLabel.PowerValueVisible = true;
            this.RMixerPowerLabel.PowerValueWithoutAtten = "-10 dBm  to 10 dBm                 ";
            this.RMixerPowerLabel.PowerValueWithoutAttenVisible = true;
            this.RMixerPowerLabel.PowerWithoutAttenPanelVisible = true;
            this.RMixerPowerLabel.Size = new System.Drawing.Size(268, 174);
            this.RMixerPowerLabel.TabIndex = 49;
            // 
            // BMixerPowerLabel
            // 
            this.BMixerPowerLabel.BackColor = System.Drawing.Color.Transparent;
            this.BMixerPowerLabel.EffectivePowerValue = "Eff. Pwr: -10 dBm to -20dBm               ";
            this.BMixerPowerLabel.EffectivePowerValueVisible = true;
            this.BMixerPowerLabel.EffectivePowerValueWithoutAtten = "Eff. Pwr: -10 dBm to -20 dBm            ";
            this.BMixerPowerLabel.EffectivePowerWithoutAttenValueVisible = true;
            this.BMixerPowerLabel.Location = new System.Drawing.Point(355, 272);
            this.BMixerPowerLabel.Margin = new System.Windows.Forms.Padding(5);
            this.BMixerPowerLabel.Name = "BMixerPowerLabel";
            this.BMixerPowerLabel.PowerPanelVisible = true;
            this.BMixerPowerLabel.PowerValue = "-10 dBm  to 10 dBm                 ";
            this.BMixerPowerLabel.PowerValueVisible = true;
            this.BMixerPowerLabel.PowerValueWithoutAtten = "-10 dBm  to 10 dBm                 ";
            this.BMixerPowerLabel.PowerValueWithoutAttenVisible = true;
            this.BMixerPowerLabel.PowerWithoutAttenPanelVisible = true;
            this.BMixerPowerLabel.Size = new System.Drawing.Size(268, 174);
            this.BMixerPowerLabel.TabIndex = 48;
            // 
            // lFreqRange
            // 
            this.lFreqRange.AutoSize = true;
            this.lFreqRange.BackColor = System.Drawing.Color.White;
            this.lFreqRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lFreqRange.Location = new System.Drawing.Point(480, 119);
            this.lFreqRange.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lFreqRange.MaximumSize = new System.Drawing.Size(173, 0);
            this.lFreqRange.Name = "lFreqRange";
            this.lFreqRange.Size = new System.Drawing.Size(171, 18);
            this.lFreqRange.TabIndex = 43;
            this.lFreqRange.Text = "1 GHz                       ";
            // 
            // rFreqRange
            // 
            this.rFreqRange.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rFreqRange.AutoSize = true;
            this.rFreqRange.BackColor = System.Drawing.Color.White;
            this.rFreqRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.rFreqRange.Location = new System.Drawing.Point(12, 119);
            this.rFreqRange.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.rFreqRange.MaximumSize = new System.Drawing.Size(173, 0);
            this.rFreqRange.Name = "rFreqRange";
            this.rFreqRange.Size = new System.Drawing.Size(171, 36);
            this.rFreqRange.TabIndex = 42;
            this.rFreqRange.Text = "1 GHz                                   ";
            // 
            // bFreqRange
            // 
            this.bFreqRange.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bFreqRange.AutoSize = true;
            this.bFreqRange.BackColor = System.Drawing.Color.White;
            this.bFreqRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.bFreqRange.Location = new System.Drawing.Point(358, 238);
            this.bFreqRange.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bFreqRange.MaximumSize = new System.Drawing.Size(173, 0);
            this.bFreqRange.Name = "bFreqRange";
            this.bFreqRange.Size = new System.Drawing.Size(171, 36);
            this.bFreqRange.TabIndex = 41;
            this.bFreqRange.Text = "1 GHz                              ";
            // 
            // externalSrcSel
            // 
            this.externalSrcSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.externalSrcSel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.externalSrcSel.FormattingEnabled = true;
            this.externalSrcSel.Items.AddRange(new object[] {
            SolriFen.TablesDialogsComponents.Dialogs.MixerBaseDlg.PortString_ExtSrc1,
            SolriFen.TablesDialogsComponents.Dialogs.MixerBaseDlg.PortString_ExtSrc2,
            SolriFen.TablesDialogsComponents.Dialogs.MixerBaseDlg.PortString_ExtSrc3,
            SolriFen.TablesDialogsComponents.Dialogs.MixerBaseDlg.PortString_ExtSrc4,
            SolriFen.TablesDialogsComponents.Dialogs.MixerBaseDlg.PortString_None});
            this.externalSrcSel.Location = new System.Drawing.Point(357, 203);
            this.externalSrcSel.Margin = new System.Windows.Forms.Padding(4);
            this.externalSrcSel.Name = "externalSrcSel";
            this.externalSrcSel.Size = new System.Drawing.Size(129, 28);
            this.externalSrcSel.TabIndex = 38;
            this.externalSrcSel.SelectedIndexChanged += new System.EventHandler(this.externalSrcSel_SelectedIndexChanged);
            // 
            // dataPointsGrpBox
            // 
            this.dataPointsGrpBox.BackColor = System.Drawing.Color.White;
            this.dataPointsGrpBox.Controls.Add(this.dataPointsPE);
            this.dataPointsGrpBox.Location = new System.Drawing.Point(15, 382);
            this.dataPointsGrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.dataPointsGrpBox.Name = "dataPointsGrpBox";
            this.dataPointsGrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.dataPointsGrpBox.Size = new System.Drawing.Size(132, 52);
            this.dataPointsGrpBox.TabIndex = 35;
            this.dataPointsGrpBox.TabStop = false;
            this.dataPointsGrpBox.Text = "PowerPoints";
            // 
            // dataPointsPE
            // 
            this.dataPointsPE.Location = new System.Drawing.Point(7, 18);
            this.dataPointsPE.Margin = new System.Windows.Forms.Padding(4);
            this.dataPointsPE.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.dataPointsPE.Name = "dataPointsPE";
            this.dataPointsPE.Size = new System.Drawing.Size(113, 22);
            this.dataPointsPE.TabIndex = 0;
            this.dataPointsPE.Value = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            // 
            // portL
            // 
            this.portL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.portL.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.portL.Location = new System.Drawing.Point(527, 71);
            this.portL.Margin = new System.Windows.Forms.Padding(5);
            this.portL.Name = "portL";
            this.portL.Size = new System.Drawing.Size(111, 39);
            this.portL.TabIndex = 4;
            this.portL.Text = SolriFen.TablesDialogsComponents.Dialogs.MixerBaseDlg.PortString_Port2;
            this.portL.UseVisualStyleBackColor = false;
            this.portL.Click += new System.EventHandler(this.portJ_Click);
            // 
            // portR
            // 
            this.portR.BackColor = System.Drawing.Color.Yellow;
            this.portR.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.portR.Location = new System.Drawing.Point(24, 71);
            this.portR.Margin = new System.Windows.Forms.Padding(5);
            this.portR.Name = "portR";
            this.portR.Size = new System.Drawing.Size(111, 39);
            this.portR.TabIndex = 3;
            this.portR.Text = SolriFen.TablesDialogsComponents.Dialogs.MixerBaseDlg.PortString_Port1;
            this.portR.UseVisualStyleBackColor = false;
            this.portR.Click += new System.EventHandler(this.portI_Click);
            // 
            // mixerPictureBox
            // 
            this.mixerPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mixerPictureBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.mixerPictureBox.Image = global::SolriFen.Properties.Resources.MixerA;
            this.mixerPictureBox.InitialImage = null;
            this.mixerPictureBox.Location = new System.Drawing.Point(147, 25);
            this.mixerPictureBox.Margin = new System.Windows.Forms.Padding(4);
            this.mixerPictureBox.Name = "mixerPictureBox";
            this.mixerPictureBox.Size = new System.Drawing.Size(393, 357);
            this.mixerPictureBox.TabIndex = 0;
            this.mixerPictureBox.TabStop = false;
            // 
            // configurePortGrpBox
            // 
            this.configurePortGrpBox.Controls.Add(this.mixerDiagramPanel);
            this.configurePortGrpBox.Location = new System.Drawing.Point(13, 4);
            this.configurePortGrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.configurePortGrpBox.Name = "configurePortGrpBox";
            this.configurePortGrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.configurePortGrpBox.Size = new System.Drawing.Size(680, 474);
            this.configurePortGrpBox.TabIndex = 1;
            this.configurePortGrpBox.TabStop = false;
            this.configurePortGrpBox.Text = "Configure Ports/PowerPoints";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(373, 679);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(133, 49);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(200, 679);
            this.okButton.Margin = new System.Windows.Forms.Padding(4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(133, 49);
            this.okButton.TabIndex = 10;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // defineMixerMeasurementGrpBox
            // 
            this.defineMixerMeasurementGrpBox.Controls.Add(this.configurePwrBtn);
            this.defineMixerMeasurementGrpBox.Controls.Add(this.configureFreqBtn);
            this.defineMixerMeasurementGrpBox.Controls.Add(this.configureExtSrcBtn);
            this.defineMixerMeasurementGrpBox.Location = new System.Drawing.Point(13, 514);
            this.defineMixerMeasurementGrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.defineMixerMeasurementGrpBox.Name = "defineMixerMeasurementGrpBox";
            this.defineMixerMeasurementGrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.defineMixerMeasurementGrpBox.Size = new System.Drawing.Size(676, 82);
            this.defineMixerMeasurementGrpBox.TabIndex = 12;
            this.defineMixerMeasurementGrpBox.TabStop = false;
            this.defineMixerMeasurementGrpBox.Text = "Define Mixer Measurements";
            // 
            // configurePwrBtn
            // 
            this.configurePwrBtn.Location = new System.Drawing.Point(449, 21);
            this.configurePwrBtn.Margin = new System.Windows.Forms.Padding(4);
            this.configurePwrBtn.Name = "configurePwrBtn";
            this.configurePwrBtn.Size = new System.Drawing.Size(201, 52);
            this.configurePwrBtn.TabIndex = 2;
            this.configurePwrBtn.Text = "Set Power Levels";
            this.configurePwrBtn.UseVisualStyleBackColor = true;
            this.configurePwrBtn.Click += new System.EventHandler(this.configurePwrBtn_Click);
            // 
            // configureFreqBtn
            // 
            this.configureFreqBtn.Location = new System.Drawing.Point(239, 21);
            this.configureFreqBtn.Margin = new System.Windows.Forms.Padding(4);
            this.configureFreqBtn.Name = "configureFreqBtn";
            this.configureFreqBtn.Size = new System.Drawing.Size(201, 52);
            this.configureFreqBtn.TabIndex = 1;
            this.configureFreqBtn.Text = "Set Frequency";
            this.configureFreqBtn.UseVisualStyleBackColor = true;
            this.configureFreqBtn.Click += new System.EventHandler(this.configureFreqBtn_Click);
            // 
            // configureExtSrcBtn
            // 
            this.configureExtSrcBtn.Location = new System.Drawing.Point(28, 21);
            this.configureExtSrcBtn.Margin = new System.Windows.Forms.Padding(4);
            this.configureExtSrcBtn.Name = "configureExtSrcBtn";
            this.configureExtSrcBtn.Size = new System.Drawing.Size(201, 52);
            this.configureExtSrcBtn.TabIndex = 0;
            this.configureExtSrcBtn.Text = "Configure External Sources";
            this.configureExtSrcBtn.UseVisualStyleBackColor = true;
            this.configureExtSrcBtn.Click += new System.EventHandler(this.configureExtSrcBtn_Click);
            // 
            // generalNote
            // 
            this.generalNote.AutoSize = true;
            this.generalNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.generalNote.ForeColor = System.Drawing.Color.Blue;
            this.generalNote.Location = new System.Drawing.Point(17, 486);
            this.generalNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.generalNote.Name = "generalNote";
            this.generalNote.Size = new System.Drawing.Size(585, 20);
            this.generalNote.TabIndex = 41;
            this.generalNote.Text = "Note: Eff. pwr displayed does not take power cals or offset into consideration.\r\n";
            // 
            // AvailMeasurementGrpBox
            // 
            this.AvailMeasurementGrpBox.Controls.Add(this.AvailMeasurementtextBox);
            this.AvailMeasurementGrpBox.Location = new System.Drawing.Point(13, 606);
            this.AvailMeasurementGrpBox.Margin = new System.Windows.Forms.Padding(4);
            this.AvailMeasurementGrpBox.Name = "AvailMeasurementGrpBox";
            this.AvailMeasurementGrpBox.Padding = new System.Windows.Forms.Padding(4);
            this.AvailMeasurementGrpBox.Size = new System.Drawing.Size(676, 50);
            this.AvailMeasurementGrpBox.TabIndex = 44;
            this.AvailMeasurementGrpBox.TabStop = false;
            this.AvailMeasurementGrpBox.Text = "Available Mixer Measurements";
            // 
            // AvailMeasurementtextBox
            // 
            this.AvailMeasurementtextBox.BackColor = System.Drawing.SystemColors.Control;
            this.AvailMeasurementtextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AvailMeasurementtextBox.Location = new System.Drawing.Point(13, 21);
            this.AvailMeasurementtextBox.Margin = new System.Windows.Forms.Padding(4);
            this.AvailMeasurementtextBox.Multiline = true;
            this.AvailMeasurementtextBox.Name = "AvailMeasurementtextBox";
            this.AvailMeasurementtextBox.Size = new System.Drawing.Size(621, 25);
            this.AvailMeasurementtextBox.TabIndex = 0;
            this.AvailMeasurementtextBox.Text = "Conversion Gain/Loss (swept LO)";
            // 
            // PortR4PComboBox
            // 
            this.PortR4PComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PortR4PComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.PortR4PComboBox.FormattingEnabled = true;
            this.PortR4PComboBox.Items.AddRange(new object[] {
            SolriFen.TablesDialogsComponents.Dialogs.MixerBaseDlg.PortString_Port1,
            SolriFen.TablesDialogsComponents.Dialogs.MixerBaseDlg.PortString_Port2,
            SolriFen.TablesDialogsComponents.Dialogs.MixerBaseDlg.PortString_Port3,
            SolriFen.TablesDialogsComponents.Dialogs.MixerBaseDlg.PortString_Port4});
            this.PortR4PComboBox.Location = new System.Drawing.Point(19, 61);
            this.PortR4PComboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.PortR4PComboBox.Name = "PortR4PComboBox";
            this.PortR4PComboBox.Size = new System.Drawing.Size(120, 28);
            this.PortR4PComboBox.TabIndex = 50;
            // 
            // PortL4PComboBox
            // 
            this.PortL4PComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PortL4PComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.PortL4PComboBox.FormattingEnabled = true;
            this.PortL4PComboBox.Items.AddRange(new object[] {
            SolriFen.TablesDialogsComponents.Dialogs.MixerBaseDlg.PortString_Port1,
            SolriFen.TablesDialogsComponents.Dialogs.MixerBaseDlg.PortString_Port2,
            SolriFen.TablesDialogsComponents.Dialogs.MixerBaseDlg.PortString_Port3,
            SolriFen.TablesDialogsComponents.Dialogs.MixerBaseDlg.PortString_Port4});
            this.PortL4PComboBox.Location = new System.Drawing.Point(494, 61);
            this.PortL4PComboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.PortL4PComboBox.Name = "PortL4PComboBox";
            this.PortL4PComboBox.Size = new System.Drawing.Size(120, 28);
            this.PortL4PComboBox.TabIndex = 51;
            // 
            // MixerConfiguration2PowerSweepSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 768);
            this.DialogName = "MixerConfiguration2PowerSweepSetup";
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "MixerConfiguration2PowerSweepSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuration 2 Setup [Power Sweep]";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.mixerDiagramPanel.ResumeLayout(false);
            this.mixerDiagramPanel.PerformLayout();
            this.dataPointsGrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataPointsPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixerPictureBox)).EndInit();
            this.configurePortGrpBox.ResumeLayout(false);
            this.defineMixerMeasurementGrpBox.ResumeLayout(false);
            this.AvailMeasurementGrpBox.ResumeLayout(false);
            this.AvailMeasurementGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Controls built in InitializeComponent. portR and portL take turns with the two 4-port
        /// combos as set by SetButtonOrComboSelectionVisible.
        /// </summary>
        private System.Windows.Forms.Panel mixerDiagramPanel;
        private System.Windows.Forms.PictureBox mixerPictureBox;
        private System.Windows.Forms.Button portR;
        private System.Windows.Forms.Button portL;
        private System.Windows.Forms.GroupBox configurePortGrpBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox defineMixerMeasurementGrpBox;
        private System.Windows.Forms.Button configureFreqBtn;
        private System.Windows.Forms.Button configureExtSrcBtn;
        private System.Windows.Forms.Button configurePwrBtn;
        private System.Windows.Forms.GroupBox dataPointsGrpBox;
        /// <summary>
        /// Designer values for Maximum and Value are replaced in updateBaseLocalVariables by the
        /// setup's point limit and stored count.
        /// </summary>
        private System.Windows.Forms.NumericUpDown dataPointsPE;
        /// <summary>
        /// The LO selector; its designer item list is discarded and rebuilt by SetLOportSelectItem.
        /// </summary>
        private System.Windows.Forms.ComboBox externalSrcSel;
        private System.Windows.Forms.Label lFreqRange;
        private System.Windows.Forms.Label rFreqRange;
        private System.Windows.Forms.Label bFreqRange;
        protected System.Windows.Forms.Label generalNote;
        private System.Windows.Forms.GroupBox AvailMeasurementGrpBox;
        private System.Windows.Forms.TextBox AvailMeasurementtextBox;
        /// <summary>
        /// R-side and LO-side power labels, filled by SetupRAnnotations and SetupBAnnotations
        /// respectively.
        /// </summary>
        private SolriFen.TablesDialogsComponents.DialogItems.MixerPowerLabel RMixerPowerLabel;
        private SolriFen.TablesDialogsComponents.DialogItems.MixerPowerLabel BMixerPowerLabel;
        /// <summary>
        /// Shows the LO multiplier/divisor ratio. It starts hidden and is updated by
        /// UpdateHarmonicLORatioLabel.
        /// </summary>
        private System.Windows.Forms.Label mByNLbl;
        private System.Windows.Forms.ComboBox PortR4PComboBox;
        private System.Windows.Forms.ComboBox PortL4PComboBox;
    }
}
