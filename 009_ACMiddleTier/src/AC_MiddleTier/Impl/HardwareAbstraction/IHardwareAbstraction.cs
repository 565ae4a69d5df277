/*
 * The DSP info events are split by payload type, so each listener receives a typed argument, while
 * DspWaitForPC carries none. The system control and state controller are handed in through setter
 * methods and read back through the matching getters. Per-channel work, which covers parsing with
 * a post-processing callback, ending a parse, polling for new data and clearing a queue, is
 * addressed by channel number or channel enum.
 */
namespace AC_MiddleTier.Impl.HardwareAbstraction {
    using System;
    using System.Threading;
    using AC_MiddleTierPublic;
    using AC_MiddleTier.Impl.StateMachine;
    using RalleRa;

    /// <summary>
    /// Runs the post-processing of a channel once its raw data is parsed.
    /// </summary>
    internal delegate void PostProcessingDelegate();

    /// <summary>
    /// The hardware abstraction the system control works through (HardwareAbstractionClass and
    /// its per-model subclasses): the DSP channels of the hardware factory, the raw channel data
    /// queues and the DSP info events.
    /// </summary>
    internal interface IHardwareAbstraction {
        event EventHandler<DspDisplayInfoArgs<float>> DspInfoAsFloat;
        event EventHandler<DspDisplayInfoArgs<int>> DspInfoAsInteger;
        event EventHandler<DspDisplayInfoArgs<double>> DspInfoAsDouble;
        event EventHandler<DspDisplayInfoArgs<object>> DspInfoAsObject;
        event EventHandler<DspDisplayInfoArgs<DspConst.ALC_VERIFY_FAIL_INFO>> DspAlcVerifyFailInfo;
        event EventHandler<DspDisplayInfoArgs<DspConst.LOCK_ERROR_INFO>> DspLockErrorInfo;
        event EventHandler<DspDisplayInfoArgs<DspConst.SELFTEST_INFO>> DspSelfTestInfo;
        event EventHandler<DspDisplayInfoArgs<object>> DspFinalSelfTestInfo;
        event EventHandler<DspDisplayInfoArgs<DspExtSrcDisplayInfo>> DspExtSrcInfo;
        event EventHandler<DspDisplayInfoArgs<DspSweepTimeInfo>> DspSweepTimeInfo;
        /// <summary>
        /// A plain EventHandler: this signal carries no DSP payload.
        /// </summary>
        event EventHandler DspWaitForPC;

        AC_Ham.CHamClassFactory HamFactory { get; set; }
        uint DeviceIdx { get; }
        WaitHandle AckReadyEvent { get; }
        /// <summary>
        /// Unlike the other handles, this semaphore can be replaced from outside.
        /// </summary>
        Semaphore TraceEventWithSemaphore { get; set; }
        DspChannelEventController ChannelEventController { get; }
        AC_IntCommonInterfaces.IDspChannelCollection DspChannelCollection { get; }
        AC_Ham.IDspSystemChannel DspSystemChannel { get; }
        bool isSimulationMode { get; }
        bool useFakeMeasData { get; }
        bool bypassPhaseLckCheck { get; }

        /// <summary>
        /// Each set method pairs with the get method after it.
        /// </summary>
        void SetSysControl(ISystemControl sysControl);
        ISystemControl GetSysControl();
        ICommandQueue GetDspCommandQueue();
        void SetStateController(IStateController ctrl);
        /// <summary>
        /// The setter takes the IStateController interface, but the getter returns the concrete
        /// StateController.
        /// </summary>
        StateController GetStateController();
        void InitDspBoard();
        void ClearRawDataQueueAndDetachEventListeners();
        void FlushDspInfoQueue();
        bool IsGotDspInfoData();
        void ClearChannelQueue(MTEnum.ChannelEnum channel);
        /// <summary>
        /// Receives the channel object and a PostProcessingDelegate callback and reports the
        /// outcome as a bool.
        /// </summary>
        bool ParseSingleChannelData(Channel channel, PostProcessingDelegate postProcessingCallBack);
        void StartSweep(int channel);
        void StopSweep(int channel);
        bool EndParseSingleChannelData(int channel);
        bool IsGotNewChannelData(MTEnum.ChannelEnum channel);
        /// <summary>
        /// Forward input takes A1 and reverse input takes A2; both take B1 and B2. numPoints gives
        /// how many values of each array are used.
        /// </summary>
        void InputForwardData(float[] A1, float[] B1, float[] B2, int numPoints);
        void InputReverseData(float[] A2, float[] B1, float[] B2, int numPoints);
    }
}
