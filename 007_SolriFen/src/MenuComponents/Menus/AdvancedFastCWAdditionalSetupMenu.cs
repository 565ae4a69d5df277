/*
 * Keeps a FastCW setup menu in step with the middle-tier setup object and the system trigger, in
 * both directions. When the base class asks it to subscribe and the FastCW measurement applies,
 * updateLocalVariables pulls current values, and each private property setter both stores its
 * backing field and rewrites the matching menu item's shown selection or toggle. Change events
 * from the setup object and trigger then call those setters, so the display follows changes made
 * elsewhere. User edits to the sampling interval and the coupling toggle go the other way, writing
 * the setup object and then setting SendCommit. The subscribeEvent flag records whether handlers
 * are attached, so UnsubscribeIfNeedTo detaches them only when they were attached.
 */
using System;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using System.Windows.Forms; 
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Events;

namespace SolriFen.MenuComponents.Menus{
    public partial class AdvancedFastCWAdditionalSetupMenu : BaseMenuControl{
        public AdvancedFastCWAdditionalSetupMenu(){
            InitializeComponent();
            // The designer gives these items single-line labels; they are replaced here, after
            // InitializeComponent has created the items, with a line break before "Setup".
            externalTriggerSub.ParamLabel = "External Trigger" + System.Environment.NewLine + "Setup";
            manualTriggerSub.ParamLabel = "Manual Trigger" + System.Environment.NewLine + "Setup";
            gpibTriggerSub.ParamLabel = "GPIB Trigger" + System.Environment.NewLine + "Setup";
          

        }
       
        /// <summary>
        /// Setting this stores the receiver and at once rewrites the receiver item's text through
        /// UpdateActiveRcvr.
        /// </summary>
        private PulseReceiverType ActiveRcvr{
            get { return activeRcvr; }
            set { activeRcvr = value; UpdateActiveRcvr(value); }
        }

        /// <summary>
        /// The setter maps the export type to the shown label: Binary and HDF5 get their own
        /// labels, and every other value, Noff included, shows OFF.
        /// </summary>
        private IFDigitizerDataExportType RawDataExportType
        {
            get
            {
                return rawExportType;
            }
            set
            {
                rawExportType = value;
                switch (rawExportType)
                {
                    case IFDigitizerDataExportType.Binary:
                        this.rawDataExportSelection.Selection = "Binary";
                        break;
                    case IFDigitizerDataExportType.HDF5:
                        this.rawDataExportSelection.Selection = "HDF5(.mat)";
                        break;
                    default:
                        this.rawDataExportSelection.Selection = "OFF";
                        break;
                }
            }
        }

        /// <summary>
        /// Only External_Rising and External_Falling get their own labels; any other marking type,
        /// OFF included, shows OFF.
        /// </summary>
        private AdvancedFastCWExternalMarkingType ExternalSynchMarkingType
        {
            get
            {
                return externalSynchMarkingType;
            }
            set
            {
                externalSynchMarkingType = value;
                switch (externalSynchMarkingType)
                {
                    case AdvancedFastCWExternalMarkingType.External_Rising:
                        this.externalMarkingTypeSub.Selection = "External Rising";
                        break;
                    case AdvancedFastCWExternalMarkingType.External_Falling:
                        this.externalMarkingTypeSub.Selection = "External Falling";
                        break;
                    default:
                        this.externalMarkingTypeSub.Selection = "OFF";
                        break;

                }
            }
        }

        /// <summary>
        /// Manual, External and GPIB show their own names; every other mode, Internal included,
        /// falls to the default and shows Internal.
        /// </summary>
        private TriggerMode TriggerMode
        {
            get
            {
                return triggerMode;
            }
            set
            {
                triggerMode = value;
                switch(triggerMode)
                {
                    case TriggerMode.Manual:
                        this.triggerSourceSubSel.Selection = "Manual";
                        break;
                    case TriggerMode.External:
                        this.triggerSourceSubSel.Selection = "External";
                        break;
                    case TriggerMode.GPIB:
                        this.triggerSourceSubSel.Selection = "GPIB";
                        break;
                    default:
                        this.triggerSourceSubSel.Selection = "Internal";
                        break;

                }
            }
        }
        
