/*
 * Turns raw DSP messages into per-port trace points and DSP status messages into typed events for
 * the rest of the middle tier. Raw trace messages wait in per-channel byte queues.
 * ParseSingleChannelData dequeues one message and splits it into one block (sequential) or two or
 * four blocks (Mobius). It fills the application's ChannelData trace lists, copies header fields
 * into DspParams and runs the caller's post-processing callback. Status messages arrive through
 * OnDspInfoEvent and wait in DspInfoEventQueue; each FlushDspInfoQueue call hands one to at most
 * one matching event on the thread pool. Parsing shares _currentChannel and _NumBlocks between
 * steps, so it runs under a lock on the instance.
 */
namespace AC_MiddleTier.Impl.HardwareAbstraction {
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.Remoting;
    using System.Threading;
    using System.IO;
    using System.Runtime.Remoting.Messaging;
    using System.Diagnostics;    
    using AC_MiddleTierPublic;
    using AC_MiddleTier.Impl.StateMachine;
    using RalleRa;

    using Microsoft.Win32.SafeHandles;
    using AC_IntCommonInterfaces;
    using CenterSpace.NMath.Core;

    /// <summary>
    /// Derives from MarshalByRefObject, so callers in another application domain reach an instance
    /// through a proxy rather than a copy. The class never assigns action itself, so subclasses
    /// must set it before InitDspBoard is called.
    /// </summary>
    [Serializable()]
    internal abstract class HardwareAbstractionClass : MarshalByRefObject, IHardwareAbstraction
    {
        /// <summary>
        /// InitDspBoard() invokes this with argument 0. It is not assigned in this class, so a null
        /// value makes that call throw NullReferenceException.
        /// </summary>
        protected Action<int> action;
        /// <summary>
        /// Raises DspInfoEvent and DspWaitForPC, owns QueueEmptyEvents and carries the sweep and
        /// data-input calls. ClearRawDataQueueAndDetachEventListeners sets it to null, after which
        /// the pass-through methods that use it throw NullReferenceException.
        /// </summary>
        protected DspInterfaceClass dspInterface;
        /// <summary>
        /// Static, so every instance reads and writes the same handle through AckReadyEvent.
        /// </summary>
        protected static WaitHandle ackReadyEvent = null;
        protected AC_MiddleTierPublic.ISystemControl sysCtrl;
        protected AC_Ham.CHamClassFactory hamFactory;
        /// <summary>
        /// Exposed read-only through DeviceIdx, so only subclass code can set it.
        /// </summary>
        protected uint deviceIdx;
        protected IStateController stateController;

        /// <summary>
        /// Gets SignalDspInfoEvent after every queued info event. For Luna models its trace queue
        /// is also cleared together with the channel's raw queue in ClearChannelQueue.
        /// </summary>
        protected DspChannelEventController dspChannelEventController;
        /// <summary>
        /// Source of the yValue that GetTracePoints stores on each trace point it builds.
        /// </summary>
        protected Random rnd = new Random();

        /// <summary>
        /// Holds the exception last caught in ClearChannelQueue. Each new exception overwrites the
        /// one before, and none is rethrown.
        /// </summary>
        protected Exception m_DummyExceptionBucket; //encountered unused variable warning

        #region DSP info events
        /// <summary>
        /// DispatchDspInfoEvent raises these asynchronously through FireDspInfoEvent. The event
        /// chosen depends first on the header status, then on the message id, and last on the
        /// header's value type.
        /// </summary>
        public event EventHandler<DspDisplayInfoArgs<float>> DspInfoAsFloat;
        public event EventHandler<DspDisplayInfoArgs<int>> DspInfoAsInteger;
        public event EventHandler<DspDisplayInfoArgs<double>> DspInfoAsDouble;
        public event EventHandler<DspDisplayInfoArgs<object>> DspInfoAsObject;
        public event EventHandler<DspDisplayInfoArgs<DspConst.ALC_VERIFY_FAIL_INFO>> DspAlcVerifyFailInfo;
        public event EventHandler<DspDisplayInfoArgs<DspConst.LOCK_ERROR_INFO>> DspLockErrorInfo;
        public event EventHandler<DspDisplayInfoArgs<DspConst.SELFTEST_INFO>> DspSelfTestInfo;
        public event EventHandler<DspDisplayInfoArgs<object>> DspFinalSelfTestInfo;
        public event EventHandler<DspDisplayInfoArgs<DspExtSrcDisplayInfo>> DspExtSrcInfo;
        public event EventHandler<DspDisplayInfoArgs<DspSweepTimeInfo>> DspSweepTimeInfo;
        #endregion
        /// <summary>
        /// Channel whose message is being parsed. It is set under lock(this) in
        /// ParseSingleChannelData just before GetNumDataBlocks reads its application type.
        /// </summary>
        private Channel _currentChannel; //2N4
        /// <summary>
        /// Block count of the message being parsed: 1 for sequential, 2 or 4 for Mobius.
        /// ProcessSinglePortData divides the message length by it, and the Mobius methods use it to
        /// decide whether ports Three and Four are written.
        /// </summary>
        private int _NumBlocks;  //2N4
        /// <summary>
        /// GetNumDataBlocks picks Mobius when the channel's application type is MobiusIsolation and
        /// Sequential otherwise. It never produces Unassigned.
        /// </summary>
        public enum VNAOperationMode {Sequential = 0, Mobius = 1, Unassigned = 9999};
        /// <summary>
        /// Each ordinal also serves as a block multiplier: a block's byte offset is its ordinal
        /// times the block size, so ONE starts at 0 and FOUR at three block sizes.
        /// </summary>
        private enum BLOCK {ONE = 0, TWO = 1, THREE = 2, FOUR = 3, Unassigned = 9999};
        private static VNAOperationMode _prev = VNAOperationMode.Sequential; //2N4

        /// <summary>
        /// Exposed through DspCommandQueue and GetDspCommandQueue. The parsing code in this class
        /// does not read it.
        /// </summary>
        protected ICommandQueue dspCommandQueue;
        /// <summary>
        /// GetNumDataBlocks recomputes this on each call, so the initial Sequential value only
        /// matters before the first call.
        /// </summary>
        private VNAOperationMode _VNAOperationMode = VNAOperationMode.Sequential;
        /// <summary>
        /// Win32 OpenEvent opens an existing named event by name. On failure it returns a null
        /// handle, which the SafeWaitHandle reports through IsInvalid.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "OpenEvent", CharSet = CharSet.Auto)]
        protected static extern SafeWaitHandle OpenEvent(uint dwDesiredAccess, bool bInheritHandle, string lpName);

        /// <summary>
        /// Assigning a new factory does not call Cleanup on the old one. Only
        /// ClearRawDataQueueAndDetachEventListeners calls Cleanup.
        /// </summary>
        public AC_Ham.CHamClassFactory HamFactory {
            get { return hamFactory; }
            set { hamFactory = value; }
        }

        public uint DeviceIdx {
            get { return deviceIdx; }
        }

        protected AC_MiddleTierPublic.ISystemControl SysCtrl {
            get { return sysCtrl; }
            set { sysCtrl = value; }
        }
        protected IStateController StateController {
            get { return stateController; }
            set { stateController = value; }
        }
        /// <summary>
        /// Backed by the static ackReadyEvent, so a value set through any instance is seen by all
        /// of them.
        /// </summary>
        public WaitHandle AckReadyEvent {
            get {
                return ackReadyEvent;
            }
            set {
                ackReadyEvent = value;
            }
        }
        /// <summary>
        /// Assigning replaces the semaphore for this instance. A thread still waiting on the old
        /// semaphore does not see releases made on the new one.
        /// </summary>
        public Semaphore TraceEventWithSemaphore {
            get { return traceDataEventWithSemaphore; }
            set { traceDataEventWithSemaphore = value; }
        }
        public DspChannelEventController ChannelEventController {
            get { return dspChannelEventController; }
        }
        internal ICommandQueue DspCommandQueue {
            get { return dspCommandQueue; }
            set { dspCommandQueue = value; }
        }
        public void SetSysControl(AC_MiddleTierPublic.ISystemControl sysControl) {
            SysCtrl = sysControl;
        }
        public AC_MiddleTierPublic.ISystemControl GetSysControl() {
            return SysCtrl;
        }
        public ICommandQueue GetDspCommandQueue() {
            return DspCommandQueue;
        }
        public void SetStateController(IStateController ctrl) {
            StateController = ctrl;
        }
        /// <summary>
        /// Casts to the concrete StateController. An IStateController of another type throws
        /// InvalidCastException, and a null controller returns null.
        /// </summary>
        public AC_MiddleTier.Impl.StateMachine.StateController GetStateController() {
            return (AC_MiddleTier.Impl.StateMachine.StateController)StateController;
        }
        /// <summary>
        /// Guards DspInfoEventQueue. OnDspInfoEvent enqueues under it, and FlushDspInfoQueue
        /// checks, dequeues and dispatches under it.
        /// </summary>
        protected object dspInfoSyn = new object();
        protected object threadSynObject = new object();
        /// <summary>
        /// Starts unsignalled and can count up to 1024 releases.
        /// </summary>
        protected Semaphore traceDataEventWithSemaphore = new Semaphore(0, 1024);
        /// <summary>
        /// Each dequeue in this class takes it as a reader and releases it before leaving the
        /// per-queue lock around it.
        /// </summary>
        protected ReaderWriterLock rwLockRawDspData = new ReaderWriterLock();
        // With channel index and port index 
        protected Dictionary<int, Queue<byte[]>> rawDspDataQueue = new Dictionary<int, Queue<byte[]>>(DspInterfaceClass.NumberOfChannel);
        /// <summary>
        /// The capacity of 1000 is only the starting size. A Queue grows past it, so enqueuing
        /// never drops an info event.
        /// </summary>
        protected Queue<AC_Ham.DspInfoEventArgs> DspInfoEventQueue = new Queue<AC_Ham.DspInfoEventArgs>(1000);

        /// <summary>
        /// Serializes GetNumDataBlocks, which reads _currentChannel and writes _VNAOperationMode
        /// and _prev.
        /// </summary>
        object _lock = new object(); //2N4

        #region IDspAbstractionLayer Members
        /// <summary>
        /// Parameterless, so all collaborators are supplied afterwards through the setters,
        /// HamFactory and subclass code.
        /// </summary>
        internal HardwareAbstractionClass() {
        }


        /// <summary>
        /// Setting the queue dictionary to null makes IsGotNewChannelData return false from then
        /// on. Handlers are removed before the interface is detached.
        /// </summary>
        public void ClearRawDataQueueAndDetachEventListeners() {
            // After this block, HamFactory returns null, and DspChannelCollection,
            // DspSystemChannel and the simulation flags throw NullReferenceException because they
            // call into the factory.
            if (hamFactory != null) {
                hamFactory.Cleanup();
                hamFactory = null;
            }
            if (rawDspDataQueue != null) {
                rawDspDataQueue = null;
            }
            if (dspInterface != null) {
                // Removing through a newly created delegate detaches the earlier subscription,
                // because delegates compare equal when their target and method match.
                dspInterface.DspInfoEvent -= new	EventHandler<AC_Ham.DspInfoEventArgs>(OnDspInfoEvent); 
                dspInterface.DspWaitForPC -= new EventHandler(dspInterface_DspWaitForPC);
                dspInterface.DetachEventListeners();
                dspInterface = null;
            }
        }

