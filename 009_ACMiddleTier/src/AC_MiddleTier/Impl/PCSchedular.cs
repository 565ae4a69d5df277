/*
 * Runs a background worker thread that steps through the per-channel pulse schedulers and drives
 * each display channel's sweep, and gives callers hold, unhold, pause and restart controls over
 * it. Callers must call Init to create the thread and Start to launch it. The worker then blocks
 * on trigger until Restart clears the cancel flag and sets trigger, and runs a pass every 30 ms
 * until Pause, a hold or unhold call, or Stop sets the cancel flag again. Hold and unhold requests
 * are stored as HoldState values and ActionNeeded flags, either per channel or for all DSP
 * channels at once, and are sent to the DSP by CheckNeededAction calls during the worker's passes.
 * Pause and Restart wait for the worker through the shared state field, and one timed lock guards
 * the cancel flag and the programming step.
 */
using AC_IntCommonInterfaces;
namespace AC_MiddleTier.Impl
{
    using PAL;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using MTEnum = AC_MiddleTierPublic.MTEnum;
    using PublicUtilities = AC_MiddleTierPublic.Utilities;

    /// <summary>
    /// Owns the per-channel schedulers and the worker loop; the events trigger and chTrigger and
    /// the fields isCancel, state and startingChannel are shared between the worker and calling
    /// threads.
    /// </summary>
    [Serializable]
    internal class PCSchedular : IIPCScheduler, IIPulseControllerAction, ISchedular
    {
        /// <summary>
        /// Static, so one setting turns stopwatch output on or off for every instance;
        /// ProcessPCChannel times each sweep with it and the ProgStep setter prints each step as it
        /// is set.
        /// </summary>
        internal static bool doTiming;
        private Thread backgroundThread;
        /// <summary>
        /// Filled by the constructor with one entry per channel from CH_1 up to but not including
        /// CH_ALL; the indexer and the loops look entries up by the channel's integer value.
        /// </summary>
        private List<AC_MiddleTierPublic.IPCChannelSchedular> schedular;
        /// <summary>
        /// On the first pass after Restart, the worker processes no channel until it reaches this
        /// one.
        /// </summary>
        private MTEnum.ChannelEnum startingChannel;
        /// <summary>
        /// Manual-reset event the worker blocks on between runs: Restart sets it, Pause resets it,
        /// and Stop sets it and then closes it.
        /// </summary>
        private ManualResetEvent trigger;
        /// <summary>
        /// Released for threads waiting on a channel trigger; see CheckChannelTrigger for how it is
        /// set and re-set.
        /// </summary>
        private ManualResetEventWithMonitor chTrigger;
        /// <summary>
        /// Starts as DONE, which EnsureState accepts the same as IDLE, so Pause and Restart don't
        /// block before the worker has ever run; the worker writes IDLE on each turn of its outer
        /// loop.
        /// </summary>
        private MTEnum.PCSchedularState state = MTEnum.PCSchedularState.DONE;

        /// <summary>
        /// Reset to InvalidChannel by Restart, so the next channel ProcessPCChannel handles is
        /// treated as having changed parameters.
        /// </summary>
        private MTEnum.ChannelEnum lastProgrammedPulseConfigChannel = MTEnum.ChannelEnum.InvalidChannel;

        /// <summary>
        /// Hold function sent to all DSP channels when the controller-level SendHoldFunction flag
        /// is on; SetHoldFunction sets it for HOLD_ALL_UTILS.
        /// </summary>
        private RalleRa.DspConst.HOLD_FUNCTION holdFunc = RalleRa.DspConst.HOLD_FUNCTION.HOLD_ALL_UTILS; //HOLD_ALL_UTILS
        private MTEnum.ChannelEnum lastProcessedChannel = MTEnum.ChannelEnum.InvalidChannel;
        /// <summary>
        /// Unhold function sent to all DSP channels when the controller-level SendUnHoldFunction
        /// flag is on; SetUnHoldFunction sets it for the ALL_UTILS and ALL_RFCAL cases.
        /// </summary>
        private RalleRa.DspConst.UNHOLD_FUNCTION unholdFunc = RalleRa.DspConst.UNHOLD_FUNCTION.UNHOLD_ALL_UTILS;
        /// <summary>
        /// Stays true once the starting channel is reached, so only the first pass after Restart
        /// skips the channels before it; Restart clears it.
        /// </summary>
        private bool startingChanFound;
        /// <summary>
        /// Both flags start true: the worker loop does nothing until Start clears isAbortSchedular,
        /// and no sweeping happens until Restart clears isCancel. The worker reads isCancel
        /// directly, while other code goes through the locked IsCancel property.
        /// </summary>
        private volatile bool isCancel = true;
        private volatile bool isAbortSchedular = true;      
        /// <summary>
        /// Set by ProcessPCChannel for each channel it handles and by the hold and unhold calls to
        /// the channel they act on.
        /// </summary>
        private AC_MiddleTierPublic.IPCChannelSchedular activeChannelSchedular;
        /// <summary>
        /// Channel passed to EnableAllPGs when cancel is set during power calibration with more
        /// than one display channel; CH_ALL until ChanNumInPowerCalState changes it.
        /// </summary>
        private MTEnum.ChannelEnum chanNumInPowerCalState = MTEnum.ChannelEnum.CH_ALL;
        private bool isSimulation = false;
        /// <summary>
        /// Current pulse programming step, read and written through ProgStep under LockObj.
        /// </summary>
        private PALEnums.PulseProgStep progStep = PALEnums.PulseProgStep.NotInProgress;
        /// <summary>
        /// Controller-level flags that CheckNeededAction turns into hold or unhold commands for all
        /// DSP channels; each channel scheduler has its own ActionNeeded for per-channel commands.
        /// </summary>
        private PcControllerActionBitField actionNeeded;
        /// <summary>
        /// Signalled by the ProgStep setter once the step reaches progStepWaitingFor; NotInProgress
        /// in progStepWaitingFor means no wait is pending.
        /// </summary>
        private AutoResetEvent progStepCompleteAutoEvent;
        private PALEnums.PulseProgStep progStepWaitingFor = PALEnums.PulseProgStep.NotInProgress;
        /// <summary>
        /// Null until LinkPulseSchedular runs; members that use it check for null first, except the
        /// EnableAllPGs call in the IsCancel setter.
        /// </summary>
        private IIPulseProcessingScheduler pulseSchedular;

        public MTEnum.ChannelEnum LastProcessedChannel
        {
            get { return lastProcessedChannel; }
            set { lastProcessedChannel = value; }
        }

        /// <summary>
        /// Ignores null. Otherwise the argument is cast to PulseScheduler to set its Parent, so
        /// another implementation throws InvalidCastException, and each channel scheduler receives
        /// the pulse channel scheduler with the same channel number.
        /// </summary>
        public void LinkPulseSchedular(IIPulseProcessingScheduler pSchedular)
        {
            if (pSchedular != null)
            {
                pulseSchedular = pSchedular;
                ((PulseScheduler)this.pulseSchedular).Parent = this;
                foreach (PCChannelSchedular p in this.Schedular)
                {
                    p.PulseChannelSchedular = pSchedular[p.ChanNum];
                }
            }
        }

