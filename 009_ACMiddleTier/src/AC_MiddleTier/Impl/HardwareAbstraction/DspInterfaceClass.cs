namespace AC_MiddleTier.Impl.HardwareAbstraction
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using AC_MiddleTierPublic;
    using AC_MiddleTier.Impl.ControlEngine.HardwareAbstraction;
    using RalleRa;
    using AC_Ham;
    /// <summary>
    /// For DLL's wrapped as Hardware Abstraction Modules (HAMS) it is necessary to wrap them with additional
    /// Interface-like HAM Class to make them street-legal, i.e., to ensure that they conform to a
    /// known abstraction for treatment in a vectored bag.
    /// </summary>
    [Serializable]
    internal class DspInterfaceClass
    {
        /// <summary>
        /// Driver-side object; both constructors attach OnRawTraceData and OnRawInfoDisplayData to
        /// it, and DetachEventListeners removes them again.
        /// </summary>
        private AC_Ham.IDif difClass;
        /// <summary>
        /// Keyed by channel index 0 to NumberOfChannel-1. The map is shared with the consumer,
        /// which is why every enqueue here takes rwLockRawDspData.
        /// </summary>
        private Dictionary<int, Queue<byte[]>> rawDspDataQueue;
        private ReaderWriterLock rwLockRawDspData;
#pragma warning disable 1591
        public static readonly int NumberOfChannel = 16;
        public static readonly UInt32 MaximumPoints = 100001;
        public static readonly UInt32 DefaultDataPoints = 601;
#pragma warning restore 1591
        /// <summary>
        /// Set on every incoming trace in Enqueue. Nothing in this class waits on it.
        /// </summary>
        private AutoResetEvent rawTraceEvent = new AutoResetEvent(false);
        private IHardwareAbstraction ham;

        /// <summary>
        /// gets/sets DSP HAM Class
        /// </summary>
        internal IHardwareAbstraction HamClass
        {
            get { return ham; }
            set { ham = value; }
        }

        /// <summary>
        /// a list of readorwrite events for each channels
        /// </summary>
        private List<AutoResetEvent> queueEmptyEvents;

        /// <summary>
        /// gets the QueueEmptyEvents.
        /// </summary>
        public List<AutoResetEvent> QueueEmptyEvents
        {
            get { return queueEmptyEvents; }
        }

        /// <summary>
        /// Dispatch Point for DSP Info
        /// </summary>
        public event EventHandler<DspInfoEventArgs> DspInfoEvent;

        /// <summary>
        /// Default constructor
        /// </summary>
        public DspInterfaceClass()
        {
        }

        /// <summary>
        /// For initialize Dif Module when External Queues have been prepared
        /// </summary>
        /// <param name="rawDspDataQueue">Dsp Queue</param>
        /// <param name="rwLockRawDspData">lock for peeking Queue</param>
        /// <param name="ham">HardwareAbstraction</param>
        public DspInterfaceClass(Dictionary<int, Queue<byte[]>> rawDspDataQueue, ReaderWriterLock rwLockRawDspData, IHardwareAbstraction ham)
        {
            this.ham = ham;
            this.rawDspDataQueue = rawDspDataQueue;
            this.rwLockRawDspData = rwLockRawDspData;
            // The device index must be set before the event hookups and board initialisation
            // below. In simulation mode the device is never registered.
            this.difClass = this.ham.HamFactory.GetDifClass();

            if (!HamClass.isSimulationMode)
            {
                bool result = false;
                try
                {
                    // If this throws, result stays false, so the exception is logged here and then
                    // reported again by the throw below.
                    result = difClass.SetDeviceIdx(this.ham.DeviceIdx, HamClass.useFakeMeasData);
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog(ex.Message + ": DspInterfaceClass constructor");
                }
                // A failed registration aborts construction, so no handlers are attached and no
                // queue events are created.
                if (!result)
                {
                    MtELWrapper.WriteErrorToEventLog("Can't set deviceIdx.");
                    throw new Exception("Can't register device.");//for now if app can't set deviceIdx, the driver is not registered. So exit Middle Tier.
                }
            }
            difClass.OnRawTraceData += new EventHandler(OnRawTraceData);
            difClass.OnRawInfoDisplayData += new EventHandler(OnRawInfoDisplayData);
            // Runs after the handlers are attached, so data produced during initialisation already
            // has a subscriber.
            this.ham.HamFactory.InitializeCDifBoardDiffClass();


            //Event for readorwrite
            this.queueEmptyEvents = new List<AutoResetEvent>(NumberOfChannel);
            // Makes one auto-reset event per channel, CHANNEL_1 up to but not including
            // NumberOfChannel (16 events). The list index matches the channel value used in
            // WaitForDataQueueReady.
            for (MTEnum.ChannelEnum i = MTEnum.ChannelEnum.CHANNEL_1; i < (MTEnum.ChannelEnum)NumberOfChannel; i++)
            {
                queueEmptyEvents.Add(new AutoResetEvent(false));
            }
        }

        /// <summary>
        /// For initialize Dif Module when External Queues have been prepared
        /// This constructor supports '4 Port Mode' by adding "Is4Port" parameter.
        /// </summary>
        /// <param name="rawDspDataQueue">Dsp Queue</param>
        /// <param name="rwLockRawDspData">lock for peeking Queue</param>
        /// <param name="ham">HardwareAbstraction</param>
        /// <param name="is4Port">a flag indicates 4 Port.</param>
        public DspInterfaceClass(Dictionary<int, Queue<byte[]>> rawDspDataQueue, ReaderWriterLock rwLockRawDspData, IHardwareAbstraction ham, bool is4Port)
        {
            this.ham = ham;
            this.rawDspDataQueue = rawDspDataQueue;
            this.rwLockRawDspData = rwLockRawDspData;
            // is4Port is only passed to the factory here. The rest of this constructor matches the
            // one above.
            this.difClass = this.ham.HamFactory.GetDifClass(is4Port);

            if (!HamClass.isSimulationMode)
            {
                bool result = false;
                try
                {
                    result = difClass.SetDeviceIdx(this.ham.DeviceIdx, HamClass.useFakeMeasData);
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog(ex.Message + ": DspInterfaceClass constructor");
                }
                if (!result)
                {
                    MtELWrapper.WriteErrorToEventLog("Can't set deviceIdx.");
                    throw new Exception("Can't register device.");//for now if app can't set deviceIdx, the driver is not registered. So exit Middle Tier.
                }
            }
            difClass.OnRawTraceData += new EventHandler(OnRawTraceData);
            difClass.OnRawInfoDisplayData += new EventHandler(OnRawInfoDisplayData);
            this.ham.HamFactory.InitializeCDifBoardDiffClass();


            //Event for readorwrite
            this.queueEmptyEvents = new List<AutoResetEvent>(NumberOfChannel);
            for (MTEnum.ChannelEnum i = MTEnum.ChannelEnum.CHANNEL_1; i < (MTEnum.ChannelEnum)NumberOfChannel; i++)
            {
                queueEmptyEvents.Add(new AutoResetEvent(false));
            }
        }

        /// <summary>
        /// Detach event acquistion
        /// </summary>
        public void DetachEventListeners()
        {
            if (difClass != null)
            {
                // Removing a fresh delegate works because delegate equality compares the target
                // and the method, so this removes the handler added in the constructor.
                difClass.OnRawTraceData -= new EventHandler(OnRawTraceData);
                difClass.OnRawInfoDisplayData -= new EventHandler(OnRawInfoDisplayData);
            }
        }

        /// <summary>
        /// pushes Dsp info event to subscribers
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event argument</param>
        private void OnRawInfoDisplayData(object sender, EventArgs e)
        {
            // The driver is expected to raise this with a DspInfoEventArgs. Any other type throws
            // InvalidCastException here.
            DspInfoEventArgs dispEventArg = (DspInfoEventArgs)e;

            //fire event
            if (DspInfoEvent != null)
            {
                // The handlers run on the driver's callback thread.
                DspInfoEvent(this, dispEventArg);
            }
        }

        /// <summary>
        /// For Start Sweep
        /// </summary>
        /// <param name="channel">channel number(0-3)</param>
        public void StartSweep(int channel)
        {
            // channel is ignored, so Start applies to the whole driver and not one channel.
            difClass.Start();
        }

        /// <summary>
        /// For Stop Sweep
        /// </summary>
        /// <param name="channel">channel number(0-3)</param>
        public void StopSweep(int channel)
        {
            difClass.Stop();
        }

        /// <summary>
        /// Routes a Dsp raw byte trace data enqueue request to the correct raw queue
        /// </summary>
        /// <param name="sender">component broadcasting this event</param>
        /// <param name="e">event argument</param>
        private void OnRawTraceData(object sender, EventArgs e)
        {
            // The cast fails unless the driver sends TraceDataEventArgs.
            TraceDataEventArgs traceArgs = (TraceDataEventArgs)e;
            // if the rawDspDataQueue is empty(All channels), create all channel queues
            if (rawDspDataQueue.Count == 0)
            {
                for (int i = 0; i < NumberOfChannel; i++)
                {
                    Queue<byte[]> channelQueue = new Queue<byte[]>();
                    rawDspDataQueue[i] = channelQueue;
                }
            }

            Enqueue(traceArgs);
        }

        /// <summary>
        /// Get Channel from channel Index
        /// </summary>
        /// <param name="channelIndex">Channel Index</param>
        /// <returns>Channel Object corresponding to Index</returns>
        private Channel GetChannel(int channelIndex)
        {
            return HamClass.GetSysControl().ChannelCollection[channelIndex] as Channel;
        }

        /// <summary>
        /// For Waiting PC processing data; PC is slow
        /// </summary>
        public event EventHandler DspWaitForPC;

        /// <summary>
        /// Dispatch FireWaitForPCEvent event
        /// </summary>
        private void FireWaitForPCEvent()
        {
            // fire event
            if (DspWaitForPC != null)
            {
                DspWaitForPC(this, new EventArgs());
            }
        }
        /// <summary>
        /// Queue rawByteData with proper channel
        /// </summary>
        /// <param name="args"></param>
        private void Enqueue(TraceDataEventArgs args)
        {
            // Wakes any waiter on rawTraceEvent, then yields the rest of the time slice.
            rawTraceEvent.Set();
            Thread.Sleep(0);
            DspConst.CHANNEL_TYPE channelInex = args.channelIndex;

            ///ignore queue threshold
            if (ham.HamFactory.IsSimulationMode())
            {
                //in simulation mode, drop old data.
                rwLockRawDspData.AcquireWriterLock(-1);
                if (rawDspDataQueue[(int)channelInex].Count >= 127)
                {
                    rawDspDataQueue[(int)channelInex].Dequeue();
                }
                rwLockRawDspData.ReleaseWriterLock();
                LockandEnqueue(args, channelInex);
                HamClass.ChannelEventController.SignalTraceEvent((MTEnum.ChannelEnum)channelInex);
                return;
            }
            // On real hardware the driver thread blocks here until the consumer has drained below
            // 32 items. After the wait it enqueues anyway, so the queue can go over 32 when the
            // wait ends because of preset, exit, command processing or configuration.
            WaitForDataQueueReady(args, channelInex);
            LockandEnqueue(args, channelInex);
            HamClass.ChannelEventController.SignalTraceEvent((MTEnum.ChannelEnum)channelInex);
        }

        /// <summary>
        /// Gets the trace queue size of a channel. The size is fixed at 32.
        /// </summary>
        /// <param name="channelInex"> channel </param>
        /// <returns></returns>
        public static int GetChannelQueueSize(DspConst.CHANNEL_TYPE channelInex)
        {
            // The channel argument is not used, so every channel gets the same limit of 32.
            return 32;
        }

        /// <summary>
        /// Helper!
        /// waits for the queue becomes ready to accecpt data
        /// </summary>
        /// <param name="args"></param>
        /// <param name="channelInex"></param>
        private void WaitForDataQueueReady(TraceDataEventArgs args, DspConst.CHANNEL_TYPE channelInex)
        {
            int defaultQueueSize = DspInterfaceClass.GetChannelQueueSize(channelInex);
            int queueSize = rawDspDataQueue[(int)channelInex].Count;

            // Nothing is waited for below the limit. At 32 or more queued items, the loop below
            // polls every 5 ms.
            if (rawDspDataQueue[(int)channelInex].Count >= defaultQueueSize)
            {
                // wait 5 msec
                while (!QueueEmptyEvents[(int)channelInex].WaitOne(5, false))
                {
                    //If applying configuration is executed, ResetDspQueue will be called.
                    //Data is lost and it cause FREEZED.
                    //In version 5.05 and newer, we check preset situation and terminate the data processing when preset is in progress.
                    if (HamClass.GetSysControl().IsPresetPending) { break; }

                    // With the break above and the returns below, every exit leads to an enqueue
                    // in Enqueue. break and return behave the same here.
                    if (HamClass.GetSysControl().IsExitingApp)
                    {
                        // normally shut down
                        return;
                    }

                    // The count is read again each pass, because the consumer can dequeue without
                    // setting the event.
                    if (rawDspDataQueue[(int)channelInex].Count < defaultQueueSize)
                    {
                        //Queue is ready.
                        return;
                    }

                    // force terminate dispatch action if it is command processing
                    if (HamClass.GetStateController().State is AC_MiddleTier.Impl.StateMachine.CommandProcessingState)
                    {
                        //when dispatch action is command processing. force terminate this action.
                        return;
                    }

                    if (HamClass.GetStateController().State is AC_MiddleTier.Impl.StateMachine.ConfigurationState)
                    {
                        // launching a file load may get the state machine into NOT Armed state on the host machine
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Helper
        /// </summary>
        /// <param name="args"></param>
        /// <param name="channelInex"></param>
        private void LockandEnqueue(TraceDataEventArgs args, DspConst.CHANNEL_TYPE channelInex)
        {
            // A timeout of -1 waits forever. If Enqueue throws, the writer lock is never released,
            // because there is no try/finally.
            rwLockRawDspData.AcquireWriterLock(-1);
            rawDspDataQueue[(int)channelInex].Enqueue(args.byteData);
            rwLockRawDspData.ReleaseWriterLock();
        }

        /// <summary>
        /// Input Forward data to Dif. (for SIM)
        /// </summary>
        /// <param name="A1"></param>
        /// <param name="B1"></param>
        /// <param name="B2"></param>
        /// <param name="numPoints"></param>
        public void InputForwardData(float[] A1, float[] B1, float[] B2, int numPoints)
        {
            // Simulation feed. The array lengths are assumed to cover numPoints, and this method
            // does not check them.
            difClass.InputFowardData(A1, B1, B2, numPoints);
        }

        /// <summary>
        /// Input Reverse data to Dif. (for SIM)
        /// </summary>
        /// <param name="A2"></param>
        /// <param name="B1"></param>
        /// <param name="B2"></param>
        /// <param name="numPoints"></param>
        public void InputReverseData(float[] A2, float[] B1, float[] B2, int numPoints)
        {
            difClass.InputReverseData(A2, B1, B2, numPoints);
        }

    }

}