        /// <summary>
        /// Re-raises the interface's DspWaitForPC as this object's own event, with this object as
        /// sender and a fresh EventArgs. Nothing happens when the event has no subscribers.
        /// </summary>
        protected void dspInterface_DspWaitForPC(object sender, EventArgs e) {
            if (DspWaitForPC != null) {
                DspWaitForPC(this, new EventArgs());
            }
        }

        // CAL Re-entrance issue
        internal void WaitDspInfoProc(object state, bool timeOut) {
            // The (object, bool) signature matches WaitOrTimerCallback. The method pauses 2 ms and
            // then dispatches at most one queued event, whether the wait was signalled or timed
            // out. A timeout with an empty queue dispatches nothing.
            Thread.Sleep(2);
            if (timeOut == false) {
                FlushDspInfoQueue();
            } else {
                if (DspInfoEventQueue.Count > 0) {
                    FlushDspInfoQueue();
                }
            }
        }
        public void FlushDspInfoQueue() {
            AC_Ham.DspInfoEventArgs eArgs = null;
            // One event is dequeued and dispatched per call, holding dspInfoSyn for the whole
            // dispatch.
            lock (dspInfoSyn) {
                // The emptiness check and the dequeue happen inside the same lock, so two
                // concurrent flushers cannot both take the last event. While a dispatch is in
                // progress, OnDspInfoEvent waits to enqueue until FireDspInfoEvent has started its
                // asynchronous calls.
                if (IsGotDspInfoData()) {
                    eArgs = DspInfoEventQueue.Dequeue();
                    // A null entry in the queue is removed without being dispatched.
                    if (eArgs != null) {
                        DispatchDspInfoEvent(eArgs);
                    }
                }
            }
        }
        /// <summary>
        /// FlushDspInfoQueue calls this with dspInfoSyn held. Any other caller reads Count without
        /// that lock.
        /// </summary>
        public bool IsGotDspInfoData() {
            if (DspInfoEventQueue.Count > 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes an int, so it matches the Action&lt;int&gt; type of the action field. hamFactory
        /// must already be set, and the result of the driver-interface call is discarded.
        /// </summary>
        protected void InitDspBoard(int param) {
            hamFactory.GetMsgDriverInterface();
            InitAckReadyEvent();
        }

        protected static void InitAckReadyEvent() {
        }

        /// <summary>
        /// Runs whatever the subclass stored in action, passing 0.
        /// </summary>
        public void InitDspBoard() {
            action.Invoke(0);
        }
        /// <summary>
        /// Returns null on a short buffer or on any marshalling failure. Casting that null to a
        /// struct type in callers throws.
        /// </summary>
        protected static object RawDeserialize(byte[] rawdatas, Type anytype) {
            try {
                // For example, a 40-byte struct with a 36-byte buffer throws below, and the catch
                // turns that into null. A 48-byte buffer is accepted and only bytes 0 to 39 are
                // used.
                int rawsize = Marshal.SizeOf(anytype);
                // Only the first SizeOf bytes are used. A longer buffer is accepted, and the extra
                // bytes are ignored.
                if (rawsize > rawdatas.Length)
                    throw new System.Exception("Size too small");

                // Copying into unmanaged memory first lets PtrToStructure apply the struct's
                // marshalling layout to the bytes.
                IntPtr buffer = Marshal.AllocHGlobal(rawsize);
                Marshal.Copy(rawdatas, 0, buffer, rawsize);
                object retobj = Marshal.PtrToStructure(buffer, anytype);
                Marshal.FreeHGlobal(buffer);
                return retobj;
            } catch (System.Exception e) {
                // A null rawdatas also ends here, through the Length access above.
                return null;
            }
        }

        public void ClearChannelQueue(MTEnum.ChannelEnum channel) {
            try {
                // Does nothing when no system control has been set.
                if (SysCtrl != null) {
                    IChannel chn = SysCtrl.ChannelCollection[channel];
                    // If the channel object is not a Channel, ch1 is null and the lock below
                    // throws. The catch absorbs that.
                    Channel ch1 = chn as Channel;

                    // Clearing is done under the channel lock so it cannot interleave with
                    // ParseSingleChannelData, which also holds that lock. Luna models also clear
                    // the controller's trace queue.
                    lock (ch1.SynObject) {
                        // A channel with no queue throws KeyNotFoundException here. After
                        // ClearRawDataQueueAndDetachEventListeners the dictionary itself is null.
                        // Both cases end in the catch.
                        rawDspDataQueue[(int)channel].Clear();
                        if (SysCtrl.ValleNor == MTEnum.ValleNor.Luna)
                            ChannelEventController.ClearTraceDataQueue(channel);
                    }
                }
            } catch (System.Exception e) {
                // Exceptions are stored rather than rethrown, so a missing channel or queue is
                // ignored.
                m_DummyExceptionBucket = e;
            }
        }

        /// <summary>
        /// Runs after PullSingleChannelMobiusData has filled the trace points and traceHeader, and
        /// after the channel lock has been released. rawData is not read here. Only the headers and
        /// _NumBlocks decide what is written.
        /// </summary>
        private bool ParseSingleChannelMobiusData(Channel channel, byte[] rawData, PostProcessingDelegate postProcessingCallBack, ref List<DspConst.TRACE_HEAD> traceHeader, ref ChannelData chData) {
            bool status = true;

            // The reference channel is always taken from the third header, even when only two
            // blocks were parsed.
            MTEnum.PortNumberEnum refCh = (MTEnum.PortNumberEnum)traceHeader[2].Refchannel;
            // In simulation without the external ports test set, any reference channel above index
            // 1 is remapped to port One.
            if (SysCtrl.IsSimulationMode && !SysCtrl.Configuration.IsExternalPortsTestSetOn && (int)refCh > 1) {  // NI-VNA S1-P2 fix
                refCh = MTEnum.PortNumberEnum.One;
            }

            chData.RefChannel = refCh;

            #region Pwr Index sweep/sweep - for legacy sweep store it in sweep data

            #region 2 port optimization fix
            if (traceHeader[0].Synchronize_Display > 0) {
                chData.DspParams[MTEnum.PortNumberEnum.One].SynchronizeDisplay = true;
            } else {
                chData.DspParams[MTEnum.PortNumberEnum.One].SynchronizeDisplay = true;
            }

            // Synchronize_Display acts as a flag, so any nonzero value sets SynchronizeDisplay.
            if (traceHeader[1].Synchronize_Display > 0) {
                chData.DspParams[MTEnum.PortNumberEnum.Two].SynchronizeDisplay = true;
            } else {
                chData.DspParams[MTEnum.PortNumberEnum.Two].SynchronizeDisplay = false;
            }

            // Ports Three and Four are only written when four blocks were parsed. With two blocks
            // their DspParams keep the values they had before.
            if (_NumBlocks > 2) {
                if (traceHeader[2].Synchronize_Display > 0) {
                    chData.DspParams[MTEnum.PortNumberEnum.Three].SynchronizeDisplay = true;
                } else {
                    chData.DspParams[MTEnum.PortNumberEnum.Three].SynchronizeDisplay = false;
                }

                if (traceHeader[3].Synchronize_Display > 0) {
                    chData.DspParams[MTEnum.PortNumberEnum.Four].SynchronizeDisplay = true;
                } else {
                    chData.DspParams[MTEnum.PortNumberEnum.Four].SynchronizeDisplay = false;
                }
            }
            #endregion
            // The header's spare1 field is copied as the port's point count.
            chData.DspParams[MTEnum.PortNumberEnum.One].TraceStartIndex = traceHeader[0].TraceStartIndex;
            chData.DspParams[MTEnum.PortNumberEnum.One].TraceStopIndex = traceHeader[0].TraceStopIndex;
            chData.DspParams[MTEnum.PortNumberEnum.One].PwrSwp_FreqIndex = traceHeader[0].PwrSwp_FreqIdx;
            chData.DspParams[MTEnum.PortNumberEnum.One].PointCount = traceHeader[0].spare1;

            chData.DspParams[MTEnum.PortNumberEnum.Two].TraceStartIndex = traceHeader[1].TraceStartIndex;
            chData.DspParams[MTEnum.PortNumberEnum.Two].TraceStopIndex = traceHeader[1].TraceStopIndex;
            chData.DspParams[MTEnum.PortNumberEnum.Two].PwrSwp_FreqIndex = traceHeader[1].PwrSwp_FreqIdx;
            chData.DspParams[MTEnum.PortNumberEnum.Two].PointCount = traceHeader[1].spare1;

            if (_NumBlocks > 2) {
                chData.DspParams[MTEnum.PortNumberEnum.Three].TraceStartIndex = traceHeader[2].TraceStartIndex;
                chData.DspParams[MTEnum.PortNumberEnum.Three].TraceStopIndex = traceHeader[2].TraceStopIndex;
                chData.DspParams[MTEnum.PortNumberEnum.Three].PwrSwp_FreqIndex = traceHeader[2].PwrSwp_FreqIdx;
                chData.DspParams[MTEnum.PortNumberEnum.Three].PointCount = traceHeader[2].spare1;

                chData.DspParams[MTEnum.PortNumberEnum.Four].TraceStartIndex = traceHeader[3].TraceStartIndex;
                chData.DspParams[MTEnum.PortNumberEnum.Four].TraceStopIndex = traceHeader[3].TraceStopIndex;
                chData.DspParams[MTEnum.PortNumberEnum.Four].PwrSwp_FreqIndex = traceHeader[3].PwrSwp_FreqIdx;
                chData.DspParams[MTEnum.PortNumberEnum.Four].PointCount = traceHeader[3].spare1;
            }
            #endregion
            // Measurement translation, DC parameter and sweep count follow the same two-or-four
            // port rule as the index fields above.
            chData.DspParams[MTEnum.PortNumberEnum.One].MeasTranslationParam = traceHeader[0].MeasTranslationParam;
            chData.DspParams[MTEnum.PortNumberEnum.One].DCParam = traceHeader[0].DC_Param;
            chData.DspParams[MTEnum.PortNumberEnum.One].MtSweepCount = traceHeader[0].SweepCount;
            chData.DspParams[MTEnum.PortNumberEnum.Two].MeasTranslationParam = traceHeader[1].MeasTranslationParam;
            chData.DspParams[MTEnum.PortNumberEnum.Two].DCParam = traceHeader[1].DC_Param;
            chData.DspParams[MTEnum.PortNumberEnum.Two].MtSweepCount = traceHeader[1].SweepCount;
            if (_NumBlocks > 2) {
                chData.DspParams[MTEnum.PortNumberEnum.Three].MeasTranslationParam = traceHeader[2].MeasTranslationParam;
                chData.DspParams[MTEnum.PortNumberEnum.Three].DCParam = traceHeader[2].DC_Param;
                chData.DspParams[MTEnum.PortNumberEnum.Three].MtSweepCount = traceHeader[2].SweepCount;
                chData.DspParams[MTEnum.PortNumberEnum.Four].MeasTranslationParam = traceHeader[3].MeasTranslationParam;
                chData.DspParams[MTEnum.PortNumberEnum.Four].DCParam = traceHeader[3].DC_Param;
                chData.DspParams[MTEnum.PortNumberEnum.Four].MtSweepCount = traceHeader[3].SweepCount;
            }

            // Post-processing runs after every DspParams field for this message has been filled. A
            // null callback throws here.
            InvokePostProcessing(postProcessingCallBack);

            // Signals the channel's queue-empty event whenever its queue holds fewer than the
            // maximum size.
            int maxCount = DspInterfaceClass.GetChannelQueueSize(0);
            // The null check covers the case where ClearRawDataQueueAndDetachEventListeners ran
            // after the dequeue. For example, with 3 messages left and a limit of 1024 the event
            // is set; with 1024 left it is not touched.
            if (rawDspDataQueue != null && rawDspDataQueue[(int)channel.ChannelNumber].Count < maxCount) {
                dspInterface.QueueEmptyEvents[(int)channel.ChannelNumber].Set();
            }
            return status;
        }
        /// <summary>
        /// Fills the trace points and headers for every block of one message. Exceptions from block
        /// parsing are swallowed and true is returned, so ParseSingleChannelData never sees a
        /// failed Mobius pull. The header of a failed block keeps its default values.
        /// </summary>
        private bool PullSingleChannelMobiusData(Channel channel, byte[] rawData, ref List<DspConst.TRACE_HEAD> traceHeader, ref ChannelData chData) {
            bool status = true;
            try {
                GetPerChannelPortData(rawData, ref traceHeader, ref chData);
            } catch (Exception ) {
            }
            return status;
        }
        /// <summary>
        /// Does for one port what the Mobius version does for two or four, choosing the port from
        /// the header's reference channel. Unlike PullSingleChannelSequentialData, which maps
        /// CH_PORTn through a switch, this method indexes DspParams with the header value cast
        /// straight to PortNumberEnum.
        /// </summary>
        private bool ParseSingleChannelSequentialData(Channel channel, byte[] rawData, PostProcessingDelegate postProcessingCallBack, ref DspConst.TRACE_HEAD traceHeader, ref ChannelData chData) {
            bool status = true;

            MTEnum.PortNumberEnum refCh = (MTEnum.PortNumberEnum)traceHeader.Refchannel;
            // Because refCh is also the DspParams key below, the simulation remap changes which
            // port's entry receives the header fields.
            if (SysCtrl.IsSimulationMode && !SysCtrl.Configuration.IsExternalPortsTestSetOn && (int)refCh > 1) {  // NI-VNA S1-P2 fix
                refCh = MTEnum.PortNumberEnum.One;
            }

            chData.RefChannel = refCh;

            #region Pwr Index sweep/sweep - for legacy sweep store it in sweep data
            if (traceHeader.Synchronize_Display > 0) {
                chData.DspParams[refCh].SynchronizeDisplay = true;
            } else {
                chData.DspParams[refCh].SynchronizeDisplay = false;
            }
            chData.DspParams[refCh].TraceStartIndex = traceHeader.TraceStartIndex;
            chData.DspParams[refCh].TraceStopIndex = traceHeader.TraceStopIndex;
            chData.DspParams[refCh].PwrSwp_FreqIndex = traceHeader.PwrSwp_FreqIdx;
            chData.DspParams[refCh].PointCount = traceHeader.spare1;
            #endregion

            chData.DspParams[refCh].MeasTranslationParam = traceHeader.MeasTranslationParam;
            chData.DspParams[refCh].DCParam = traceHeader.DC_Param;
            chData.DspParams[refCh].MtSweepCount = traceHeader.SweepCount;

            InvokePostProcessing(postProcessingCallBack);

            // Sleep(0) gives up the rest of the time slice to other ready threads before the
            // queue-room event is set. Only B500 and B2500 models do this.
            if (SysCtrl.ValleNor == MTEnum.ValleNor.B500 || SysCtrl.ValleNor == MTEnum.ValleNor.B2500) {
                Thread.Sleep(0);            // for handling ghost trace problem at high speed sweep
            }

            int maxCount = DspInterfaceClass.GetChannelQueueSize(0);
            if (rawDspDataQueue != null && rawDspDataQueue[(int)channel.ChannelNumber].Count < maxCount) {
                dspInterface.QueueEmptyEvents[(int)channel.ChannelNumber].Set();
            }
            return (status);
        }
        private bool PullSingleChannelSequentialData(Channel channel, byte[] rawData, ref DspConst.TRACE_HEAD traceHeader, ref ChannelData chData) {
            bool status = true;
            // Thrown as ArgumentNullException so that ParseSingleChannelData releases the channel
            // lock and returns false.
            if (rawData == null)
                throw new ArgumentNullException(" raw data is null");

            // The stream starts at the beginning of the message, where the PC message header sits.
            System.IO.MemoryStream trPtStr = new MemoryStream(rawData);
            System.IO.BinaryReader rdr = new System.IO.BinaryReader(trPtStr);

            DspConst.PCMSG_HEADER pcHdr = new DspConst.PCMSG_HEADER();
            #region Parse data based IDL schema
            // The PC message header comes first in the stream and is read only to advance the
            // reader to the trace header.
            ParseObject(rdr, ref pcHdr);
            // traceHeader is ParseSingleChannelData's traceHeader1 passed by reference, so the
            // later parse step reads the header parsed here.
            ParseObject(rdr, ref traceHeader); // uint is 4 bytes, long is 4 bytes
            #endregion

            MTEnum.PortNumberEnum port;
            // Maps the DSP port enum to the port number whose TracePoints list receives the data.
            switch (traceHeader.Refchannel) {
                case DspConst.PORT_NUM_TYPE.CH_PORT0:
                    port = MTEnum.PortNumberEnum.One;
                    break;
                case DspConst.PORT_NUM_TYPE.CH_PORT1:
                    port = MTEnum.PortNumberEnum.Two;
                    break;
                case DspConst.PORT_NUM_TYPE.CH_PORT2:
                    port = MTEnum.PortNumberEnum.Three;
                    break;
                case DspConst.PORT_NUM_TYPE.CH_PORT3:
                    port = MTEnum.PortNumberEnum.Four;
                    break;
                default:
                    // This is not an ArgumentNullException, but ParseSingleChannelData's catch
                    // accepts any exception. It still releases the channel lock and returns false.
                    throw new System.Exception("Port number out of range error");
            }

            try {
                // A failure while filling points is logged. Points already written keep their new
                // values.
                GetPortData(traceHeader, chData, rdr, port);
            } catch (Exception) {
                MtELWrapper.WriteErrorToEventLog("StopIndex is greater then tracePoint.Count");
            }
            
            return status;
        }

        /// <summary>
        /// Returns false only when the channel lock is busy, the queue emptied before the dequeue,
        /// or reading the message threw. It returns true both when there was no data and after a
        /// message was handled. The post-processing callback runs on the calling thread once for
        /// each handled message.
        /// </summary>
        public bool ParseSingleChannelData(Channel channel, PostProcessingDelegate postProcessingCallBack) {
            if (IsGotNewChannelData(channel.ChannelNumber)) {
                // lock(this) serializes parsing across all channels of this instance. This keeps
                // _currentChannel and _NumBlocks unchanged between the pull step and the parse
                // step.
                lock (this) {

                    AC_MiddleTier.Impl.ApplicationBase appInterface = (AC_MiddleTier.Impl.ApplicationBase)channel.CurrentApplication;
                    // chData is the application's live ChannelData, and trace points and DspParams
                    // are written into it in place.
                    ChannelData chData = appInterface.ChannelComponents.ChannelData;
                    int pendingNum = rawDspDataQueue[(int)channel.ChannelNumber].Count;
                    if (rawDspDataQueue[(int)channel.ChannelNumber].Count > 0) {
                        //if Monitor is not lockable then return to caller

                        bool slockAcquired = false;
                        // TryEnter does not block. If another thread holds the channel's lock, the
                        // caller gets false and the queued message stays queued for a later call.
                        slockAcquired = Monitor.TryEnter(channel.SynObject);
                        if (slockAcquired == false) {
                            return false;
                        }
                        byte[] rawData;
                        // The list holds the Mobius headers and traceHeader1 the sequential
                        // header. Only the one that matches the branch taken gets filled.
                        List<DspConst.TRACE_HEAD> traceHeader = new List<DspConst.TRACE_HEAD>();
                        DspConst.TRACE_HEAD traceHeader1 = new DspConst.TRACE_HEAD();
                        try {
                            // The per-queue lock and the reader lock are both taken around the
                            // dequeue. The reader lock is released on both the empty path and the
                            // success path before the block is left.
                            lock (rawDspDataQueue[(int)channel.ChannelNumber]) {
                                rwLockRawDspData.AcquireReaderLock(Timeout.Infinite); // lets wait infinitely!
                                // Count is checked again under the locks, because another thread
                                // may have taken the last message after IsGotNewChannelData
                                // returned.
                                if (rawDspDataQueue[(int)channel.ChannelNumber].Count > 0) {
                                    rawData = rawDspDataQueue[(int)channel.ChannelNumber].Dequeue();
                                } else {
                                    rwLockRawDspData.ReleaseReaderLock();
                                    Monitor.Exit(channel.SynObject);
                                    return false;
                                }
                                rwLockRawDspData.ReleaseReaderLock();
                            }
                            // _currentChannel must be set before GetNumDataBlocks, because that
                            // method reads the operation mode from this field.
                            _currentChannel = channel; //2N4
                            _NumBlocks = this.GetNumDataBlocks(); //2N4
                            // More than one block means Mobius mode. Four headers are always added
                            // because GetPerChannelPortData and ParseSingleChannelMobiusData index
                            // up to [3].
                            if ((_NumBlocks > 1)) {  //2N4
                                traceHeader.Add(new DspConst.TRACE_HEAD());  //2N4
                                traceHeader.Add(new DspConst.TRACE_HEAD());  //2N4
                                traceHeader.Add(new DspConst.TRACE_HEAD());  //2N4
                                traceHeader.Add(new DspConst.TRACE_HEAD());  //2N4
                                // The return value is ignored. This call swallows its own
                                // exceptions, so a Mobius message that fails to parse still
                                // reaches the DspParams step with default headers.
                                PullSingleChannelMobiusData(channel, rawData, ref traceHeader, ref chData);      //2N4
                            }       
                            else {  //2N4
                                // Throws for a null message, an unmapped port or a header read
                                // past the end of the buffer. The catch below turns any of these
                                // into false and releases the lock.
                                this.PullSingleChannelSequentialData(channel, rawData, ref traceHeader1, ref chData);   //2N4
                            }  //2N4
                        } catch (Exception ) {
                            Monitor.Exit(channel.SynObject);
                            return false;
                        }
                        // Each early return above releases the lock itself, so every successful
                        // TryEnter is matched by exactly one Exit.
                        Monitor.Exit(channel.SynObject);

                        // Parsing the headers into DspParams and running post-processing happen
                        // after the channel lock has been released.
                        if ((channel.CurrentApplication.AppConfigType == MTEnum.AppConfigType.MobiusIsolation) && (_NumBlocks > 1)) {   //2N4
                            // Mobius mode
                            ParseSingleChannelMobiusData(channel, rawData, postProcessingCallBack, ref traceHeader, ref chData);
                        }
                        else {
                            // Default mode
                            this.ParseSingleChannelSequentialData(channel, rawData, postProcessingCallBack, ref traceHeader1, ref chData);  //2N4
                        }
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Always returns false, including after it has processed a message.
        /// </summary>
        public bool ParseSingleChannelData_orig(Channel channel, PostProcessingDelegate postProcessingCallBack) {
            bool status = true;

            if (IsGotNewChannelData(channel.ChannelNumber)) {
                // Four headers are always allocated, because both FlushQueue's block parsing and
                // the DspParams code below index up to [3].
                List<DspConst.TRACE_HEAD> traceHeader = new List<DspConst.TRACE_HEAD>();
                traceHeader.Add(new DspConst.TRACE_HEAD());
                traceHeader.Add(new DspConst.TRACE_HEAD());
                traceHeader.Add(new DspConst.TRACE_HEAD());
                traceHeader.Add(new DspConst.TRACE_HEAD());

                AC_MiddleTier.Impl.ApplicationBase appInterface = (AC_MiddleTier.Impl.ApplicationBase)channel.CurrentApplication;
		        ChannelData chData = appInterface.ChannelComponents.ChannelData;
                int pendingNum = rawDspDataQueue[(int)channel.ChannelNumber].Count;
                if (rawDspDataQueue[(int)channel.ChannelNumber].Count > 0) {
                    //if Monitor is not lockable then return to caller

                    bool slockAcquired = false;
                    slockAcquired = Monitor.TryEnter(channel.SynObject);
                    if (slockAcquired == false) {
                        return false;
                    }
                    // disable this method for the time being
					// this link needs to be broken and standard fix should be implemented
					// like one used in case of precal.
                    try {
                        // Dequeues and parses one message through GetPerChannelPortData, which
                        // uses _NumBlocks as left by the last ParseSingleChannelData call.
                        FlushQueue(channel.ChannelNumber, ref traceHeader, ref chData);
                    } catch (ArgumentNullException ) {
                        Monitor.Exit(channel.SynObject);
                        return false;
                    }
                    Monitor.Exit(channel.SynObject);

                    // remap port to channel 1 in case of simulation and single channel selected
                    MTEnum.PortNumberEnum refCh = (MTEnum.PortNumberEnum)traceHeader[2].Refchannel;
                    if (SysCtrl.IsSimulationMode && !SysCtrl.Configuration.IsExternalPortsTestSetOn && (int)refCh > 1) {  // NI-VNA S1-P2 fix
                        refCh = MTEnum.PortNumberEnum.One;
                    }

                    chData.RefChannel = refCh;

                    #region Pwr Index sweep/sweep - for legacy sweep store it in sweep data

                    #region 2 port optimization fix
                    if (traceHeader[0].Synchronize_Display > 0) {
                        chData.DspParams[MTEnum.PortNumberEnum.One].SynchronizeDisplay = true;
                    } else {
                        chData.DspParams[MTEnum.PortNumberEnum.One].SynchronizeDisplay = true;
                    }

                    if (traceHeader[1].Synchronize_Display > 0) {
                        chData.DspParams[MTEnum.PortNumberEnum.Two].SynchronizeDisplay = true;
                    } else {
                        chData.DspParams[MTEnum.PortNumberEnum.Two].SynchronizeDisplay = false;
                    }

                    // Unlike ParseSingleChannelMobiusData, this method always writes ports Three
                    // and Four. With a two-block message their headers are still default, so zeros
                    // and false are stored.
                    if (traceHeader[2].Synchronize_Display > 0) {
                        chData.DspParams[MTEnum.PortNumberEnum.Three].SynchronizeDisplay = true;
                    } else {
                        chData.DspParams[MTEnum.PortNumberEnum.Three].SynchronizeDisplay = false;
                    }

                    if (traceHeader[3].Synchronize_Display > 0) {
                        chData.DspParams[MTEnum.PortNumberEnum.Four].SynchronizeDisplay = true;
                    } else {
                        chData.DspParams[MTEnum.PortNumberEnum.Four].SynchronizeDisplay = false;
                    }
                    #endregion


                    chData.DspParams[MTEnum.PortNumberEnum.One].TraceStartIndex = traceHeader[0].TraceStartIndex;
                    chData.DspParams[MTEnum.PortNumberEnum.One].TraceStopIndex = traceHeader[0].TraceStopIndex;
                    chData.DspParams[MTEnum.PortNumberEnum.One].PwrSwp_FreqIndex = traceHeader[0].PwrSwp_FreqIdx;
                    chData.DspParams[MTEnum.PortNumberEnum.One].PointCount = traceHeader[0].spare1;

                    chData.DspParams[MTEnum.PortNumberEnum.Two].TraceStartIndex = traceHeader[1].TraceStartIndex;
                    chData.DspParams[MTEnum.PortNumberEnum.Two].TraceStopIndex = traceHeader[1].TraceStopIndex;
                    chData.DspParams[MTEnum.PortNumberEnum.Two].PwrSwp_FreqIndex = traceHeader[1].PwrSwp_FreqIdx;
                    chData.DspParams[MTEnum.PortNumberEnum.Two].PointCount = traceHeader[1].spare1;

                    chData.DspParams[MTEnum.PortNumberEnum.Three].TraceStartIndex = traceHeader[2].TraceStartIndex;
                    chData.DspParams[MTEnum.PortNumberEnum.Three].TraceStopIndex = traceHeader[2].TraceStopIndex;
                    chData.DspParams[MTEnum.PortNumberEnum.Three].PwrSwp_FreqIndex = traceHeader[2].PwrSwp_FreqIdx;
                    chData.DspParams[MTEnum.PortNumberEnum.Three].PointCount = traceHeader[2].spare1;

                    chData.DspParams[MTEnum.PortNumberEnum.Four].TraceStartIndex = traceHeader[3].TraceStartIndex;
                    chData.DspParams[MTEnum.PortNumberEnum.Four].TraceStopIndex = traceHeader[3].TraceStopIndex;
                    chData.DspParams[MTEnum.PortNumberEnum.Four].PwrSwp_FreqIndex = traceHeader[3].PwrSwp_FreqIdx;
                    chData.DspParams[MTEnum.PortNumberEnum.Four].PointCount = traceHeader[3].spare1;

                    #endregion

                    chData.DspParams[MTEnum.PortNumberEnum.One].MeasTranslationParam = traceHeader[0].MeasTranslationParam;
                    chData.DspParams[MTEnum.PortNumberEnum.One].DCParam = traceHeader[0].DC_Param;
                    chData.DspParams[MTEnum.PortNumberEnum.One].MtSweepCount = traceHeader[0].SweepCount;

                    chData.DspParams[MTEnum.PortNumberEnum.Two].MeasTranslationParam = traceHeader[1].MeasTranslationParam;
                    chData.DspParams[MTEnum.PortNumberEnum.Two].DCParam = traceHeader[1].DC_Param;
                    chData.DspParams[MTEnum.PortNumberEnum.Two].MtSweepCount = traceHeader[1].SweepCount;

                    chData.DspParams[MTEnum.PortNumberEnum.Three].MeasTranslationParam = traceHeader[2].MeasTranslationParam;
                    chData.DspParams[MTEnum.PortNumberEnum.Three].DCParam = traceHeader[2].DC_Param;
                    chData.DspParams[MTEnum.PortNumberEnum.Three].MtSweepCount = traceHeader[2].SweepCount;

                    chData.DspParams[MTEnum.PortNumberEnum.Four].MeasTranslationParam = traceHeader[3].MeasTranslationParam;
                    chData.DspParams[MTEnum.PortNumberEnum.Four].DCParam = traceHeader[3].DC_Param;
                    chData.DspParams[MTEnum.PortNumberEnum.Four].MtSweepCount = traceHeader[3].SweepCount;

                    // Process the channelData
                    InvokePostProcessing(postProcessingCallBack);
                    

                    if (SysCtrl.ValleNor == MTEnum.ValleNor.B500 || SysCtrl.ValleNor == MTEnum.ValleNor.B2500) {
                        Thread.Sleep(0);            // for handling ghost trace problem at high speed sweep
                    }

                    int maxCount = DspInterfaceClass.GetChannelQueueSize(0);
                    if (rawDspDataQueue != null && rawDspDataQueue[(int)channel.ChannelNumber].Count < maxCount) {
                        dspInterface.QueueEmptyEvents[(int)channel.ChannelNumber].Set();
					}
                }               
            }           
            return false;
        }

        /// <summary>
        /// Returns a fixed 1024 whatever channel is passed. The parse methods call
        /// DspInterfaceClass.GetChannelQueueSize instead.
        /// </summary>
        protected int GetChannelQueueSize(MTEnum.ChannelEnum channelInex) {
            return 1024;
        }

        #endregion

        /// <summary>
        /// Splits the buffer into four equal quarters by integer division. For example, with 800
        /// bytes each port gets 200, and port Three copies bytes 400..599. Any port outside
        /// One..Four returns an all-zero buffer of that size.
        /// </summary>
        byte[] GivemeSinglePortRawData(byte[] rawData, MTEnum.PortNumberEnum portNumber) {
            int size = rawData.Length / 4;
            byte[] singlePortData = new byte[size];
            switch (portNumber) {
                case MTEnum.PortNumberEnum.One:
                    Buffer.BlockCopy(rawData, 0, singlePortData, 0, size);
                    break;
                case MTEnum.PortNumberEnum.Two:
                    Buffer.BlockCopy(rawData, size * 1, singlePortData, 0, size);
                    break;
                case MTEnum.PortNumberEnum.Three:
                    Buffer.BlockCopy(rawData, size * 2, singlePortData, 0, size);
                    break;
                case MTEnum.PortNumberEnum.Four:
                    Buffer.BlockCopy(rawData, size * 3, singlePortData, 0, size);
                    break;
            }
            return singlePortData;
        }

        /// <summary>
        /// Copies one block by its ordinal. For example, with 2048-byte blocks, BLOCK.TWO copies
        /// bytes 2048 to 4095. A block that would run past the end of the buffer makes BlockCopy
        /// throw ArgumentException, which ProcessSinglePortData catches.
        /// </summary>
        byte[] GivemeSinglePortRawData( ref byte[] rawData, int sizeofSinglePortData, BLOCK block, ref DspConst.TRACE_HEAD traceHeader, ref MTEnum.PortNumberEnum portNumber) {
            byte[] singlePortData = new byte[sizeofSinglePortData];
            int blockNumber = (int)block;
            // The block's offset is its size times the BLOCK ordinal, so BLOCK.ONE always starts
            // at byte 0. The header parsed here only supplies the port number.
            // ProcessSinglePortData parses it again from a fresh reader.
            Buffer.BlockCopy(rawData, sizeofSinglePortData * blockNumber, singlePortData, 0, sizeofSinglePortData); //2N4
            System.IO.MemoryStream trPtStr = new MemoryStream(singlePortData);
            System.IO.BinaryReader rdr = new System.IO.BinaryReader(trPtStr);

            DspConst.PCMSG_HEADER pcHdr = new DspConst.PCMSG_HEADER();
            #region Parse data based IDL schema
            ParseObject(rdr, ref pcHdr);
            ParseObject(rdr, ref traceHeader); // uint is 4 bytes, long is 4 bytes
            #endregion
            // The port is cast straight from Refchannel, without the CH_PORTn switch used for
            // sequential data.
            portNumber = (MTEnum.PortNumberEnum)traceHeader.Refchannel;
            return singlePortData;
        }


        #region Read raw data, call a virtual method to parse and extract into cross-layer data
        /// <summary>
        /// Returns 1 when no channel has been set yet, and throws only when SysCtrl is null.
        /// </summary>
        private int GetNumDataBlocks() {           // 2N4
            int numOfBlocks = 1; //default
            lock (_lock) {
                if (SysCtrl != null) {
                    if (_currentChannel != null) {
                        // The mode is recomputed on every call from the current application.
                        // Mobius gives 4 blocks when the external ports test set is on and 2
                        // otherwise. Sequential gives 1.
                        _VNAOperationMode = _currentChannel.CurrentApplication.AppConfigType == AC_MiddleTierPublic.MTEnum.AppConfigType.MobiusIsolation ? VNAOperationMode.Mobius : VNAOperationMode.Sequential;
                        if (_VNAOperationMode == VNAOperationMode.Mobius) {
                             numOfBlocks = SysCtrl.Configuration.IsExternalPortsTestSetOn ? 4 : 2;
                        }
                        else if (_VNAOperationMode == VNAOperationMode.Sequential) {
                            numOfBlocks = 1;
                        }
                        _prev = _VNAOperationMode;
                    }
                }
                else {
                    // Thrown as ArgumentNullException so that the catch in ParseSingleChannelData
                    // releases the channel lock.
                    throw new System.ArgumentNullException("Unable to read the current mode of operation in the system");
                }
                return numOfBlocks;
            }
        }

        /// <summary>
        /// Fills one port's trace points from one block. rawData is the whole message: the block is
        /// located from the BLOCK value and _NumBlocks, and the port comes from the block's own
        /// header.
        /// </summary>
        private void ProcessSinglePortData(byte[] rawData, BLOCK block, ref DspConst.TRACE_HEAD traceHeader, ref ChannelData chData) {
            if (rawData == null) {
                throw new ArgumentNullException(" raw data is null");
            }
            // Uses _NumBlocks rather than a parameter, so it must run after GetNumDataBlocks has
            // set the value for this message. A value of 0 would throw DivideByZeroException
            // outside the try below.
            int numDataBlocks = _NumBlocks; 
            // Each block gets an equal share of the message, with integer division. For example, a
            // 4096-byte message with 4 blocks gives 1024 bytes per block, and BLOCK.THREE then
            // starts at byte 2048. Any remainder bytes at the end are never read.
            int sizeOfSinglePortData = rawData.Length / numDataBlocks;
            System.IO.MemoryStream trPtStr = null;
            System.IO.BinaryReader rdr = null;
            byte[] singlePortData = null;
            MTEnum.PortNumberEnum portNumber = MTEnum.PortNumberEnum.Unassigned;

            try {
                // If slicing or parsing a block fails, only that block is skipped and the other
                // blocks still run.
                singlePortData = GivemeSinglePortRawData(ref rawData, sizeOfSinglePortData, block, ref traceHeader, ref portNumber);
            } catch (Exception) {
                return;
            }

            trPtStr = new MemoryStream(singlePortData);
            rdr = new System.IO.BinaryReader(trPtStr);

            DspConst.PCMSG_HEADER pcHdr = new DspConst.PCMSG_HEADER();
            #region Parse data based IDL schema
            // Re-reads both headers from the start of the block so that the reader is positioned
            // at the first trace point.
            ParseObject(rdr, ref pcHdr);
            ParseObject(rdr, ref traceHeader); // uint is 4 bytes, long is 4 bytes

            #endregion

            // traceHeader now holds this block's header, which GetPerChannelPortData writes back
            // into the caller's list.
            GetPortData(traceHeader, chData, rdr, portNumber);

        }

        /// <summary>
        /// Blocks run in order from ONE to FOUR. With two blocks only ONE and TWO run, and list
        /// slots 2 and 3 keep whatever they held before.
        /// </summary>
        private void GetPerChannelPortData(byte[] rawData, ref List<DspConst.TRACE_HEAD> traceHeader, ref ChannelData chData) {

            DspConst.TRACE_HEAD traceHdr = traceHeader[0];
            ProcessSinglePortData(rawData, BLOCK.ONE, ref traceHdr, ref chData);
            // TRACE_HEAD is a struct, so the parsed copy has to be written back into the list
            // slot.
            traceHeader[0] = traceHdr;
            traceHdr = traceHeader[1];
            ProcessSinglePortData(rawData, BLOCK.TWO, ref traceHdr, ref chData);
            traceHeader[1] = traceHdr;
            // The third and fourth blocks are only processed when four blocks were computed.
            if (_NumBlocks > 2) {
                // More blocks to be processed
                traceHdr = traceHeader[2];
                ProcessSinglePortData(rawData, BLOCK.THREE, ref traceHdr, ref chData);
                traceHeader[2] = traceHdr;
                traceHdr = traceHeader[3];
                ProcessSinglePortData(rawData, BLOCK.FOUR, ref traceHdr, ref chData);
                traceHeader[3] = traceHdr;
            }
        }
        private void AlignTraceData(DspConst.TRACE_HEAD traceHeader, ref ChannelData chData) {
            TracePoint tmpTrace = new TracePoint();
            // diff is unsigned and the loop includes it, so start 10 and stop 19 touch 10 points.
            uint diff = traceHeader.TraceStopIndex - traceHeader.TraceStartIndex;
            for (int i = 0; i <= diff; i++) {
                #region to 2N traces
                tmpTrace.a1 = chData.TracePoints[MTEnum.PortNumberEnum.One][(int)traceHeader.TraceStartIndex + i].a1;
                tmpTrace.b1 = chData.TracePoints[MTEnum.PortNumberEnum.One][(int)traceHeader.TraceStartIndex + i].b1;

                tmpTrace.a2 = chData.TracePoints[MTEnum.PortNumberEnum.Two][(int)traceHeader.TraceStartIndex + i].a2;
                tmpTrace.b2 = chData.TracePoints[MTEnum.PortNumberEnum.Two][(int)traceHeader.TraceStartIndex + i].b2;

                tmpTrace.a3 = chData.TracePoints[MTEnum.PortNumberEnum.Three][(int)traceHeader.TraceStartIndex + i].a3;
                tmpTrace.b3 = chData.TracePoints[MTEnum.PortNumberEnum.Three][(int)traceHeader.TraceStartIndex + i].b3;

                tmpTrace.a4 = chData.TracePoints[MTEnum.PortNumberEnum.Four][(int)traceHeader.TraceStartIndex + i].a4;
                tmpTrace.b4 = chData.TracePoints[MTEnum.PortNumberEnum.Four][(int)traceHeader.TraceStartIndex + i].b4;

                // After the copy, each point on every port holds a1/b1 from port One, a2/b2 from
                // port Two, a3/b3 from port Three and a4/b4 from port Four.
                chData.TracePoints[MTEnum.PortNumberEnum.One][(int)traceHeader.TraceStartIndex + i].a1 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Two][(int)traceHeader.TraceStartIndex + i].a1 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Three][(int)traceHeader.TraceStartIndex + i].a1 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Four][(int)traceHeader.TraceStartIndex + i].a1 = tmpTrace.a1;

                chData.TracePoints[MTEnum.PortNumberEnum.One][(int)traceHeader.TraceStartIndex + i].a2 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Two][(int)traceHeader.TraceStartIndex + i].a2 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Three][(int)traceHeader.TraceStartIndex + i].a2 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Four][(int)traceHeader.TraceStartIndex + i].a2 = tmpTrace.a2;

                chData.TracePoints[MTEnum.PortNumberEnum.One][(int)traceHeader.TraceStartIndex + i].a3 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Two][(int)traceHeader.TraceStartIndex + i].a3 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Three][(int)traceHeader.TraceStartIndex + i].a3 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Four][(int)traceHeader.TraceStartIndex + i].a3 = tmpTrace.a3;

