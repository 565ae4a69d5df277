/*
 * Drives the noise-figure noise calibration menu: it shows or hides the calibration and
 * output-combiner items according to the differential noise figure option, the DUT configuration
 * and the receiver channel, and starts the matching calibration when an item is clicked. A click
 * goes through HandleSubClick to a handler that shows a setup dialog, offers to switch an averaged
 * external or GPIB trigger to internal, and starts the calibration on the receiver module or on
 * the noise figure collection. It then enables the abort dialog's button and runs a background
 * worker whose completion handler switches to that dialog and refreshes the menu. SubscribeEvents
 * must run before any click, since it supplies the receiver calibration module and attaches the
 * worker and combiner-change handlers. updateLocalVariables rebuilds visibility, the toggle and
 * the check marks from the middle tier's current state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen.Globals;
using SolriFen.MenuComponents.Menus;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using GUIEnum = SolriFen.GUIEnum;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using System.ComponentModel;

namespace SolriFen.MenuComponents.Menus.NoiseFigure
{
    /// <summary>
    /// Summary description for NoiseFigureNoiseCalMenu.
    /// </summary>
    public partial class NoiseFigureNoiseCalMenu : BaseMenuControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Controls
        private SubRMenuItem PerformNoiseCalibration;
        private System.Windows.Forms.ToolStripSeparator PerformNoiseCalSeparator;
        private MenuLabel noiseCalLabel;
        private ToolStripSeparator noiseCalLabelSeparator;

        private readonly OpenFileDialog getCombinerdataDialog = null;

        private SubRMenuItem CollectDUTNoiseDataVNAB1;

        private SubRMenuItem PerformNoiseCalibrationVNAB1;
        private ToolStripSeparator PerformNoiseCalibrationVNAB1Separator;
        private SubRMenuItem PerformNoiseCalibrationVNAB2;
        private ToolStripSeparator PerformNoiseCalibrationVNAB2Separator;
        
        private ToolStripSeparator CollectDUTNoiseDataVNAB1Separator;
        private SubRMenuItem GetS3Pdata;
        private ToggleRMenuItem CombinerMeasurementTO;
        private ToolStripSeparator CombinerMeasurementSeparator;
        private ToolStripSeparator GetS3PdataSeparator;

        private SubRMenuItem CollectSwappedNoiseData;
        private SubRMenuItem CollectDUTNoiseDataVNAB2;
        private ToolStripSeparator CollectDUTNoiseDataVNAB2Separator;
        #endregion

        /// <summary>
        /// Null until SubscribeEvents runs. It is reassigned from CurrentApp on every subscribe and
        /// unsubscribe, and both HandlePerformNoiseCal and UpdateNoiseCalCheckMark read it, so they
        /// depend on that call having happened first.
        /// </summary>
        private IRcvrCalModule receiverCalModule = null;

        /// <summary>
        /// True only when the differential noise figure option is installed and the cached DUT
        /// configuration is four-port. The cache is refreshed by UpdateDUTConfigStateFromMT, so
        /// this should be read after that call.
        /// </summary>
        private bool IsDiffNoiseFigure4Port
        {
            get { return SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048 && diffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.FourPortDUT; }
        }

        /// <summary>
        /// Casts the active noise figure to the four-port DUT interface, so reading it throws
        /// InvalidCastException when the active object does not implement that interface. Callers
        /// in this class place it after IsDiffNoiseFigure4Port with &amp;&amp;, or after the toggle
        /// test with ||, so it is evaluated only when the earlier test does not settle the result.
        /// </summary>
        private bool IsOutputCombinerCalMethod
        {
            get { return ((INoiseFigure4PortDUT)NoiseFigure).DiffNFMethod == MTEnum.DiffNoiseFigureCalMethod.OutputCombinerMethod; }
        }

        private INoiseFigureCollection NFCollection
        {
            get { return TrApp.NoiseFigureCollection; }
        }

        /// <summary>
        /// Starts as TwoPortDUT, so until the first updateLocalVariables call the menu treats the
        /// DUT as two-port.
        /// </summary>
        MTEnum.DiffNoiseFigureDUTConfig diffNFDUTConfig = MTEnum.DiffNoiseFigureDUTConfig.TwoPortDUT;

        /// <summary>
        /// One worker is shared by both calibration paths, and its handlers are attached only while
        /// the menu is subscribed. Calling RunWorkerAsync while the worker is still busy throws
        /// InvalidOperationException, which the callers' general catch writes to the log.
        /// </summary>
        readonly BackgroundWorker m_TriggerNFSetupWorker = new BackgroundWorker();

        /// <summary>
        /// Initializes a new instance of the <see cref="NoiseFigureNoiseCalMenu"/> class.
        /// </summary>
        public NoiseFigureNoiseCalMenu()
        {
            // Designer setup must come first, because the lines below overwrite the designer's
            // single-line ParamLabel values with two-line versions split by Environment.NewLine.
            InitializeComponent();
            
            PerformNoiseCalibration.ParamLabel = "Perform" + Environment.NewLine + "Calibration";
            
            PerformNoiseCalibrationVNAB1.ParamLabel = "Perform" + Environment.NewLine + "VNA B1 Cal";
            PerformNoiseCalibrationVNAB2.ParamLabel = "Perform" + Environment.NewLine + "VNA B2 Cal";
            GetS3Pdata.ParamLabel = "Get Combiner" + Environment.NewLine + "s3p Data";
            CollectDUTNoiseDataVNAB1.ParamLabel = "Collect SE DUT" + Environment.NewLine + "Data (VNA B1)";
            CollectDUTNoiseDataVNAB2.ParamLabel = "Collect SE DUT" + Environment.NewLine + "Data (VNA B2)";
            CollectSwappedNoiseData.ParamLabel = "Collect Swapped" + Environment.NewLine + "DUT Data";

            getCombinerdataDialog = new OpenFileDialog();
        }

        /// <summary>
        /// Maps the clicked item to an action. The plain Perform item and the VNA B2 item share one
        /// path, and both calibrate receiver VNA_B2. The swapped collection passes VNA_B2 with
        /// isSwapped set to true. The base handler is called for every item, matched or not.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item == PerformNoiseCalibration || item == PerformNoiseCalibrationVNAB2)
                HandlePerformNoiseCal(DiffNoiseFigureRcvrChannelEnum.VNA_B2);
            else if (item == PerformNoiseCalibrationVNAB1)
                HandlePerformNoiseCal(DiffNoiseFigureRcvrChannelEnum.VNA_B1);
            else if (item == GetS3Pdata)
                HandleCombinerS3PData();
            else if (item == CollectDUTNoiseDataVNAB1)
                HandlePerformCombinerCollectDUT(DiffNoiseFigureRcvrChannelEnum.VNA_B1, false);
            else if (item == CollectDUTNoiseDataVNAB2)
                HandlePerformCombinerCollectDUT(DiffNoiseFigureRcvrChannelEnum.VNA_B2, false);
            else if (item == CollectSwappedNoiseData)
                HandlePerformCombinerCollectDUT(DiffNoiseFigureRcvrChannelEnum.VNA_B2, true);

            base.HandleSubClick(item);
        }

        private void HandleCombinerS3PData()
        {
            // The port-assignment dialog runs before the file picker, so the combiner port mapping
            // is recorded before the s3p file is loaded.
            ShowSwapPortsDialog();
            Gets3pData();
        }

        private void ShowSwapPortsDialog()
        {
            // Dictionary taken from the four-port DUT. The dialog starts from its current mapping,
            // and the four reassigned ports are written back into it afterwards.
            IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> portsAssignment = ((INoiseFigure4PortDUT)NoiseFigure).CombinerPortsAssignment;

            DialogResult result = DialogResult.None;
            ReassignPortsSelectionDlg dlg = new ReassignPortsSelectionDlg();
            dlg.IsS3PCharFile = true;
            dlg.AssignInitialPort(portsAssignment);
            dlg.PortReassignmentNote = "Port 3 is the common port of combiner.";

            result = dlg.ShowDialog();

            // After ShowDialog returns, each of the four ports is written from the dialog's
            // matching PortNReassigned property.
            portsAssignment[MTEnum.PortNumberEnum.Port1] = dlg.Port1Reassigned;
            portsAssignment[MTEnum.PortNumberEnum.Port2] = dlg.Port2Reassigned;
            portsAssignment[MTEnum.PortNumberEnum.Port3] = dlg.Port3Reassigned;
            portsAssignment[MTEnum.PortNumberEnum.Port4] = dlg.Port4Reassigned;
        }

        /// <summary>
        /// Looks up the abort dialog by name in the shared dialog collection; the cast throws if
        /// the registered entry is of another type. Both calibration paths call this with true just
        /// before starting the worker.
        /// </summary>
        private void SetNFCalAbortDlgEnabled(bool enabled)
        {
            string dlgName = "NFCalAbortDlg";
            NFCalAbortDlg abortDlg = (NFCalAbortDlg)TableDialogController.DialogControl.DialogCollection[dlgName];
            abortDlg.SetAbortButtonEnabled(enabled);
        }

        /// <summary>
        /// Runs the receiver noise calibration for one channel once the user confirms
        /// StartNoiseCalDlg. The title is set first so the dialog names the channel. Cancelling the
        /// dialog skips everything, including setting SendCommit.
        /// </summary>
        private void HandlePerformNoiseCal(DiffNoiseFigureRcvrChannelEnum rcvrChan)
        {
            ((NoiseCalDlg)TableDialogController.DialogControl.DialogCollection["StartNoiseCalDlg"]).
                SetTitle("Noise Calibration", rcvrChan, SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048);

            DialogResult result = TableDialogController.DisplayDlgAndGetResult("StartNoiseCalDlg");
            if (result == DialogResult.OK)
            {
                try
                {
                    // Channel-to-port rule: VNA_B1 uses port 1 and any other value uses port 2.
                    // This matches UpdateNoiseCalCheckMark, which checks the B1 item from port 1
                    // and the plain and B2 items from port 2.
                    PortNumberEnum receiverPortNum = PortNumberEnum.Port2;
                    if (rcvrChan == DiffNoiseFigureRcvrChannelEnum.VNA_B1)
                        receiverPortNum = PortNumberEnum.Port1;

                    // The user is asked before the start so an averaged external or GPIB trigger
                    // can be switched to internal. The calibration starts whichever answer is
                    // given.
                    CheckTriggerSetup();

                    // Measurement channel A and port 1 are fixed. The receiver port chosen above
                    // is the only argument that differs between the B1 and B2 items.
                    receiverCalModule.PerformNoiseCal(MeasChannelEnum.A, receiverPortNum, PortNumberEnum.Port1);

                    // The abort button is enabled and the worker started only if PerformNoiseCal
                    // returns without throwing; an exception skips both steps.
                    SetNFCalAbortDlgEnabled(true);
                    m_TriggerNFSetupWorker.RunWorkerAsync(); 
                }
                catch (VNAArgumentException vnaArgEx)
                {
                    // Argument errors from the instrument layer are shown to the user. Any other
                    // exception is only written to the service log.
                    MessageBox.Show(this, vnaArgEx.Message);
                }
                catch (Exception ex)
                {
                    WriteErrorToServiceLog("Error in Performing Noise Calibration from NoiseFigureNoiseCalMenu.", ex);
                }
                finally
                {
                    // Set once the user has confirmed the dialog, whether the calibration started,
                    // failed with an argument error or threw.
                    SendCommit = true;
                }
            }
        }

        /// <summary>
        /// Collects combiner noise data either for a single-ended DUT on a VNA receiver or for the
        /// swapped combiner setup. Unlike HandlePerformNoiseCal, the whole method, dialog included,
        /// sits inside the try, so SendCommit is set even when the dialog is cancelled.
        /// </summary>
        private void HandlePerformCombinerCollectDUT(DiffNoiseFigureRcvrChannelEnum rcvrChan, bool isSwapped)
        {
            try
            {
                // How the type is chosen: isSwapped true gives CombinerSwapped whatever rcvrChan
                // is. isSwapped false with VNA_B1 gives CombinerSEDUTVNAB1, and any other channel
                // gives CombinerSEDUTVNAB2.
                GUIEnum.NFCalTypeUseInNFRcvrCalDlg calType;
                if (isSwapped)
                    calType = GUIEnum.NFCalTypeUseInNFRcvrCalDlg.CombinerSwapped;
                else
                {
                    if (rcvrChan == DiffNoiseFigureRcvrChannelEnum.VNA_B1)
                        calType = GUIEnum.NFCalTypeUseInNFRcvrCalDlg.CombinerSEDUTVNAB1;
                    else
                        calType = GUIEnum.NFCalTypeUseInNFRcvrCalDlg.CombinerSEDUTVNAB2;
                }

                ReceiverCalDlg dlg = (ReceiverCalDlg)TableDialogController.DialogControl.DialogCollection["ReceiverCalDlg"];
                string title = "Collect SE DUT";
                if (calType == GUIEnum.NFCalTypeUseInNFRcvrCalDlg.CombinerSwapped)
                    title = "Collect Swapped DUT";
                // The dialog receives the computed calibration type and the option flag; the third
                // argument is false on every path.
                dlg.SetTitle(title, SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048, false, calType);

                DialogResult result = TableDialogController.DisplayDlgAndGetResult("ReceiverCalDlg");

                if (result == DialogResult.OK)
                {
                    CheckTriggerSetup();

                    // The swapped path never uses rcvrChan; only the single-ended path passes a
                    // channel on.
                    if (calType == GUIEnum.NFCalTypeUseInNFRcvrCalDlg.CombinerSwapped)
                        NFCollection.PerformCombinerCalSwapped();
                    else
                    {
                        // The dialog can widen a single-channel request. When it reports both
                        // receivers, the channel becomes Both before the call; for example,
                        // clicking the VNA B1 item with that option set collects for both B1 and
                        // B2.
                        if (dlg.PerformBothVNAB1VNAB2)
                            rcvrChan = DiffNoiseFigureRcvrChannelEnum.Both;
                        NFCollection.PerformCombinerCalSEDut(rcvrChan);
                    }

                    SetNFCalAbortDlgEnabled(true); 
                    m_TriggerNFSetupWorker.RunWorkerAsync(); 
                }
                
            }
            catch (VNAArgumentException vnaArgEx)
            {
                MessageBox.Show(this, vnaArgEx.Message);
            }
            catch (Exception ex)
            {
                WriteErrorToServiceLog("Error from HandlePerformCombinerCollectDUT.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Only ExternalAveraged and GPIBAveraged trigger a prompt; every other mode passes without
        /// one. Answering No leaves the mode unchanged, and the caller still continues.
        /// </summary>
        private void CheckTriggerSetup()
        {
            TriggerMode triggerMode = SystemControl.Trigger.TriggerMode;
            if (triggerMode == TriggerMode.ExternalAveraged
                || triggerMode == TriggerMode.GPIBAveraged)
            {
                string mode = "External";
                if (triggerMode == TriggerMode.GPIBAveraged)
                    mode = "GPIB";

                string msg = "The current trigger mode is set to " + mode +
                        " do you want to set it to Internal before continuing with the calibration?";
                DialogResult res = MessageBox.Show(msg, "Change Trigger Mode before continuing?",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                    SystemControl.Trigger.TriggerMode = TriggerMode.Internal;
            }
        }

        /// <summary>
        /// The base subscription runs first, then the receiver module is refreshed from CurrentApp
        /// on both subscribe and unsubscribe. Handlers are attached only when the menu applies to
        /// the noise figure application; otherwise the menu unsubscribes and switches to the
        /// application menu.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            receiverCalModule = CurrentApp.RcvrCalModule;
            if (subscribe)
            {
                if (IsMenuApplicable(ApplicationMeasurementEnum.NoiseFigureApp))
                {
                    // The items are refreshed before the change handler is attached, so the toggle
                    // already reflects current state before any change event can reach this menu.
                    updateLocalVariables();
                    if (SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
                    {
                        // The four-port DUT object may be null, so the combiner-change handler is
                        // attached only when that object exists. The unsubscribe branch applies
                        // the same check before removing the handler.
                        if(TrApp.NoiseFigureCollection.NoiseFigure4PortDUT != null)
                            TrApp.NoiseFigureCollection.NoiseFigure4PortDUT.OutputCombinerMeasChangedEvent += NoiseFigure4PortDUT_OutputCombinerMeasChangedEvent;
                    }

                    SubscribeNFSetupBackgroundWorkerEvents(true);
                }
                else
                    UnsubscribeEventAndChangeToAppMenu();
            }
            else
            {
                if (SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
                {
                    if(TrApp.NoiseFigureCollection.NoiseFigure4PortDUT != null)
                        TrApp.NoiseFigureCollection.NoiseFigure4PortDUT.OutputCombinerMeasChangedEvent -= NoiseFigure4PortDUT_OutputCombinerMeasChangedEvent;
                }
                // Worker handlers are removed on every unsubscribe, even when the subscribe branch
                // took the not-applicable path and never added them. Removing a delegate that is
                // not attached has no effect.
                SubscribeNFSetupBackgroundWorkerEvents(false);
            }
        }

        private IAbstractNoiseFigureDeviceChar DeviceCharacterization
        {
            get { return TrApp.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization(); }
        }

        private IAbstractNoiseFigure NoiseFigure
        {
            get { return TrApp.NoiseFigureCollection.ActiveNoiseFigure; }
        }

        /// <summary>
        /// Rebuilds the menu from middle-tier state. The DUT configuration is read first because
        /// IsDiffNoiseFigure4Port uses the cached value; reading it later would lay out the menu
        /// from a stale configuration.
        /// </summary>
        protected override void updateLocalVariables()
        {
            UpdateDUTConfigStateFromMT();

            if(IsDiffNoiseFigure4Port && IsOutputCombinerCalMethod)
            {
                SetCombinerItemsVisible(true);
                UpdateCombinerData();

                // SetCombinerItemsVisible(true) has just shown the swapped-data item, so the
                // unswapped branch hides it again. In the swapped branch it stays visible and the
                // toggle shows the second selection.
                if(NFCollection.NoiseFigure4PortDUT.CombinerMeasurement == OutputCombinerMeasurement.Swapped)
                {
                    CombinerMeasurementTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    CombinerMeasurementTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    CollectSwappedNoiseData.Visible = false;
                }
            }
            else
                SetCombinerItemsVisible(false);

            // Check marks are refreshed on both branches, including when the combiner items are
            // hidden.
            UpdateNoiseCalCheckMark();

            UpdateCombinerCheckMark();

            base.updateLocalVariables();
        }

        /// <summary>
        /// Shows or hides every combiner-specific item together with its separator. The
        /// swapped-data item is the last entry in the strip and has no separator of its own.
        /// </summary>
        private void SetCombinerItemsVisible(bool visible)
        {
            CollectDUTNoiseDataVNAB1.Visible = visible;
            CollectDUTNoiseDataVNAB1Separator.Visible = visible;
            CollectDUTNoiseDataVNAB2.Visible = visible;
            CollectDUTNoiseDataVNAB2Separator.Visible = visible;

            CombinerMeasurementTO.Visible = visible;
            CombinerMeasurementSeparator.Visible = visible;

            CollectSwappedNoiseData.Visible = visible;

            GetS3Pdata.Visible = visible;
            GetS3PdataSeparator.Visible = visible;
        }

        /// <summary>
        /// Check marks mirror stored receiver noise calibrations. A port 2 calibration checks both
        /// the plain Perform item and the VNA B2 item, and a port 1 calibration checks the VNA B1
        /// item.
        /// </summary>
        private void UpdateNoiseCalCheckMark()
        {
            if (receiverCalModule.RcvrCalCoeffPorts[PortNumberEnum.Port2].NoiseRcvrCal.IsCalExist)
            {
                PerformNoiseCalibration.ShowChecked = true;
                PerformNoiseCalibrationVNAB2.ShowChecked = true;
            }
            else
            {
                PerformNoiseCalibration.ShowChecked = false;
                PerformNoiseCalibrationVNAB2.ShowChecked = false;
            }
            if (receiverCalModule.RcvrCalCoeffPorts[PortNumberEnum.Port1].NoiseRcvrCal.IsCalExist)
            {
                PerformNoiseCalibrationVNAB1.ShowChecked = true;
            }
            else
            {
                PerformNoiseCalibrationVNAB1.ShowChecked = false;
            }
        }

        private void UpdateCombinerCheckMark()
        {
            // When the collection holds no combiner data at all, the three check marks keep
            // whatever values they had before.
            if (NFCollection.CombinerData != null)
            {
                // Each indexer read is guarded by ContainsKey, so a missing key leaves its data
                // null and the checks below short-circuit before using it.
                ICombinerData vnaB1Data = NFCollection.CombinerData.ContainsKey(DiffNoiseFigureCombinerData.Noise_Vna_B1) ? NFCollection.CombinerData[DiffNoiseFigureCombinerData.Noise_Vna_B1] : null;
                ICombinerData swappedData = NFCollection.CombinerData.ContainsKey(DiffNoiseFigureCombinerData.Noise_Recorded_Swapped) ? NFCollection.CombinerData[DiffNoiseFigureCombinerData.Noise_Recorded_Swapped] : null;
                ICombinerData vnaB2Data = NFCollection.CombinerData.ContainsKey(DiffNoiseFigureCombinerData.Noise_Vna_B2) ? NFCollection.CombinerData[DiffNoiseFigureCombinerData.Noise_Vna_B2] : null;

                // An item is checked only when its entry exists, holds a calibration and is
                // flagged to apply. For example, B1 data with IsCalExist true but IsApply false
                // leaves the B1 item unchecked.
                if (NFCollection.CombinerData.ContainsKey(DiffNoiseFigureCombinerData.Noise_Vna_B1) &&
                        vnaB1Data.IsCalExist &&
                        vnaB1Data.IsApply)
                    CollectDUTNoiseDataVNAB1.ShowChecked = true;
                else
                    CollectDUTNoiseDataVNAB1.ShowChecked = false;

                if (NFCollection.CombinerData.ContainsKey(DiffNoiseFigureCombinerData.Noise_Vna_B2) &&
                        vnaB2Data.IsCalExist &&
                        vnaB2Data.IsApply)
                    CollectDUTNoiseDataVNAB2.ShowChecked = true;
                else
                    CollectDUTNoiseDataVNAB2.ShowChecked = false;
                
                if (NFCollection.CombinerData.ContainsKey(DiffNoiseFigureCombinerData.Noise_Recorded_Swapped) &&
                        swappedData.IsCalExist &&
                        swappedData.IsApply)
                    CollectSwappedNoiseData.ShowChecked = true;
                else
                    CollectSwappedNoiseData.ShowChecked = false;
            }
        }

        /// <summary>
        /// Writes the toggle's choice back to the four-port DUT. Selection1, or a calibration
        /// method other than output combiner, gives Unswapped and hides the swapped-data item;
        /// otherwise Swapped is set and the item is shown. Because of the ||, the cast in
        /// IsOutputCombinerCalMethod is evaluated only when the toggle is on Selection2.
        /// </summary>
        private void UpdateSwappedMeasurementState()
        {
            if (CombinerMeasurementTO.ToggleValue == GUIEnum.ToggleSel.Selection1 || !IsOutputCombinerCalMethod)
            {
                ((INoiseFigure4PortDUT)NoiseFigure).CombinerMeasurement = OutputCombinerMeasurement.Unswapped;
                CollectSwappedNoiseData.Visible = false;
            }
            else
            {
                ((INoiseFigure4PortDUT)NoiseFigure).CombinerMeasurement = OutputCombinerMeasurement.Swapped;
                CollectSwappedNoiseData.Visible = true;
            }
        }

        /// <summary>
        /// Wired in the designer. Any exception from updating the measurement state is written to
        /// the event log rather than passed on.
        /// </summary>
        private void CombinerMeasurementTO_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateSwappedMeasurementState();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in CombinerMeasurementTO_Click of NoiseFigureNoiseCalMenu.", ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Raised by the four-port DUT when its combiner measurement changes. Only the toggle is
        /// updated, and the update reads the model's value rather than the event argument.
        /// </summary>
        private void NoiseFigure4PortDUT_OutputCombinerMeasChangedEvent(object sender, OneParamEventArg<OutputCombinerMeasurement> e)
        {
            UpdateCombinerMeasurementFromMT();
        }

        /// <summary>
        /// Any value other than Unswapped maps to Selection2.
        /// </summary>
        private void UpdateCombinerMeasurementFromMT()
        {
            if (((INoiseFigure4PortDUT)NoiseFigure).CombinerMeasurement == OutputCombinerMeasurement.Unswapped)
                CombinerMeasurementTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            else
                CombinerMeasurementTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
        }

        /// <summary>
        /// Visibility table: without the differential option only the plain Perform item shows.
        /// With the option the plain item is hidden, and a two-port DUT shows only the item for its
        /// receiver (VNA_B1 shows B1, any other channel shows B2), while a four-port DUT shows both
        /// B1 and B2.
        /// </summary>
        private void SetNoiseCalVisibilityBaseOnOptions(bool diffNFOptionPresent, DiffNoiseFigureDUTConfig dutConfig, DiffNoiseFigureRcvrChannelEnum rcvrChan)
        {
            if (diffNFOptionPresent)
            {
                PerformNoiseCalibration.Visible = false;
                PerformNoiseCalSeparator.Visible = false;

                if (dutConfig == MTEnum.DiffNoiseFigureDUTConfig.TwoPortDUT)
                {
                    if (rcvrChan == DiffNoiseFigureRcvrChannelEnum.VNA_B1)
                    {
                        PerformNoiseCalibrationVNAB1.Visible = true;
                        PerformNoiseCalibrationVNAB1Separator.Visible = true;
                        PerformNoiseCalibrationVNAB2.Visible = false;
                        PerformNoiseCalibrationVNAB2Separator.Visible = false;
                    }
                    else
                    {
                        PerformNoiseCalibrationVNAB1.Visible = false;
                        PerformNoiseCalibrationVNAB1Separator.Visible = false;
                        PerformNoiseCalibrationVNAB2.Visible = true;
                        PerformNoiseCalibrationVNAB2Separator.Visible = true;    
                    }
                }
                else
                {
                    PerformNoiseCalibrationVNAB1.Visible = true;
                    PerformNoiseCalibrationVNAB1Separator.Visible = true;
                    PerformNoiseCalibrationVNAB2.Visible = true;
                    PerformNoiseCalibrationVNAB2Separator.Visible = true;    
                }
            }
            else
            {
                PerformNoiseCalibration.Visible = true;
                PerformNoiseCalSeparator.Visible = true;
                PerformNoiseCalibrationVNAB1.Visible = false;
                PerformNoiseCalibrationVNAB1Separator.Visible = false;
                PerformNoiseCalibrationVNAB2.Visible = false;
                PerformNoiseCalibrationVNAB2Separator.Visible = false;
            }
        }

        /// <summary>
        /// Attach and detach must stay paired, because attaching twice would make DoWork and
        /// RunWorkerCompleted each run twice per start.
        /// </summary>
        private void SubscribeNFSetupBackgroundWorkerEvents(bool bsubscribe)
        {
            if (bsubscribe)
            {
                m_TriggerNFSetupWorker.DoWork += m_TriggerNFSetupWorker_DoWork;
                m_TriggerNFSetupWorker.RunWorkerCompleted += m_TriggerNFSetupWorker_RunWorkerCompleted;
            }
            else
            {
                m_TriggerNFSetupWorker.DoWork -= m_TriggerNFSetupWorker_DoWork;
                m_TriggerNFSetupWorker.RunWorkerCompleted -= m_TriggerNFSetupWorker_RunWorkerCompleted;
            }
        }

        /// <summary>
        /// Runs after CallNFSetupTrigger. A true result marks the abort dialog as a calibration,
        /// makes it the current dialog and refreshes the menu so new check marks appear; a false
        /// result is only logged. The worker is started from click handlers on the UI thread, so
        /// under WinForms this handler runs on that thread and can touch dialogs.
        /// </summary>
        private void m_TriggerNFSetupWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool retval = (bool)e.Result;
            if (retval)
            {
                string dlgName = "NFCalAbortDlg";
                NFCalAbortDlg abortDlg = (NFCalAbortDlg)TableDialogController.DialogControl.DialogCollection[dlgName];
                abortDlg.IsCalibration = true;
                TableDialogController.ChangeDialog(dlgName);

                updateLocalVariables();
            }
            else
                WriteErrorToEventLog("Failed to initialize Noise Cal");
        }

        private void m_TriggerNFSetupWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            CallNFSetupTrigger(worker, e);
        }

        /// <summary>
        /// Does no work beyond checking for a cancellation request. Otherwise it reports true so
        /// the completion handler switches to the abort dialog.
        /// </summary>
        private void CallNFSetupTrigger(BackgroundWorker bgWorker, DoWorkEventArgs e)
        {
            if (bgWorker.CancellationPending)
                e.Cancel = true;
            else
            {
                e.Result = true;
            }
        }

        /// <summary>
        /// Start folder for the s3p picker: the system default-data path with a Data subfolder
        /// appended, so a DefaultData value of Base gives Base\Data.
        /// </summary>
        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData + "\\Data"; }
        }

        /// <summary>
        /// Caches the DUT configuration that IsDiffNoiseFigure4Port and the visibility table use,
        /// then reapplies the visibility of the noise calibration items.
        /// </summary>
        private void UpdateDUTConfigStateFromMT()
        {
            diffNFDUTConfig = TrApp.NoiseFigureCollection.DiffNFDUTConfig;
            SetNoiseCalVisibility();
        }

        private void SetNoiseCalVisibility()
        {
            // The receiver channel comes from the active noise figure's device characterization.
            // It only matters for a two-port DUT with the option installed.
            INoiseFigureCollection nfCollection = TrApp.NoiseFigureCollection;
            SetNoiseCalVisibilityBaseOnOptions(SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048,
                diffNFDUTConfig, nfCollection.ActiveNoiseFigure.GetDeviceCharacterization().ReceiverChannel);
        }

        /// <summary>
        /// Asks for an .s3p file, starting in DataPath. A chosen file is loaded into the four-port
        /// DUT as combiner S-parameter data, and the Get s3p item's check mark is refreshed.
        /// Cancelling the picker changes nothing; any exception shows the recall-failed message and
        /// is logged.
        /// </summary>
        private void Gets3pData()
        {
            try
            {
                string fileName = "";
                bool isSelected = false;
                isSelected = HelperClass.GetRecallPathName("DUT S-Param Data", "(S-Param Data Files)(*.s3p)|*.s3p",
                    ref fileName, DataPath, "NoiseFigureNoiseCalMenu");
                if (isSelected)
                {
                    ((INoiseFigure4PortDUT)NoiseFigure).LoadSParameterCombinerData(fileName, true);
                    UpdateCombinerData();
                }
            }
            catch (Exception ex)
            {
                HelperClass.ShowUnsuccessfulRecall("Recall Unsuccessful.");
                WriteErrorToEventLog("Error in obtaining data file.", ex);
            }
        }

        /// <summary>
        /// Only touches the Get s3p check mark for a four-port DUT using the output combiner
        /// method; in every other case the mark is left as it was.
        /// </summary>
        private void UpdateCombinerData()
        {
            if (IsDiffNoiseFigure4Port && IsOutputCombinerCalMethod)
            {
                if (((INoiseFigure4PortDUT)NoiseFigure).SParameterCombinerDataIsLoaded)
                    GetS3Pdata.ShowChecked = true;
                else
                    GetS3Pdata.ShowChecked = false;
            }
        }
    }
}
