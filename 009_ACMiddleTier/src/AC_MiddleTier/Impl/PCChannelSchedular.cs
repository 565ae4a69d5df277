/*
 * Runs one measurement channel's sweep when the PC paces the acquisition. A worker calls Execute,
 * which blocks on the scheduler's ChannelTrigger event. On each wake it programs the DSP according
 * to the active mode: pulse digitizer, IMD view, TMS drive, PC-controlled point-by-point, spectrum
 * analysis (SPA), or plain sweep. Data callbacks and processor events report progress through
 * UpdateIndexes, which moves StartIndex and StopIndex. The StopIndex setter detects the end of a
 * sweep and increments SweepCount, whose setter either advances the driving port or sets
 * SweepCompleted, and that ends the Execute loop. Hold and unhold requests wait as flags in
 * ActionNeeded until CheckNeededAction sends them. Several fields are static, so every channel's
 * instance shares them: the SPA progress message and its timer flag, the point-trigger readiness
 * flags, the index-update lock and the last DAC value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;
using System.Threading;
using RalleRa;
using AC_Ham;
using AC_MiddleTier.Impl.ActionClass;
using static PAL.PALEnums;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTier.Impl.Utilities;
using System.Diagnostics;
using AC_IntCommonInterfaces;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Every method that talks to the DSP fetches the channel object through DspChannelToUse for
    /// this instance's channel number, so one instance only ever commands its own DSP channel.
    /// </summary>
    internal class PCChannelSchedular : IPCChannelSchedular
    {
        /// <summary>
        /// Index of the first point in the most recently reported block. It is set to 0 at the
        /// start of each sweep and whenever the driving port changes; the StartIndex setter counts
        /// those resets.
        /// </summary>
        private int startIndex = 0;
        /// <summary>
        /// Index of the last point reported so far. The StopIndex setter compares it with
        /// PointsNeededInSweep to decide when a sweep has ended, and the SweepCount setter writes 0
        /// straight into this field.
        /// </summary>
        private int stopIndex = 25000;
        private int totalNumPoints = 25000;
        private int applicationNumPoints = 25000;
        /// <summary>
        /// Port currently driving the measurement. UpdateSweepCount moves it forward through Port1,
        /// Port2, Port3, Port4 and finally Port_None, skipping any port whose translation-table
        /// sweep count is zero.
        /// </summary>
        private MTEnum.PortNumberEnum drivingPort = MTEnum.PortNumberEnum.Port1;
        /// <summary>
        /// Turns true once display synchronisation has been reached; only after that does a sweep
        /// restart raise SweepRestartEvent.
        /// </summary>
        private bool synchronizeDisplay = false;
        private int sweepCountNeeded = 0;
        /// <summary>
        /// Sweeps finished in the current measurement cycle, counted across all driving ports. The
        /// cycle ends when this reaches ChSweepCountNeeded.
        /// </summary>
        private int sweepCount = 0;
        /// <summary>
        /// Set while IMD single-trigger external mode has switched the DSP to continuous
        /// triggering. CheckIMDViewAdditionalCmdNeeded switches the DSP back to external triggering
        /// and clears this flag.
        /// </summary>
        private bool fakeExtTrigger = false;
        /// <summary>
        /// While this is true, NumStartIndex0 counts sweep starts until display synchronisation
        /// switches on; clearing it also zeroes that counter.
        /// </summary>
        private bool checkSynchronizeFlag = false;
        private bool channelInSyncWithDSP = false;
        private object synchObject = new Object();
        private MTEnum.ChannelEnum chanNum = 0;
        /// <summary>
        /// Number of times StartIndex has been set to 0 since CheckSynchronized was last cleared.
        /// </summary>
        private int numStartIndex0 = 0;
        /// <summary>
        /// Shared scheduler object. It supplies the ChannelTrigger wait handle, the cancel flag,
        /// the state and the ProgStep value that this class reads and writes.
        /// </summary>
        private IIPCScheduler schedular;
        private IChannelAccessPoint accessPt = null;
        /// <summary>
        /// Static and read only under LockObj through ReadyForIndexUpdate. Digitizer index updates
        /// are accepted only after SendPointProgConfig has set it.
        /// </summary>
        private static bool readyForIndexUpdate = false;
        /// <summary>
        /// Static and so shared by every channel. It is cleared when a point is programmed and set
        /// when UpdateIndexes reports that point in PC point-by-point mode.
        /// </summary>
        private static bool readyForNextPointTrigger = false;
        /// <summary>
        /// Static flag recording that the shared SPA message timer is running. It stops a second
        /// channel from starting the timer again, and it lets ClearSPAProcessingIndicator stop the
        /// timer only when it was started.
        /// </summary>
        private static bool spaTimerStarted = false;
        /// <summary>
        /// Static DAC value sent with the next point-program command; TriggerNextPoint(uint) stores
        /// it.
        /// </summary>
        private static uint lastDacVal = 0;
        /// <summary>
        /// Created on first use by LockObj. It guards readyForIndexUpdate and spaSwpCnt through a
        /// TimedLock with a 30-second timeout.
        /// </summary>
        private static object lockObj;
        /// <summary>
        /// Backing field for SweepCompleted. The property setter has side effects, and
        /// SetInitialAction and CheckIMDViewAdditionalCmdNeeded skip them by writing this field
        /// directly.
        /// </summary>
        private bool sweepCompleted = false;
        /// <summary>
        /// Current hold state. Any value other than UnHold keeps the Execute loop running (see
        /// IsSweeping).
        /// </summary>
        private MTEnum.HoldFunctionEnum holdFunc;
        private DspConst.HOLD_FUNCTION dspHoldFunc = DspConst.HOLD_FUNCTION.MANUAL_HOLD;
        /// <summary>
        /// Unhold mode passed to the DSP by every unhold command in this class.
        /// </summary>
        private DspConst.UNHOLD_FUNCTION dspUnHoldFunc = DspConst.UNHOLD_FUNCTION.UNHOLD_NOW;
        private MTEnum.HoldContinueState lastPulseHoldContinueState = MTEnum.HoldContinueState.None;
        /// <summary>
        /// Bit flags for pending hold, unhold and clear requests. CheckNeededAction consumes them.
        /// </summary>
        private PcControllerActionBitField actionNeeded;
        /// <summary>
        /// Set only for pulse-type applications. When present it takes over SetInitialAction and,
        /// in digitizer applications, each Execute iteration.
        /// </summary>
        private IPulseChannelSchedular pulseChannelSchedular = null;
        /// <summary>
        /// Sweeps done on the current driving port. Together with the port it selects the entry in
        /// the translation table, and it resets to 0 on each port change.
        /// </summary>
        private int drivingPortSweepCount;
        /// <summary>
        /// Index of the current SPA classical-mode sub-sweep. It selects the sub-sweep's frequency
        /// list and point count, and the decimation processor supplies it through SPASwpCnt.
        /// </summary>
        private int spaSwpCnt;
        
        /// <summary>
        /// Stays -1 until SendPointProgConfig records the index of the point it programmed.
        /// CheckNeededAction compares it with CurrentIndex.
        /// </summary>
        private int lastSendDSPIndex = -1;
        private bool needToClearCalcFrequencyMessage;
        /// <summary>
        /// Per-instance IMD progress message that Execute, UpdateIndexes and TriggerStatus drive.
        /// </summary>
        private IMDUserMessage imdDisplayMessage;

        /// <summary>
        /// A single static indicator shared by all channels. The first constructor that runs
        /// creates it and hooks its display event.
        /// </summary>
        private static AC_MiddleTierPublic.Utilities.ProcessingIndicatorClass spaUserMessage;
                
        /// <summary>
        /// Exists only when the IMD small-delta option is available (see
        /// CreateIMDViewSmallDeltaSchedular); otherwise it stays null.
        /// </summary>
        private IMDViewSmallDeltaChanSchedular iMDViewSmallDeltaSchedular = null;

        public IMDUserMessage IMDDisplayMessage
        {
            get { return imdDisplayMessage; }
        }

        private ProcessingIndicatorClass SPAUserMessage
        {
            get { return spaUserMessage; }
        }

        /// <summary>
        /// Returns true only while the channel is in SPA multiple-sweep mode and its hold state is
        /// anything other than UnHold.
        /// </summary>
        internal virtual bool CheckSPADisplayMessageIndicator()
        {
            bool displayIndicator = false;

            if (IsInSPAMultipleSweeps && this.HoldState != MTEnum.HoldFunctionEnum.UnHold)
            {               
                displayIndicator = true;
            }
            return displayIndicator;
        }

        /// <summary>
        /// Starts the shared SPA "Acquiring Data" timer for channel ch. It does nothing when any
        /// channel has already started the timer, when the indicator is not due, or when the timer
        /// has been told to stop.
        /// </summary>
        internal virtual void SPADisplayProcessingMessage(MTEnum.ChannelEnum ch)
        {
            if (!spaTimerStarted)
            {
                if (CheckSPADisplayMessageIndicator())
                {
                    if (!SPAUserMessage.DisplayMessageTimerStop)
                    {
                        // Only the text is set here. The timer later raises DisplayMessageEvent,
                        // which spaUserMessage_DisplayMessageEvent forwards to the client.
                        SPAUserMessage.Message = ch.ToString() + " : Acquiring Data" + ".  Please Wait";
                        spaTimerStarted = true;
                        SPAUserMessage.Interval = 800;
                        SPAUserMessage.StartDisplayMessageTimer();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike SPADisplayProcessingMessage, this always rewrites the message text. When the
        /// indicator is due, it also pushes the message to the client at once, whether or not the
        /// timer was already running.
        /// </summary>
        internal virtual void DisplaySPAProcessingMessage()
        {
            if (SPAUserMessage != null)
            {
                // The text is updated even when no message will be shown, so a timer that is
                // already running picks up the "Processing SPA data" wording.
                SPAUserMessage.Message = this.ChanNum.ToString() + "; Processing SPA data" + ".  Please Wait";

                if (CheckSPADisplayMessageIndicator())
                {
                    if (!spaTimerStarted)
                    {
                        if (!SPAUserMessage.DisplayMessageTimerStop)
                        {
                            spaTimerStarted = true;
                            SPAUserMessage.Interval = 800;
                            SPAUserMessage.StartDisplayMessageTimer();
                        }
                    }

                    // Resets CurrSpinnerStringIndex to 0 before the immediate push, so the spinner
                    // text starts from its first entry.
                    SPAUserMessage.CurrSpinnerStringIndex = 0;
                    SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(SPAUserMessage.Message,
                        MTEnum.DisplayInfoType.OngoingDataAcquisitionInfo);
                }
            }
        }

        /// <summary>
        /// Does nothing unless the shared timer was started. Because the flag and the indicator are
        /// static, a call from any channel stops the indicator for all channels.
        /// </summary>
        public void ClearSPAProcessingIndicator()
        {
            if (spaTimerStarted)
            {
                SPAUserMessage.Clear();
                SPAUserMessage.StopDisplayMessageTimer();
                spaTimerStarted = false;
            }
        }

        internal IMDViewSmallDeltaChanSchedular IMDViewSmallDeltaSchedular
        {
            get { return iMDViewSmallDeltaSchedular; }
            set { iMDViewSmallDeltaSchedular = value; }
        }

        public IPulseChannelSchedular PulseChannelSchedular
        {
            get { return pulseChannelSchedular; }
            set { pulseChannelSchedular = value; }
        }

        /// <summary>
        /// Creates the static lock object on first access and then returns that same object on
        /// every later access.
        /// </summary>
        private object LockObj
        {
            get
            {
                if (lockObj == null)
                    lockObj = new Object();
                return lockObj;
            }
        }

        #region Public Properties

        public int LastSendDSPIndex
        {
            get { return lastSendDSPIndex; }
            set { lastSendDSPIndex = value; }
        }

        /// <summary>
        /// Thread-safe access to the static readyForIndexUpdate flag. Both getter and setter use a
        /// TimedLock with a 30-second timeout.
        /// </summary>
        public bool ReadyForIndexUpdate
        {
            get
            {
                bool val = false;
                using (TimedLock.Lock(LockObj, new TimeSpan(0, 0, 30)))
                {
                    val = readyForIndexUpdate;
                }
                return val;
            }
            set
            {
                using (TimedLock.Lock(LockObj, new TimeSpan(0, 0, 30)))
                {
                    readyForIndexUpdate = value;
                }
            }
        }

        /// <summary>
        /// Raised from the StartIndex setter when a sweep restarts at index 0, but only once
        /// SynchronizeDisplay is true.
        /// </summary>
        public event EventHandler SweepRestartEvent;

        /// <summary>
        /// Raised once, when SynchronizeDisplay changes from false to true.
        /// </summary>
        public event EventHandler SynchronizeDisplayEvent;

        /// <summary>
        /// Raised by the StopIndex setter after SweepCount has been incremented. Because the
        /// SweepCount setter has already reset stopIndex to 0, handlers read StopIndex as 0.
        /// </summary>
        public event EventHandler EndOfSweepEvent;

        /// <summary>
        /// Setting this to true runs the end-of-sweep actions below in order. Setting it to false
        /// only stores the value.
        /// </summary>
        private bool SweepCompleted
        {
            get
            {
                return sweepCompleted;
            }
            set
            {
                sweepCompleted = value;
                // In the pulse application with sweep leveling, every completed sweep stops the
                // sweep and resends the power-calibration tables through SendAxList.
                if (this.IsInPulseApp && sweepCompleted)
                {
                    if (this.ChannelComponents.PulseSetup.LevelingMode == MTEnum.PulseLevelingMode.Sweep)
                        this.SendAxList();                    
                }

                // In IMD single-trigger mode a finished sweep resets the IMD progress message.
                if(this.IsInIMDView && sweepCompleted && this.GetIMDView().SweepMode == MTEnum.IMDSweepModeEnum.SingleTrig)
                {
                    this.IMDDisplayMessage.Reset("+", true);
                }

                // Clear SPA indicator when the sweep is completed
                if (this.IsInSPA && sweepCompleted && this.IsInSPAMultipleSweeps)
                {
                    ClearSPAProcessingIndicator();
                }
                // A finished sweep in Hold, outside IMD view, switches the channel to UnHold. That
                // makes IsSweeping false, so Execute stops. CheckNeededAction then sends any hold
                // or unhold flags still queued.
                if (sweepCompleted && this.holdFunc == MTEnum.HoldFunctionEnum.Hold && !this.IsInIMDView)
                {
                    this.holdFunc = MTEnum.HoldFunctionEnum.UnHold;
                    CheckNeededAction();
                }
            }
        }
        #endregion

        /// <summary>
        /// Stores the channel number, the scheduler and the access point, starts with every action
        /// flag cleared, and makes sure the shared SPA indicator exists.
        /// </summary>
        public PCChannelSchedular(MTEnum.ChannelEnum num, IIPCScheduler sch, 
            IChannelAccessPoint accessPoint)
        {
            chanNum = num;
            schedular = sch;
            accessPt = accessPoint;
            ActionNeeded = new PcControllerActionBitField(PcControllerActionBitField.ActionFlag.Clear);
            imdDisplayMessage = new IMDUserMessage();
            CreateSPAProcessingIndicatorItems();
        }

        /// <summary>
        /// Creates the shared SPA indicator only if none exists yet, so its event handler is
        /// attached once for the whole process.
        /// </summary>
        private void CreateSPAProcessingIndicatorItems()
        {
            if (spaUserMessage == null)
            {
                spaUserMessage = new ProcessingIndicatorClass();
                // The handler belongs to the first instance constructed, but it only forwards text
                // and type to SystemControl, so it serves every channel.
                spaUserMessage.DisplayMessageEvent += new EventHandler<TwoParamEventArgs<string, MTEnum.DisplayInfoType>>(spaUserMessage_DisplayMessageEvent);
                spaUserMessage.Interval = 800;
            }
        }

        /// <summary>
        /// Forwards each timer tick of the SPA indicator to the client. It ignores display
        /// suppression so the progress text always appears.
        /// </summary>
        void spaUserMessage_DisplayMessageEvent(object sender, TwoParamEventArgs<string, MTEnum.DisplayInfoType> e)
        {
            SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(e.Arg1, e.Arg2);
        }


        /// <summary>
        /// The small-delta scheduler is created only when the IMDView_044 option is available. Code
        /// that uses it must cope with null otherwise.
        /// </summary>
        internal void CreateIMDViewSmallDeltaSchedular()
        {
            if (SystemControl.Instance.Configuration.OptionsAvailable.IMDView_044)
            {
                this.IMDViewSmallDeltaSchedular = new IMDViewSmallDeltaChanSchedular(chanNum, schedular,
                    accessPt, this);
            }
        }

        /// <summary>
        /// Subscribes to TMS post-processing status so that a Finish event can end the sweep. Each
        /// call adds another handler, and an exception such as a failed cast is logged rather than
        /// thrown.
        /// </summary>
        internal void LinkTMSEvent()
        {
            try
            {
                ((TransmisionReflection)this.CChannel.TransmisionReflection).TMSModePostProcessing.TMSProcessingStatusEvent +=
                    new EventHandler<ThreeParamEventArgs<MTEnum.TMSSweepState, MTEnum.ChannelEnum,
                        int>>(TMSModePostProcessing_TMSProcessingStatusEvent);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in LinkTMSEvent of PCChannelSchedular", e);
            }
        }

        /// <summary>
        /// Subscribes to the SPA classical-decimation status event. That event moves the channel to
        /// the next sub-sweep; the handler follows below.
        /// </summary>
        internal void LinkSPAProcessorEvent()
        {
            try
            {
                ((TransmisionReflection)this.CChannel.TransmisionReflection).SpaClassicalModeDecimation.ClassicalModeDecimationProcessorStatusEvent +=
                    SpaClassicalModeDecimation_ClassicalModeDecimationProcessorStatusEvent;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in LinkSPAProcessorEvent of PCChannelSchedular", e);
            }
        }

        /// <summary>
        /// Reacts only to events for this channel in SPA multiple-sweep mode. It copies the
        /// processor's sub-sweep counter and then wakes the Execute loop so the next sub-sweep gets
        /// programmed.
        /// </summary>
        void SpaClassicalModeDecimation_ClassicalModeDecimationProcessorStatusEvent(object sender, OneParamEventArg<MTEnum.ChannelEnum> e)
        {
            if (chanNum == e.Arg1 && this.IsInSPAMultipleSweeps)
            {
                this.SPASwpCnt = ((TransmisionReflection)this.CChannel.TransmisionReflection).SpaClassicalModeDecimation.SPASwpCnt;
                if (!this.schedular.ChannelTrigger.WasDisposed)
                {
                    schedular.ChannelTrigger.Set();
                    Thread.Sleep(1);//give some time to react before another trigger is sent
                }
            }
        }

        /// <summary>
        /// Subscribes to IMD processor status and, when the small-delta scheduler exists, lets it
        /// attach its digital-filtering event too. Failures are logged.
        /// </summary>
        internal void LinkIMDViewEvent()
        {
            try
            {
                    ((TransmisionReflection)this.CChannel.TransmisionReflection).IMDViewProcessor.IMDViewProcessorStatusEvent +=
                        new EventHandler<OneParamEventArg<MTEnum.ChannelEnum>>(IMDViewProcessor_IMDViewProcessorStatusEvent);

                    if (this.IMDViewSmallDeltaSchedular != null)
                    {
                        this.IMDViewSmallDeltaSchedular.LinkIMDDigitalFilteringEvent();
                    }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in LinkIMDViewEvent of PCChannelSchedular", e);
            }
        }

        /// <summary>
        /// Wakes the Execute loop for this channel after IMD processing, except in continuous IMD
        /// sweep mode, and never after the trigger handle has been disposed.
        /// </summary>
        void IMDViewProcessor_IMDViewProcessorStatusEvent(object sender, OneParamEventArg<MTEnum.ChannelEnum> e)
        {
            if (chanNum == e.Arg1 && this.IsInIMDView && !this.schedular.ChannelTrigger.WasDisposed &&
                this.GetIMDView().SweepMode != MTEnum.IMDSweepModeEnum.Continuous)
            {
                schedular.ChannelTrigger.Set();
                Thread.Sleep(1);//IMD View give some time to react before another trigger is sent
            }
        }

        /// <summary>
        /// Public way to wake this channel's IMD loop. Unlike the status handler, it does not check
        /// the sweep mode.
        /// </summary>
        public void SetChannelTriggerForIMDView(MTEnum.ChannelEnum ch)
        {
            if (chanNum == ch && this.IsInIMDView && !this.schedular.ChannelTrigger.WasDisposed)
            {
                schedular.ChannelTrigger.Set();
                Thread.Sleep(1);//IMD View give some time to react before another trigger is sent
            }
        }

        /// <summary>
        /// In TMS mode UpdateSweepCount never sets SweepCompleted, so this Finish event is the only
        /// place that ends a TMS sweep.
        /// </summary>
        private void TMSModePostProcessing_TMSProcessingStatusEvent(object sender,
            ThreeParamEventArgs<MTEnum.TMSSweepState, MTEnum.ChannelEnum, int> e)
        {
            if (chanNum == e.Arg2 && IsInTMSDrive)
            {
                if (MTEnum.TMSSweepState.Finish == e.Arg1)
                {
                    SweepCompleted = true;
                    // Calling UpdateIndexes(0, 0) after the completion flag is set goes through
                    // the plain-sweep branch. That branch sees SweepCompleted and signals
                    // ChannelTrigger, so the waiting Execute loop wakes and leaves.
                    UpdateIndexes(0, 0);
                }
            }
        }
   
        /// <summary>
        /// Zeroes the total and SPA sub-sweep counters but leaves drivingPortSweepCount and
        /// drivingPort alone. For the pulse application it also resets the pulse scheduler's
        /// leveling buffers.
        /// </summary>
        public void InitializeSweepCount()
        {
            sweepCount = 0;
            spaSwpCnt = 0;
            if (this.PulseChannelSchedular != null)
            {
                if (CChannel.ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.PulseApp)
                {
                    ((PulseChannelSchedular)this.PulseChannelSchedular).ReinitializeAxBuffersForPulseLeveling();
                }
            }
        }

        public IChannelAccessPoint ChannelComponents
        {
            get { return accessPt; }
            set { accessPt = value; }
        }


        /// <summary>
        /// Clears the data buffers first and then drops pending hold and unhold flags. Exceptions
        /// are logged, not rethrown.
        /// </summary>
        internal void ClearSendHoldUnhold()
        {
            try
            {
                ClearDataBuffers();
                ClearSendHoldUnholdWithoutBufferClear();
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ClearSendHoldUnhold of PulseChannelSchedular.", e);
            }
        }

        /// <summary>
        /// Drops the SendHoldFunction and SendUnHoldFunction flags here and in the pulse scheduler,
        /// without touching any data.
        /// </summary>
        internal void ClearSendHoldUnholdWithoutBufferClear()
        {
            try
            {                
                ActionNeeded.SetOff(PcControllerActionBitField.ActionFlag.SendHoldFunction);
                ActionNeeded.SetOff(PcControllerActionBitField.ActionFlag.SendUnHoldFunction);
                if (this.PulseChannelSchedular != null)
                {
                    ((PulseChannelSchedular)this.PulseChannelSchedular).ClearSendHoldUnholdWithoutBufferClear();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ClearSendHoldUnhold of PulseChannelSchedular.", e);
            }

        }

        /// <summary>
        /// Returns the averaging factor when sweep-type averaging is on, and 1 otherwise. For
        /// example, sweep averaging with factor 8 gives 8.
        /// </summary>
        private int SweepCountNeededWithAveraging
        {
            get
            {
                int sweepCount = 1;

                IAveraging avgingObj = accessPt.AveragingControl;

                if (avgingObj.AveragingIsOn && avgingObj.Type == MTEnum.AveragingTypeEnum.Sweep)
                {
                    sweepCount = avgingObj.AveragingFactor;
                }

                return sweepCount;
            }
        }

        /// <summary>
        /// Reads how many sweeps a port needs from the last translation table sent. Sweep_Count
        /// holds the Port1 and Port2 values and Sweep_Count_p3p4_mp holds the Port3 and Port4
        /// values.
        /// </summary>
        private int GetSweepCountNeededPerDrivingPort(MTEnum.PortNumberEnum port)
        {
            uint swpCntNeeded = 0;

            switch (port)
            {
                case MTEnum.PortNumberEnum.Port1:
                    swpCntNeeded = LastTranslationTable.Sweep_Count[0];
                    break;
                case MTEnum.PortNumberEnum.Port2:
                    swpCntNeeded = LastTranslationTable.Sweep_Count[1];
                    break;
                case MTEnum.PortNumberEnum.Port3:
                    swpCntNeeded = LastTranslationTable.Sweep_Count_p3p4_mp[0];
                    break;
                case MTEnum.PortNumberEnum.Port4:
                    swpCntNeeded = LastTranslationTable.Sweep_Count_p3p4_mp[1];
                    break;
                // NoPort and Port_None need no sweeps. Port_E, Port_F and unlisted ports also fall
                // through with 0.
                case MTEnum.PortNumberEnum.NoPort:
                case MTEnum.PortNumberEnum.Port_None:
                    swpCntNeeded = 0;
                    break;
                case MTEnum.PortNumberEnum.Port_E:
                    break;
                case MTEnum.PortNumberEnum.Port_F:
                    break;
                default:
                    break;
            }
            // In SPA multiple-sweep mode every sub-sweep repeats the port's sweeps. For example, 2
            // sweeps on Port1 with 3 sub-sweeps gives 6.
            if (this.IsInSPAMultipleSweeps)
            {
                int swpCntforMultipleFreqList = ((SpectrumAnalysis)this.CChannel.CurrentApplication.SpectrumAnalysisSetup).ClassicalModeSubSweeps.Count;
                return (int)(swpCntNeeded * swpCntforMultipleFreqList);
            }
            return (int)swpCntNeeded;
        }

        /// <summary>
        /// Returns the port after the given one, in the order Port1, Port2, Port3, Port4,
        /// Port_None. Any other input, including Port_None itself, yields Port1.
        /// </summary>
        private MTEnum.PortNumberEnum GetNextDrivingPort(MTEnum.PortNumberEnum port)
        {
            MTEnum.PortNumberEnum nextPort = MTEnum.PortNumberEnum.Port1;

            switch (port)
            {
                case MTEnum.PortNumberEnum.Port1:
                    nextPort = MTEnum.PortNumberEnum.Port2;
                    break;
                case MTEnum.PortNumberEnum.Port2:
                    nextPort = MTEnum.PortNumberEnum.Port3;
                    break;
                case MTEnum.PortNumberEnum.Port3:
                    nextPort = MTEnum.PortNumberEnum.Port4;
                    break;
                case MTEnum.PortNumberEnum.Port4:
                    nextPort = MTEnum.PortNumberEnum.Port_None;
                    break;
                default:
                    break;
            }

            return nextPort;
        }

        internal int DrivingPortSweepCount
        {
            get
            {
                return drivingPortSweepCount;
            }
            set
            {
                drivingPortSweepCount = value;
            }
        }

        /// <summary>
        /// Setting this property always adds exactly one to DrivingPortSweepCount, whatever value
        /// is assigned. It then runs the completion and port-advance check and resets both indices
        /// for the next sweep.
        /// </summary>
        public int SweepCount
        {

            get
            {
                return sweepCount;
            }
            set
            {
                sweepCount = value;
                DrivingPortSweepCount += 1;

                if (SystemControl.Instance.IsSimulationMode == false)
                {
                    // Simulation uses its own check, which advances driving ports only for
                    // digitizer applications.
                    UpdateSweepCount();
                }
                else
                {
                    UpdateSweepCountInSimulation();
                }
                // Assigning 0 through the StartIndex setter counts a sweep start and may raise
                // SweepRestartEvent. stopIndex is written directly, so assigning it cannot trigger
                // another end-of-sweep check.
                StartIndex = 0;
                stopIndex = 0;
            }
        }

        /// <summary>
        /// Resets the post-processing sweep counters and this scheduler's counters, empties the
        /// hardware queue for the channel, and clears the pending ClearDataBuffer action. It also
        /// marks the channel as out of sync with the DSP.
        /// </summary>
        public void ClearDataBuffers()
        {
            ChannelComponents.PostProcessingParam.SweepCount = 0;
            ChannelComponents.PostProcessingParam.FinalDataSweepCount = 0;
            InitializeSweepCount();
            HardwareAbstraction.HardwareAbstractionClass.Instance().ClearChannelQueue(
                chanNum);
            ActionClass.ActionFlag.SetOff(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ClearDataBuffer);
            ActionClass.ResetChannelInSyncWithDSP();
        }

        /// <summary>
        /// Decides, after each sweep, whether the cycle is done or the next driving port takes
        /// over. Example with ChSweepCountNeeded 4, Port1 needing 2 and Port2 needing 2: sweep 2
        /// moves to Port2 with its count reset, and sweep 4 reaches 4 and sets SweepCompleted.
        /// </summary>
        private void UpdateSweepCount()
        {
            if (sweepCount >= ChSweepCountNeeded)
            {
                // TMS drive returns here without setting SweepCompleted; the TMS Finish event ends
                // its sweep instead.
                if (IsInTMSDrive)
                    return;

                SweepCompleted = true;
            }
            else if (drivingPortSweepCount >= GetSweepCountNeededPerDrivingPort(drivingPort))
            {
                // Skips ports that need no sweeps. For example, from Port1 with Port2 needing 0
                // and Port3 needing 1, the loop stops at Port3. It ends at Port_None when no later
                // port needs sweeps.
                do
                {
                    drivingPort = GetNextDrivingPort(drivingPort);
                }
                while (drivingPort != MTEnum.PortNumberEnum.Port_None && GetSweepCountNeededPerDrivingPort(
                    drivingPort) == 0);

                drivingPortSweepCount = 0;
                startIndex = 0;
                stopIndex = 0;

            }
        }

        /// <summary>
        /// True for any TMS mode other than Off.
        /// </summary>
        public bool IsInTMSDrive
        {
            get
            {
                bool inTms = false;

                if (this.CChannel.TransmisionReflection.TrueModeStimulus.TMSMode != MTEnum.TMSState.Off)
                    inTms = true;

                return inTms;
            }
        }

        /// <summary>
        /// Requires the IMD view controller to exist as well as IMD view being on for this channel.
        /// </summary>
        public bool IsInIMDView
        {
            get
            {
                bool inIMD = false;

                if (SystemControl.Instance.IMDViewObjectCreated && this.CChannel.TransmisionReflection.IMDViewSetup.IsOn)
                    inIMD = true;

                return inIMD;
            }
        }

        /// <summary>
        /// Determined by the channel's application type. IsInSPAClassical and IsInSPAMultipleSweeps
        /// instead check that spectrum analysis is on and inspect the SPA setup.
        /// </summary>
        public bool IsInSPA
        {
            get
            {
                bool inSpa = false;

                if (SystemControl.Instance.SpectrumAnalysisObjectCreated && 
                    this.CChannel.ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.SpectrumAnalysis)
                    inSpa = true;

                return inSpa;
            }
        }

        public bool IsInSPAClassical
        {
            get
            {
                bool inSpaClassical = false;

                if (SystemControl.Instance.SpectrumAnalysisObjectCreated && 
                    this.CChannel.TransmisionReflection.SpectrumAnalysisIsOn &&
                    ((SpectrumAnalysis)this.CChannel.CurrentApplication.SpectrumAnalysisSetup).IsUsingClassicalDecimation)
                    inSpaClassical = true;

                return inSpaClassical;
            }
        }

        /// <summary>
        /// Requires the SPA objects to exist, spectrum analysis to be on, and the SPA setup to
        /// report that multiple sweeps are in use.
        /// </summary>
        public bool IsInSPAMultipleSweeps
        {
            get
            {
                bool inSpaMultipleSweeps = false;

                if (SystemControl.Instance.SpectrumAnalysisObjectCreated &&
                    this.CChannel.TransmisionReflection.SpectrumAnalysisIsOn &&
                    ((SpectrumAnalysis)this.CChannel.CurrentApplication.SpectrumAnalysisSetup).IsMultipleSweepInUse)
                    inSpaMultipleSweeps = true;

                return inSpaMultipleSweeps;
            }
        }

        /// <summary>
        /// Requires the pulse objects to exist and the channel's application type to be PulseApp.
        /// </summary>
        public bool IsInPulseApp
        {
            get
            {
                bool inPulse = false;

                if (SystemControl.Instance.PulseObjectCreated && this.CChannel.ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.PulseApp)
                    inPulse = true;

                return inPulse;
            }
        }

        /// <summary>
        /// Same completion rule as UpdateSweepCount, but the driving port advances only for
        /// digitizer applications. Other simulated sweeps stay on their port.
        /// </summary>
        private void UpdateSweepCountInSimulation()
        {
            if (sweepCount >= ChSweepCountNeeded)
            {
                if (IsInTMSDrive)
                    return;
                SweepCompleted = true;
            } 
            else if (IsInDigitizerApp && drivingPortSweepCount >= GetSweepCountNeededPerDrivingPort(drivingPort) )
            {
                do
                {
                    drivingPort = GetNextDrivingPort(drivingPort);
                }
                while (drivingPort != MTEnum.PortNumberEnum.Port_None && GetSweepCountNeededPerDrivingPort(
                    drivingPort) == 0);

                drivingPortSweepCount = 0;
                startIndex = 0;
                stopIndex = 0;
            }
        }

        public int TotalNumPoints
        {
            get
            {
                return totalNumPoints;
            }
            set
            {
                totalNumPoints = value;
            }

        }

        /// <summary>
        /// Value that StopIndex must reach to end a sweep. A normal sweep with 201 display points
        /// needs 200, the last index. PC point-by-point needs 201, because both indices advance by
        /// one per point starting from 0.
        /// </summary>
        private int PointsNeededInSweep
        {
            get
            {
                if (IsInDigitizerApp)
                {
                    // A digitizer in PipByPip processing with Outside sync type ends its sweep
                    // after a single point.
                    if (this.accessPt.ActiveDigitzerSetup.ProcessingMode ==
                        MTEnum.DigitizerProcessingMode.PipByPip && this.accessPt.ActiveDigitzerSetup.SyncType ==
                        MTEnum.PulseSyncType.Outside)                    
                        return 1;

                    return ApplicationNumPoints;
                }
                else if (IsInSPA)
                {
                    ApplySpectrumAnalysis axs = (ApplySpectrumAnalysis)this.ChannelComponents.SpectrumAnalysisSetup;

                    // When sub-sweeps exist and zero span is off, the point count comes from the
                    // current sub-sweep in multiple-sweep mode and from the first sub-sweep
                    // otherwise.
                    if (axs.ClassicalModeSubSweeps.Count > 0 && //eliminate measurement mode
                        axs.FrequencyControl.IsZeroSpanOn == false)
                    {
                        if (axs.IsMultipleSweepInUse)
                        {
                            return axs.ClassicalModeSubSweeps[spaSwpCnt].TotalFreqPoints - 1;
                        }
                        return axs.ClassicalModeSubSweeps[0].TotalFreqPoints - 1;

                    }
                    return ApplicationNumPoints - 1;
                }
                else if (IsInPCCtrlPtByPt)
                {
                    return ApplicationNumPoints;
                }

                return ApplicationNumPoints - 1;
            }
        }

        public int NumStartIndex0
        {
            get { return numStartIndex0; }
            // Once more than four sweep starts have been counted while synchronisation is being
            // checked, display synchronisation switches on and the check is disarmed. Disarming
            // resets the counter to 0.
            set
            {

                numStartIndex0 = value;

                if (value > 4 && synchronizeDisplay == false && CheckSynchronized == true)
                {
                    SynchronizeDisplay = true;
                    CheckSynchronized = false;
                }
            }
        }

        /// <summary>
        /// Every assignment of 0 counts as a sweep start, even when the index is already 0.
        /// </summary>
        public int StartIndex
        {
            get
            {
                return startIndex;
            }
            set
            {

                startIndex = value;
                if (startIndex == 0)
                {
                    NumStartIndex0 += 1;
                    if (SynchronizeDisplay == true)
                    {
                        if (SweepRestartEvent != null)
                            SweepRestartEvent(this, new EventArgs());
                    }
                }
            }

        }

        /// <summary>
        /// End-of-sweep test used only in CW mode sweeps. Outside CW mode it compares the
        /// post-processing StopIndex with the last display point.
        /// </summary>
        private bool CheckIfEndSweep()
        {
            bool endSweep = false;
            IIApplicationAccessPoint iiApplicationAccessPoint = (IIApplicationAccessPoint)ChannelComponents;
            
            if (iiApplicationAccessPoint.ApplicationConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.CWModeSweep)
            {
                //CW SWEEP
                if (iiApplicationAccessPoint.RcvrCalModule.InRcvrCalState)
                {
                    // check stop index against Datapoints in Cw Mode Sweep During RcvrCal
                    if (iiApplicationAccessPoint.PostProcessingParam.StopIndex == this.ActionClass.Datapoints - 1)
                        endSweep = true;
                }
                else // Normal CW Mode Sweep
                {
                    // Only the first PostProcessingParam.DisplayNumPoints are taken into account to determine the sweep end.
                    if (this.StopIndex == this.ActionClass.Datapoints - 1 
                        && (long)pwrSwpFreqIndex == iiApplicationAccessPoint.PostProcessingParam.DisplayNumPoints - 1)                 
                    {
                        // For example, with 10 datapoints and 5 display points, the sweep ends
                        // when StopIndex is 9 and the power-sweep frequency index is 4.
                        endSweep = true;
                    }
                }
            } 
            else 
            //NORMAL SWEEP
            {
                if (iiApplicationAccessPoint.PostProcessingParam.StopIndex == 
                    iiApplicationAccessPoint.PostProcessingParam.DisplayNumPoints - 1)
                    endSweep = true;
            }
            return endSweep;
        }

        /// <summary>
        /// Storing a stop index can complete a sweep. Outside CW mode the index is clamped to
        /// PointsNeededInSweep; for example, 250 reported against 200 needed stores 200 and counts
        /// one sweep.
        /// </summary>
        public int StopIndex
        {
            get
            {
                return stopIndex;
            }
            set
            {
                stopIndex = value;

                if (this.ChannelComponents.ActiveSweepType != MTEnum.SweepTypeEnum.CWModeSweep)
                {
                    int numPtsNeeded = this.PointsNeededInSweep;
                    if (stopIndex >= numPtsNeeded)
                    {
                        stopIndex = numPtsNeeded;

                        // The SweepCount setter may set SweepCompleted, advance the driving port
                        // and reset both indices before EndOfSweepEvent is raised.
                        SweepCount += 1;
                        if (EndOfSweepEvent != null)
                            EndOfSweepEvent(this, new EventArgs());
                    }
                }
                else if (CheckIfEndSweep())
                {
                    SweepCount += 1;
                    if (EndOfSweepEvent != null)
                        EndOfSweepEvent(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Reads the display point count from the post-processing parameters on every access.
        /// </summary>
        private int ApplicationNumPoints
        {
            get
            {
                return accessPt.PostProcessingParam.DisplayNumPoints;
            }
            set
            {
                applicationNumPoints = value;
            }
        }

        /// <summary>
        /// False when the channel object is missing. Otherwise it asks HelperFunctions whether the
        /// application type uses the IF digitizer.
        /// </summary>
        public bool IsInDigitizerApp
        {
            get
            {
                bool ctrlByDigitizerApp = false;

                if (this.CChannel != null && HelperFunctions.IsApplicationUsingIFDigitizer(
                    CChannel.ApplicationMeasurementType))
                    ctrlByDigitizerApp = true;

                return ctrlByDigitizerApp;
            }
        }

        /// <summary>
        /// False when the channel object is missing. Otherwise it reflects the channel's
        /// IsPCControlPointByPoint flag.
        /// </summary>
        public bool IsInPCCtrlPtByPt
        {
            get
            {
                bool ctrlByDigitizerApp = false;

                if (this.CChannel != null && CChannel.IsPCControlPointByPoint)
                    ctrlByDigitizerApp = true;

                return ctrlByDigitizerApp;
            }
        }

        public MTEnum.PortNumberEnum CurrentDrivingPort
        {
            get { return drivingPort; }
            set
            {
                drivingPort = value;
            }
        }

        /// <summary>
        /// Changing the value from false to true raises SynchronizeDisplayEvent. Setting the same
        /// value again, or setting false, raises nothing.
        /// </summary>
        public bool SynchronizeDisplay
        {
            get { return synchronizeDisplay; }
            set
            {
                if (value != synchronizeDisplay)
                {
                    synchronizeDisplay = value;
                    if (value == true)
                        if (SynchronizeDisplayEvent != null)
                            SynchronizeDisplayEvent(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Sweeps needed per cycle, taken from the post-processing parameters. Simulation forces 4
        /// except for digitizer, IMD and SPA. SPA multiple sweeps multiply by the sub-sweep count;
        /// for example, 2 with 3 sub-sweeps gives 6.
        /// </summary>
        public int ChSweepCountNeeded
        {
            get
            {
                int swpCntNeeded = accessPt.PostProcessingParam.ChSweepCountNeeded;

                if(IsInDigitizerApp == false && IsInIMDView == false && IsInSPA == false &&
                    SystemControl.Instance.IsSimulationMode)
                    swpCntNeeded = 4;

                if (this.IsInSPAMultipleSweeps)
                {
                    swpCntNeeded = swpCntNeeded * ((SpectrumAnalysis)this.CChannel.CurrentApplication.SpectrumAnalysisSetup).ClassicalModeSubSweeps.Count;
                }
                
                return swpCntNeeded;
            }
            set { sweepCountNeeded = value; }
        }

        /// <summary>
        /// Clearing the flag also resets the sweep-start counter, so a later re-arm counts from
        /// zero.
        /// </summary>
        public bool CheckSynchronized
        {
            get { return checkSynchronizeFlag; }
            set
            {
                checkSynchronizeFlag = value;
                if (value == false)
                    numStartIndex0 = 0;
            }
        }

        public bool ChannelInSyncWithDSP
        {
            get
            {
                return channelInSyncWithDSP;
            }
            set
            {
                channelInSyncWithDSP = value;
            }
        }
        public object SynchObject
        {
            get
            {
                return synchObject;
            }
        }

        /// <summary>
        /// A plain setter with no side effects, unlike SweepCompleted. The Execute loop, the hold
        /// logic and the IMD and SPA checks read it on every pass.
        /// </summary>
        public MTEnum.HoldFunctionEnum HoldState
        {
            get { return holdFunc; }
            set
            {
                holdFunc = value;
            }
        }

        public MTEnum.HoldContinueState LastPulseHoldContinueState
        {
            get { return lastPulseHoldContinueState; }
            set { lastPulseHoldContinueState = value; }
        }

        public DspConst.HOLD_FUNCTION DspHoldFunc
        {
            get { return dspHoldFunc; }
            set { dspHoldFunc = value; }
        }

        public DspConst.UNHOLD_FUNCTION DspUnHoldFunc
        {
            get { return dspUnHoldFunc; }
            set { dspUnHoldFunc = value; }
        }

        /// <summary>
        /// Looked up in the global channel collection on every access, so callers always see the
        /// current channel object.
        /// </summary>
        private IChannel CChannel
        {
            get { return SystemControl.Instance.ChannelCollection[chanNum]; }
        }

        /// <summary>
        /// The active application's action object for this channel, fetched on each access.
        /// </summary>
        private IIActionClass ActionClass
        {
            get { return ActionsCollection.Instance[chanNum].ActiveAppActionObj; }
           
        }

        /// <summary>
        /// Sends the hold mode that matches the current hold state and clears SendHoldFunction. In
        /// Hold with a digitizer application nothing is sent and the flag stays set. Hold states
        /// other than Hold and UnHold also leave it set.
        /// </summary>
        private void SendHoldFunc()
        {
            if (HoldState == MTEnum.HoldFunctionEnum.Hold)
            {
                if (IsInDigitizerApp == false)
                {
                    if (IsInIMDView)
                    {
                        // IMD view holds with MANUAL_HOLD; other non-digitizer applications use
                        // PC_CONTROL_HOLD.
                        DspChannelToUse.Execute.Hold(DspConst.HOLD_FUNCTION.MANUAL_HOLD);
                    }
                    else
                    {
                        DspChannelToUse.Execute.Hold(DspConst.HOLD_FUNCTION.PC_CONTROL_HOLD);
                    }
                    ActionNeeded.SetOff(PcControllerActionBitField.ActionFlag.SendHoldFunction);
                }
            }
            else if (HoldState == MTEnum.HoldFunctionEnum.UnHold)
            {
                // In the UnHold state this branch also sends MANUAL_HOLD, and it stops the SPA
                // indicator.
                DspChannelToUse.Execute.Hold(DspConst.HOLD_FUNCTION.MANUAL_HOLD);
                ActionNeeded.SetOff(PcControllerActionBitField.ActionFlag.SendHoldFunction);

                this.ClearSPAProcessingIndicator();
            }
        }

        /// <summary>
        /// Sends the configured unhold mode and clears SendUnHoldFunction.
        /// </summary>
        private void SendUnHoldFunc()
        {
            DspChannelToUse.Execute.UnHold(dspUnHoldFunc);
            ActionNeeded.SetOff(PcControllerActionBitField.ActionFlag.SendUnHoldFunction);
        }

        /// <summary>
        /// Starts a manual measurement. In SPA, the first start after a frequency-table calculation
        /// also removes the "calculating" message, once.
        /// </summary>
        private void SendStartSweep()
        {
            DspChannelToUse.Execute.Start(DspConst.START_FUNCTION.MANUAL_MEASURE);

            if (this.IsInSPA && this.NeedToClearFreqTableMessage)
            {
                this.ActionClass.StopFreqTableCalculationMessage();
                this.NeedToClearFreqTableMessage = false;
            }
        }

        /// <summary>
        /// Builds the flatness power-calibration table for the port in StartFunction. A Port value
        /// of 999 selects the AuxPort entry. Any exception is logged and rethrown.
        /// </summary>
        protected DspConst.FLAT_PWR_CAL_CONFIG GetFlatPowerCalConfig(HwCalStartFunction StartFunction)
        {
            DspConst.FLAT_PWR_CAL_CONFIG PwrCalConfig = new DspConst.FLAT_PWR_CAL_CONFIG();
            FlatTestPortCalibration flatPortCal = null;

            if (StartFunction.Port == 999)
            {
                flatPortCal =
                    (FlatTestPortCalibration)
                    ((TransmisionReflection)SystemControl.Instance.ChannelCollection[
                    StartFunction.ChannelEnum].TransmisionReflection).LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.AuxPort].FlatTestPort;
            }
            else //Usual Port
            {
                flatPortCal =
                    (FlatTestPortCalibration)
                    ((TransmisionReflection)SystemControl.Instance.ChannelCollection[
                    StartFunction.ChannelEnum].TransmisionReflection).LinearFrequencySweep.PortPowerCollection[(MTEnum.PortNumberEnum)StartFunction.Port].FlatTestPort;
            }

            try
            {
                // The table arrays have a fixed capacity of 25002 entries. A list longer than that
                // makes the copy throw, and the catch block logs the exception and rethrows it.
                PwrCalConfig.dataPoint = (uint)flatPortCal.InterpolatedPulseOffsetList.Count;
                PwrCalConfig.pwr_offset_tbl = new float[25002];
                PwrCalConfig.freq = new double[25002];

                for (int i = 0; i < flatPortCal.InterpolatedPulseOffsetList.Count; i++)
                {
                    PwrCalConfig.pwr_offset_tbl[i] = flatPortCal.InterpolatedPulseOffsetList[i];
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetFlatPowerCalConfig : " + e.Message);
                throw;
            }

            return PwrCalConfig;
        }
        /// <summary>
        /// External-ALC version of the flatness table. It copies the interpolated DAC list and
        /// casts the port directly, with no AuxPort case.
        /// </summary>
        private DspConst.EXT_ALC_FLAT_PWR_CAL_CONFIG GetExtAlcFlatPowerCalConfig(HwCalStartFunction StartFunction)
        {
            DspConst.EXT_ALC_FLAT_PWR_CAL_CONFIG PwrCalConfig = new DspConst.EXT_ALC_FLAT_PWR_CAL_CONFIG();
            FlatTestPortCalibration flatPortCal;
            flatPortCal =
                (FlatTestPortCalibration)
                ((TransmisionReflection)SystemControl.Instance.ChannelCollection[
                StartFunction.ChannelEnum].TransmisionReflection).LinearFrequencySweep.PortPowerCollection[(MTEnum.PortNumberEnum)StartFunction.Port].FlatTestPort;

            try
            {
                PwrCalConfig.dataPoint = (uint)flatPortCal.InterpolatedPulseDACList.Count;
                PwrCalConfig.dac_table = new uint[25002];
                PwrCalConfig.freq = new double[25002];

                for (int i = 0; i < flatPortCal.InterpolatedPulseDACList.Count; i++)
                {
                    PwrCalConfig.dac_table[i] = flatPortCal.InterpolatedPulseDACList[i];
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetExtAlcFlatPowerCalConfig : " + e.Message);
                throw;
            }

            return PwrCalConfig;
        }

        /// <summary>
        /// Builds the linear power-sweep calibration table with a single frequency point. A Port
        /// value of 999 selects the AuxPort entry.
        /// </summary>
        private DspConst.LINEAR_CAL_CONFIG GetLinearPowerCalConfig(HwCalStartFunction StartFunction)
        {
            DspConst.LINEAR_CAL_CONFIG PwrCalConfig = new DspConst.LINEAR_CAL_CONFIG();
            LinearPowerCal linearPortCal = null;

            if (StartFunction.Port == 999)
            {
                linearPortCal =
                    (LinearPowerCal)
                    ((TransmisionReflection)SystemControl.Instance.ChannelCollection[
                    StartFunction.ChannelEnum].TransmisionReflection).LinearPowerSweep.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.AuxPort].LinearPowerCal;

            }
            else
            {
                linearPortCal =
                    (LinearPowerCal)
                    ((TransmisionReflection)SystemControl.Instance.ChannelCollection[
                    StartFunction.ChannelEnum].TransmisionReflection).LinearPowerSweep.PowerSweepPortPowerCollection[(MTEnum.PortNumberEnum)StartFunction.Port].LinearPowerCal;
            }

            try
            {
                PwrCalConfig.numFreqPts = 1;
                PwrCalConfig.power_Pts = linearPortCal.InterpolatedPulseOffsetList.Count;
                // The table is sized for the maximum frequency count times the maximum power
                // count, but only the first power_Pts entries are filled.
                PwrCalConfig.pwr_offset_tbl = new float[DspConst.GetMaxPwrSwpCalFreqPts()*DspConst.GetMaxPwrSwpCalPwrPts()];
                PwrCalConfig.datafreq = new double[DspConst.GetMaxPwrSwpCalFreqPts()];

                for (int i = 0; i < linearPortCal.InterpolatedPulseOffsetList.Count; i++)
                {
                    PwrCalConfig.pwr_offset_tbl[i] = linearPortCal.InterpolatedPulseOffsetList[i];
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetLinearPowerCalConfig : " + e.Message);
                throw;
            }

            return PwrCalConfig;
        }
        /// <summary>
        /// External-ALC version of the linear power-sweep table; it copies the interpolated DAC
        /// values.
        /// </summary>
        protected DspConst.EXT_ALC_LINEAR_CAL_CONFIG GetExtAlcLinearPowerCalConfig(HwCalStartFunction StartFunction)
        {
            DspConst.EXT_ALC_LINEAR_CAL_CONFIG PwrCalConfig = new DspConst.EXT_ALC_LINEAR_CAL_CONFIG();
            LinearPowerCal linearPortCal;

            linearPortCal =
                (LinearPowerCal)
                ((TransmisionReflection)SystemControl.Instance.ChannelCollection[
                StartFunction.ChannelEnum].TransmisionReflection).LinearPowerSweep.PowerSweepPortPowerCollection[(MTEnum.PortNumberEnum)StartFunction.Port].LinearPowerCal;

            try
            {

                PwrCalConfig.power_Pts = linearPortCal.InterpolatedPulseDACList.Count;
                PwrCalConfig.dac_table = new uint[DspConst.GetMaxPwrSwpCalFreqPts()*DspConst.GetMaxPwrSwpCalPwrPts()];
                PwrCalConfig.datafreq = new double[DspConst.GetMaxPwrSwpCalFreqPts()];

                for (int i = 0; i < linearPortCal.InterpolatedPulseDACList.Count; i++)
                {
                    PwrCalConfig.dac_table[i] = linearPortCal.InterpolatedPulseDACList[i];
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetExtAlcLinearPowerCalConfig : " + e.Message);
                throw;
            }

            return PwrCalConfig;
        }

        /// <summary>
        /// Returns true when the calibration list for portNum is non-null and non-empty. External
        /// ALC checks DAC lists and other inputs check offset lists. Power-sweep modes use the
        /// linear power-sweep collection and other sweeps use the flat test port collection.
        /// </summary>
        private bool OffsetListExist(IIApplicationAccessPoint accessPt, MTEnum.PortNumberEnum portNum)
        {
            if (SystemControl.Instance.ChannelCollection[chanNum].ALCInput == MTEnum.ALCInput.ExternalALC)
            {
                if (accessPt.ApplicationConfiguration.IsPowerSweepMode || accessPt.ApplicationConfiguration.IsPowerSweepSweptFreq)
                {
                    if (ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[portNum].LinearPowerCal.InterpolatedPulseDACList != null &&
                         ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[portNum].LinearPowerCal.InterpolatedPulseDACList.Count != 0)
                    {
                        return true;
                    }
                }
                else if (ChannelComponents.LinearFrequencySweep.PortPowerCollection[portNum].FlatTestPort.InterpolatedPulseDACList != null &&
                         ChannelComponents.LinearFrequencySweep.PortPowerCollection[portNum].FlatTestPort.InterpolatedPulseDACList.Count != 0)
                {
                    return true;
                }
            }
            else
            {
                if (accessPt.ApplicationConfiguration.IsPowerSweepMode || accessPt.ApplicationConfiguration.IsPowerSweepSweptFreq)
                {
                    if (ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[portNum].LinearPowerCal.InterpolatedPulseOffsetList != null &&
                        ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection[portNum].LinearPowerCal.InterpolatedPulseOffsetList.Count != 0)
                    {
                        return true;
                    }
                }
                else if (ChannelComponents.LinearFrequencySweep.PortPowerCollection[portNum].FlatTestPort.InterpolatedPulseOffsetList != null &&
                         ChannelComponents.LinearFrequencySweep.PortPowerCollection[portNum].FlatTestPort.InterpolatedPulseOffsetList.Count != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Stops the sweep and then sends one power-calibration table for every port that has a
        /// list: linear tables in power sweep, flatness tables otherwise. Simulation sends nothing.
        /// </summary>
        internal void SendAxList()
        {
            if (!SystemControl.Instance.IsSimulationMode)
            {
                SendStopSweep();
                IIApplicationAccessPoint iiApplicationAccessPoint = (IIApplicationAccessPoint)ChannelComponents;
                // One HwCalStartFunction is reused for every port. Each send overwrites its Port
                // and ChannelEnum fields before building the table.
                HwCalStartFunction StartFunction = new HwCalStartFunction();

                if (iiApplicationAccessPoint.ApplicationConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                {
                    // The loop index is cast straight to PortNumberEnum, so it walks the enum
                    // values 0 up to MaxPortsAvailableWithExtTestSetIntVal minus 1.
                    for (int i = 0; i < SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal; i++)
                    {
                        if (OffsetListExist(iiApplicationAccessPoint, (MTEnum.PortNumberEnum)i))
                        {
                            SendLinearPowerCalConfig(StartFunction, i);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < SystemControl.Instance.Configuration.MaxPortsAvailableWithExtTestSetIntVal; i++)
                    {
                        if (OffsetListExist(iiApplicationAccessPoint, (MTEnum.PortNumberEnum)i))
                        {
                            SendFlatnessPowerCalConfig(StartFunction, i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Single-port version of SendAxList. It stops the sweep and sends only the driving port's
        /// table, if that port has a list.
        /// </summary>
        internal void SendAxList(MTEnum.PortNumberEnum drivingPort)
        {
            if (!SystemControl.Instance.IsSimulationMode)
            {
                SendStopSweep();
                IIApplicationAccessPoint iiApplicationAccessPoint = (IIApplicationAccessPoint)ChannelComponents;
                HwCalStartFunction StartFunction = new HwCalStartFunction();
                if (iiApplicationAccessPoint.ApplicationConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                {
                    if (OffsetListExist(iiApplicationAccessPoint, drivingPort))
                    {
                        SendLinearPowerCalConfig(StartFunction, (int)drivingPort);
                    }
                }
                else
                {
                    if (OffsetListExist(iiApplicationAccessPoint, drivingPort))
                    {
                        SendFlatnessPowerCalConfig(StartFunction, (int)drivingPort);
                    }
                }
            }
        }

        /// <summary>
        /// Loads one port's flatness table into the DSP. It records the combiner-cal flag on the
        /// global ActionClass StartFunction, not on the local argument.
        /// </summary>
        private void SendFlatnessPowerCalConfig(HwCalStartFunction StartFunction, int drivingPort)
        {
            FlatTestPortCalibration flatCal = (FlatTestPortCalibration)((PortPowerCollection)SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication.LinearFrequencySweep.PortPowerCollection).PortPowers[drivingPort].FlatTestPort;            
            StartFunction.Port = drivingPort;
            SystemControl.Instance.ActionClass.StartFunction.IsCombinerCal = flatCal.IsCombinerCal;
            StartFunction.ChannelEnum = (int)chanNum;
            uint combinerMatchIndex = uint.MaxValue; // This is the no combiner match present index
            // Point-by-point leveling or CW mode passes the calibration's PointByPointIndex in
            // place of uint.MaxValue.
            if (this.ChannelComponents.PulseSetup.LevelingMode == MTEnum.PulseLevelingMode.PointByPoint || this.CChannel.CurrentApplication.LinearFrequencySweep.CwMode.IsCwOn)
            {
                combinerMatchIndex = flatCal.PointByPointIndex;
            }

            if (SystemControl.Instance.ChannelCollection[chanNum].ALCInput == MTEnum.ALCInput.ExternalALC)
            {
                DspConst.EXT_ALC_FLAT_PWR_CAL_CONFIG PwrCalConfig = new DspConst.EXT_ALC_FLAT_PWR_CAL_CONFIG();
                PwrCalConfig = GetExtAlcFlatPowerCalConfig(StartFunction);
                DspChannelToUse.Config.ExtAlcFlatPowerCalConfig(PwrCalConfig, StartFunction.DSPPort, StartFunction.DSPChannel, 1, combinerMatchIndex);
            }
            else
            {
                DspConst.FLAT_PWR_CAL_CONFIG PwrCalConfig = new DspConst.FLAT_PWR_CAL_CONFIG();
                PwrCalConfig = GetFlatPowerCalConfig(StartFunction);
                if (flatCal.IsCombinerCal)
                {
                    // The combiner port is converted only after the table has been built, so the
                    // table is read for the logical port while the DSP receives the converted
                    // port. The external-ALC branch does no conversion.
                    StartFunction.Port = (int)SystemControl.Instance.Configuration.ConvertCombinerPortToDSPPort((MTEnum.PortNumberEnum)drivingPort);
                }
                DspChannelToUse.Config.FlatPowerCalConfig(PwrCalConfig, StartFunction.DSPPort, StartFunction.DSPChannel, 1, combinerMatchIndex);
            }
        }
        /// <summary>
        /// Linear power-sweep counterpart of SendFlatnessPowerCalConfig, with the same
        /// combiner-index and port-conversion rules.
        /// </summary>
        private void SendLinearPowerCalConfig(HwCalStartFunction StartFunction, int drivingPort)
        {
            ILinearPowerCalibration linearCal = null;
            linearCal = (LinearPowerCal)((TransmisionReflection)SystemControl.Instance.ChannelCollection[ChanNum].TransmisionReflection).LinearPowerSweep.PowerSweepPortPowerCollection[(MTEnum.PortNumberEnum)drivingPort].LinearPowerCal;
            SystemControl.Instance.ActionClass.StartFunction.IsCombinerCal = linearCal.IsCombinerCal;
            StartFunction.ChannelEnum = (int)chanNum;
            StartFunction.Port = drivingPort;
            uint combinerMatchIndex = uint.MaxValue; // This is the no combiner match present index
            if (this.ChannelComponents.PulseSetup.LevelingMode == MTEnum.PulseLevelingMode.PointByPoint || this.CChannel.CurrentApplication.LinearFrequencySweep.CwMode.IsCwOn)
            {
                combinerMatchIndex = ((LinearPowerCal)linearCal).PointByPointIndex;
            }
            if (SystemControl.Instance.ChannelCollection[chanNum].ALCInput == MTEnum.ALCInput.ExternalALC)
            {
                DspConst.EXT_ALC_LINEAR_CAL_CONFIG PwrCalConfig = new DspConst.EXT_ALC_LINEAR_CAL_CONFIG();
                PwrCalConfig = GetExtAlcLinearPowerCalConfig(StartFunction);
                DspChannelToUse.Config.ExtAlcLinearPowerCalConfig(PwrCalConfig, StartFunction.DSPPort, StartFunction.DSPChannel, 1, combinerMatchIndex);
            }
            else
            {
                DspConst.LINEAR_CAL_CONFIG PwrCalConfig = new DspConst.LINEAR_CAL_CONFIG();
                PwrCalConfig = GetLinearPowerCalConfig(StartFunction);
                if (linearCal.IsCombinerCal)
                {
                    StartFunction.Port = (int)SystemControl.Instance.Configuration.ConvertCombinerPortToDSPPort((MTEnum.PortNumberEnum)drivingPort);
                }
                DspChannelToUse.Config.LinearPowerCalConfig(PwrCalConfig, StartFunction.DSPPort, StartFunction.DSPChannel, 1, combinerMatchIndex);
            }
        }

        /// <summary>
        /// Sends the configured unhold mode directly, without touching ActionNeeded. Execute uses
        /// it on the first IMD sweep while the channel is in Hold.
        /// </summary>
        public void SendIMDUnHold()
        {
            DspChannelToUse.Execute.UnHold(dspUnHoldFunc);
        }

        /// <summary>
        /// Sends MANUAL_HOLD directly, without touching ActionNeeded.
        /// </summary>
        public void SendIMDHold()
        {
            DspChannelToUse.Execute.Hold(DspConst.HOLD_FUNCTION.MANUAL_HOLD);
        }

        private void SendTrigger()
        {
            DspChannelToUse.Execute.Trigger();
        }

        /// <summary>
        /// Resends the system measurement configuration from ActionHelper with only the trigger
        /// mode replaced. Modes not listed keep the trigger mode ActionHelper provided.
        /// </summary>
        private void SendSysMeasConfig(MTEnum.TriggerMode triggerMode)
        {
            DspConst.SYSTEM_MEAS_CONFIG SysMeasConf = ActionHelper.GetSystemMeasConfig();

            switch (triggerMode)
            {
                case MTEnum.TriggerMode.Continuous:
                    SysMeasConf.TriggerMode = DspConst.TRIGGER_MODE.CONTINUOUS;
                    break;
                case MTEnum.TriggerMode.External:
                    SysMeasConf.TriggerMode = DspConst.TRIGGER_MODE.EXTERNAL;
                    break;
                case MTEnum.TriggerMode.Manual:
                    SysMeasConf.TriggerMode = DspConst.TRIGGER_MODE.INT_TRIG_MANUAL;
                    break;
                case MTEnum.TriggerMode.Gpib:
                    SysMeasConf.TriggerMode = DspConst.TRIGGER_MODE.GPIB_TRIG;
                    break;

            }

            DspChannelToUse.Config.SystemMeasurement(SysMeasConf, RootFactory.SystemFreqRefInHz);
        }

        /// <summary>
        /// Stops the sweep with STOP_IF_NOT_STOPPED_DATA_INVALID.
        /// </summary>
        private void SendStopSweep()
        {
            DspConst.STOP_FUNCTION function = DspConst.STOP_FUNCTION.STOP_IF_NOT_STOPPED_DATA_INVALID;
            DspChannelToUse.Execute.Stop(function);
        }

        /// <summary>
        /// Fetched from the hardware abstraction by channel number on every access.
        /// </summary>
        internal IDspChannel DspChannelToUse
        {
            get
            {
                return HardwareAbstraction.HardwareAbstractionClass.Instance().DspChannelCollection.GetChannel(
                      (int)ChanNum);
            }
        }

        /// <summary>
        /// Row width of the translation table: entries are addressed as port value times 16 plus
        /// the sweep number.
        /// </summary>
        private int MaxSweeps
        {
            get
            {
                return 16;
            }
        }

        /// <summary>
        /// Chooses the first port whose translation-table sweep count is non-zero and zeroes both
        /// counters. For example, counts of 0 for Port1 and 2 for Port2 give Port2.
        /// </summary>
        private void InitializeDrivingPortAndSweepCount()
        {
            drivingPort = MTEnum.PortNumberEnum.Port1;

            // A null Sweep_Count leaves Port1. Port3 and Port4 are considered only when the
            // external ports test set is on.
            if (LastTranslationTable.Sweep_Count != null && LastTranslationTable.Sweep_Count[0] == 0)
            {
                drivingPort = MTEnum.PortNumberEnum.Port2;
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    if (LastTranslationTable.Sweep_Count[1] == 0)
                    {
                        drivingPort = MTEnum.PortNumberEnum.Port3;
                        if (LastTranslationTable.Sweep_Count_p3p4_mp[0] == 0)
                        {
                            drivingPort = MTEnum.PortNumberEnum.Port4;
                        }
                    }
                }
            }

            sweepCount = 0;
            drivingPortSweepCount = 0;
        }

        /// <summary>
        /// Follow-up after an IMD sweep finishes. A channel in Hold queues the hold command, moves
        /// to UnHold and sends the command at once; with HoldState now UnHold, SendHoldFunc sends
        /// MANUAL_HOLD.
        /// </summary>
        public void CheckIMDViewAdditionalCmdNeeded()
        {
            if (sweepCompleted)
            {
                if (this.holdFunc == MTEnum.HoldFunctionEnum.Hold)
                {
                    // Unholds the buffer after two level sweep for single trigger mode

                    sweepCompleted = false;
                    // The flag is raised before holdFunc changes so that CheckNeededAction acts on
                    // it in the new UnHold state.
                    ActionNeeded.SetOn(PcControllerActionBitField.ActionFlag.SendHoldFunction);
                    holdFunc = MTEnum.HoldFunctionEnum.UnHold;
                    CheckNeededAction();
                }

                if (this.GetIMDView().SweepMode == MTEnum.IMDSweepModeEnum.SingleTrig)
                {
                    // Restores the external trigger mode that Execute replaced with continuous to
                    // produce a single faked trigger.
                    if (fakeExtTrigger)
                    {
                        fakeExtTrigger = false;
                        SendSysMeasConfig(MTEnum.TriggerMode.External);
                        IMDDisplayMessage.FakeExtTrigger = false;
                    }
                    
                    // When the manual or GPIB trigger type is the external sweep trigger, clearing
                    // TriggerIMDStarted makes the next IMD sweep wait for a fresh trigger.
                    if (IsTriggerActionNeeded(MTEnum.TriggerType.ExternalSweepTrigger))
                    {
                        SystemControl.Instance.Trigger.TriggerIMDStarted = false;
                    }
                }
            }
        }

        /// <summary>
        /// Prepares a new measurement cycle. Because readyForNextPointTrigger is static, this
        /// resets it for every channel. sweepCompleted is written directly, so none of the
        /// end-of-sweep actions run.
        /// </summary>
        public void SetInitialAction(bool sendPulseConfig)
        {
            readyForNextPointTrigger = false;
            this.ProgStep = PulseProgStep.ProgramWait;
            sweepCompleted = false;
            startIndex = 0;
            stopIndex = 0;

            InitializeDrivingPortAndSweepCount();

            // Pulse applications hand the whole start-up to the pulse scheduler and skip the hold
            // and start logic below.
            if (this.PulseChannelSchedular != null)
            {
                ((PulseChannelSchedular)this.PulseChannelSchedular).SetInitialAction(sendPulseConfig);
            }
            else
            {
                // TMS drive and UnHold never start a sweep here. In Hold, pending flags are
                // flushed instead, and IMD view skips the start because it sweeps continuously.
                if (this.HoldState != MTEnum.HoldFunctionEnum.UnHold && !IsInTMSDrive)
                {
                    if (this.HoldState == MTEnum.HoldFunctionEnum.Hold)
                    {
                        // Clear all the above commands when receiving error message and if the system is in hold state
                        CheckNeededAction();
                    }
                    else if (!IsInIMDView)// IMD View sweeps continuously
                    {
                        SendStartSweep();
                    }
                }
                // Runs in every non-pulse case. In Hold this is the second flush, which finds no
                // flags left after the first one.
                CheckNeededAction();
            }

            // Simulation restarts the simulated sweep for this channel. The timer-driven sweep is
            // started only for non-digitizer applications.
            if (SystemControl.Instance.IsSimulationMode)
            {
                HardwareAbstraction.HardwareAbstractionClass.Instance().StopSweep((int)ChanNum);
                SystemControl.Instance.HamClass.HamFactory.GetDifClass().SetChannelIndex((int)ChanNum);
                if (IsInDigitizerApp == false)
                {
                    SystemControl.Instance.HamClass.HamFactory.GetDifClass().AllowTimerEnabled(true);
                    HardwareAbstraction.HardwareAbstractionClass.Instance().StartSweep((int)ChanNum);
                }
            }
        }

        /// <summary>
        /// True for every hold state except UnHold.
        /// </summary>
        private bool IsSweeping
        {
            get
            {
                bool sweeping = true;

                if (this.HoldState == MTEnum.HoldFunctionEnum.UnHold)
                {
                    sweeping = false;
                }
                return sweeping;
            }
        }

        /// <summary>
        /// Stops the IMD progress timer only when it is running, then blanks the information
        /// message on the display.
        /// </summary>
        public void StopSendingIMDDisplayMessage()
        {
            if (this.imdDisplayMessage.IMDDisplayMessageTimerON == true)
            {
                imdDisplayMessage.IMDDisplayMessageTimerStop = true;
                imdDisplayMessage.StopIMDDisplayMessageTimer();
                BlankInfoMessageOnDisplay();
            }
        }

        /// <summary>
        /// Blocking loop for one measurement cycle. It returns when the sweep completes, the
        /// scheduler is cancelled, or the hold state becomes UnHold.
        /// </summary>
        public void Execute()
        {            
            schedular.State = MTEnum.PCSchedularState.Executing;

            // Before looping, it starts the IMD progress timer, pushes the SPA multi-sweep
            // message, or clears both indicators, depending on the mode.
            if (this.IsInIMDView)
            {
                if (IMDDisplayMessage.IMDDisplayMessageTimerON == false && 
                    this.HoldState != MTEnum.HoldFunctionEnum.UnHold)
                {
                    IMDDisplayMessage.InitIMDDisplayMessageTimer(chanNum, 700);
                    IMDDisplayMessage.StartIMDDisplayMessageTimer();
                }
            }
            else if (this.IsInSPAMultipleSweeps)
            {
                this.DisplaySPAProcessingMessage();
            }
            else
            {
                this.ClearSPAProcessingIndicator();
                StopSendingIMDDisplayMessage();
            }

            while (!SweepCompleted && !schedular.IsCancel && IsSweeping)
            {
                // Each pass waits indefinitely for ChannelTrigger and resets it at once, so every
                // pass needs a new Set. Once the handle is disposed the loop no longer blocks.
                if (!schedular.ChannelTrigger.WasDisposed)
                {
                    schedular.IsWaitingForChTrigger = true;
                    schedular.ChannelTrigger.WaitOne();          
                    schedular.ChannelTrigger.Reset(); 
                }
                schedular.IsWaitingForChTrigger = false;
                // The waker may be UpdateIndexes reporting completion, or a cancel, so both are
                // rechecked before anything is programmed.
                if (schedular.IsCancel || sweepCompleted)
                {
                    break;
                }

                // Mode checks run in this order: digitizer with a pulse scheduler, IMD view, TMS
                // drive (which re-initialises TMS control on each wake), PC point-by-point, SPA,
                // then the plain sweep. A channel in both IMD view and SPA therefore takes the IMD
                // path.
                if ((this.pulseChannelSchedular != null) && this.IsInDigitizerApp)
                {
                    pulseChannelSchedular.Execute();
                }
                else if (this.IsInIMDView)
                {
                    if (this.GetIMDView().SweepMode == MTEnum.IMDSweepModeEnum.SingleTrig &&
                        SystemControl.Instance.Trigger.TriggerMode == MTEnum.TriggerMode.External &&
                        this.HoldState != MTEnum.HoldFunctionEnum.UnHold)
                    {
                        // Chooses the sweep at which the external trigger is faked. With the
                        // channel trigger only the first sweeping channel uses sweep 1, and the
                        // others use 0. The sweep trigger uses 1, and other trigger types stay at
                        // 0.
                        int triggerTestPoint = 0;

                        if (SystemControl.Instance.Trigger.ExternalTriggerType ==
                            MTEnum.TriggerType.ExternalChannelTrigger)
                        {
                            if (this.ChanNum == SystemControl.Instance.FirstSweepingChannel())
                                triggerTestPoint = 1;
                            else
                                triggerTestPoint = 0;
                        }
                        else if (SystemControl.Instance.Trigger.ExternalTriggerType ==
                            MTEnum.TriggerType.ExternalSweepTrigger)
                        {
                            triggerTestPoint = 1;
                        }

                        if (this.SweepCount == triggerTestPoint)
                        {
                            // Fake the trigger to trigger cal zero if external trigger setup is not configured
                            fakeExtTrigger = true;
                            IMDDisplayMessage.FakeExtTrigger = true;
                            // The DSP is switched to continuous triggering for this sweep.
                            // CheckIMDViewAdditionalCmdNeeded restores external triggering
                            // afterwards.
                            SendSysMeasConfig(MTEnum.TriggerMode.Continuous);
                        }
                    }

                    TriggerPointOrSweepForIMD();

                    // In Hold, the first sweep of an IMD cycle is unheld right after it is
                    // programmed.
                    if (this.HoldState == MTEnum.HoldFunctionEnum.Hold && sweepCount == 0)
                    {
                        SendIMDUnHold();
                    }

                    if ((SystemControl.Instance.Trigger.TriggerMode == MTEnum.TriggerMode.Manual || 
                        SystemControl.Instance.Trigger.TriggerMode == MTEnum.TriggerMode.Gpib) &&
                        (SystemControl.Instance.Trigger.TriggerIMDStarted && this.TriggerStatus == 0))
                    {
                        // Thread.Sleep takes milliseconds, so 201 display points wait 402 before
                        // the software trigger is sent.
                        Thread.Sleep(ApplicationNumPoints * 2);
                        SendTrigger();
                    }
                }
                else if (this.IsInTMSDrive)
                {
                    ((TransmisionReflection)this.CChannel.TransmisionReflection).TMSModePostProcessing.TmsProcessor.InitializeTmsControl(
                        this.CChannel.TransmisionReflection.TrueModeStimulus.TMSMode);
                }
                else if (this.IsInPCCtrlPtByPt)
                {
                    // PC point-by-point programs one point per wake. UpdateIndexes and
                    // TriggerNextPoint bring the loop back for the next point.
                    TriggerPointOrSweep();
                }
                else if (this.IsInSPA)
                {
                    TriggerPointOrSweepForSPA();
                }
                else
                {
                    // The plain sweep sends a software trigger only when the DSP does not sweep
                    // several channels itself, the GPIB channel trigger is selected, and
                    // TriggerStatus is 0.
                    if (SystemControl.Instance.SweepMultiChannelAtDSPSide == false &&
                        IsTriggerActionNeeded(MTEnum.TriggerType.GpibChannelTrigger) && this.TriggerStatus == 0)
                    {
                        Thread.Sleep(ApplicationNumPoints * 2);
                        SendTrigger();
                    }
                }

            }
        }

        /// <summary>
        /// True only in Manual or GPIB trigger mode, and only when that mode's configured trigger
        /// type equals triggerType.
        /// </summary>
        internal bool IsTriggerActionNeeded(MTEnum.TriggerType triggerType)
        {
        
            if (SystemControl.Instance.Trigger.TriggerMode == MTEnum.TriggerMode.Manual)
            {
                if (SystemControl.Instance.Trigger.ManualTriggerType == triggerType)
                    return true;
            }
            else if (SystemControl.Instance.Trigger.TriggerMode == MTEnum.TriggerMode.Gpib)
            {
                if (SystemControl.Instance.Trigger.GPIBTriggerType == triggerType)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True whenever StartIndex is 0, that is, before the first point of any sweep.
        /// </summary>
        internal bool IsFirstPointInSweep
        {
            get
            {
                if (StartIndex == 0)
                    return true;

                return false;
            }
        }

        internal bool IsFirstPointAndFirstSweep
        {
            get
            {
                if (IsFirstPointInSweep && SweepCount == 0)
                    return true;

                return false;
            }
        }
        
        /// <summary>
        /// Adds a check that this channel is the first sweeping channel in the system.
        /// </summary>
        internal bool IsFirstPointAndFirstSweepAndFirstChannel
        {
            get
            {
                if(IsFirstPointAndFirstSweep && ChanNum == SystemControl.Instance.FirstSweepingChannel())
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Builds an empty translation table: 2 driving-port rows of 16 entries each (32 per
        /// array), every measurement entry set to MEASTRL_MEAS_NONE, and all four DrivingPortMate
        /// entries Unassigned. SendMeasurementConfig then fills in a single entry.
        /// </summary>
        private DspConst.MEAS_TRANSLATION_TABLE GetTranslationTable()
        {
            int maxSweeps = this.MaxSweeps;
            int numDrivingPort = 2; //2 dual driving port p1p2, p4p3

            DspConst.MEAS_TRANSLATION_TABLE measTable = new DspConst.MEAS_TRANSLATION_TABLE();
            measTable.Sweep_Count = new uint[numDrivingPort];
            measTable.Sweep_Count_p3p4_mp = new uint[numDrivingPort];

            int maxTblSize = numDrivingPort * maxSweeps;
            measTable.Ext_Analog_In = new DspConst.DC_TYPE[maxTblSize]; 
            measTable.Meas_trans_tbl = new DspConst.MEAS_PARAM[maxTblSize]; 
            measTable.Meas_Swp_Sel = new DspConst.MEAS_SWEEP_CONVERSION_TYPE[maxTblSize];

            maxTblSize = numDrivingPort * maxSweeps;
            measTable.Ext_Analog_In_p3p4_mp = new DspConst.DC_TYPE[maxTblSize]; 
            measTable.Meas_trans_tbl_p3p4_mp = new DspConst.MEAS_PARAM[maxTblSize]; 
            measTable.Meas_Swp_Sel_p3p4_mp = new DspConst.MEAS_SWEEP_CONVERSION_TYPE[maxTblSize];

            for (int i = 0; i < numDrivingPort; i++)
            {
                for (int j = 0; j < maxSweeps; j++)
                {
                    measTable.Ext_Analog_In[i * maxSweeps + j] = DspConst.DC_TYPE.DC2_OFF_DC1_OFF; 
                    measTable.Ext_Analog_In_p3p4_mp[i * maxSweeps + j] = DspConst.DC_TYPE.DC2_OFF_DC1_OFF; 
                    measTable.Meas_trans_tbl[i * maxSweeps + j] = DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE; 
                    measTable.Meas_trans_tbl_p3p4_mp[i * maxSweeps + j] = DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE; 
                }
            }

            measTable.DrivingPortMate = new DspConst.PORT_NUM_TYPE[4];
            for (int i = 0; i < 4; i++)
            {
                measTable.DrivingPortMate[i] = DspConst.PORT_NUM_TYPE.Unassigned;
            }
            return measTable;
        }

        internal ApplyIMDView GetIMDView()
        {
            return (ApplyIMDView)SystemControl.Instance.IMDViewController.IMDViewSetups[chanNum];
        }

        internal IIMDViewConfigurationHelper GetIMDViewConfigurationHelper()
        {
            return GetIMDView().ConfigurationHelper;
        }
        
        /// <summary>
        /// Small-delta IMD always uses IFBW30. Otherwise the tone measured in the current sweep
        /// decides: main tones use MainToneIFBW and products use ProductIFBW.
        /// </summary>
        private MTEnum.IFBWEnum GetIFBWEnumForIMD()
        {
            MTEnum.IFBWEnum ifbw = MTEnum.IFBWEnum.IFBW30;

            if (GetIMDViewConfigurationHelper().MeasuringSmallDelta)
            {
                // Fixed at 30Hz
                ifbw = MTEnum.IFBWEnum.IFBW30;
            }
            else
            {
                int localSweepCount = sweepCount;
                List<MTEnum.IMDTonesFreqIdx> toneFreqs = GetIMDView().ToneFreqIdx;
                // Sweep counts past the tone list reuse the last tone; for example, 3 tones with
                // sweepCount 5 use index 2.
                if (localSweepCount >= toneFreqs.Count)
                {
                    localSweepCount = toneFreqs.Count - 1;
                }
                MTEnum.IMDTonesFreqIdx sweepMeasType = toneFreqs[localSweepCount];
                if (IMDHelperFunctions.IsMainTone(sweepMeasType))
                {
                    ifbw = GetIMDViewConfigurationHelper().MainToneIFBW;
                }
                else
                {
                    ifbw = GetIMDViewConfigurationHelper().ProductIFBW;
                }
            }
            return ifbw;
        }

        /// <summary>
        /// Clamps a sweep count to the last index of the IMD tone list. An empty list gives -1.
        /// </summary>
        private int GetAppropriateSweepCount(int sweepCount)
        {
            int localSweepCount = sweepCount;
            List<MTEnum.IMDTonesFreqIdx> toneFreqs = GetIMDView().ToneFreqIdx;
            if (localSweepCount >= toneFreqs.Count)
            {
                localSweepCount = toneFreqs.Count - 1;
            }
            return localSweepCount;
        }

        /// <summary>
        /// Fills the internal-source states and, with the ReceiverOffset_007 option, the per-band
        /// multi-source equations for the current IMD sweep.
        /// </summary>
        private DspConst.MEAS_CONFIG AssignDSPMultipleSrcForIMD(DspConst.MEAS_CONFIG measConf)
        {
            // Setup external modules and IF BW
            measConf.IFBW = (uint)ActionHelper.GetDSPIFBW(GetIFBWEnumForIMD());

            // The source-state array has MaxSyntIntSrcCount entries and the equation array has
            // DspConst.MAX_SWEEPS entries.
            measConf.InternalSourceStatus = new DspConst.INT_SRC_STATE_ENUM[SystemControl.Instance.Configuration.MaxSyntIntSrcCount];
            measConf.MltSrcEqn = new DspConst.DSP_MSBAND[DspConst.MAX_SWEEPS];


            ApplyIMDView theIMDView = GetIMDView();
            List<IIMDViewMSBands> msBandList = null;

            // Combined equations, when valid, take both the band list and the source states from
            // the user setup; otherwise the IMD view's computed bands and configuration-helper
            // states are used.
            if (theIMDView.CombinedMSEquationsValid)
            {
                msBandList = theIMDView.IMDViewUserMSBandList;
            }
            else
            {
                msBandList = theIMDView.IMDViewMSBandList;
            }

            int i;

            // With the second-source option every internal source gets a state. Without it only
            // source 1 is set and the other entries keep their default.
            if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031)
            {
                for (i = 0; i < SystemControl.Instance.Configuration.MaxSyntIntSrcCount; i++)
                {
                    if (theIMDView.CombinedMSEquationsValid)
                    {
                        measConf.InternalSourceStatus[i] =
                            (DspConst.INT_SRC_STATE_ENUM)SystemControl.Instance.ChannelCollection[theIMDView.ChannelNum].InternalSrcControl[(MTEnum.IntSrcEnum)i].IntSrcState;
                    }
                    else
                    {
                        measConf.InternalSourceStatus[i] =
                            (DspConst.INT_SRC_STATE_ENUM)GetIMDViewConfigurationHelper().IntSrcState[(MTEnum.IntSrcEnum)i];
                    }
                }

                // Small delta IMD Sampling rate should use src select.
                if (GetIMDViewConfigurationHelper().MeasuringSmallDelta && 
                    !GetIMDViewConfigurationHelper().DigitalFilteringSamplingFrequencyFound &&
                    measConf.InternalSourceStatus[0] == DspConst.INT_SRC_STATE_ENUM.INT_SRC_CW_ON &&
                    measConf.InternalSourceStatus[1] == DspConst.INT_SRC_STATE_ENUM.INT_SRC_CW_ON)
                {
                    // During small-delta sampling-frequency measurement with both sources CW, the
                    // source assigned to tone 2 is switched to swept.
                    if (this.ChannelComponents.IMDViewSetup.Tone2IMDSource == MTEnum.IMDSource.Src1)
                    {
                        measConf.InternalSourceStatus[0] = DspConst.INT_SRC_STATE_ENUM.INT_SRC_SWEPT;
                    }
                    else if (this.ChannelComponents.IMDViewSetup.Tone2IMDSource == MTEnum.IMDSource.Src2)
                    {
                        measConf.InternalSourceStatus[1] = DspConst.INT_SRC_STATE_ENUM.INT_SRC_SWEPT;
                    }
                }
            }
            else
            {
                if (theIMDView.CombinedMSEquationsValid)
                {
                    measConf.InternalSourceStatus[0] =
                        (DspConst.INT_SRC_STATE_ENUM)SystemControl.Instance.ChannelCollection[theIMDView.ChannelNum].InternalSrcControl[MTEnum.IntSrcEnum.Src1].IntSrcState;
                }
                else
                {
                    measConf.InternalSourceStatus[0] =
                        (DspConst.INT_SRC_STATE_ENUM)((ApplyIMDView)SystemControl.Instance.IMDViewController.IMDViewSetups[chanNum]).ConfigurationHelper.IntSrcState[MTEnum.IntSrcEnum.Src1];
                }
            }

            // The band list is indexed by the clamped sweep count, so a count past the end reuses
            // the last list entry.
            int sweepCount = GetAppropriateSweepCount(SweepCount);
            List<IMultipleSrcBand> mltBand = msBandList[sweepCount].MSBand;

            // Without the ReceiverOffset_007 option, NumBands and the equation array stay at their
            // defaults.
            if (SystemControl.Instance.Configuration.OptionsAvailable.ReceiverOffset_007)
            {
                measConf.ExtModRFVNALevelingUsage =
                    ActionHelper.GetDSPRFVNAMode(ChannelComponents.MultipleSourceControl.ExtModRFVNALevelingUsage);
                measConf.NumBands = (uint)mltBand.Count;

                MTEnum.ExtModuleCtrlType exteType = GetIMDViewConfigurationHelper().ExtModuleCtrlType;

                // More bands than DspConst.MAX_SWEEPS would index past the array.
                // SendMeasureConfigForIMD catches and logs the exception.
                for (int band = 0; band < measConf.NumBands; band++)
                {
                    IMultipleSrcBand msBand = mltBand[band];
                    HelperFunctions.UpdateDigOutControlBits(ref measConf.MltSrcEqn[band],
                        msBand.ModularMMExtModuleCtrl.DigitalOutputBits);

                    measConf.MltSrcEqn[band].strtFreq = msBand.StartFreq;
                    measConf.MltSrcEqn[band].stpFreq = msBand.StopFreq;

                    // External sources 1 to 4 take the ExtSrc equations keyed Srx, Six, LO1Six and
                    // LO1Twelve in that order. A true CwFlag becomes 1 and false becomes 0.
                    measConf.MltSrcEqn[band].ExtSrc1 = new DspConst.DSP_EQNINFO();
                    IMSEqnInfo eqnInfo = msBand.MSEquations[MTEnum.MSEqnSrc.ExtSrc][MTEnum.SrcEnum.Srx];
                    if (eqnInfo.CwFlag)
                    {
                        measConf.MltSrcEqn[band].ExtSrc1.cw_flag = 1;
                    }
                    else
                    {
                        measConf.MltSrcEqn[band].ExtSrc1.cw_flag = 0;
                    }
                    measConf.MltSrcEqn[band].ExtSrc1.div = eqnInfo.Divisor;
                    measConf.MltSrcEqn[band].ExtSrc1.mult = eqnInfo.Multiplier;
                    measConf.MltSrcEqn[band].ExtSrc1.offset = eqnInfo.Offset;

                    measConf.MltSrcEqn[band].ExtSrc2 = new DspConst.DSP_EQNINFO();
                    eqnInfo = msBand.MSEquations[MTEnum.MSEqnSrc.ExtSrc][MTEnum.SrcEnum.Six];
                    if (eqnInfo.CwFlag)
                    {
                        measConf.MltSrcEqn[band].ExtSrc2.cw_flag = 1;
                    }
                    else
                    {
                        measConf.MltSrcEqn[band].ExtSrc2.cw_flag = 0;
                    }
                    measConf.MltSrcEqn[band].ExtSrc2.div = eqnInfo.Divisor;
                    measConf.MltSrcEqn[band].ExtSrc2.mult = eqnInfo.Multiplier;
                    measConf.MltSrcEqn[band].ExtSrc2.offset = eqnInfo.Offset;

                    measConf.MltSrcEqn[band].ExtSrc3 = new DspConst.DSP_EQNINFO();
                    eqnInfo = msBand.MSEquations[MTEnum.MSEqnSrc.ExtSrc][MTEnum.SrcEnum.LO1Six];
                    if (eqnInfo.CwFlag)
                    {
                        measConf.MltSrcEqn[band].ExtSrc3.cw_flag = 1;
                    }
                    else
                    {
                        measConf.MltSrcEqn[band].ExtSrc3.cw_flag = 0;
                    }
                    measConf.MltSrcEqn[band].ExtSrc3.div = eqnInfo.Divisor;
                    measConf.MltSrcEqn[band].ExtSrc3.mult = eqnInfo.Multiplier;
                    measConf.MltSrcEqn[band].ExtSrc3.offset = eqnInfo.Offset;

                    measConf.MltSrcEqn[band].ExtSrc4 = new DspConst.DSP_EQNINFO();
                    eqnInfo = msBand.MSEquations[MTEnum.MSEqnSrc.ExtSrc][MTEnum.SrcEnum.LO1Twelve];
                    if (eqnInfo.CwFlag)
                    {
                        measConf.MltSrcEqn[band].ExtSrc4.cw_flag = 1;
                    }
                    else
                    {
                        measConf.MltSrcEqn[band].ExtSrc4.cw_flag = 0;
                    }
                    measConf.MltSrcEqn[band].ExtSrc4.div = eqnInfo.Divisor;
                    measConf.MltSrcEqn[band].ExtSrc4.mult = eqnInfo.Multiplier;
                    measConf.MltSrcEqn[band].ExtSrc4.offset = eqnInfo.Offset;

                    // Internal source 1 uses the IntSrc Srx equation. Internal source 2 (Six) is
                    // filled only with the second-source option.
                    measConf.MltSrcEqn[band].intSrc1 = new DspConst.DSP_EQNINFO();
                    eqnInfo = msBand.MSEquations[MTEnum.MSEqnSrc.IntSrc][MTEnum.SrcEnum.Srx];
                    if (eqnInfo.CwFlag)
                    {
                        measConf.MltSrcEqn[band].intSrc1.cw_flag = 1;
                    }
                    else
                    {
                        measConf.MltSrcEqn[band].intSrc1.cw_flag = 0;
                    }
                    measConf.MltSrcEqn[band].intSrc1.div = eqnInfo.Divisor;
                    measConf.MltSrcEqn[band].intSrc1.mult = eqnInfo.Multiplier;
                    measConf.MltSrcEqn[band].intSrc1.offset = eqnInfo.Offset;

                    if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031)
                    {
                        measConf.MltSrcEqn[band].intSrc2 = new DspConst.DSP_EQNINFO();
                        eqnInfo = msBand.MSEquations[MTEnum.MSEqnSrc.IntSrc][MTEnum.SrcEnum.Six];
                        if (eqnInfo.CwFlag)
                        {
                            measConf.MltSrcEqn[band].intSrc2.cw_flag = 1;
                        }
                        else
                        {
                            measConf.MltSrcEqn[band].intSrc2.cw_flag = 0;
                        }
                        measConf.MltSrcEqn[band].intSrc2.div = eqnInfo.Divisor;
                        measConf.MltSrcEqn[band].intSrc2.mult = eqnInfo.Multiplier;
                        measConf.MltSrcEqn[band].intSrc2.offset = eqnInfo.Offset;
                    }

                    // rcvr comes from the Lo equations and rcvr_src from the Rcvr equations, both
                    // keyed Srx.
                    measConf.MltSrcEqn[band].rcvr = new DspConst.DSP_EQNINFO();
                    eqnInfo = msBand.MSEquations[MTEnum.MSEqnSrc.Lo][MTEnum.SrcEnum.Srx];
                    if (eqnInfo.CwFlag)
                    {
                        measConf.MltSrcEqn[band].rcvr.cw_flag = 1;
                    }
                    else
                    {
                        measConf.MltSrcEqn[band].rcvr.cw_flag = 0;
                    }
                    measConf.MltSrcEqn[band].rcvr.div = eqnInfo.Divisor;
                    measConf.MltSrcEqn[band].rcvr.mult = eqnInfo.Multiplier;
                    measConf.MltSrcEqn[band].rcvr.offset = eqnInfo.Offset;

                    measConf.MltSrcEqn[band].rcvr_src = new DspConst.DSP_EQNINFO();
                    eqnInfo = msBand.MSEquations[MTEnum.MSEqnSrc.Rcvr][MTEnum.SrcEnum.Srx];
                    if (eqnInfo.CwFlag)
                    {
                        measConf.MltSrcEqn[band].rcvr_src.cw_flag = 1;
                    }
                    else
                    {
                        measConf.MltSrcEqn[band].rcvr_src.cw_flag = 0;
                    }
                    measConf.MltSrcEqn[band].rcvr_src.div = eqnInfo.Divisor;
                    measConf.MltSrcEqn[band].rcvr_src.mult = eqnInfo.Multiplier;
                    measConf.MltSrcEqn[band].rcvr_src.offset = eqnInfo.Offset;

                    // Disable turns the band's external module off. BitBanging converts the band's
                    // own ExtModuleCtrlBitEn. The BB variants and MMPlus3FlexIO copy their module
                    // settings. Any other type leaves these fields at their defaults.
                    if (exteType == MTEnum.ExtModuleCtrlType.Disable)
                    {
                        measConf.MltSrcEqn[band].Ext_Mod_BandOn = 0;
                    }
                    else if (exteType == MTEnum.ExtModuleCtrlType.BitBanging)
                    {
                        measConf.MltSrcEqn[band].Ext_Mod_BandOn =
                            (uint)Convert.ToInt16(msBand.ExtModuleCtrlBitEn);
                    }
                    else if (exteType == MTEnum.ExtModuleCtrlType.BBPlus1 ||
                             exteType == MTEnum.ExtModuleCtrlType.BIU ||
                             exteType == MTEnum.ExtModuleCtrlType.BBPlus3 ||
                             exteType == MTEnum.ExtModuleCtrlType.BBDistributed ||
                             exteType == MTEnum.ExtModuleCtrlType.BBPilot)
                    {
                        // Modular BB setup (external modules control by BIU and Modular BBplus3
                        IModularBBExtModuleCtrl bbCtrl = msBand.ModularBBExtModuleCtrl;
                        if (bbCtrl.ExtModularCtrlBitEn)
                            measConf.MltSrcEqn[band].Ext_Mod_BandOn = 1;
                        else
                            measConf.MltSrcEqn[band].Ext_Mod_BandOn = 0;

                        if (bbCtrl.SourceOn)
                            measConf.MltSrcEqn[band].Modular_BB_Ext_Mod_SrcOn = 1;
                        else
                            measConf.MltSrcEqn[band].Modular_BB_Ext_Mod_SrcOn = 0;

                        if (bbCtrl.ReceiverOn)
                            measConf.MltSrcEqn[band].Modular_BB_Ext_Mod_RcvrOn = 1;
                        else
                            measConf.MltSrcEqn[band].Modular_BB_Ext_Mod_RcvrOn = 0;

                        if (bbCtrl.SourceLevelingType == MTEnum.SourceLeveling.BySelf)
                            measConf.MltSrcEqn[band].Modular_BB_IF_Leveling = 1;
                        else
                            measConf.MltSrcEqn[band].Modular_BB_IF_Leveling = 0;

                        if (bbCtrl.DelayOn)
                            measConf.MltSrcEqn[band].Modular_BB_Delay_On = 1;
                        else
                            measConf.MltSrcEqn[band].Modular_BB_Delay_On = 0;

                        measConf.MltSrcEqn[band].Modular_BB_BandDelay = bbCtrl.DelayVal;
                    }
                    else if (exteType == MTEnum.ExtModuleCtrlType.MMPlus3FlexIO)
                    { //Modular MM setup (external modules control by BIU and MMPlus3FlexIO

                        // The MM variant also sets the common-offset flag and the VCO overrange
                        // value, which the BB variants leave untouched.
                        IModularMMExtModuleCtrl mmCtrl = msBand.ModularMMExtModuleCtrl;

                        if (mmCtrl.ExtModularCtrlBitEn)
                            measConf.MltSrcEqn[band].Ext_Mod_BandOn = 1;
                        else
                            measConf.MltSrcEqn[band].Ext_Mod_BandOn = 0;

                        if (mmCtrl.SourceOn)
                            measConf.MltSrcEqn[band].Modular_BB_Ext_Mod_SrcOn = 1;
                        else
                            measConf.MltSrcEqn[band].Modular_BB_Ext_Mod_SrcOn = 0;

                        if (mmCtrl.ReceiverOn)
                            measConf.MltSrcEqn[band].Modular_BB_Ext_Mod_RcvrOn = 1;
                        else
                            measConf.MltSrcEqn[band].Modular_BB_Ext_Mod_RcvrOn = 0;

                        if (mmCtrl.SourceLevelingType == MTEnum.SourceLeveling.BySelf)
                            measConf.MltSrcEqn[band].Modular_BB_IF_Leveling = 1;
                        else
                            measConf.MltSrcEqn[band].Modular_BB_IF_Leveling = 0;

                        if (mmCtrl.DelayOn)
                            measConf.MltSrcEqn[band].Modular_BB_Delay_On = 1;
                        else
                            measConf.MltSrcEqn[band].Modular_BB_Delay_On = 0;

                        measConf.MltSrcEqn[band].Modular_BB_BandDelay = mmCtrl.DelayVal;

                        if (mmCtrl.CommonOffsetOn)
                            measConf.MltSrcEqn[band].Common_mode_offset = 1;
                        else
                            measConf.MltSrcEqn[band].Common_mode_offset = 0;

                        measConf.MltSrcEqn[band].VCO_Overrange = mmCtrl.VCOOverrange;
                    }
                }
            }
            return measConf;
        }

        /// <summary>
        /// Copies the pulsed-power flag and gate limits when the pulse objects exist, and zeroes
        /// all three otherwise.
        /// </summary>
        private void UpdatePulsedPowerParameters(ref DspConst.MEAS_CONFIG measConf)
        {
            if (SystemControl.Instance.PulseObjectCreated)
            {
                IPulsePowerCal pulseCal = this.ChannelComponents.PulseSetup.PulsePowerCal;

                if (pulseCal.UsePulsedPower)
                    measConf.PulsedPowerInUse = 1;
                else
                    measConf.PulsedPowerInUse = 0;

                measConf.PulsedPowerCalGateStart = pulseCal.GateStart;
                measConf.PulsedPowerCalGateStop = pulseCal.GateStop;
            }
            else
            {
                measConf.PulsedPowerInUse = 0;
                measConf.PulsedPowerCalGateStart = 0;
                measConf.PulsedPowerCalGateStop = 0;
            }
        }

        /// <summary>
        /// Builds the IMD measurement configuration mostly as a copy of the last configuration
        /// sent. The arrays are fixed at 2 and 4 entries to match the copy loops below.
        /// IMD-specific fields, source states and IFBW are then overridden.
        /// </summary>
        private DspConst.MEAS_CONFIG GetMeasConfigForIMD()
        {
            DspConst.MEAS_CONFIG measConfig = new DspConst.MEAS_CONFIG();
            measConfig.application = LastMeasConfig.application;
            measConfig.Average = LastMeasConfig.Average;
            
            measConfig.AveragePerSweep = LastMeasConfig.AveragePerSweep;

            measConfig.En_Flatness_Cal = new int[2];
            measConfig.En_Linear_Cal = new int[2];
            measConfig.Pwr_Offset = new float[2];
            measConfig.power = new float[2];
            measConfig.powerAbove54G = new float[2];

            measConfig.Ext_Src_Enable = new uint[4];
            measConfig.UseExtPwrList = new uint[4];
            measConfig.ExtPwrStart = new float[4];
            measConfig.ExtPwrStop = new float[4];
            measConfig.ExtPwrStep = new float[4];
            measConfig.ExtPwrPoints = new uint[4];
            measConfig.isPhaseSweepOn = LastMeasConfig.isPhaseSweepOn;

            measConfig.En_Flatness_MP_Cal = new int[2];
            measConfig.En_Linear_MP_Cal = new int[2];
            measConfig.powerMP = new float[2];
            measConfig.powerMPAbove54G = new float[2];
            measConfig.RFCombinerSwitchOn = LastMeasConfig.RFCombinerSwitchOn;
            measConfig.ALCInput = LastMeasConfig.ALCInput;
            measConfig.TMSCoherence = LastMeasConfig.TMSCoherence;
            measConfig.PowerCalRefPlane = LastMeasConfig.PowerCalRefPlane;

            measConfig.DualDrivePorts = LastMeasConfig.DualDrivePorts;
            measConfig.DiffNoiseFigureRcvrChannel = LastMeasConfig.DiffNoiseFigureRcvrChannel;
            measConfig.DiffNoiseFigureCalMethod = LastMeasConfig.DiffNoiseFigureCalMethod;

            UpdatePulsedPowerParameters(ref measConfig);

            for (int i = 0; i < 2; i++)
            {
                measConfig.En_Flatness_Cal[i] = LastMeasConfig.En_Flatness_Cal[i];
                measConfig.En_Linear_Cal[i] = LastMeasConfig.En_Linear_Cal[i];
                measConfig.Pwr_Offset[i] = LastMeasConfig.Pwr_Offset[i];
                measConfig.power[i] = LastMeasConfig.power[i];
                measConfig.powerAbove54G[i] = LastMeasConfig.powerAbove54G[i];
            }

            for (int i = 0; i < 2; i++)
            {
                measConfig.En_Flatness_MP_Cal[i] = LastMeasConfig.En_Flatness_MP_Cal[i];
                measConfig.En_Linear_MP_Cal[i] = LastMeasConfig.En_Linear_MP_Cal[i];
                measConfig.powerMP[i] = LastMeasConfig.powerMP[i];
                measConfig.powerMPAbove54G[i] = LastMeasConfig.powerMPAbove54G[i];
            }

            measConfig.En_AuxMod_Flatness_Cal = LastMeasConfig.En_AuxMod_Flatness_Cal;
            measConfig.En_AuxMod_Linear_Cal = LastMeasConfig.En_AuxMod_Linear_Cal;

            // IMD always sends with timestamps enabled, whatever the last configuration had.
            measConfig.TimestampEnable = 1; //For IMD

            if (GetIMDViewConfigurationHelper().AlcBandWidthEn)
            {
                measConfig.ALCBandWidthHigh = 1;
            }
            else
            {
                measConfig.ALCBandWidthHigh = 0;
            }

            // Default alternative IF to false;
            if (GetIMDViewConfigurationHelper().UseAlternativeIFFreq)
            {
                measConfig.UseAlternativeIFFreq = 1;
            }
            else
            {
                measConfig.UseAlternativeIFFreq = 0;
            }

            measConfig.isBothSrcOn = LastMeasConfig.isBothSrcOn;
            measConfig.spurAvoidanceOn = LastMeasConfig.spurAvoidanceOn;
            measConfig.PhaseSyncOn = LastMeasConfig.PhaseSyncOn;

            // The receiver sweep location is chosen with the sweep count clamped to the tone list
            // length.
            int localSweepCount = GetAppropriateSweepCount(this.sweepCount);
            MTEnum.IMDResponseIMOrderEnum imOrder = GetIMDView().ReceiverSweepLocations.ElementAt(localSweepCount).ReceiverIMOrder;

            // First, Third and Fifth order set ThirdOrFifthOrder on the configuration helper, so
            // this call also changes shared IMD state; Second and any other order clear it.
            switch (imOrder)
            {
                case MTEnum.IMDResponseIMOrderEnum.First:
                case MTEnum.IMDResponseIMOrderEnum.Third:
                case MTEnum.IMDResponseIMOrderEnum.Fifth:
                    GetIMDViewConfigurationHelper().ThirdOrFifthOrder = true;
                    break;
                case MTEnum.IMDResponseIMOrderEnum.Second:
                default:
                    GetIMDViewConfigurationHelper().ThirdOrFifthOrder = false;
                    break;
            }

            // Common-offset mode is on only when it is enabled and the current receiver sweep is
            // not second order.
            if (GetIMDViewConfigurationHelper().CommonOffsetEnabled == true &&
                imOrder != MTEnum.IMDResponseIMOrderEnum.Second)
            {
                measConfig.commonOffsetModeOn = 1;
            }
            else
            {
                measConfig.commonOffsetModeOn = 0;
            }

            measConfig.InternalMeasChannels = LastMeasConfig.InternalMeasChannels;
            measConfig.BB_mmWave_extended = LastMeasConfig.BB_mmWave_extended;
            measConfig.BB_mmWave_extended_break_freq = LastMeasConfig.BB_mmWave_extended_break_freq;
            
            measConfig.BB_mmWaveEqn.rcvr_freq = LastMeasConfig.BB_mmWaveEqn.rcvr_freq;
            measConfig.BB_mmWaveEqn.RF.cw_flag = LastMeasConfig.BB_mmWaveEqn.RF.cw_flag;
            measConfig.BB_mmWaveEqn.RF.div = LastMeasConfig.BB_mmWaveEqn.RF.div;
            measConfig.BB_mmWaveEqn.RF.mult = LastMeasConfig.BB_mmWaveEqn.RF.mult;
            measConfig.BB_mmWaveEqn.RF.offset = LastMeasConfig.BB_mmWaveEqn.RF.offset;
            
            measConfig.BB_mmWaveEqn.LO.cw_flag = LastMeasConfig.BB_mmWaveEqn.LO.cw_flag;
            measConfig.BB_mmWaveEqn.LO.div = LastMeasConfig.BB_mmWaveEqn.LO.div;
            measConfig.BB_mmWaveEqn.LO.mult = LastMeasConfig.BB_mmWaveEqn.LO.mult;
            measConfig.BB_mmWaveEqn.LO.offset = LastMeasConfig.BB_mmWaveEqn.LO.offset;
            
            measConfig.BB_mmWaveEqn.CommOffset = LastMeasConfig.BB_mmWaveEqn.CommOffset;

            measConfig.RcvrConfig = GetIMDViewConfigurationHelper().RcvrConfig;

            // Multi-source data is assigned before the sampling-frequency override below, so that
            // override takes precedence.
            measConfig = AssignDSPMultipleSrcForIMD(measConfig);
            measConfig.numCWRMSpts = LastMeasConfig.numCWRMSpts;

            measConfig.SweepType = LastMeasConfig.SweepType;

            for (MTEnum.ExtSrcEnum i = MTEnum.ExtSrcEnum.Source1; 
                i <= MTEnum.ExtSrcEnum.Source4; i++)
            {
                measConfig.Ext_Src_Enable[(int)i] = LastMeasConfig.Ext_Src_Enable[(int)i];
                measConfig.UseExtPwrList[(int)i] = LastMeasConfig.UseExtPwrList[(int)i];
                measConfig.ExtPwrStart[(int)i] = LastMeasConfig.ExtPwrStart[(int)i];
                measConfig.ExtPwrStop[(int)i] = LastMeasConfig.ExtPwrStop[(int)i];
                measConfig.ExtPwrPoints[(int)i] = LastMeasConfig.ExtPwrPoints[(int)i];
                measConfig.ExtPwrStep[(int)i] = LastMeasConfig.ExtPwrStep[(int)i];
            }

            measConfig.PwrSlope_En = LastMeasConfig.PwrSlope_En;
            measConfig.PulsePRI = LastMeasConfig.PulsePRI;
            measConfig.PulseNetMeasWidth = LastMeasConfig.PulseNetMeasWidth;
            measConfig.isPcCtrlPointByPoint = LastMeasConfig.isPcCtrlPointByPoint;

            measConfig = SetSrcStatusForIMDViewWhenMeasuringSamplingFrequency(measConfig);

            uint highStabilityState = 0;
            if (measConfig.RcvrConfig == DspConst.RCVR_CONFIG.MMWAVE || measConfig.RcvrConfig == DspConst.RCVR_CONFIG.BB_MMWAVEX)
            {
                // HighStabilityHB3State is sent only for the MMWAVE and BB_MMWAVEX receiver
                // configurations; every other configuration gets 0.
                highStabilityState = SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication.ModularSetup.HighStabilityHB3State ? (uint)1 : (uint)0;
            }
            measConfig.HighStabilityHB3State = highStabilityState;
            // The DSP field is inverted: when RFPowerState is true, IsRFPowerOff is 0.
            measConfig.IsRFPowerOff = SystemControl.Instance.ChannelCollection[chanNum].RFPowerState ? (uint)0 : (uint)1;

            return measConfig;
        }

        /// <summary>
        /// While small delta is measured and the sampling frequency has not yet been found, both
        /// internal sources become swept and all external sources are disabled. Then only the
        /// source measuring the sampling frequency is turned back on.
        /// </summary>
        private DspConst.MEAS_CONFIG SetSrcStatusForIMDViewWhenMeasuringSamplingFrequency(DspConst.MEAS_CONFIG measConf)
        {
            if (GetIMDViewConfigurationHelper().MeasuringSmallDelta && 
                !GetIMDViewConfigurationHelper().DigitalFilteringSamplingFrequencyFound)
            {
                // the active source is now CW
                measConf.InternalSourceStatus[0] = DspConst.INT_SRC_STATE_ENUM.INT_SRC_SWEPT;
                measConf.InternalSourceStatus[1] = DspConst.INT_SRC_STATE_ENUM.INT_SRC_SWEPT;

                for (MTEnum.ExtSrcEnum i = MTEnum.ExtSrcEnum.Source1;
                    i <= MTEnum.ExtSrcEnum.Source4; i++)
                {
                    measConf.Ext_Src_Enable[(int)i] = 0;
                }
                // Internal sources are set to CW on and external sources are enabled; any other
                // source value leaves everything off.
                switch (GetIMDViewConfigurationHelper().ActiveSrcWhenMeasuringForDigitalFilterSamplingFrequency)
                {
                    case MTEnum.IMDSource.Src1:
                        measConf.InternalSourceStatus[0] = DspConst.INT_SRC_STATE_ENUM.INT_SRC_CW_ON;
                        break;
                    case MTEnum.IMDSource.Src2:
                        measConf.InternalSourceStatus[1] = DspConst.INT_SRC_STATE_ENUM.INT_SRC_CW_ON;
                        break;
                    case MTEnum.IMDSource.Ext1:
                        measConf.Ext_Src_Enable[(int)MTEnum.ExtSrcEnum.Source1] = 1;
                        break;
                    case MTEnum.IMDSource.Ext2:
                        measConf.Ext_Src_Enable[(int)MTEnum.ExtSrcEnum.Source2] = 1;
                        break;
                    case MTEnum.IMDSource.Ext3:
                        measConf.Ext_Src_Enable[(int)MTEnum.ExtSrcEnum.Source3] = 1;
                        break;
                    case MTEnum.IMDSource.Ext4:
                        measConf.Ext_Src_Enable[(int)MTEnum.ExtSrcEnum.Source4] = 1;
                        break;
                    default:
                        break;
                }
            }
            return measConf;
        }

        /// <summary>
        /// Sends a one-sweep translation table. The entry for the current port and port-sweep is
        /// copied into slot 0 of that port's row. For example, port value 1 with
        /// DrivingPortSweepCount 2 copies entry 18 into entry 16 and sets Sweep_Count[1] to 1.
        /// </summary>
        private void SendMeasurementConfig(bool sendStop)
        {
            try
            {
                if (!IsCancel)
                {
                    // Nothing is sent until a translation table has been sent once, so
                    // Meas_trans_tbl is not null.
                    if (LastTranslationTable.Meas_trans_tbl != null)
                    {
                        int maxSweeps = this.MaxSweeps;

                        SystemControl.Instance.CheckActionClassBusy(this.ChanNum);

                        DspConst.MEAS_TRANSLATION_TABLE MeasTable = GetTranslationTable();
                        // ActionHelper may replace the measurement parameter for the port before
                        // it is sent.
                        MeasTable.Meas_trans_tbl[(int)CurrentDrivingPort * maxSweeps] =
                            ActionHelper.GetAppropriateMeasParamToEliminateDoubleSweep(
                            LastTranslationTable.Meas_trans_tbl[(int)CurrentDrivingPort * maxSweeps +
                            DrivingPortSweepCount], CurrentDrivingPort);

                        MeasTable.Meas_Swp_Sel[(int)CurrentDrivingPort * maxSweeps] =
                            LastTranslationTable.Meas_Swp_Sel[(int)CurrentDrivingPort * maxSweeps +
                            DrivingPortSweepCount];

                        MeasTable.Sweep_Count[(int)CurrentDrivingPort] = 1;
                        MeasTable.SamplerBounceEn = LastTranslationTable.SamplerBounceEn;

                        // The stop is sent after the table is built and just before it is loaded.
                        // The SPA path passes false because it has already stopped the sweep when
                        // it sent the frequency list.
                        if (sendStop)
                        {
                            SendStopSweep();
                        }

                        DspChannelToUse.Config.ChannelMeasureTranslation(MeasTable);
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SendMeasurementConfig in SendPulseProgConfig.", e);
            }
        }

        private IIMDViewController IMDCtrl
        {
            get { return SystemControl.Instance.IMDViewController; }
        }
        
        /// <summary>
        /// Builds the IMD configuration before stopping the sweep, then sends it. Cancellation, or
        /// a missing IMD view controller, skips the whole step, and exceptions are logged.
        /// </summary>
        internal void SendMeasureConfigForIMD()
        {
            try
            {
                if (!IsCancel && SystemControl.Instance.IMDViewObjectCreated)
                {
                    SystemControl.Instance.CheckActionClassBusy(this.ChanNum);

                    DspConst.MEAS_CONFIG measConfig = GetMeasConfigForIMD();
                    SendStopSweep();

                    DspChannelToUse.Config.ChannelMeasurement(measConfig);
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SendMeasureConfigForIMD in PCChannelSchedular.", e);
            }
        }

        /// <summary>
        /// True only for the PowerSweep type; Standard and every other type give false.
        /// </summary>
        private bool IsPowerSweepMode()
        {
            bool isPwrSweepMode = false;

            MTEnum.SweepTypeEnum swpType = this.CChannel.CurrentApplication.SweepType;

            switch (swpType)
            {
                case MTEnum.SweepTypeEnum.Standard:
                    isPwrSweepMode = false;
                    break;
                case MTEnum.SweepTypeEnum.PowerSweep:
                    isPwrSweepMode = true;
                    break;
                default:
                    break;
            }

            return isPwrSweepMode;
        }
        /// <summary>
        /// Locked access to the sub-sweep index. PointsNeededInSweep and GetFrequencyListForSPA
        /// read the field directly, without the lock.
        /// </summary>
        public int SPASwpCnt
        {
            get
            {
                int val = 0;
                using (TimedLock.Lock(LockObj, new TimeSpan(0, 0, 30)))
                {
                    val = spaSwpCnt;
                }
                return val;
            }
            set
            {
                using (TimedLock.Lock(LockObj, new TimeSpan(0, 0, 30)))
                {
                    spaSwpCnt = value;
                }
            }
        }

        /// <summary>
        /// Fills the DSP frequency list and index for the current SPA sub-sweep. If that
        /// sub-sweep's list is empty, the channel's own frequency list is used. The two strings
        /// record counts for the error log.
        /// </summary>
        private void GetFrequencyListForSPA(ref DspConst.FREQ_LIST freqList, ref DspConst.FREQ_INDEX freqIndex)
        {
            string bugTrackFreqCount = " ";
            string bugTrackFreqPtsWithSweepComp = " ";

            try
            {
                ApplySpectrumAnalysis axs = (ApplySpectrumAnalysis)this.ChannelComponents.SpectrumAnalysisSetup;

                List<double> freqPts = axs.ClassicalModeSubSweeps[spaSwpCnt].FreqList;
                if (freqPts.Count <= 0)
                {
                    freqPts = this.ChannelComponents.FrequencyList;
                }

                // One point fewer than the list is sent: 101 frequencies send 100 truncated values
                // with indices 0 to 99, and the 101st array slot holds -1. Power sweep sends a
                // single frequency.
                int freqCount = freqPts.Count - 1;

                bugTrackFreqPtsWithSweepComp = freqPts.Count.ToString();

                if (IsPowerSweepMode())
                {
                    freqCount = 1;
                }

                bugTrackFreqCount = freqCount.ToString();
                // If both lists are empty, freqCount is -1 and creating the index array throws.
                // The exception is logged and freqList is left partly set.
                freqList.Freq = new double[freqCount + 1];//Max freq points to be considered
                freqIndex.Index = new int[freqCount];    //Max freq points to be considered
                freqIndex.Attr.CwMode = 0;

                for (int i = 0; i < freqCount; i++)
                {
                    freqList.Freq[i] = Math.Truncate(freqPts[i]);
                    freqIndex.Index[i] = i;
                }
                freqList.Freq[freqCount] = -1;
                freqIndex.Attr.DataPoints = (uint)freqCount;

            }
            catch (Exception e)
            {

                MtELWrapper.WriteErrorToEventLog("Error in GetFrequencyList : "
                    + bugTrackFreqCount + "--" + bugTrackFreqPtsWithSweepComp + " " + e.Message);

            }
        }

        /// <summary>
        /// Reloads the DSP frequency list for the next SPA sub-sweep. It is skipped in simulation
        /// or after cancel. The sweep is stopped and the hardware queue cleared before the new list
        /// and index are sent.
        /// </summary>
        internal void SendFreqListConfigForSPA()
        {
            try
            {
                if (!this.IsCancel && !SystemControl.Instance.IsSimulationMode)
                {
                    SystemControl.Instance.CheckActionClassBusy(this.ChanNum);

                    DspConst.FREQ_LIST freqListConfig = new DspConst.FREQ_LIST();
                    DspConst.FREQ_INDEX freqIndex = new DspConst.FREQ_INDEX();

                    SendStopSweep();

                    HardwareAbstraction.HardwareAbstractionClass.Instance().ClearChannelQueue(
                    chanNum);

                    ActionClass.ActionFlag.SetOff(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ClearDataBuffer);
                    ActionClass.ResetChannelInSyncWithDSP();

                    GetFrequencyListForSPA(ref freqListConfig, ref freqIndex);
                    DspChannelToUse.Config.FrequencyList(freqListConfig);
                    DspChannelToUse.Config.FrequencyIndex(freqIndex);
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SendMeasureConfigForIMD in PCChannelSchedular.", e);
            }
        }

        /// <summary>
        /// PC point-by-point step: the measurement table is sent, with a stop, before the first
        /// point of each sweep, and then the point at StartIndex is programmed.
        /// </summary>
        private void TriggerPointOrSweep()
        {
            if (!IsCancel && this.HoldState != MTEnum.HoldFunctionEnum.UnHold && !IsCancel)
            {
                this.ProgStep = PulseProgStep.Programmed;
                if (StartIndex == 0)
                {
                    SendMeasurementConfig(true);
                }

                SendPointProgConfig();

            }
        }

        /// <summary>
        /// SPA step at the start of each sweep. It resets the decimator's sub-sweep point count; in
        /// multiple-sweep mode it sends the new frequency list, plus the measurement table when the
        /// driving port has done no sweeps yet. It always starts the sweep.
        /// </summary>
        private void TriggerPointOrSweepForSPA()
        {
            if (!IsCancel && this.HoldState != MTEnum.HoldFunctionEnum.UnHold && !IsCancel)
            {
                this.ProgStep = PulseProgStep.Programmed;
                if (StartIndex == 0)
                {
                    bool startSweep = false;
                    ((TransmisionReflection)this.CChannel.TransmisionReflection).
                        SpaClassicalModeDecimation.ResetSubSweepPtCount();

                    startSweep = true;

                    if (IsInSPAMultipleSweeps)
                    {
                        SendFreqListConfigForSPA();
                        if (this.DrivingPortSweepCount == 0)
                        {
                            SendMeasurementConfig(false);
                        }
                    }

                    if (startSweep)
                        SendStartSweep();
                }
            }
        }

        private void BlankInfoMessageOnDisplay()
        {
            IMDDisplayMessage.Blank();
        }

        /// <summary>
        /// IMD step at the start of each sweep. The first sweep of a cycle re-initialises the IMD
        /// processor and IF filtering, and every sweep publishes its count and resends the IMD
        /// measurement configuration.
        /// </summary>
        private void TriggerPointOrSweepForIMD()
        {
            if (!IsCancel && this.HoldState != MTEnum.HoldFunctionEnum.UnHold && !IsCancel)
            {
                this.ProgStep = PulseProgStep.Programmed;
                if (StartIndex == 0)
                {
                    bool startSweep = false;

                    // PC Driven
                    if (sweepCount == 0)
                    {                      
                        ((TransmisionReflection)this.CChannel.TransmisionReflection).IMDViewProcessor.InitializeProcessor();                        
                        ((TransmisionReflection)this.CChannel.TransmisionReflection).IMDViewIFFiltering.Initialize();
                    }
                    SystemControl.Instance.IMDViewController.SweepCntTrigger = sweepCount;
                    SendMeasureConfigForIMD();
                    startSweep = true;
                    //Small delta IMD
                    if (IsMeasuringSmallDeltaForIMDView)
                    {
                        // Small delta hands the sweep to the small-delta scheduler, sized from the
                        // points used and the sample size, so no normal sweep start is sent.
                        this.IMDViewSmallDeltaSchedular.Initialize(((IIApplicationAccessPoint)ChannelComponents).GetAppropriateNumPointsUsed(), 
                            GetIMDViewConfigurationHelper().SmallDeltaSampleSize);
                        this.IMDViewSmallDeltaSchedular.Execute();
                        startSweep = false;
                    }

                    if (startSweep)
                        SendStartSweep();
                }
            }
        }
      
        internal MTEnum.TriggerType TriggerType
        {
            get
            {
                return SystemControl.Instance.Trigger.ActiveTriggerType;
            }
        }

        /// <summary>
        /// Returns 1 when the active trigger type calls for a trigger at this point: baseband
        /// always, GPIB channel and sweep triggers only at the first point of the first sweep
        /// (channel triggers also only on the first channel), and point triggers at the start of
        /// each sweep. Continuous trigger mode forces 0.
        /// </summary>
        internal uint TriggerStatus
        {
            get
            {
                uint statusTrigger = 0;

                switch (TriggerType)
                {
                    case MTEnum.TriggerType.BaseBandTrigger:
                        statusTrigger = 1;
                        break;
                    case MTEnum.TriggerType.GpibChannelTrigger:
                        if (this.IsFirstPointAndFirstSweepAndFirstChannel)
                            statusTrigger = 1;
                        else
                            statusTrigger = 0;
                        break;
                    case MTEnum.TriggerType.GpibSweepTrigger:
                        if (this.IsFirstPointAndFirstSweep)
                            statusTrigger = 1;
                        else
                            statusTrigger = 0;
                        break;
                    case MTEnum.TriggerType.GpibPointTrigger:
                        if (this.IsFirstPointInSweep)
                            statusTrigger = 1;
                        else
                            statusTrigger = 0;
                        break;
                    default:
                        break;
                }

                if (SystemControl.Instance.Trigger.TriggerMode == MTEnum.TriggerMode.Continuous)
                    statusTrigger = 0;

                // Reading the property also copies the result into the IMD display message.
                IMDDisplayMessage.TriggerStatus = statusTrigger;

                return statusTrigger;
            }
        }

        /// <summary>
        /// Sends only a DAC value for this channel, in PC point-by-point mode and outside
        /// simulation. Exceptions are logged.
        /// </summary>
        private void SendProgDacConfig(uint dacVal)
        {
            try
            {                
                SystemControl.Instance.CheckActionClassBusy(chanNum);

                if (!IsCancel && IsInPCCtrlPtByPt)
                {
                    {
                        if (!SystemControl.Instance.IsSimulationMode)
                        {
                            DspChannelToUse.Execute.ExecuteExtAnalogDac(
                                ActionHelper.GetDSPChannel(this.chanNum), dacVal);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SendProgDacConfig in PCChannelSchedular.", e);
            }
        }
        /// <summary>
        /// Compared with DisplayNumPoints minus 1 by CheckIfEndSweep to end a normal CW sweep.
        /// </summary>
        private uint pwrSwpFreqIndex = 0;
        public uint PwrSwpFreqIndex
        {
            get { return pwrSwpFreqIndex; }
            set { pwrSwpFreqIndex = value; }
        }

        /// <summary>
        /// Programs the point at StartIndex together with the trigger status and the last DAC
        /// value. Then it clears the next-point flag and remembers the index that CheckNeededAction
        /// compares against.
        /// </summary>
        private void SendPointProgConfig()
        {
            try
            {                
                SystemControl.Instance.CheckActionClassBusy(chanNum);

                if (!IsCancel && IsInPCCtrlPtByPt)
                {
                    {
                        // The index-update permission is granted before the simulation check, so
                        // it is set in simulation too.
                        ReadyForIndexUpdate = true;
                        if (!SystemControl.Instance.IsSimulationMode)
                        {
                            uint index = (uint)StartIndex;                            
                            DspChannelToUse.Execute.ExecutePointProgAndExtAnalogDac(
                                ActionHelper.GetDSPChannel(this.chanNum), index, this.TriggerStatus, lastDacVal);
                            ReadyForTriggerNextPoint = false;
                            this.ProgStep = PulseProgStep.Programmed;                            
                            LastSendDSPIndex = (int)index;
                            MtELWrapper.WriteToDebugWindowSpecial("After sending Point prog to DSP, index sent is " + index.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SendPointProgConfig of PCChannelSchedular", e);
            }
        }

        public MTEnum.ChannelEnum ChanNum
        {
            get { return chanNum; }
        }

        /// <summary>
        /// Casts the active action object to TransmissionReflectionAction, so any other action type
        /// throws InvalidCastException here.
        /// </summary>
        public DspConst.MEAS_TRANSLATION_TABLE LastTranslationTable
        {
            get { return ((TransmissionReflectionAction)this.ActionClass).LastSendTranslationTable; }
        }

        public DspConst.MEAS_CONFIG LastMeasConfig
        {
            get { return ((TransmissionReflectionAction)this.ActionClass).LastSendMeasConfig; }
        }

        private bool IsMeasuringSmallDeltaForIMDView
        {
            get
            {
                return ((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ConfigurationHelper.MeasuringSmallDelta;
            }
        }

        /// <summary>
        /// Entry point for data callbacks. It first sets ProgStep to WaitForTrigger2, which
        /// TriggerNextPoint requires, and then moves the indices the way the current mode expects.
        /// Only the digitizer, SPA multiple-sweep and plain branches can wake the Execute loop from
        /// here.
        /// </summary>
        public void UpdateIndexes(uint start, uint stop)
        {
            if (!IsCancel)
            {
                this.ProgStep = PulseProgStep.WaitForTrigger2;
                bool shouldTriggerSchedular = false;

                if (IsInDigitizerApp)
                {
                    if (ReadyForIndexUpdate == true)
                    {
                        // The point count is stop minus start plus one; for example, 10 to 19
                        // gives 10. The values are uint, so a stop below start wraps to a very
                        // large count.
                        UpdateIndexes(stop - start + 1);
                        shouldTriggerSchedular = true;
                    }
                }
                else if (IsInPCCtrlPtByPt)
                {
                    // Point-by-point mode advances both indices by one and marks the next point as
                    // allowed. It does not wake the loop; TriggerNextPoint does that.
                    StartIndex = StartIndex + 1; 
                    StopIndex = StopIndex + 1;

                    ReadyForTriggerNextPoint = true;
                }
                else if (IsInIMDView)
                {
                    bool displayMessageTimerOFF = true;

                    // While the small-delta scheduler is still running, it takes the indices, and
                    // StopIndex follows its current CW index.
                    if (IsMeasuringSmallDeltaForIMDView && 
                        IMDViewSmallDeltaSchedular != null && 
                        IMDViewSmallDeltaSchedular.SweepCompleted == false)
                    {
                        IMDViewSmallDeltaSchedular.UpdateIndex(start, stop);
                        StartIndex = 0;
                        StopIndex = IMDViewSmallDeltaSchedular.CurrentCWIndex;
                    }
                    else
                    {
                        StartIndex = (int)start;
                        StopIndex = (int)stop;

                        // After a completed continuous IMD sweep the message is reset. It keeps
                        // its timer off only for hold states other than Hold and UnHold.
                        if (this.GetIMDView().SweepMode == MTEnum.IMDSweepModeEnum.Continuous
                            && this.SweepCompleted)
                        {
                            if (this.holdFunc == MTEnum.HoldFunctionEnum.Hold ||
                                this.holdFunc == MTEnum.HoldFunctionEnum.UnHold)
                            {
                                displayMessageTimerOFF = false;
                            }
                            IMDDisplayMessage.Reset("+", displayMessageTimerOFF);

                            if (IsTriggerActionNeeded(MTEnum.TriggerType.ExternalSweepTrigger))
                            {
                                SystemControl.Instance.Trigger.TriggerIMDStarted = false;
                            }
                        }
                    }
                }
                else if (this.IsInSPAMultipleSweeps)
                {
                    StartIndex = (int)start;
                    StopIndex = (int)stop;
                    // Multiple-sweep SPA wakes the loop only at the end of the whole cycle.
                    // Sub-sweeps are advanced by the decimation processor event instead.
                    if (this.SweepCompleted)
                    {
                        shouldTriggerSchedular = true;
                    }
                }
                else
                {
                    StartIndex = (int)start;
                    StopIndex = (int)stop;
                    if (SweepCompleted)
                    {
                        shouldTriggerSchedular = true;
                    }
                }

                if (!schedular.ChannelTrigger.WasDisposed)
                {
                    if (shouldTriggerSchedular)
                    {
                        schedular.ChannelTrigger.Set();
                        Thread.Sleep(1);//UpdateIndexes should execute sweepCompleted before restarting the sweep loop
                    }
                }
            }
        }

        /// <summary>
        /// Wakes the loop for the next point only while ProgStep is WaitForTrigger2. Switching
        /// ProgStep to Execute first makes any repeated call a no-op until UpdateIndexes runs
        /// again.
        /// </summary>
        public void TriggerNextPoint()
        {
            if (!schedular.ChannelTrigger.WasDisposed && this.ProgStep == PulseProgStep.WaitForTrigger2)
            {
                this.ProgStep = PulseProgStep.Execute;
                schedular.ChannelTrigger.Set();
                Thread.Sleep(1);//UpdateIndexes should execute sweepCompleted before restarting the sweep loop
            }
        }

        /// <summary>
        /// Stores the DAC value for the next point. The readiness check reads channel one's
        /// ReadyForTriggerNextPoint, which is the same static flag for every channel.
        /// </summary>
        public void TriggerNextPoint(uint dacVal)
        {
            if (IsInPCCtrlPtByPt && this.ProgStep == PulseProgStep.WaitForTrigger2 &&
                        SystemControl.Instance.PCSchedular[MTEnum.ChannelEnum.ChannelOne].ReadyForTriggerNextPoint)
            {
                lastDacVal = dacVal;
                TriggerNextPoint();
            }
        }

        /// <summary>
        /// Frame, SweptCW, Waveform and Wide_CW_TOI_ExternalFilterControl processing report a whole
        /// block, so StopIndex becomes the point count and ends the sweep once it reaches
        /// PointsNeededInSweep. Every other mode advances both indices by one.
        /// </summary>
        public void UpdateIndexes(uint totalPointsProcessed)
        {            
            switch (this.ChannelComponents.ActiveDigitzerSetup.ProcessingMode)
            {
                case MTEnum.DigitizerProcessingMode.Frame:
                case MTEnum.DigitizerProcessingMode.SweptCW:
                case MTEnum.DigitizerProcessingMode.Waveform:
                case MTEnum.DigitizerProcessingMode.Wide_CW_TOI_ExternalFilterControl:
                    StartIndex = 0;
                    StopIndex = (int)totalPointsProcessed;
                    break;
                case MTEnum.DigitizerProcessingMode.PipByPip:
                case MTEnum.DigitizerProcessingMode.None:
                default:
                    StartIndex = StartIndex + 1;
                    StopIndex = StopIndex + 1;
                    break;
            }
        }

        /// <summary>
        /// Same as the counted version, except that block modes jump straight to
        /// PointsNeededInSweep, so outside CW mode the sweep always ends. CheckNeededAction calls
        /// this.
        /// </summary>
        public void UpdateIndexes()
        {
            System.Diagnostics.Trace.WriteLine("Update index called. start is at "+this.StartIndex.ToString());
            switch (this.ChannelComponents.ActiveDigitzerSetup.ProcessingMode)
            {
                case MTEnum.DigitizerProcessingMode.Frame:
                case MTEnum.DigitizerProcessingMode.SweptCW:
                case MTEnum.DigitizerProcessingMode.Waveform: 
                case MTEnum.DigitizerProcessingMode.Wide_CW_TOI_ExternalFilterControl:
                    StartIndex = 0;
                    StopIndex = this.PointsNeededInSweep;
                    break;
                case MTEnum.DigitizerProcessingMode.PipByPip: 
                case MTEnum.DigitizerProcessingMode.None:
                default:
                    StartIndex = StartIndex + 1;
                    StopIndex = StopIndex + 1;
                    break;
            }
       }

        /// <summary>
        /// A missing scheduler counts as cancelled.
        /// </summary>
        public bool IsCancel
        {
            get
            {
                if (schedular == null || schedular.IsCancel)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Alias of StartIndex; setting it to 0 runs the same sweep-start logic.
        /// </summary>
        public int CurrentIndex
        {
            get { return StartIndex; }
            set
            {
                StartIndex = value;
            }
        }

        /// <summary>
        /// Stored on the scheduler, not in this instance.
        /// </summary>
        public PulseProgStep ProgStep
        {
            get { return schedular.ProgStep; }
            set { schedular.ProgStep = value; }
        }
   
        public PcControllerActionBitField ActionNeeded
        {
            get { return actionNeeded; }
            set
            {
                actionNeeded = value;
            }
        }

        private bool IsNotPIP
        {
            get { return ChannelComponents.ActiveDigitzerSetup.IsNotPIPMode; }
        }

        /// <summary>
        /// Guards against re-entry. CheckNeededAction can call UpdateIndexes(), which sets
        /// StopIndex, which increments SweepCount, which sets SweepCompleted, which calls
        /// CheckNeededAction again; the guard makes that nested call return immediately.
        /// </summary>
        private bool insideCheckedNeededAction = false;
        public void CheckNeededAction()
        {
            if (insideCheckedNeededAction == true)
                return;
            try
            {
                insideCheckedNeededAction = true;

                if (ActionNeeded.AnyOn() == true)
                {
                    // ClearHoldUnhold wipes every flag, so the hold and unhold checks below then
                    // find nothing to send.
                    if (ActionNeeded.AnyOn(PcControllerActionBitField.ActionFlag.ClearHoldUnhold))
                        ActionNeeded.ClearField();

                    // Runs before the unhold check, so when both flags are set the hold command
                    // reaches the DSP first.
                    if (ActionNeeded.AnyOn(PcControllerActionBitField.ActionFlag.SendHoldFunction))
                        SendHoldFunc();

                    if (ActionNeeded.AnyOn(PcControllerActionBitField.ActionFlag.SendUnHoldFunction))
                    {
                        {
                            DspChannelToUse.Execute.UnHold(dspUnHoldFunc);
                            ActionNeeded.SetOff(PcControllerActionBitField.ActionFlag.SendUnHoldFunction);
                            // Outside non-PIP mode, when the point last programmed is still the
                            // current index, the indices are moved on after the unhold.
                            if (!IsNotPIP && CurrentIndex == LastSendDSPIndex)
                                UpdateIndexes();
                        }
                    }
                }
                insideCheckedNeededAction = false;
            }

            catch (Exception ex)
            {
                MtELWrapper.WriteInfoToEventLog("Exception in RFCalibrator.CheckNeededAction: ", ex);
                // "throw ex" resets the stack trace to this method. The re-entry guard is
                // cleared first, so later calls still run.
                insideCheckedNeededAction = false;
                throw ex;
            }
        }

        /// <summary>
        /// Static and not locked, unlike ReadyForIndexUpdate. Setting it from any channel changes
        /// it for all channels.
        /// </summary>
        public bool ReadyForTriggerNextPoint
        {
            get { return readyForNextPointTrigger; }
            set
            {
                readyForNextPointTrigger = value;
            }
        }

        /// <summary>
        /// Set when a frequency-table calculation message is showing. SendStartSweep clears it, and
        /// removes the message, on the next SPA sweep start.
        /// </summary>
        public bool NeedToClearFreqTableMessage
        {
            get { return needToClearCalcFrequencyMessage; }
            set { needToClearCalcFrequencyMessage = value; }
        }
    }
}