                chData.TracePoints[MTEnum.PortNumberEnum.One][(int)traceHeader.TraceStartIndex + i].a4 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Two][(int)traceHeader.TraceStartIndex + i].a4 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Three][(int)traceHeader.TraceStartIndex + i].a4 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Four][(int)traceHeader.TraceStartIndex + i].a4 = tmpTrace.a4;

                chData.TracePoints[MTEnum.PortNumberEnum.One][(int)traceHeader.TraceStartIndex + i].b1 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Two][(int)traceHeader.TraceStartIndex + i].b1 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Three][(int)traceHeader.TraceStartIndex + i].b1 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Four][(int)traceHeader.TraceStartIndex + i].b1 = tmpTrace.b1;

                chData.TracePoints[MTEnum.PortNumberEnum.One][(int)traceHeader.TraceStartIndex + i].b2 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Two][(int)traceHeader.TraceStartIndex + i].b2 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Three][(int)traceHeader.TraceStartIndex + i].b2 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Four][(int)traceHeader.TraceStartIndex + i].b2 = tmpTrace.b2;

                chData.TracePoints[MTEnum.PortNumberEnum.One][(int)traceHeader.TraceStartIndex + i].b3 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Two][(int)traceHeader.TraceStartIndex + i].b3 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Three][(int)traceHeader.TraceStartIndex + i].b3 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Four][(int)traceHeader.TraceStartIndex + i].b3 = tmpTrace.b3;

                chData.TracePoints[MTEnum.PortNumberEnum.One][(int)traceHeader.TraceStartIndex + i].b4 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Two][(int)traceHeader.TraceStartIndex + i].b4 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Three][(int)traceHeader.TraceStartIndex + i].b4 =
                    chData.TracePoints[MTEnum.PortNumberEnum.Four][(int)traceHeader.TraceStartIndex + i].b4 = tmpTrace.b4;
                #endregion
            }
        }

        private void WriterawData(MTEnum.PortNumberEnum portNum, DspConst.TRACE_HEAD traceHeader, ChannelData chData) {
            String file = @"C:\Temp\RawData.txt";
            using (StreamWriter sw = new StreamWriter(file, true)) {
                if(!headerwritten) {
                    sw.WriteLine("Data for : " + portNum.ToString());
                    sw.WriteLine("A3                                          B1          ");
                    headerwritten = true;
                }
 
                uint diff = traceHeader.TraceStopIndex - traceHeader.TraceStartIndex;
                for (int i = 0; i <= diff; i++) {
                    sw.WriteLine((traceHeader.TraceStartIndex + i) +"\t\t\t" + chData.TracePoints[portNum][(int)traceHeader.TraceStartIndex + i].a3 + "\t\t\t" +chData.TracePoints[portNum][(int)traceHeader.TraceStartIndex + i].b1 + "\t\t\t");
                 }
            }
        }
 
        private static bool headerwritten = false;
        private static bool channelnumchanged = true;
        private static MTEnum.ChannelEnum chNum = MTEnum.ChannelEnum.ChannelOne;
        private void WriterawData_Port(MTEnum.PortNumberEnum portNum, DspConst.TRACE_HEAD traceHeader, ChannelData chData, MTEnum.ChannelEnum ChannelNum) {
            String file = @"C:\Temp\RawData_" + portNum.ToString() + ".txt";
            file = @"C:\Temp\RawData.txt";

            using (StreamWriter sw = new StreamWriter(file, true)) {
                // A header line is written once, then again whenever the channel number changes.
                if (!headerwritten || chNum != ChannelNum) {
                    sw.WriteLine("Data for : " + portNum.ToString() +"for Channel: " + ChannelNum.ToString());
                    sw.WriteLine("S11                                                   ");
                    headerwritten = true;
                    channelnumchanged = false;
                    chNum = ChannelNum;

                }

                FloatComplex fc;
                uint diff = traceHeader.TraceStopIndex - traceHeader.TraceStartIndex;
                sw.WriteLine("Incoming start index = " + traceHeader.TraceStartIndex.ToString() +"        Incoming stop Index = " + traceHeader.TraceStopIndex.ToString());
                for (int i = 0; i <= diff; i++) {
                    // Each logged value is b1/a1 for that point, written as real and imaginary
                    // parts.
                    fc =  chData.TracePoints[portNum][(int)traceHeader.TraceStartIndex + i].b1 / chData.TracePoints[portNum][(int)traceHeader.TraceStartIndex + i].a1;
                    sw.WriteLine(fc.Real +"        " + fc.Imag);
                }
            }
        }

        /// <summary>
        /// Dequeues one message under the same two locks that ParseSingleChannelData uses, then
        /// parses it with the current _NumBlocks. An empty queue returns without touching the
        /// headers or chData.
        /// </summary>
        protected void FlushQueue(MTEnum.ChannelEnum channel, ref List<DspConst.TRACE_HEAD> traceHeader, ref ChannelData chData) {

            byte[] rawData;
            lock (rawDspDataQueue[(int)channel]) {
                rwLockRawDspData.AcquireReaderLock(Timeout.Infinite); // lets wait infinitely!
                if (rawDspDataQueue[(int)channel].Count > 0) {
                    rawData = rawDspDataQueue[(int)channel].Dequeue();
                } else {
                    rwLockRawDspData.ReleaseReaderLock();
                    return;
                }
                rwLockRawDspData.ReleaseReaderLock();
            }

            try {
                GetPerChannelPortData(rawData, ref traceHeader, ref chData);
            } catch (Exception ) {
                MtELWrapper.WriteErrorToEventLog("StopIndex is greater then tracePoint.Count");
            }
        }

        /// <summary>
        /// Removes one message without parsing it, so traceHeader and chData are left as they were.
        /// </summary>
        protected void FlushQueue(MTEnum.ChannelEnum channel, ref DspConst.TRACE_HEAD traceHeader, ref ChannelData chData) {

            byte[] rawData;
            lock (rawDspDataQueue[(int)channel]) {
                rwLockRawDspData.AcquireReaderLock(Timeout.Infinite); // lets wait infinitely!
                if (rawDspDataQueue[(int)channel].Count > 0) {
                    rawData = rawDspDataQueue[(int)channel].Dequeue();
                } else {
                    rwLockRawDspData.ReleaseReaderLock();
                    return;
                }
                rwLockRawDspData.ReleaseReaderLock();
            }

        }

        /// <summary>
        /// Overwrites entries of the port's list in place, so the list must already hold at least
        /// TraceStopIndex+1 points; for example, stop 99 needs 100 entries. A null returned by
        /// GetTracePoints is stored as it is.
        /// </summary>
        protected void GetPortData(DspConst.TRACE_HEAD traceHeader, ChannelData chData, System.IO.BinaryReader rdr, MTEnum.PortNumberEnum portNumber) {
            List<TracePoint> tracePoint = chData.TracePoints[portNumber];

            try {
                // Both bounds are inclusive. For example, start 10 and stop 19 read 10 points.
                // Exceptions are swallowed, leaving the remaining points unchanged.
                for (int i = (int)traceHeader.TraceStartIndex; i <= traceHeader.TraceStopIndex; i++) {
                    tracePoint[i] = GetTracePoints(rdr);
                }
            } catch (Exception ) {
            }
        }

        /// <summary>
        /// Copies point references rather than point contents. After the copy, both ports share the
        /// same TracePoint objects at those indices.
        /// </summary>
        protected void DupicatePortData(DspConst.TRACE_HEAD traceHeader, ChannelData chData, MTEnum.PortNumberEnum srcPort, MTEnum.PortNumberEnum desPort) {
            List<TracePoint> srcTracePoint = chData.TracePoints[srcPort];
            List<TracePoint> desTracePoint = chData.TracePoints[desPort];

            // The stop index is clamped to the destination count and the loop excludes it, unlike
            // GetPortData, which includes its stop index.
            uint stopIndex = traceHeader.TraceStopIndex;
            // For example, a stop index of 120 with 101 destination points is clamped to 101, so
            // indices from start up to 100 are copied.
            if (stopIndex > (uint)desTracePoint.Count) {
                stopIndex = (uint)desTracePoint.Count;
            }
            for (int i = (int)traceHeader.TraceStartIndex; i < stopIndex; i++) {
                desTracePoint[i] = srcTracePoint[i];
            }
        }
        #endregion
        /// <summary>
        /// The callback runs synchronously on the parsing thread. A null callback is reported as
        /// NullReferenceException rather than skipped.
        /// </summary>
        protected static void InvokePostProcessing(PostProcessingDelegate postProcessingCallBack) {
            if (postProcessingCallBack != null) {
                postProcessingCallBack();
            }
            else {
                throw new System.NullReferenceException("PostProcessingDelegate null");
            }
        }

        /// <summary>
        /// Consumes one TRACE_HEAD's worth of bytes from the reader's current position. After a
        /// short read, the null from RawDeserialize fails the unboxing cast with
        /// NullReferenceException.
        /// </summary>
        protected void ParseTraceHeader(System.IO.BinaryReader rdr, ref DspConst.TRACE_HEAD traceHeader) {
            byte[] b = new byte[Marshal.SizeOf(typeof(DspConst.TRACE_HEAD))];
            b = rdr.ReadBytes(Marshal.SizeOf(typeof(DspConst.TRACE_HEAD)));
            traceHeader = (DspConst.TRACE_HEAD)HardwareAbstractionClass.RawDeserialize(b, traceHeader.GetType());
        }

        #region Methods that parse raw data into cross-layer data

        // Here we unserialize a single port-based list of TracePoint entities from raw information presented by FPGA interface 
        private TracePoint GetTracePoints(System.IO.BinaryReader rdr) {
            // Read again for every point parsed.
            bool isTestSetOnDsp = SysCtrl.Configuration.IsExternalPortsTestSetOn;

            // Reads exactly one TRACE_PER_POINT. At the end of the stream, ReadBytes returns fewer
            // bytes, RawDeserialize yields null, and the cast throws. GetPortData catches that and
            // stops filling.
            int dataSize = Marshal.SizeOf(typeof(DspConst.TRACE_PER_POINT));                        
            byte[] rawdata = new byte[dataSize];
            rawdata = rdr.ReadBytes(Marshal.SizeOf(typeof(DspConst.TRACE_PER_POINT)));
            DspConst.TRACE_PER_POINT p = new DspConst.TRACE_PER_POINT();
            p = (DspConst.TRACE_PER_POINT)HardwareAbstractionClass.RawDeserialize(rawdata, p.GetType());

            TracePoint t=null;
            // B2500/B500 without the test set gives two-port points. Luna fills a3, a4, b3 and b4
            // with 1+0j. Matryoshka fills a2 and b2 with 1+0j.
            if ((SysCtrl.ValleNor == MTEnum.ValleNor.B2500 || SysCtrl.ValleNor == MTEnum.ValleNor.B500) && !isTestSetOnDsp) {
                t = new TracePoint(p.a1, p.a2, p.b1, p.b2, p.dc1, p.dc2);
                t.measurementDirection = p.measurementDirection;
                t.gainSettingBitmap = p.gainSettingBitmap;
            } else if (SysCtrl.ValleNor == MTEnum.ValleNor.Luna){
                DspConst.CMPLX oneCmplx = new DspConst.CMPLX();
                oneCmplx.real = 1.0f;
                oneCmplx.imag = 0.0f;
                t = new TracePoint(p.a1, p.a2, oneCmplx, oneCmplx, p.b1, p.b2, oneCmplx, oneCmplx, p.dc1, p.dc2);
                t.measurementDirection = p.measurementDirection;
                t.gainSettingBitmap = p.gainSettingBitmap;
            } else  if (SysCtrl.ValleNor == MTEnum.ValleNor.Matryoshka) {
                DspConst.CMPLX oneCmplx = new DspConst.CMPLX();
                oneCmplx.real = 1.0f;
                oneCmplx.imag = 0.0f;
                t = new TracePoint(p.a1, oneCmplx, p.b1, oneCmplx, p.dc1, p.dc2);
                t.measurementDirection = p.measurementDirection;
                t.gainSettingBitmap = p.gainSettingBitmap;
            } else if (SysCtrl.ValleNor == MTEnum.ValleNor.B2500) {
                // Only reached for B2500 with the test set on, because B2500 without it matches
                // the first branch.
                if (isTestSetOnDsp) {
                    t = new TracePoint(p.a1, p.a2, p.a3, p.a4, p.b1, p.b2, p.b3, p.b4, p.dc1, p.dc2);
                    t.measurementDirection = p.measurementDirection;
                    t.gainSettingBitmap = p.gainSettingBitmap;
                }
            } 
            // Next(-25, 25) returns -25..24, so after negation yValue lies in -24..25.
            float deg = -rnd.Next(-25, 25);
            // The random value is drawn for every point but stored only when a branch built a
            // point.
            if (t != null) {
                t.yValue = deg;
                return t;
            }
            // Null is returned for any model and test-set combination that no branch matches, for
            // example B500 with the test set on.
            return null;
        }

        #region IDL to C#
        /// <summary>
        /// Parse Object says it all. 
        /// </summary>
        /// 
        protected void ParseObject<T>(System.IO.BinaryReader rdr, ref T result) where T : struct {
            // Advances the reader by SizeOf(T) bytes, so consecutive calls read consecutive
            // structs. For example, a 64-byte header call leaves the reader at byte 64. Unboxing
            // the null from a short read throws NullReferenceException.
            byte[] b = new byte[Marshal.SizeOf(typeof(T))];
            b = rdr.ReadBytes(Marshal.SizeOf(typeof(T)));
            result = (T)HardwareAbstractionClass.RawDeserialize(b, typeof(T));
        }
        #endregion
        #endregion

        /// <summary>
        /// True for the eight external-source power and overrange ids. DispatchDspInfoEvent uses it
        /// to send those messages to DspExtSrcInfo.
        /// </summary>
        protected bool IsExternalSrcMsg(uint id) {
            bool retVal = false;
            switch (id) {
                case (uint)DspConst.DIF_INFO_DISPLAY_ID._SRC1_CUR_POWER:
                case (uint)DspConst.DIF_INFO_DISPLAY_ID._SRC2_CUR_POWER:
                case (uint)DspConst.DIF_INFO_DISPLAY_ID._SRC1_CUR_LOW_POWER:
                case (uint)DspConst.DIF_INFO_DISPLAY_ID._SRC2_CUR_LOW_POWER:
                case (uint)DspConst.DIF_INFO_DISPLAY_ID._SRC1_POWER_OVERRANGE:
                case (uint)DspConst.DIF_INFO_DISPLAY_ID._SRC2_POWER_OVERRANGE:
                case (uint)DspConst.DIF_INFO_DISPLAY_ID._SRC1_OVERRANGE_IN_SWEPT_SWEEP:
                case (uint)DspConst.DIF_INFO_DISPLAY_ID._SRC2_OVERRANGE_IN_SWEPT_SWEEP:
                    retVal = true;
                    break;
                default:
                    retVal = false;
                    break;
            }
            return retVal;
        }
        /// <summary>
        /// Enqueues first so the event is already present when the signalled waiter runs.
        /// </summary>
        protected void OnDspInfoEvent( object sender, AC_Ham.DspInfoEventArgs eIn ) {
            // Only the enqueue is locked. The signal is sent after the lock is released, so a
            // woken flusher can take dspInfoSyn at once.
            lock (dspInfoSyn) {
                DspInfoEventQueue.Enqueue(eIn);
            }
            //	Auto reset event, will keep semaphore state as signaled till some single thrad needs to wait on it.
            this.ChannelEventController.SignalDspInfoEvent();
        }
        /// <summary>
        /// Reads the PC message header, then, depending on the branch, one payload struct that
        /// follows it in byteData. Branches are tried in order: self-test statuses, ALC verify
        /// failure, external-source ids, the lock-error id, the sweep-time status, and last the
        /// header's value type.
        /// </summary>
        protected void DispatchDspInfoEvent(AC_Ham.DspInfoEventArgs eIn) {
            #region InInput
            System.IO.MemoryStream dspInfoStr = new MemoryStream(eIn.byteData);
            System.IO.BinaryReader rdr = new System.IO.BinaryReader(dspInfoStr);

            DspConst.PCMSG_HEADER pcHdr = new DspConst.PCMSG_HEADER();

            ParseObject(rdr, ref pcHdr);
            #endregion

            #region Selftest display
            // Status checks come before the id check, so a message with a self-test or ALC status
            // never reaches the lock-error branch even if its id is _LOCK_ERROR.
            if ((pcHdr.m_Status == (uint)DspConst.STATUS_TYPE.SELFTEST_IN_PROGRESS) || (pcHdr.m_Status == (uint)DspConst.STATUS_TYPE.SELFTEST_PASS)) {
                DspDisplayInfoArgs<object> eOut = new DspDisplayInfoArgs<object>();
                // These two statuses carry no payload, so a bare object is sent as the value.
                eOut.m_Value = new object();
                eOut.m_Id = (DspConst.DIF_INFO_DISPLAY_ID)pcHdr.m_Id;
                eOut.m_Status = (DspConst.STATUS_TYPE)pcHdr.m_Status;
                FireDspInfoEvent(DspFinalSelfTestInfo, eOut, new AsyncCallback(DspInfoCompleted<object>));
            } else if ((pcHdr.m_Status == (uint)DspConst.STATUS_TYPE.SELFTEST_FAIL) || (pcHdr.m_Status == (uint)DspConst.STATUS_TYPE.SELFTEST_FAIL_COMMA)) {
                DspDisplayInfoArgs<DspConst.SELFTEST_INFO> eOut = new DspDisplayInfoArgs<DspConst.SELFTEST_INFO>();
                // The failure details follow the header in byteData and are parsed straight into
                // the event args.
                ParseObject(rdr, ref eOut.m_Value);
                eOut.m_Id = (DspConst.DIF_INFO_DISPLAY_ID)pcHdr.m_Id;
                eOut.m_Status = (DspConst.STATUS_TYPE)pcHdr.m_Status;
                FireDspInfoEvent(DspSelfTestInfo, eOut, new AsyncCallback(DspInfoCompleted<DspConst.SELFTEST_INFO>));
            } else if (pcHdr.m_Status == (uint)DspConst.STATUS_TYPE.ALC_VERIFY_CAL_FAIL) {
                DspDisplayInfoArgs<DspConst.ALC_VERIFY_FAIL_INFO> eOut = new DspDisplayInfoArgs<DspConst.ALC_VERIFY_FAIL_INFO>();
                ParseObject(rdr, ref eOut.m_Value);
                eOut.m_Id = (DspConst.DIF_INFO_DISPLAY_ID)pcHdr.m_Id;
                eOut.m_Status = (DspConst.STATUS_TYPE)pcHdr.m_Status;
                FireDspInfoEvent(DspAlcVerifyFailInfo, eOut, new AsyncCallback(DspInfoAsAlcVerifyInfoCompleted));
            } else if (this.IsExternalSrcMsg(pcHdr.m_Id)) {
                DspDisplayInfoArgs<DspExtSrcDisplayInfo> eOut = new DspDisplayInfoArgs<DspExtSrcDisplayInfo>();
                eOut.m_Value = new DspExtSrcDisplayInfo();
                // Channel and source number come from the header itself. The source number is the
                // header's m_Value cast to EXTERNAL_SRCS.
                eOut.m_Value.channelNum = pcHdr.m_channel_Num;
                eOut.m_Id = (DspConst.DIF_INFO_DISPLAY_ID)pcHdr.m_Id;
                eOut.m_Value.srcNum = (DspConst.EXTERNAL_SRCS)pcHdr.m_Value;
                eOut.m_Status = (DspConst.STATUS_TYPE)pcHdr.m_Status;
                eOut.m_Value.generalInfo = new DspConst.GENERAL_INFO();
                eOut.m_Value.subStatus = (DspConst.SUB_STATUS_TYPE)pcHdr.m_SubStatus;
                // The general info block follows the header only when the sub-status is
                // SUB_STS_OFF. Otherwise it stays default.
                if (eOut.m_Value.subStatus == DspConst.SUB_STATUS_TYPE.NO_SUBSTAT) {
                    ParseObject(rdr, ref eOut.m_Value.generalInfo);
                }
                FireDspInfoEvent(DspExtSrcInfo, eOut, new AsyncCallback(DspInfoAsExtSrcInfoCompleted));
            }
            #endregion
            #region Ldd error information
            else if (pcHdr.m_Id == (uint)DspConst.DIF_INFO_DISPLAY_ID.DIF_LOCK_ERROR) {
                DspDisplayInfoArgs<DspConst.LOCK_ERROR_INFO> eOut = new DspDisplayInfoArgs<DspConst.LOCK_ERROR_INFO>();
                ParseObject(rdr, ref eOut.m_Value);
                eOut.m_Id = (DspConst.DIF_INFO_DISPLAY_ID)pcHdr.m_Id;
                eOut.m_Status = (DspConst.STATUS_TYPE)pcHdr.m_Status;
                FireDspInfoEvent(DspLockErrorInfo, eOut, new AsyncCallback(DspInfLockErrorInfoCompleted));
            } else if (pcHdr.m_Status == (uint)DspConst.STATUS_TYPE.SWEEP_TIME_UPDATE) {
                DspDisplayInfoArgs<DspSweepTimeInfo> eOut = new DspDisplayInfoArgs<DspSweepTimeInfo>();
                eOut.m_Value = new DspSweepTimeInfo();
                eOut.m_Value.channelNum = pcHdr.m_channel_Num;
                eOut.m_Id = (DspConst.DIF_INFO_DISPLAY_ID)pcHdr.m_Id;
                eOut.m_Status = (DspConst.STATUS_TYPE)pcHdr.m_Status;
                eOut.m_Value.generalInfo = new DspConst.GENERAL_INFO();
                eOut.m_Value.subStatus = (DspConst.SUB_STATUS_TYPE)pcHdr.m_SubStatus;
                if (eOut.m_Value.subStatus == DspConst.SUB_STATUS_TYPE.NO_SUBSTAT) {
                    ParseObject(rdr, ref eOut.m_Value.generalInfo);
                }
                FireDspInfoEvent(DspSweepTimeInfo, eOut, new AsyncCallback(DspInfoAsSweepTimeInfoCompleted));
            }
            #endregion
            else {
                // Any value type other than these four is dropped without an event.
                switch (pcHdr.m_Value_Type) {
                    // The header's m_Value becomes the payload. Nothing after the header is read
                    // for any of these four value types.
                    case DspConst.DSP_DATA_TYPE.OBJECT: {
                            DspDisplayInfoArgs<object> eOut = new DspDisplayInfoArgs<object>();
                            eOut.channelNum = pcHdr.m_channel_Num;
                            eOut.m_Id = (DspConst.DIF_INFO_DISPLAY_ID)pcHdr.m_Id;
                            eOut.m_Status = (DspConst.STATUS_TYPE)pcHdr.m_Status;
                            eOut.m_Value = pcHdr.m_Value;
                            FireDspInfoEvent<object>(DspInfoAsObject, eOut, new AsyncCallback(DspInfoAsObjectCompleted));
                        }
                        break;
                    case DspConst.DSP_DATA_TYPE.DOUBLE_TYPE: {
                            DspDisplayInfoArgs<double> eOut = new DspDisplayInfoArgs<double>();
                            eOut.channelNum = pcHdr.m_channel_Num;
                            eOut.m_Id = (DspConst.DIF_INFO_DISPLAY_ID)pcHdr.m_Id;
                            eOut.m_Status = (DspConst.STATUS_TYPE)pcHdr.m_Status;
                            eOut.m_Value = pcHdr.m_Value;
                            FireDspInfoEvent<double>(DspInfoAsDouble, eOut, new AsyncCallback(DspInfoAsDoubleCompleted));
                        }
                        break;
                    case DspConst.DSP_DATA_TYPE.FLOAT_TYPE: {
                            DspDisplayInfoArgs<float> eOut = new DspDisplayInfoArgs<float>();
                            eOut.channelNum = pcHdr.m_channel_Num;
                            eOut.m_Id = (DspConst.DIF_INFO_DISPLAY_ID)pcHdr.m_Id;
                            eOut.m_Status = (DspConst.STATUS_TYPE)pcHdr.m_Status;
                            eOut.m_Value = (float)pcHdr.m_Value;
                            FireDspInfoEvent<float>(DspInfoAsFloat, eOut, new AsyncCallback(DspInfoAsFloatCompleted));
                        }
                        break;
                    case DspConst.DSP_DATA_TYPE.INT_TYPE: {
                            DspDisplayInfoArgs<int> eOut = new DspDisplayInfoArgs<int>();
                            eOut.channelNum = pcHdr.m_channel_Num;
                            eOut.m_Id = (DspConst.DIF_INFO_DISPLAY_ID)pcHdr.m_Id;
                            eOut.m_Status = (DspConst.STATUS_TYPE)pcHdr.m_Status;
                            eOut.m_SubStatus = (DspConst.SUB_STATUS_TYPE)pcHdr.m_SubStatus;
                            eOut.m_SubStatus2 = pcHdr.m_SubStatus2;
                            // Only the INT32 case carries both sub-status fields.
                            eOut.m_Value = (int)pcHdr.m_Value;
                            FireDspInfoEvent<int>(DspInfoAsInteger, eOut, new AsyncCallback(DspInfoAsIntegerCompleted));
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// EndInvoke rethrows any exception from the handler. Only the ext-source, sweep-time,
        /// integer and float callbacks catch and trace it.
        /// </summary>
        protected void DspInfoCompleted<T>(IAsyncResult asyncResult) {
            // A delegate's BeginInvoke returns a Remoting AsyncResult, whose AsyncDelegate is the
            // handler that was started. EndInvoke on that handler completes the call.
            AsyncResult result = asyncResult as System.Runtime.Remoting.Messaging.AsyncResult;
            EventHandler<DspDisplayInfoArgs<T>> del = (EventHandler<DspDisplayInfoArgs<T>>)result.AsyncDelegate;
            del.EndInvoke(asyncResult);
        }
        protected void DspInfoAsObjectCompleted(IAsyncResult asyncResult) {
            AsyncResult result = asyncResult as System.Runtime.Remoting.Messaging.AsyncResult;
            // An as-cast gives null on a type mismatch, and EndInvoke on null then throws
            // NullReferenceException. The generic version casts directly and throws
            // InvalidCastException instead.
            EventHandler<DspDisplayInfoArgs<object>> del = result.AsyncDelegate as EventHandler<DspDisplayInfoArgs<object>>;
            del.EndInvoke(asyncResult);
        }
        protected void DspInfoAsExtSrcInfoCompleted(IAsyncResult asyncResult) {
            // Exceptions, including those EndInvoke rethrows from the handler, are written to
            // Trace and do not leave the callback.
            try {
                AsyncResult result = asyncResult as System.Runtime.Remoting.Messaging.AsyncResult;
                EventHandler<DspDisplayInfoArgs<DspExtSrcDisplayInfo>> del = result.AsyncDelegate as EventHandler<DspDisplayInfoArgs<DspExtSrcDisplayInfo>>;
                del.EndInvoke(asyncResult);
            } catch (System.Exception ex) {
                Trace.WriteLine(ex.Message);
            }
        }
        protected void DspInfoAsSweepTimeInfoCompleted(IAsyncResult asyncResult) {
            try {
                AsyncResult result = asyncResult as System.Runtime.Remoting.Messaging.AsyncResult;
                EventHandler<DspDisplayInfoArgs<DspSweepTimeInfo>> del = result.AsyncDelegate as EventHandler<DspDisplayInfoArgs<DspSweepTimeInfo>>;
                del.EndInvoke(asyncResult);
            } catch (System.Exception ex) {
                Trace.WriteLine(ex.Message);
            }
        }
        protected void DspInfoAsIntegerCompleted(IAsyncResult asyncResult) {
            try {
                AsyncResult result = asyncResult as System.Runtime.Remoting.Messaging.AsyncResult;
                EventHandler<DspDisplayInfoArgs<int>> del = result.AsyncDelegate as EventHandler<DspDisplayInfoArgs<int>>;
                del.EndInvoke(asyncResult);
            } catch (System.Exception ex) {
                Trace.WriteLine(ex.Message);
            }
        }
        protected void DspInfoAsFloatCompleted(IAsyncResult asyncResult) {
            try {
                AsyncResult result = asyncResult as System.Runtime.Remoting.Messaging.AsyncResult;
                EventHandler<DspDisplayInfoArgs<float>> del = result.AsyncDelegate as EventHandler<DspDisplayInfoArgs<float>>;
                del.EndInvoke(asyncResult);
            } catch (System.Exception ex) {
                Trace.WriteLine(ex.Message);
            }
        }
        protected void DspInfoAsDoubleCompleted(IAsyncResult asyncResult) {
            AsyncResult result = asyncResult as System.Runtime.Remoting.Messaging.AsyncResult;
            EventHandler<DspDisplayInfoArgs<double>> del = result.AsyncDelegate as EventHandler<DspDisplayInfoArgs<double>>;
            del.EndInvoke(asyncResult);
        }
        protected void DspInfoAsAlcVerifyInfoCompleted(IAsyncResult asyncResult) {
            AsyncResult result = asyncResult as System.Runtime.Remoting.Messaging.AsyncResult;
            EventHandler<DspDisplayInfoArgs<DspConst.ALC_VERIFY_FAIL_INFO>> del = result.AsyncDelegate as EventHandler<DspDisplayInfoArgs<DspConst.ALC_VERIFY_FAIL_INFO>>;
            del.EndInvoke(asyncResult);
        }
        protected void DspInfLockErrorInfoCompleted(IAsyncResult asyncResult) {
            AsyncResult result = asyncResult as System.Runtime.Remoting.Messaging.AsyncResult;
            EventHandler<DspDisplayInfoArgs<DspConst.LOCK_ERROR_INFO>> del = result.AsyncDelegate as EventHandler<DspDisplayInfoArgs<DspConst.LOCK_ERROR_INFO>>;
            del.EndInvoke(asyncResult);
        }
        /// <summary>
        /// Each subscriber is started separately, because BeginInvoke requires a delegate with a
        /// single target. The args object is shared by all handlers.
        /// </summary>
        protected void FireDspInfoEvent<T>(EventHandler<DspDisplayInfoArgs<T>> del, DspDisplayInfoArgs<T> args, AsyncCallback callBack) {
            // Nothing is raised when the event has no subscribers.
            if (del != null) {
                Delegate[] arr = del.GetInvocationList();
                EventHandler<DspDisplayInfoArgs<T>> handler;
                // handler is reassigned for each subscriber, but each BeginInvoke binds its
                // delegate before the next iteration. The handlers run concurrently on thread-pool
                // threads, so their completion order varies.
                Array.ForEach<Delegate>(arr, (f) => {
                    handler = (EventHandler<DspDisplayInfoArgs<T>>)f;
                    handler.BeginInvoke(this, args, callBack, null);
                });
            }
        }
        #region Debuging method , Used by phaselock tests.
        /// <summary>
        /// Forwards to the DSP interface, and throws NullReferenceException once
        /// ClearRawDataQueueAndDetachEventListeners has dropped it.
        /// </summary>
        public void StartSweep(int channel) {
            dspInterface.StartSweep(channel);
        }
        public void StopSweep(int channel) {
            dspInterface.StopSweep(channel);
        }
        #endregion
        #region IDspAbstractionLayer Members
        //	Returns false if it does not have any more pending data to process
        public bool EndParseSingleChannelData(int channel) {

            // Every call throws.
            throw new System.Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// A null dictionary, as left by ClearRawDataQueueAndDetachEventListeners, reports no data.
        /// </summary>
        public bool IsGotNewChannelData(MTEnum.ChannelEnum channel) {
            if (rawDspDataQueue != null) {
                // A channel with no entry in the dictionary throws KeyNotFoundException here
                // rather than returning false.
                if (rawDspDataQueue[(int)channel].Count > 0) {
                    return true;
                } else {
                    return false;
                }
            } else {
                return false;
            }
        }
        #endregion
        // Dict has 0base as index, need sequential list
        // be mindful since each index should be 0 based. deviceIdx start with 1, channel start from 1;
        public AC_IntCommonInterfaces.IDspChannelCollection DspChannelCollection {
            get {
                // Uses the property, unlike DspSystemChannel, which reads the field directly. Both
                // throw if the factory has been cleared.
                return HamFactory.GetDspChannelCollection();
            }
        }
        public AC_Ham.IDspSystemChannel DspSystemChannel {
            get {
                return hamFactory.GetDspSystemChannel();
            }
        }
        #region data process
        /// <summary>
        /// Passes the arrays through unchanged. numPoints is not checked against the array lengths
        /// here.
        /// </summary>
        public void InputForwardData( float[] A1, float[] B1, float[] B2, int numPoints) {
            dspInterface.InputForwardData( A1,  B1,  B2,  numPoints);
        }
        public void InputReverseData( float[] A2, float[] B1, float[] B2, int numPoints) {
            dspInterface.InputReverseData( A2, B1, B2, numPoints);
        }
        #endregion
        public bool isSimulationMode {
            // Comes from the factory, not from SysCtrl.IsSimulationMode, which the parse methods
            // use.
            get { return hamFactory.IsSimulationMode(); }
        }
        public bool useFakeMeasData {
            get { return hamFactory.IsFakeMeasData(); }
        }
        public bool bypassPhaseLckCheck {
            get { return hamFactory.IsBypassPhaseLckCheck(); }
        }

        /// <summary>
        /// Raised from dspInterface_DspWaitForPC while the DSP interface is attached.
        /// </summary>
        public event EventHandler DspWaitForPC;

        /// <summary>
        /// The hardware abstraction of the running system: the one the object factory made for
        /// the instrument model and handed to SystemControl.
        /// </summary>
        public static HardwareAbstractionClass Instance()
        {
            return (HardwareAbstractionClass)SystemControl.Instance.HamClass;
        }
    }

}
