/*
 * Runs a dialog that sets the active channel's stimulus mode and assigns DUT ports to instrument
 * ports for a chosen balanced layout, then writes the result to the working trace or to every
 * trace. Each port button is backed by a property whose setter clamps the port, relabels the
 * button and recolors it; one IPortSetup per layout remembers the button values, so switching
 * layouts brings back that layout's ports. Apply, stimulus changes and layout changes all validate
 * the selection, turn it into pair and single-ended values, store them on the traces and compare
 * the result with the existing calibration, rolling the buttons back on a mismatch. With the
 * external ports test set on, three four-port layouts are offered; otherwise only ports 1 and 2
 * are used as one pair. The fields mixedModeType, tmsMode and traceSelectedNum are read by many
 * setters, so the order in which they are set matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Globals;
using System.Drawing.Design;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class StimulusAndPortConfigBaseDlg : BaseDialogControl
    {
        /// <summary>
        /// Upper bound for every port button. ValidatePort replaces any port above it with Port1,
        /// which makes repeated clicks cycle back to the start.
        /// </summary>
        protected MTEnum.PortNumberEnum MaxPort;
        /// <summary>
        /// Index into CurrentApp.TraceCollection used by WorkingTrace. Set it through
        /// TraceSelectedNum so the button text and port display follow.
        /// </summary>
        protected MTEnum.TraceEnum traceSelectedNum = MTEnum.TraceEnum.Trc1;
        /// <summary>
        /// Backing field for MixedModeType. The pair and singleton setters further down compare
        /// against this field directly, so they push values to the buttons only for the layout that
        /// is current at the moment they run.
        /// </summary>
        protected MTEnum.MixedModeType mixedModeType = MTEnum.MixedModeType.MixedModeBalToUnBal;
        /// <summary>
        /// Stimulus mode as last handed to SetStimulusModeSelection. The validators use it to
        /// decide whether the differential pair rule applies.
        /// </summary>
        protected MTEnum.TMSState tmsMode = MTEnum.TMSState.TMSStateOff;
        /// <summary>
        /// Current button values. The Alt pair belongs to the one-differential-one-singleton
        /// layout, where portIAlt is hidden and portXAlt replaces portX and portY.
        /// </summary>
        protected MTEnum.PortNumberEnum portIVal = MTEnum.PortNumberEnum.Port1;
        protected MTEnum.PortNumberEnum portIValAlt= MTEnum.PortNumberEnum.Port1;
        protected MTEnum.PortNumberEnum portJVal = MTEnum.PortNumberEnum.Port2;
        protected MTEnum.PortNumberEnum portXVal = MTEnum.PortNumberEnum.Port3;
        protected MTEnum.PortNumberEnum portYVal = MTEnum.PortNumberEnum.Port4;
        protected MTEnum.PortNumberEnum portXValAlt = MTEnum.PortNumberEnum.Port3;
        /// <summary>
        /// Cached pair and single-ended values read from the working trace per layout;
        /// AssignPortSetup turns them back into individual ports.
        /// </summary>
        protected MTEnum.MixedModePortPairEnum pair1For2diff = MTEnum.MixedModePortPairEnum.Port12;
        protected MTEnum.MixedModePortPairEnum pair2For2diff = MTEnum.MixedModePortPairEnum.Port34;
        protected MTEnum.MixedModePortPairEnum pair1For1Diff2Singleton = MTEnum.MixedModePortPairEnum.Port12;
        protected MTEnum.MixedModePortPairEnum pair1For1Diff1Singleton = MTEnum.MixedModePortPairEnum.Port12;
        protected MTEnum.MixedModeSingleEndedPortEnum singleton1For2Singleton = MTEnum.MixedModeSingleEndedPortEnum.Port3;
        protected MTEnum.MixedModeSingleEndedPortEnum singleton2For2Singleton = MTEnum.MixedModeSingleEndedPortEnum.Port4;
        protected MTEnum.MixedModeSingleEndedPortEnum singleton1For1Singleton = MTEnum.MixedModeSingleEndedPortEnum.Port3;
        /// <summary>
        /// One setup per layout holding the four button ports. Update4PortSelection snapshots these
        /// before applying so it can roll back.
        /// </summary>
        private IPortSetup twoDiffSetup = new PortSetup();
        private IPortSetup twoSingletonSetup = new PortSetup();
        private IPortSetup oneSingletonSetup = new PortSetup();

        /// <summary>
        /// Sets up the controls, then hides the warning labels, which start out visible from the
        /// layout; a check shows one only when it fails.
        /// </summary>
        public StimulusAndPortConfigBaseDlg()
        {
            InitializeComponent();
            ResetWarningLabels();
        }

        /// <summary>
        /// Setup for the two-differential-pair layout, shared with callers in the same assembly.
        /// </summary>
        internal IPortSetup TwoDiffSetup
        {
            get { return twoDiffSetup; }
            set { twoDiffSetup = value; }
        }

        /// <summary>
        /// Setup for the one-pair-two-singletons layout.
        /// </summary>
        internal IPortSetup TwoSingletonSetup
        {
            get { return twoSingletonSetup; }
            set { twoSingletonSetup = value; }
        }

        /// <summary>
        /// Setup for the one-pair-one-singleton layout; its third slot holds the portXAlt value and
        /// its fourth slot is not used by that layout.
        /// </summary>
        internal IPortSetup OneSingletonSetup
        {
            get { return oneSingletonSetup; }
            set { oneSingletonSetup = value; }
        }

        /// <summary>
        /// Plain accessor over tmsMode. It does not update the radio buttons;
        /// SetStimulusModeSelection does that.
        /// </summary>
        protected MTEnum.TMSState TmsMode
        {
            get { return tmsMode; }
            set { tmsMode = value; }
        }

        /// <summary>
        /// Resolves the selected trace on every read by casting the trace enum to its integer
        /// index, so it always follows traceSelectedNum.
        /// </summary>
        protected ITrace WorkingTrace
        {
            get { return CurrentApp.TraceCollection[(int)traceSelectedNum]; }
        }

        // Properties associated with Port Assignment Buttons
        protected MTEnum.PortNumberEnum PortIVal
        {
            // Setting goes through ValidatePort first, so the stored value and the button always
            // agree. For example, with MaxPort at Port4, assigning the value one past Port4 stores
            // Port1 and paints the button with Port1Color.
            get { return portIVal; }
            set 
            { 
                portIVal = ValidatePort(value);
                portI.Text = GetPortStr(portIVal);
                portI.BackColor = GetPortColor(portIVal);
            }
        }

        /// <summary>
        /// Maps a port to the button color shared by the layout buttons. Values outside Port1 to
        /// Port4, such as NotDefined, keep the Yellow default.
        /// </summary>
        protected Color GetPortColor( MTEnum.PortNumberEnum p )
        {
            Color portColor = Color.Yellow;
            switch (p)
            { 
                case MTEnum.PortNumberEnum.Port1:
                    portColor = Port1Color;
                    break;
                case MTEnum.PortNumberEnum.Port2:
                    portColor = Port2Color;
                    break;
                case MTEnum.PortNumberEnum.Port3:
                    portColor = Port3Color;
                    break;
                case MTEnum.PortNumberEnum.Port4:
                    portColor = Port4Color;
                    break;
            }

            return portColor;
        }

        /// <summary>
        /// These four colors match the initial button colors in the layout, so a button recolored
        /// here looks the same as at startup.
        /// </summary>
        protected Color Port1Color
        {
            get { return Color.Yellow; }
        }

        protected Color Port2Color
        {
            get { return Color.FromArgb(128, 255, 128); }
        }

        protected Color Port3Color
        {
            get { return Color.FromArgb(255, 192, 128); }
        }

        protected Color Port4Color
        {
            get { return Color.FromArgb(128, 255, 255); }
        }

        /// <summary>
        /// Same clamp, relabel and recolor steps as PortIVal, applied to the second port of the
        /// first pair.
        /// </summary>
        protected MTEnum.PortNumberEnum PortJVal
        {
            get { return portJVal; }
            set 
            { 
                portJVal = ValidatePort(value);
                portJ.Text = GetPortStr(portJVal);
                portJ.BackColor = GetPortColor(portJVal);
            }
        }

        /// <summary>
        /// Handles all four stimulus radio buttons. Each TMS choice is guarded by
        /// SaveChangeSetupDependsOnMode, applies the current ports to every trace, and only then
        /// writes the new TMS mode to the active channel. The finally block then makes the radio
        /// buttons agree with the mode the channel actually holds.
        /// </summary>
        protected void StimulusRadioButton_Click(object sender, EventArgs e)
        {   
            MTEnum.TMSState oldState = SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode;
            MTEnum.TMSState newState = MTEnum.TMSState.TMSStateOff;

            if (oldState == MTEnum.TMSState.TMSStateFwd || oldState == MTEnum.TMSState.TMSStateRev)
                oldState = MTEnum.TMSState.TMSStateOff;

            try
            {
                RadioButton rb = (RadioButton)sender;
                // Click can arrive for a button that is not checked, so only the checked button
                // drives a change.
                if (rb.Checked)
                {
                    // Read again here so the confirmation check sees the channel mode as it stood
                    // before this click.
                    MTEnum.TMSState tmsState = SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode;
                    
                    switch (rb.Name)
                    {
                        // Single ended needs no confirmation and clears the TMS mode directly;
                        // newState stays Off to match.
                        case "singleEndedRadioButton":
                            SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode = MTEnum.TMSState.TMSStateOff;
                            break;
                        case "tmsDriveRadioButton":
                            // UpdatePortSelection(true) runs before the mode is written, so every
                            // trace carries the chosen port pairs when the channel enters TMS.
                            if (SaveChangeSetupDependsOnMode(tmsState))
                            {
                                UpdatePortSelection(true);
                                newState = MTEnum.TMSState.TMSStateFwd;
                                SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode = MTEnum.TMSState.TMSStateFwd;
                            }
                            break;
                        case "revTMSRadioButton":
                            if (SaveChangeSetupDependsOnMode(tmsState))
                            {
                                UpdatePortSelection(true);
                                newState = MTEnum.TMSState.TMSStateRev;
                                SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode = MTEnum.TMSState.TMSStateRev;
                            }
                            break;
                        // Source mode is set without pushing port selections to the traces.
                        case "sourceRadioButton":
                            if (SaveChangeSetupDependsOnMode(tmsState))
                            {
                                newState = MTEnum.TMSState.TMSState50;
                                SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode = MTEnum.TMSState.TMSState50;
                            }
                            break;
                            
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // When the user cancelled or an exception stopped the switch, the channel mode
                // differs from newState. The radio buttons are then reset to Source if the channel
                // is in TMSState50 and to Single Ended for any other mode.
                if (SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode != newState)
                {
                    if (SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode == MTEnum.TMSState.TMSState50)
                        sourceRadioButton.Checked = true;
                    else
                        singleEndedRadioButton.Checked = true;
                }
                // Reloads the layout from the working trace, since the TMS path may have changed
                // its type through the port handlers.
                MixedModeType = WorkingTrace.MixedMode.Type;
                SendCommit = true;
            }
                
        }

        /// <summary>
        /// Returns false only when the channel was in single-ended (Off) mode and the user cancels
        /// the confirmation dialog. Any switch between TMS modes, for example Fwd to Rev, is
        /// allowed without a prompt, and a dialog result other than OK or Cancel also leaves the
        /// change allowed.
        /// </summary>
        private bool SaveChangeSetupDependsOnMode(MTEnum.TMSState oldTmsState)
        {
            bool bChangesAllowed = true;

            if (MTEnum.TMSState.TMSStateOff == oldTmsState)
            {
                // user trying to switch from single ended (off) mode => any tmsMode
                TRMeasChanSelDlg trChanSelectDialog = (TRMeasChanSelDlg)DialogCollections["TRMeasChanSelDlg"];
                // Reuses the shared channel selection dialog from DialogCollections and sets its
                // title and text before showing it.
                trChanSelectDialog.SetTitle("True Mode Stimulus", "Switching to TMS mode may change trace responses and other setup items.",
                    " to make TMS measurements in the current channel.");
                DialogResult res = DialogCollections["TRMeasChanSelDlg"].ShowDialog();
                if (res == DialogResult.OK)
                {
                     bChangesAllowed = true;
                }
                else if (res == DialogResult.Cancel)
                {
                    // Moves the radio selection back to Single Ended at once so the UI does not
                    // show the cancelled mode.
                    singleEndedRadioButton.Checked = true;
                    bChangesAllowed = false;
                    return bChangesAllowed;
                }
            }
            
            return bChangesAllowed;   
        }
        
        /// <summary>
        /// Builds the button caption for a port through the shared helper, so every port button
        /// reads the same way.
        /// </summary>
        protected string GetPortStr(MTEnum.PortNumberEnum p)
        {
			return SolriFen.Globals.HelperClass.GetPortStrWithAppendedPort(p);
		}

        /// <summary>
        /// Only the upper bound is checked; any port at or below MaxPort is returned unchanged.
        /// </summary>
        private MTEnum.PortNumberEnum ValidatePort(MTEnum.PortNumberEnum p)
        {
            MTEnum.PortNumberEnum pn = p; 
            if (p > MaxPort)
                pn = MTEnum.PortNumberEnum.Port1;

            return pn;
        }

        /// <summary>
        /// Opens the trace picker preset to the current trace, takes its TraceSelected value after
        /// it closes, and then refreshes the four-port buttons for the layout of the newly selected
        /// trace.
        /// </summary>
        protected virtual void selectTraceBtn_Click(object sender, EventArgs e)
        {
            DialogResult tsResult = DialogResult.None;
            SolriFen.TablesDialogsComponents.Dialogs.Utilities.TraceSelectionDlg ts = new SolriFen.TablesDialogsComponents.Dialogs.Utilities.TraceSelectionDlg(SystemControl.ColorConfig, this.traceSelectedNum );
            tsResult = ts.ShowDialog();
            TraceSelectedNum = ts.TraceSelected;
            setVisiblePortSelectionsBaseOnType();
        }

        protected MTEnum.TraceEnum TraceSelectedNum
        {
            get { return traceSelectedNum; }
            // The field is written first because WorkingTrace reads it;
            // UpdateActiveChannelPortSelection then reloads ports, layout and cal warnings from
            // the new trace.
            set 
            {
                traceSelectedNum = value;
                selectTraceBtn.Text = GetAppropriateTraceString(value);
                UpdateActiveChannelPortSelection();         
            }
        }

        /// <summary>
        /// Delegates to the shared helper so the trace button caption matches trace names
        /// elsewhere.
        /// </summary>
        protected string GetAppropriateTraceString(MTEnum.TraceEnum tr)
        {

            return SolriFen.Globals.HelperClass.GetAppropriateTraceString(tr);
        }

        /// <summary>
        /// Picks the apply path by hardware. With the test set on, the current layout is applied;
        /// otherwise ports 1 and 2 are written as a single pair and the label shows the one-pair
        /// setting.
        /// </summary>
        private void UpdatePortSelection(bool forceAllTraces)
        {
             if (SystemControl.Configuration.IsExternalPortsTestSetOn)
              {
                  Update4PortSelection(forceAllTraces);
              }
              else
              {
                  HandleDonePortSelectionForTwoPort();
                  UpdatePortLabel(AC_MiddleTierPublic.MTEnum.MixedModeType.NotAMixedModeMeasurement);
              }
         }

        /// <summary>
        /// Apply button handler. It never forces all traces, so the applyToAllTraces check box
        /// decides the scope, and SendCommit is set even if applying throws.
        /// </summary>
        protected virtual void donePortSelection_Click(object sender, EventArgs e)
        {
            try
            {
                UpdatePortSelection(false);
            }
            catch (Exception exc)
            {
                WriteErrorToEventLog("Exception caught in donePortSelectionClick of MixedModeDlg.", exc);
            }
            finally
            {
                SendCommit = true;
            }      
           
        }

        /// <summary>
        /// Each port button first enables Apply, then steps its port to the next enum value. For
        /// example, with MaxPort Port4, clicks on a button showing Port3 give Port4 and then wrap
        /// to Port1.
        /// </summary>
        private void portI_Click(object sender, EventArgs e)
        {
            HandlePortClick();
            PortIVal = PortIVal + 1;
        }

        private void portJ_Click(object sender, EventArgs e)
        {
            HandlePortClick();
            PortJVal = PortJVal + 1;
        }

        private void portX_Click(object sender, EventArgs e)
        {
            HandlePortClick();
            PortXVal = PortXVal + 1;
        }

        private void portY_Click(object sender, EventArgs e)
        {
            HandlePortClick();
            PortYVal = PortYVal + 1;
        }

        private void portXAlt_Click(object sender, EventArgs e)
        {
            HandlePortClick();
            PortXValAlt = PortXValAlt + 1;
        }

        private void portIAlt_Click(object sender, EventArgs e)
        {
            HandlePortClick();
            PortIValAlt = PortIValAlt + 1;
        }

        /// <summary>
        /// Any port change makes the Apply button usable again; Update4PortSelection and
        /// UpdateActiveChannelPortSelection disable it.
        /// </summary>
        private void HandlePortClick()
        {
            if (!donePortSelection.Enabled)
            {
                donePortSelection.Enabled = true;
            }
        }

        /// <summary>
        /// Two-port apply. Equal ports are refused with a message. Otherwise the pair direction is
        /// chosen from PortIVal alone: Port2 writes Port21 to every trace and any other value
        /// writes Port12. For example, I = Port2 and J = Port1 gives Port21, while I = Port1 and J
        /// = Port2 gives Port12.
        /// </summary>
        protected void HandleDonePortSelectionForTwoPort()
        {
            try
            {
                if (CheckPortIsEqual(PortIVal, PortJVal))
                {
                    MessageBox.Show("Port Setup is invalid.  All ports selected must be unique and have different color coding.  Please try again.",
                        "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (PortIVal == MTEnum.PortNumberEnum.Port2)
                {
                    // The two-port setting is applied to all traces whatever the check box says.
                    foreach (ITrace activeTrace in CurrentApp.TraceCollection)
                    {
                        activeTrace.MixedModePortSettings.OneDifferentialSetup.AssignPortSelection(MTEnum.MixedModePortPairEnum.Port21); ;
                    }
                }
                else
                {
                   foreach (ITrace activeTrace in CurrentApp.TraceCollection)
                   {
                    activeTrace.MixedModePortSettings.OneDifferentialSetup.AssignPortSelection(MTEnum.MixedModePortPairEnum.Port12);
                   }
                }
            }
            catch (Exception)
            { 
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Hides all four warning labels so that at most the label of the latest failed check is
        /// shown.
        /// </summary>
        private void ResetWarningLabels()
        {
            ExistingCalTypeDoesNotMatchPortsLabel.Visible = false;
            NoCalExistsLabel.Visible = false;
            ExistingCalPortSelDoesNotMatchPortsLabel.Visible = false;
            InvalidPortConfigLabel.Visible = false;
        }

        /// <summary>
        /// Packs the selected ports into a CalPort value by sorting their numbers and reading them
        /// as decimal digits. For example, numbers 2 and 1 sort to 1, 2 and give 12; numbers 3, 1
        /// and 2 give 123. The two four-port layouts with two pairs or two singletons leave
        /// NotDefined.
        /// </summary>
        private MTEnum.CalPort GetTMSPortSelection()
        {
            MTEnum.CalPort tmsPortConfig = MTEnum.CalPort.NotDefined;
            List<int> portList = new List<int>();

            try
            {
                switch (mixedModeType)
                {
                    case MTEnum.MixedModeType.MixedModeBalToUnBal:
                    case MTEnum.MixedModeType.MixedModeUnBalToBal:
                       break;
                    case MTEnum.MixedModeType.NotAMixedModeMeasurement:
                        portList.Add((int)(PortIVal + 1));
                        portList.Add((int)(PortJVal + 1));
                        // Sorting makes the value independent of which button holds which port.
                        portList.Sort();
                        tmsPortConfig = (MTEnum.CalPort)(portList[0] * 10 + portList[1]);
                        break;
                    case MTEnum.MixedModeType.MixedMode1Diff0Single:
                        portList.Add((int)(PortIVal + 1));
                        portList.Add((int)(PortJVal + 1));
                        portList.Add((int)(PortXValAlt + 1));
                        portList.Sort();
                        tmsPortConfig = (MTEnum.CalPort)(portList[0] * 100 + portList[1] * 10 + portList[2]);
                        break;
                }
                
            }
            catch (Exception e)
            {
                // On failure the error is logged and NotDefined is returned.
                WriteErrorToEventLog("GetTMSPortSelection() failed " + e.Message);    
            }
            
            return tmsPortConfig;
        }

        
        /// <summary>
        /// Checks the channel's TMS port configuration against the existing calibration. Off and
        /// TMSState50 always pass. With no usable cal, the No Cal label is shown and false is
        /// returned. On a mismatch, either a message box or the type mismatch label is shown,
        /// chosen by showMsgBox, and a Fwd or Rev mode is switched back to Off.
        /// </summary>
        private bool CheckIfExistingCalMatchesTMSPortConfig(bool showMsgBox)
        {
            bool bResult = false;
            // Clearing first means a passing check removes any warning left from an earlier check.
            ResetWarningLabels();
            if (SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode == MTEnum.TMSState.TMSStateOff ||
                SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode == MTEnum.TMSState.TMSState50)
            {
                return true;
            }
            else if (!TrReflection.RFCalibrator.CalExist || !TrReflection.RFCalibrator.CalStatus || TrReflection.RFCalibrator.ExistingCal == null)
            {

                NoCalExistsLabel.Visible = true;
                return false;
            }
            else
            {
                // The comparison itself is done by the channel's
                // TrueModeStimulus.ValidatePortConfig.
                bResult = SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.TrueModeStimulus.ValidatePortConfig();
                if (!bResult)
                {
                    if (showMsgBox)
                        MessageBox.Show("Port Setup is invalid.  Existing Cal Port Selection does not match True Mode Stimulus Port Configuration."
                           + " Please try again.",
                           "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        ExistingCalTypeDoesNotMatchPortsLabel.Visible = true;
                    // Turning TMS off after a mismatch leaves the channel in single-ended mode;
                    // callers such as StimulusRadioButton_Click then resynchronise their radio
                    // buttons from that mode.
                    if ((MTEnum.TMSState.TMSStateFwd == SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode)
                       || (MTEnum.TMSState.TMSStateRev == SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode))
                        SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode = MTEnum.TMSState.TMSStateOff;
                }

                return bResult;
            }
        }

        /// <summary>
        /// Routes an apply to the handler for the current layout. NotAMixedModeMeasurement matches
        /// no case and does nothing.
        /// </summary>
        private void HandleDonePortConfig(bool forceAllTraces)
        {
            switch (MixedModeType)
            {
                case MTEnum.MixedModeType.MixedModeBalToUnBal:
                    HandleDonePortSelectionForTwoPairs(forceAllTraces);
                    break;
                case MTEnum.MixedModeType.MixedModeUnBalToBal:
                    HandleDonePortSelectionForTwoSingletons(forceAllTraces);
                    break;
                case MTEnum.MixedModeType.MixedMode1Diff0Single:
                    HandleDonePortSelectionForOneSingleton(forceAllTraces);
                    break;
            }
        }

        /// <summary>
        /// Only acts on a 4-port system. The saved ports of the current layout are snapshotted
        /// first so a rejected configuration can be rolled back.
        /// </summary>
        protected void Update4PortSelection(bool forceAllTraces)
        {
            // Picks the setup of the current layout; the two-differential setup is the fallback
            // for any other type.
            IPortSetup appliedSetup = TwoDiffSetup;
            if (MixedModeType == MTEnum.MixedModeType.MixedModeUnBalToBal)
                appliedSetup = TwoSingletonSetup;
            else if (MixedModeType == MTEnum.MixedModeType.MixedMode1Diff0Single)
                appliedSetup = OneSingletonSetup;
            // The snapshot is taken before HandleDonePortConfig, since a valid selection
            // overwrites the setup through AssignPorts.
            MTEnum.PortNumberEnum tempPortIVal = appliedSetup.PortI;
            MTEnum.PortNumberEnum tempPortJVal = appliedSetup.PortJ;
            MTEnum.PortNumberEnum tempPortXVal = appliedSetup.PortX;
            MTEnum.PortNumberEnum tempPortYVal = appliedSetup.PortY;
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                HandleDonePortConfig(forceAllTraces);
                // The check passes in Off and TMSState50, so rollback can only happen in Fwd or
                // Rev mode.
                if (!CheckIfExistingCalMatchesTMSPortConfig(true))
                {
                    // Set everything back to the current Port Seting if the Port Cofiguration is bad.
                    PortIVal = tempPortIVal;
                    PortJVal = tempPortJVal;
                    // The one-singleton layout keeps its singleton in the third slot of its setup,
                    // so that slot goes back to PortXValAlt instead of PortXVal and PortYVal.
                    if (MixedModeType == MTEnum.MixedModeType.MixedMode1Diff0Single)
                        PortXValAlt = tempPortXVal;
                    else
                    {
                        PortXVal = tempPortXVal;
                        PortYVal = tempPortYVal;
                    }
                    // Applying again writes the restored ports back to the traces and to the
                    // setup.
                    HandleDonePortConfig(forceAllTraces);
                }
                // The label is refreshed and Apply disabled whether or not a rollback happened.
                UpdatePortLabel(MixedModeType);
                donePortSelection.Enabled = false;
            }
        }
        
        private void HandleDonePortSelectionForOneSingleton(bool forceAllTraces)
        {
            try
            {
                if (ValidatePortSelectionForOneSingleton())
                {
                    MTEnum.MixedModePortPairEnum pair = MTEnum.MixedModePortPairEnum.NotDefined;
                    MTEnum.MixedModeSingleEndedPortEnum singleton = MTEnum.MixedModeSingleEndedPortEnum.NotDefined;
                    pair = AC_MiddleTierPublic.Utilities.HelperClass.GetMixedPortPair(PortIVal, PortJVal);
                    singleton = AC_MiddleTierPublic.Utilities.HelperClass.GetSingleEndedPort(PortXValAlt);

                    // PortYVal fills the fourth slot only to complete the call; this layout reads
                    // only the first three ports.
                    OneSingletonSetup.AssignPorts(PortIVal, PortJVal, PortXValAlt, PortYVal);
                    if (applyToAllTraces.Checked || forceAllTraces)
                    {
                        foreach (ITrace activeTrace in CurrentApp.TraceCollection)
                        {
                            activeTrace.MixedMode.SetType(MTEnum.MixedModeType.MixedMode1Diff0Single);
                            activeTrace.MixedModePortSettings.OneDiffOneSingletonSetup.AssignPortSelection(pair, singleton);
                        }

                    }
                    else
                    {
                        WorkingTrace.MixedMode.SetType(MTEnum.MixedModeType.MixedMode1Diff0Single);
                       
                            WorkingTrace.MixedModePortSettings.OneDiffOneSingletonSetup.AssignPortSelection(pair, singleton);
                        
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                SendCommit = true;
            }
        }

        protected void HandleDonePortSelectionForTwoSingletons(bool forceAllTraces)
        {
            try
            {
                if (ValidatePortSelectionForTwoPairs())
                {
                    MTEnum.MixedModePortPairEnum pair = MTEnum.MixedModePortPairEnum.NotDefined;
                    MTEnum.MixedModeSingleEndedPortEnum sep1 = MTEnum.MixedModeSingleEndedPortEnum.NotDefined;
                    MTEnum.MixedModeSingleEndedPortEnum sep2 = MTEnum.MixedModeSingleEndedPortEnum.NotDefined;
                    pair = AC_MiddleTierPublic.Utilities.HelperClass.GetMixedPortPair(PortIVal, PortJVal);
                    sep1 = AC_MiddleTierPublic.Utilities.HelperClass.GetSingleEndedPort(PortXVal);
                    sep2 = AC_MiddleTierPublic.Utilities.HelperClass.GetSingleEndedPort(PortYVal);

                    // The setup is saved before the traces are touched, so a later layout switch
                    // shows these ports even if assigning to a trace throws.
                    TwoSingletonSetup.AssignPorts(PortIVal, PortJVal, PortXVal, PortYVal);
                    if (applyToAllTraces.Checked || forceAllTraces)
                    {
                        foreach (ITrace activeTrace in CurrentApp.TraceCollection)
                        {
                            activeTrace.MixedMode.SetType(MTEnum.MixedModeType.MixedModeUnBalToBal);
                            activeTrace.MixedModePortSettings.OneDiffTwoSingletonsSetup.AssignPortSelection(pair, sep1, sep2);
                        }

                    }
                    else
                    {
                        WorkingTrace.MixedMode.SetType(MTEnum.MixedModeType.MixedModeUnBalToBal);

                            WorkingTrace.MixedModePortSettings.OneDiffTwoSingletonsSetup.AssignPortSelection(pair, sep1, sep2);
                        
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void HandleDonePortSelectionForTwoPairs(bool forceAllTraces)
        {
            try
            {
                if (ValidatePortSelectionForTwoPairs())
                {
                    MTEnum.MixedModePortPairEnum pairI = MTEnum.MixedModePortPairEnum.NotDefined;
                    MTEnum.MixedModePortPairEnum pairX = MTEnum.MixedModePortPairEnum.NotDefined;
                    pairI = AC_MiddleTierPublic.Utilities.HelperClass.GetMixedPortPair(PortIVal, PortJVal);
                    pairX = AC_MiddleTierPublic.Utilities.HelperClass.GetMixedPortPair(PortXVal, PortYVal);
                    TwoDiffSetup.AssignPorts(PortIVal, PortJVal, PortXVal, PortYVal);

                    if (applyToAllTraces.Checked || forceAllTraces)
                    {
                        foreach (ITrace activeTrace in CurrentApp.TraceCollection)
                        {
                            activeTrace.MixedMode.SetType(MTEnum.MixedModeType.MixedModeBalToUnBal);
                            activeTrace.MixedModePortSettings.TwoDifferentialSetup.AssignPortSelection(pairI, pairX);

                        }

                    }
                    else
                    {
                        WorkingTrace.MixedMode.SetType(MTEnum.MixedModeType.MixedModeBalToUnBal);
                        
                            WorkingTrace.MixedModePortSettings.TwoDifferentialSetup.AssignPortSelection(pairI, pairX);
                        
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                SendCommit = true;
            }
        }
        
        private bool ValidatePortSelectionForOneSingleton()
        {
            // Check for No Duplicate Ports
            bool portValid = true;
            portValid = ((!CheckPortIsEqual(PortIVal, PortJVal) && !CheckPortIsEqual(PortIVal, PortXValAlt)) &&
                            !CheckPortIsEqual(PortJVal, PortXValAlt));

            if (!portValid)
            {
                MessageBox.Show("Port Setup is invalid.  All ports selected must be unique and have different color coding.  Please try again.",
                        "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Check to make sure port 1 and port 2 or port 3 and port 4 are setup correctly if tms is on
            if (portValid && TmsMode != MTEnum.TMSState.TMSStateOff)
            {
                bool differentialPortPairSelection = CheckDifferetialPortsPairSelectionCorrect(PortIVal, PortJVal);
                if (!differentialPortPairSelection)
                {
                    portValid = false;
                    ShowInvalidTmsDifferentialPortPairSelection();
                }
            }

            return portValid;
        }

        /// <summary>
        /// Returns false for the pairs 1 and 2 or 3 and 4 in either order, and true for any other
        /// combination. For example, Port1 with Port3 returns true, while Port4 with Port3 returns
        /// false. This is how TMS modes force each pair to take one port from each group.
        /// </summary>
        private bool CheckDifferetialPortsPairSelectionCorrect(MTEnum.PortNumberEnum p1, MTEnum.PortNumberEnum p2)
        {
            bool differentialPortSelectionCorrect = true;

            // port 1 - port 2
            if (p1 == MTEnum.PortNumberEnum.Port1 && p2 == MTEnum.PortNumberEnum.Port2)
            {
                differentialPortSelectionCorrect = false;
            }
            else if (p1 == MTEnum.PortNumberEnum.Port2 && p2 == MTEnum.PortNumberEnum.Port1)
            {
                differentialPortSelectionCorrect = false;
            }
            // port 3 - port 4
            else if (p1 == MTEnum.PortNumberEnum.Port3 && p2 == MTEnum.PortNumberEnum.Port4)
            {
                differentialPortSelectionCorrect = false;
            }
            else if (p1 == MTEnum.PortNumberEnum.Port4 && p2 == MTEnum.PortNumberEnum.Port3)
            {
                differentialPortSelectionCorrect = false;
            }

            return differentialPortSelectionCorrect;
        }

        /// <summary>
        /// Requires all four ports to differ. The six pairwise comparisons are grouped so that
        /// later groups are skipped once one match is found. For example, I = 1, J = 3, X = 2, Y =
        /// 4 passes in every mode, while I = 1, J = 2 passes only when TMS is Off.
        /// </summary>
        private bool ValidatePortSelectionForTwoPairs()
        {
            // Check for No Duplicate Ports
            bool portValid = true;
            portValid = (!CheckPortIsEqual(PortIVal, PortJVal) && !CheckPortIsEqual(PortIVal, PortYVal) &&
                        !CheckPortIsEqual(PortIVal, PortXVal));
            if (portValid)
            {
                portValid = (!CheckPortIsEqual(PortJVal, PortXVal) && !CheckPortIsEqual(PortJVal, PortYVal));
                if (portValid)
                    portValid = !CheckPortIsEqual(PortXVal, PortYVal);
            }

            if (!portValid)
            {    
                MessageBox.Show("Port Setup is invalid.  All ports selected must be unique and have different color coding.  Please try again.",
                        "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Check to make sure port 1 and port 2 or port 3 and port 4 are setup correctly if tms is on
            if (portValid && TmsMode != MTEnum.TMSState.TMSStateOff)
            {
                bool differentialPortPair1Selection = CheckDifferetialPortsPairSelectionCorrect(PortIVal, PortJVal);
                bool differentialPortPair2Selection = CheckDifferetialPortsPairSelectionCorrect(PortXVal, PortYVal);
                if (!differentialPortPair1Selection || !differentialPortPair2Selection)
                {
                    portValid = false;
                    ShowInvalidTmsDifferentialPortPairSelection();
                }
            }
            return portValid;
        }

        private void ShowInvalidTmsDifferentialPortPairSelection()
        {
            MessageBox.Show("Port Setup is invalid. Differential port pair selection with Port1 and Port2 or Port3 and Port 4 is not valid. Please try again.",
                "Invalid Port Selection(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        /// <summary>
        /// Plain enum equality, kept as a method so the validators read as a list of pair checks.
        /// </summary>
        protected bool CheckPortIsEqual(MTEnum.PortNumberEnum p1, MTEnum.PortNumberEnum p2)
        {
            bool result = false;

            if (p1 == p2)
                result = true;

            return result;
        }

        /// <summary>
        /// Handles the three layout radio buttons. The current button values are first stored in
        /// the setup of the chosen layout, so the buttons carry over when
        /// setVisiblePortSelectionsBaseOnType reloads from that setup. For example, I = 1, J = 3, X
        /// = 2, Y = 4 in two-diff stays 1, 3, 2, 4 after choosing one pair and two singletons.
        /// </summary>
        protected virtual void PortPairType_Click(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;  // reference to the button that was clicked.
            if (rb.Checked)
            {
                switch (rb.Name)
                {
                    case "twoDiffRadioBtn":
                        twoDiffSetup.AssignPorts(portIVal, portJVal, portXVal, portYVal);
                        MixedModeType = MTEnum.MixedModeType.MixedModeBalToUnBal;
                        break;
                    case "diffAndSingletonRadioBtn":
                        twoSingletonSetup.AssignPorts(portIVal, portJVal, portXVal, portYVal);
                        MixedModeType = MTEnum.MixedModeType.MixedModeUnBalToBal;
                        break;
                    case "diffAndOneSingletonRadioBtn":
                        // This layout shows portXAlt instead of portX, so its value goes into the
                        // third slot.
                        OneSingletonSetup.AssignPorts(portIVal, portJVal, PortXValAlt, portYVal);
                        MixedModeType = MTEnum.MixedModeType.MixedMode1Diff0Single;
                        break;
                }

                // The order matters: responses are adjusted for the new type, the buttons and
                // pictures follow it, and then the ports are applied to the traces before the
                // calibration check runs.
                updateTraceResponseOnModeChange();
                setVisiblePortSelectionsBaseOnType();
                applyDialogRules();
                updateTracePortOnModeChange();
                // Checked with a message box, since the user has just changed the layout.
                CheckIfExistingCalMatchesTMSPortConfig(true);  
            }
        }

        /// <summary>
        /// Single-ended mode adjusts only the working trace; in TMS modes every trace is adjusted,
        /// matching how the port selections are applied. Errors are written to the console and
        /// SendCommit is still set.
        /// </summary>
        private void updateTraceResponseOnModeChange()
        {
            try
            {
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    if (singleEndedRadioButton.Checked)
                    {
                        update4PortTraceResIfMixedMode(WorkingTrace);
                    }
                    else
                    {
                        foreach (ITrace activeTrace in CurrentApp.TraceCollection)
                        {
                            update4PortTraceResIfMixedMode(activeTrace);
                        }
                    }
                }
                else
                {
                    if (singleEndedRadioButton.Checked)
                    {
                        update2PortTraceResIfMixedMode(WorkingTrace);
                    }
                    else
                    {
                        foreach (ITrace activeTrace in CurrentApp.TraceCollection)
                        {
                            update2PortTraceResIfMixedMode(activeTrace);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// For a two-port system, a mixed-mode trace showing any of the listed four-port responses
        /// is moved to Sdd21. Traces that are not mixed mode, or that show a response not listed,
        /// keep their response.
        /// </summary>
        private void update2PortTraceResIfMixedMode(ITrace t)
        {
            if (t.Response.ParamName == MTEnum.ResponseEnum.MixedMode)
            {
                switch (t.MixedMode.ResponseType)
                {
                    case MTEnum.MixedModeEnum.S_DS11_1p_Am:
                    case MTEnum.MixedModeEnum.S_DS11_sp_Alt:
                    case MTEnum.MixedModeEnum.S_DS12_sp_Alt:
                    case MTEnum.MixedModeEnum.S_DS21_sp_Alt:
                    case MTEnum.MixedModeEnum.S_DS22_sp_Alt:
                    case MTEnum.MixedModeEnum.S_DS12_1p_Am:
                    case MTEnum.MixedModeEnum.S_DS1p1s_Alt:
                    case MTEnum.MixedModeEnum.S_DS21_1p_Am:
                    case MTEnum.MixedModeEnum.S_DS1p2s_Alt:
                    case MTEnum.MixedModeEnum.S_DS2p1s_Alt:
                    case MTEnum.MixedModeEnum.S_DS2p2s_Alt:
                    case MTEnum.MixedModeEnum.S_DS22_1p_Am:
                    case MTEnum.MixedModeEnum.S_DS1p1s_Reg:
                    case MTEnum.MixedModeEnum.S_DS1p2s_Reg:
                    case MTEnum.MixedModeEnum.S_DS1p1s_Am:
                    case MTEnum.MixedModeEnum.S_DS2p1s_Reg:
                    case MTEnum.MixedModeEnum.S_DS2p2s_Reg:
                    case MTEnum.MixedModeEnum.S_DD11_11_Was:
                    case MTEnum.MixedModeEnum.S_DD11_11_Am:
                    case MTEnum.MixedModeEnum.S_DD12_11_Am:
                    case MTEnum.MixedModeEnum.S_DD12_11_Dif:
                    case MTEnum.MixedModeEnum.S_DD12_11_com:
                    case MTEnum.MixedModeEnum.S_DD12_12_Am:
                    case MTEnum.MixedModeEnum.S_DD12_12_Dif:
                    case MTEnum.MixedModeEnum.S_DD12_12_com:
                    case MTEnum.MixedModeEnum.S_DD12_21_Am:
                    case MTEnum.MixedModeEnum.S_DD12_21_Dif:
                    case MTEnum.MixedModeEnum.S_DD12_21_com:
                    case MTEnum.MixedModeEnum.S_DD12_22_Am:
                    case MTEnum.MixedModeEnum.S_DD12_22_Dif:
                    case MTEnum.MixedModeEnum.S_DD12_22_com:
                    case MTEnum.MixedModeEnum.S_DD11_11_Tot:
                    case MTEnum.MixedModeEnum.S_DD12_11_Tot:

                        t.MixedMode.ResponseType = MTEnum.MixedModeEnum.Sdd21;
                        break;
                }
            }
        }

        /// <summary>
        /// Only a real change updates the radio button and the port group title. Since the radio
        /// handlers are wired to Click, setting Checked here does not run PortPairType_Click again.
        /// The port label is refreshed on every set, even when the value is unchanged.
        /// </summary>
        protected MTEnum.MixedModeType MixedModeType     
        {
            get { return mixedModeType; }
            set
            {
                if (value != mixedModeType)
                {
                    mixedModeType = value;
                    
                    switch (value)
                    {
                        case MTEnum.MixedModeType.MixedMode1Diff0Single:
                            {
                                if (!diffAndOneSingletonRadioBtn.Checked)
                                {
                                    diffAndOneSingletonRadioBtn.Checked = true;
                                }
                                this.portGroupBox.Text = "Assign DUT Ports to VNA Ports (1 Diff, 1 Singleton)";
                                break;
                            }
                        case MTEnum.MixedModeType.MixedModeBalToUnBal:
                            {
                                if (!twoDiffRadioBtn.Checked)
                                {
                                    twoDiffRadioBtn.Checked = true;
                                }
                                this.portGroupBox.Text = "Assign DUT Ports to VNA Ports (2 Diff)";
                                break;
                            }
                        // The non-mixed-mode type shares the first radio button, which
                        // updatePortPairNameFor2PortSys relabels for two-port systems.
                        case MTEnum.MixedModeType.NotAMixedModeMeasurement:
                            {
                                if (!twoDiffRadioBtn.Checked)
                                {
                                    twoDiffRadioBtn.Checked = true;
                                }
                                this.portGroupBox.Text = "Assign DUT Ports to VNA Ports (1 Diff)";  
                                break;
                            }
                        case MTEnum.MixedModeType.MixedModeUnBalToBal:
                            {
                                if (!diffAndSingletonRadioBtn.Checked)
                                {
                                    diffAndSingletonRadioBtn.Checked = true;
                                }
                                this.portGroupBox.Text = "Assign DUT Ports to VNA Ports (1 Diff, 2 Singletons)";
                                break;
                            }
                    }
                }
                UpdatePortLabel(value);
            }
        }

        /// <summary>
        /// The blue port label text comes from the working trace's setup for the given type, not
        /// from the buttons, so it shows what was last applied.
        /// </summary>
        protected void UpdatePortLabel( MTEnum.MixedModeType t )
        {
            switch (t)
            {
                case MTEnum.MixedModeType.MixedModeBalToUnBal:
                    this.portLO.Text = WorkingTrace.MixedModePortSettings.TwoDifferentialSetup.PortLabel;
                    break;
                case MTEnum.MixedModeType.MixedMode1Diff0Single:
                    this.portLO.Text = WorkingTrace.MixedModePortSettings.OneDiffOneSingletonSetup.PortLabel;
                    break;
                case MTEnum.MixedModeType.MixedModeUnBalToBal:
                    this.portLO.Text = WorkingTrace.MixedModePortSettings.OneDiffTwoSingletonsSetup.PortLabel;
                    break;
                case MTEnum.MixedModeType.NotAMixedModeMeasurement:
                    this.portLO.Text = WorkingTrace.MixedModePortSettings.OneDifferentialSetup.PortLabel;
                    break;
            }
        }

        /// <summary>
        /// Same clamp, relabel and recolor steps as PortIVal, applied to the first port of the
        /// second pair or the first singleton.
        /// </summary>
        protected MTEnum.PortNumberEnum PortXVal
        {
            get { return portXVal; }
            set 
            {   
                portXVal = ValidatePort(value);
                portX.Text = GetPortStr(portXVal);
                portX.BackColor = GetPortColor(portXVal);
            }
        }

        /// <summary>
        /// Backs the portXAlt button used as the single singleton in the one-pair-one-singleton
        /// layout.
        /// </summary>
        protected MTEnum.PortNumberEnum PortXValAlt
        {
            get { return portXValAlt; }
            set
            {
                portXValAlt = ValidatePort(value);
                portXAlt.Text = GetPortStr(portXValAlt);
                portXAlt.BackColor = GetPortColor(portXValAlt);
            }
        }

        /// <summary>
        /// Backs the portY button, the second port of the second pair or the second singleton.
        /// </summary>
        protected MTEnum.PortNumberEnum PortYVal
        {
            get { return portYVal; }
            set 
            {
                portYVal = ValidatePort(value);
                portY.Text = GetPortStr(portYVal);
                portY.BackColor = GetPortColor(portYVal);
            }
        }

        /// <summary>
        /// Backs the portIAlt button, which every layout branch in this class keeps hidden.
        /// </summary>
        protected MTEnum.PortNumberEnum PortIValAlt
        {
            get { return portIValAlt; }
            set
            {
                portIValAlt = ValidatePort(value);
                portIAlt.Text = GetPortStr(portIValAlt);
                portIAlt.BackColor = GetPortColor(portIValAlt);
            }
        }

        /// <summary>
        /// Stores the mode, moves the radio buttons and locks, then redraws the layout. On a
        /// four-port system the current ports are validated for the new mode, so an invalid
        /// selection brings up its message box straight away.
        /// </summary>
        protected void SetStimulusModeSelection(MTEnum.TMSState tmsMode)
        { 
            this.tmsMode = tmsMode;
            UpdateStimulusModeDisplay(tmsMode);
            setVisiblePortSelectionsBaseOnType();
            applyDialogRules();
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                switch (MixedModeType)
                {
                    case MTEnum.MixedModeType.MixedModeBalToUnBal:
                    case MTEnum.MixedModeType.MixedModeUnBalToBal:
                        ValidatePortSelectionForTwoPairs();
                        break;
                    case MTEnum.MixedModeType.MixedMode1Diff0Single:
                        ValidatePortSelectionForOneSingleton();
                        break;
                }
            }
        }

        /// <summary>
        /// Off, and any value not listed, leaves trace choice and scope free. The three TMS modes
        /// disable the trace button and force the selection onto all traces. The direction label
        /// reads "&lt; Fwd" only in reverse. Setting Checked here does not run
        /// StimulusRadioButton_Click, which is wired to Click.
        /// </summary>
        private void UpdateStimulusModeDisplay(MTEnum.TMSState tmsMode)
        {
            switch (tmsMode)
            {
                case MTEnum.TMSState.TMSStateOff:
                default:

                    changeTraceGrpBox.Enabled = true;
                    applyToAllTraces.Enabled = true;
                    singleEndedRadioButton.Checked = true;
                    TmsDirectionLabel.Visible = false;

                    break;
                case MTEnum.TMSState.TMSStateFwd:
                    
                    changeTraceGrpBox.Enabled = false;
                    applyToAllTraces.Enabled = false;
                    applyToAllTraces.Checked = true;
                    tmsDriveRadioButton.Checked = true;
                    TmsDirectionLabel.Visible = true;
                    TmsDirectionLabel.Text = "Fwd >";

                    break;
                case MTEnum.TMSState.TMSStateRev:
                    
                    changeTraceGrpBox.Enabled = false;
                    applyToAllTraces.Enabled = false;
                    applyToAllTraces.Checked = true;
                    revTMSRadioButton.Checked = true;
                    TmsDirectionLabel.Visible = true;
                    TmsDirectionLabel.Text = "< Fwd";

                   break;
                case MTEnum.TMSState.TMSState50:

                    changeTraceGrpBox.Enabled = false;
                    applyToAllTraces.Enabled = false;
                    applyToAllTraces.Checked = true;
                    sourceRadioButton.Checked = true;
                    TmsDirectionLabel.Visible = true;
                    TmsDirectionLabel.Text = "Fwd >";
                    break;
            }
        }

        /// <summary>
        /// Renames the first layout button to match the hardware: two pairs with the test set, one
        /// pair without it.
        /// </summary>
        protected void updatePortPairNameFor2PortSys()
        {
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
               twoDiffRadioBtn.Text = "Two Differential Pairs";
            }
            else
            {
                twoDiffRadioBtn.Text = "One Differential Pair";
            }
        }

        /// <summary>
        /// Reloads the dialog from the working trace. Apply is disabled because the buttons now
        /// show stored values. On four-port systems each layout's pair and singleton values are
        /// read into the fields and turned into its setup. The pair and singleton setters touch the
        /// buttons only for the layout matching mixedModeType, which still holds its earlier value
        /// at this point. The type is then taken from the trace and the cal check runs with labels
        /// only.
        /// </summary>
        protected void UpdateActiveChannelPortSelection()
        {
            donePortSelection.Enabled = false;
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                Singleton1For1Singleton = WorkingTrace.MixedModePortSettings.OneDiffOneSingletonSetup.SingleEndedPort1;
                Pair1For1Diff1Singleton = WorkingTrace.MixedModePortSettings.OneDiffOneSingletonSetup.Pair1;
                AssignPortSetup(MTEnum.MixedModeType.MixedMode1Diff0Single);

                Singleton1For2Singleton = WorkingTrace.MixedModePortSettings.OneDiffTwoSingletonsSetup.SingleEndedPort1;
                Singleton2For2Singleton = WorkingTrace.MixedModePortSettings.OneDiffTwoSingletonsSetup.SingleEndedPort2;
                Pair1For1Diff2Singleton = WorkingTrace.MixedModePortSettings.OneDiffTwoSingletonsSetup.Pair1;
                AssignPortSetup(MTEnum.MixedModeType.MixedModeUnBalToBal);

                Pair1For2diff = WorkingTrace.MixedModePortSettings.TwoDifferentialSetup.Pair1;
                Pair2For2diff = WorkingTrace.MixedModePortSettings.TwoDifferentialSetup.Pair2;
                AssignPortSetup(MTEnum.MixedModeType.MixedModeBalToUnBal);
            }
            MixedModeType = WorkingTrace.MixedMode.Type;
            CheckIfExistingCalMatchesTMSPortConfig(false);
        }

        // Default instances for when one of the port setups is chosen
        private MTEnum.MixedModePortPairEnum Pair1For2diff
        {
            get { return pair1For2diff; }
            set 
            { 
                pair1For2diff = value;
                if (mixedModeType == MTEnum.MixedModeType.MixedModeBalToUnBal)
                {
                    MTEnum.PortNumberEnum p1 = MTEnum.PortNumberEnum.NotDefined;
                    MTEnum.PortNumberEnum p2 = MTEnum.PortNumberEnum.NotDefined;
                    // The helper splits the pair value into its two individual ports through the
                    // ref arguments.
                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(ref p1, ref p2, value);
                    PortIVal = p1;
                    PortJVal = p2;
                }
            }
        }
        
        /// <summary>
        /// Same as Pair1For2diff, writing the split ports to PortXVal and PortYVal.
        /// </summary>
        private MTEnum.MixedModePortPairEnum Pair2For2diff
        {
            get { return pair2For2diff; }
            set
            {
                pair2For2diff = value;
                if (mixedModeType == MTEnum.MixedModeType.MixedModeBalToUnBal)
                {
                    MTEnum.PortNumberEnum p1 = MTEnum.PortNumberEnum.NotDefined;
                    MTEnum.PortNumberEnum p2 = MTEnum.PortNumberEnum.NotDefined;
                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(ref p1, ref p2, value);
                    PortXVal = p1;
                    PortYVal = p2;
                }
            }
        }

        /// <summary>
        /// Caches the singleton and, while the one-singleton layout is current, shows its port on
        /// portXAlt.
        /// </summary>
        private MTEnum.MixedModeSingleEndedPortEnum Singleton1For1Singleton
        {
            get { return singleton1For1Singleton; }
            set
            {
                singleton1For1Singleton = value;
                if (mixedModeType == MTEnum.MixedModeType.MixedMode1Diff0Single)
                {
                    MTEnum.PortNumberEnum p1 = MTEnum.PortNumberEnum.NotDefined;
                    AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref p1, value);
                    PortXValAlt = p1;
                }
            }
        }

        private MTEnum.MixedModePortPairEnum Pair1For1Diff1Singleton
        {
            get { return pair1For1Diff1Singleton; }
            set
            {
                pair1For1Diff1Singleton = value;
                
                if (mixedModeType == MTEnum.MixedModeType.MixedMode1Diff0Single)
                {
                    MTEnum.PortNumberEnum p1 = MTEnum.PortNumberEnum.NotDefined;
                    MTEnum.PortNumberEnum p2 = MTEnum.PortNumberEnum.NotDefined;
                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(ref p1, ref p2, value);
                    PortIVal = p1;
                    PortJVal = p2;
                }
                   
            }
        }

        /// <summary>
        /// First singleton of the two-singleton layout, shown on portX while that layout is
        /// current.
        /// </summary>
        private MTEnum.MixedModeSingleEndedPortEnum Singleton1For2Singleton
        {
            get { return singleton1For2Singleton; }
            set
            {
                singleton1For2Singleton = value;
                if (mixedModeType == MTEnum.MixedModeType.MixedModeUnBalToBal)
                {
                    MTEnum.PortNumberEnum p1 = MTEnum.PortNumberEnum.NotDefined;
                    AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref p1, value);
                    PortXVal = p1;
                }
            }
        }

        /// <summary>
        /// Second singleton of the two-singleton layout, shown on portY while that layout is
        /// current.
        /// </summary>
        private MTEnum.MixedModeSingleEndedPortEnum Singleton2For2Singleton
        {
            get { return singleton2For2Singleton; }
            set
            {
                singleton2For2Singleton = value;
                if (mixedModeType == MTEnum.MixedModeType.MixedModeUnBalToBal)
                {
                    MTEnum.PortNumberEnum p1 = MTEnum.PortNumberEnum.NotDefined;
                    AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref p1, value);
                    PortYVal = p1;
                }
            }
        }

        /// <summary>
        /// Rebuilds one layout's setup from the cached pair and singleton values, so a later layout
        /// switch shows the ports stored on the trace. For the one-singleton layout the fourth slot
        /// is filled with NotDefined.
        /// </summary>
        private void AssignPortSetup(MTEnum.MixedModeType type)
        {
            MTEnum.PortNumberEnum p1 = MTEnum.PortNumberEnum.NotDefined;
            MTEnum.PortNumberEnum p2 = MTEnum.PortNumberEnum.NotDefined;
            MTEnum.PortNumberEnum psr = MTEnum.PortNumberEnum.NotDefined;
            MTEnum.PortNumberEnum psr2 = MTEnum.PortNumberEnum.NotDefined;

            switch (type)
            {
                case MTEnum.MixedModeType.MixedMode1Diff0Single:
                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(ref p1, ref p2, Pair1For1Diff1Singleton);
                    AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref psr, Singleton1For1Singleton);
                    OneSingletonSetup.AssignPorts(p1, p2, psr, MTEnum.PortNumberEnum.NotDefined);
                    break;
                case MTEnum.MixedModeType.MixedModeUnBalToBal:
                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(ref p1, ref p2, Pair1For1Diff2Singleton);
                    AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref psr, Singleton1For2Singleton);
                    AC_MiddleTierPublic.Utilities.HelperClass.GetSingletonPortPair(ref psr2, Singleton2For2Singleton);
                    TwoSingletonSetup.AssignPorts(p1, p2, psr, psr2);
                    break;
                case MTEnum.MixedModeType.MixedModeBalToUnBal:
                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(ref p1, ref p2, Pair1For2diff);
                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(ref psr, ref psr2, Pair2For2diff);
                    TwoDiffSetup.AssignPorts(p1, p2, psr, psr2);
                    break;
            }
        }

        private MTEnum.MixedModePortPairEnum Pair1For1Diff2Singleton
        {
            get { return pair1For1Diff2Singleton; }
            set
            {
                pair1For1Diff2Singleton = value;
                if (mixedModeType == MTEnum.MixedModeType.MixedModeUnBalToBal)
                {
                    MTEnum.PortNumberEnum p1 = MTEnum.PortNumberEnum.NotDefined;
                    MTEnum.PortNumberEnum p2 = MTEnum.PortNumberEnum.NotDefined;
                    AC_MiddleTierPublic.Utilities.HelperClass.GetIndividualPortPair(ref p1, ref p2, value);
                    PortIVal = p1;
                    PortJVal = p2;
                }
            }
        }
        
        /// <summary>
        /// Four-port only: shows the buttons and diagram for the current layout and loads the
        /// button values from that layout's setup. The two-port diagrams are hidden. The stimulus
        /// group is usable only when the TrueBalDiffMeas_043 option is available.
        /// </summary>
        protected virtual void setVisiblePortSelectionsBaseOnType()
        {
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                
                switch (MixedModeType)
                {
                    case MTEnum.MixedModeType.MixedMode1Diff0Single:
                        portI.Visible = true;
                        portJ.Visible = true;
                        portY.Enabled = false;
                        portXAlt.Visible = true;
                        portIAlt.Visible = false;
                        portX.Visible = false;
                        portY.Visible = false;

                        // Going through the property setters clamps each stored port to MaxPort
                        // and recolors the buttons.
                        PortIVal = OneSingletonSetup.PortI;
                        PortJVal = OneSingletonSetup.PortJ;
                        PortXValAlt = OneSingletonSetup.PortX;

                        oneDiff1SingletonRevTMSPic.Visible = false;
                        oneDiff1SingletonPic.Visible = true;
                        onediff2SingletonsRevTMSPic.Visible = false;
                        onediff2SingletonsPic.Visible = false;
                        twoDiffRevTMSPic.Visible = false;
                        twoDiffPic.Visible = false;
                        break;
                    case MTEnum.MixedModeType.MixedModeUnBalToBal:
                        portY.Enabled = true;
                        portI.Visible = true;
                        portJ.Visible = true;
                        portXAlt.Visible = false;
                        portIAlt.Visible = false;
                        portX.Visible = true;
                        portY.Visible = true;

                        PortIVal = twoSingletonSetup.PortI;
                        PortJVal = twoSingletonSetup.PortJ;
                        PortXVal = twoSingletonSetup.PortX;
                        PortYVal = twoSingletonSetup.PortY;

                        onediff2SingletonsRevTMSPic.Visible = false;
                        onediff2SingletonsPic.Visible = true;
                        twoDiffPic.Visible = false;
                        twoDiffRevTMSPic.Visible = false;
                        oneDiff1SingletonPic.Visible = false;
                        oneDiff1SingletonRevTMSPic.Visible = false;
                        break;
                    case MTEnum.MixedModeType.MixedModeBalToUnBal:
                        portY.Enabled = true;
                        portXAlt.Visible = false;
                        portIAlt.Visible = false;
                        portX.Visible = true;
                        portY.Visible = true;
                        portI.Visible = true;
                        portJ.Visible = true;

                        PortIVal = twoDiffSetup.PortI;
                        PortJVal = twoDiffSetup.PortJ;
                        PortXVal = twoDiffSetup.PortX;
                        PortYVal = twoDiffSetup.PortY;

                        twoDiffRevTMSPic.Visible = false;
                        twoDiffPic.Visible = true;
                        oneDiff1SingletonRevTMSPic.Visible = false;
                        oneDiff1SingletonPic.Visible = false;
                        onediff2SingletonsRevTMSPic.Visible = false;
                        onediff2SingletonsPic.Visible = false;
                        break;
                }

                this.OneDiff2PortPic.Visible = false;
                this.OneDiff2PortRevTMSPic.Visible = false;
                this.singleEnded2PortPic.Visible = false;
        
                if (SystemControl.Configuration.OptionsAvailable.TrueBalDiffMeas_043)
                {
                    this.stimulusGroupBox.Enabled = true;
                }
                else
                {
                    this.stimulusGroupBox.Enabled = false;
                }
            }
        }

        protected virtual void applyDialogRules()
        {
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
            } 
            else
            {
                if (singleEndedRadioButton.Checked)
                {
                    this.OneDiff2PortPic.Visible = true;
                    this.OneDiff2PortRevTMSPic.Visible = false;
                    this.singleEnded2PortPic.Visible = false;
                    
                    // Single-ended mode on two ports works on the working trace alone, so the
                    // all-traces check box is cleared and locked.
                    this.applyToAllTraces.Enabled = false;
                    this.applyToAllTraces.Checked = false;
                    this.portX.Visible = false;
                    this.portY.Visible = false;
                    this.portXAlt.Visible = false;
                    this.portIAlt.Visible = false;
                    portI.Visible = true;
                    portJ.Visible = true;
                    portI.Enabled = true;
                    portJ.Enabled = true;

                    // Port12 shows 1 then 2; any other pair value shows the reversed order.
                    if (WorkingTrace.MixedModePortSettings.OneDifferentialSetup.Pair1 == MTEnum.MixedModePortPairEnum.Port12)
                    {
                        portI.Text = GetPortStr(MTEnum.PortNumberEnum.Port1);
                        portI.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port1);
                        portJ.Text = GetPortStr(MTEnum.PortNumberEnum.Port2);
                        portJ.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port2); 
                    }
                    else
                    {
                        portI.Text = GetPortStr(MTEnum.PortNumberEnum.Port2);
                        portI.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port2);
                        portJ.Text = GetPortStr(MTEnum.PortNumberEnum.Port1);
                        portJ.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port1);
                    }

                }
                else
                {
                    // In a TMS mode the layout choice is locked and the selection covers all
                    // traces.
                    this.defineTypeGrpBox.Enabled = false;
                    this.applyToAllTraces.Enabled = false;
                    this.applyToAllTraces.Checked = true;
                    this.portX.Visible = false;
                    this.portY.Visible = false;
                    this.portXAlt.Visible = false;
                    this.portIAlt.Visible = false;
                    portI.Visible = true;
                    portJ.Visible = true;
                    portI.Enabled = true;
                    portJ.Enabled = true;
                    this.OneDiff2PortPic.Visible = true;
                    this.OneDiff2PortRevTMSPic.Visible = false;
                    
                    if (WorkingTrace.MixedModePortSettings.OneDifferentialSetup.Pair1 == MTEnum.MixedModePortPairEnum.Port12)
                    {
                        portI.Text = GetPortStr(MTEnum.PortNumberEnum.Port1);
                        portI.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port1);
                        portJ.Text = GetPortStr(MTEnum.PortNumberEnum.Port2);
                        portJ.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port2);
                    }
                    else
                    {
                        portI.Text = GetPortStr(MTEnum.PortNumberEnum.Port2);
                        portI.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port2);
                        portJ.Text = GetPortStr(MTEnum.PortNumberEnum.Port1);
                        portJ.BackColor = GetPortColor(MTEnum.PortNumberEnum.Port1);
                    }

                    this.singleEnded2PortPic.Visible = false;
                }

                // The four-port diagrams never apply without the test set, so all of them are
                // hidden.
                this.twoDiffPic.Visible = false;
                this.twoDiffRevTMSPic.Visible = false;
                this.oneDiff1SingletonPic.Visible = false;
                this.oneDiff1SingletonRevTMSPic.Visible = false;
                this.onediff2SingletonsRevTMSPic.Visible = false;
                this.onediff2SingletonsPic.Visible = false;
            }
        }

        /// <summary>
        /// Applies the ports after a layout change. Four-port systems go through
        /// Update4PortSelection without forcing all traces. Two-port systems keep only Port12 or
        /// Port21: in single-ended mode the working trace is set to Port12 if it holds anything
        /// else, and in TMS modes the other traces are brought in line with the working trace.
        /// </summary>
        private void updateTracePortOnModeChange()
        {
            {
                try
                {
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        Update4PortSelection(false);
                    }
                    else
                    {

                        if (singleEndedRadioButton.Checked)
                        {
                            switch (WorkingTrace.MixedModePortSettings.OneDifferentialSetup.Pair1)
                            {
                                case MTEnum.MixedModePortPairEnum.Port12:
                                case MTEnum.MixedModePortPairEnum.Port21:
                                    break;
                                default:
                                    WorkingTrace.MixedModePortSettings.OneDifferentialSetup.AssignPortSelection(MTEnum.MixedModePortPairEnum.Port12);
                                    break;
                            }
                        }
                        else
                        {
                            foreach (ITrace activeTrace in CurrentApp.TraceCollection)
                            {
                                // Mixed-mode traces keep their own Port12 or Port21 direction and
                                // only replace another value. Non-mixed-mode traces always copy
                                // the working trace's pair.
                                if (activeTrace.Response.ParamName == MTEnum.ResponseEnum.MixedMode)
                                {
                                    switch (activeTrace.MixedModePortSettings.OneDifferentialSetup.Pair1)
                                    {
                                        case MTEnum.MixedModePortPairEnum.Port12:
                                        case MTEnum.MixedModePortPairEnum.Port21:
                                            break;
                                        default:
                                            activeTrace.MixedModePortSettings.OneDifferentialSetup.AssignPortSelection(WorkingTrace.MixedModePortSettings.OneDifferentialSetup.Pair1);
                                            break;
                                    }
                                }
                                else
                                {
                                    activeTrace.MixedModePortSettings.OneDifferentialSetup.AssignPortSelection(WorkingTrace.MixedModePortSettings.OneDifferentialSetup.Pair1);
                                }
                            }
                        }

                        UpdatePortLabel(AC_MiddleTierPublic.MTEnum.MixedModeType.NotAMixedModeMeasurement);
                    }

                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
                finally
                {
                    SendCommit = true;
                }
            }
        }

        /// <summary>
        /// For a mixed-mode trace, a response that does not belong to the current four-port layout
        /// is replaced by that layout's default. For example, in the two-pair layout a trace
        /// showing S_DS11_1p_Am becomes S_DD11_11_Was, while S_DD12_21_Am is kept.
        /// NotAMixedModeMeasurement leaves the response unchanged.
        /// </summary>
        private void update4PortTraceResIfMixedMode(ITrace t)
        {
            if (t.Response.ParamName == MTEnum.ResponseEnum.MixedMode)
            {
                switch (MixedModeType)
                {
                    case MTEnum.MixedModeType.MixedModeBalToUnBal:
                        MTEnum.MixedModeEnum rt = t.MixedMode.ResponseType;
                        switch (rt)
                        {
                            case MTEnum.MixedModeEnum.S_DD11_11_Was:
                            case MTEnum.MixedModeEnum.S_DD11_11_Am:
                            case MTEnum.MixedModeEnum.S_DD12_11_Am:
                            case MTEnum.MixedModeEnum.S_DD12_11_Dif:
                            case MTEnum.MixedModeEnum.S_DD12_11_com:
                            case MTEnum.MixedModeEnum.S_DD12_12_Am:
                            case MTEnum.MixedModeEnum.S_DD12_12_Dif:
                            case MTEnum.MixedModeEnum.S_DD12_12_com:
                            case MTEnum.MixedModeEnum.S_DD12_21_Am:
                            case MTEnum.MixedModeEnum.S_DD12_21_Dif:
                            case MTEnum.MixedModeEnum.S_DD12_21_com:
                            case MTEnum.MixedModeEnum.S_DD12_22_Am:
                            case MTEnum.MixedModeEnum.S_DD12_22_Dif:
                            case MTEnum.MixedModeEnum.S_DD12_22_com:
                            case MTEnum.MixedModeEnum.S_DD11_11_Tot:
                            case MTEnum.MixedModeEnum.S_DD12_11_Tot:
                             
                                break;
                            default:
                                t.MixedMode.ResponseType = MTEnum.MixedModeEnum.S_DD11_11_Was;
                                break;
                        }
                        break;
                    case MTEnum.MixedModeType.MixedMode1Diff0Single:
                        rt = t.MixedMode.ResponseType;
                        switch (rt)
                        {
                            case MTEnum.MixedModeEnum.S_DS11_1p_Am:
                            case MTEnum.MixedModeEnum.S_DS12_1p_Am:
                            case MTEnum.MixedModeEnum.S_DS21_1p_Am:
                            case MTEnum.MixedModeEnum.S_DS22_1p_Am:
                            case MTEnum.MixedModeEnum.S_DS1p1s_Am:
                            case MTEnum.MixedModeEnum.Sdp1s1:
                            case MTEnum.MixedModeEnum.Sdp2s1:
                            case MTEnum.MixedModeEnum.Sdp1s2:
                            case MTEnum.MixedModeEnum.Sdp2s2:
                                break;
                            default:
                                t.MixedMode.ResponseType = MTEnum.MixedModeEnum.S_DS11_1p_Am;
                                break;
                        }
                        break;
                    case MTEnum.MixedModeType.MixedModeUnBalToBal:
                        rt = t.MixedMode.ResponseType;
                        switch (rt)
                        {
                            case MTEnum.MixedModeEnum.S_DS11_sp_Alt:
                            case MTEnum.MixedModeEnum.S_DS12_sp_Alt:
                            case MTEnum.MixedModeEnum.S_DS21_sp_Alt:
                            case MTEnum.MixedModeEnum.S_DS22_sp_Alt:
                            case MTEnum.MixedModeEnum.S_DS1p1s_Alt:
                            case MTEnum.MixedModeEnum.S_DS1p2s_Alt:
                            case MTEnum.MixedModeEnum.S_DS2p1s_Alt:
                            case MTEnum.MixedModeEnum.S_DS2p2s_Alt:
                            case MTEnum.MixedModeEnum.S_DS1p1s_Reg:
                            case MTEnum.MixedModeEnum.S_DS1p2s_Reg:
                            case MTEnum.MixedModeEnum.S_DS2p1s_Reg:
                            case MTEnum.MixedModeEnum.S_DS2p2s_Reg:
                            case MTEnum.MixedModeEnum.S_DS1p1s_Inv:
                            case MTEnum.MixedModeEnum.S_DS1p2s_Inv:
                            case MTEnum.MixedModeEnum.S_DS2p1s_Inv:
                            case MTEnum.MixedModeEnum.S_DS2p2s_Inv:
                                break;
                            default:
                                t.MixedMode.ResponseType = MTEnum.MixedModeEnum.S_DS11_sp_Alt;
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Ticking the box makes Apply usable so the selection can be pushed to all traces.
        /// Unticking leaves Apply as it was.
        /// </summary>
        private void applyToAllTraces_CheckedChanged(object sender, EventArgs e)
        {
            if (applyToAllTraces.Checked)
            {
                if (!donePortSelection.Enabled)
                    donePortSelection.Enabled = true;
            }
        }
    }
}
