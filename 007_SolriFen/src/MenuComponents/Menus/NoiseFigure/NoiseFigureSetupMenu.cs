/*
 * Drives the noise figure setup side menu. It keeps item labels, visibility, check marks and
 * enabled state in step with the settings held in TrApp.NoiseFigureCollection and the receiver
 * calibration module, and writes the user's choices back to them. SubscribeEvents fetches the
 * calibration module and, when the noise figure application applies, runs updateLocalVariables and
 * hooks the collection's change events, whose handlers refresh single toggles.
 * updateLocalVariables is the central refresh, and the click handlers and file recalls change
 * state and then call it. Noise calibration runs as a chain: confirmation dialog, trigger-mode
 * check, PerformNoiseCal, then a BackgroundWorker whose completion opens the abort dialog.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using SolriFen.Globals;


using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

using SolriFen.TablesDialogsComponents.Dialogs;


namespace SolriFen.MenuComponents.Menus.NoiseFigure
{
	public class NoiseFigureSetupMenu : BaseMenuControl
	{
		/// <summary>
		/// Builds the designer items first, then replaces two single-line designer labels with
		/// two-line ones; these assignments must follow InitializeComponent or the designer values
		/// would win.
		/// </summary>
		public NoiseFigureSetupMenu()
		{
			InitializeComponent();
			NoiseFigureConfiguration.ParamLabel = "Noise Figure" + Environment.NewLine + "Configuration";
            GetDutGainDataSelect.ParamLabel = "Get DUT S-Param/" + Environment.NewLine + "Conversion Data";

            // DeviceSelection is static, so constructing any instance resets the device choice to
            // non-frequency-converting for every reader of it.
            NoiseFigureMenusStatic.DeviceSelection = NoiseFigureMenusStatic.Device.NonFrequencyConverting;
           
            // Note: open file dialog object
            getDutGainDialog = new OpenFileDialog();
		}

        /// <summary>
        /// True only when the differential noise figure option is installed and the cached
        /// diffNFDUTConfig is FourPort. The cache is refreshed by UpdateDUTConfigStateFromMT, which
        /// updateLocalVariables runs before the button and label updates that read this property.
        /// </summary>
        private bool IsDiffNoiseFigure4Port
        {
            get
            {               
                    return (SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048) &&
                        (diffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.FourPort);
                                
            }
        }

        #region protected override void HandleSubClick(BaseRMenuItem item)
        /// <summary>
        /// For the DUT data item, SubMenuName is chosen before base.HandleSubClick runs, so the
        /// base call sees the value set here: a 2-port DUT gets no submenu and the file recall
        /// dialog opens at once, while a 4-port DUT gets the "DiffNoiseFigureDUTSParamData" submenu
        /// instead.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item == GetDutGainDataSelect)
            {
                if (diffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.TwoPort) {

                    GetDutGainDataSelect.SubMenuName = null;
                    GetDutGainData();
                }
                else
                {
                    GetDutGainDataSelect.SubMenuName = "DiffNoiseFigureDUTSParamData";
                }
            }


            base.HandleSubClick(item);
        }
        #endregion

        #region private void HandlePerformNoiseCal()
        /// <summary>
        /// Nothing happens unless the confirmation dialog returns OK. After OK, SendCommit is set
        /// in the finally block whether the calibration started, raised a VNAArgumentException
        /// (shown to the user) or raised any other exception (only written to the service log).
        /// </summary>
        private void HandlePerformNoiseCal(MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan)
        {

            NoiseCalDlg dlg = (NoiseCalDlg)TableDialogController.DialogControl.DialogCollection["StartNoiseCalDlg"];
            dlg.SetTitle("Noise Calibration", rcvrChan, SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048);
            DialogResult result = TableDialogController.DisplayDlgAndGetResult("StartNoiseCalDlg");
            if (result == DialogResult.OK)
            {                
                try
                {
                    // The port follows the receiver channel: RcvrChan_Common uses target port A,
                    // and every other channel, for example RcvrChan_Ratio or RcvrChan_DiffEven,
                    // uses target port B.
                    MTEnum.PortNumberEnum port = MTEnum.PortNumberEnum.PortNum_TgtPortB;
                    if (rcvrChan == MTEnum.DiffNoiseFigureRcvrChannelEnum.RcvrChan_Common)
                    {
                        port = MTEnum.PortNumberEnum.PortNum_TgtPortA;
                    }
                    
                    // May switch the trigger mode to Internal after asking; calibration proceeds
                    // whichever answer is given.
                    CheckTriggerSetup();
                    receiverCalModule.PerformNoiseCal(MTEnum.MeasChannelEnum.ChA, port, MTEnum.PortNumberEnum.PortNum_TgtPortA);                    
                    // If the worker is still busy from an earlier run, RunWorkerAsync throws
                    // InvalidOperationException, which falls into the general catch and is only
                    // logged.
                    m_TriggerNFSetupWorker.RunWorkerAsync();

                    
                }
                catch (VNAArgumentException ex)
                {
                    MessageBox.Show(this, ex.Message);
                    
                }
                catch (Exception ex)
                {
                    WriteErrorToServiceLog("Error in Performing Noise Calibration from NoiseFigureSetupMenu.", ex);
                }
                finally
                {
                    SendCommit = true;
                }
            
            }
        }

        /// <summary>
        /// Assigned from CurrentApp.RcvrCalModule in SubscribeEvents and null before that, so the
        /// check-box updates and HandlePerformNoiseCal depend on SubscribeEvents having run.
        /// </summary>
        private IRcvrCalModule receiverCalModule = null;
        #endregion

        #region private void RecallReceiverCal()
        /// <summary>
        /// Lets the user pick a .rcvr file under DataPath and loads it into the application's
        /// receiver calibration module. Any exception shows the unsuccessful-recall message and is
        /// logged; the finally block refreshes the menu in every case, so check marks reflect
        /// whatever is loaded afterwards.
        /// </summary>
        private void RecallReceiverCal()
        {
            try
            {
                string strFileName = "";
                bool bDialogResult = false;
                bDialogResult = Globals.HelperClass.GetRecallPathName("Receiver Cal Files",
                                                        "(Rcvr Cal Files)(*.rcvr)|*.rcvr",
                                                        ref strFileName, DataPath, "NoiseFigureSetupMenu");

                if (bDialogResult)
                {
                    CurrentApp.RcvrCalModule.LoadCal(strFileName);
                }
            }
            catch (Exception ex)
            {
                Globals.HelperClass.ShowUnsuccessfulRecall("Recall Unsuccessful.");
                WriteErrorToEventLog("Error in Recalling Rcvr Calibration.", ex);
            }
            finally
            {
                updateLocalVariables();
            }
        }
        #endregion

        #region private void CheckTriggerSetup()
		/// <summary>
		/// Only External and GPIBTakeN trigger modes prompt the user; for example GPIBTakeN
		/// produces a message naming "GPIB". Answering Yes sets the trigger to Internal, answering
		/// No leaves it unchanged, and the method returns either way.
		/// </summary>
		private void CheckTriggerSetup()
		{
            MTEnum.TriggerMode triggerMode = SystemControl.Trigger.TriggerMode;

            if (triggerMode == MTEnum.TriggerMode.External ||
                triggerMode == MTEnum.TriggerMode.GPIBTakeN)
            {
                string tm = "External";
                if (triggerMode == MTEnum.TriggerMode.GPIBTakeN)
                {
                    tm = "GPIB";
                }
                string message = "The current trigger mode is set to " + tm + " do you want to set it to Internal before continuing with the calibration?";

                DialogResult result = MessageBox.Show(message, "Change Trigger Mode before continuing?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    SystemControl.Trigger.TriggerMode = MTEnum.TriggerMode.Internal;
                }
            }
		}
        #endregion

        #region ISubscribe Members

        #region protected override void SubscribeEvents(bool subscribe)
        /// <summary>
        /// receiverCalModule is re-read on both subscribe and unsubscribe. On subscribe, a channel
        /// where the noise figure application does not apply causes a switch back to the
        /// application menu and none of the handlers are attached.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            receiverCalModule = CurrentApp.RcvrCalModule;


            if (subscribe)
            {
                if (IsMenuApplicable(MTEnum.ApplicationMeasurementEnum.NoiseFigureApp))
                {
                    updateLocalVariables();

                    SubscribeNFSetupBackgroundWorkerEvents(true);
                    // Removal below uses a new delegate for the same method and target, which C#
                    // delegate equality treats as the handler added here; removing a handler that
                    // was never added does nothing.
                    TrApp.NoiseFigureCollection.DUTConfigChangeEvent += new EventHandler<OneParamEventArg<MTEnum.DiffNoiseFigureDUTConfig>>(NoiseFigureCollection_DUTConfigChangeEvent);
                    // The 4-port DUT event is hooked only with the differential option installed
                    // and a non-null 4-port object; unsubscribe repeats the same two checks so
                    // additions and removals stay paired.
                    if (SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
                    {
                        if (TrApp.NoiseFigureCollection.NoiseFigure4PortDUT != null)
                        {
                            TrApp.NoiseFigureCollection.NoiseFigure4PortDUT.MainDUTModeChangedEvent += new EventHandler<OneParamEventArg<MTEnum.NoiseFigureResponseConfigurationEnum>>(NoiseFigure4PortDUT_MainDUTModeChangedEvent);
                        }
                    }
                }
                else
                    UnsubscribeEventAndChangeToAppMenu();
            }
            else
            {

                SubscribeNFSetupBackgroundWorkerEvents(false);
                TrApp.NoiseFigureCollection.DUTConfigChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.DiffNoiseFigureDUTConfig>>(NoiseFigureCollection_DUTConfigChangeEvent);
                if (SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
                {
                    if (TrApp.NoiseFigureCollection.NoiseFigure4PortDUT != null)
                    {
                        TrApp.NoiseFigureCollection.NoiseFigure4PortDUT.MainDUTModeChangedEvent -= new EventHandler<OneParamEventArg<MTEnum.NoiseFigureResponseConfigurationEnum>>(NoiseFigure4PortDUT_MainDUTModeChangedEvent);
                    }
                }
            }
        }
        #endregion

        #region private void NoiseFigureCollection_DUTConfigChangeEvent(object sender, OneParamEventArg<MTEnum.DiffNoiseFigureDUTConfig> e)
        /// <summary>
        /// Refreshes only the DUT configuration toggle and the cached configuration; other items
        /// catch up at the next updateLocalVariables.
        /// </summary>
        private void NoiseFigureCollection_DUTConfigChangeEvent(object sender, OneParamEventArg<MTEnum.DiffNoiseFigureDUTConfig> e)
        {
            UpdateDUTConfigStateFromMT();
        }
        #endregion

        #region private void NoiseFigure4PortDUT_MainDUTModeChangedEvent(object sender, OneParamEventArg<MTEnum.NoiseFigureResponseConfigurationEnum> e)
        /// <summary>
        /// Refreshes only the main DUT mode toggle from the collection's current value.
        /// </summary>
        private void NoiseFigure4PortDUT_MainDUTModeChangedEvent(object sender, OneParamEventArg<MTEnum.NoiseFigureResponseConfigurationEnum> e)
        {
            UpdateMainDUTmodeFromMT();
        }
        #endregion

        #endregion

        #region private INoiseFigureDeviceChar DeviceCharacterization
        /// <summary>
        /// Looked up anew on every access, so it always follows whichever noise figure is currently
        /// active in the collection.
        /// </summary>
        private IAbstractNoiseFigureDeviceChar DeviceCharacterization
        {
            get
            {
                return TrApp.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization();
            }
        }
        #endregion

        #region private INoiseFigure NoiseFigure
        private IAbstractNoiseFigure NoiseFigure
        {
            get
            {
                return TrApp.NoiseFigureCollection.ActiveNoiseFigure;
            }
        }
        #endregion

        #region private void UpdateDiffNoiseFigureButtons()
        /// <summary>
        /// The main DUT mode toggle is hidden first and shown again only for the Correlated method.
        /// In that case CommonModeOnly maps to Selection2 and any other mode to Selection1. A
        /// method outside the three cases leaves the selection text as it was. Title and method
        /// selector visibility follow IsDiffNoiseFigure4Port.
        /// </summary>
        private void UpdateDiffNoiseFigureButtons()
        {
            // NF4 only
            MainDUTmodeTO.Visible = false;
            MainDUTmodeTOSeparator.Visible = false;
            
            if (IsDiffNoiseFigure4Port)
            {
                Title = "Diff. NF Setup";
                DiffNFMethodSel.Visible = true;
                DiffNFMethodSelSeparator.Visible = true;

                // The cast requires the active noise figure to implement INoiseFigure4PortDUT; it
                // is reached only when IsDiffNoiseFigure4Port is true.
                switch (((INoiseFigure4PortDUT)this.NoiseFigure).DiffNFMethod)
                {
                    case MTEnum.DiffNoiseFigureCalMethod.Uncorrelated:
                        this.DiffNFMethodSel.Selection = "Uncorrelated";
                        break;
                    case MTEnum.DiffNoiseFigureCalMethod.Correlated:
                        this.DiffNFMethodSel.Selection = "Correlated";
                        MainDUTmodeTO.Visible = true;
                        MainDUTmodeTOSeparator.Visible = true;
                        if (((INoiseFigure4PortDUT)this.NoiseFigure).CorrelatedMainDUTmode == MTEnum.NoiseFigureResponseConfigurationEnum.CommonModeOnly)
                            MainDUTmodeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                        else
                            MainDUTmodeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                        break;
                    case MTEnum.DiffNoiseFigureCalMethod.OutputCombiner:
                        this.DiffNFMethodSel.Selection = "Output Combiner";
                        break;
                }                
            }
            else
            {
                Title = "NF Setup";
                DiffNFMethodSel.Visible = false;
                DiffNFMethodSelSeparator.Visible = false;
            }
        }
        #endregion

        #region protected override void updateLocalVariables()
        /// <summary>
        /// Central refresh, called after subscribe, file recalls, clicks and calibration
        /// completion. UpdateDUTConfigStateFromMT must run before UpdateDiffNoiseFigureButtons and
        /// UpdateReceiverLabeling because both read the cached DUT configuration through
        /// IsDiffNoiseFigure4Port. The base refresh runs last.
        /// </summary>
        protected override void updateLocalVariables()
        {
            bool deviceCalIsLoaded = DeviceCharacterization.SParameterUserDataIsLoaded;


            // The label follows the static device selection; after FreqConverting_Click it reads
            // "Get DUT" and "Conversion Data" on two lines.
            if (NoiseFigureMenusStatic.Device.NonFrequencyConverting == NoiseFigureMenusStatic.DeviceSelection)
            {
                GetDutGainDataSelect.ParamLabel = "Get DUT" + Environment.NewLine + "S-Param Data";
            }
            else
            {
                GetDutGainDataSelect.ParamLabel = "Get DUT" + Environment.NewLine + "Conversion Data";
            }

            UpdateDUTConfigStateFromMT();
            // The DUT configuration toggle and its separator appear only when the differential
            // noise figure option is installed.
            if (SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
            {
                DUTConfigurationTO.Visible = true;
                DUTConfigurationSeparator.Visible = true;
                deviceCalIsLoaded = DeviceCharacterization.SParameterUserDataIsLoaded;
            }
            else
            {
                DUTConfigurationTO.Visible = false;
                DUTConfigurationSeparator.Visible = false;
            }
            UpdateDiffNoiseFigureButtons();
            UpdateReceiverLabeling();
            UpdateReceiverCalCheckBox();
            UpdateNoiseCalCheckBox();

            // The DUT data item is checked only for a non-frequency-converting device with
            // S-parameter user data loaded; a frequency-converting selection is always unchecked.
            if (NoiseFigureMenusStatic.Device.NonFrequencyConverting == NoiseFigureMenusStatic.DeviceSelection && deviceCalIsLoaded)
            {
                GetDutGainDataSelect.ShowChecked = true;
            }
            else
            {
                GetDutGainDataSelect.ShowChecked = false;
            }

            // Items are enabled only when the active channel's measurement type is the noise
            // figure application.
            if (ActiveChannel.ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.NoiseFigureApp)
            {
                SetNoiseFigureItems(true);
            }
            else
            {
                SetNoiseFigureItems(false);
            }

            base.updateLocalVariables();
        }
        #endregion

        #region private void UpdateReceiverLabeling()
        /// <summary>
        /// The label gains a second "Correlated Cal" line only for a 4-port differential setup
        /// using the Correlated method; every other case shows plain "Receiver Cal".
        /// </summary>
        private void UpdateReceiverLabeling()
        {
            string labelText = "Receiver Cal";
            
            if (IsDiffNoiseFigure4Port)
            {
                if (((INoiseFigure4PortDUT)this.NoiseFigure).DiffNFMethod == MTEnum.DiffNoiseFigureCalMethod.Correlated)
                {
                    labelText = "Receiver Cal" + Environment.NewLine + "Correlated Cal";
                }
            }

            ReceiverCalibration.ParamLabel = labelText;
        }
        #endregion

        #region private void UpdateReceiverCalCheckBox()
        /// <summary>
        /// Checks the receiver cal item only when the test receiver calibration both exists and is
        /// applied on the ports chosen by the receiver channel. Common uses port A, or B with the
        /// external ports test set on; DiffEven uses B, or D with the test set. Ratio needs both,
        /// so with the test set on, ports D and B must each pass. Any other channel leaves it
        /// unchecked.
        /// </summary>
        private void UpdateReceiverCalCheckBox()
        {
            bool val = false;

            MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan = TrApp.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().ReceiverChannel;
            
            if (rcvrChan == MTEnum.DiffNoiseFigureRcvrChannelEnum.RcvrChan_Common)
            {
                
                MTEnum.PortNumberEnum port = MTEnum.PortNumberEnum.PortNum_TgtPortA;
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    port = MTEnum.PortNumberEnum.PortNum_TgtPortB;
                }

                if (receiverCalModule.RcvrCalCoeffPorts[port].TestRcvrCal.IsCalExist && 
                    receiverCalModule.RcvrCalCoeffPorts[port].TestRcvrCal.IsApply)
                {
                    val = true;
                }
            }
            else if (rcvrChan == MTEnum.DiffNoiseFigureRcvrChannelEnum.RcvrChan_DiffEven)
            {

                MTEnum.PortNumberEnum portDiff = MTEnum.PortNumberEnum.PortNum_TgtPortB;
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    portDiff = MTEnum.PortNumberEnum.PortNum_TgtPortD;
                }

                if (receiverCalModule.RcvrCalCoeffPorts[portDiff].TestRcvrCal.IsCalExist && 
                    receiverCalModule.RcvrCalCoeffPorts[portDiff].TestRcvrCal.IsApply)
                {
                    val = true;
                }
            }
            else if (rcvrChan == MTEnum.DiffNoiseFigureRcvrChannelEnum.RcvrChan_Ratio)
            {
                // I need to check both Common and Differential
                MTEnum.PortNumberEnum portDiff = MTEnum.PortNumberEnum.PortNum_TgtPortB;
                MTEnum.PortNumberEnum portCommon = MTEnum.PortNumberEnum.PortNum_TgtPortA;
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    portDiff = MTEnum.PortNumberEnum.PortNum_TgtPortD;
                    portCommon = MTEnum.PortNumberEnum.PortNum_TgtPortB;
                }
                if (receiverCalModule.RcvrCalCoeffPorts[portDiff].TestRcvrCal.IsCalExist && 
                    receiverCalModule.RcvrCalCoeffPorts[portDiff].TestRcvrCal.IsApply &&
                    receiverCalModule.RcvrCalCoeffPorts[portCommon].TestRcvrCal.IsCalExist &&
                    receiverCalModule.RcvrCalCoeffPorts[portCommon].TestRcvrCal.IsApply)
                {
                    val = true;
                }
            }

            if (val)
            {
                ReceiverCalibration.ShowChecked = true;
            }
            else
            {
                ReceiverCalibration.ShowChecked = false;
            }
        }
        #endregion

        #region private bool IsOutputCombinerCalMethod
        /// <summary>
        /// The direct cast requires the active noise figure to implement INoiseFigure4PortDUT,
        /// otherwise it throws InvalidCastException; the only caller reaches it from the Ratio
        /// branch of UpdateNoiseCalCheckBox.
        /// </summary>
        private bool IsOutputCombinerCalMethod
        {
            get
            {
                return (((INoiseFigure4PortDUT)this.NoiseFigure).DiffNFMethod == MTEnum.DiffNoiseFigureCalMethod.OutputCombiner);
            }
        }
        #endregion

        #region private INoiseFigureCollection NFCollection
        /// <summary>
        /// Shortcut to the application's noise figure collection, read on each access.
        /// </summary>
        private INoiseFigureCollection NFCollection
        {
            get
            {
                return TrApp.NoiseFigureCollection;
            }
        }
        #endregion

        #region private void UpdateNoiseCalCheckBox()
        /// <summary>
        /// Checks the noise cal item from the noise receiver calibration on fixed ports, A for
        /// Common and B for DiffEven, with no external test set remapping. Ratio needs A and B to
        /// exist and be applied. For the output combiner method it also needs the SriMinus and
        /// SriPlus combiner data, and for a LoadPull combiner measurement the SriPlusMinus data as
        /// well. Example: Ratio, output combiner, non-LoadPull, with A, B, SriMinus and SriPlus all
        /// existing and applied gives a check.
        /// </summary>
        private void UpdateNoiseCalCheckBox()
        {
            bool val = false;

            MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan = TrApp.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().ReceiverChannel;
            
            if (rcvrChan == MTEnum.DiffNoiseFigureRcvrChannelEnum.RcvrChan_Common)
            {
                if (receiverCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.PortNum_TgtPortA].NoiseRcvrCal.IsCalExist &&
                    receiverCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.PortNum_TgtPortA].NoiseRcvrCal.IsApply)
                {
                    val = true;
                }
            }
            else
            {
                if (rcvrChan == MTEnum.DiffNoiseFigureRcvrChannelEnum.RcvrChan_DiffEven)
                {
                    MTEnum.PortNumberEnum portDiff = MTEnum.PortNumberEnum.PortNum_TgtPortB;
                    
                    if (receiverCalModule.RcvrCalCoeffPorts[portDiff].NoiseRcvrCal.IsCalExist &&
                        receiverCalModule.RcvrCalCoeffPorts[portDiff].NoiseRcvrCal.IsApply)
                    {
                        val = true;
                    }
                }
                else if(rcvrChan == MTEnum.DiffNoiseFigureRcvrChannelEnum.RcvrChan_Ratio)
                {
                    MTEnum.PortNumberEnum portDiff = MTEnum.PortNumberEnum.PortNum_TgtPortB;
                    if (receiverCalModule.RcvrCalCoeffPorts[portDiff].NoiseRcvrCal.IsCalExist &&
                        receiverCalModule.RcvrCalCoeffPorts[portDiff].NoiseRcvrCal.IsApply &&
                        receiverCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.PortNum_TgtPortA].NoiseRcvrCal.IsCalExist &&
                        receiverCalModule.RcvrCalCoeffPorts[MTEnum.PortNumberEnum.PortNum_TgtPortA].NoiseRcvrCal.IsApply)
                    {
                        // Without the output combiner method, passing the port A and B checks
                        // alone is enough.
                        if (IsOutputCombinerCalMethod)
                        {
                            if (((INFCalData<float>)TrApp.NoiseFigureCollection.CombinerData[MTEnum.DiffNoiseFigureCombinerData.SriMinus]).IsCalExist &&
                                ((INFCalData<float>)TrApp.NoiseFigureCollection.CombinerData[MTEnum.DiffNoiseFigureCombinerData.SriMinus]).IsApply &&
                                ((INFCalData<float>)TrApp.NoiseFigureCollection.CombinerData[MTEnum.DiffNoiseFigureCombinerData.SriPlus]).IsCalExist &&
                                ((INFCalData<float>)TrApp.NoiseFigureCollection.CombinerData[MTEnum.DiffNoiseFigureCombinerData.SriPlus]).IsApply
                                )
                            {
                                if (TrApp.NoiseFigureCollection.NoiseFigure4PortDUT.CombinerMeasurement == MTEnum.OutputCombinerMeasurement.LoadPull)
                                {
                                    if (((INFCalData<float>)TrApp.NoiseFigureCollection.CombinerData[MTEnum.DiffNoiseFigureCombinerData.SriPlusMinus]).IsCalExist &&
                                        ((INFCalData<float>)TrApp.NoiseFigureCollection.CombinerData[MTEnum.DiffNoiseFigureCombinerData.SriPlusMinus]).IsApply)
                                    {
                                        val = true;
                                    }
                                    else
                                    {
                                        val = false;
                                    }
                                }
                                else
                                {
                                    val = true;
                                }
                            }
                            else
                            {
                                val = false;
                            }
                        }
                        else
                        {
                            val = true;
                        }
                    }
                }

            }

            if (val)
            {
                NoiseCalibration.ShowChecked = true;
            }
            else
            {
                NoiseCalibration.ShowChecked = false;
            }
        }
        #endregion

        #region private void SetNoiseFigureItems(bool val)
        /// <summary>
        /// Only the configuration, advanced, receiver cal and DUT data items follow the flag; noise
        /// cal, DUT configuration and the method selector are left as they are. The device type
        /// radio items and their separators are hidden on every call, whatever the flag.
        /// </summary>
        private void SetNoiseFigureItems(bool val)
        {
            NoiseFigureConfiguration.Enabled = val;
            Advanced.Enabled = val;
            ReceiverCalibration.Enabled = val;
            GetDutGainDataSelect.Enabled = val;

            NonFreqConvSeparator.Visible = false;
            FreqConvertingSeparator.Visible = false;
            FreqConverting.Visible = false;
            NonFreqConverting.Visible = false;
            DeviceTypeGroupSeparator.Visible = false;
        }
        #endregion


        #region private void SubscribeNFSetupBackgroundWorkerEvents(bool bsubscribe)


        #region private void SubscribeNoiseCalBackgroundWorkerEvents(bool bsubscribe)
        /// <summary>
        /// Each true call adds one handler pair and each false call removes one, so calls must
        /// alternate to avoid running a handler twice; SubscribeEvents pairs them.
        /// </summary>
        private void SubscribeNFSetupBackgroundWorkerEvents(bool bsubscribe)
        {
            if (bsubscribe)
            {
                m_TriggerNFSetupWorker.DoWork += new DoWorkEventHandler(m_TriggerNFSetupWorker_DoWork);
                m_TriggerNFSetupWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_TriggerNFSetupWorker_RunWorkerCompleted);
            }
            else
            {
                m_TriggerNFSetupWorker.DoWork -= new DoWorkEventHandler(m_TriggerNFSetupWorker_DoWork);
                m_TriggerNFSetupWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(m_TriggerNFSetupWorker_RunWorkerCompleted);
            }
        }
        #endregion

        #region private void m_TriggerNFSetupWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        /// <summary>
        /// A true result sets IsCalibration on the abort dialog before switching to it, so the
        /// dialog opens already set for calibration, then refreshes the check marks. A false result
        /// is only logged.
        /// </summary>
        private void m_TriggerNFSetupWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool bsuccess = (bool)e.Result;
            if (bsuccess)
            {
                string dialogstr = "NFCalAbortDlg";
                ((NFCalAbortDlg)TableDialogController.DialogControl.DialogCollection[dialogstr]).IsCalibration = true;
                TableDialogController.ChangeDialog(dialogstr);
                updateLocalVariables();
            }
            else
            {                
                WriteErrorToEventLog("Failed to initialize Noise Cal");
            }
        }
        #endregion

        #region private void m_TriggerNFSetupWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        /// <summary>
        /// Passes the worker itself so the trigger call can check for a pending cancellation.
        /// </summary>
        private void m_TriggerNFSetupWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker bgWorker = sender as System.ComponentModel.BackgroundWorker;
            CallNFSetupTrigger(bgWorker, e);
        }
        #endregion

        #region private void CallNoiseCalTrigger(System.ComponentModel.BackgroundWorker bgWorker, System.ComponentModel.DoWorkEventArgs e)
        /// <summary>
        /// Does no measurement work: a pending cancellation sets e.Cancel and leaves Result unset,
        /// otherwise Result is true, which the completion handler reads as success.
        /// </summary>
        private void CallNFSetupTrigger(System.ComponentModel.BackgroundWorker bgWorker, System.ComponentModel.DoWorkEventArgs e)
        {
            if (bgWorker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                e.Result = true;
            }
        }
        #endregion

        #endregion

        #region Private Method
        #region private string DataPath {get}
        /// <summary>
        /// Get NF system data path
        /// </summary>
        private string DataPath
        {
            // Rebuilt from the system's default data path on each access and used as the starting
            // folder for both recall dialogs.
            get
            {
                return SystemControl.SystemPath.DefaultData + "\\Data";
            }
        }
        #endregion

        #region private void FreqConverting_Click(object sender, EventArgs e)
        /// <summary>
        /// Stores the choice in the static selection, then refreshes so the DUT data label and
        /// check mark follow it.
        /// </summary>
        private void FreqConverting_Click(object sender, EventArgs e)
        {
            NoiseFigureMenusStatic.DeviceSelection = NoiseFigureMenusStatic.Device.FrequencyConverting;
            updateLocalVariables();
        }
        #endregion

        #region private void NonFreqConverting_Click(object sender, EventArgs e)
        /// <summary>
        /// Same as FreqConverting_Click with the non-frequency-converting choice.
        /// </summary>
        private void NonFreqConverting_Click(object sender, EventArgs e)
        {
            NoiseFigureMenusStatic.DeviceSelection = NoiseFigureMenusStatic.Device.NonFrequencyConverting;
            updateLocalVariables();
        }
        #endregion

        #region private void MainDUTmodeTO_Click(object sender, EventArgs e)
        /// <summary>
        /// Reads the toggle after the click: Selection1 writes DifferentialModeOnly to the 4-port
        /// DUT, anything else writes CommonModeOnly.
        /// </summary>
        private void MainDUTmodeTO_Click(object sender, EventArgs e)
        {
            if (MainDUTmodeTO.ToggleValue == GUIEnum.ToggleSel.Selection1)
                TrApp.NoiseFigureCollection.NoiseFigure4PortDUT.CorrelatedMainDUTmode = MTEnum.NoiseFigureResponseConfigurationEnum.DifferentialModeOnly;
            else
                TrApp.NoiseFigureCollection.NoiseFigure4PortDUT.CorrelatedMainDUTmode = MTEnum.NoiseFigureResponseConfigurationEnum.CommonModeOnly;
        }
        #endregion

        #region private void UpdateMainDUTmodeFromMT()
        /// <summary>
        /// DifferentialModeOnly maps to Selection1 and any other mode to Selection2;
        /// UpdateDiffNoiseFigureButtons instead tests for CommonModeOnly, so a mode that is neither
        /// gets different toggle values from the two methods.
        /// </summary>
        private void UpdateMainDUTmodeFromMT()
        {
            if (TrApp.NoiseFigureCollection.NoiseFigure4PortDUT.CorrelatedMainDUTmode == MTEnum.NoiseFigureResponseConfigurationEnum.DifferentialModeOnly)
            {
                MainDUTmodeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
            else
            {
                MainDUTmodeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }
        #endregion

        #region private void DUTConfigurationTO_Click(object sender, EventArgs e)
        /// <summary>
        /// The cache and help topic are set before the collection write and refresh, so
        /// IsDiffNoiseFigure4Port sees the new value. The refresh then reads the configuration back
        /// from the collection, and SendCommit is set last.
        /// </summary>
        private void DUTConfigurationTO_Click(object sender, EventArgs e)
        {
            if (DUTConfigurationTO.ToggleValue == GUIEnum.ToggleSel.Selection1)
            {
                diffNFDUTConfig = MTEnum.DiffNoiseFigureDUTConfig.TwoPort;
                TopicString = "DiffNFSetupMenu_2PortDUT";
            }
            else
            {
                diffNFDUTConfig = MTEnum.DiffNoiseFigureDUTConfig.FourPort;
                TopicString = "DiffNFSetupMenu";
            }

            TrApp.NoiseFigureCollection.DiffNFDUTConfig = diffNFDUTConfig;

            updateLocalVariables();
            SendCommit = true;
        }
        #endregion

        #region private void UpdateDUTConfigStateFromMT()
        /// <summary>
        /// TwoPort maps to Selection1 and any other configuration to Selection2; the cached field
        /// is copied from the collection so later reads match the toggle.
        /// </summary>
        private void UpdateDUTConfigStateFromMT()
        {
            if (TrApp.NoiseFigureCollection.DiffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.TwoPort)
            {
                DUTConfigurationTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
            else
            {
                DUTConfigurationTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
            
            diffNFDUTConfig = TrApp.NoiseFigureCollection.DiffNFDUTConfig;
        }
        #endregion

        #region private void GetDutGainData()
        /// <summary>
        /// For a non-frequency-converting device the dialog accepts .s2p or .txt files and the
        /// chosen file goes to LoadSParameterUserData; the frequency-converting case opens a
        /// .txt-only dialog. Errors show the unsuccessful-recall message and are logged, and the
        /// finally block refreshes the menu either way.
        /// </summary>
        private void GetDutGainData()
        {
            try
            {
                string strFileName = "";
                bool bDialogResult = false;
                if (NoiseFigureMenusStatic.DeviceSelection == NoiseFigureMenusStatic.Device.NonFrequencyConverting)
                {
                    bDialogResult = Globals.HelperClass.GetRecallPathName("DUT S-Param Data",
                                                            "(S-Param Data Files)(*.s2p)|*.s2p|(Gain Data Files)(*.txt)|*.txt",
                                                            ref strFileName, DataPath, "NoiseFigureSetupMenu");

                    if (bDialogResult)
                    {
                        DeviceCharacterization.LoadSParameterUserData(strFileName, true);
                    }
                }
                else
                {
                    bDialogResult = Globals.HelperClass.GetRecallPathName("DUT Conversion Gain Data",
                                                            "(Gain Data Files)(*.txt)|*.txt", 
                                                            ref strFileName, DataPath, "NoiseFigureSetupMenu");
                }
            }
            catch (Exception ex)
            {
                Globals.HelperClass.ShowUnsuccessfulRecall("Recall Unsuccessful.");
                WriteErrorToEventLog("Error in obtaining data file.", ex);
            }
            finally
            {
                updateLocalVariables();
            }
        }


        #endregion

        #endregion
        #region Designer generated code


        #region Private Members

        #region protected override bool IsDiffNoiseFigure4Port
        private OpenFileDialog getDutGainDialog = null;
        /// <summary>
        /// Cached DUT configuration, TwoPort until UpdateDUTConfigStateFromMT or the toggle click
        /// overwrites it; HandleSubClick and IsDiffNoiseFigure4Port read this copy, not the
        /// collection.
        /// </summary>
        private MTEnum.DiffNoiseFigureDUTConfig diffNFDUTConfig = MTEnum.DiffNoiseFigureDUTConfig.TwoPort;
        #endregion


        #region private System.ComponentModel.BackgroundWorker m_TriggerNFSetupWorker = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Created with the control; its DoWork and RunWorkerCompleted handlers are attached and
        /// detached by SubscribeNFSetupBackgroundWorkerEvents, and it is started by
        /// HandlePerformNoiseCal.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_TriggerNFSetupWorker = new System.ComponentModel.BackgroundWorker();
        #endregion





		/// <summary>
		/// Menu items built in InitializeComponent; their order in the rMenuStrip item list sets
		/// the order they are shown in.
		/// </summary>
		private SubRMenuItem NonFreqConverting;
		private System.Windows.Forms.ToolStripSeparator NonFreqConvSeparator;
		private SubRMenuItem FreqConverting;
		private System.Windows.Forms.ToolStripSeparator NoiseFigureConfigSeparator;
		private SubRMenuItem Advanced;
		private System.Windows.Forms.ToolStripSeparator AdvancedSeparator;
		private SubRMenuItem ReceiverCalibration;
		private System.Windows.Forms.ToolStripSeparator ReceiverCalSeparator;
		private System.Windows.Forms.ToolStripSeparator FreqConvertingSeparator;
		private GroupSeparator DeviceTypeGroupSeparator;
		private SubRMenuItem GetDutGainDataSelect;
		private System.Windows.Forms.ToolStripSeparator GetGainDataSeparator;
        private System.Windows.Forms.ToolStripSeparator DUTConfigurationSeparator;
        private ToggleRMenuItem DUTConfigurationTO;
		private SubRMenuItem NoiseFigureConfiguration;
        private SelectionRMenuItem DiffNFMethodSel;
		private System.Windows.Forms.ToolStripSeparator DiffNFMethodSelSeparator;
		private SubRMenuItem NoiseCalibration;
		private System.Windows.Forms.ToolStripSeparator NoiseCalSeparator;
        private ToggleRMenuItem MainDUTmodeTO;
        private System.Windows.Forms.ToolStripSeparator MainDUTmodeTOSeparator;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer container only when called from Dispose, then lets the base class
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates and configures every menu item. The two device type radios share the
		/// "MeasurementType" group, the toggles map Selection1 to "2 Port" and "Differential", and
		/// each SubMenuName names the submenu opened by that item. Titles and some labels set here
		/// are later replaced by the constructor and the refresh methods.
		/// </summary>
		private void InitializeComponent()
		{
            this.NonFreqConverting = new SolriFen.MenuComponents.SubRMenuItem();
            this.FreqConverting = new SolriFen.MenuComponents.SubRMenuItem();
            this.NonFreqConvSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NoiseFigureConfigSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.Advanced = new SolriFen.MenuComponents.SubRMenuItem();
            this.AdvancedSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ReceiverCalibration = new SolriFen.MenuComponents.SubRMenuItem();
            this.ReceiverCalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.FreqConvertingSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.DeviceTypeGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.GetDutGainDataSelect = new SolriFen.MenuComponents.SubRMenuItem();
            this.GetGainDataSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.DUTConfigurationSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.DUTConfigurationTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.NoiseFigureConfiguration = new SolriFen.MenuComponents.SubRMenuItem();
            this.DiffNFMethodSel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.DiffNFMethodSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.NoiseCalibration = new SolriFen.MenuComponents.SubRMenuItem();
            this.NoiseCalSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.MainDUTmodeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.MainDUTmodeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "NF Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(210, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NonFreqConverting,
            this.NonFreqConvSeparator,
            this.FreqConverting,
            this.FreqConvertingSeparator,
            this.DeviceTypeGroupSeparator,
            this.DUTConfigurationTO,
            this.DUTConfigurationSeparator,
            this.NoiseFigureConfiguration,
            this.NoiseFigureConfigSeparator,
            this.Advanced,
            this.AdvancedSeparator,
            this.GetDutGainDataSelect,
            this.GetGainDataSeparator,
            this.ReceiverCalibration,
            this.ReceiverCalSeparator,
            this.NoiseCalibration,
            this.NoiseCalSeparator,
            this.DiffNFMethodSel,
            this.DiffNFMethodSelSeparator,
            this.MainDUTmodeTO,
            this.MainDUTmodeTOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(193, 678);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(210, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(210, 558);
            // 
            // NonFreqConverting
            // 
            this.NonFreqConverting.ActiveItem = false;
            this.NonFreqConverting.AutoSize = false;
            this.NonFreqConverting.HasAssociatedTable = false;
            this.NonFreqConverting.IsRadio = true;
            this.NonFreqConverting.Name = "NonFreqConverting";
            this.NonFreqConverting.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.NonFreqConverting.ParamLabel = "Non-Freq Conv.";
            this.NonFreqConverting.RadioGroupName = "MeasurementType";
            this.NonFreqConverting.RadioSelected = false;
            this.NonFreqConverting.Rollover = false;
            this.NonFreqConverting.ShowChecked = false;
            this.NonFreqConverting.ShowHasSubMenu = false;
            this.NonFreqConverting.ShowRadio = true;
            this.NonFreqConverting.Size = new System.Drawing.Size(198, 58);
            this.NonFreqConverting.SubMenuName = null;
            this.NonFreqConverting.TableName = null;
            this.NonFreqConverting.Text = "Non-Freq Conv.";
            this.NonFreqConverting.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.NonFreqConverting.Click += new System.EventHandler(this.NonFreqConverting_Click);
            // 
            // FreqConverting
            // 
            this.FreqConverting.ActiveItem = false;
            this.FreqConverting.AutoSize = false;
            this.FreqConverting.HasAssociatedTable = false;
            this.FreqConverting.IsRadio = true;
            this.FreqConverting.Name = "FreqConverting";
            this.FreqConverting.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.FreqConverting.ParamLabel = "Freq Converting";
            this.FreqConverting.RadioGroupName = "MeasurementType";
            this.FreqConverting.RadioSelected = false;
            this.FreqConverting.Rollover = false;
            this.FreqConverting.ShowChecked = false;
            this.FreqConverting.ShowHasSubMenu = false;
            this.FreqConverting.ShowRadio = true;
            this.FreqConverting.Size = new System.Drawing.Size(198, 58);
            this.FreqConverting.SubMenuName = null;
            this.FreqConverting.TableName = null;
            this.FreqConverting.Text = "Freq Converting";
            this.FreqConverting.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.FreqConverting.Click += new System.EventHandler(this.FreqConverting_Click);
            // 
            // NonFreqConvSeparator
            // 
            this.NonFreqConvSeparator.Name = "NonFreqConvSeparator";
            this.NonFreqConvSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // NoiseFigureConfigSeparator
            // 
            this.NoiseFigureConfigSeparator.Name = "NoiseFigureConfigSeparator";
            this.NoiseFigureConfigSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // Advanced
            // 
            this.Advanced.ActiveItem = false;
            this.Advanced.AutoSize = false;
            this.Advanced.HasAssociatedTable = false;
            this.Advanced.Name = "Advanced";
            this.Advanced.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Advanced.ParamLabel = "Advanced";
            this.Advanced.RadioGroupName = null;
            this.Advanced.RadioSelected = false;
            this.Advanced.Rollover = false;
            this.Advanced.ShowChecked = false;
            this.Advanced.ShowHasSubMenu = true;
            this.Advanced.ShowRadio = true;
            this.Advanced.Size = new System.Drawing.Size(198, 58);
            this.Advanced.SubMenuName = "NoiseFigureAdvancedMenu";
            this.Advanced.TableName = null;
            this.Advanced.Text = "Advanced";
            this.Advanced.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // AdvancedSeparator
            // 
            this.AdvancedSeparator.Name = "AdvancedSeparator";
            this.AdvancedSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // ReceiverCalibration
            // 
            this.ReceiverCalibration.ActiveItem = false;
            this.ReceiverCalibration.AutoSize = false;
            this.ReceiverCalibration.HasAssociatedTable = false;
            this.ReceiverCalibration.Name = "ReceiverCalibration";
            this.ReceiverCalibration.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ReceiverCalibration.ParamLabel = "Receiver Cal";
            this.ReceiverCalibration.RadioGroupName = null;
            this.ReceiverCalibration.RadioSelected = false;
            this.ReceiverCalibration.Rollover = false;
            this.ReceiverCalibration.ShowChecked = false;
            this.ReceiverCalibration.ShowHasSubMenu = true;
            this.ReceiverCalibration.ShowRadio = true;
            this.ReceiverCalibration.Size = new System.Drawing.Size(198, 58);
            this.ReceiverCalibration.SubMenuName = "NoiseFigureReceiverCalMenu";
            this.ReceiverCalibration.TableName = null;
            this.ReceiverCalibration.Text = "Receiver Cal";
            this.ReceiverCalibration.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // ReceiverCalSeparator
            // 
            this.ReceiverCalSeparator.Name = "ReceiverCalSeparator";
            this.ReceiverCalSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // FreqConvertingSeparator
            // 
            this.FreqConvertingSeparator.Name = "FreqConvertingSeparator";
            this.FreqConvertingSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // DeviceTypeGroupSeparator
            // 
            this.DeviceTypeGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.DeviceTypeGroupSeparator.Name = "DeviceTypeGroupSeparator";
            this.DeviceTypeGroupSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // GetDutGainDataSelect
            // 
            this.GetDutGainDataSelect.ActiveItem = false;
            this.GetDutGainDataSelect.AutoSize = false;
            this.GetDutGainDataSelect.HasAssociatedTable = false;
            this.GetDutGainDataSelect.Name = "GetDutGainDataSelect";
            this.GetDutGainDataSelect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.GetDutGainDataSelect.ParamLabel = "Get DUT Gain Data";
            this.GetDutGainDataSelect.RadioGroupName = null;
            this.GetDutGainDataSelect.RadioSelected = false;
            this.GetDutGainDataSelect.Rollover = false;
            this.GetDutGainDataSelect.ShowChecked = false;
            this.GetDutGainDataSelect.ShowHasSubMenu = true;
            this.GetDutGainDataSelect.ShowRadio = true;
            this.GetDutGainDataSelect.Size = new System.Drawing.Size(198, 58);
            this.GetDutGainDataSelect.SubMenuName = null;
            this.GetDutGainDataSelect.TableName = null;
            this.GetDutGainDataSelect.Text = "Get DUT Gain Data";
            this.GetDutGainDataSelect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // GetGainDataSeparator
            // 
            this.GetGainDataSeparator.Name = "GetGainDataSeparator";
            this.GetGainDataSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // DUTConfigurationSeparator
            // 
            this.DUTConfigurationSeparator.Name = "DUTConfigurationSeparator";
            this.DUTConfigurationSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // DUTConfigurationTO
            // 
            this.DUTConfigurationTO.ActiveItem = false;
            this.DUTConfigurationTO.AutoSize = false;
            this.DUTConfigurationTO.HasAssociatedTable = false;
            this.DUTConfigurationTO.Name = "DUTConfigurationTO";
            this.DUTConfigurationTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.DUTConfigurationTO.ParamLabel = "DUT Configuration";
            this.DUTConfigurationTO.RadioGroupName = null;
            this.DUTConfigurationTO.RadioSelected = false;
            this.DUTConfigurationTO.Rollover = false;
            this.DUTConfigurationTO.ShowChecked = false;
            this.DUTConfigurationTO.ShowHasSubMenu = false;
            this.DUTConfigurationTO.ShowRadio = true;
            this.DUTConfigurationTO.Size = new System.Drawing.Size(198, 58);
            this.DUTConfigurationTO.SubMenuName = null;
            this.DUTConfigurationTO.TableName = null;
            this.DUTConfigurationTO.Text = "DUT Configuration";
            this.DUTConfigurationTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.DUTConfigurationTO.ToggleSel1 = "2 Port";
            this.DUTConfigurationTO.ToggleSel2 = "4 Port";
            this.DUTConfigurationTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.DUTConfigurationTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.DUTConfigurationTO.Click += new System.EventHandler(this.DUTConfigurationTO_Click);
            // 
            // NoiseFigureConfiguration
            // 
            this.NoiseFigureConfiguration.ActiveItem = false;
            this.NoiseFigureConfiguration.AutoSize = false;
            this.NoiseFigureConfiguration.HasAssociatedTable = false;
            this.NoiseFigureConfiguration.Name = "NoiseFigureConfiguration";
            this.NoiseFigureConfiguration.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.NoiseFigureConfiguration.ParamLabel = "Noise Figure Config";
            this.NoiseFigureConfiguration.RadioGroupName = null;
            this.NoiseFigureConfiguration.RadioSelected = false;
            this.NoiseFigureConfiguration.Rollover = false;
            this.NoiseFigureConfiguration.ShowChecked = false;
            this.NoiseFigureConfiguration.ShowHasSubMenu = true;
            this.NoiseFigureConfiguration.ShowRadio = true;
            this.NoiseFigureConfiguration.Size = new System.Drawing.Size(198, 58);
            this.NoiseFigureConfiguration.SubMenuName = "NoiseFigureConfigurationMenu";
            this.NoiseFigureConfiguration.TableName = null;
            this.NoiseFigureConfiguration.Text = "Noise Figure Config";
            this.NoiseFigureConfiguration.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // DiffNFMethodSel
            // 
            this.DiffNFMethodSel.ActiveItem = false;
            this.DiffNFMethodSel.AutoSize = false;
            this.DiffNFMethodSel.HasAssociatedTable = false;
            this.DiffNFMethodSel.Name = "DiffNFMethodSel";
            this.DiffNFMethodSel.NeedRedraw = true;
            this.DiffNFMethodSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.DiffNFMethodSel.ParamLabel = "Noise Cal Method";
            this.DiffNFMethodSel.RadioGroupName = null;
            this.DiffNFMethodSel.RadioSelected = false;
            this.DiffNFMethodSel.Rollover = false;
            this.DiffNFMethodSel.Selection = "Noise Power";
            this.DiffNFMethodSel.ShowChecked = false;
            this.DiffNFMethodSel.ShowHasSubMenu = true;
            this.DiffNFMethodSel.ShowRadio = true;
            this.DiffNFMethodSel.Size = new System.Drawing.Size(198, 58);
            this.DiffNFMethodSel.SubMenuName = "DiffNFMethodMenu";
            this.DiffNFMethodSel.TableName = null;
            this.DiffNFMethodSel.Text = "Noise Cal Method";
            this.DiffNFMethodSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // DiffNFMethodSelSeparator
            // 
            this.DiffNFMethodSelSeparator.Name = "DiffNFMethodSelSeparator";
            this.DiffNFMethodSelSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // NoiseCalibration
            // 
            this.NoiseCalibration.ActiveItem = false;
            this.NoiseCalibration.AutoSize = false;
            this.NoiseCalibration.HasAssociatedTable = false;
            this.NoiseCalibration.Name = "NoiseCalibration";
            this.NoiseCalibration.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.NoiseCalibration.ParamLabel = "Noise Cal";
            this.NoiseCalibration.RadioGroupName = null;
            this.NoiseCalibration.RadioSelected = false;
            this.NoiseCalibration.Rollover = false;
            this.NoiseCalibration.ShowChecked = false;
            this.NoiseCalibration.ShowHasSubMenu = true;
            this.NoiseCalibration.ShowRadio = true;
            this.NoiseCalibration.Size = new System.Drawing.Size(198, 58);
            this.NoiseCalibration.SubMenuName = "NoiseFigureNoiseCalMenu";
            this.NoiseCalibration.TableName = null;
            this.NoiseCalibration.Text = "Noise Cal";
            this.NoiseCalibration.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // NoiseCalSeparator
            // 
            this.NoiseCalSeparator.Name = "NoiseCalSeparator";
            this.NoiseCalSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // MainDUTmodeTO
            // 
            this.MainDUTmodeTO.ActiveItem = false;
            this.MainDUTmodeTO.AutoSize = false;
            this.MainDUTmodeTO.HasAssociatedTable = false;
            this.MainDUTmodeTO.Name = "MainDUTmodeTO";
            this.MainDUTmodeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.MainDUTmodeTO.ParamLabel = "Main DUT mode";
            this.MainDUTmodeTO.RadioGroupName = null;
            this.MainDUTmodeTO.RadioSelected = false;
            this.MainDUTmodeTO.Rollover = false;
            this.MainDUTmodeTO.ShowChecked = false;
            this.MainDUTmodeTO.ShowHasSubMenu = false;
            this.MainDUTmodeTO.ShowRadio = true;
            this.MainDUTmodeTO.Size = new System.Drawing.Size(198, 58);
            this.MainDUTmodeTO.SubMenuName = null;
            this.MainDUTmodeTO.TableName = null;
            this.MainDUTmodeTO.Text = "Main DUT Mode";
            this.MainDUTmodeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.MainDUTmodeTO.ToggleSel1 = "Differential";
            this.MainDUTmodeTO.ToggleSel2 = "Common";
            this.MainDUTmodeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.MainDUTmodeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.MainDUTmodeTO.Click += new System.EventHandler(this.MainDUTmodeTO_Click);
            // 
            // MainDUTmodeTOSeparator
            // 
            this.MainDUTmodeTOSeparator.Name = "MainDUTmodeTOSeparator";
            this.MainDUTmodeTOSeparator.Size = new System.Drawing.Size(191, 6);
            // 
            // NoiseFigureSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "NoiseFigureSetupMenu";
            this.Size = new System.Drawing.Size(212, 634);
            this.Title = "NF Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
        #endregion
    }
}
