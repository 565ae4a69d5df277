/*
 * Holds the device-side state of the data filter and the members that reach the board through the
 * Krakatoa driver, which addresses each board by its device index. SetDeviceIdx stores the index
 * and registers it, and it must run before any register read, message or data fetch. StartThread
 * then runs a background loop that calls the chosen fetch handler and queues every non-empty block
 * of trace points. Whenever the subscribed BackgroundWorker is idle, the loop hands it the oldest
 * queued block. Driver messages and data reads are serialized on AccessLock, which LockUSB and
 * UnlockUSB can also hold across several calls. Most configuration writes only record values in
 * the active channel's MeasureConfigClass or in fields, and then return false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using AC_MiddleTierPublic;
using DspConst = RalleRa.DspConst;
using Mobius_USB_Interface;

namespace Mobius_USB_Interface_Krakatoa
{
    /// <summary>
    /// The device side of the Krakatoa data filter: its state (the per-channel measurement
    /// configurations, the raw data buffers, the registered device indexes) and the IMobius
    /// members that talk to the board. The board is reached through the Krakatoa driver
    /// (KrakatoaDriverWrapper, by device index); until a device is registered, and whenever the
    /// driver answers that none is attached, these members answer as the board would with no
    /// device: nothing is written, nothing is read, and the calls report failure.
    /// </summary>
    public partial class DataFilter
    {
        #region State
        /// <summary>Bytes the raw data is fetched in: 512 measurement points.</summary>
        protected static readonly int NUM_BYTES_TO_GET_AT_ONE_TIME = 512 * Marshal.SizeOf(typeof(KrakatoaMeasurementData));
        /// <summary>Shift of the top byte of a 32-bit register value.</summary>
        protected const int NUM_PERIOD_BIT24 = 24;
        /// <summary>Scale of the IF data per number of periods (low and high IF band).</summary>
        protected const double IF_DATA_SCALING_LOW = 1.0;
        protected const double IF_DATA_SCALING_HIGH = 1.0;

        /// <summary>
        /// The constructor fills this with one entry for every defined ChannelEnum value, so a
        /// lookup by any defined channel finds a configuration. _ActiveChannel picks the entry that
        /// the configuration writes change. _MeasureChannel picks the entry whose operation mode
        /// AssignDataFetchHandler reads.
        /// </summary>
        protected Dictionary<MTEnum.ChannelEnum, MeasureConfigClass> Channels = new Dictionary<MTEnum.ChannelEnum, MeasureConfigClass>();
        protected MTEnum.ChannelEnum _ActiveChannel;
        protected MTEnum.ChannelEnum _MeasureChannel;

        /// <summary>
        /// Guards driver data reads and message sends. LockUSB enters it through Monitor and
        /// UnlockUSB leaves it. C# lock uses the same reentrant Monitor, so a thread holding it
        /// through LockUSB can still make those guarded calls without deadlocking itself.
        /// </summary>
        protected object AccessLock = new object();
        protected object ReadDataLock = new object();
        protected byte[] DataBuffer;
        protected int ByteCounter;
        protected int TotalBytes;
        protected byte[] DataBuffer4Port;
        protected int ByteCounter4Port;
        protected int TotalBytes4Port;
        protected int _byteCounterPreviousMode;
        protected int _byteCounter4pPreviousMode;
        protected int _tmpCountPreviousMode;
        protected bool _ModeOfOperationChanged;

        /// <summary>The registered device (and, on a four-port instrument, the second one).</summary>
        protected uint DeviceIdx;
        protected uint Device2Idx;
        /// <summary>The driver addresses the board by its device index.</summary>
        protected uint aa { get { return DeviceIdx; } }
        /// <summary>
        /// Passed as the device handle to the USB read and write helpers by ConnectToMobius,
        /// WriteRegister, ReadRegister and WriteSettingData.
        /// </summary>
        protected IntPtr hDevice = IntPtr.Zero;
        protected IntPtr HDevice { get { return hDevice; } }

        protected BackgroundWorker backgroundWorker;
        /// <summary>
        /// Each entry is one block of trace points from a single fetch. FetchLoop enqueues and
        /// dequeues while locking the queue object itself, so other code using TraceDataQueue has
        /// to lock that same object to stay consistent with the loop.
        /// </summary>
        protected Queue<byte[][]> traceDataQueue = new Queue<byte[][]>();
        protected qData qDataCls;
        protected Complex[] q_S21;
        protected Complex[] q_S12;
        protected Complex[,] q_S21_Raw;
        protected Complex[,] q_S12_Raw;
        protected Complex[,] q_B2_Raw;
        protected Complex[,] q_B1_Raw;
        protected Complex k_a1_10dB;
        protected Complex k_a1_20dB;
        protected Complex k_a1_30dB;
        protected float[] CurIF_r_nom;
        protected float[] CurIF_i_nom;
        protected float[] CurIF_r_alt;
        protected float[] CurIF_i_alt;
        protected float[] CurIF_r_nom_4Port;
        protected float[] CurIF_i_nom_4Port;
        protected float[] CurIF_r_alt_4Port;
        protected float[] CurIF_i_alt_4Port;

        protected HoldState sweepHoldState;
        protected bool tunningMode;
        protected bool tdOptionEnabled;
        protected bool tdOptionEnabledK2;
        protected bool bCanQueryTimeDomainOptionStatus;
        protected bool bEnableQDataUse;
        protected bool bEnableIFGainDataUse;
        protected bool IsSweeping;
        protected bool lastReadyForTrigger;
        protected bool m_bInSelfTest;
        protected bool m_ChannelsSupported;
        protected bool m_ChannelsEnabled;
        protected bool writeSingleSweepFlag;
        protected bool canSendRepeatSweep;
        protected bool isRFPowerOff;
        protected int m_Enable4Port;
        protected int m_Simulate4PortData;
        protected byte mollyfreqopt;
        protected ushort lastReadDacNum;
        protected float lastReadTemperature;
        protected uint packetSize;
        protected MTEnum.NIOSQueryStatus timeBaseCalStatus;
        protected MTEnum.NIOSQueryStatus selfTestStatus;
        protected MTEnum.NIOSQueryStatus readyForTriggerStatus;
        protected MTEnum.NIOSQueryStatus temperatureReadStatus;
        protected MTEnum.NIOSQueryStatus tdSetKeyStatus;
        protected MTEnum.NIOSQueryStatus tdOptionStatus;
        protected MTEnum.UpdateFirmwareStatus firmwareUpdateStatus;
        protected Mobius_USB_Interface.TIME_STAMP_STRUCT firstUseTimeStamp;
        protected Mobius_USB_Interface.TIME_STAMP_STRUCT firstUseTimeStampK2;

        private bool useFakeMeasData;
        private bool bypassPhaseLckCheck;
        private bool isStarted;
        private bool usbLocked;
        private IVesuviusLockedError lastLockErrors;
        private HardwareConfiguration.SrcBoardRevisonType frequencyPlanRevision;
        private Device deviceForFirmwareUpdate;
        private DspConst.COLLECTION_MODE collMode;

        /// <summary>The hardware calibration event's handlers (one delegate, read under two names).</summary>
        protected EventHandler<ThreeParamEventArgs<DspConst.START_FUNCTION, MTEnum.NIOSQueryStatus, MTEnum.CalStatus>> af;
        protected EventHandler<ThreeParamEventArgs<DspConst.START_FUNCTION, MTEnum.NIOSQueryStatus, MTEnum.CalStatus>> ab { get { return af; } }
        #endregion

        /// <summary>
        /// One measurement configuration per channel.
        /// </summary>
        public DataFilter()
        {
            // Enum.GetValues can list one value twice when two names share a number, so the
            // ContainsKey check keeps the first configuration instead of replacing it.
            foreach (MTEnum.ChannelEnum ch in Enum.GetValues(typeof(MTEnum.ChannelEnum)))
            {
                if (!Channels.ContainsKey(ch))
                {
                    Channels[ch] = new MeasureConfigClass();
                }
            }
        }

        #region IMobius: events and state
        /// <summary>
        /// Custom accessors store the handlers in af, and ab returns the same delegate, so raising
        /// the event under either name reaches the same subscribers.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<DspConst.START_FUNCTION, MTEnum.NIOSQueryStatus, MTEnum.CalStatus>> HardwareCalEvent
        {
            add { af += value; }
            remove { af -= value; }
        }
        public event EventHandler<TwoParamEventArgs<String, MTEnum.DisplayInfoType>> DisplayStatusEvent;
        public event EventHandler<OneParamEventArg<IVesuviusLockedError>> LockErrorEvent;
        public event EventHandler<TwoParamEventArgs<IVesuviusLockedError, UInt32>> LockErrorEvent4p;

        public bool UseFakeMeasData { get { return useFakeMeasData; } set { useFakeMeasData = value; } }
        public bool BypassPhaseLckCheck { get { return bypassPhaseLckCheck; } set { bypassPhaseLckCheck = value; } }
        public bool IsStarted { get { return isStarted; } }
        public IVesuviusLockedError LastLockErrors { get { return lastLockErrors; } }
        public HardwareConfiguration.SrcBoardRevisonType FrequencyPlanRevision { get { return frequencyPlanRevision; } set { frequencyPlanRevision = value; } }
        public Device DeviceForFirmwareUpdate { get { return deviceForFirmwareUpdate; } set { deviceForFirmwareUpdate = value; } }
        public DspConst.COLLECTION_MODE CollMode { get { return collMode; } set { collMode = value; } }
        public Queue<byte[][]> TraceDataQueue { get { return traceDataQueue; } }

        /// <summary>
        /// Each get builds a new DspConst time stamp and copies the six fields into it. Changing
        /// the returned value therefore never changes firstUseTimeStamp.
        /// </summary>
        public DspConst.TIME_STAMP_STRUCT FirstUseTimeStamp
        {
            get
            {
                DspConst.TIME_STAMP_STRUCT t = new DspConst.TIME_STAMP_STRUCT();
                t.Year = firstUseTimeStamp.Year;
                t.Month = firstUseTimeStamp.Month;
                t.Date = firstUseTimeStamp.Date;
                t.Hour = firstUseTimeStamp.Hour;
                t.Minute = firstUseTimeStamp.Minute;
                t.Second = firstUseTimeStamp.Second;
                return t;
            }
        }
        #endregion

        #region IMobius: registration, threads, sweeps
        /// <summary>
        /// Registers the device with the driver; false when the driver finds no such device.
        /// </summary>
        public bool SetDeviceIdx(UInt32 devIdx, bool FakeMeasData)
        {
            // The index and the fake-data flag are stored before registration is tried, so they
            // hold the new values even when the driver refuses the device and the method returns
            // false.
            DeviceIdx = devIdx;
            useFakeMeasData = FakeMeasData;
            bool registered = DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_RegisterDevice(devIdx) == DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK;
            // The channel-support flag is refreshed after every registration attempt, whether it
            // succeeded or not.
            m_ChannelsSupported = _ChannelsSupported;
            return registered;
        }

        public bool UnregisterDevice()
        {
            // Unregisters whichever index SetDeviceIdx stored last. The result is true only for
            // the driver's OK status.
            return DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_UnRegisterDevice(DeviceIdx) == DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK;
        }

        public bool ConnectToMobius()
        {
            // One byte of the BUSY register is read only to see whether the board answers. The
            // byte is thrown away, so true means the read went through, not that the board is idle
            // or busy.
            byte[] b = new byte[1];
            return USBRead(hDevice, RegRamType.BUSY, ref b, 1);
        }

        /// <summary>
        /// The worker the DIF sorts the sweep data with; the data filter hands its sweeps to it.
        /// </summary>
        public void Subscribe(BackgroundWorker obj, bool yodaBridge)
        {
            // FetchLoop reads this field again on every pass, so Subscribe can replace the worker
            // while the fetch thread is running.
            backgroundWorker = obj;
            // With no board as the source (the simulation), the filter holds the channels that
            // SystemConfiguration.MaxChannelAvailable offers the simulated instrument.
            if (!yodaBridge) m_ChannelsSupported = true;
        }

        /// <summary>
        /// Starts the fetch thread: it builds the board's raw points into trace data and hands
        /// each block to the subscribed worker (the DIF), keeping them in TraceDataQueue while the
        /// worker is busy.
        /// </summary>
        public void StartThread()
        {
            // A repeated call while the loop is running returns at once instead of starting
            // another fetch thread.
            if (isStarted)
            {
                return;
            }
            isStarted = true;
            fetchThread = new System.Threading.Thread(FetchLoop);
            // A background thread does not keep the process alive when the application exits.
            fetchThread.IsBackground = true;
            fetchThread.Start();
        }

        public void AbortThread()
        {
            // Clearing the flag ends FetchLoop once its current pass finishes. Join waits at most
            // one second. The thread reference is then dropped whether or not the thread has
            // ended.
            isStarted = false;
            if (fetchThread != null)
            {
                fetchThread.Join(1000);
                fetchThread = null;
            }
        }

        private System.Threading.Thread fetchThread;

        private void FetchLoop()
        {
            while (isStarted)
            {
                byte[][] tracePoints;
                uint byteCount;
                // The handler is chosen on the first pass and kept from then on. A later change of
                // the measure channel's mode only takes effect after AssignDataFetchHandler runs
                // again or the handler is cleared.
                if (dataFetchHandler == null)
                {
                    AssignDataFetchHandler();
                }
                dataFetchHandler(out tracePoints, out byteCount);
                // A fetch that yields zero bytes or no points is not queued, so the worker never
                // receives an empty block.
                if (byteCount > 0 && tracePoints != null)
                {
                    lock (traceDataQueue)
                    {
                        traceDataQueue.Enqueue(tracePoints);
                    }
                }
                // The worker is copied into a local, so the IsBusy check and RunWorkerAsync act on
                // the same object even if Subscribe swaps the field meanwhile.
                BackgroundWorker worker = backgroundWorker;
                // At most one block goes out per pass. While the worker is busy, blocks build up
                // in the queue and later go out in the order they were fetched.
                if (worker != null && !worker.IsBusy && traceDataQueue.Count > 0)
                {
                    byte[][] next;
                    lock (traceDataQueue)
                    {
                        next = traceDataQueue.Dequeue();
                    }
                    worker.RunWorkerAsync(next);
                }
                else if (byteCount == 0)
                {
                    // The loop sleeps only when nothing was fetched and nothing was handed over.
                    // This keeps it from spinning while the board is idle, yet it still drains a
                    // backlog without pausing.
                    System.Threading.Thread.Sleep(10);
                }
            }
        }

        public void LockUSB()
        {
            // Monitor.Enter blocks until AccessLock is free. usbLocked lets UnlockUSB skip Exit
            // when no lock was taken. Enter and Exit must run on the same thread, because
            // Monitor.Exit throws SynchronizationLockException on a thread that does not own the
            // lock.
            System.Threading.Monitor.Enter(AccessLock);
            usbLocked = true;
        }

        public void UnlockUSB()
        {
            if (usbLocked)
            {
                usbLocked = false;
                System.Threading.Monitor.Exit(AccessLock);
            }
        }

        /// <summary>
        /// Always false, so a caller polling for a bulk transfer to finish never waits here.
        /// </summary>
        public bool BulkTransferInProgress()
        {
            return false;
        }

        public bool StartSweep(bool repeatSweep)
        {
            // IsSweeping becomes whatever the BUSY register write returned, so a failed write
            // leaves the filter marked as not sweeping.
            IsSweeping = WriteRegister(RegRamType.BUSY, 1);
            return IsSweeping;
        }

        public bool StartSweepIfNeeded(bool repeatSweep)
        {
            // The || short-circuits, so once IsSweeping is true no second BUSY write is made. A
            // failed StartSweep clears the flag again.
            return IsSweeping || StartSweep(repeatSweep);
        }

        public bool StartVCOCal()
        {
            return false;
        }

        public bool Reconfigure(uint samplesPerPoint, bool singleSweep)
        {
            // The single-sweep choice is kept in the field even though the call returns false.
            writeSingleSweepFlag = singleSweep;
            return false;
        }

        public bool PrepareForFreqListSend()
        {
            return false;
        }

        public bool SetPreLockDetectDelay(Int32 DwellTime_us)
        {
            return false;
        }
        #endregion

        #region IMobius: flags and settings written to the board
        private bool WriteRegister(RegRamType address, byte value)
        {
            byte[] data = new byte[] { value };
            int len = 1;
            // 0xfe equals VendorRequest.REG_RAM, the register-RAM request. A one-byte payload
            // holding value is written to the given register address.
            return USBWrite(hDevice, (byte)0xfe, address, ref data, ref len);
        }

        private bool ReadRegister(RegRamType address)
        {
            byte[] data = new byte[1];
            // The result is true only when the read succeeds and the byte is nonzero. A failed
            // read looks the same as a cleared flag.
            return USBRead(hDevice, address, ref data, 1) && data[0] != 0;
        }

        /// <summary>
        /// Only WaitFlag reaches the board, by reading BUSY. The other flag and type writes here
        /// return false without any transfer.
        /// </summary>
        public bool WaitFlag() { return ReadRegister(RegRamType.BUSY); }
        public bool StopFlag() { return false; }
        public bool WriteBufferFull(byte val) { return false; }
        public bool WriteWaitFlag(byte val) { return false; }
        public bool WriteStopFlag(byte val) { return false; }
        public bool WriteMeasurementType(DspConst.MEASUREMENT_DIRECTION measurementType) { return false; }
        public bool WriteDoIFCal(byte doIFCal) { return false; }
        public bool WriteConfiguration(UInt64 startFrequency, UInt64 stopFrequency, UInt32 frequencyStep, UInt32 numberOfPoints, UInt32 samplesPerPoint, bool singleSweep)
        {
            return WriteConfiguration(startFrequency, stopFrequency, frequencyStep, numberOfPoints, samplesPerPoint, singleSweep, false);
        }
        public bool WriteConfiguration(UInt64 startFrequency, UInt64 stopFrequency, UInt32 frequencyStep, UInt32 numberOfPoints, UInt32 samplesPerPoint, bool singleSweep, bool bMobius)
        {
            // The values go into the configuration of whichever channel _ActiveChannel names at
            // the moment of the call, so set the active channel first. The method still returns
            // false.
            MeasureConfigClass config = Channels[_ActiveChannel];
            config.StartFrequency = startFrequency;
            config.StopFrequency = stopFrequency;
            config.FrequencyStep = frequencyStep;
            config.TotalNumberOfPoints = numberOfPoints;
            config.SamplesPerPoint = samplesPerPoint;
            writeSingleSweepFlag = singleSweep;
            return false;
        }
        public bool WriteGainType(byte GainType) { return false; }
        public void WriteGainMode(byte GainMode) { }
        public bool WritePowerControl(byte use_pwr_control) { return false; }
        public bool WriteSrcPowerLevel(Single powerLevel) { return false; }
        public bool SetCalMode(byte CalMode) { return false; }
        public bool WriteSingleSweep(Byte flag) { writeSingleSweepFlag = flag != 0; return false; }
        public bool WriteSettingData(ref byte[] Data, ref int NumberOfBytes) { return USBBulkWrite(hDevice, ref Data, ref NumberOfBytes) && false; }
        public bool InputPowerIndexList(DspConst.POWER_INDEX powerIndex, DspConst.PORT_NUM_TYPE port) { return false; }
        public void LoadRcvrFreq(uint numPoints, UInt64[] rcvrFreq, byte[] ifBand)
        {
            // The caller's arrays are stored by reference, not copied, so later changes the caller
            // makes to them show up in the channel's configuration.
            Channels[_ActiveChannel].RecvFreq = rcvrFreq;
            Channels[_ActiveChannel].IFBand = ifBand;
        }
        public void CollectQData() { }
        public void AssignKFactorCalCoefficient() { }
        public bool PerformKFactorCal() { return false; }
        /// <summary>The segmented sweep's per-point samples and power levels, kept until sent.</summary>
        protected byte[] samplesPerPointArray;
        protected byte[] powerLevelPerPointArray;
        protected UInt32 outputLevel;

        public bool IsExpandedSegSweepSupported { get { return false; } }
        public bool WriteOutputLevel(UInt32 level) { outputLevel = level; return false; }
        public bool ReadOutputLevel(ref UInt32 level) { return false; }
        public bool WriteOutputAttenuation(UInt32 attenuation, UInt32 port, UInt32 band) { return false; }
        public UInt16 GetReferenceDACValue() { return 0; }
        public bool ExternalTrigger(UInt32 state) { return false; }
        public bool WriteFrequencyReference(UInt32 freqRef, ref UInt32 externalRefDetected, ref UInt32 externalRefLocked) { return false; }
        public bool WriteInstrumentSettings(DspConst.INSTRUMENT_SETTINGS settings) { return false; }
        /// <summary>
        /// Both per-point arrays are kept by reference until the send methods below use them.
        /// Saving always returns true.
        /// </summary>
        public bool SaveArySamplePerPoint(byte[] samplesPerPoint) { samplesPerPointArray = samplesPerPoint; return true; }
        public bool SavePowerLevelPerPoint(byte[] powerLevelPerPoint) { powerLevelPerPointArray = powerLevelPerPoint; return true; }
        public bool SendSamplesPerPointArray(ref byte[] samplesPerPoint) { return false; }
        public bool SendPowerLevelArray(ref byte[] powerLevelPerPoint) { return false; }
        /// <summary>Which channel's operation mode (Production, Engineering …) the configuration sets.</summary>
        public MTEnum.VNAOperationMode VNAOperationMode
        {
            // Reads and writes the mode of the active channel. The fetch handler, however, follows
            // the mode of the measure channel.
            get { return Channels[_ActiveChannel].VnaOperationMode; }
            set { Channels[_ActiveChannel].VnaOperationMode = value; }
        }
        #endregion

        #region IMobius: calibration data to and from the board
        /// <summary>
        /// Every calibration and version exchange in this region returns false or zero and leaves
        /// its ref arguments exactly as the caller passed them.
        /// </summary>
        public Int16 GetVCOCalResults(int calIndex) { return 0; }
        public void GetVCOCalResults(ref VTDAC_CAL_Data CalData) { }
        public bool GetVersionNumbers(ref Int32 USBVersion, ref Int32 rainbowVersion) { return false; }
        public bool GetVersionNumbers(ref Int32 USBVersion, ref Int32 rainbowVersion, ref Int32 versionHeader) { return false; }
        public bool ReceivePortALCCalData(Device device, PC_TRIG_ACTION alcOrUser, ref ALCCalStruct alcCalPortInformation) { return false; }
        public bool ReceivePortALCCalData(Device device, PC_TRIG_ACTION alcOrUser, ref ALCCalStruct_6Band alcCalPortInformation) { return false; }
        public bool ReceiveLOCalData(PC_TRIG_ACTION lo, ref LOCalStruct_46Pts loCalInformation) { return false; }
        public bool ReceiveLOCalData(PC_TRIG_ACTION lo, ref LOCalStruct_20Pts loCalInformation) { return false; }
        public bool ReadIFFilterCalData(ref IF_FILTER_CAL_CONFIG ifFilterCalInformation) { return false; }
        public bool SendIFFilterCalInformation(ref IF_FILTER_CAL_CONFIG ifFilterCalInformation) { return false; }
        public bool SendALCCalInformation(int portNumber, ref ALCCalStruct alcCalInformation) { return false; }
        public bool SendLOCalInformation(ref LOCalStruct_46Pts loCalInformation) { return false; }
        public bool SendIFGainRangingInformation(ref IF_GAIN_RANGING_STRUCT ifGainRanging) { return false; }
        public bool SendSystemConfigurationInformation(ref SYSTEM_CONFIGURATION systemConfiguration) { return false; }
        public bool SendMeasurementConfigurationInformation(uint deviceIdx, ref MEAS_CONFIGURATION measurementConfiguration) { return false; }
        public bool SendSegmentedSweepConfigInformation(SEGMENT_SWEEP_CONFIG segmentedSweepConfig) { return false; }
        public bool SendDataPointAttributeInformation(SweepType sweepType, ref DATA_POINT_ATTRIBUTES dataPointAttributes) { return false; }
        #endregion
        #region Helpers of the data filter's own logic
        /// <summary>The per-device forms of the measurement data read and the message-only write (four-port: two boards).</summary>
        protected virtual bool GetMeasurementData(uint deviceIdx, ref byte[] Data, ref int numberOfBytes)
        {
            // Data is filled from offset 0. numberOfBytes goes in as the requested size and is
            // passed by reference to the driver. The lock keeps this read from interleaving with
            // message sends on other threads.
            lock (AccessLock)
            {
                return DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Get_Data(deviceIdx, Data, 0, ref numberOfBytes, 1) == DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK;
            }
        }

        public virtual bool WriteMsgOnly(uint deviceIdx, CommandType Command, MessageType MsgId)
        {
            lock (AccessLock)
            {
                // Sends a command and message id with no data block. The result is true only for
                // the driver's OK status.
                return DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Send_Msg((uint)Command, (uint)MsgId, deviceIdx, 0) == DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK;
            }
        }
        /// <summary>The vendor request that reads and writes the board's register RAM.</summary>
        protected enum VendorRequest : byte
        {
            REG_RAM = 0xFE
        }

        /// <summary>
        /// A handler fills tracePoints and byteCount. FetchLoop treats a zero count or a null array
        /// as nothing fetched.
        /// </summary>
        private delegate void TraceDataFetch(out byte[][] tracePoints, out uint byteCount);
        private TraceDataFetch dataFetchHandler;

        /// <summary>
        /// Picks how the measure channel's raw points are built into trace data: Mobius
        /// (simultaneous ports) or the sequential bridge. The fetch thread runs the one picked.
        /// </summary>
        protected void AssignDataFetchHandler()
        {
            // Only the Mobius operation mode selects FetchMobiusTraceData. Every other mode
            // selects the bridge fetch.
            if (Channels[_MeasureChannel].VnaOperationMode == MTEnum.VNAOperationMode.Mobius)
            {
                dataFetchHandler = FetchMobiusTraceData;
            }
            else
            {
                dataFetchHandler = GetRawTraceDataBytesFromYodaBridge;
            }
        }

        /// <summary>
        /// A point whose lock-fail bits are set is reported as the last lock error and to the
        /// lock error listeners (with the device, on a four-port instrument).
        /// </summary>
        protected void HandleLockError(uint lockFail, uint pointNumber)
        {
            // RecordLockError returns null when no lock-fail bit is set, so listeners are told
            // only about real failures.
            VesuviusLock error = RecordLockError(lockFail, pointNumber);
            if (error != null && LockErrorEvent != null)
            {
                LockErrorEvent(this, new OneParamEventArg<IVesuviusLockedError>(error));
            }
        }

        protected void HandleLockError(uint deviceIdx, uint lockFail, uint pointNumber)
        {
            // The four-port form passes the device index along with the error, so listeners can
            // tell which board lost lock.
            VesuviusLock error = RecordLockError(lockFail, pointNumber);
            if (error != null && LockErrorEvent4p != null)
            {
                LockErrorEvent4p(this, new TwoParamEventArgs<IVesuviusLockedError, UInt32>(error, deviceIdx));
            }
        }

        private VesuviusLock RecordLockError(uint lockFail, uint pointNumber)
        {
            // A zero status records nothing, and the previous LastLockErrors stays in place.
            if (lockFail == 0)
            {
                return null;
            }
            VesuviusLock error = new VesuviusLock();
            error.LockFailStatus = lockFail;
            // The point number is cut to 16 bits, so point 70000 would be stored as 4464 (70000 −
            // 65536).
            error.PointNumber = (ushort)pointNumber;
            // The time is stamped with local time at the moment the error is handled on the host.
            error.Time = DateTime.Now;
            error.IsAnyError = true;
            lastLockErrors = error;
            return error;
        }

        /// <summary>
        /// The shift whose power of two is closest to the window's number of periods.
        /// </summary>
        protected byte findClosestNumPeriodShiftBits(int windowPeriod)
        {
            // best starts at shift 0 (value 1), and the strict < keeps the smaller shift on a tie.
            // For 100, 64 is off by 36 and 128 by 28, so the result is 7. For 96 both are off by
            // 32, so the result is 6. A window of 1 or less gives 0, and anything above 2^24 gives
            // 24.
            byte best = 0;
            for (byte bits = 1; bits <= NUM_PERIOD_BIT24; bits++)
            {
                if (Math.Abs((1L << bits) - windowPeriod) < Math.Abs((1L << best) - windowPeriod))
                {
                    best = bits;
                }
            }
            return best;
        }

        /// <summary>
        /// Sends the per-point number of periods and their shift bits to the board.
        /// </summary>
        protected bool SendNumPeriod(ref List<int> periodSampleCountList, ref List<byte> periodShiftBitsList)
        {
            // Each count takes 4 bytes in the platform byte order that BitConverter uses. Three
            // counts make 12 bytes, and on a little-endian host 1000 becomes E8 03 00 00.
            byte[] counts = new byte[periodSampleCountList.Count * 4];
            for (int i = 0; i < periodSampleCountList.Count; i++)
            {
                BitConverter.GetBytes(periodSampleCountList[i]).CopyTo(counts, i * 4);
            }
            int countBytes = counts.Length;
            byte[] shifts = periodShiftBitsList.ToArray();
            int shiftBytes = shifts.Length;
            // The && short-circuits, so the shift bits are sent only after the counts were
            // accepted. A failure in either send makes the whole call false.
            return WriteMsgData(CommandType.CONFIG, MessageType.ISR_NIOS_GET_NUM_PERIOD, ref counts, ref countBytes)
                && WriteMsgData(CommandType.CONFIG, MessageType.ISR_NIOS_GET_NUM_PERIOD_SHIFTBITS, ref shifts, ref shiftBytes);
        }

        /// <summary>
        /// Sends the active channel's frequency indexes to the board.
        /// </summary>
        protected bool SendFrequencyIndices(ref List<int> freqIndexList)
        {
            // Same layout as the period counts: 4 bytes per index in the platform byte order,
            // written in list order.
            byte[] data = new byte[freqIndexList.Count * 4];
            for (int i = 0; i < freqIndexList.Count; i++)
            {
                BitConverter.GetBytes(freqIndexList[i]).CopyTo(data, i * 4);
            }
            int size = data.Length;
            return WriteMsgData(CommandType.CONFIG, MessageType.ISR_FREQ_INDEX, ref data, ref size);
        }

        protected bool SetReadyForNext(bool ready)
        {
            // The flag is written to READY_FOR_TRIGGER as 1 or 0 through the register write on
            // hDevice.
            return WriteRegister(RegRamType.READY_FOR_TRIGGER, (byte)(ready ? 1 : 0));
        }

        protected bool IsDataReady(uint deviceIdx)
        {
            byte ready = 0;
            // Reads READY_FOR_TRIGGER of the given device index straight through the driver,
            // without taking AccessLock. True only when the read returns OK and the byte is
            // nonzero.
            return DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Read_Byte(deviceIdx, DriverConstants.WD_Driver_Request_Mode.REQUEST_REGISTER_RAM, (UInt32)RegRamType.READY_FOR_TRIGGER, ref ready) == DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK
                && ready != 0;
        }

        protected bool WriteSelfTestMessage(uint deviceIdx, CommandType command, MessageType msgId)
        {
            lock (AccessLock)
            {
                // Sends the same message-only form as WriteMsgOnly under AccessLock. The result is
                // true only for the driver's OK status.
                return DriverWrapper_Krakatoa.KrakatoaDriverWrapper.WD_Driver_Send_Msg((uint)command, (uint)msgId, deviceIdx, 0) == DriverConstants.WD_Driver_RetType.WD_DRIVER_STATUS_OK;
            }
        }
        #endregion
    }
}