        /// <summary>
        /// true maps to Selection1 and false to Selection2, which the designer labels ON and OFF.
        /// </summary>
        private bool RcvrCoupling
        {
            get
            {
                return rcvrCoupling;
            }
            set
            {
                rcvrCoupling = value;
                if (rcvrCoupling)
                {
                    this.rcvrCouplingTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                {
                    this.rcvrCouplingTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
            }
        }

        

        #region Middle Tier Interface

        /// <summary>
        /// Every case assigns val, so its starting value is never shown; B1 and any unlisted
        /// receiver type show B1. Example: NA_Received_A3 shows A3.
        /// </summary>
        private void UpdateActiveRcvr(PulseReceiverType r){
            string val = "B2";
            switch(r){
                case PulseReceiverType.NA_Received_A1:
                    val = "A1";
                    break;
                case PulseReceiverType.NA_Received_A2:
                    val = "A2";
                    break;
                case PulseReceiverType.NA_Received_A3:
                    val = "A3";
                    break;
                case PulseReceiverType.NA_Received_A4:
                    val = "A4";
                    break;
                case PulseReceiverType.AT_received_B2:
                    val = "B2";
                    break;
                case PulseReceiverType.AT_received_B3:
                    val = "B3";
                    break;
                case PulseReceiverType.AT_received_B4:
                    val = "B4";
                    break;
                case PulseReceiverType.AT_received_B1:
                default:
                    val = "B1";
                    break;
            }
            this.receiverSelector.Selection = val;
        }
        /// <summary>
        /// Fetched from CurrentApp on every access rather than cached.
        /// </summary>
        private IAdvancedFastCWSetup AdvancedFastCWSetup
        {
            get
            {
                return CurrentApp.AdvancedFastCWSetup; 
            }
            
        }
        /// <summary>
        /// True only when the base class overload judges the FastCW measurement to apply.
        /// </summary>
        private bool IsMenuApplicable()
        {
            return IsMenuApplicable(ApplicationMeasurementEnum.FastCW);
        }
        /// <summary>
        /// Subscribing first refreshes the local values, so the menu shows current settings before
        /// any change event arrives. If the menu doesn't apply, UnsubscribeEventAndChangeToAppMenu
        /// runs instead and no handler is attached here. Passing false goes to UnsubscribeIfNeedTo.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe == true)
            {
                if (IsMenuApplicable())
                {
                    updateLocalVariables(); 
                    AdvancedFastCWSetup.DataExportTypeChangeEvents += new EventHandler<ThreeParamEventArgs<IFDigitizerDataExportType>>(AdvancedFastCWSetup_DataExportTypeChangeEvents);
                    AdvancedFastCWSetup.CoupleRcvrChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(AdvancedFastCWSetup_CoupleRcvrChangeEvent);
                    AdvancedFastCWSetup.ActiveRcvrChangeEvent += new EventHandler<ThreeParamEventArgs<PulseReceiverType>>(AdvancedFastCWSetup_ActiveRcvrChangeEvent);
                    AdvancedFastCWSetup.ADCFreqChangeEvent += new EventHandler<OneParamEventArg<UInt64>>(AdvancedFastCWSetup_ADCFreqChangeEvent);
                    AdvancedFastCWSetup.ExternalSynchMarkingChangeEvent += new EventHandler<ThreeParamEventArgs<AdvancedFastCWExternalMarkingType>>(AdvancedFastCWSetup_ExternalSynchMarkingChangeEvent);
                    SystemControl.Trigger.TriggerModeChangeEvent += new EventHandler<OneParamEventArg<TriggerMode>>(Trigger_TriggerModeChangeEvent);
                    // Marks the handlers as attached so UnsubscribeIfNeedTo will remove them.
                    subscribeEvent = true;
                }
                else
                {
                    UnsubscribeEventAndChangeToAppMenu();
                }
            }
            else
            {
                UnsubscribeIfNeedTo();
            }
        }


        /// <summary>
        /// Removing freshly built delegates works because delegate equality compares target and
        /// method, so each matches the one added in SubscribeEvents. Does nothing unless
        /// subscribeEvent is set, and clears it afterwards.
        /// </summary>
        protected override void UnsubscribeIfNeedTo()
        {
            if (subscribeEvent == true)
            {
                AdvancedFastCWSetup.DataExportTypeChangeEvents -= new EventHandler<ThreeParamEventArgs<IFDigitizerDataExportType>>(AdvancedFastCWSetup_DataExportTypeChangeEvents);
                AdvancedFastCWSetup.CoupleRcvrChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(AdvancedFastCWSetup_CoupleRcvrChangeEvent);
                AdvancedFastCWSetup.ActiveRcvrChangeEvent -= new EventHandler<ThreeParamEventArgs<PulseReceiverType>>(AdvancedFastCWSetup_ActiveRcvrChangeEvent);
                AdvancedFastCWSetup.ADCFreqChangeEvent -= new EventHandler<OneParamEventArg<UInt64>>(AdvancedFastCWSetup_ADCFreqChangeEvent);
                AdvancedFastCWSetup.ExternalSynchMarkingChangeEvent -= new EventHandler<ThreeParamEventArgs<AdvancedFastCWExternalMarkingType>>(AdvancedFastCWSetup_ExternalSynchMarkingChangeEvent);
                SystemControl.Trigger.TriggerModeChangeEvent -= new EventHandler<OneParamEventArg<TriggerMode>>(Trigger_TriggerModeChangeEvent);
                subscribeEvent = false;
            }
        }

        /// <summary>
        /// Ignores the event arguments and rereads RawDataSavingType from the setup object.
        /// </summary>
        private void AdvancedFastCWSetup_DataExportTypeChangeEvents(object sender, ThreeParamEventArgs<IFDigitizerDataExportType> e)
        {
            RawDataExportType = AdvancedFastCWSetup.RawDataSavingType; 
        }
        /// <summary>
        /// Like the export handler, this rereads the value from the setup object instead of using
        /// the event arguments.
        /// </summary>
        private void AdvancedFastCWSetup_ExternalSynchMarkingChangeEvent(object sender, ThreeParamEventArgs<AdvancedFastCWExternalMarkingType> e)
        {
            ExternalSynchMarkingType = AdvancedFastCWSetup.ExternalMarkingType; 
        }

        /// <summary>
        /// Unlike the setup handlers, this takes the new mode straight from the event argument.
        /// </summary>
        private void Trigger_TriggerModeChangeEvent(object sender, OneParamEventArg<TriggerMode> e)
        {
            this.TriggerMode = e.Arg1; 
        }

        /// <summary>
        /// Rereads CoupleRcvrInfo from the setup object; this is the only path by which a coupling
        /// change reaches the toggle display.
        /// </summary>
        private void AdvancedFastCWSetup_CoupleRcvrChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            this.RcvrCoupling = AdvancedFastCWSetup.CoupleRcvrInfo; 
        }
        private void AdvancedFastCWSetup_ADCFreqChangeEvent(object sender, OneParamEventArg<UInt64> e)
        {
            // The event carries an ADC frequency and the item shows its reciprocal as the sampling
            // interval, in double arithmetic. Example: 4 gives 0.25; a frequency of 0 gives
            // positive infinity.
            this.resolutionPE.DNumericVal = Convert.ToDouble(1.0d / e.Arg1);
            UpdateTextBox(); 
        }

