using System;
using System.Collections.Generic;
using System.Threading;
using AC_MiddleTier.Impl.ControlEngine.HardwareAbstraction;
using AC_MiddleTierPublic;
using RalleRa;


namespace AC_MiddleTier.Impl.HardwareAbstraction
{
    /// <summary>
    /// Container class to hold the handle and channel index
    /// </summary>
    internal class ChannelTaskInfo
    {
        /// <summary>
        /// Thread Task handle
        /// </summary>
        public RegisteredWaitHandle Handle;

        /// <summary>
        /// Channel Index
        /// </summary>
        public MTEnum.ChannelEnum ChannelIndex;

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="handle">Thread Task handle</param>
        /// <param name="channelIndex">Channel Index</param>
        public ChannelTaskInfo(RegisteredWaitHandle handle, MTEnum.ChannelEnum channelIndex)
        {
            // Stores the handle and channel index only. Nothing here registers or unregisters the
            // handle.
            Handle = handle;
            ChannelIndex = channelIndex;
        }
    }

    //Container class to hold ChannelTaskInfo(Handle, channelIndex) and 
    //Wait Or Timer callback (user delegate to execute callback) and 
    //event (.NET event to signal)
    /// <summary>
    /// Helper for BlockingQueue
    /// </summary>
    internal class ThreadParam
    {
        /// <summary>
        /// Task with Handle, and Channel Index
        /// </summary>
        public ChannelTaskInfo TaskInfo;

        /// <summary>
        /// Wait Handle Delegate callback procedure
        /// </summary>
        public WaitOrTimerCallback CallBack;

        /// <summary>
        /// Event to fire when wait is satisfied
        /// </summary>
        public AutoResetEvent TraceEvent;

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="taskInfo">TaskInfo</param>
        /// <param name="callBack">Wait Handle Delegate callback procedure</param>
        /// <param name="traceEvent">Trace Event</param>
        public ThreadParam(ChannelTaskInfo taskInfo, WaitOrTimerCallback callBack, AutoResetEvent traceEvent)
        {
            TaskInfo = taskInfo;
            CallBack = callBack;
            TraceEvent = traceEvent;
        }
    }

    /// <summary>
    /// For making data available at all times for DSP
    /// </summary>
    internal class DspChannelEventController
    {
        private BlockingQueueServer DspInfolockQueueServer;
        /// <summary>
        /// One server slot for each of the 16 channels, indexed by channel value. A null slot means
        /// no server is registered for that channel.
        /// </summary>
        private BlockingQueueServer[] DataTracelockQueueServers = new BlockingQueueServer[16];

        private IHardwareAbstraction hamClass;

        /// <summary>
        /// gets/sets DSP HAM Class
        /// </summary>
        internal IHardwareAbstraction HamClass
        {
            get { return hamClass; }
            set { hamClass = value; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="hmClass">HAM cLass</param>
        internal DspChannelEventController(IHardwareAbstraction hmClass)
        {
            HamClass = hmClass;

            // The info server is created here but does not run until RegisterDspInfoEvent.
            DspInfolockQueueServer = new BlockingQueueServer(hmClass);

        }

        /// <summary>
        /// Enqueues a free signal for Waiting Trace Event Queue
        /// </summary>
        /// <param name="channelIndex">Channel Number</param>
        public void SignalTraceEvent(MTEnum.ChannelEnum channelIndex)
        {
            // update the current channel to latest active
            HamClass.GetSysControl().SweepingChannel = channelIndex;

            // Traces for a channel with no server are still queued by DspInterfaceClass but are
            // not signalled.
            if (DataTracelockQueueServers[(int)channelIndex] != null)
            {
                // Each call adds one signal to that channel's server for each trace queued.
                DataTracelockQueueServers[(int)channelIndex].Enqueue();
            }
        }

        /// <summary>
        /// sets up a Wait Handle Blocking Queue server for the trace event blocking queue
        /// </summary>
        /// <param name="channelIndex">channel to signal about</param>
        /// <param name="callBack">callback handler</param>
        public void RegisterTraceEvent(MTEnum.ChannelEnum channelIndex, WaitOrTimerCallback callBack)
        {
            // first un-register trace event for specified channel before register it to avoid multi-server running
            UnRegisterTraceEvent(channelIndex);

            // for each channel
            DataTracelockQueueServers[(int)channelIndex] = new BlockingQueueServer(hamClass);
            // Passes 1 and the channel to Run for this channel's server.
            DataTracelockQueueServers[(int)channelIndex].Run(1, channelIndex);
        }

        /// <summary>
        /// Releases resources by clearing the blocking server at that channel index
        /// </summary>
        /// <param name="channelIndex"></param>
        public void UnRegisterTraceEvent(MTEnum.ChannelEnum channelIndex)
        {
            if (DataTracelockQueueServers[(int)channelIndex] != null)
            {
                // Clears IsContinue before GetObjectReadyForGC, so the server is flagged to stop
                // before teardown. The array slot is not nulled, so SignalTraceEvent and
                // ClearTraceDataQueue still reach the stopped server until it is replaced.
                DataTracelockQueueServers[(int)channelIndex].IsContinue = false;
                DataTracelockQueueServers[(int)channelIndex].GetObjectReadyForGC();
            }
        }


        /// <summary>
        /// Update display info event
        /// </summary>
        public void SignalDspInfoEvent()
        {
            DspInfolockQueueServer.Enqueue();
        }

        /// <summary>
        /// Registers a Blocking Wait queue for reading a channel's display info
        /// </summary>
        /// <param name="callBack">callback procedure</param>
        public void RegisterDspInfoEvent(WaitOrTimerCallback callBack)
        {
            // Flags this server as carrying info and not trace data, before Run.
            DspInfolockQueueServer.IsTraceDataQueue = false;
            // The same server object is reused on every registration. After
            // UnRegisterDspInfoEvent, it runs again on the old instance, and callBack is ignored.
            DspInfolockQueueServer.Run(1);
        }

        /// <summary>
        /// Unregisters a previous call to register a DSP info event
        /// </summary>
        public void UnRegisterDspInfoEvent()
        {
            if (DspInfolockQueueServer != null)
            {
                DspInfolockQueueServer.IsContinue = false;
                DspInfolockQueueServer.GetObjectReadyForGC();
            }
        }

        /// <summary>
        /// Clear the trace data lock queue.
        /// </summary>
        /// <param name="channelIndex">channel to clear</param>
        public void ClearTraceDataQueue(MTEnum.ChannelEnum channelIndex)
        {
            // A null check only. A server that was unregistered but not replaced is still cleared.
            if (DataTracelockQueueServers[(int)channelIndex] != null)
            {
                DataTracelockQueueServers[(int)channelIndex].ClearQueue();
            }
        }
    }
}
