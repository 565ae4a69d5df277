/*
 * A menu panel for power calibrations. It shows either flatness-cal items (frequency sweeps) or
 * linear-cal items (power sweeps), alongside test and reference receiver-cal toggles, all for one
 * selected port. It keeps these items in step with the instrument model through event handlers,
 * and writes user toggles back to the model. updateLocalVariables picks the mode from the sweep
 * type and refreshes every item. Which events are attached depends on both isFreqSweep and
 * portNum, so each change to either first detaches with the old values and then attaches with the
 * new ones. Recall loads a cal file while a progress dialog runs on another thread, and a
 * ManualResetEvent orders its closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using AC_MiddleTierPublic;
using SolriFen;
using VNAException = AC_MiddleTierPublic.VNAException;
namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// All displayed state is per selected port: toggles read from and write to the entry indexed
    /// by portNum in the relevant port collection.
    /// </summary>
    public class PowerCalibrationMenu : BaseMenuControl
    {
        #region  Menu Components

        /// <summary>
        /// Selection1 means Port1 and any other value means Port2; a click assigns PortNum, which
        /// moves the subscriptions and refreshes the other toggles.
        /// </summary>
        private ToggleRMenuItem portSelectionTO;
        private ToolStripSeparator portSelectionTOSeparator;
        private GroupSeparator flatLinearCalGrpSeparator;
        /// <summary>
        /// Visible only for frequency sweeps; Selection2 shows flatness cal on for the selected
        /// port, and the item is enabled only while a flatness cal exists for that port.
        /// </summary>
        private ToggleRMenuItem flatnessCalTO;
        /// <summary>
        /// Visible only for power sweeps; Selection2 shows linear cal on, and the item is enabled
        /// only while a linear cal exists for the selected port.
        /// </summary>
        private ToggleRMenuItem linearCalTO;
        private ToolStripSeparator flatnessLinearCalTOSeparator;

        /// <summary>
        /// Opens PerformPowerCalMenu; it and performLinearCalSub swap visibility with the sweep
        /// type, so only one is shown.
        /// </summary>
        private SubRMenuItem performFlatnessCalSub;
        private SubRMenuItem performLinearCalSub;
        private ToolStripSeparator performFlatLinCalSubSeparator;

        private GroupSeparator rcvrCalGrpSeparator;
        /// <summary>
        /// ON/OFF mirror of TestRcvrCal.IsApply for the selected port, enabled only when that
        /// receiver cal exists.
        /// </summary>
        private ToggleRMenuItem testRcvrCalTO;
        private ToolStripSeparator testRcvrCalTOSeparator;
        /// <summary>
        /// ON/OFF mirror of RefRcvrCal.IsApply for the selected port, enabled only when that
        /// receiver cal exists.
        /// </summary>
        private ToggleRMenuItem refRcvrCalTO;
        private ToolStripSeparator refRcvrCalTOSeparator;

        /// <summary>
        /// Opens PerformRcvrCalMenu; its Enabled flag is driven by InTroubleshooting.
        /// </summary>
        private SubRMenuItem performRcvrCalSub;
        private ToolStripSeparator performRcvrCalSubSeparator;

        /// <summary>
        /// The Recall Cal item; it loads a flatness or a linear cal file depending on IsFreqSweep
        /// at click time.
        /// </summary>
        private SubRMenuItem loadPowerCalFunc;
        private ToolStripSeparator loadPowerCalFuncSeparator;
        /// <summary>
        /// The filter is rewritten on every recall click to match the current sweep mode.
        /// </summary>
        private OpenFileDialog openFileDialog1;
        private MenuLabel rcvrCalLbl;
        private ToolStripSeparator rcvrCalLblSeparator;
        private SubRMenuItem rcvrCalUtilitiesSub;
        private ToolStripSeparator rcvrCalUtilitiesSubSeparator;
        /// <summary>
        /// Section headings; updateLocalVariables shows exactly one of flatnessCalLO and
        /// linearCalLO.
        /// </summary>
        private MenuLabel flatnessCalLO;
        private MenuLabel linearCalLO;
        private ToolStripSeparator flatnessLinearCalLO;

        #endregion


        // while in troubleshooting, the performRcvrCalSub is disabled
        private bool InTroubleshooting
        {
            get { return inTroubleshooting; }
            set
            {
                inTroubleshooting = value;

                // Enabled is rewritten on every set, so the item comes back as soon as the
                // mode-change event or updateLocalVariables reports false.
                if (value == true)
                {
                    performRcvrCalSub.Enabled = false;
                }
                else
                {
                    performRcvrCalSub.Enabled = true;
                }
            }
        }


        /// <summary>
        /// A plain wrapper with no side effects. SubscribePortEvents reads it to decide which event
        /// set to attach or detach, so it must hold the same value at unsubscribe as it did at
        /// subscribe.
        /// </summary>
        private bool IsFreqSweep
        {
            get { return isFreqSweep; }
            set { isFreqSweep = value; }
        }


        /// <summary>
        /// Setting it also sets the toggle: true shows Selection2 (ON) and false shows Selection1
        /// (OFF).
        /// </summary>
        private bool RefRcvrApplied
        {
            get { return refRcvrApplied; }
            set
            {
                refRcvrApplied = value;

                if (value)
                    refRcvrCalTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    refRcvrCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// Same mirroring as RefRcvrApplied, applied to the test-receiver toggle.
        /// </summary>
        private bool TestRcvrApplied
        {
            get { return testRcvrApplied; }
            set
            {
                testRcvrApplied = value;

                if (value)
                    testRcvrCalTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    testRcvrCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }

        /// <summary>
        /// The order matters. Handlers are detached from the old port's CalInfo while portNum still
        /// holds the old value, then attached to the new port's. Only the toggle for the current
        /// mode is refreshed, followed by the receiver flags. Assigning the same port again simply
        /// detaches and reattaches the same handlers.
        /// </summary>
        private MTEnum.PortNumberEnum PortNum
        {
            get { return portNum; }
            set
            {
                SubscribePortEvents(false, portNum);

                portNum = value;

                SubscribePortEvents(true, value);


                if (IsFreqSweep)
                {
                    updateFlatnessCalOn();
                    updateIsFlatnessCalButton();
                }
                else
                {
                    updateLinearCalOn();
                    updateIsLinearCalButton();
                }

                UpdateRcvrCalApplyFlag();
            }
        }


        /// <summary>
        /// Starts at Port1, which matches the designer's initial Selection1 on portSelectionTO.
        /// </summary>
        private MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.Port1;          // local variable

        private bool testRcvrApplied = false;        // local variable
        private bool refRcvrApplied = false;
        private bool inTroubleshooting = false;
        /// <summary>
        /// The frequency-sweep event set is assumed until updateLocalVariables first reads the
        /// sweep type.
        /// </summary>
        private bool isFreqSweep = true;

        /// <summary>
        /// Text handed to the progress dialog; it is set just before each BeginInvoke.
        /// </summary>
        string recallMsg = "";

        /// <summary>
        /// Written by the background thread in ShowProgressBar and read by the recall handler only
        /// after progressShown is signalled; null means no dialog was created.
        /// </summary>
        private MarqueProgress progressDlg = null;

        // Set once the progress dialog is shown, or once showing it has failed.
        private System.Threading.ManualResetEvent progressShown = new System.Threading.ManualResetEvent(false);

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The ParamLabels are reassigned after InitializeComponent, so these two-line captions
        /// replace the designer's single-line ones.
        /// </summary>
        public PowerCalibrationMenu()
        {
            InitializeComponent();

            performFlatnessCalSub.ParamLabel = "Perform" + Environment.NewLine + "Flatness Cal";
            performLinearCalSub.ParamLabel = "Perform" + Environment.NewLine + "Linear Cal";
            performRcvrCalSub.ParamLabel = "Perform" + Environment.NewLine + "Rcvr. Cal";
            rcvrCalUtilitiesSub.ParamLabel = "Rcvr Cal" + Environment.NewLine + "Utilities.";

        }


        /// <summary>
        /// The four frequency sweep types select the flatness items, and LinPower or any other type
        /// selects the linear items. Afterwards the port events are re-registered if the mode
        /// flipped, the troubleshooting state is re-read, and the receiver toggles are refreshed.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();

            // Captured before the switch, because the switch overwrites isFreqSweep and the old
            // value is needed to detach the old event set.
            bool wasFreqSweep = isFreqSweep;

            switch (CurrentApp.SweepType)
            {
                case MTEnum.SweepTypeEnum.LinFrequency:
                case MTEnum.SweepTypeEnum.SegmentFrequency:
                case MTEnum.SweepTypeEnum.LogFrequency:
                case MTEnum.SweepTypeEnum.ListFrequency:

            		    isFreqSweep =true ;
                    flatnessCalTO.Visible = true;
                    performFlatnessCalSub.Visible =true;
                    linearCalTO.Visible = false;
                    performLinearCalSub.Visible =false;
        
                    linearCalLO.Visible = false;
                    flatnessCalLO.Visible = true;

                    updateIsFlatnessCalButton();
                    updateFlatnessCalOn();
                    break;

                case MTEnum.SweepTypeEnum.LinPower:
                // Any sweep type not listed above falls here together with LinPower and is treated
                // as a power sweep.
                default:
            		    isFreqSweep =false ;                    
        
                    flatnessCalTO.Visible =false;
                    performFlatnessCalSub.Visible =false;
                    linearCalTO.Visible = true;
                    performLinearCalSub.Visible =true;

                    flatnessCalLO.Visible = false;
                    linearCalLO.Visible = true;

                    updateIsLinearCalButton();
                    updateLinearCalOn();
                    break;
            }

            // The old mode is briefly restored so that SubscribePortEvents(false) detaches the old
            // set. For example, going from a frequency sweep to a power sweep: wasFreqSweep is
            // true and isFreqSweep is false, so it is set true and the flatness handlers are
            // removed, then set false and the linear handlers are added.
            if (isFreqSweep != wasFreqSweep)
            {
                isFreqSweep = wasFreqSweep;
                SubscribePortEvents(false, portNum);
                isFreqSweep = !wasFreqSweep;
                SubscribePortEvents(true, portNum);
            }

            // Read directly here because mode changes that happen while the handlers are detached
            // raise no event to this menu.
            InTroubleshooting = SystemControl.Diagnostics.TroubleShooting.InTroubleShootingMode;

            UpdateRcvrCalApplyFlag();
        }

        /// <summary>
        /// The mode-specific set is chosen by IsFreqSweep at call time, not by an argument; port
        /// only selects which per-port CalInfo is used. Removing with a new delegate instance works
        /// because delegates compare equal when their target and method match.
        /// </summary>
        private void SubscribePortEvents(bool subscribe, MTEnum.PortNumberEnum port)
        {
            if (subscribe)
            {
                if (IsFreqSweep)
                {
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.PortFlatnessCalModeEvent += new EventHandler<PortRelatedParamEventArgs<bool>>(PortPowerCollection_PortFlatnessCalModeEvent);
                    CurrentApp.LinearFrequencySweep.PortPowerCollection[port].FlatTestPort.CalInfo.CalExistChangeEvent += new EventHandler<OneParamEventArg<bool>>(CalInfo_CalExistChangeEvent);
                }
                else
                {
                    // Linear-cal events are resolved through ActiveChannel at the time of the
                    // call, while flatness events go through CurrentApp.
                    ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.PortLinearCalModeEvent +=new EventHandler<PortRelatedParamEventArgs<bool>>(PortPowerCollection_PortLinearCalModeEvent);
                    ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[port].LinearPowerCal.CalInfo.CalExistChangeEvent += new EventHandler<OneParamEventArg<bool>>(LinearCalInfo_CalExistChangeEvent);
                 }

                // The receiver-cal and troubleshooting handlers are attached in both modes, so
                // each subscribe must be paired with one unsubscribe to avoid duplicates.
                CurrentApp.RcvrCalModule.UpdateRcvrCalApplyEvent += new EventHandler(RcvrCalModule_UpdateRcvrCalApplyEvent);
                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange += new EventHandler<OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);
            }
            else
            {
                if (IsFreqSweep)
                {
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.PortFlatnessCalModeEvent -= new EventHandler<PortRelatedParamEventArgs<bool>>(PortPowerCollection_PortFlatnessCalModeEvent);
                    CurrentApp.LinearFrequencySweep.PortPowerCollection[port].FlatTestPort.CalInfo.CalExistChangeEvent -= new EventHandler<OneParamEventArg<bool>>(CalInfo_CalExistChangeEvent);
                }
                else
                {
                    ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.PortLinearCalModeEvent -= new EventHandler<PortRelatedParamEventArgs<bool>>(PortPowerCollection_PortLinearCalModeEvent);
                    ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[port].LinearPowerCal.CalInfo.CalExistChangeEvent -= new EventHandler<OneParamEventArg<bool>>(LinearCalInfo_CalExistChangeEvent);
                }
                CurrentApp.RcvrCalModule.UpdateRcvrCalApplyEvent -= new EventHandler(RcvrCalModule_UpdateRcvrCalApplyEvent);
                SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange -= new EventHandler<OneParamEventArg<bool>>(TroubleShooting_InTroubleShootingModeChange);
            }
        }

        /// <summary>
        /// Routes the new mode through the property so that performRcvrCalSub's Enabled follows it.
        /// </summary>
        private void TroubleShooting_InTroubleShootingModeChange(object sender, OneParamEventArg<bool> e)
        {
            InTroubleshooting = e.Arg1;
        }


        /// <summary>
        /// Receiver cal does not depend on the sweep type. Both applied flags go through the
        /// properties, which set the toggle values, and each toggle is enabled only when its cal
        /// exists for portNum.
        /// </summary>
        private void UpdateRcvrCalApplyFlag()
        {
            TestRcvrApplied = CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[portNum].TestRcvrCal.IsApply;

            if (CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[portNum].TestRcvrCal.IsCalExist == true)
            {
                testRcvrCalTO.Enabled = true;
            }
            else
            {
                testRcvrCalTO.Enabled = false;
            }

            RefRcvrApplied = CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[portNum].RefRcvrCal.IsApply;

            if (CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[portNum].RefRcvrCal.IsCalExist == true)
            {
                refRcvrCalTO.Enabled = true;
            }
            else
            {
                refRcvrCalTO.Enabled = false;
            }
        }

        /// <summary>
        /// The event carries no port, so all four values for the selected port are re-read.
        /// </summary>
        private void RcvrCalModule_UpdateRcvrCalApplyEvent(object sender, EventArgs e)
        {
            UpdateRcvrCalApplyFlag();
        }

        /// <summary>
        /// Only the enabled state is refreshed here; the ON/OFF value is updated by the flatness
        /// mode event.
        /// </summary>
        private void CalInfo_CalExistChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            updateIsFlatnessCalButton();
        }

        /// <summary>
        /// The linear counterpart of CalInfo_CalExistChangeEvent, updating only linearCalTO's
        /// enabled state.
        /// </summary>
        private void LinearCalInfo_CalExistChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            updateIsLinearCalButton();
        }


        /// <summary>
        /// The collection raises this for every port, so changes on the port that is not selected
        /// are ignored.
        /// </summary>
        private void PortPowerCollection_PortFlatnessCalModeEvent(object sender, PortRelatedParamEventArgs<bool> e)
        {
            if (e.PortNumber == PortNum)
            {
                updateFlatnessCalOn();
            }
        }

        private void PortPowerCollection_PortLinearCalModeEvent(object sender, PortRelatedParamEventArgs<bool> e)
        {
            if(e.PortNumber == PortNum)
            {
                updateLinearCalOn();
            }
        }

        /// <summary>
        /// Maps IsFlatnessCal for the selected port to the toggle: true shows Selection2 (ON) and
        /// false shows Selection1 (OFF).
        /// </summary>
        private void updateFlatnessCalOn()
        {
            if (CurrentApp.LinearFrequencySweep.PortPowerCollection[portNum].IsFlatnessCal)
                flatnessCalTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
                flatnessCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
        }

        /// <summary>
        /// Enables the toggle only while a flatness cal exists for the selected port.
        /// </summary>
        private void updateIsFlatnessCalButton()
        {
            if (CurrentApp.LinearFrequencySweep.PortPowerCollection[portNum].FlatTestPort.CalInfo.CalExist)
            {
                flatnessCalTO.Enabled = true;
            }
            else
            {
                flatnessCalTO.Enabled = false;
            }
        }

        /// <summary>
        /// Maps IsLinearCalOn for the selected port on the active channel to the ON/OFF toggle.
        /// </summary>
        private void updateLinearCalOn()
        {
            if (ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[portNum].IsLinearCalOn)
                linearCalTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            else
                linearCalTO.ToggleValue = GUIEnum.ToggleSel.Selection1;

        }

        /// <summary>
        /// Enables the toggle only while a linear cal exists for the selected port on the active
        /// channel.
        /// </summary>
        private void updateIsLinearCalButton()
        {

            if (ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[portNum].LinearPowerCal.CalInfo.CalExist)
            {
                linearCalTO.Enabled = true;
            }
            else
            {
                linearCalTO.Enabled = false;
            }
        }

        #region Events

        /// <summary>
        /// The flatness mode handler is attached here regardless of sweep type, before the
        /// port-level set. updateLocalVariables runs last, so the items reflect current state and
        /// the event set is swapped if the sweep type differs from isFreqSweep.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);


            if (subscribe)
            {
                CurrentApp.LinearFrequencySweep.PortPowerCollection.PortFlatnessCalModeEvent +=new EventHandler<PortRelatedParamEventArgs<bool>>(PortPowerCollection_PortFlatnessCalModeEvent);

                SubscribePortEvents(true, PortNum);

                updateLocalVariables();
            }
            else
            {
                CurrentApp.LinearFrequencySweep.PortPowerCollection.PortFlatnessCalModeEvent -= new EventHandler<PortRelatedParamEventArgs<bool>>(PortPowerCollection_PortFlatnessCalModeEvent);
                // Detaches using the current mode and port, which must still match what was
                // attached.
                SubscribePortEvents(false, portNum);
            }
        }

        #endregion

        #region Private Methods



        /// <summary>
        /// Writes the toggle's current value into IsFlatnessCal for the selected port, where
        /// Selection1 means off. A VNAArgumentException shows a message box only for
        /// SweepAboveMaxFreqErrorCode; other codes are dropped, and any other exception goes to the
        /// console. SendCommit is set even when the write fails.
        /// </summary>
        private void flatnessCalTO_Click(object sender, EventArgs e)
        {
            GUIEnum.ToggleSel toggleParam = ((ToggleRMenuItem)sender).ToggleValue;

            try
            {
                if (toggleParam == GUIEnum.ToggleSel.Selection1)
                    CurrentApp.LinearFrequencySweep.PortPowerCollection[PortNum].IsFlatnessCal = false;
                else
                    CurrentApp.LinearFrequencySweep.PortPowerCollection[PortNum].IsFlatnessCal = true;
            }
            catch (VNAException.VNAArgumentException noFlatCal)
            {
                if (noFlatCal.ErrorCode == VNAException.ExceptionEnum.SweepAboveMaxFreqErrorCode)
                {
                    MessageBox.Show(this, noFlatCal.Message, "No Cal Exist", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }


        /// <summary>
        /// Same pattern for IsLinearCalOn on the active channel's power-sweep collection, indexed
        /// by the portNum field, which holds the same value as PortNum.
        /// </summary>
        private void linearCalTO_Click(object sender, EventArgs e)
        {
            GUIEnum.ToggleSel toggleParam = ((ToggleRMenuItem)sender).ToggleValue;

            try
            {
                if (toggleParam == GUIEnum.ToggleSel.Selection1)
                    ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[portNum].IsLinearCalOn = false;
                else
                    ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection[portNum].IsLinearCalOn = true;
            }
            catch (VNAException.VNAArgumentException noFlatCal)
            {
                if (noFlatCal.ErrorCode == VNAException.ExceptionEnum.SweepAboveMaxFreqErrorCode)
                {
                    MessageBox.Show(this, noFlatCal.Message, "No Cal Exist", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Any value other than Selection1 selects Port2.
        /// </summary>
        private void portSelectionTO_Click(object sender, EventArgs e)
        {
            GUIEnum.ToggleSel toggleParam = ((ToggleRMenuItem)sender).ToggleValue;


            if (toggleParam == GUIEnum.ToggleSel.Selection1)
                PortNum = MTEnum.PortNumberEnum.Port1;
            else
                PortNum = MTEnum.PortNumberEnum.Port2;
        }

        /// <summary>
        /// to display progress bar while the file is being loaded
        /// </summary>
        private void ShowProgressBar()
        {
            // This runs on a thread-pool thread through BeginInvoke, and ShowDialog blocks that
            // thread until CloseForm is called. Setting the event in the catch as well stops the
            // recall handler's WaitOne from blocking forever when the dialog cannot be created.
            try
            {
                progressDlg = new MarqueProgress(recallMsg, "Recalling File");
                // The handler is attached before ShowDialog so the Shown event cannot be missed.
                progressDlg.Shown += delegate { progressShown.Set(); };
                progressDlg.ShowDialog();

            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in ShowProgressBar() of RecallFlatTestPowerCalMenu.", ex);
                progressShown.Set();
            }
        }                     

		/// <summary>
		/// Appends \Data to the system's default data path; the recall handler creates the folder
		/// if it is missing.
		/// </summary>
		private string DataPath
		{
			get { return SystemControl.SystemPath.DefaultData + "\\Data"; }
		}

        /// <summary>
        /// Any dialog result other than Cancel starts the load for the current mode. The progress
        /// dialog is closed before any result message, and exceptions are logged rather than shown.
        /// SendCommit is set in all cases.
        /// </summary>
        private void loadPowerCalFunc_Click(object sender, EventArgs e)
        {

            if (!Directory.Exists(this.DataPath))
            {
                Directory.CreateDirectory(this.DataPath);
            }
            if (IsFreqSweep)
            {
                openFileDialog1.Filter = "FlatPowerCal Files (*.xml) |*.xml|All Files|*.*";
            }
            else
            {
                openFileDialog1.Filter = "LinearPowerCal Files (*.xml) |*.xml|All Files|*.*";
            }

            // FilterIndex is 1-based, so this selects the *.xml entry, which is the first filter
            // pair.
            openFileDialog1.FilterIndex = 1;

            try
            {
                // Show the Dialog.
                // If the user clicked OK in the dialog and a file was selected, open it
                if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    bool result;
                    IAsyncResult AR;
                    // Wraps ShowProgressBar so BeginInvoke can run it off the UI thread while the
                    // load runs here.
                    ShowProgressDelegateHandler showDelegate = new ShowProgressDelegateHandler(ShowProgressBar);

                    if (IsFreqSweep)
                    {
                        recallMsg = "Recalling Flatness Cal In Progress...";
                        // Both are cleared before each recall so that a dialog reference or signal
                        // from an earlier recall cannot be mistaken for the new one.
                        progressDlg = null;
                        progressShown.Reset();
                        AR = showDelegate.BeginInvoke(null, null);
                        try
                        {
                            // The load runs on the calling thread while the dialog spins on the
                            // other; an exception skips the result check and reaches the outer
                            // catch after the finally.
                            result = CurrentApp.LinearFrequencySweep.PortPowerCollection.LoadFlatnessCal(openFileDialog1.FileName);
                        }
                        finally
                        {
                            // Waiting until the dialog has been shown, or has failed, ensures
                            // CloseForm targets an existing form; closing any earlier could leave
                            // the dialog open once it appears.
                            progressShown.WaitOne();
                            if (progressDlg != null)
                                progressDlg.CloseForm();
                        }

                        // A false return only produces the message box; the model state after a
                        // failed load is left to LoadFlatnessCal.
                        if (!result)
                        {
                            MessageBox.Show(this, "Flatness Cal Recalled Invalid.", "Recalled Unsuccessful!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // Mirrors the flatness branch, using LoadLinearCal on the active channel's
                        // power-sweep collection.
                        recallMsg = "Recalling Linear Cal In Progress...";
                        progressDlg = null;
                        progressShown.Reset();
                        AR = showDelegate.BeginInvoke(null, null);
                        try
                        {
                            result = ActiveChannel.TransmisionReflection.LinearPowerSweep.PowerSweepPortPowerCollection.LoadLinearCal(openFileDialog1.FileName);
                        }
                        finally
                        {
                            progressShown.WaitOne();
                            if (progressDlg != null)
                                progressDlg.CloseForm();
                        }

                        if (!result)
                        {
                            MessageBox.Show(this, "Linear Cal Recalled Invalid.", "Recalled Unsuccessful!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }                       
                    }
                }
            }
            catch (VNAException.VNAArgumentException vnaEx)
            {
                // Both catch branches only log the message; the user sees no dialog for an
                // exception.
                WriteErrorToEventLog(vnaEx.Message);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }



        /// <summary>
        /// Writes the toggle into RefRcvrCal.IsApply for the selected port, where Selection1 means
        /// off. A failure is logged and the toggle is not reverted here.
        /// </summary>
        private void refRcvrCalTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel toggleParam = ((ToggleRMenuItem)sender).ToggleValue;

                if (toggleParam == GUIEnum.ToggleSel.Selection1)
                    CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[PortNum].RefRcvrCal.IsApply = false;
                else
                    CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[PortNum].RefRcvrCal.IsApply = true;

            }
            catch(Exception ex)
            {
                WriteErrorToEventLog("Exception caught in refRcvrCalTO_Click.",ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same as refRcvrCalTO_Click but for TestRcvrCal.IsApply.
        /// </summary>
        private void testRcvrCalTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel toggleParam = ((ToggleRMenuItem)sender).ToggleValue;

                if (toggleParam == GUIEnum.ToggleSel.Selection1)
                    CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[PortNum].TestRcvrCal.IsApply = false;
                else
                    CurrentApp.RcvrCalModule.RcvrCalCoeffPorts[PortNum].TestRcvrCal.IsApply = true;
            }
            catch(Exception ex)
            {
                WriteErrorToEventLog("Exception caught in testRcvrCalTO_Click.",ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container on explicit disposal, then defers to the base
            // class.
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
            this.portSelectionTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.portSelectionTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.flatnessCalTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.linearCalTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.flatnessLinearCalTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.performFlatnessCalSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.performLinearCalSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.performFlatLinCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.flatLinearCalGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.rcvrCalGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.testRcvrCalTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.testRcvrCalTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.refRcvrCalTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.refRcvrCalTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.performRcvrCalSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.performRcvrCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.loadPowerCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.loadPowerCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.rcvrCalLbl = new SolriFen.MenuComponents.MenuLabel();
            this.rcvrCalLblSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rcvrCalUtilitiesSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.rcvrCalUtilitiesSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.flatnessCalLO = new SolriFen.MenuComponents.MenuLabel();
            this.linearCalLO = new SolriFen.MenuComponents.MenuLabel();
            this.flatnessLinearCalLO = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Power Cals.";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portSelectionTO,
            this.portSelectionTOSeparator,
            this.flatnessCalTO,
            this.linearCalTO,
            this.flatnessLinearCalTOSeparator,
            this.testRcvrCalTO,
            this.testRcvrCalTOSeparator,
            this.refRcvrCalTO,
            this.refRcvrCalTOSeparator,
            this.flatLinearCalGrpSeparator,
            this.flatnessCalLO,
            this.linearCalLO,
            this.flatnessLinearCalLO,
            this.performFlatnessCalSub,
            this.performLinearCalSub,
            this.performFlatLinCalSubSeparator,
            this.loadPowerCalFunc,
            this.loadPowerCalFuncSeparator,
            this.rcvrCalGrpSeparator,
            this.rcvrCalLbl,
            this.rcvrCalLblSeparator,
            this.performRcvrCalSub,
            this.performRcvrCalSubSeparator,
            this.rcvrCalUtilitiesSub,
            this.rcvrCalUtilitiesSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(165, 750);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // portSelectionTO
            // 
            this.portSelectionTO.ActiveItem = false;
            this.portSelectionTO.AutoSize = false;
            this.portSelectionTO.HasAssociatedTable = false;
            this.portSelectionTO.Name = "portSelectionTO";
            this.portSelectionTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portSelectionTO.ParamLabel = "Port Selection";
            this.portSelectionTO.RadioGroupName = null;
            this.portSelectionTO.RadioSelected = false;
            this.portSelectionTO.Rollover = false;
            this.portSelectionTO.ShowChecked = false;
            this.portSelectionTO.ShowHasSubMenu = false;
            this.portSelectionTO.Size = new System.Drawing.Size(198, 58);
            this.portSelectionTO.SubMenuName = null;
            this.portSelectionTO.TableName = null;
            this.portSelectionTO.Text = "Port Selection";
            this.portSelectionTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.portSelectionTO.ToggleSel1 = "Port 1";
            this.portSelectionTO.ToggleSel2 = "Port 2";
            this.portSelectionTO.ToggleType = SolriFen.GUIEnum.ToggleType.DrivingPort;
            this.portSelectionTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.portSelectionTO.Click += new System.EventHandler(this.portSelectionTO_Click);
            // 
            // portSelectionTOSeparator
            // 
            this.portSelectionTOSeparator.Name = "portSelectionTOSeparator";
            this.portSelectionTOSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // flatnessCalTO
            // 
            this.flatnessCalTO.ActiveItem = false;
            this.flatnessCalTO.AutoSize = false;
            this.flatnessCalTO.HasAssociatedTable = false;
            this.flatnessCalTO.Name = "flatnessCalTO";
            this.flatnessCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.flatnessCalTO.ParamLabel = "Flatness Cal";
            this.flatnessCalTO.RadioGroupName = null;
            this.flatnessCalTO.RadioSelected = false;
            this.flatnessCalTO.Rollover = false;
            this.flatnessCalTO.ShowChecked = false;
            this.flatnessCalTO.ShowHasSubMenu = false;
            this.flatnessCalTO.Size = new System.Drawing.Size(198, 58);
            this.flatnessCalTO.SubMenuName = null;
            this.flatnessCalTO.TableName = null;
            this.flatnessCalTO.Text = "Flatness Cal";
            this.flatnessCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.flatnessCalTO.ToggleSel1 = "OFF";
            this.flatnessCalTO.ToggleSel2 = "ON";
            this.flatnessCalTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.flatnessCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.flatnessCalTO.Click += new System.EventHandler(this.flatnessCalTO_Click);
            // 
            // linearCalTO
            // 
            this.linearCalTO.ActiveItem = false;
            this.linearCalTO.AutoSize = false;
            this.linearCalTO.HasAssociatedTable = false;
            this.linearCalTO.Name = "linearCalTO";
            this.linearCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.linearCalTO.ParamLabel = "Linear Cal";
            this.linearCalTO.RadioGroupName = null;
            this.linearCalTO.RadioSelected = false;
            this.linearCalTO.Rollover = false;
            this.linearCalTO.ShowChecked = false;
            this.linearCalTO.ShowHasSubMenu = false;
            this.linearCalTO.Size = new System.Drawing.Size(198, 58);
            this.linearCalTO.SubMenuName = null;
            this.linearCalTO.TableName = null;
            this.linearCalTO.Text = "Linear Cal";
            this.linearCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.linearCalTO.ToggleSel1 = "OFF";
            this.linearCalTO.ToggleSel2 = "ON";
            this.linearCalTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.linearCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.linearCalTO.Click += new System.EventHandler(this.linearCalTO_Click);
            // 
            // flatnessLinearCalTOSeparator
            // 
            this.flatnessLinearCalTOSeparator.Name = "flatnessLinearCalTOSeparator";
            this.flatnessLinearCalTOSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // performFlatnessCalSub
            // 
            this.performFlatnessCalSub.ActiveItem = false;
            this.performFlatnessCalSub.AutoSize = false;
            this.performFlatnessCalSub.HasAssociatedTable = false;
            this.performFlatnessCalSub.Name = "performFlatnessCalSub";
            this.performFlatnessCalSub.NeedRedraw = true;
            this.performFlatnessCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.performFlatnessCalSub.ParamLabel = "Perform Flatness Cal";
            this.performFlatnessCalSub.RadioGroupName = null;
            this.performFlatnessCalSub.RadioSelected = false;
            this.performFlatnessCalSub.Rollover = false;
            this.performFlatnessCalSub.ShowChecked = false;
            this.performFlatnessCalSub.ShowHasSubMenu = true;
            this.performFlatnessCalSub.Size = new System.Drawing.Size(198, 58);
            this.performFlatnessCalSub.SubMenuName = "PerformPowerCalMenu";
            this.performFlatnessCalSub.TableName = null;
            this.performFlatnessCalSub.Text = "Perform Flatness Cal";
            this.performFlatnessCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // performLinearCalSub
            // 
            this.performLinearCalSub.ActiveItem = false;
            this.performLinearCalSub.AutoSize = false;
            this.performLinearCalSub.HasAssociatedTable = false;
            this.performLinearCalSub.Name = "performLinearCalSub";
            this.performLinearCalSub.NeedRedraw = true;
            this.performLinearCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.performLinearCalSub.ParamLabel = "Perform Linear Cal";
            this.performLinearCalSub.RadioGroupName = null;
            this.performLinearCalSub.RadioSelected = false;
            this.performLinearCalSub.Rollover = false;
            this.performLinearCalSub.ShowChecked = false;
            this.performLinearCalSub.ShowHasSubMenu = true;
            this.performLinearCalSub.Size = new System.Drawing.Size(198, 58);
            this.performLinearCalSub.SubMenuName = "PerformPowerCalMenu";
            this.performLinearCalSub.TableName = null;
            this.performLinearCalSub.Text = "Perform Linear Cal";
            this.performLinearCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // performFlatLinCalSubSeparator
            // 
            this.performFlatLinCalSubSeparator.Name = "performFlatLinCalSubSeparator";
            this.performFlatLinCalSubSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // flatLinearCalGrpSeparator
            // 
            this.flatLinearCalGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.flatLinearCalGrpSeparator.Name = "flatLinearCalGrpSeparator";
            this.flatLinearCalGrpSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // rcvrCalGrpSeparator
            // 
            this.rcvrCalGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.rcvrCalGrpSeparator.Name = "rcvrCalGrpSeparator";
            this.rcvrCalGrpSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // testRcvrCalTO
            // 
            this.testRcvrCalTO.ActiveItem = false;
            this.testRcvrCalTO.AutoSize = false;
            this.testRcvrCalTO.HasAssociatedTable = false;
            this.testRcvrCalTO.Name = "testRcvrCalTO";
            this.testRcvrCalTO.NeedRedraw = true;
            this.testRcvrCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.testRcvrCalTO.ParamLabel = "Test Rcvr. Cal";
            this.testRcvrCalTO.RadioGroupName = null;
            this.testRcvrCalTO.RadioSelected = false;
            this.testRcvrCalTO.Rollover = false;
            this.testRcvrCalTO.ShowChecked = false;
            this.testRcvrCalTO.ShowHasSubMenu = false;
            this.testRcvrCalTO.Size = new System.Drawing.Size(198, 58);
            this.testRcvrCalTO.SubMenuName = null;
            this.testRcvrCalTO.TableName = null;
            this.testRcvrCalTO.Text = "Test Rcvr. Cal";
            this.testRcvrCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.testRcvrCalTO.ToggleSel1 = "OFF";
            this.testRcvrCalTO.ToggleSel2 = "ON";
            this.testRcvrCalTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.testRcvrCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.testRcvrCalTO.Click += new System.EventHandler(this.testRcvrCalTO_Click);
            // 
            // testRcvrCalTOSeparator
            // 
            this.testRcvrCalTOSeparator.Name = "testRcvrCalTOSeparator";
            this.testRcvrCalTOSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // refRcvrCalTO
            // 
            this.refRcvrCalTO.ActiveItem = false;
            this.refRcvrCalTO.AutoSize = false;
            this.refRcvrCalTO.HasAssociatedTable = false;
            this.refRcvrCalTO.Name = "refRcvrCalTO";
            this.refRcvrCalTO.NeedRedraw = true;
            this.refRcvrCalTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.refRcvrCalTO.ParamLabel = "Ref. Rcvr. Cal";
            this.refRcvrCalTO.RadioGroupName = null;
            this.refRcvrCalTO.RadioSelected = false;
            this.refRcvrCalTO.Rollover = false;
            this.refRcvrCalTO.ShowChecked = false;
            this.refRcvrCalTO.ShowHasSubMenu = false;
            this.refRcvrCalTO.Size = new System.Drawing.Size(198, 58);
            this.refRcvrCalTO.SubMenuName = null;
            this.refRcvrCalTO.TableName = null;
            this.refRcvrCalTO.Text = "Ref. Rcvr. Cal";
            this.refRcvrCalTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.refRcvrCalTO.ToggleSel1 = "OFF";
            this.refRcvrCalTO.ToggleSel2 = "ON";
            this.refRcvrCalTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.refRcvrCalTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.refRcvrCalTO.Click += new System.EventHandler(this.refRcvrCalTO_Click);
            // 
            // refRcvrCalTOSeparator
            // 
            this.refRcvrCalTOSeparator.Name = "refRcvrCalTOSeparator";
            this.refRcvrCalTOSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // performRcvrCalSub
            // 
            this.performRcvrCalSub.ActiveItem = false;
            this.performRcvrCalSub.AutoSize = false;
            this.performRcvrCalSub.HasAssociatedTable = false;
            this.performRcvrCalSub.Name = "performRcvrCalSub";
            this.performRcvrCalSub.NeedRedraw = true;
            this.performRcvrCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.performRcvrCalSub.ParamLabel = "Perform Rcvr. Cal";
            this.performRcvrCalSub.RadioGroupName = null;
            this.performRcvrCalSub.RadioSelected = false;
            this.performRcvrCalSub.Rollover = false;
            this.performRcvrCalSub.ShowChecked = false;
            this.performRcvrCalSub.ShowHasSubMenu = true;
            this.performRcvrCalSub.Size = new System.Drawing.Size(198, 58);
            this.performRcvrCalSub.SubMenuName = "PerformRcvrCalMenu";
            this.performRcvrCalSub.TableName = null;
            this.performRcvrCalSub.Text = "Perform Rcvr. Cal";
            this.performRcvrCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // performRcvrCalSubSeparator
            // 
            this.performRcvrCalSubSeparator.Name = "performRcvrCalSubSeparator";
            this.performRcvrCalSubSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // loadPowerCalFunc
            // 
            this.loadPowerCalFunc.ActiveItem = false;
            this.loadPowerCalFunc.AutoSize = false;
            this.loadPowerCalFunc.HasAssociatedTable = false;
            this.loadPowerCalFunc.Name = "loadPowerCalFunc";
            this.loadPowerCalFunc.NeedRedraw = true;
            this.loadPowerCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.loadPowerCalFunc.ParamLabel = "Recall Cal";
            this.loadPowerCalFunc.RadioGroupName = null;
            this.loadPowerCalFunc.RadioSelected = false;
            this.loadPowerCalFunc.Rollover = false;
            this.loadPowerCalFunc.ShowChecked = false;
            this.loadPowerCalFunc.ShowHasSubMenu = false;
            this.loadPowerCalFunc.Size = new System.Drawing.Size(198, 58);
            this.loadPowerCalFunc.SubMenuName = null;
            this.loadPowerCalFunc.TableName = null;
            this.loadPowerCalFunc.Text = "Recall Cal";
            this.loadPowerCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.loadPowerCalFunc.Click += new System.EventHandler(this.loadPowerCalFunc_Click);
            // 
            // loadPowerCalFuncSeparator
            // 
            this.loadPowerCalFuncSeparator.Name = "loadPowerCalFuncSeparator";
            this.loadPowerCalFuncSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // rcvrCalLbl
            // 
            this.rcvrCalLbl.AutoSize = false;
            this.rcvrCalLbl.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rcvrCalLbl.ForeColor = System.Drawing.Color.Blue;
            this.rcvrCalLbl.Name = "rcvrCalLbl";
            this.rcvrCalLbl.ParamLabel = "---- Rcvr. Cal ----";
            this.rcvrCalLbl.Size = new System.Drawing.Size(196, 19);
            // 
            // rcvrCalLblSeparator
            // 
            this.rcvrCalLblSeparator.Name = "rcvrCalLblSeparator";
            this.rcvrCalLblSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // rcvrCalUtilitiesSub
            // 
            this.rcvrCalUtilitiesSub.ActiveItem = false;
            this.rcvrCalUtilitiesSub.AutoSize = false;
            this.rcvrCalUtilitiesSub.HasAssociatedTable = false;
            this.rcvrCalUtilitiesSub.Name = "rcvrCalUtilitiesSub";
            this.rcvrCalUtilitiesSub.NeedRedraw = true;
            this.rcvrCalUtilitiesSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rcvrCalUtilitiesSub.ParamLabel = "Rcvr Cal Utilities";
            this.rcvrCalUtilitiesSub.RadioGroupName = null;
            this.rcvrCalUtilitiesSub.RadioSelected = false;
            this.rcvrCalUtilitiesSub.Rollover = false;
            this.rcvrCalUtilitiesSub.ShowChecked = false;
            this.rcvrCalUtilitiesSub.ShowHasSubMenu = true;
            this.rcvrCalUtilitiesSub.Size = new System.Drawing.Size(198, 58);
            this.rcvrCalUtilitiesSub.SubMenuName = "RcvrCalUtilitiesMenu";
            this.rcvrCalUtilitiesSub.TableName = null;
            this.rcvrCalUtilitiesSub.Text = "subRMenuItem1";
            this.rcvrCalUtilitiesSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // rcvrCalUtilitiesSubSeparator
            // 
            this.rcvrCalUtilitiesSubSeparator.Name = "rcvrCalUtilitiesSubSeparator";
            this.rcvrCalUtilitiesSubSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // flatnessCalLO
            // 
            this.flatnessCalLO.AutoSize = false;
            this.flatnessCalLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flatnessCalLO.ForeColor = System.Drawing.Color.Blue;
            this.flatnessCalLO.Name = "flatnessCalLO";
            this.flatnessCalLO.ParamLabel = "--Flatness Cal--";
            this.flatnessCalLO.Size = new System.Drawing.Size(196, 19);
            // 
            // linearCalLO
            // 
            this.linearCalLO.AutoSize = false;
            this.linearCalLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linearCalLO.ForeColor = System.Drawing.Color.Blue;
            this.linearCalLO.Name = "linearCalLO";
            this.linearCalLO.ParamLabel = "--Linear Cal--";
            this.linearCalLO.Size = new System.Drawing.Size(196, 19);
            // 
            // flatnessLinearCalLO
            // 
            this.flatnessLinearCalLO.Name = "flatnessLinearCalLO";
            this.flatnessLinearCalLO.Size = new System.Drawing.Size(163, 6);
            // 
            // PowerCalibrationMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "PowerCalibrationMenu";
            this.Name = "PowerCalibrationMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Power Cals.";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Matches ShowProgressBar's signature so it can be started asynchronously with
        /// BeginInvoke.
        /// </summary>
        internal delegate void ShowProgressDelegateHandler();
    }
}