        /// <summary>
        /// Asks every channel scheduler to link its TMS event.
        /// </summary>
        public void LinkTMSSchedular()
        {
            foreach (PCChannelSchedular p in this.Schedular)
            {
                p.LinkTMSEvent();
            }
        }

        /// <summary>
        /// For each channel, the IMD view small-delta scheduler is created before its IMD view
        /// event is linked.
        /// </summary>
        public void LinkIMDViewSchedular()
        {
            foreach (PCChannelSchedular p in this.Schedular)
            {
                p.CreateIMDViewSmallDeltaSchedular();
                p.LinkIMDViewEvent();
            }
        }

        /// <summary>
        /// Asks every channel scheduler to link its SPA processor event.
        /// </summary>
        public void LinkSPASchedular()
        {
            foreach (PCChannelSchedular p in this.Schedular)
            {
                p.LinkSPAProcessorEvent();
            }
        }

        public PALEnums.PulseProgStep ProgStepWaitingFor
        {
            get { return progStepWaitingFor; }
            set { progStepWaitingFor = value; }
        }

        /// <summary>
        /// Null until a pulse scheduler is linked; the ADP wait, the sweeping-channel call and the
        /// DMA interrupt call below do nothing while it is null.
        /// </summary>
        private IPALBridge PalBridge
        {
            get
            {
                return (this.pulseSchedular != null) ? this.pulseSchedular.PalBridge : null;
            }
        }

        public AutoResetEvent ProgStepCompleteAutoEvent
        {
            get { return this.progStepCompleteAutoEvent; }
        }


        /// <summary>
        /// Builds one PCChannelSchedular per channel below CH_ALL from the matching entry of ch, so
        /// ch needs at least that many entries, and points each access point back at its scheduler.
        /// Exceptions are logged and swallowed, so a failure part-way leaves later fields, such as
        /// the events, null.
        /// </summary>
        public PCSchedular(List<AC_MiddleTierPublic.IChannelAccessPoint> ch, bool isSimulation)
        {
            try
            {
                this.isSimulation = isSimulation;

                this.Schedular = new List<AC_MiddleTierPublic.IPCChannelSchedular>((int)MTEnum.ChannelEnum.CH_ALL);
                for (MTEnum.ChannelEnum i = MTEnum.ChannelEnum.CH_1; i < MTEnum.ChannelEnum.CH_ALL; ++i)
                {
                    // The next line reads back Schedular[(int)i], which relies on list position
                    // matching the channel's integer value.
                    this.Schedular.Add(new PCChannelSchedular(i, this, ch[(int)i])); 
                    ((IIApplicationAccessPoint)ch[(int)i]).PCChannelSchedular = this.Schedular[(int)i];
                }
                this.trigger = new ManualResetEvent(false);
                this.chTrigger = new ManualResetEventWithMonitor(false);
                this.ActionNeeded = new PcControllerActionBitField(PcControllerActionBitField.ActionFlag.ClearFields);
                this.progStepCompleteAutoEvent = new AutoResetEvent(false);
                this.progStepWaitingFor = PALEnums.PulseProgStep.NotInProgress;
                imdViewTrigger = new ManualResetEventWithMonitor(false);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in constructor of pulseprocessingSchedular.", ex);
            }
        }

        public MTEnum.ChannelEnum LastProgrammedPulseConfigChannel
        {
            get { return lastProgrammedPulseConfigChannel; }
            set { lastProgrammedPulseConfigChannel = value; }
        }

        public AC_MiddleTierPublic.IPCChannelSchedular ActiveChannelSchedular
        {
            get { return activeChannelSchedular; }
            set { activeChannelSchedular = value; }
        }

        /// <summary>
        /// Only creates the thread; Start launches it. As a background thread it doesn't keep the
        /// process alive on exit.
        /// </summary>
        public void Init()
        {
            this.backgroundThread = new Thread(new ThreadStart(this.backgroundWorkerDoWork));
            this.backgroundThread.Name = "PCSchedular";
            this.backgroundThread.IsBackground = true;
        }

        public List<AC_MiddleTierPublic.IPCChannelSchedular> Schedular
        {
            get { return schedular; }
            set { schedular = value; }
        }

        public Thread BackgroundThread
        {
            get { return backgroundThread; }
        }

        /// <summary>
        /// The channel currently being swept, or InvalidChannel before any channel has been made
        /// active.
        /// </summary>
        public MTEnum.ChannelEnum SweepingChannel
        {
            get
            {
                if (ActiveChannelSchedular != null)
                  return ActiveChannelSchedular.ChanNum;
                return MTEnum.ChannelEnum.InvalidChannel;
            }
        }

        private bool insideCheckedNeededAction = false;  

        /// <summary>
        /// Sends any pending hold or unhold command for all DSP channels at once. The guard flag
        /// blocks a nested call from sending the same command twice. After an exception the flag
        /// is cleared before the exception is passed on.
        /// </summary>
        public void CheckNeededAction()
        {
            if (insideCheckedNeededAction)
                return;

            try
            {
                insideCheckedNeededAction = true;

                // Flags are handled in a fixed order, clear, then hold, then unhold, so when both
                // hold and unhold are pending in one call, the unhold reaches the DSP after the
                // hold.
                if (this.ActionNeeded.AnyOn())
                {
                    if (this.ActionNeeded.AnyOn(PcControllerActionBitField.ActionFlag.ClearFields))
                    {
                        this.ActionNeeded.ClearField();
                    }

                    if (this.ActionNeeded.AnyOn(PcControllerActionBitField.ActionFlag.SendHoldFunction))
                    {
                        // DspChannel addresses all DSP channels at once, so these commands are not
                        // per channel.
                        this.DspChannel.Execute.Hold(this.HoldFunc);
                        this.ActionNeeded.SetOff(PcControllerActionBitField.ActionFlag.SendHoldFunction);
                    }

                    if (this.ActionNeeded.AnyOn(PcControllerActionBitField.ActionFlag.SendUnHoldFunction))
                    {
                        this.DspChannel.Execute.UnHold(this.UnholdFunc);
                        this.ActionNeeded.SetOff(PcControllerActionBitField.ActionFlag.SendUnHoldFunction);
                    }
                }
                insideCheckedNeededAction = false;
            }
            catch (Exception ex)
            {
                insideCheckedNeededAction = false;
                MtELWrapper.WriteInfoToEventLog("Exception in RFCalibrator.CheckNeededAction: ", ex);
                throw ex;
            }
        }

        private RalleRa.DspConst.HOLD_FUNCTION HoldFunc
        {
            get { return holdFunc; }
            set { holdFunc = value; }
        }

