///This file contains the implementation of calibration class for IF calibration
/// 
/// This class implements the cal and status event fro IF Cal
/// 
using System;

using AC_MiddleTierPublic;
using RalleRa;
using System.Threading;
using System.Timers;
using System.Runtime.CompilerServices;
using AC_MiddleTier.Impl.ActionClass;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The IFcal class implements cal and status event for IFcal.
    /// detail refer to the associated interface file
    /// </summary>
    internal class IFCal : BaseHardwareCal,AC_MiddleTierPublic.IIFCalInterface
    {
        #region Private Variable
        /// <summary>
        /// Starts true. It changes only through SetEnableAutomaticIFCal, which acts only on the
        /// Peggy variants, so other variants keep the default.
        /// </summary>
        private bool enableAutomaticIFCal = true;
        /// <summary>
        /// Milliseconds: 15 * 60 * 1000 = 900000, the same value the constructor gives the timer.
        /// </summary>
        private double interval = 15.0 * 60.0 * 1000; // default to 15 minute
        /// <summary>
        /// Perform switches this to User. PercentageComplete raises its event only while this is
        /// User.
        /// </summary>
        private MTEnum.IFCalType calType = MTEnum.IFCalType.System;
        /// <summary>
        /// With None, Perform reaches neither hardware command, so the call returns without
        /// starting any cal.
        /// </summary>
        MTEnum.IFCalMode calMode = MTEnum.IFCalMode.None;
        /// <summary>
        /// Created only for the Peggy variants. For every other variant it stays null.
        /// </summary>
        private System.Timers.Timer ifCalTimer = null;
        /// <summary>
        /// Backing delegate for AutomaticIFCalEnableChangeEvent. It is read in the
        /// EnableAutomaticIFCal setter.
        /// </summary>
        private EventHandler<OneParamEventArg<bool>> automaticIFCalEnableChangeEvent;
        /// <summary>
        /// Kept here, not in the base, so the PercentageComplete setter below can invoke it.
        /// </summary>
        private EventHandler<OneParamEventArg<float>> percentageCompleteChangeEvent;

        /// <summary>
        /// Handshake for aborting an automatic cal. AbortAutoIFCalAndWait resets it and blocks on
        /// it, and SetAutoIFCalAbortEvent signals it.
        /// </summary>
        public AutoResetEvent autoIFCalAbortEvent;
        private bool autoIfNormalization = false;

        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="ctrl">hardware controller</param>
        public IFCal(IIHardwareCalController ctrl)
            : base(ctrl)
        {
            // Only the Peggy variants get a timer. The timer must exist before Interval is
            // assigned, because the Interval setter writes through to it.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.PeggyWithModAttenuator || SysCtrl.ValleNor == MTEnum.ValleNor.Peggy)
            {
                ifCalTimer = new System.Timers.Timer(900000d);// default to 15 minutes.
                this.Interval = 900000d;
                // The handler is attached before StartTimer so that any later run of the timer
                // reaches ifCalTimer_Elapsed.
                ifCalTimer.Elapsed += new ElapsedEventHandler(ifCalTimer_Elapsed);
                this.StartTimer();
            }

            // Created unsignaled on every variant, so the abort handshake can be used even where
            // no timer exists.
            autoIFCalAbortEvent = new AutoResetEvent(false);
                
   
        }

        #endregion

        #region Public Event
        /// <summary>
        /// This event will be triggered when the EnableAutomaticIFCal flag is set.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> AutomaticIFCalEnableChangeEvent
        {
            // Synchronized on an instance accessor locks the instance. Adding and removing
            // handlers therefore cannot interleave with each other or with other synchronized
            // members of the same object.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                automaticIFCalEnableChangeEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                automaticIFCalEnableChangeEvent -= value;
            }
        }
        /// <summary>
        /// Overrides the base event so that handlers land in this class's field, which the
        /// PercentageComplete setter here invokes.
        /// </summary>
        public override event EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                percentageCompleteChangeEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                percentageCompleteChangeEvent -= value;
            }
        }
        #endregion 
        #region Public Property
        /// <summary>
        /// Gets or sets AutoIFCalAbortEvent
        /// </summary>
        public AutoResetEvent AutoIFCalAbortEvent
        {
            get { return autoIFCalAbortEvent; }
            set { autoIFCalAbortEvent = value; }
        }

        /// <summary>
        /// the CalType of this IF calibration
        /// </summary>
        public MTEnum.IFCalType CalType
        {
            get { return calType; }
            set { calType =value ;}
        }

        /// <summary>
        /// Interval of timer.
        /// </summary>
        public double Interval
        {
            get
            {
                return interval;
            }
            set
            {
                interval = value;
                // Writes through to the timer, so assigning Interval needs IfCalTimer to be
                // non-null.
                IfCalTimer.Interval = value;
            }
        }

        public MTEnum.IFCalMode CalMode
        {
            get { return calMode; }
            set { calMode = value; }
        }

        #endregion

        #region Public Method

        public void StartTimer()
        {            
        }

        public void StopTimer()
        {
            // Locks the timer object, so Stop is serialized with any other code that locks the
            // same timer.
            lock (IfCalTimer)
                IfCalTimer.Stop();
        }

        public void SetNextInterval()
        {            
        }

        /// <summary>
        /// The checks are evaluated in order. Artemis and LowBand are never allowed. Initialization
        /// or preset state blocks the cal. Otherwise it needs the Online state, no channel with
        /// both action and local action on, and no channel in cal state. Any other case, such as
        /// Troubleshooting, falls through to false.
        /// </summary>
        private bool CanPerformAutoIF()
        {
            bool bCanPerform = false;

            if (SysCtrl.ValleNor == MTEnum.ValleNor.Artemis || SysCtrl.ValleNor == MTEnum.ValleNor.LowBand)
            {
                bCanPerform = false;
            }
            else if (HardwareController.SysCtrl.InitializationPhase || HardwareController.SysCtrl.IsInPresetState)
            {
                bCanPerform = false;
            }
            else if (HardwareController.SysCtrl.SystemState == MTEnum.SystemStateEnum.Online &&
                    !HardwareController.SysCtrl.AnyChannelActionAndLocalActionOn() &&
                    !HardwareController.SysCtrl.AnyChannelInCalState())
            {
                bCanPerform = true;
            }

            return bCanPerform;
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread when no synchronizing object
        /// is set. The timer is stopped first so ticks do not overlap while the conditions are
        /// checked. StartTimer is called again only when automatic cal is on but CanPerformAutoIF
        /// refuses.
        /// </summary>
        private void ifCalTimer_Elapsed(Object sender, ElapsedEventArgs e)
        {
            if (SysCtrl.ValleNor == MTEnum.ValleNor.PeggyWithModAttenuator || SysCtrl.ValleNor == MTEnum.ValleNor.Peggy)
            {
                this.StopTimer();
                if (this.EnableAutomaticIFCal)
                {
                    if (!CanPerformAutoIF())
                    {
                        this.StartTimer();
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on the Peggy variants. The wait has no timeout, so the caller stays blocked
        /// until SetAutoIFCalAbortEvent runs on another thread.
        /// </summary>
        public void AbortAutoIFCalAndWait()
        {
            if (SysCtrl.ValleNor == MTEnum.ValleNor.PeggyWithModAttenuator || SysCtrl.ValleNor == MTEnum.ValleNor.Peggy)
            {
                // Clears any earlier signal so that WaitOne below cannot return at once because of
                // a previous abort.
                autoIFCalAbortEvent.Reset();
                this.AbortCal();
                // Commits the intrinsic channel after the abort request. The wait after it covers
                // the time until the abort is confirmed.
                HardwareController.SysCtrl.ForceCommit(MTEnum.ChannelEnum.Intrinsic);
                autoIFCalAbortEvent.WaitOne();
                MtELWrapper.WriteErrorToEventLog("AbortAutoIFCalAndWait complete.");
            }
        }

        internal void SetAutoIFCalAbortEvent()
        {
            MtELWrapper.WriteErrorToEventLog("SetAutoIFCalAbortEvent called.");
            // Releases the one thread blocked in AbortAutoIFCalAndWait. As an AutoResetEvent it
            // resets itself once that waiter passes.
            autoIFCalAbortEvent.Set();
        }
        #endregion

        #region Public Property

        public System.Timers.Timer IfCalTimer
        {
            get { return ifCalTimer; }
            set { ifCalTimer = value; }
        }

        /// <summary>
        /// Enabling is refused in Troubleshooting, but disabling passes in any state. The change
        /// event fires even when nothing changed, and not at all while the application is exiting.
        /// </summary>
        public bool EnableAutomaticIFCal
        {
            get { return enableAutomaticIFCal; }
            set
            {

                try
                {
                    if (value && HardwareController.SysCtrl.SystemState == MTEnum.SystemStateEnum.Troubleshooting)
                    {
                        throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNANotAllowed,
                                "Not allowed to change in troubleshooting mode",
                                "Not allowed");
                    }

                    SetEnableAutomaticIFCal(value);
                    if (automaticIFCalEnableChangeEvent != null && !HardwareController.SysCtrl.IsExitingApp)
                    {
                        // Sends the stored field rather than value. On non-Peggy variants, or when
                        // the value was already set, listeners see the actual, unchanged state.
                        automaticIFCalEnableChangeEvent(this, new OneParamEventArg<bool>(enableAutomaticIFCal));
                    }
                }
                catch (VNAException.VNASystemException se )
                {
                    throw se;
                }
            }
        }

        /// <summary>
        /// Only the Peggy variants react. The timer is stopped or started only on a real change,
        /// and exceptions from that are logged rather than rethrown.
        /// </summary>
        public void SetEnableAutomaticIFCal(bool value)
        {
            if (SysCtrl.ValleNor == MTEnum.ValleNor.PeggyWithModAttenuator || SysCtrl.ValleNor == MTEnum.ValleNor.Peggy)
            {
                try
                {
                    if (value != enableAutomaticIFCal)
                    {
                        enableAutomaticIFCal = value;

                        if (!value)
                        {
                            this.StopTimer();
                        }
                        else
                        {
                            this.StartTimer();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception occur in SetEnableAutomaticIFCal.", ex);
                }
                finally
                {
                    // Runs even after an exception or when nothing changed, so the system
                    // controller always receives the current stored state.
                    HardwareController.SysCtrl.SetEnableAutomaticIFCal(enableAutomaticIFCal);
                }
            }
        }

        /// <summary>
        /// The setter writes the protected field only when the value differs, and reports it only
        /// for User cals. For example, progress from 0 to 50 during a System cal is stored but
        /// raises no event.
        /// </summary>
        public override float PercentageComplete
        {
            get
            {
                return base.PercentageComplete;
            }
            set
            {
                if (base.PercentageComplete != value)
                {
                    percentageComplete = value;
                    if (CalType == MTEnum.IFCalType.User && percentageCompleteChangeEvent != null)
                    {
                        // only fire to GUI if it is a user-initiated cal
                        percentageCompleteChangeEvent(this, new OneParamEventArg<float>(percentageComplete));
                    }
                }
            }
        }
        #endregion

        #region Public Method 
        /// <summary>
        /// This function performs the IF cal.
        /// 
        /// The cal is only allowed in online state and not in simulation mode.
        /// </summary>
        public override void Perform()
        {
            // Runs only for Artemis and the two Peggy variants. Any other variant returns without
            // error or action.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.Artemis || SysCtrl.ValleNor == MTEnum.ValleNor.PeggyWithModAttenuator || SysCtrl.ValleNor == MTEnum.ValleNor.Peggy)
            {
                try
                {
                    if (HardwareController.SysCtrl.SystemState == MTEnum.SystemStateEnum.Online)
                    {
                        // we don't perform cal if we are not in online state
                        // user should not be allowed to choose the menu itself, but 
                        // just for the purpose to double ensure this is the case.
                        // We don't allow IF Cal to go on in any state other than online mode.

                        CalType = MTEnum.IFCalType.User;

                        if (!HardwareController.SysCtrl.IsSimulationMode)
                        {
                            // Reset before the hardware starts, so anything waiting on this event
                            // sees the completion of this run and not a stale one.
                            this.CalCompleteAutoEvent.Reset();

                            // The cal mode picks the DSP start function and its matching cal enum.
                            // Any other mode issues nothing.
                            if (calMode == MTEnum.IFCalMode.AuxGain)
                            {
                                HardwareController.Perform(DspConst.START_FUNCTION.IF_CAL, this,
                                                            MTEnum.HardwareCalEnum.IF_CAL);
                            }
                            else if (calMode == MTEnum.IFCalMode.InputDirectGain)
                            {
                                HardwareController.Perform(DspConst.START_FUNCTION.IFCAL_DIRECT_INPUT_GAIN, this,
                                                            MTEnum.HardwareCalEnum.IF_CAL_INPUTRECEIVER);
                            }
                        }
                        else
                        {
                            throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNABadUsage,
                                    "IFCal not allowed in simulation mode.",
                                    "Bad state");
                        }
                    }
                    else
                    {
                        MtELWrapper.WriteErrorToServiceLog("Cannot perform cal in current state");
                        // The message includes the current state name, for example
                        // Troubleshooting, so the caller can tell why it was refused.
                        throw new VNAException.VNASystemException(VNAException.ExceptionEnum.VNABadUsage,
                                      "Cannot perform cal in current state :" + HardwareController.SysCtrl.SystemState.ToString(),
                                      "Bad state");
                    }
                }
                catch (VNAException.VNASystemException se)
                {
                    throw se;
                }
            }
        }


        /// <summary>
        /// override the LogStatus for IF_Cal to log event and indicate a cal has been performed.
        /// </summary>
        /// <param name="status"></param>
        public override void LogStatus(MTEnum.CalStatus status)
        {
            // The last status is recorded on every call. CalExist and the timestamp change only on
            // Success, so a failed run keeps an earlier successful cal marked as existing.
            this.InternalCalInfo.LastCalPerformStatus = status;
            if (status == MTEnum.CalStatus.Success)
            {
                this.InternalCalInfo.CalExist = true;
                // Must come before the log line, which reads CalInfo.TimeStamp and so shows the
                // newly assigned stamp.
                this.AssignTimeStampToDSPTimeStamp();
                MtELWrapper.WriteInfoToServiceLog("IF cal Completed on " + CalInfo.TimeStamp.ToString());
            }
            else
            {
                MtELWrapper.WriteInfoToServiceLog("IF cal Fail.  Last Trigger On  " + DateTime.Now.ToString());
            }
        }
        #endregion

        #region AutoIFNorm
        /// <summary>
        /// Looks up channel 1's current application again on every access, so it follows
        /// application changes. The cast throws if that access point is of another type.
        /// </summary>
        IIApplicationAccessPoint ChannelComponents
        {
            get
            {
                IIApplicationAccessPoint channelComponents;
                AC_MiddleTierPublic.MTEnum.ChannelEnum Channel = AC_MiddleTierPublic.MTEnum.ChannelEnum.Ch1;
                channelComponents = (IIApplicationAccessPoint)HardwareController.SysCtrl.ChannelCollection[Channel].CurrentApplication.AppAccessPoint;
                return channelComponents;
            }
        }

        IIActionClass Ch1Action
        {
            get
            {
                // Resolved again on every access, like ChannelComponents, so subscribe and
                // unsubscribe may reach different objects if the active application changes in
                // between.
                return HardwareController.SysCtrl.ActionCollectionInstance[MTEnum.ChannelEnum.Ch1].ActiveAppActionObj;
            }
        }

        private bool listenToStartEvent = false;
        /// <summary>
        /// Subscribes only on a false-to-true change, after resetting channel-to-DSP sync. It
        /// unsubscribes only on a true-to-false change, so repeated assignments never add or remove
        /// twice.
        /// </summary>
        bool ListenToStartEvent
        {
            get
            {
                return listenToStartEvent;
            }
            set
            {
                if (value)
                {
                    if (!listenToStartEvent)
                    {
                        Ch1Action.ResetChannelInSyncWithDSP();
                        Ch1Action.ChannelComponents.PostProcessingParam.SweepRestartEvent += new EventHandler(PostProcessingParam_SweepRestartEvent);
                    }
                }
                else
                {
                    if (listenToStartEvent)
                        Ch1Action.ChannelComponents.PostProcessingParam.SweepRestartEvent -= new EventHandler(PostProcessingParam_SweepRestartEvent);
                }

                listenToStartEvent = value;
            }
        }
        private void PostProcessingParam_SynchronizeDisplayEvent(object sender, EventArgs e)
        {
            StartCounting = true;
        }

        private bool listenToEndSweepEvent = false;
        /// <summary>
        /// Guarded like ListenToStartEvent so that the end-sweep handler is attached at most once.
        /// </summary>
        public bool ListenToEndSweepEvent
        {
            get
            {
                return listenToEndSweepEvent;
            }
            set
            {
                if (value)
                {
                    if (!listenToEndSweepEvent)
                        Ch1Action.ChannelComponents.PostProcessingParam.FinalDataEndSweepEvent += new EventHandler(PostProcessingParam_FinalDataEndSweepEvent);
                }
                else
                {
                    if (listenToEndSweepEvent)
                        Ch1Action.ChannelComponents.PostProcessingParam.FinalDataEndSweepEvent -= new EventHandler(PostProcessingParam_FinalDataEndSweepEvent);
                }

                listenToEndSweepEvent = value;
            }
        }

        private bool startCounting = false;
        /// <summary>
        /// False arms the sweep-restart listener and true disarms it. In PerformIfNormalization,
        /// false subscribes. The next sweep restart sets true and unsubscribes, and only then do
        /// end-sweep events count as completion.
        /// </summary>
        private bool StartCounting
        {
            get
            {
                return this.startCounting;
            }
            set
            {
                startCounting = value;
                if (!value)
                {
                    ListenToStartEvent = true;
                }
                else
                {
                    ListenToStartEvent = false;
                }
            }
        }
        /// <summary>
        /// Marks the first restart after normalization was triggered. End-sweep events seen before
        /// it are ignored.
        /// </summary>
        private void PostProcessingParam_SweepRestartEvent(object sender, EventArgs e)
        {
            StartCounting = true;
        }

        /// <summary>
        /// On LowBand and Artemis the value is stored and sent to the DSP's active channel. On
        /// every other variant the stored value is forced to false and nothing is sent.
        /// </summary>
        public bool AutoIfNormalization
        {
            get
            {
                return autoIfNormalization;
            }
            set
            {
                if (SysCtrl.ValleNor == MTEnum.ValleNor.LowBand || SysCtrl.ValleNor == MTEnum.ValleNor.Artemis)
                {
                    autoIfNormalization = value;

                    AC_IntCommonInterfaces.IDspChannelCollection dspChCollection = SysCtrl.HamClass.DspChannelCollection;
                    AC_IntCommonInterfaces.IDspChannel dspCh = dspChCollection.GetChannel(DspConst.DSP_Accessed_Channels.ACTIVE_CHNL);

                    DspConst.GEN_CHANNEL_CONFIG genChanConfig = new DspConst.GEN_CHANNEL_CONFIG();
                    // Only AutoIfNormalization is set on this new config before it is sent.
                    genChanConfig.AutoIfNormalization = value;

                    dspCh.Config.GenChannelConfig(genChanConfig);
                }
                else
                {
                    autoIfNormalization = false;
                }
            }
        }

        private void PostProcessingParam_ChEndSweepEvent(object sender, EventArgs e)
        {

            if (StartCounting)
            {
                this.RecoverDisplaySetup();

                SysCtrl.InformClientOfDisplayMessage("IF Normalization Completed....", MTEnum.DisplayInfoType.Warning);
                SysCtrl.DisableFrontPanel(false);
                
                ListenToEndSweepEvent = false;
            }
        }

        /// <summary>
        /// Unsubscribes before restoring, so end-sweep events raised by the restore cannot run this
        /// again. Restoring also puts the system back Online before the front panel is re-enabled.
        /// </summary>
        private void PostProcessingParam_FinalDataEndSweepEvent(object sender, EventArgs e)
        {
            if (StartCounting)
            {
                ListenToEndSweepEvent = false;
                this.RecoverDisplaySetup();

                SysCtrl.InformClientOfDisplayMessage("IF Normalization Completed....", MTEnum.DisplayInfoType.Warning);
                SysCtrl.DisableFrontPanel(false);
            }
        }

        /// <summary>
        /// Tells RecoverDisplaySetup whether a snapshot exists, so it never writes back unsaved
        /// defaults.
        /// </summary>
        private bool setupAlreadySave = false;
        public bool SetupAlreadySave
        {
            get { return setupAlreadySave; }
            set { setupAlreadySave = value; }
        }

        /// <summary>
        /// Snapshot of channel 1's settings. It is filled by SaveDisplaySetup and read by
        /// RecoverDisplaySetup.
        /// </summary>
        private bool savedCwMode;
        private int savedNumPoints;
        private float savedPower;
        private bool savedCalStatus;
        private double savedStartFreq;
        private double savedStopFreq;
        /// <summary>
        /// The flag is set only after every read succeeds. If any read throws, the error is logged
        /// and the flag stays false, so recovery only sets the Online state.
        /// </summary>
        public void SaveDisplaySetup()
        {
            try
            {
                    this.savedCalStatus = ChannelComponents.TrCalibrator.CalStatus;
                    this.savedNumPoints = this.ChannelComponents.FrequencySweep.NumPoints;
                    this.savedCwMode = this.ChannelComponents.CwMode.IsCwOn;
                    this.savedStartFreq = this.ChannelComponents.FrequencySweep.StartFreq;
                    this.savedStopFreq = this.ChannelComponents.FrequencySweep.StopFreq;
                    this.savedPower = this.ChannelComponents.LinearFrequencySweep.PortPowerCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1].SourcePower;
                    SetupAlreadySave = true;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SaveDisplaySetup", ex);
            }
        }

        /// <summary>
        /// Sets Online even when nothing was saved. CW mode and cal status are written only when
        /// they differ. ForceCommit applies everything at once, and clearing the flag makes a
        /// second call only set the state.
        /// </summary>
        public void RecoverDisplaySetup()
        {
            try
            {
                SysCtrl.SystemState = MTEnum.SystemStateEnum.Online;
                if (SetupAlreadySave)
                {
                    if (this.ChannelComponents.CwMode.IsCwOn != this.savedCwMode)
                        this.ChannelComponents.CwMode.IsCwOn = this.savedCwMode;
                    this.ChannelComponents.FrequencySweep.StartFreq = this.savedStartFreq;
                    this.ChannelComponents.FrequencySweep.StopFreq = this.savedStopFreq;
                    this.ChannelComponents.FrequencySweep.NumPoints = this.savedNumPoints;

                    if (this.ChannelComponents.TrCalibrator.CalStatus != this.savedCalStatus)
                        this.ChannelComponents.TrCalibrator.CalStatus = this.savedCalStatus;

                    this.ChannelComponents.LinearFrequencySweep.PortPowerCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1].SourcePower = this.savedPower;
                    this.ChannelComponents.ForceCommit();

                    SetupAlreadySave = false;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in RecoverDisplaySetup", ex);
            }
        }

        /// <summary>
        /// Turns off CW and error correction, sweeps from the first start frequency to the last
        /// stop frequency at 5.0 on port 1, and uses the sum of the point counts. For example,
        /// counts of 201 and 401 give 602 points. NumPoints must have at least as many entries as
        /// StopFreqVal.
        /// </summary>
        private void InitializeSetupBeforeCal()
        {
            if (this.ChannelComponents.CwMode.IsCwOn)
                this.ChannelComponents.CwMode.IsCwOn = false;
            if (this.ChannelComponents.TrCalibrator.CalStatus)
                this.ChannelComponents.TrCalibrator.CalStatus = false;
            this.ChannelComponents.FrequencySweep.StartFreq = IFNormalizationConstants.StartFreqVal[0];
            int endIndex = IFNormalizationConstants.StopFreqVal.Length - 1;
            this.ChannelComponents.FrequencySweep.StopFreq = IFNormalizationConstants.StopFreqVal[endIndex];
            this.ChannelComponents.LinearFrequencySweep.PortPowerCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1].SourcePower = 5.0f;
            int totalPoints = 0;
            for (int index = 0; index <= endIndex; index++)
            {
                totalPoints = totalPoints + IFNormalizationConstants.NumPoints[index];
            }
            this.ChannelComponents.FrequencySweep.NumPoints = totalPoints;
        }

        /// <summary>
        /// The order matters. State, message and front-panel lock come first, then snapshot and
        /// setup. The end-sweep and restart listeners are armed before the DSP flag and
        /// SettingChanges trigger the run, so completion events cannot be missed.
        /// </summary>
        public void PerformIfNormalization()
        {
            if (SysCtrl.ValleNor == MTEnum.ValleNor.LowBand || SysCtrl.ValleNor == MTEnum.ValleNor.Artemis)
            {
                try
                {
                    SysCtrl.SystemState = MTEnum.SystemStateEnum.InIFNormalization;
                    // Cleared first so a failed SaveDisplaySetup cannot cause a snapshot from an
                    // earlier run to be restored.
                    SetupAlreadySave = false;
                    SysCtrl.InformClientOfDisplayMessage("Starting IF Normalization....", MTEnum.DisplayInfoType.Warning);
                    SysCtrl.DisableFrontPanel(true);

                    this.SaveDisplaySetup();
                    this.InitializeSetupBeforeCal();

                    this.ListenToEndSweepEvent = true;

                    this.StartCounting = false;

                    IIActionClass ch1Action =
                        HardwareController.SysCtrl.ActionCollectionInstance[MTEnum.ChannelEnum.Ch1].ActiveAppActionObj;

                    // Only raises the flag. SettingChanges on the next line sends it, together
                    // with the new sweep settings, to the DSP.
                    ch1Action.ActionFlag.SetOn(ActionBitField.Flag.DSPTriggerIfNormalization);
                    ch1Action.SettingChanges();  //so the settings are set to the DSP.
                }
                catch (Exception ex)
                {
                    // Errors are logged, then saved settings, the online state and the front panel
                    // are restored.
                    MtELWrapper.WriteErrorToEventLog("Exception caught in PerformIFNormalization.", ex);
                    // On failure the saved settings and Online state are restored, and the front
                    // panel is unlocked. Any listeners already armed stay subscribed.
                    this.RecoverDisplaySetup();
                    SysCtrl.DisableFrontPanel(false);
                }
            }
        }

        /// <summary>Which IF cal was performed last (the system's own).</summary>
        public MTEnum.IFCalPerformType CalTypePerfomed { get; internal set; }
        #endregion
    }
}
