/*
 * Keeps a true-mode stimulus configuration dialog in step with the active channel's measurement
 * objects, in both directions. When the dialog is shown it attaches to the channel's application
 * and transmission/reflection objects, loads their settings into the controls, and then mirrors
 * every middle-tier change event back into a control. When the user edits a control, its handler
 * writes the value to the middle tier and sets SendCommit. applyDialogRules and updatePortComboBox
 * decide which controls are enabled or visible, and which ports the offset can reference. They do
 * this from the test-set configuration, the stimulus mode, the sweep type and the chosen port
 * arrangement. Hiding the dialog detaches the event handlers again.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;
using SolriFen.Globals;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_DisplayControl;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class TMSConfigurationDlg : StimulusAndPortConfigBaseDlg
    {
        #region constructors
        public TMSConfigurationDlg()
        {
            // Builds the offset and phase-sweep controls on top of the base dialog's stimulus and
            // port group boxes. It also wires each control's change handler, so every later
            // programmatic change to a control value also runs that handler.
            InitializeComponent();
        }
        #endregion

        #region events handlers
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base class runs first so its own visibility handling is finished before this
            // dialog attaches or detaches.
            base.OnVisibleChanged(e);

            if (Channels != null)  // May be invisible, but if channels has been set then do the updates necessary
            {
                // Visible true attaches and loads current values; false detaches. So handlers are
                // only live while the dialog is on screen.
                SubscribeEvents(Visible);
            }
        }

        /// <summary>
        /// Does all the 'low-level' updates.
        /// </summary>
        protected void updateBaseLocalVariables()
        {
            // Any failure while loading is logged and swallowed, so the dialog still opens with
            // whatever controls were filled before the failure.
            try
            {
                // With the external test set four ports are available, otherwise only ports 1 and
                // 2.
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    MaxPort = MTEnum.PortNumberEnum.Port_4;
                }
                else
                {
                    MaxPort = MTEnum.PortNumberEnum.Port_2;
                }
                
                // Assigning these values fires the controls' ValueChanged or CheckedChanged
                // handlers whenever the value differs. Those handlers write the same value back to
                // the middle tier and set SendCommit, so TrReflection must already be assigned
                // here.
                numCWPointtextBoxNumeric.Value = (decimal)TrReflection.TrueModeStimulus.LinearPhaseSweep.NumPoints;
                
                phaseStartSrcPortsPE.Value = (decimal)TrReflection.TrueModeStimulus.LinearPhaseSweep.StartPhase;
                phaseStopSrcPortsPE.Value = (decimal)TrReflection.TrueModeStimulus.LinearPhaseSweep.StopPhase;
                enablePhaseSweepcheckBox.Checked = TrReflection.TrueModeStimulus.PhaseSweepState;
                // The reference port is matched as its string form, e.g. port 3 selects the item
                // "3".
                diffPortOffsetSrcPortcomboBox.SelectedItem = TrReflection.TrueModeStimulus.RefPortNum.ToString();
                
                // Port selection is refreshed for the first trace before the stimulus mode
                // selection is applied.
                TraceSelectedNum = MTEnum.TraceEnum.TraceOne;
                UpdateActiveChannelPortSelection();
                SetStimulusModeSelection(TrReflection.TrueModeStimulus.TMSMode);
                // The phase offset is loaded only when the phase sweep is off. While the sweep is
                // on, the control keeps its previous value and applyDialogRules disables it.
                if (!TrReflection.TrueModeStimulus.PhaseSweepState)
                {
                    // PhaseOffset is read through the public application interface of the
                    // transmission/reflection object rather than through CurrentApp.
                    phaseOffsetPE.Value = (decimal)((AC_MiddleTierPublic.IApplication)TrReflection).PhaseOffset;
                }
                powerOffsetSrcPortsPE.Value = (decimal)TrReflection.TrueModeStimulus.PowerOffset;

                // Reverse true-mode stimulus can only be chosen when the external four-port test
                // set is on.
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    revTMSRadioButton.Enabled = true;
                }
                else
                {
                    revTMSRadioButton.Enabled = false;
                }

                updatePortPairNameFor2PortSys();
            }
            catch(Exception ex)
            {
                WriteErrorToEventLog("Exception caught in updateBaseLocalVariables of TMSConfigurationDlg.", ex);
            }
        }

        /// <summary>
        /// This function subscribes events of current applicaiton and true-mode stimulus,
        /// on receiving events it does updates needed
        /// </summary>
        /// <param name="subscribe"></param>
        protected void SubscribeEvents(bool subscribe)
        {
            // The channel's current application and transmission/reflection objects are fetched
            // when subscribing. The unsubscribe below detaches from the objects that were
            // subscribed to, even if the active channel changed while the dialog was visible.
            if (subscribe || CurrentApp == null || TrReflection == null)
            {
                // The application and transmission/reflection objects are taken from whichever
                // channel is active at subscribe time, and they stay fixed until the next
                // subscribe.
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                TrReflection = Channels.ActiveChannel.TransmisionReflection;
            }

            // Handlers are attached before the values are loaded, so a change raised during
            // loading is still reflected in the controls.
            if (subscribe)
            {
                TrReflection.TrueModeStimulus.TMSModeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.TMSState>>(CurrentApplication_TMSModeChangeEvent);
          
                CurrentApp.PhaseOffsetChangeEvent += new EventHandler<ThreeParamEventArgs<double>>(CurrentApp_PhaseOffsetChangeEvent);
                TrReflection.TrueModeStimulus.PhaseSweepStateChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(CurrentApp_PhaseSweepStateChangeEvent);

                //callbacks for events depending on params from TMS-config
                TrReflection.TrueModeStimulus.LinearPhaseSweep.PhaseSweepNumPointsEvent += new EventHandler<ThreeParamEventArgs<int>>(LinearPhaseSweep_PhaseSweepNumPointsEvent);
                TrReflection.TrueModeStimulus.RefPortNumChangeEvent += new EventHandler<ThreeParamEventArgs<int>>(TrueModeStimulus_PhaseSweepRefPortNumPhaseEvent);
                TrReflection.TrueModeStimulus.LinearPhaseSweep.PhaseSweepStartPhaseEvent += new EventHandler<ThreeParamEventArgs<double>>(LinearPhaseSweep_PhaseSweepStartPhaseEvent);
                TrReflection.TrueModeStimulus.LinearPhaseSweep.PhaseSweepStopPhaseEvent += new EventHandler<ThreeParamEventArgs<double>>(LinearPhaseSweep_PhaseSweepStopPhaseEvent);
                TrReflection.TrueModeStimulus.PowerOffsetChangedEvent += new EventHandler<ThreeParamEventArgs<float>>(TrueModeStimulus_PowerOffsetChangedEvent);
                TrReflection.TrueModeStimulus.TMSPortConfigMismatchEvent += new EventHandler<ThreeParamEventArgs<MTEnum.TMSState>>(CurrentApplication_TMSPortConfigMismatchEvent);
               
                // Loading happens after subscribing, and each subscribe call loads again, so the
                // dialog always shows current middle-tier values when it becomes visible.
                updateBaseLocalVariables();
            }
            else
            {
                //unsubscribe the events of the instance CurrentApp and TrReflection
                TrReflection.TrueModeStimulus.TMSModeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.TMSState>>(CurrentApplication_TMSModeChangeEvent);
              
                // Removal works with a new delegate instance because delegates compare equal when
                // they have the same target and method. Removing a handler that was never added
                // has no effect.
                CurrentApp.PhaseOffsetChangeEvent -= new EventHandler<ThreeParamEventArgs<double>>(CurrentApp_PhaseOffsetChangeEvent);
                TrReflection.TrueModeStimulus.PhaseSweepStateChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(CurrentApp_PhaseSweepStateChangeEvent);
                TrReflection.TrueModeStimulus.LinearPhaseSweep.PhaseSweepNumPointsEvent -= new EventHandler<ThreeParamEventArgs<int>>(LinearPhaseSweep_PhaseSweepNumPointsEvent);
                TrReflection.TrueModeStimulus.RefPortNumChangeEvent -= new EventHandler<ThreeParamEventArgs<int>>(TrueModeStimulus_PhaseSweepRefPortNumPhaseEvent);
                TrReflection.TrueModeStimulus.LinearPhaseSweep.PhaseSweepStartPhaseEvent -= new EventHandler<ThreeParamEventArgs<double>>(LinearPhaseSweep_PhaseSweepStartPhaseEvent);
                TrReflection.TrueModeStimulus.LinearPhaseSweep.PhaseSweepStopPhaseEvent -= new EventHandler<ThreeParamEventArgs<double>>(LinearPhaseSweep_PhaseSweepStopPhaseEvent);
                TrReflection.TrueModeStimulus.PowerOffsetChangedEvent -= new EventHandler<ThreeParamEventArgs<float>>(TrueModeStimulus_PowerOffsetChangedEvent);
                TrReflection.TrueModeStimulus.TMSPortConfigMismatchEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.TMSState>>(CurrentApplication_TMSPortConfigMismatchEvent);
            }
            
        }

        private void TrueModeStimulus_PowerOffsetChangedEvent(object sender, ThreeParamEventArgs<float> e)
        {
            // The power offset control accepts -50 to 50 dB with two decimals, as set up in
            // InitializeComponent.
            powerOffsetSrcPortsPE.Value = (decimal)e.ParamValue;
        }

        /// <summary>
        /// On receiving the event raised when the phase offset changes, do the necessary updates
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentApp_PhaseOffsetChangeEvent(object sender, ThreeParamEventArgs<double> e)
        {
            // The phase offset control accepts -360 to 360 degrees with two decimals.
            phaseOffsetPE.Value = (decimal)e.ParamValue;
        }

        /// <summary>
        /// On receiving the event raised when the port configuration does not suit the stimulus mode, report the error
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentApplication_TMSPortConfigMismatchEvent(object sender, ThreeParamEventArgs<MTEnum.TMSState> e)
        {
            // The pending port-configuration error text is passed on and then cleared, so each
            // mismatch message is reported once.
            HelperClass.SendTMSInvalidPortConfigIfNeeded(SystemControl.TMSPortConfigError);
            SystemControl.TMSPortConfigError = "";
        }

        /// <summary>
        /// On receiving the event raised when the stimulus mode changes, do the necessary updates
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentApplication_TMSModeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.TMSState> e)
        {
            // The mode selection is updated first. Any mode other than true mode then forces the
            // phase sweep off and re-evaluates the control states.
            SetStimulusModeSelection(e.ParamValue);
            if (e.ParamValue != MTEnum.TMSState.TrueMode)
            {
                try
                {
                    // Unchecking fires enablePhaseSweepcheckBox_CheckedChanged, which also writes
                    // PhaseSweepState = false to the middle tier when the box was checked.
                    enablePhaseSweepcheckBox.Checked = false;
                    applyDialogRules();
                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog(ex);
                }
                finally
                {
                    SendCommit = true;
                }
            }
            
            // The done button stays disabled until the user changes the port selection again.
            donePortSelection.Enabled = false;
            Application.DoEvents();   // allows the middle-tier to catch-up and do its TMS update and commit of the changes back before the dialog's refresh happens
        }

        /// <summary>
        /// Callback for the 'donePortSelectionButton' button click function.
        ///  This occurs when the user is finished with the selection of stimulus and diplay ports for each source type.
        ///  Selection valid and button click processed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        protected override void donePortSelection_Click(object sender, EventArgs e)
        {
            try
            {
                // The base class applies the selection first, so the combo box is rebuilt from the
                // port values it has just set.
                base.donePortSelection_Click(sender, e);

                updatePortComboBox();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in donePortSelectionClick of MixedModeDlg.", ex);
            }
            finally
            {
                // A commit is requested even when the base handling throws.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Maps a port enum to its number for the reference-port combo box, e.g. Port_3 gives 3.
        /// Port_None gives -1, and any other enum value also falls through to -1.
        /// </summary>
        private int GetPortInt(MTEnum.PortNumberEnum p)
        {
            int val = -1;

            switch (p)
            {
                case MTEnum.PortNumberEnum.Port_1: val = 1; break;
                case MTEnum.PortNumberEnum.Port_2: val = 2; break;
                case MTEnum.PortNumberEnum.Port_3: val = 3; break;
                case MTEnum.PortNumberEnum.Port_4: val = 4; break;
                case MTEnum.PortNumberEnum.Port_None: val = -1; break;
            }

            return val;
        }

        #endregion


        /// <summary>
        /// Sets which controls are enabled and visible from the stimulus mode, the test-set
        /// configuration, the sweep type and the radio-button choices. It is called again whenever
        /// one of these inputs changes, so every branch sets each control it governs.
        /// </summary>
        protected override void applyDialogRules()
        {
            // Phase start and stop can only be edited in true mode.
            if (TrReflection.TrueModeStimulus.TMSMode == MTEnum.TMSState.TrueMode)
            {
                phaseStartSrcPortsPE.Enabled = true;
                phaseStopSrcPortsPE.Enabled = true;
            }
            else
            {
                phaseStartSrcPortsPE.Enabled = false;
                phaseStopSrcPortsPE.Enabled = false;
            }

            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                if (singleEndedRadioButton.Checked)
                {
                    // Single-ended stimulus has no differential pair, so the whole offset group is
                    // disabled.
                    DiffPortOffsetGrpBox.Enabled = false;
                }
                else
                {
                    // The phase sweep is offered only for a CW frequency sweep, or for a power
                    // sweep with all ports at a single power, and in either case only in true
                    // mode. The offset group stays enabled in both outcomes.
                    if (((CurrentApp.SweepType == MTEnum.SweepTypeEnum.Frequency && CurrentApp.LinearFrequencySweep.CwMode.IsCwOn) ||
                        (CurrentApp.SweepType == MTEnum.SweepTypeEnum.Power && TrReflection.LinearPowerSweep.AllPortInSinglePower))
                        && TrReflection.TrueModeStimulus.TMSMode == MTEnum.TMSState.TrueMode)
                    {
                        enablePhaseSweepcheckBox.Enabled = true;
                        numCWPointtextBoxNumeric.Enabled = true;
                        DiffPortOffsetGrpBox.Enabled = true;
                    }
                    else
                    {
                        enablePhaseSweepcheckBox.Enabled = false;
                        numCWPointtextBoxNumeric.Enabled = false;
                        DiffPortOffsetGrpBox.Enabled = true;
                    }
                }
                // A checked phase sweep disables the fixed phase offset.
                if (enablePhaseSweepcheckBox.Checked)
                {
                    phaseOffsetPE.Enabled = false;
                }
                else
                {
                    phaseOffsetPE.Enabled = true;
                }
            }
            else  // 2-port
            {
                if (singleEndedRadioButton.Checked)
                {
                    DiffPortOffsetGrpBox.Enabled = false;
                    OneDiff2PortPic.Visible = true;
                    OneDiff2PortRevTMSPic.Visible = false;
                    singleEnded2PortPic.Visible = false;
                    applyToAllTraces.Enabled = false;
                    applyToAllTraces.Checked = false;
                    portX.Visible = false;
                    portY.Visible = false;
                    portXAlt.Visible = false;
                    portIAlt.Visible = false;
                    portI.Visible = true;
                    portJ.Visible = true;
                    portI.Enabled = true;
                    portJ.Enabled = true;

                    if (WorkingTrace.MixedModePortSettings.OneDifferentialSetup.Pair1 == MTEnum.MixedModePortPairEnum.Port_12)
                    {
                        portI.Text = GetPortStr(MTEnum.PortNumberEnum.Port_1);
                        portI.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port_1);
                        portJ.Text = GetPortStr(MTEnum.PortNumberEnum.Port_2);
                        portJ.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port_2);
                    }
                    else
                    {
                        portI.Text = GetPortStr(MTEnum.PortNumberEnum.Port_2);
                        portI.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port_2);
                        portJ.Text = GetPortStr(MTEnum.PortNumberEnum.Port_1);
                        portJ.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port_1);
                    }
                }
                else
                {
                    // 2-port sys
                    if ((CurrentApp.SweepType == MTEnum.SweepTypeEnum.Frequency && CurrentApp.LinearFrequencySweep.CwMode.IsCwOn) ||
                        (CurrentApp.SweepType == MTEnum.SweepTypeEnum.Power && TrReflection.LinearPowerSweep.AllPortInSinglePower))
                    { 
                        // On the two-port system this condition checks only CW frequency mode, or
                        // a power sweep with all ports at one power.
                        enablePhaseSweepcheckBox.Enabled = true;
                        numCWPointtextBoxNumeric.Enabled = true;
                    }
                    else
                    {
                        enablePhaseSweepcheckBox.Enabled = false;
                        numCWPointtextBoxNumeric.Enabled = false;
                    }
                    DiffPortOffsetGrpBox.Enabled = true;
                    // On two ports the DUT type cannot be changed, and the setting is forced to
                    // apply to all traces.
                    defineTypeGrpBox.Enabled = false;
                    applyToAllTraces.Enabled = false;
                    applyToAllTraces.Checked = true;
                    if (enablePhaseSweepcheckBox.Checked)
                    {
                        phaseOffsetPE.Enabled = false;
                    }
                    else
                    {
                        phaseOffsetPE.Enabled = true;
                    }

                    // Reverse TMS uses the X/Y port labels and the reverse picture in place of
                    // I/J, with the same Pair1 ordering rule.
                    if (revTMSRadioButton.Checked)
                    {
                        portI.Visible = false;
                        portJ.Visible = false;
                        portXAlt.Visible = false;
                        portIAlt.Visible = false;
                        portX.Visible = true;
                        portY.Visible = true;
                        portX.Enabled = true;
                        portY.Enabled = true;

                        if (WorkingTrace.MixedModePortSettings.OneDifferentialSetup.Pair1 == MTEnum.MixedModePortPairEnum.Port_12)
                        {
                            portX.Text = GetPortStr(MTEnum.PortNumberEnum.Port_1);
                            portX.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port_1);
                            portY.Text = GetPortStr(MTEnum.PortNumberEnum.Port_2);
                            portY.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port_2);
                        }
                        else
                        {
                            portX.Text = GetPortStr(MTEnum.PortNumberEnum.Port_2);
                            portX.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port_2);
                            portY.Text = GetPortStr(MTEnum.PortNumberEnum.Port_1);
                            portY.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port_1);
                        }
                                             
                        // The combo box is rebuilt after the labels are set, so its items come
                        // from the current port values.
                        updatePortComboBox();
                        
                        OneDiff2PortPic.Visible = false;
                        OneDiff2PortRevTMSPic.Visible = true;
                    }
                    else
                    {
                        portX.Visible = false;
                        portY.Visible = false;
                        portXAlt.Visible = false;
                        portIAlt.Visible = false;
                        portI.Visible = true;
                        portJ.Visible = true;
                        portI.Enabled = true;
                        portJ.Enabled = true;
                        OneDiff2PortPic.Visible = true;
                        OneDiff2PortRevTMSPic.Visible = false;
                        if (WorkingTrace.MixedModePortSettings.OneDifferentialSetup.Pair1 == MTEnum.MixedModePortPairEnum.Port_12)
                        {
                            portI.Text = GetPortStr(MTEnum.PortNumberEnum.Port_1);
                            portI.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port_1);
                            portJ.Text = GetPortStr(MTEnum.PortNumberEnum.Port_2);
                            portJ.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port_2);
                        }
                        else
                        {
                            portI.Text = GetPortStr(MTEnum.PortNumberEnum.Port_2);
                            portI.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port_2);
                            portJ.Text = GetPortStr(MTEnum.PortNumberEnum.Port_1);
                            portJ.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port_1);
                        }
                                              
                        updatePortComboBox();
                    }
                    singleEnded2PortPic.Visible = false;
                }
                
                // None of the four-port DUT pictures apply on a two-port system, so all of them
                // are hidden.
                twoDiffPic.Visible = false;
                twoDiffRevTMSPic.Visible = false;
                oneDiff1SingletonPic.Visible = false;
                oneDiff1SingletonRevTMSPic.Visible = false;
                onediff2SingletonsRevTMSPic.Visible = false;
                onediff2SingletonsPic.Visible = false;
                
               // The phase sweep group is usable only when the source radio button is checked.
               if(sourceRadioButton.Checked)
               {
                   phaseSweepGrpBox.Enabled = true;
               }
               else
               {
                   phaseSweepGrpBox.Enabled = false;   
               }
            }
        }

        // Use the current port selection to determine what should be in the port selection combobox
        // Restrict customer to selecting one of the source ports for the offset source
        private void updatePortComboBox()
        {
            // Only source ports are offered as offset reference. Single-differential arrangements
            // offer two ports, and two differential pairs offer four. If none of the three
            // arrangement buttons is checked, the existing items are left as they are.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                if (diffAndSingletonRadioBtn.Checked)
                {
                    if (revTMSRadioButton.Checked)
                    {
                        diffPortOffsetSrcPortcomboBox.Items.Clear();
                        // With reverse TMS the X/Y ports are listed first, otherwise I/J. A port
                        // value of Port_None would appear as "-1".
                        diffPortOffsetSrcPortcomboBox.Items.Insert(0, GetPortInt(PortXVal).ToString());
                        diffPortOffsetSrcPortcomboBox.Items.Insert(1, GetPortInt(portYVal).ToString());
                    }
                    else
                    {
                        diffPortOffsetSrcPortcomboBox.Items.Clear();
                        diffPortOffsetSrcPortcomboBox.Items.Insert(0, GetPortInt(PortIVal).ToString());
                        diffPortOffsetSrcPortcomboBox.Items.Insert(1, GetPortInt(portJVal).ToString());
                    }
                }
                else if (diffAndOneSingletonRadioBtn.Checked)
                {
                    if (revTMSRadioButton.Checked)
                    {
                        diffPortOffsetSrcPortcomboBox.Items.Clear();
                        diffPortOffsetSrcPortcomboBox.Items.Insert(0, GetPortInt(PortXVal).ToString());
                        diffPortOffsetSrcPortcomboBox.Items.Insert(1, GetPortInt(portYVal).ToString());
                    }
                    else
                    {
                        diffPortOffsetSrcPortcomboBox.Items.Clear();
                        diffPortOffsetSrcPortcomboBox.Items.Insert(0, GetPortInt(PortIVal).ToString());
                        diffPortOffsetSrcPortcomboBox.Items.Insert(1, GetPortInt(portJVal).ToString());
                    }
                }
                else if (twoDiffRadioBtn.Checked)
                {
                    if (revTMSRadioButton.Checked)
                    {
                        diffPortOffsetSrcPortcomboBox.Items.Clear();
                        // For two differential pairs, both pairs are listed, e.g. X=3, Y=4, I=1,
                        // J=2 gives the items 3, 4, 1 and 2.
                        diffPortOffsetSrcPortcomboBox.Items.Insert(0, GetPortInt(PortXVal).ToString());
                        diffPortOffsetSrcPortcomboBox.Items.Insert(1, GetPortInt(portYVal).ToString());
                        diffPortOffsetSrcPortcomboBox.Items.Insert(2, GetPortInt(PortIVal).ToString());
                        diffPortOffsetSrcPortcomboBox.Items.Insert(3, GetPortInt(portJVal).ToString());
                    }
                    else
                    {
                        diffPortOffsetSrcPortcomboBox.Items.Clear();
                        diffPortOffsetSrcPortcomboBox.Items.Insert(0, GetPortInt(PortIVal).ToString());
                        diffPortOffsetSrcPortcomboBox.Items.Insert(1, GetPortInt(portJVal).ToString());
                        diffPortOffsetSrcPortcomboBox.Items.Insert(2, GetPortInt(PortXVal).ToString());
                        diffPortOffsetSrcPortcomboBox.Items.Insert(3, GetPortInt(portYVal).ToString());
                    }
                }
            }
            else
            {
                // On a two-port system the reference is always one of the I/J ports.
                diffPortOffsetSrcPortcomboBox.Items.Clear();
                diffPortOffsetSrcPortcomboBox.Items.Insert(0, GetPortInt(PortIVal).ToString());
                diffPortOffsetSrcPortcomboBox.Items.Insert(1, GetPortInt(portJVal).ToString());
            }

            // If the shown port is no longer a listed source port, the first item is selected
            // instead. For example, Text "3" against items "1" and "2" selects "1". That selection
            // fires SelectedIndexChanged, which writes the new RefPortNum to the middle tier.
            bool changeNeeded = true;

            foreach(string item in diffPortOffsetSrcPortcomboBox.Items)
            {
                if(item == diffPortOffsetSrcPortcomboBox.Text)
                {
                    changeNeeded = false;
                    break;
                }
            }

            if (changeNeeded)
            {
                diffPortOffsetSrcPortcomboBox.SelectedIndex = 0;
            }
        }

        protected override void setVisiblePortSelectionsBaseOnType()
        {
            // After the base class changes which port selectors are visible, the reference-port
            // list is rebuilt to match.
            base.setVisiblePortSelectionsBaseOnType();
            updatePortComboBox();   
        }

        private void phaseOffsetPE_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The middle tier may reject the value. In that case the control keeps the user's
                // value until a later event overwrites it.
                CurrentApp.PhaseOffset = Convert.ToDouble(phaseOffsetPE.Value);
            }
            catch (VNAArgumentException)
            {
                // value out of range, will be caught by next MT cmd, which updates limits first
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                // SendCommit is set in finally, so a commit is requested even when the write
                // failed.
                SendCommit = true;
            }
        }

        private void enablePhaseSweepcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The rules run before the state is written, so the phase offset control is enabled or
            // disabled to match the box at once. The rules read the box's Checked value directly.
            applyDialogRules();
            
            bool PhaseSweepState = enablePhaseSweepcheckBox.Checked ? true : false;

            try
            {
                TrReflection.TrueModeStimulus.PhaseSweepState = PhaseSweepState;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void numCWPointtextBoxNumeric_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The point count is written and then read back, so the control shows the value
                // the middle tier actually kept. NumericUpDown raises ValueChanged only when the
                // value differs, so an unchanged read-back does not re-enter this handler. The
                // control allows 1 to 1,000,000 points.
                TrReflection.TrueModeStimulus.LinearPhaseSweep.NumPoints = Convert.ToInt32(numCWPointtextBoxNumeric.Value);
                numCWPointtextBoxNumeric.Value = (decimal)TrReflection.TrueModeStimulus.LinearPhaseSweep.NumPoints;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void diffPortOffsetSrcPortcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selected item is a port string such as "2", which converts to port number 2.
                TrReflection.TrueModeStimulus.RefPortNum = Convert.ToInt32(diffPortOffsetSrcPortcomboBox.SelectedItem);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void phaseStartSrcPortsPE_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The start phase control accepts -3600 to 3600 degrees with two decimals and
                // starts at 0.
                TrReflection.TrueModeStimulus.LinearPhaseSweep.StartPhase = Convert.ToDouble(phaseStartSrcPortsPE.Value);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void phaseStopSrcPortsPE_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The stop phase control has the same range as the start phase and starts at 180
                // degrees.
                TrReflection.TrueModeStimulus.LinearPhaseSweep.StopPhase = Convert.ToDouble(phaseStopSrcPortsPE.Value);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// On receiving the event raised when the phase sweep state changes, do the necessary updates
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void CurrentApp_PhaseSweepStateChangeEvent(object sender, ThreeParamEventArgs<bool> args)
        {
            // Setting the box runs its CheckedChanged handler when the state differs, which
            // reapplies the dialog rules and writes the same state back.
            enablePhaseSweepcheckBox.Checked = args.ParamValue;
        }

        /// <summary>
        /// On receiving the event raised when the Number of Points changes, do the necessary updates
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LinearPhaseSweep_PhaseSweepNumPointsEvent(object sender, ThreeParamEventArgs<Int32> e)
        {
            // As with the other incoming events, updating the control runs its ValueChanged
            // handler only when the value changes, and that handler echoes the value back to the
            // middle tier.
            numCWPointtextBoxNumeric.Value = (decimal)e.ParamValue;
        }

        /// <summary>
        /// On receiving the event raised when the Port Offset changes, do the necessary updates
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TrueModeStimulus_PhaseSweepRefPortNumPhaseEvent(object sender, ThreeParamEventArgs<int> e)
        {
            // The port number is set as combo box text, e.g. 4 becomes "4". updatePortComboBox
            // later uses that text to check whether the port is among the listed source ports.
            diffPortOffsetSrcPortcomboBox.Text = e.ParamValue.ToString();
        }

        /// <summary>
        /// On receiving the event raised when the Phase start changes, do the necessary updates
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LinearPhaseSweep_PhaseSweepStartPhaseEvent(object sender, ThreeParamEventArgs<double> e)
        {
            phaseStartSrcPortsPE.Value = (decimal)e.ParamValue;
        }

        /// <summary>
        /// On receiving the event raised when the Phase stop changes, do the necessary updates
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LinearPhaseSweep_PhaseSweepStopPhaseEvent(object sender, ThreeParamEventArgs<double> e)
        {
            phaseStopSrcPortsPE.Value = (decimal)e.ParamValue;
        }

        private void powerOffsetSrcPortsPE_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The decimal value is narrowed to float to match the middle tier's PowerOffset
                // type. An out-of-range rejection is ignored, as in phaseOffsetPE_ValueChanged.
                TrReflection.TrueModeStimulus.PowerOffset = (float)powerOffsetSrcPortsPE.Value;
            }
            catch (VNAArgumentException)
            {
                // value out of range, will be caught by next MT cmd, which updates limits first
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void scrollablePanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void PortGrpBox_Enter(object sender, EventArgs e)
        {

        }

        private void closeBtn_Click_1(object sender, EventArgs e)
        {
            // Closing the form raises the visibility change handled above, which detaches the
            // middle-tier event handlers.
            Close();
        }


    }
}
#pragma warning restore 1591