        private RalleRa.DspConst.UNHOLD_FUNCTION UnholdFunc
        {
            get { return unholdFunc; }
            set { unholdFunc = value; }
        }

        /// <summary>
        /// The outer loop marks the state IDLE, blocks on trigger until Restart or Stop sets it,
        /// then runs passes while not cancelled. Each pass sends pending controller-level commands,
        /// walks the channels in order and sleeps 30 ms. On cancel, every channel's IMD display
        /// messages are stopped and SPA indicators cleared before the loop waits again.
        /// </summary>
        private void backgroundWorkerDoWork() // worker thread
        {
            while (!this.isAbortSchedular)
            {
                this.state = MTEnum.PCSchedularState.IDLE;

                try
                {
                    // Skips the wait once Stop has closed the event. Exceptions from the wait are
                    // swallowed, and the inner loop then runs only if isCancel is false.
                    if (!trigger.SafeWaitHandle.IsClosed)
                    {
                        trigger.WaitOne();
                        // Reset at once so the next outer turn blocks until the next Set.
                        trigger.Reset();
                    }
                }
                catch (Exception)
                {
                }

                while (!this.isCancel)
                {
                    try
                    {
                        CheckNeededAction();

                        // Channels after the first non-display channel are not visited in that
                        // pass, and the pass ends at once when cancel is set.
                        for (MTEnum.ChannelEnum ch = 0; ch < MTEnum.ChannelEnum.CH_ALL; ++ch)
                        {
                            PCChannelSchedular p = (PCChannelSchedular)this.Schedular[(int)ch];
                            if (AC_MiddleTier.Impl.SystemControl.Instance.ChannelCollection[p.ChanNum].IsDisplay == false || this.isCancel)
                                break; // process only display channels and don't process if cancel

                            // A channel in SingleHold that is in IMD view or SPA multiple sweeps
                            // gets its IMD hold sent on every pass while it stays in that state.
                            if (p.HoldState == MTEnum.HoldFunctionEnum.SingleHold)
                            {
                                if (p.IsInIMDView || p.IsInSPAMultipleSweeps)
                                {
                                    p.SendIMDHold();
                                }
                            }

                            // A SingleHold digitizer channel gets a per-channel UNHOLD_START
                            // queued and sent immediately, on every pass in which it is seen in
                            // this state.
                            if (p.HoldState == MTEnum.HoldFunctionEnum.SingleHold && p.IsInDigitizerApp)
                            {
                                p.DspUnHoldFunc = RalleRa.DspConst.UNHOLD_FUNCTION.UNHOLD_START; //UNHOLD_START
                                p.ActionNeeded.SetOn(PcControllerActionBitField.ActionFlag.SendUnHoldFunction);
                                p.CheckNeededAction();
                            }

                            // Example: after Restart(CH_3), CH_1 and CH_2 only get the hold checks
                            // above, CH_3 is the first channel processed, and later passes process
                            // every display channel from the first one.
                            if (!startingChanFound && p.ChanNum == startingChannel)
                            {
                               startingChanFound = true;
                            }

                            if (startingChanFound)
                            {
                                // In Triggered or ExternalSource trigger mode, channels in TMS
                                // drive are not processed here; in other modes every reached
                                // display channel is.
                                if ((AC_MiddleTier.Impl.SystemControl.Instance.Trigger.TriggerMode != MTEnum.TriggerMode.Triggered  &&
                                    AC_MiddleTier.Impl.SystemControl.Instance.Trigger.TriggerMode != MTEnum.TriggerMode.ExternalSource) ||
                                    p.IsInTMSDrive == false )
                                {
                                    ProcessPCChannel(p);

                                    if (p.IsInIMDView)
                                    {
                                        p.CheckIMDViewAdditionalCmdNeeded();
                                    }
                                }
                            }
                        }                   
                    }
                    catch (Exception ex)
                    {
                        MtELWrapper.WriteErrorToEventLog(ex.Message);
                    }
                    // Pause between passes; the cancel flag is rechecked afterwards.
                    Thread.Sleep(30);
                }
                // Runs each time the inner loop ends, whether from Pause, a hold or unhold call,
                // or Stop.
                for (MTEnum.ChannelEnum ch = 0; ch < MTEnum.ChannelEnum.CH_ALL; ++ch)
                {
                    ((PCChannelSchedular)this.Schedular[(int)ch]).StopSendingIMDDisplayMessage();
                    ((PCChannelSchedular)this.Schedular[(int)ch]).ClearSPAProcessingIndicator();
                }
            }
        }

        /// <summary>
        /// Polls the ADP acquisition state every 1 ms while it reads SCALING. The state is read at
        /// least once even if cancel is already set, after which cancel also ends the loop. With no
        /// PAL bridge it returns at once.
        /// </summary>
        internal void EnsureADPState()
        {
            if (this.PalBridge != null)
            {
                do
                {
                    if (this.GetADPState() != PALEnums.ADPAcquisitionState.SCALING)
                        break;
                    Thread.Sleep(1);
                } while (!this.isCancel);
            }
        }

        /// <summary>
        /// channel is cast to the channel enum; a value with no list entry makes the indexer throw
        /// ArgumentOutOfRangeException. The power-sweep frequency index is stored before the start
        /// and stop indexes are updated.
        /// </summary>
        public void UpdateIndexes(uint start, uint stop, uint channel, uint pwrSwpFreqIndex)
        {
            if (this[(MTEnum.ChannelEnum)(int)channel] != null)
            {
                ((PCChannelSchedular)this[(MTEnum.ChannelEnum)(int)channel]).PwrSwpFreqIndex = pwrSwpFreqIndex;
                this[(MTEnum.ChannelEnum)(int)channel].UpdateIndexes(start, stop);
            }
        }

        private void SetActivePalBridgeSweepingChannel(MTEnum.ChannelEnum ch)
        {
            if (this.PalBridge != null)
            {
                this.PalBridge.SetActiveSweepingChannel(ch);
            }
        }

        private void SetDMAInterruptEnabled(bool val)
        {
            if (this.PalBridge != null)
            {
                this.PalBridge.SetDMAInterruptEnabled(val);
            }
        }

        private void DisableAllPGs()
        {
            if (this.pulseSchedular != null)
            {
                this.pulseSchedular.DisableAllPGs();
            }
        }