        private void AdvancedFastCWSetup_ActiveRcvrChangeEvent(object sender, ThreeParamEventArgs<PulseReceiverType> e)
        {
            // Uses the event's ParamValue directly rather than rereading the setup object.
            ActiveRcvr = e.ParamValue; 
        }

        /// <summary>
        /// Turns an edited sampling interval back into an ADC frequency by taking the reciprocal of
        /// the event's NumericVal and truncating it to an integer.
        /// </summary>
        private void digitizerSamplingFreq_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent evt = (NumericItemEvent)e;
                // The cast to UInt64 truncates toward zero. Example: NumericVal 0.3 gives 3.33,
                // stored as 3.
                AdvancedFastCWSetup.ADCFreq = (UInt64)(1.0 / Convert.ToDouble(evt.NumericVal));
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException)
            {
                
            }
            finally
            {
                // Runs whether or not the write succeeded. A VNAArgumentException is swallowed,
                // leaving the frequency unchanged, while any other exception, including a failed
                // cast of e, still propagates after this line.
                this.SendCommit = true;
            }

            
        }
        /// <summary>
        /// Pulls all six shown values from the setup object and the trigger, each through its
        /// setter so the menu items update too. The sampling interval has no setter and is written
        /// straight to DNumericVal.
        /// </summary>
        protected override void updateLocalVariables()
        {
            ActiveRcvr = AdvancedFastCWSetup.ActiveRcvrSelection;
            resolutionPE.DNumericVal = 1.0d / AdvancedFastCWSetup.ADCFreq;
            RcvrCoupling = AdvancedFastCWSetup.CoupleRcvrInfo;
            RawDataExportType = AdvancedFastCWSetup.RawDataSavingType;
            TriggerMode = SystemControl.Trigger.TriggerMode;
            ExternalSynchMarkingType = AdvancedFastCWSetup.ExternalMarkingType;    
          
        }

       

        /// <summary>
        /// Writes the coupling state into the setup object from the value the toggle holds when
        /// this handler runs.
        /// </summary>
        private void rcvrCouplingTO_Click(object sender, EventArgs e)
        {
            try
            {
                ToggleRMenuItem toggle = (ToggleRMenuItem)sender;
                GUIEnum.ToggleSel val = toggle.ToggleValue;
                // Selection1 turns coupling on; any other value turns it off. The RcvrCoupling
                // field isn't touched here and changes only through CoupleRcvrChangeEvent.
                if (val == GUIEnum.ToggleSel.Selection1)
                {
                    AdvancedFastCWSetup.CoupleRcvrInfo = true;
                }
                else
                {
                    AdvancedFastCWSetup.CoupleRcvrInfo = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged, not rethrown, and the finally block still sets
                // SendCommit.
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }
        
        #endregion


        
    }
}
