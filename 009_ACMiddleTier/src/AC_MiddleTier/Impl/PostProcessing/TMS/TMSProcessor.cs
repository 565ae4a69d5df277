using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_Ham;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.HardwareAbstraction;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using RalleRa;
using AC_IntCommonInterfaces;

namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    /// <summary>
    /// This class implement function for all states.
    /// This class supports mathematics related all kind of TMS calculations
    /// </summary>
    /// 
    internal class TMSProcessor: ITMSProcessor 
    {

        #region "ObjectDeclarations "

        private TMSSweepState inTmsProcessing;
        private HoldFunctionEnum sweepMode = HoldFunctionEnum.NONE;
        // Keeping the hold function info locally. In cases where single sweeps are done,
        // this info is used to restore to the original hold function. 
        private HoldFunctionEnum holdFunction = HoldFunctionEnum.NONE;
        private IDspChannelCollection dspChannels = null;
        private IDspChannel dspChannel = null;
        IIApplicationAccessPoint channelComponents;
        ChannelEnum chanNum;
        IIActionClass actionClass;
        ITraceCollection traceCollection;
        private int numPoints;

        // Only one process should enable once condition is satisfied and raise callback event
        private Object abortLockObject = new Object();
        private bool abortTmsProcessing;

        // Used in new logic for measuring SCT terms with sweep angle.
        private List<double> phaseOffsetList;
        private bool phaseOffsetListState;

        // Used in new logic for measuring SCT terms with sweep power.
        private List<double> powerOffsetList;
        private bool powerOffsetListState;

        private ITMSProcessingState currentState;

        //Post Processing parameters 
        private IPostProcessingParam postprocessingparam = null;

        // New logic for reading sweep info from state machine. 
        private MeasurementParameters currentTmsSubSweepMeasurementParams;

        //Indicates which setting is currently getting used.
        private TrueModeStimulusMeasurmentType currentTmsSweep;

        // This is the one instance of the message on screen. Every single time the message needs to be updated, just call
        // the object instead of creating a new instance of the class.
        private TmsUserMessage tmsProcessingMessage;

        // This is a dictionary holding TMS databuffers for the 28 terms. For MFGC we will not need to hold on to
        // 28 terms. So we will do the assignment of the objects in this dictionary in MFGCTMSProcessor class.
        // This way both the classes have a reference to this variable.
        private IDictionary<TMSTerms, TMSDataBuffer> tmsDataBufferDict = new Dictionary<TMSTerms, TMSDataBuffer>();

       
        #endregion

        #region "Public Methods"

        public event EventHandler<ThreeParamEventArgs<TMSSweepState, ChannelEnum, int>> TMSProcessingStatusEvent;

        #region "Public Properties"

        //Assign and Instantiate TMS DataBuffer objects
        #region "9 x 9 9 x 9 Databuffers" 
        private TMSDataBuffer sxx_Singleton;
        public TMSDataBuffer Sxx_Singleton
        {
            get { return sxx_Singleton; }
        }

        private TMSDataBuffer sax_Singleton;
        public TMSDataBuffer Sax_Singleton
        {
            get { return sax_Singleton; }
        }

        private TMSDataBuffer sbx_Singleton;
        public TMSDataBuffer Sbx_Singleton
        {
            get { return sbx_Singleton; }
        }

        private TMSDataBuffer syx_Singleton;
        public TMSDataBuffer Syx_Singleton
        {
            get { return syx_Singleton; }
        }

        private TMSDataBuffer sxy_Singleton;
        public TMSDataBuffer Sxy_Singleton
        {
            get { return sxy_Singleton; }
        }

        private TMSDataBuffer say_Singleton;
        public TMSDataBuffer Say_Singleton
        {
            get { return say_Singleton; }
        }

        private TMSDataBuffer sby_Singleton;
        public TMSDataBuffer Sby_Singleton
        {
            get { return sby_Singleton; }
        }

        private TMSDataBuffer syy_Singleton;
        public TMSDataBuffer Syy_Singleton
        {
            get { return syy_Singleton; }
        }
        #endregion

        #region "Forward Ports Individual"

        private TMSDataBuffer forward_Sxx_Common;
        public TMSDataBuffer Forward_Sxx_Common
        {
            get { return forward_Sxx_Common; }
        }

        private TMSDataBuffer forward_Syx_Common;
        public TMSDataBuffer Forward_Syx_Common
        {
            get { return forward_Syx_Common; }
        }

        private TMSDataBuffer forward_ThruSax_Common;
        public TMSDataBuffer Forward_ThruSax_Common
        {
            get { return forward_ThruSax_Common; }
        }

        private TMSDataBuffer forward_ThruSbx_Common;
        public TMSDataBuffer Forward_ThruSbx_Common
        {
            get { return forward_ThruSbx_Common; }
        }

        private TMSDataBuffer forward_SCT_Common;
        public TMSDataBuffer Forward_SCT_Common
        {
            get { return forward_SCT_Common; }
        }

        private TMSDataBuffer forward_Sxx_Differantial;
        public TMSDataBuffer Forward_Sxx_Differantial
        {
            get { return forward_Sxx_Differantial; }
        }

        private TMSDataBuffer forward_Syx_Differantial;
        public TMSDataBuffer Forward_Syx_Differantial
        {
            get { return forward_Syx_Differantial; }
        }

        private TMSDataBuffer forward_ThruSax_Differantial;
        public TMSDataBuffer Forward_ThruSax_Differantial
        {
            get { return forward_ThruSax_Differantial; }
        }

        private TMSDataBuffer forward_ThruSbx_Differantial;
        public TMSDataBuffer Forward_ThruSbx_Differantial
        {
            get { return forward_ThruSbx_Differantial; }
        }

        private TMSDataBuffer forward_SCT_Differential;
        public TMSDataBuffer Forward_SCT_Differential
        {
            get { return forward_SCT_Differential; }
        }
        #endregion

        #region "Reverse Ports Individual"

        private TMSDataBuffer reverse_Sxx_Common;
        public TMSDataBuffer Reverse_Sxx_Common
        {
            get { return reverse_Sxx_Common; }
        }

        private TMSDataBuffer reverse_Syx_Common;
        public TMSDataBuffer Reverse_Syx_Common
        {
            get { return reverse_Syx_Common; }
        }

        private TMSDataBuffer reverse_ThruSax_Common;
        public TMSDataBuffer Reverse_ThruSax_Common
        {
            get { return reverse_ThruSax_Common; }
        }

        private TMSDataBuffer reverse_ThruSbx_Common;
        public TMSDataBuffer Reverse_ThruSbx_Common
        {
            get { return reverse_ThruSbx_Common; }
        }

        private TMSDataBuffer reverse_SCT_Common;
        public TMSDataBuffer Reverse_SCT_Common
        {
            get { return reverse_SCT_Common; }
        }

        private TMSDataBuffer reverse_Sxx_Differantial;
        public TMSDataBuffer Reverse_Sxx_Differantial
        {
            get { return reverse_Sxx_Differantial; }
        }

        private TMSDataBuffer reverse_Syx_Differantial;
        public TMSDataBuffer Reverse_Syx_Differantial
        {
            get { return reverse_Syx_Differantial; }
        }

        private TMSDataBuffer reverse_ThruSax_Differantial;
        public TMSDataBuffer Reverse_ThruSax_Differantial
        {
            get { return reverse_ThruSax_Differantial; }
        }

        private TMSDataBuffer reverse_ThruSbx_Differantial;
        public TMSDataBuffer Reverse_ThruSbx_Differantial
        {
            get { return reverse_ThruSbx_Differantial; }
        }

        private TMSDataBuffer reverse_SCT_Differential;
        public TMSDataBuffer Reverse_SCT_Differential
        {
            get { return reverse_SCT_Differential; }
        }

        #endregion

        public void AssignTMSDataBuffer()
        {
            try
            {
                // tmsDataBufferDict is kept across calls on this instance, and Add throws on a
                // duplicate key. A second call without clearing the dictionary fails on its first
                // Add, the exception is only logged, and no entry after that point is added.

                // Each entry stores the buffer object the field holds right now. If the
                // constructor later assigns new buffers to those fields, the dictionary still
                // points at the old ones until it is filled again.
                tmsDataBufferDict.Add(TMSTerms.Sxx_Common, forward_Sxx_Common);
                tmsDataBufferDict.Add(TMSTerms.Sxx_Differential, forward_Sxx_Differantial);
                tmsDataBufferDict.Add(TMSTerms.Syx_Common, forward_Syx_Common);
                tmsDataBufferDict.Add(TMSTerms.Syx_Differential, forward_Syx_Differantial);
                tmsDataBufferDict.Add(TMSTerms.Port1_To_Port2_Common, forward_SCT_Common);
                tmsDataBufferDict.Add(TMSTerms.Port1_To_Port2_Differential, forward_SCT_Differential);

                // This if condition because the ports are set only when we have external ports test setup.
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    tmsDataBufferDict.Add(TMSTerms.Port1_To_Port3_Common, forward_ThruSax_Common);
                    tmsDataBufferDict.Add(TMSTerms.Port1_To_Port3_Differential, forward_ThruSax_Differantial);
                    tmsDataBufferDict.Add(TMSTerms.Port1_To_Port4_Common, forward_ThruSbx_Common);
                    tmsDataBufferDict.Add(TMSTerms.Port1_To_Port4_Differential, forward_ThruSbx_Differantial);
                    tmsDataBufferDict.Add(TMSTerms.Port2_To_Port2_Common, reverse_Sxx_Common);
                    tmsDataBufferDict.Add(TMSTerms.Port2_To_Port2_Differential, reverse_Sxx_Differantial);
                    tmsDataBufferDict.Add(TMSTerms.Reverse_Syx_Common, reverse_Syx_Common);
                    tmsDataBufferDict.Add(TMSTerms.Reverse_Syx_Differential, reverse_Syx_Differantial);
                    tmsDataBufferDict.Add(TMSTerms.Port2_To_Port1_Common, reverse_SCT_Common);
                    tmsDataBufferDict.Add(TMSTerms.Port2_To_Port1_Differential, reverse_SCT_Differential);
                    tmsDataBufferDict.Add(TMSTerms.Port2_To_Port3_Common, reverse_ThruSax_Common);
                    tmsDataBufferDict.Add(TMSTerms.Port2_To_Port3_Differential, reverse_ThruSax_Differantial);
                    tmsDataBufferDict.Add(TMSTerms.Port2_To_Port4_Common, reverse_ThruSbx_Common);
                    tmsDataBufferDict.Add(TMSTerms.Port2_To_Port4_Differential, reverse_ThruSbx_Differantial);

                    //Only with External ports test setup we need these buffers
                    tmsDataBufferDict.Add(TMSTerms.Port3_To_Port3, sxx_Singleton);
                    tmsDataBufferDict.Add(TMSTerms.Port3_To_Port1, sax_Singleton);
                    tmsDataBufferDict.Add(TMSTerms.Port4_To_Port3, sbx_Singleton);
                    tmsDataBufferDict.Add(TMSTerms.Port4_To_Port1, syx_Singleton);
                    tmsDataBufferDict.Add(TMSTerms.Port3_To_Port4, sxy_Singleton);
                    tmsDataBufferDict.Add(TMSTerms.Port1_To_Port1, say_Singleton);
                    tmsDataBufferDict.Add(TMSTerms.Port4_To_Port2, sby_Singleton);
                    tmsDataBufferDict.Add(TMSTerms.Port4_To_Port4, syy_Singleton);
                }
            }
            catch (Exception ex)
            {
                // A failure here is logged and not rethrown, so callers cannot tell whether the
                // dictionary is complete.
                MtELWrapper.WriteErrorToEventLog("Exception caught in AssignTMSDataBuffer to dictionary of TMSProcessor.", ex);
            }
        }

        /// <summary>
        /// This function instantiate the variaous tms parameters
        /// </summary>
        /// <param name="channel">Analyze channel</param>
        /// <param name="appObj">Application access point</param>
        /// <param name="transmissionReflectionAction">transmission reflection action</param>
        /// <param name="traceColl">Trace collections</param>
        public TMSProcessor(ChannelEnum channel, IIApplicationAccessPoint appObj, IIActionClass transmissionReflectionAction, ITraceCollection traceColl)
        {
            // The DSP channel is looked up through ChannelNumber, which reads chanNum, so chanNum
            // has to be assigned first.
            this.chanNum = channel;
            dspChannels = HardwareAbstractionClass.Instance().DspChannelCollection;
            dspChannel = dspChannels.GetChannel((int)ChannelNumber);
            this.traceCollection = traceColl;
            this.actionClass = transmissionReflectionAction;
            // This requires the trace collection to already have an active trace. A null
            // ActiveTrace fails the constructor at this point.
            numPoints = this.traceCollection.ActiveTrace.NumPoints;

            // Every buffer and both offset lists get this fixed capacity. A sweep with more points
            // than this runs past the end of what was allocated.
            int arraySize = 25000;

            // Instatie the list used for saving sweep angle.
            phaseOffsetList = new List<double>(new double[arraySize]);

            // Instatie the list used for saving sweep power.
            powerOffsetList = new List<double>(new double[arraySize]);

            // These buffer fields belong to this instance. A new processor does not replace the
            // buffers that are exposed through the properties of another instance.
            forward_Sxx_Common = new TMSDataBuffer(arraySize, TMSTerms.Sxx_Common);
            forward_Sxx_Differantial = new TMSDataBuffer(arraySize, TMSTerms.Sxx_Differential);

            forward_Syx_Common = new TMSDataBuffer(arraySize, TMSTerms.Syx_Common);
            forward_Syx_Differantial = new TMSDataBuffer(arraySize, TMSTerms.Syx_Differential);

            forward_SCT_Common = new TMSDataBuffer(arraySize, TMSTerms.Port1_To_Port2_Common);
            forward_SCT_Differential = new TMSDataBuffer(arraySize, TMSTerms.Port1_To_Port2_Differential);

            // This if condition because the ports are set only when we have external ports test setup.
            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                forward_ThruSax_Common = new TMSDataBuffer(arraySize, TMSTerms.Port1_To_Port3_Common);
                forward_ThruSax_Differantial = new TMSDataBuffer(arraySize, TMSTerms.Port1_To_Port3_Differential);

                forward_ThruSbx_Common = new TMSDataBuffer(arraySize, TMSTerms.Port1_To_Port4_Common);
                forward_ThruSbx_Differantial = new TMSDataBuffer(arraySize, TMSTerms.Port1_To_Port4_Differential);

                reverse_Sxx_Common = new TMSDataBuffer(arraySize, TMSTerms.Port2_To_Port2_Common);
                reverse_Sxx_Differantial = new TMSDataBuffer(arraySize, TMSTerms.Port2_To_Port2_Differential);

                reverse_Syx_Common = new TMSDataBuffer(arraySize, TMSTerms.Reverse_Syx_Common);
                reverse_Syx_Differantial = new TMSDataBuffer(arraySize, TMSTerms.Reverse_Syx_Differential);

                reverse_SCT_Common = new TMSDataBuffer(arraySize, TMSTerms.Port2_To_Port1_Common);
                reverse_SCT_Differential = new TMSDataBuffer(arraySize, TMSTerms.Port2_To_Port1_Differential);

                reverse_ThruSax_Common = new TMSDataBuffer(arraySize, TMSTerms.Port2_To_Port3_Common);
                reverse_ThruSax_Differantial = new TMSDataBuffer(arraySize, TMSTerms.Port2_To_Port3_Differential);

                reverse_ThruSbx_Common = new TMSDataBuffer(arraySize, TMSTerms.Port2_To_Port4_Common);
                reverse_ThruSbx_Differantial = new TMSDataBuffer(arraySize, TMSTerms.Port2_To_Port4_Differential);
                
                //Only with External ports test setup we need these buffers
                sxx_Singleton = new TMSDataBuffer(arraySize, TMSTerms.Port3_To_Port3);
                sax_Singleton = new TMSDataBuffer(arraySize, TMSTerms.Port3_To_Port1);
                sbx_Singleton = new TMSDataBuffer(arraySize, TMSTerms.Port4_To_Port3);
                syx_Singleton = new TMSDataBuffer(arraySize, TMSTerms.Port4_To_Port1);
                sxy_Singleton = new TMSDataBuffer(arraySize, TMSTerms.Port3_To_Port4);
                say_Singleton = new TMSDataBuffer(arraySize, TMSTerms.Port1_To_Port1);
                sby_Singleton = new TMSDataBuffer(arraySize, TMSTerms.Port4_To_Port2);
                syy_Singleton = new TMSDataBuffer(arraySize, TMSTerms.Port4_To_Port4);  
            }



            // The object starts in the idle state without calling Enter, and without the event
            // subscription that GetIdleState performs.
            currentState = IdleState.Instance();
            channelComponents = appObj;
            phaseOffsetListState = false;
            powerOffsetListState = false;
            // The first sweep type is forward differential until a state changes CurrentTmsSweep.
            currentTmsSweep = TrueModeStimulusMeasurmentType.ForwardDifferential;
            // Only one message object is created per processor, and it captures the TMS mode in
            // effect at construction time.
            tmsProcessingMessage = new TmsUserMessage(this.channelComponents.TMSMode);
        }

        // When Abort called in DotNet layer then associated process will raise callback function. 
        //This call back function invoke DotNet layer callback function and DotNet will raise API callback
        public void Abort()
        {
            // Abort only sets a flag. The switch to idle happens the next time
            // SetTMSProcessingState runs, or inside PerformTMSProcessing.
            lock (abortLockObject)
            {
                this.abortTmsProcessing = true;
            }
        }

        /// <summary>
        /// This function initialize state machines to default state.
        /// </summary>
        public void InitializeStateMachine()
        {
            //set the instance of post process parameter
            PostProcessingParameters = ChannelComponents.PostProcessingParam;

            //Reinitialize the current variable
            ((TrueModeStimulus)ChannelComponents.TrueModeStimulus).FirstMeasListInfo();
            //Change state to idle state
            SetTMSProcessingState(GetIdleState());
        }


        //When a sweep is triggered this method is called which enables the state machine states to do the required
        //TMS Processing.

        public void StartTMSSweep()
        {
            // Both calibrate modes start in the common calibration state. The differential
            // calibration state is reached later, through state transitions.
            if (channelComponents.TrueModeStimulus.TMSMode == TMSState.CALIBRATE_COMMON ||
                channelComponents.TrueModeStimulus.TMSMode == TMSState.CALIBRATE_DIFFERENTIAL)
            {
                SetTMSProcessingState(GetCalibrateCommonState());
            }
            else if (channelComponents.TrueModeStimulus.TMSMode == TMSState.MEASURE)
            {
                SetTMSProcessingState(GetMeasureCommonState());
            }
        }

        /// <summary>
        /// This function initialize the Tms control according to TMS mode.
        /// </summary>
        /// <param name="tmsState">Indicates TMS mode</param>
        public void InitializeTmsControl(TMSState tmsState)
        {
            // The state machine first passes through idle, running the exit of the current state
            // and the enter of idle, before the mode-specific state is entered.
            InitializeStateMachine();

            if (tmsState == TMSState.CALIBRATE_COMMON || tmsState == TMSState.CALIBRATE_DIFFERENTIAL)
            {
                SetTMSProcessingState(GetCalibrateCommonState());
            }
            else if (tmsState == TMSState.MEASURE)
            {
                SetTMSProcessingState(GetMeasureCommonState());
            }            
        }

        /// <summary>
        /// Used in new logic to keep offset list across all states.
        /// </summary>
        public List<Double> PhaseOffsetList
        {
            get { return phaseOffsetList; }
            set { phaseOffsetList = value; }
        }

        /// <summary>
        /// Get Phase offset list state.
        /// </summary>
        public bool PhaseOffsetListState
        {
            get { return phaseOffsetListState; }
            set { phaseOffsetListState = value; }
        }

        /// <summary>
        /// Used in new logic to keep power list across all states.
        /// </summary>
        public List<Double> PowerOffsetList
        {
            get { return powerOffsetList; }
            set { powerOffsetList = value; }
        }

        /// <summary>
        /// Get Power offset list state.
        /// </summary>
        public bool PowerOffsetListState
        {
            get { return powerOffsetListState; }
            set { powerOffsetListState = value; }
        }

        /// <summary>
        /// This is the current sweep object which we use for the current processing cycle
        /// </summary>
        public MeasurementParameters CurrentTmsSubSweepMeasurementParams
        {
            get { return currentTmsSubSweepMeasurementParams; }
            set { currentTmsSubSweepMeasurementParams = value; }
        }

        public TrueModeStimulusMeasurmentType CurrentTmsSweep
        {
            get { return currentTmsSweep; }
            set { currentTmsSweep = value; }
        }

        /// <summary>
        /// This function returns the current tms measurement object.
        /// </summary>
        public ITrueModeStimulusMeasurementInfo CurrentTMSMeasurentParameterInfoObject
        {
            get { return ((TrueModeStimulus)channelComponents.TrueModeStimulus).CurrentTmsMeasurmentInfoObject; }
        }
        #endregion

        #endregion


        #region "Private Methods"

        /// <summary>
        /// This function subscribes and unsubscribes to EOS event.
        /// </summary>
        /// <param name="subscribe">Indicates subscribe or unsubscribe</param>
        private void registerEosEvent(bool subscribe)
        {
            IChannel currentChannel = SystemControl.Instance.ChannelCollection[ChannelNumber];

            if (subscribe)
            {
                // The handler unsubscribes itself on the first final end-of-sweep event, so each
                // subscription fires only once.
                currentChannel.FinalDataEndOfSweepEvent += new EventHandler<ThreeParamEventArgs<ChannelEnum>>(currentChannel_FinalDataEndOfSweepEvent);
            }
            else
            {
                // Removing works with a new delegate instance because delegate equality compares
                // the target and the method.
                currentChannel.FinalDataEndOfSweepEvent -= new EventHandler<ThreeParamEventArgs<ChannelEnum>>(currentChannel_FinalDataEndOfSweepEvent);
            }
        }

        /// <summary>
        /// Last end of sweep event after finish current measurment step
        /// </summary>
        /// <param name="sender">Source of event</param>
        /// <param name="e">argument contains channel information</param>
        private void currentChannel_FinalDataEndOfSweepEvent(object sender, ThreeParamEventArgs<ChannelEnum> e)
        {
            registerEosEvent(false);
        }

        /// <summary>
        /// Last end of sweep event after finish current measurment step
        /// </summary>
        /// <param name="sender">Source of event</param>
        /// <param name="e">argument contains channel information</param>
        private void TMSIntermediateSweepEndOfSweep(object sender, ThreeParamEventArgs<ChannelEnum> e)
        {
            try
            {
                // The state is allowed to trigger a single sweep only after its EndOfSweep has
                // finished without throwing.
                currentState.EndOfSweep();
                currentState.TriggerSingleSweepAllowed = true;
            }
            catch (Exception)
            {
                // The original exception is dropped, so its type and stack trace are lost to the
                // caller.
                throw new Exception("Exception caught in TMSIntermediateSweepEndOfSweep in TMSProcessor");
            }
        }

        /// <summary>
        /// This function issues a single hold sweep.
        /// </summary>
        public void StartSingleSweep()
        {
            //continue sweeping    
            if (channelComponents.TmsModePostProcessing.TMSInternalSetHoldFunc) //IDLE field is manually set 
                DspChannel.Execute.SpecialSingHold(DspConst.HOLD_FUNCTION.SERV_CMD_SING_HOLD);
            else
                DspChannel.Execute.Hold(DspConst.HOLD_FUNCTION.SERV_CMD_SING_HOLD);

            MtELWrapper.WriteToDebugWindowSpecial("TMS Processor single sweep and hold Sent.");
        }

        private bool IsCWModeOnForLinearFreq()
        {
            // This reads the channel through chanNum directly, so it follows any value assigned
            // through ChanNum.
            return SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication.LinearFrequencySweep.CwMode.IsCwOn;
        }

        private int GetPointsNeededForMFGC()
        {
            // In CW mode no extra points are needed, so the point-index condition in
            // CheckifEndOFSweep holds as soon as PointIndex is zero or more.
            if (IsCWModeOnForLinearFreq())
            {
                return 0;
            }
            else
            {
                // Subtract 1 because the point index starts only after the first 
                // point has been acquired from the SweepQueue. So when we have 1 
                // point the first time, we need to subtract 1 from it.
                return (PostProcessingParameters.DisplayNumPoints - 1);
            }
        }

        /// <summary>
        /// This function chek if the end of the sweep has reached.
        /// </summary>
        /// <returns>End of sweep indication</returns>
        public bool IsEndOfMFGCPowerSweep()
        {
            bool isEndOfSweep = false;
            IPostProcessingParam param = PostProcessingParameters;

            // Start index is set to zero every time the power gets refreshed.
            // Check if stop index reaches Number of power stimulus -1.
            // Need to subtract 1 since the sweepqueue can only have sweep_points amount of data later
            // on down the road. The array for power stimulus size is SWEEP_POINTS +1, so if
            // we subtract 1 from it, we will be within the array size.
            if (param.StopIndex == (param.ApplicationNumPoints - 1))
            {
                isEndOfSweep = true;
            }

            return isEndOfSweep;
        }

        /// <summary>
        /// This function chek if the end of the sweep has reached.
        /// </summary>
        /// <returns>End of sweep indication</returns>
        private bool CheckifEndOFSweep()
        {
            bool isEndOfSweep = false;
            IPostProcessingParam param = PostProcessingParameters;

            //check if stop index == num points-1
            if (ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.MULTI_FREQUENCY_GAIN_COMPRESSION)
            {
                // For MFGC the maximum number of points that 
                // we can have is 801. When CW mode is on we will need to repeat the 
                // last stimlus point for N number of times. In this case, the 
                // Start Index will go all the way to 801 and the point index, 
                // which starts from 0, will go upto N. We need to make sure that 
                // we go N points and send Hold. We need to do this for both 
                // Power CW and Frequency CW. So if there total number of points
                // is 6, and we have 2 points for CW, then the pointindex will 
                // continue to go even if the number of points in the sweep queue 
                // is only 4. So we need both the StopIndex and pointIndex to mactch for MFGC.
                if ((param.StopIndex >= (param.ApplicationNumPoints - 1))
                    && param.PointIndex >= GetPointsNeededForMFGC())
                {
                    // This flag makes StartSingleSweep send the special single-hold command
                    // instead of the normal one.
                    channelComponents.TmsModePostProcessing.TMSInternalSetHoldFunc = true;
                    isEndOfSweep = true;
                }
            }
            else
            {
                // Outside MFGC, the end is reached when StopIndex is exactly DisplayNumPoints
                // minus 1. For example, 401 display points end at StopIndex 400.
                if (PostProcessingParameters.StopIndex == (PostProcessingParameters.DisplayNumPoints - 1))
                {
                    channelComponents.TmsModePostProcessing.TMSInternalSetHoldFunc = true;
                    isEndOfSweep = true;
                }
            }

            return isEndOfSweep;
        }

        /// <summary>
        /// This function execute current state
        /// </summary>
        public void Execute()
        {
            currentState.Execute();
        }

        /// <summary>
        /// This function perform the post processing
        /// </summary>
        /// <param name="param">Post processing parameters</param>
        /// <returns>Success or failure</returns>
        public int PerformTMSProcessing(IPostProcessingParam param)
        {
            try
            {
                IChannel currentChannel = SystemControl.Instance.ChannelCollection[ChannelNumber];

                // When TMS is off, the call does nothing and still returns 0.
                if (currentChannel.TransmisionReflection.TrueModeStimulus.TMSMode != TMSState.TMS_OFF)
                {
                    //assign current post processing parameter
                    PostProcessingParameters = param;

                    // It is necessary to check if the meas info object is null and also
                    // the port number to be driven as specified in the object, matched
                    // with the driving port in the param object. This check is 
                    // necessary in cases where there is a driveport change and
                    // driveport mate is also sent. This will ensure that we have processed
                    // the correct calibration for both the ports.
                    if (CurrentTmsSubSweepMeasurementParams != null &&
                        (CurrentTmsSubSweepMeasurementParams.DrivingPort == param.CurrentDrivingPort ||
                        CurrentTmsSubSweepMeasurementParams.DrivingPort == param.CurrentDrivingPortMate))
                    {
                        // abortTmsProcessing is read here without taking the lock. The idle
                        // transition that follows also clears the flag inside
                        // SetTMSProcessingState.
                        if (abortTmsProcessing)
                        {
                            SetTMSProcessingState(GetIdleState());
                        }
                        else
                        {
                            // The point count shown is inclusive. For example, StartIndex 0 and
                            // StopIndex 99 show 100 points.
                            TmsProcessingMessage.DisplayProcessingMessage(channelComponents.ChanNum, param.StopIndex - param.StartIndex +1, channelComponents.ApplicationConfiguration.IFBWVal, ChannelComponents.TMSMode);
                            Execute();
                            // The end check runs after the state has executed, so the last block
                            // of data is processed before the state machine moves on.
                            if (CheckifEndOFSweep())
                            {
                                //register call back to step forward TMS state machine
                                TMSIntermediateSweepEndOfSweep(this, new ThreeParamEventArgs<ChannelEnum>(ChannelNumber));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Setting this raises the status event and the status-bar message before the
                // exception is thrown again.
                InTmsProcessing = TMSSweepState.TMS_NOT_ON; // If Exception occerd, Make InTmsProcessing false
                // Only the message is kept. The original exception type and inner exception are
                // dropped.
                throw new Exception(ex.Message);
            }

            return (0); //success
        }

        /// <summary>
        /// This function return CalibrateCommonState object
        /// </summary>
        /// <returns>CalibrateCommonState object</returns>
        public ITMSProcessingState GetCalibrateCommonState()
        {
            return CalibrateCommonState.Instance();
        }

        /// <summary>
        /// This function return MeasureCommonState object
        /// </summary>
        /// <returns>MeasureCommonState object</returns>
        public ITMSProcessingState GetMeasureCommonState()
        {
            return MeasureCommonState.Instance();
        }

        /// <summary>
        /// This function return CalibrateDifferentialState object
        /// </summary>
        /// <returns>CalibrateDifferentialState object</returns>
        public ITMSProcessingState GetCalibrateDifferentialState()
        {
            return CalibrateDifferentialState.Instance();
        }

        /// <summary>
        /// This function return MeasureDifferentialState object
        /// </summary>
        /// <returns>MeasureDifferentialState object</returns>
        public ITMSProcessingState GetMeasureDifferentialState()
        {
            return MeasureDifferentialState.Instance();
        }

        /// <summary>
        /// This function returns CalculateSParametersState.
        /// </summary>
        /// <returns>CalculateSParametersState object</returns>
        public ITMSProcessingState GetCalculateSParametersState()
        {
            return CalculateSParametersState.Instance();
        }

        /// <summary>
        /// This function returns DoneTMSCalcalculationState.
        /// </summary>
        /// <returns>DoneTMSCalcalculationState object</returns>
        public ITMSProcessingState GetDoneTMSCalcalculationState()
        {
            ((DoneTMSCalcalculationState)DoneTMSCalcalculationState.Instance()).SubscribeToEvents(true);
            return DoneTMSCalcalculationState.Instance();
        }

        /// <summary>
        /// This function returns MeasureSingleEndedState.
        /// </summary>
        /// <returns>MeasureSingleEndedState object</returns>
        public ITMSProcessingState GetMeasureSingleEndedState()
        {            
            return MeasureSingleEndedState.Instance();
        }

        /// <summary>
        /// This function returns IdleState.
        /// </summary>
        /// <returns>IdleState object</returns>
        public ITMSProcessingState GetIdleState()
        {
            ((IdleState)IdleState.Instance()).SubscribeToEvents(true);
            return IdleState.Instance();
        }

        /// <summary>
        /// This function returns MeasureExtraRequiredParametersState.
        /// </summary>
        /// <returns>MeasureExtraRequiredParametersState object</returns>
        public ITMSProcessingState GetMeasureExtraRequiredParametersState()
        {
            return MeasureExtraRequiredParametersState.Instance();
        }

        /// <summary>
        /// This function sets the processing state.
        /// </summary>
        /// <param name="tmsProcessingState">New state</param>
        public void SetTMSProcessingState(ITMSProcessingState tmsProcessingState)
        {
            ITMSProcessingState newState = tmsProcessingState;
            bool abortRequested = false;

            lock (abortLockObject)
            {
                // The flag is copied under the lock, but it is cleared later outside the lock. An
                // Abort that arrives between the read and the clear is lost.
                abortRequested = this.abortTmsProcessing;
            }

            //If abort is called and abortTmsProcessing is true then Set IdleState
            if (abortRequested)
            {
                newState = GetIdleState();
                abortTmsProcessing = false; //reset abortTmsprocessing
            }

            //in any _case_ run these lines
            //exit current state
            currentState.TMSProcessor = this;
            // Exit always runs on the old state first, even when the new state is the same
            // instance, and Enter runs after the switch.
            currentState.Exit();

            //change current state
            currentState = newState;

            //set new current state
            currentState.TMSProcessor = this;
            currentState.Enter();
        }

        /// <summary>
        /// This function sends measurement translation table to the hardware.
        /// </summary>
        /// <returns>success</returns>
        public int SendCurrentMeasurementTable()
        {
            // The sweep is stopped before the translation table is sent and started again
            // afterwards, so the table is not changed while a sweep is running.
            SendStopSweep();
            bool paramValue = false;
            ((TransmissionReflectionAction)this.ActionClass).handleSendMeasTranslationTableConfigAction(ref paramValue, false);
            SendStartSweep();

            // This always returns 1, whatever the send did.
            return 1;
        }

        /// <summary>
        /// This function sends measurement translation table to the hardware.
        /// </summary>
        /// <param name="lastSendTranslationTable">translation table</param>
        public void SendCurrentMeasurementTable(DspConst.MEAS_TRANSLATION_TABLE lastSendTranslationTable)
        {
            SendStopSweep();

            ((TransmissionReflectionAction)this.ActionClass).SendMeasurementTranslationTable(lastSendTranslationTable);
            SendStartSweep();
        }

        private void SendStartSweep()
        {
            DspChannel.Execute.Start(DspConst.START_FUNCTION.SERV_CMD_CWT);
            MtELWrapper.WriteToDebugWindowSpecial("Start Sweep Sent.");
        }

        private void SendStopSweep()
        {
            DspChannel.Execute.Stop(DspConst.STOP_FUNCTION.SERV_CMD_STOP_ABORT);
            MtELWrapper.WriteToDebugWindowSpecial("Stop Sweep Sent.");
        }

        public void SendPhaseOffset()
        {
            // The stop, start, stop sequence leaves the channel stopped when the phase offset is
            // sent. No start follows, so the caller has to restart the sweep.
            SendStopSweep();
            SendStartSweep();
            SendStopSweep();
            DspChannel.Config.PhaseOffset(channelComponents.ApplicationConfiguration.PhaseOffset);
            MtELWrapper.WriteToDebugWindowSpecial("Phase offset Sent.");
        }

        /// <summary>
        /// Save the raw data of the current sweep parameter, into the TMS buffers.
        /// </summary>
        public int SaveRawDataToTMSBuffers(MeasurementParameters currentSweepParameter, int startIndex, int stopIndex, IIApplicationAccessPoint channelComponents)
        {
            int retval = 0;
            // This default only matters when no sweep is flagged for saving. In that case it is
            // never used.
            SparamTableEnum thruSparam = SparamTableEnum.TABLE_S21;

            if (currentSweepParameter != null)
            {
                // retval becomes 1 as soon as the list has any entry, even when none of them saves
                // data. A null parameter or an empty list returns 0.
                foreach (TMSSweepParameters sweep in currentSweepParameter.SweepParametersList)
                {
                    if (sweep.SaveDataToDataBuffer)
                    {
                        //Thru should be passed as one of the parameter.
                        thruSparam = sweep.SweepSParameter;
                        // The same startIndex and stopIndex are written into each flagged sweep's
                        // buffer, using the S-parameter data selected by that sweep.
                        sweep.Buffer.Store(startIndex, stopIndex, channelComponents.SparamData[thruSparam], thruSparam);
                    }
                    retval = 1;
                }
            }

            return retval;
        }

        /// <summary>
        /// Save the raw data of the current sweep parameter, into the TMS buffers.
        /// This API is different than the above API as this correctly gets data for 
        /// the TMS terms for MFGC.
        /// 
        /// </summary>
        /// <param name="currentSweepParameter">Measurement parameters object.</param>
        /// <param name="freqIndex">Frequency index</param>
        /// <param name="startIndex">Starting index</param>
        /// <param name="stopIndex">Stopping index</param>
        /// <param name="channelComponents">Application access point object.</param>
        /// <returns>int whose value can be ignored.</returns>
        public int SaveRawDataToTMSBuffersForMFGC(MeasurementParameters currentSweepParameter, int freqIndex, int startIndex, int stopIndex, IIApplicationAccessPoint channelComponents)
        {
            int retval = 0;
            SparamTableEnum thruSparam = SparamTableEnum.TABLE_S21;

            if (currentSweepParameter != null)
            {
                foreach (TMSSweepParameters sweep in currentSweepParameter.SweepParametersList)
                {
                    if (sweep.SaveDataToDataBuffer)
                    {
                        //Thru should be passed as one of the parameter.
                        thruSparam = sweep.SweepSParameter;

                        // The S-parameter table is mapped, taking the external test set into
                        // account, before indexing the MFGC sweep buffer, so the switched terms
                        // read the correct slot.
                        sweep.Buffer.StoreMFGC(freqIndex, startIndex, stopIndex, channelComponents.MFGCSweepBuffer[(HelperClass.ConvertSParamTableToSparamSXPWithSwitchedTerms(thruSparam, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn))],
                                thruSparam, channelComponents.MFGCSweepBufferWithTMS);
                    }
                    retval = 1;
                }
            }

            return retval;
        }

        /// <summary>
        /// This is the funciton that will use the TMSMeasurmentFacory class to figure out which 
        /// state processing should happen in next. Also after that, it will reset the 
        /// the start, stop indexes so that they are set back to 0 once one cycle of TMS test finishes.
        /// </summary>
        public void GoToNextTMSProcessingState()
        {
            // The next state has to be read from the current info object before NextMeasListInfo
            // advances the list.
            ITMSProcessingState nextState = CurrentTMSMeasurentParameterInfoObject.NextProcessingState;

            ITrueModeStimulusMeasurementInfo nextTMSMeasurementInfo = ((TrueModeStimulus)ChannelComponents.TrueModeStimulus).NextMeasListInfo();

            //If the next TMSMeasurement info indicates that we need to create a new TMS Sweep object which is not the last one and
            //already created, then just update the state to the next state. The next state will be updated to the next cal state.
            if (nextTMSMeasurementInfo != null)
            {
                // More measurement entries remain, so only the state changes and the indexes are
                // left alone.
                SetTMSProcessingState(nextState);
            }
            else
            {
                //If the next TMS Measurement info indicates that all the TMS sweep objects in the list are already created, then
                //we need to move to another state, create new TMS sweep objects for measurements and also reset the point indexes, so that
                //we are ready for the next sweep for measurement states.

                //Reinitialize the current variable
                ((TrueModeStimulus)ChannelComponents.TrueModeStimulus).FirstMeasListInfo();

                //Set it to the particular state as we will either be calibrating common, differntial or measuring states.
                SetTMSProcessingState(nextState);

                //When Common or Differential is done, we will just resend the measurement table to the servo.
                ChannelComponents.PostProcessingParam.StartIndex = 0;

                // This local hides the numPoints field. For MFGC the application point count is
                // used instead of the display count.
                int numPoints = ChannelComponents.PostProcessingParam.DisplayNumPoints;

                if (IsInPowerSweptFreq)
                {
                    numPoints = ChannelComponents.PostProcessingParam.ApplicationNumPoints;
                }

                // For example, 201 points give a StopIndex of 200 and a TotalNumPoints of 201.
                ChannelComponents.PostProcessingParam.StopIndex = numPoints - 1;

                // TotalNumPoints represent the total points in the app and
                // DisplayNumPoints represent the total points in the display. But
                // only if observation bandwidth is off, then the SweepPoints and 
                // DisplayNumpoints are equal. When Observation Bandwidth is on, the
                // DisplayNumpoints <= SweepPoints.
                ChannelComponents.PostProcessingParam.TotalNumPoints = numPoints;

                // The new state executes right away with the reset indexes, without waiting for
                // the next post-processing call.
                Execute();
            }
        }

        internal ChannelEnum ChannelNumber
        {
            get { return chanNum; }
        }

        public IIApplicationAccessPoint ChannelComponents
        {
            get { return channelComponents; }
            set { channelComponents = value; }
        }

        /// <summary>
        /// This API can be used by other classes that need to know if TMS sweep is taking 
        /// place or not.
        /// </summary>
        public TMSSweepState InTmsProcessing
        {
            get { return inTmsProcessing; }
            set
            {
                // The value is stored before the event is raised, so handlers that read
                // InTmsProcessing see the new value.
                inTmsProcessing = value;

                //Later on this can be done for every sweep.
                // That is why we raise the event here and not everywhere.
                if (TMSProcessingStatusEvent != null)
                {
                    // Check if post processing parameters is not null
                    // This check is done because the append mode might make PostProcessingParameters null and
                    // the switch to tms OFF (set in C# layer) might cause it to try to access the null parameter.
                    if (PostProcessingParameters != null)
                    {
                        // The StopIndex passed along is the one from the current parameters, which
                        // can be stale if parameters were not refreshed.
                        TMSProcessingStatusEvent(this, new ThreeParamEventArgs<TMSSweepState, ChannelEnum, int>
                            (value, ChannelNumber, PostProcessingParameters.StopIndex));
                    }
                }

                string msgValueTms;
                //Update Status bar.
                if (ChannelComponents.TMSMode == TMSState.MEASURE)
                {
                    msgValueTms = ChannelNumber + " : Source processing in progress...";
                }
                else
                {
                    msgValueTms = ChannelNumber + " : TMS processing in progress...";
                }
                SystemControl.Instance.RaiseDisplayMessageEvent(inTmsProcessing, msgValueTms);
            }
        }

        /// <summary>
        /// Hold function indicates sweep mode. sweep or hold
        /// </summary>
        public HoldFunctionEnum HoldFunction
        {
            set
            {
                // NONE is ignored, and setting the current value again has no effect, so the state
                // machine is only reinitialized on a real change.
                if (value != HoldFunctionEnum.NONE)
                {
                    if (value != holdFunction)
                    {
                        holdFunction = value;

                        // If you go to hold mode on the front panel, do hold, else do run mode.
                        if (value == HoldFunctionEnum.HOLD)
                        {
                            // Going to hold only returns to idle. Any other mode also re-enters
                            // the state for the current TMS mode.
                            InitializeStateMachine();
                        }
                        else
                        {
                            InitializeTmsControl(ChannelComponents.TrueModeStimulus.TMSMode);
                        }
                    }
                }
            }
            get { return holdFunction; }
        }

        /// <summary>
        /// Post processing parameters
        /// </summary>
        public IPostProcessingParam PostProcessingParameters
        {
            get { return postprocessingparam; }
            set { postprocessingparam = value; }
        }

        /// <summary>
        /// Trace collection objects
        /// </summary>
        public ITraceCollection TraceCollection
        {
            get { return traceCollection; }
            set { traceCollection = value; }
        }


        /// <summary>
        /// Action class object
        /// </summary>
        public IIActionClass ActionClass
        {
            get { return actionClass; }
            set { actionClass = value; }
        }

        /// <summary>
        /// Current processing channel
        /// </summary>
        public ChannelEnum ChanNum
        {
            get { return chanNum; }
            set { chanNum = value; }
        }

        /// <summary>
        /// This returns the dsp channel object.
        /// </summary>
        public IDspChannel DspChannel
        {
            set { dspChannel = value; }
            get { return dspChannel; }
        }

        /// <summary>
        /// dsp channel collection
        /// </summary>
        public IDspChannelCollection DspChannels
        {
            set { dspChannels = value; }
            get { return dspChannels; }
        }

        /// <summary>
        /// In some states, when we send the sweep to DO IFP, it will be corrupted if we 
        /// are still in sweep mode. In order to change to hold mode while we are processing
        /// the sweep for TMS, we created this variable so that we can store the state 
        /// of the front panel and then set to the front panel state when the process
        /// is done.
        /// </summary>
        public HoldFunctionEnum SystemSweepMode
        {
            get { return sweepMode; }
            set { sweepMode = value; }
        }

        public TmsUserMessage TmsProcessingMessage
        {
            get { return tmsProcessingMessage; }
        }

        /// <summary>
        /// This function will help to check the front panel state in postTMSSweepMode.
        /// </summary>
        public int HandlePostTMSSweepMode()
        {
            if (ChannelComponents.TrueModeStimulus.TMSMode != TMSState.TMS_OFF)
            {
                // Outside single mode, a new TMS sweep cycle starts each time post-processing
                // finishes.
                if(HoldFunction != HoldFunctionEnum.SINGLE)
                {
                    StartTMSSweep();
                }
                // Here if observation bandwidth is on and we have a single sweep, at the 
                // end of the sweep when TMS processing has finished, the single sweep flag gets reset on the PC
                // but since it has been set already on the FP, the FP thinks that the instrument is in run
                // even though we have singe sweep on.
                else
                {
                    // Here we explicityly need to set it so that the hold function of front panel
                    // changes to hold and is reflected in the subsequent sweeps.
                    HoldFunction = HoldFunctionEnum.HOLD;
                    //Also reset the instrument mode so that if you turn off tms, we are in single instrument mode.
                    InTmsProcessing = TMSSweepState.TMS_NOT_ON;
                }
            }
            return 0;
        }

        /// <summary>
        /// This function is used to figure out if the Trace object has power or frequency
        /// swept axis.
        /// </summary>
        public bool IsInPowerSweptFreq
        {
            get
            {
                // Only the MFGC sweep type counts as power swept. A null ChannelComponents returns
                // false.
                if (ChannelComponents != null && ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.MULTI_FREQUENCY_GAIN_COMPRESSION)
                {
                    return true;
                }
                return false;
            }
        }

        public IDictionary<TMSTerms, TMSDataBuffer> TMSBufferDict
        {
            get { return tmsDataBufferDict; }
        }


        #endregion


    }

}