        /// <summary>
        /// A channel is skipped only in GPIB single-trigger mode, and then every channel except the
        /// active one is skipped, or every channel except CH_1 when the active channel reads
        /// CH_ALL. Example: with CH_2 active it returns false for CH_2 and true for CH_1 and CH_3.
        /// In every other mode it returns false.
        /// </summary>
        private bool SkipThisChannel(MTEnum.ChannelEnum chanNum)
        {
            MTEnum.ChannelEnum FirstActiveChannelNum = MTEnum.ChannelEnum.CH_1;

            if (SystemControl.Instance.SingleTriggerFlag && SystemControl.Instance.Trigger.GPIBTriggerType == MTEnum.TriggerType.GPIB)
            {
                if (SystemControl.Instance.ChannelCollection.ActiveChannel.ChannelNumber != MTEnum.ChannelEnum.CH_ALL)
                    FirstActiveChannelNum = SystemControl.Instance.ChannelCollection.ActiveChannel.ChannelNumber;
                
                if (chanNum == FirstActiveChannelNum)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Runs one channel's sweep on the worker thread. A channel that is neither held nor
        /// skipped waits for ADP scaling to end, sets up its initial actions, releases channel
        /// trigger waiters, sets DMA interrupts and IMD data, and calls Execute. A held or skipped
        /// channel only has its pending per-channel hold or unhold sent. Exceptions are logged, so
        /// the worker carries on with the next channel.
        /// </summary>
        private void ProcessPCChannel(PCChannelSchedular p)
        {
            try
            {
                if (!isCancel)
                {
                    // Cleared for every channel not in Hold, including channels that
                    // SkipThisChannel then skips.
                    if (p.HoldState != MTEnum.HoldFunctionEnum.Hold)
                        p.ReadyForIndexUpdate = false;

                    this.ActiveChannelSchedular = p;

                    // The PAL bridge is told which channel sweeps before any programming for it
                    // starts.
                    this.SetActivePalBridgeSweepingChannel(p.ChanNum);

                    if (this.ActiveChannelSchedular.HoldState != MTEnum.HoldFunctionEnum.Hold && !SkipThisChannel(p.ChanNum))
                    {
                        this.EnsureADPState();

                        bool paramsChanged = false;

                        // Example: with only CH_1 displayed, the first sweep after Restart
                        // compares against InvalidChannel and passes true, and later sweeps pass
                        // false; with CH_1 and CH_2 both displayed, every sweep passes true
                        // because the last programmed channel is always the other one.
                        if (p.ChanNum != lastProgrammedPulseConfigChannel)
                        {
                            paramsChanged = true;
                        }

                        if (PCSchedular.doTiming)
                        {
                            PublicUtilities.StopWatched.Instance.ResetAndStart();
                        }

                        // doNotReset is a one-shot set by UNHOLD_NEXT: the next channel processed
                        // skips SetInitialAction once, and the flag is cleared here.
                        if (!doNotReset)
                        {
                            p.SetInitialAction(paramsChanged);
                        }
                        else
                        {
                            doNotReset = false;
                        }

                        lastProgrammedPulseConfigChannel = p.ChanNum;

                        // Releases any thread waiting on the channel trigger before this channel
                        // executes.
                        CheckChannelTrigger();

                        // DMA interrupts stay on only while a digitizer-app channel is being
                        // swept.
                        if (p.IsInDigitizerApp)
                        {
                            SetDMAInterruptEnabled(true);
                        }
                        else
                        {
                            SetDMAInterruptEnabled(false);
                        }

                        // IMD data processing is switched off while this channel's power values
                        // and DUT gain are allocated, then switched back on.
                        if (p.IsInIMDView)
                        {
                            SystemControl.Instance.IMDViewController.SetProcessIMDData(false, p.ChanNum);
                            SystemControl.Instance.IMDViewController.AllocatePowerValuesAndDUTGain(p.ChanNum);
                            SystemControl.Instance.IMDViewController.SetProcessIMDData(true, p.ChanNum);
                        }

                        // When a different channel now runs, the previously executed channel stops
                        // sending its IMD display messages.
                        if (lastPCSchedullerChannel != null && lastPCSchedullerChannel.ChanNum != p.ChanNum)
                        {
                            lastPCSchedullerChannel.StopSendingIMDDisplayMessage();
                        }

                        this.lastPCSchedullerChannel = p;

                        p.Execute();

                        // lastPCSchedullerChannel is p at this point, so this stops p's own IMD
                        // display messages when p isn't in IMD view.
                        if (!p.IsInIMDView)
                        {
                            lastPCSchedullerChannel.StopSendingIMDDisplayMessage();
                        }

                        if (PCSchedular.doTiming)
                        {
                            PublicUtilities.StopWatched.Instance.Stop();
                            PublicUtilities.StopWatched.Instance.OutputTime("Total Elapsed timed per sweep (ms): ");
                        }

                        // With more than one display channel, DMA interrupts are turned off
                        // between channels, and DisableAllPGs is called unless
                        // InPowerCalState(true) is in effect.
                        if (SystemControl.Instance.ChannelCollection.NumOfDisplayChannels > 1)
                        {
                            SetDMAInterruptEnabled(false);
                            if(!inPowerCalState)
                             DisableAllPGs();
                        }
                        this.LastProcessedChannel = p.ChanNum;
                        Thread.Sleep(5);
                    }
                    else
                    { 
                        // Held or skipped channel: the previous channel's IMD messages are stopped
                        // and only this channel's pending per-channel command is sent, such as the
                        // HOLD_PULSE that SetHoldFunction queues.
                        if (lastPCSchedullerChannel != null)
                        {
                           lastPCSchedullerChannel.StopSendingIMDDisplayMessage();
                        }
                        ((PCChannelSchedular)this.ActiveChannelSchedular).CheckNeededAction();	
                        this.LastProgrammedPulseConfigChannel = p.ChanNum;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ProcessPCChannel of PCSheddular.", ex);
            }
        }

        /// <summary>
        /// Set through InPowerCalState; read by ProcessPCChannel and the IsCancel setter.
        /// </summary>
        private bool inPowerCalState = false;
        public void InPowerCalState(bool value)
        {
            inPowerCalState = value;
        }

        public void ChanNumInPowerCalState(MTEnum.ChannelEnum num)
        {
            chanNumInPowerCalState = num;
        }

        /// <summary>
        /// Needs Init first, because it starts the thread Init created. hasStarted is static and
        /// shared by every instance, so after the first Start on any instance, later calls on any
        /// instance return without starting a thread. Clearing isAbortSchedular lets the worker
        /// enter its loop, but it still waits on trigger until Restart.
        /// </summary>
        public void Start()
        {
            if (!hasStarted)
            {
                this.isAbortSchedular = false;
                this.backgroundThread.Start();
                hasStarted = true;
            }
        }

        private void Sleep(int millisecond)
        {
            Thread.Sleep(millisecond);
        }

        /// <summary>
        /// When IsWaitingForChTrigger is true, sets chTrigger, and the IMD view trigger if that
        /// flag is also up, then sleeps in 1 ms steps until the waiter clears the flag. Once j
        /// passes 100, after about 101 sleeps, both events are set again on every turn. The loop
        /// ends only when the flag clears. With no waiter, both events are simply set.
        /// </summary>
        internal void CheckChannelTrigger()
        {
            if (this.IsWaitingForChTrigger)
            {   
                if (IsWaitingForIMDViewTrigger)
                {
                    imdViewTrigger.Set();
                }

                chTrigger.Set();

                Sleep(1);

                int j = 0;
                while (this.IsWaitingForChTrigger)
                {
                    if (j > 100)
                    {
                        if (IsWaitingForIMDViewTrigger)
                        {
                            imdViewTrigger.Set();
                        }

                        chTrigger.Set();
                    }

                    Sleep(1);
                    j++;
                }
            }
            else
            {
                chTrigger.Set();
                imdViewTrigger.Set();           
            }
        }

        /// <summary>
        /// Waits in 1 ms steps until state equals s or DONE, firing the channel trigger on each
        /// turn so a worker blocked on it can move on. It then waits for the pulse scheduler to
        /// finish the step it is handling.
        /// </summary>
        private void EnsureState(MTEnum.PCSchedularState s)
        {
            while (this.state != s && this.state != MTEnum.PCSchedularState.DONE)
            {
                this.CheckChannelTrigger();
                Sleep(1);
            }

            if (this.pulseSchedular != null)
                this.pulseSchedular.EnsureHandlingStepComplete();
        }

        /// <summary>
        /// True only on a thread named PulseProcessingSchedular; the worker created by Init is
        /// named PCSchedular and doesn't match.
        /// </summary>
        private bool isSelf()
        {
            bool res = false;
            if (Thread.CurrentThread.Name != null && Thread.CurrentThread.Name.CompareTo("PulseProcessingSchedular") == 0)
            {
                res = true;
            }
            return res;
        }

        /// <summary>
        /// Looked up again from the hardware abstraction on every access; DSP_ALL addresses all DSP
        /// channels together.
        /// </summary>
        public AC_IntCommonInterfaces.IDspChannel DspChannel
        {
            get
            {
                return HardwareAbstraction.HardwareAbstractionClass.Instance().DspChannelCollection.GetChannel((int)MTEnum.ChannelEnum.DSP_ALL);
            }
        }

        /// <summary>
        /// Stops the DSP sweep, pauses the worker, records the hold in the channel schedulers and
        /// restarts from ch. Any hold type without a case below leaves the worker paused. DSP_ALL
        /// is mapped to CH_1.
        /// </summary>
        public void SetHoldFunction(MTEnum.ChannelEnum ch, RalleRa.DspConst.HOLD_FUNCTION type)
        {
            try
            {
                SendStopSweep();

                if (ch == MTEnum.ChannelEnum.DSP_ALL) ch = MTEnum.ChannelEnum.CH_1;
                this.ActiveChannelSchedular = this[ch];
                PCChannelSchedular p = (PCChannelSchedular)this.ActiveChannelSchedular;

                // For HOLD_PULSE and HOLD_ALL_UTILS, HoldState is set here before Pause and set
                // again in the switch below.
                if (type == RalleRa.DspConst.HOLD_FUNCTION.HOLD_PULSE) //hold_pulse
                {
                    p.HoldState = MTEnum.HoldFunctionEnum.Hold;

                    if (p.IsInDigitizerApp || p.IsInPCCtrlPtByPt)
                    {
                        p.LastPulseHoldContinueState = MTEnum.HoldContinueState.HoldPulse;
                    }
                }
                else if (type == RalleRa.DspConst.HOLD_FUNCTION.HOLD_ALL_UTILS) // hold_all_utilities
                {
                    foreach (PCChannelSchedular p2 in this.Schedular)
                    {
                        if (AC_MiddleTier.Impl.SystemControl.Instance.ChannelCollection[p2.ChanNum].IsDisplay)
                        {
                            p2.HoldState = MTEnum.HoldFunctionEnum.Hold;

                            if (p2.IsInDigitizerApp || p2.IsInPCCtrlPtByPt)
                            {
                                p2.LastPulseHoldContinueState = MTEnum.HoldContinueState.HoldPulse;
                            }
                        }
                    }
                }

                this.Pause();
                switch (type)
                {
                    // HOLD_READ turns the channel into a single-sweep-and-hold: SingleHold is not
                    // Hold, so ProcessPCChannel still executes the channel, now with
                    // SendHoldFunction queued for it.
                    case RalleRa.DspConst.HOLD_FUNCTION.HOLD_READ: //HOLD_READ
                        p.ClearSendHoldUnholdWithoutBufferClear();

                        if (p.IsInDigitizerApp || p.IsInPCCtrlPtByPt) // hold_read
                        {
                            p.LastPulseHoldContinueState = MTEnum.HoldContinueState.HoldAllAndRead;
                        }

                        this.HandleSingleSweepAndHold(p);

                        this.Restart(ch);
                        break;
                    // Every channel's pending commands are cleared, and each display channel
                    // becomes a single-sweep-and-hold; HandleSingleSweepAndHold leaves non-display
                    // channels alone.
                    case RalleRa.DspConst.HOLD_FUNCTION.HOLD_ALL_RFCAL:
                        this.ClearSendHoldUnhold();
                        foreach (PCChannelSchedular p2 in this.Schedular)
                        {
                            this.HandleSingleSweepAndHold(p2);
                        }
                        this.Restart(ch);
                        break;
                    // Queues a per-channel HOLD_PULSE. ProcessPCChannel sees the Hold state and
                    // sends it through p.CheckNeededAction instead of executing the channel.
                    case RalleRa.DspConst.HOLD_FUNCTION.HOLD_PULSE:
                        p.ClearSendHoldUnholdWithoutBufferClear();
                        p.HoldState = MTEnum.HoldFunctionEnum.Hold;
                        if (p.IsInDigitizerApp || p.IsInPCCtrlPtByPt)
                        {
                            p.LastPulseHoldContinueState = MTEnum.HoldContinueState.HoldPulse;
                        }
                        p.ActionNeeded.SetOn(PcControllerActionBitField.ActionFlag.SendHoldFunction);
                        p.DspHoldFunc = RalleRa.DspConst.HOLD_FUNCTION.HOLD_PULSE;
                        this.Restart(ch);
                        break;
                    // Queues one hold for all DSP channels on the controller's own ActionNeeded;
                    // the worker sends it through CheckNeededAction at the start of its next pass.
                    case RalleRa.DspConst.HOLD_FUNCTION.HOLD_ALL_UTILS:
                        this.ClearSendHoldUnhold();
                        foreach (PCChannelSchedular p2 in this.Schedular)
                        {
                            if (AC_MiddleTier.Impl.SystemControl.Instance.ChannelCollection[p2.ChanNum].IsDisplay)
                            {
                                p2.HoldState = MTEnum.HoldFunctionEnum.Hold;

                                if (p2.IsInDigitizerApp || p2.IsInPCCtrlPtByPt)
                                {
                                    p2.LastPulseHoldContinueState = MTEnum.HoldContinueState.HoldPulse;
                                }
                            }
                        }
                        this.HoldFunc = RalleRa.DspConst.HOLD_FUNCTION.HOLD_ALL_UTILS;
                        this.ActionNeeded.SetOn(PcControllerActionBitField.ActionFlag.SendHoldFunction);
                        this.Restart(ch);
                        break;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetHoldFunction of pulseprocessingController.", ex);
            }
        }

        /// <summary>
        /// Leaves non-display channels unchanged. Channels in digitizer, point-by-point, IMD view
        /// or SPA multiple-sweep mode get HOLD_PULSE and all others HOLD_READ; within the first
        /// group, every channel that is not in IMD view also records HoldAllAndRead.
        /// </summary>
        private void HandleSingleSweepAndHold(PCChannelSchedular p)
        {
            if (AC_MiddleTier.Impl.SystemControl.Instance.ChannelCollection[p.ChanNum].IsDisplay)
            {
                p.HoldState = MTEnum.HoldFunctionEnum.SingleHold;
                p.ActionNeeded.SetOn(PcControllerActionBitField.ActionFlag.SendHoldFunction);

                if (p.IsInDigitizerApp || p.IsInPCCtrlPtByPt || p.IsInIMDView || p.IsInSPAMultipleSweeps)
                {
                    p.DspHoldFunc = RalleRa.DspConst.HOLD_FUNCTION.HOLD_PULSE; //hold_pulse==0
                    if (!p.IsInIMDView)
                    {
                        p.LastPulseHoldContinueState = MTEnum.HoldContinueState.HoldAllAndRead;
                    }
                }
                else
                {
                    p.DspHoldFunc = RalleRa.DspConst.HOLD_FUNCTION.HOLD_READ; //hold_read==2
                }
            }
        }

        /// <summary>
        /// Clears pending per-channel commands on every channel. An exception is logged and ends
        /// the loop, leaving the remaining channels untouched.
        /// </summary>
        private void ClearSendHoldUnhold()
        {
            try
            {
                foreach (PCChannelSchedular p in this.Schedular)
                {
                    p.ClearSendHoldUnhold();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ClearSendHoldUnhold of pulseprocessingController.", ex);
            }
        }

        private void SendStartSweep()
        {
            this.DspChannel.Execute.Start(RalleRa.DspConst.START_FUNCTION.START_ALL);
        }

        /// <summary>
        /// Sent to all DSP channels at the start of SetHoldFunction and SetUnHoldFunction.
        /// </summary>
        private void SendStopSweep()
        {
            this.DspChannel.Execute.Stop(RalleRa.DspConst.STOP_FUNCTION.STOP_COMMANDED_LOOP_END);
        }

        /// <summary>
        /// Pauses the worker, drops any pending doNotReset one-shot, and marks the channel Cleared
        /// with its pending commands removed. There is no Restart, so sweeping stays stopped until
        /// something restarts it.
        /// </summary>
        public void SetClearUnholdFunction(MTEnum.ChannelEnum ch)
        {
            try
            {
                this.Pause();
                doNotReset = false;
                if (ch == MTEnum.ChannelEnum.DSP_ALL) ch = MTEnum.ChannelEnum.CH_1;
                this.ActiveChannelSchedular = this.Schedular[(int)ch];
                PCChannelSchedular p = (PCChannelSchedular)this.ActiveChannelSchedular;

                p.ClearSendHoldUnholdWithoutBufferClear(); // clear
                p.HoldState = MTEnum.HoldFunctionEnum.Cleared;
                p.LastPulseHoldContinueState = MTEnum.HoldContinueState.Cleared;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetUnHoldFunction of pulseprocessingController.", ex);
            }
        }

        /// <summary>
        /// Called by the parameterless Restart before it restarts.
        /// </summary>
        internal void DefaultLastHoldContinueState()
        {
            foreach (PCChannelSchedular p in this.Schedular)
            {
                p.LastPulseHoldContinueState = MTEnum.HoldContinueState.Cleared;
            }
        }

        /// <summary>
        /// Unlike SetHoldFunction, pauses the worker before stopping the DSP sweep. Each case
        /// clears pending commands, marks channels Cleared, queues an unhold and restarts from ch;
        /// any other type leaves the worker paused.
        /// </summary>
        public void SetUnHoldFunction(MTEnum.ChannelEnum ch, RalleRa.DspConst.UNHOLD_FUNCTION type)
        {
            try
            {
                this.Pause();
                this.SendStopSweep();
                if (ch == MTEnum.ChannelEnum.DSP_ALL) ch = MTEnum.ChannelEnum.CH_1;
                this.ActiveChannelSchedular = this.Schedular[(int)ch];
                PCChannelSchedular p = (PCChannelSchedular)this.ActiveChannelSchedular;

                switch (type)
                {
                    // Example: a digitizer channel last held with HOLD_PULSE, with only one
                    // display channel, sets doNotReset, so its next sweep skips SetInitialAction.
                    case RalleRa.DspConst.UNHOLD_FUNCTION.UNHOLD_NEXT: //unhold_next : release and hold at the pt.
                        p.ClearSendHoldUnholdWithoutBufferClear();
                        p.HoldState = MTEnum.HoldFunctionEnum.Cleared;
                        p.DspUnHoldFunc = RalleRa.DspConst.UNHOLD_FUNCTION.UNHOLD_NEXT;
                        p.ActionNeeded.SetOn(PcControllerActionBitField.ActionFlag.SendUnHoldFunction);
                        if (p.IsInDigitizerApp || p.IsInPCCtrlPtByPt)
                        {
                            if (p.LastPulseHoldContinueState == MTEnum.HoldContinueState.HoldPulse &&
                               AC_MiddleTier.Impl.SystemControl.Instance.ChannelCollection.NumOfDisplayChannels == 1)
                            {
                                doNotReset = true;
                            }

                            p.LastPulseHoldContinueState = MTEnum.HoldContinueState.Cleared;
                        }
                        this.Restart(ch);
                        break;
                    // Clears HoldState on every channel, display or not, and queues a single
                    // unhold for all DSP channels on the controller's ActionNeeded.
                    case RalleRa.DspConst.UNHOLD_FUNCTION.UNHOLD_ALL_UTILS:
                        this.ClearSendHoldUnhold();
                        foreach (PCChannelSchedular p2 in this.Schedular)
                        {
                            p2.HoldState = MTEnum.HoldFunctionEnum.Cleared;
                            if (p2.IsInDigitizerApp || p2.IsInPCCtrlPtByPt)
                            {
                                p2.LastPulseHoldContinueState = MTEnum.HoldContinueState.Cleared;
                            }
                        }
                        this.UnholdFunc = RalleRa.DspConst.UNHOLD_FUNCTION.UNHOLD_ALL_UTILS;
                        this.ActionNeeded.SetOn(PcControllerActionBitField.ActionFlag.SendUnHoldFunction);
                        this.Restart(ch);
                        break;
                    // A per-channel unhold queued on p's own ActionNeeded, sent by the worker on a
                    // later pass.
                    case RalleRa.DspConst.UNHOLD_FUNCTION.UNHOLD_START: // same as start
                        p.ClearSendHoldUnholdWithoutBufferClear();
                        p.HoldState = MTEnum.HoldFunctionEnum.Cleared;
                        if (p.IsInDigitizerApp || p.IsInPCCtrlPtByPt)
                        {
                            p.LastPulseHoldContinueState = MTEnum.HoldContinueState.UnHoldStart;
                        }
                        p.DspUnHoldFunc = RalleRa.DspConst.UNHOLD_FUNCTION.UNHOLD_START;
                        p.ActionNeeded.SetOn(PcControllerActionBitField.ActionFlag.SendUnHoldFunction);
                        this.Restart(ch);
                        break;
                    // Same as UNHOLD_ALL_UTILS, except that digitizer and point-by-point channels
                    // record UnHoldStart instead of Cleared.
                    case RalleRa.DspConst.UNHOLD_FUNCTION.UNHOLD_ALL_RFCAL:
                        this.ClearSendHoldUnhold();
                        foreach (PCChannelSchedular p2 in this.Schedular)
                        {
                            p2.HoldState = MTEnum.HoldFunctionEnum.Cleared;
                            if (p2.IsInDigitizerApp || p2.IsInPCCtrlPtByPt)
                            {
                                p2.LastPulseHoldContinueState = MTEnum.HoldContinueState.UnHoldStart;
                            }
                        }
                        this.UnholdFunc = RalleRa.DspConst.UNHOLD_FUNCTION.UNHOLD_ALL_RFCAL;
                        this.ActionNeeded.SetOn(PcControllerActionBitField.ActionFlag.SendUnHoldFunction);
                        this.Restart(ch);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetUnHoldFunction of pulseprocessingController.", ex);
            }
        }

        /// <summary>
        /// False only while the system state is TRANSITION.
        /// </summary>
        private bool CanSweep
        {
            get
            {
                bool val = true;

                MTEnum.SystemStateEnum state = AC_MiddleTier.Impl.SystemControl.Instance.SystemState;

                if (state == MTEnum.SystemStateEnum.TRANSITION)
                {
                    val = false;
                }
                else
                {
                    val = true;
                }

                return val;
            }
        }

        /// <summary>
        /// Does nothing while the system is in TRANSITION. Otherwise it forgets the programming
        /// step and last programmed channel, so the next channel counts as changed. It then pauses
        /// a running worker, picks the starting channel, waits for the worker, clears cancel,
        /// restarts the pulse scheduler and wakes the worker.
        /// </summary>
        public void Restart(MTEnum.ChannelEnum ch)
        {
            try
            {
                if (CanSweep)
                {
                    this.progStep = PALEnums.PulseProgStep.NotInProgress;
                    this.lastProgrammedPulseConfigChannel = MTEnum.ChannelEnum.InvalidChannel;

                    // On a thread named PulseProcessingSchedular, it returns after the two resets
                    // above, without pausing or waking the worker.
                    if (this.isSelf())
                        return;

                    if (!isCancel)
                    {
                        this.Pause();
                    }
                    // With an external-source trigger and a trigger mode other than Hold, sweeping
                    // always starts at CH_1.
                    if ((AC_MiddleTier.Impl.SystemControl.Instance.Trigger.TriggerMode != MTEnum.TriggerMode.Hold) &&
                        (AC_MiddleTier.Impl.SystemControl.Instance.Trigger.ActiveTriggerType == MTEnum.TriggerType.ExternalSource))
                    {
                        ch = MTEnum.ChannelEnum.CH_1;
                    }
                    this.startingChannel = ch;
                    this.startingChanFound = false;

                    this.EnsureState(MTEnum.PCSchedularState.IDLE);

                    // Cancel is cleared before trigger is set; a worker woken while cancel is
                    // still true would skip its inner loop and go back to waiting.
                    this.IsCancel = false;
                    if (this.pulseSchedular != null)
                    {
                        ((PulseScheduler)this.pulseSchedular).Restart(ch);
                    }

                    this.trigger.Set();

                    Sleep(1);
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in Restart of pulseprocessingController.", ex);
            }
        }

        /// <summary>
        /// Restarts from the active channel, or from CH_1 when no channel is active, after
        /// resetting every channel's continue state to Cleared.
        /// </summary>
        public void Restart()
        {
            MTEnum.ChannelEnum ch = MTEnum.ChannelEnum.CH_1;
            if (this.ActiveChannelSchedular != null)
            {
                ch = this.ActiveChannelSchedular.ChanNum;
            }
            DefaultLastHoldContinueState();
            this.Restart(ch);
        }

        /// <summary>
        /// Does nothing if already cancelled. Otherwise it turns off DMA interrupts when
        /// IFDigitizerObjectCreated is true, sets cancel, which the worker checks between channels
        /// and between passes, and waits for the worker. Both events are then reset, so an earlier
        /// Set can't let the worker or a channel waiter through before the next Restart.
        /// </summary>
        public void Pause()
        {
            try
            {
                if (!this.IsCancel)
                {
                    if (AC_MiddleTier.Impl.SystemControl.Instance.IFDigitizerObjectCreated)
                    {
                        SystemControl.Instance.Pal.SetDMAInterruptEnabled(false);
                    }
                    
                    this.IsCancel = true;
                    this.EnsureState(MTEnum.PCSchedularState.IDLE);
                    // Only CH_1's ReadyForTriggerNextPoint is cleared.
                    PCChannelSchedular p = (PCChannelSchedular)this[MTEnum.ChannelEnum.CH_1];
                    p.ReadyForTriggerNextPoint = false;
                    chTrigger.Reset();
                    trigger.Reset();
                    Sleep(1);
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in Pause of PCSChedular.", ex);
            }
        }

        /// <summary>
        /// Sets abort and cancel, releases chTrigger waiters and disposes it, then sets trigger so
        /// a waiting worker wakes, finds abort set and exits, and closes it. A 1 ms sleep sits
        /// between each Set and the matching disposal.
        /// </summary>
        public void Stop()
        {
            try
            {
                this.isAbortSchedular = true;
                this.IsCancel = true;
                this.chTrigger.Set();
                Sleep(1);
                this.chTrigger.Dispose();
                this.trigger.Set();
                Sleep(1);
                this.trigger.Close();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in Stop of PCSchedular.", ex);
            }
        }

        private object lockObj;

        /// <summary>
        /// The lock object is created on first use.
        /// </summary>
        private object LockObj
        {
            get
            {
                if (this.lockObj == null)
                {
                    this.lockObj = new object();
                }
                return this.lockObj;
            }
        }

        /// <summary>
        /// Read under LockObj with a 30-second timed lock. If taking the lock throws, the failure
        /// goes to the debug window and the field is read without the lock.
        /// </summary>
        public bool IsCancel
        {
            get
            {
                bool result;
                try
                {
                    using (AC_MiddleTierPublic.Utilities.TimedLock.Lock(this.LockObj, new TimeSpan(0, 0, 30)))
                    {
                        result = this.isCancel;
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteToDebugWindow("Exception caught in trying to read IsCancel." + ex.ToString());
                    result = this.isCancel;
                }
                return result;
            }
            // Takes the lock with a 60-second timeout and acts only on a change. The pulse
            // scheduler is told the new value, and on a switch to cancelled during power
            // calibration with more than one display channel, EnableAllPGs is called for
            // chanNumInPowerCalState. Failures are logged, and the value may be left unchanged.
            set
            {
                try
                {
                    using (AC_MiddleTierPublic.Utilities.TimedLock.Lock(this.LockObj, new TimeSpan(0, 0, 60)))
                    {
                        if (value != this.isCancel)
                        {
                            this.isCancel = value;
                            if (this.pulseSchedular != null)
                            {
                                ((PulseScheduler)(this.pulseSchedular)).HandleIsCancel(value);
                            }

                            if (value && this.inPowerCalState && AC_MiddleTier.Impl.SystemControl.Instance.ChannelCollection.NumOfDisplayChannels > 1)
                            {
                                this.pulseSchedular.EnableAllPGs(this.chanNumInPowerCalState);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in Set IsCancel of PCSChedular.", ex);
                }
            }
        }

        /// <summary>
        /// CheckChannelTrigger keeps signalling and sleeping while this reads true, so whoever sets
        /// it must clear it.
        /// </summary>
        public bool IsWaitingForChTrigger
        {
            get { return this.isWaitingForTrigger; }
            set { this.isWaitingForTrigger = value; }
        }

        /// <summary>
        /// When true, CheckChannelTrigger also sets the IMD view trigger along with chTrigger.
        /// </summary>
        public bool IsWaitingForIMDViewTrigger
        {
            get { return this.isWaitingForIMDViewTrigger; }
            set { this.isWaitingForIMDViewTrigger = value; }
        }

        public MTEnum.ChannelEnum StartingChannel
        {
            get { return startingChannel; }
            internal set { startingChannel = value; }
        }

        public ManualResetEventWithMonitor ChannelTrigger
        {
            get { return this.chTrigger; }
        }

        public ManualResetEventWithMonitor IMDViewTrigger
        {
            get { return this.imdViewTrigger; }
        }

        /// <summary>
        /// Reads Schedular by the key's integer value; a key with no entry makes the list indexer
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public AC_MiddleTierPublic.IPCChannelSchedular this[MTEnum.ChannelEnum key]
        {
            get
            {
                return Schedular[(int)key];
            }
        }

        /// <summary>
        /// The worker writes IDLE on each outer turn, and EnsureState waits on this value.
        /// </summary>
        public MTEnum.PCSchedularState State
        {
            get { return state; }
            set { state = value; }
        }


        /// <summary>
        /// Returns NONE until a pulse scheduler is linked; after that the state comes from the
        /// system PAL, not from the pulse scheduler's bridge.
        /// </summary>
        private PALEnums.ADPAcquisitionState GetADPState()
        {
            PALEnums.ADPAcquisitionState adpState = PALEnums.ADPAcquisitionState.NONE;

            if (this.pulseSchedular != null)
            {
                adpState = AC_MiddleTier.Impl.SystemControl.Instance.Pal.GetADPAcquisitionState();
            }

            return adpState;
        }

        /// <summary>
        /// Read under LockObj with a 30-second timed lock, and without the lock if taking it
        /// throws.
        /// </summary>
        public PALEnums.PulseProgStep ProgStep
        {
            get
            {
                PALEnums.PulseProgStep result;
               
                try
                {
                    using (PublicUtilities.TimedLock.Lock(this.LockObj, new TimeSpan(0, 0, 30)))
                    {
                        result = this.progStep;
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteToDebugWindow("Exception caught in trying to read ProgStep." + ex.ToString());
                    result = this.progStep;
                }
                return result;
            
            }
            // Under the lock, stores the step. If a wait is pending and the new step is at or past
            // the awaited one by enum value, the auto-reset event is set once and the wait is
            // cleared. Example: a wait for one step is also released by any later step, and a
            // second later step signals nothing.
            set
            {
                try
                {
                    using (PublicUtilities.TimedLock.Lock(this.LockObj, new TimeSpan(0, 0, 30)))
                    {
                        this.progStep = value;
                        if (this.progStepWaitingFor != PALEnums.PulseProgStep.NotInProgress &&
                            value >= this.progStepWaitingFor)
                        {
                            if (!this.ProgStepCompleteAutoEvent.SafeWaitHandle.IsClosed)
                                this.ProgStepCompleteAutoEvent.Set();

                            this.progStepWaitingFor = PALEnums.PulseProgStep.NotInProgress;
                        }

                        if (PCSchedular.doTiming)
                        {
                            PublicUtilities.StopWatched.Instance.OutputTime("ProgStep is: " + this.progStep.ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteToDebugWindow("Exception caught in trying to set ProgStep." + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Zero when no channel is active.
        /// </summary>
        public uint CurrentIndex
        {
            get
            {
                if (this.ActiveChannelSchedular != null)
                {
                    return (uint)this.ActiveChannelSchedular.CurrentIndex;
                }
                return 0;
            }
        }

        /// <summary>
        /// Forwards to the pulse scheduler when one is linked; exceptions are logged and not
        /// rethrown.
        /// </summary>
        public void ConfigureMuxBitsForNonDigitizerApp()
        {
            try
            {
                if (this.pulseSchedular != null)
                {
                    this.pulseSchedular.ConfigureMuxBitsForNonDigitizerApp();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ConfigureMuxBitsForNonDigitizerApp of PCSChedular.", ex);
            }
        }       

        public bool DoTimingPrints
        {
            get { return PCSchedular.doTiming; }
        }
    
        /// <summary>
        /// Controller-level flags, separate from each channel scheduler's own ActionNeeded.
        /// </summary>
        public PcControllerActionBitField ActionNeeded
        {
            get { return this.actionNeeded; }
            set { this.actionNeeded = value; }
        }

        /// <summary>
        /// Set alongside chTrigger in CheckChannelTrigger; Pause resets chTrigger and trigger but
        /// not this event.
        /// </summary>
        private ManualResetEventWithMonitor imdViewTrigger;

        private static bool hasStarted;
    
        private volatile bool isWaitingForTrigger;
        private volatile bool isWaitingForIMDViewTrigger;

        /// <summary>
        /// The channel last passed to Execute, so ProcessPCChannel can stop its IMD display
        /// messages when another channel runs.
        /// </summary>
        private PCChannelSchedular lastPCSchedullerChannel;

        /// <summary>
        /// One-shot set by UNHOLD_NEXT, cleared by ProcessPCChannel or SetClearUnholdFunction.
        /// </summary>
        private bool doNotReset;
    }
}
