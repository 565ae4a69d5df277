using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;
using ONEPortHWLib;
using RalleRa;
using AC_MiddleTierPublic;
using Mobius_USB_Interface;

namespace Mobius_USB_Interface_ONEPort
{   
    /// <summary>
    /// The raw data collector is an important class that does the job of byte arrays
    /// from the ONEPort HW lib, and then creates the trace data, to be provided to 
    /// the Sweep manager, primarily for UI plot.
    /// </summary>
    public class RawDataCollector : IRawDataCollector
    {
        static readonly float normalizationFactor = (float)(Math.Pow(2, 14) - 1);

        private Object accessLock;
        private Object collectionLock;
        private volatile bool isAlive;
        private volatile bool isStarted;
        private volatile bool isSingleSweep;
        private volatile bool isDataBeingCollected;
        private UInt32 channelIndex;
        private uint packetSize;
        private float temperature;
        private HoldState sweepHoldState;
        private Thread PollingUSBThread;
        private IHWControl USBControl;
        private AutoResetEvent AckStop;
        private AutoResetEvent AckStart;
        private AutoResetEvent pendingStop;
        private AutoResetEvent pendingStart;
        private MeasureConfigClass measConfig;
        private List<UInt32> samplePerPointList;
        private Queue<Byte[][]> TraceMessageQueue;
        private DspConst.TRACE_HEAD myTraceDescriptor;
        private DspConst.PCMSG_HEADER myPcMsgHeader;
        private uint myNumberOfPoints;
        private int TotalMeasurements;
        private System.IO.MemoryStream forwardTraceStream;
        private System.IO.MemoryStream reverseTraceStream;
        /// <summary>
        /// Lazily creates the lock if the field is null; the constructor already sets it, so this
        /// normally just returns the existing object.
        /// </summary>
        private Object AccessLock
        {
            get
            {
                if (accessLock == null)
                {
                    accessLock = new Object();
                }
                return accessLock;
            }
        }

        private Object CollectionLock
        {
            get
            {
                if (collectionLock == null)
                {
                    collectionLock = new Object();
                }
                return collectionLock;
            }
        }

        private bool IsDataBeingCollected
        {
            get
            {
                return isDataBeingCollected;
            }
            set
            {
                isDataBeingCollected = value;
            }
        }

        /// <summary>
        /// The packet size determines how many bytes are read at a time in the
        /// sweep and how many data points would be in a Trace message, which goes
        /// to the sweep manager.
        /// </summary>
        public uint PacketSize
        {
            set
            {
                // Taken under AccessLock because the worker thread reads packetSize while building
                // trace messages under the same lock.
                lock (AccessLock)
                {
                    this.packetSize = value;
                }
            }
        }

        /// <summary>
        /// Temperature just stores the current temperature.
        /// </summary>
        public float Temperature
        {
            get
            {
                return this.temperature;
            }
            set
            {
                this.temperature = value;
            }
        }

        /// <summary>
        /// Used to set the SamplePerPointList, which is necessary for taking the average
        /// of the various points in the sweep.
        /// </summary>
        public List<UInt32> SamplePerPointList
        {
            set
            {
                // The list is copied rather than replaced, so later changes to the caller's list
                // do not affect averaging.
                this.samplePerPointList.Clear();
                this.samplePerPointList.AddRange(value);
            }
        }

        /// <summary>
        /// Determines whether when collecting data, the data will be continuous
        /// or the collection is done one sweep at a time.
        /// </summary>
        public HoldState SweepHoldState
        {
            get
            {
                return this.sweepHoldState;
            }
            set
            {
                this.sweepHoldState = value;
            }
        }
        
        /// <summary>
        /// Mentions whether the raw data sweeps are started or not.
        /// </summary>
        public bool IsStarted
        {
            get
            {
                return this.isStarted;
            }
        }

        /// <summary>
        /// Determines whether the collection is a single sweep or a continuous sweep
        /// </summary>
        public bool IsSingleSweep
        {
            get
            {
                return this.isSingleSweep;
            }
            set
            {
                this.isSingleSweep = value;
            }
        }

        /// <summary>
        /// The contructor for the class. Basically initializes all the relevant
        /// variables.
        /// </summary>
        /// <param name="MeasConfig">Measure configuration passed from the top level</param>
        /// <param name="ChannelIndex">The channel index for which to collect data</param>
        public RawDataCollector(MeasureConfigClass MeasConfig, uint ChannelIndex)
	    {   
            accessLock = new Object();
            collectionLock = new Object();
            isAlive = false;
            isStarted = false;
            isSingleSweep = false;
            isDataBeingCollected = false;
            channelIndex = ChannelIndex;
            // Ten points per trace message until PacketSize is set.
            packetSize = 10;
            temperature = 20;
            sweepHoldState = HoldState.Sweep;
            USBControl = ONEPortHWLib.HWLib.Instance;
            AckStop = new AutoResetEvent(false);
            AckStart = new AutoResetEvent(false);
            pendingStop = new AutoResetEvent(false);
            pendingStart = new AutoResetEvent(false);
            measConfig = MeasConfig;
            samplePerPointList = new List<UInt32>();
            // The capacity is only an initial size; the queue still grows past 100 entries.
            TraceMessageQueue = new Queue<byte[][]>(100);
            TotalMeasurements = 0;
		    forwardTraceStream = new System.IO.MemoryStream();
            reverseTraceStream = new System.IO.MemoryStream();
	    }

        /// <summary>
        /// The destructor just stops the raw data collector thread.
        /// </summary>
        ~RawDataCollector()
        {
            // Runs on the finalizer thread; StopCollection may block there in StopSweep waiting
            // for the worker to acknowledge.
            StopCollection();
        }

        /// <summary>
        /// Function to start the collection of raw data.
        /// </summary>
        public void StartCollection()
        {
            // Only one worker thread is ever created; a second call while started does nothing.
            if ( (!isStarted) && (PollingUSBThread == null) )
            {
                isAlive = true;
                isStarted = true;
                ThreadStart ts = new ThreadStart(this.CollectionProcess);
                PollingUSBThread = new Thread(ts);
                // A background thread, so it does not keep the process alive at exit.
                PollingUSBThread.IsBackground = true;
                PollingUSBThread.Start ();
            }
        }
        /// <summary>
        /// Function to stop the collection of raw data.
        /// </summary>
        public virtual void StopCollection()
        {
            if ( isStarted && (PollingUSBThread != null) )
            {
                // Both flags are cleared before stopping so the worker leaves its inner and outer
                // loops once it wakes.
                isAlive = false;
                isStarted = false;
                // When no sweep is running, the worker is parked waiting for pendingStart;
                // signalling it lets it see isAlive false and exit.
                if (!StopSweep())
                {
                    pendingStart.Set();
                }
                // The worker is joined, unless this runs on the worker itself, so it has exited
                // before a later start creates a new one.
                if (Thread.CurrentThread != PollingUSBThread)
                {
                    PollingUSBThread.Join();
                }
                PollingUSBThread = null;
            }
        }
        
        /// <summary>
        /// Start the sweep.
        /// </summary>
        /// <returns></returns>
        public bool StartSweep()
        {
            bool rVal = true;

            if (isAlive)
            {
                bool tempIsHalted = false;

                lock (CollectionLock)
                {
                    // A sweep already in progress makes this call fail rather than restart it.
                    if (IsDataBeingCollected)
                    {
                        tempIsHalted = true;
                    }
                }

                if (tempIsHalted)
                {
                    return false;
                }
                
                pendingStart.Set();
                bool reenterWaitLoop = true;
                // Each wait lasts up to 100 ms. The loop ends when the worker stops acknowledging
                // within that time, or once it reports data collection has begun. Otherwise the
                // start request is signalled again.
                while (AckStart.WaitOne (100, false))
                {
                    lock (CollectionLock)
                    {
                        reenterWaitLoop = !IsDataBeingCollected;
                    }
                    if (!reenterWaitLoop)
                    {
                        break;
                    }
                    pendingStart.Set();
                }
            }
            else
            {
                rVal = false;
            }

            return rVal;
        }
        
        /// <summary>
        /// Stop the sweep.
        /// </summary>
        /// <returns></returns>
        public bool StopSweep()
        {
            bool isHalted = false;
            
            // Clears any start request not yet consumed so the worker does not begin a new sweep
            // after this stop.
            pendingStart.Reset();
            
            lock (CollectionLock)
            {
                if (!IsDataBeingCollected)
                {
                    isHalted = true;
                }
            }
            
            if (isHalted)
            {
                return false;
            }

            // Subscribers are told before the stop is signalled so they can cancel work tied to
            // the running sweep.
            if (CancelAsyncEvent != null)
            {
                CancelAsyncEvent (this, null);
            }

            pendingStop.Set ();
            
            // Blocks with no timeout until the worker has stopped the hardware and set AckStop at
            // the top of its loop.
            AckStop.WaitOne ();
            
            return true;
        }

        /// <summary>
        /// Event that is fired when ever there is a Lock Failure.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<byte, string, string>> LockFailureEvent;
        
        /// <summary>
        /// Event that is the main operational one, and is used to send Trace messages to
        /// the sweep manager.
        /// </summary>
        public event EventHandler<OneParamEventArg<byte[][]>> SendTraceDataEvent;

        /// <summary>
        /// Event that is fired when a running sweep is being stopped.
        /// </summary>
        public event EventHandler CancelAsyncEvent;
        
        /// <summary>
        /// Event that verifies whether the HW module is there or not, sends out the event on the VNA
        /// to close itself off.
        /// </summary>
        public event EventHandler<OneParamEventArg<uint>> VerifyDeviceEvent;

        void StartHWSweep()
        {
            try
            {
                // Points processed is reset only if the hardware call returns without an
                // exception.
                USBControl.StartSweep(channelIndex, IsSingleSweep, false, false);
                measConfig.NumberOfPointsProcessed = 0;
            }
            catch (Exception)
            {
                // Any hardware failure is reported as a device check for this channel rather than
                // rethrown.
                if (VerifyDeviceEvent != null)
                {
                    VerifyDeviceEvent(this, new OneParamEventArg<uint>(channelIndex));
                }
            }
        }
        
        void StopHWSweep()
        {
            try
            {
                USBControl.StopSweep(channelIndex);
            }
            catch (Exception)
            {
                if (VerifyDeviceEvent != null)
                {
                    VerifyDeviceEvent(this, new OneParamEventArg<uint>(channelIndex));
                }
            }

            return;
        }
        
        // The raw data collection function 
        /// <summary>
        /// This is the single one function that does all the Trace message sending to
        /// the sweep manager. 
        /// </summary>
        public void CollectionProcess()
        {
            Byte[][] tracePointsInByteFake;
            uint numByteTracePoints;

            while (isAlive)
            {
                // The hardware is stopped at the start of every cycle and on the very first pass,
                // so each sweep begins from a stopped state.
                StopHWSweep();
                AckStop.Set();

                // While idle, the device check event fires every 100 ms so a lost device is
                // reported even when no sweep runs.
                while (!pendingStart.WaitOne (100, false))
                {
                    if (VerifyDeviceEvent != null)
                    {
                        VerifyDeviceEvent(this, new OneParamEventArg<uint>(channelIndex));
                    }
                }

                // Setting the flag and acknowledging start under the same lock lets StartSweep see
                // a consistent state when it wakes.
                lock (CollectionLock)
                {
                    IsDataBeingCollected = true;
                    AckStart.Set ();
                    AckStop.Reset ();
                }
                
                StartHWSweep();
                
                // Port count and trace buffers restart for every new sweep.
                measConfig.SingleSweepPort = 0;
                ResetMeasurementData();
                
                while (isStarted)
                {
                    numByteTracePoints = 0;
                    try
                    {
                        // Dequeue and send all the big trace messages that have been compiled so far
                        if (TraceMessageQueue.Count > 0)
                        {
                            // At most one queued message is sent per pass before new points are
                            // read, so the backlog drains one at a time.
                            tracePointsInByteFake = TraceMessageQueue.Dequeue();

                            if (SendTraceDataEvent != null)
                            {
                                SendTraceDataEvent(this, new OneParamEventArg<byte[][]>(tracePointsInByteFake));
                            }
                        }

                        // Separate out the trace data packets and then do the trace message compiling
                        // to create big trace messages.
                        lock (AccessLock)
                        {
                            numByteTracePoints = GetRawTraceDataBytes(out tracePointsInByteFake);
                        }

                        // With no new points, a queued message is still sent; the value 8 only
                        // marks it as non-empty for the check below.
                        if ((numByteTracePoints == 0) && (TraceMessageQueue.Count > 0))
                        {
                            tracePointsInByteFake = TraceMessageQueue.Dequeue();
                            if (tracePointsInByteFake[0] != null)
                            {
                                numByteTracePoints = 8;
                            }
                        }

                        if (numByteTracePoints > 0)
                        {   
                            if (SendTraceDataEvent != null)
                            {
                                SendTraceDataEvent(this, new OneParamEventArg<byte[][]>(tracePointsInByteFake));
                            }
                        }
                        
                        // Check if we need to break out of either this collection process, or end the process itself.
                        if ((pendingStop.WaitOne (0, false)) )
                        {
                            break;
                        }
                        
                        // A finished pass restarts the point count; in continuous mode the loop
                        // simply reads the next pass.
                        if (measConfig.TotalNumberOfPoints == measConfig.NumberOfPointsProcessed)
                        {
                            measConfig.NumberOfPointsProcessed = 0;
                            
                            if (isSingleSweep)
                            {
                                measConfig.SingleSweepPort++;
                                
                                // With both directions set, a single sweep runs two passes, port 0
                                // then port 1, before holding.
                                if (measConfig.MeasurementType == DspConst.MEASUREMENT_DIRECTION.BOTH && measConfig.SingleSweepPort < 2)
                                {
                                    continue;
                                }

                                // Single sweep ends in Hold so the caller sees the sweep has
                                // completed.
                                SweepHoldState = HoldState.Hold;

                                break;
                            }
                        }
                        
                        if ((pendingStop.WaitOne (0, false)))
                        {
                            break;
                        }
                    }
                    catch (Exception)
                    {   
                        // Any failure while reading or sending stops this sweep and sets Hold; the
                        // outer loop then stops the hardware and waits for a new start.
                        SweepHoldState = HoldState.Hold;
                        break;
                    }
                }

                lock (CollectionLock)
                {
                    IsDataBeingCollected = false;
                    // Clears a stop signal that arrived after the loop ended, so it cannot cut
                    // short the next sweep.
                    pendingStop.Reset();
                }
            }

            lock (CollectionLock)
            {
                IsDataBeingCollected = false;
            }

            // Both acknowledgements are set on exit so any StartSweep or StopSweep still waiting
            // is released.
            AckStart.Set ();
            AckStop.Set ();

            StopHWSweep();
        }

        /// <summary>
        /// Function that converts the structure, into a byte array.
        /// </summary>
        /// <param name="anything">Just any variable that needs to be serialized into a bytearray</param>
        /// <returns></returns>
        static byte[] RawSerializeEx(object anything)
        {
            // The object must be a blittable structure or boxed struct; Marshal.SizeOf throws for
            // other types.
            int rawsize = Marshal.SizeOf (anything);
            byte[] rawdatas = new byte[rawsize];

            // The array is pinned so its address stays fixed while StructureToPtr writes into it.
            GCHandle handle = GCHandle.Alloc (rawdatas, GCHandleType.Pinned);

            IntPtr buffer = handle.AddrOfPinnedObject ();
            Marshal.StructureToPtr (anything, buffer, false);

            handle.Free ();
            return rawdatas;
        }

        /// <summary>
        /// Get the translation parameter, for the trace descriptor that i sent.
        /// </summary>
        /// <param name="dir">Measurement type</param>
        /// <returns></returns>
        private DspConst.MEAS_PARAM GetMeasTranslationParam(DspConst.MEASUREMENT_DIRECTION dir)
        {	
		    switch (dir)
		    {
		    case DspConst.MEASUREMENT_DIRECTION.FORWARD:
                return DspConst.MEAS_PARAM.MEASTRL_MEAS_A1B1B2;
		    case DspConst.MEASUREMENT_DIRECTION.REVERSE:
                return DspConst.MEAS_PARAM.MEASTRL_MEAS_A2B1B2;
		    default:
                return DspConst.MEAS_PARAM.MEASTRL_MEAS_NONE;
		    }
        }

        // Constructs the trace data to be put across to the sweep manager as a big byte array.
        // Marshals the structures one after the other into the byte array.
        unsafe private void ConstructTraceData(DspConst.TRACE_HEAD traceDescriptor,
                                               DspConst.PCMSG_HEADER pcMsgHeader, 
                                               System.IO.MemoryStream traceMemoryStream, 
                                               byte[] tracePointsInByte, uint numByteTracePoints)
        {
            // The destination must hold 48 header bytes, then a TRACE_HEAD, then
            // numByteTracePoints bytes of point data; nothing here checks its length.
            fixed (byte *pcMsgHeaderBytePtr = RawSerializeEx(pcMsgHeader),
            traceDescriptorBytePtr = RawSerializeEx(traceDescriptor),
            traceMemoryByteArray = traceMemoryStream.ToArray(),
            tracePointsInBytePtr = tracePointsInByte)
            {
                byte* pCMsgHeaderBytePtr1 = pcMsgHeaderBytePtr;
                byte* traceDescriptorBytePtr1 = traceDescriptorBytePtr;
                byte* traceMemoryByteArray1 = traceMemoryByteArray;
                byte* tracePointsInBytePtr1 = tracePointsInBytePtr;
                
                int i = 0;
                // The 48 bytes here match the message header offset used in TraceMessageEnqueue.
                for (i = 0; i < 48; i++)
                {
                    *tracePointsInBytePtr1 = *pCMsgHeaderBytePtr1;
                    pCMsgHeaderBytePtr1++;
                    tracePointsInBytePtr1++;
                }

                for (i = 0; i < sizeof(DspConst.TRACE_HEAD); i++)
                {
                    *tracePointsInBytePtr1 = *traceDescriptorBytePtr1;
                    traceDescriptorBytePtr1++;
                    tracePointsInBytePtr1++;
                }

                for (i = 0; i < numByteTracePoints; i++)
                {
                    *tracePointsInBytePtr1 = *traceMemoryByteArray1;
                    traceMemoryByteArray1++;
                    tracePointsInBytePtr1++;
                }
            }
        }

        /// <summary>
        /// Calculate the frequency from the point index of the sweep.
        /// </summary>
        /// <param name="PointNumber">the point index</param>
        /// <returns></returns>
        double CalculateFrequencyFromPoint(UInt16 PointNumber)
        {
            double frequency = 0;
            
            // FrequencyStep and StartFrequency are in Hz; the result is in MHz. For example, a
            // start of 1,000,000 Hz with a step of 500,000 Hz at point 4 gives 1 + 0.5 × 4 = 3
            // MHz.
            double stepMhz = measConfig.FrequencyStep / 1e6;
            double startMhzF = measConfig.StartFrequency / 1e6;
            
            // Points past TotalNumberOfPoints return 0 MHz.
            if (PointNumber <= measConfig.TotalNumberOfPoints)
            {
                frequency = startMhzF + (stepMhz * PointNumber);
            }

            return frequency;
        }

        /// <summary>
        /// Reset the measurement data.
        /// </summary>
        private void ResetMeasurementData()
        {
            TotalMeasurements = 0;
            
            myTraceDescriptor = new DspConst.TRACE_HEAD();
            myPcMsgHeader = new DspConst.PCMSG_HEADER();
            
            // The message size is capped at packetSize. With 25 total points, 20 already processed
            // and a packet size of 10, the size is 5.
            myNumberOfPoints = measConfig.TotalNumberOfPoints - measConfig.NumberOfPointsProcessed;
            if (myNumberOfPoints > packetSize)
            {
                myNumberOfPoints = packetSize;
            }
            
            // Fresh streams are created so the next message starts with no leftover point bytes.
            forwardTraceStream.Dispose ();
            forwardTraceStream = new System.IO.MemoryStream ();
            
            reverseTraceStream.Dispose ();
            reverseTraceStream = new System.IO.MemoryStream ();
        }

        // Enqueue the trace messages to the sweep manager, but add all the other header like information 
        // necessary for the sweep manager to do its job
        unsafe private uint TraceMessageEnqueue(DspConst.MEASUREMENT_DIRECTION Direction, ref System.IO.MemoryStream forwardTraceStream)
        {
            uint numByteTracePoints = 0;
            byte[][] tracePointsInByte;
            uint startByteRawDataIndex = 48;
            uint startByteTraceDescIndex = (uint)(sizeof(DspConst.TRACE_HEAD));
            // The point data size is the number of point bytes written to the stream since the
            // last reset.
            uint startByteTracePointIndex = (uint)forwardTraceStream.Length;
            
            myPcMsgHeader.m_channel_Num = channelIndex;
            myPcMsgHeader.m_Id = 0;
            myPcMsgHeader.m_Type = 4;
            myPcMsgHeader.m_Start_Segment = 0;
            myPcMsgHeader.m_Status = 3;
            myPcMsgHeader.m_SubStatus = 4;
            myPcMsgHeader.m_Value = 12.34;
            myPcMsgHeader.m_Value_Type = DspConst.DSP_DATA_TYPE.INT_TYPE;
            myPcMsgHeader.m_Remain_Segment_Words = 0;

            numByteTracePoints = (startByteTraceDescIndex + startByteTracePointIndex);
            // The segment length is given in 4-byte words and counts the TRACE_HEAD plus point
            // data, but not the 48-byte header.
            myPcMsgHeader.m_Segment_Words = numByteTracePoints / 4;
            
            int tracePtsByteArrayLength = 1;
                        
            tracePointsInByte = new byte[tracePtsByteArrayLength][];
            
            tracePtsByteArrayLength = 0;
            
            // A message buffer is built only for forward or both; for other directions the queued
            // entry keeps a null element.
            if (Direction == DspConst.MEASUREMENT_DIRECTION.FORWARD || Direction== DspConst.MEASUREMENT_DIRECTION.BOTH)
            {
                tracePointsInByte[tracePtsByteArrayLength] = new byte[startByteRawDataIndex + startByteTraceDescIndex + startByteTracePointIndex];
                ConstructTraceData(myTraceDescriptor, myPcMsgHeader, forwardTraceStream, tracePointsInByte[tracePtsByteArrayLength], startByteTracePointIndex);
                tracePtsByteArrayLength++;
            }
                        
            TraceMessageQueue.Enqueue(tracePointsInByte);
            
            return numByteTracePoints;
        }

        // Receives the raw data array, and parses it into a better usable format, then separates out those packets into 
        // trace messages.
        unsafe private uint GetRawTraceDataBytes(out Byte[][] tracePointsInByteFake)
        {
	        uint numByteTracePoints = 0;
            uint tracePointArrayLength = packetSize;
            // The value 16 marks that no message was built in this call; it is checked at the end
            // to decide whether anything is dequeued.
            MTEnum.ChannelEnum channelIndex = (MTEnum.ChannelEnum)16; // Garbage value 
            bool lastPoint = false;

            // Definition for a queue array element.
            Queue<PointData> pointsArray = new Queue<PointData>((int)tracePointArrayLength + 21);

            PointData pointData;

            do
            {
                pointData = new PointData();

                // A false result with no points read ends this call at once with a null message
                // and 0. Points already taken from the hardware in this call are still processed.
                if (USBControl.GetDataPoint(ref pointData, this.channelIndex, true))
                {
                    if (pointData.LockStatus != LockStatusFlags.Locked_no_Lock)
                    {
                        string errorLogString = "";
                        
                        ConfigurationDataStruct configurationData;
                        configurationData = USBControl.ConfigurationData;
                        
                        // The detail text is built only for points within the sweep and below 70
                        // degrees; otherwise the event is sent with an empty detail string.
                        if ((pointData.PointNumber <= measConfig.TotalNumberOfPoints) && (pointData.Temperature < 70))
                        {
                            double tempFreq = CalculateFrequencyFromPoint((UInt16)pointData.PointNumber);
                            try
                            {
                                // The frequency list value is used when present; a missing index
                                // keeps the frequency computed from start and step.
                                tempFreq = measConfig.frequencyList[(int)pointData.PointNumber];
                            }
                            catch (System.Exception)
                            {
                            }
                            errorLogString = "\r\nIncdI: " + pointData.IncidentI.ToString() +
                                    "\r\nIncdQ: " + pointData.IncidentQ.ToString() +
                                    "\r\nIncdI: " + pointData.ReflectedI.ToString() +
                                    "\r\nIncdQ: " + pointData.ReflectedQ.ToString() +
                                    "\r\nLockTimuS: " + pointData.LockTimeuS.ToString() +
                                    "\r\n    RF: " + pointData.RFVTune.ToString() + " | " + pointData.RFVCO.ToString() +
                                    "\r\n    LO: " + pointData.LOVTune.ToString() + " | " + pointData.LOVCO.ToString() +
                                    "\r\n---------------------------------;" +
                                    "\r\nPoint: " + pointData.PointNumber.ToString() +
                                    "\r\nFrequency:  " + tempFreq.ToString() +
                                    " MHz\r\nPwrLevel:  -3 dBm" + "\r\nTemperature[In Celcius]: " + pointData.Temperature.ToString();
                        }
                        if (LockFailureEvent != null)
                        {
                            LockFailureEvent(this, new ThreeParamEventArgs<byte, string, string>((byte)pointData.LockStatus, ("SerialNum: " + configurationData.SerialNumber.ToString()), errorLogString));
                        }
                    }
                    
                    this.Temperature = (float)pointData.Temperature;
                    
                    TotalMeasurements++;

                    // Progress is taken from the point number, not a count, so
                    // NumberOfPointsProcessed follows the hardware's own index.
                    measConfig.NumberOfPointsProcessed = pointData.PointNumber + 1u;
                    if (measConfig.NumberOfPointsProcessed == measConfig.TotalNumberOfPoints)
                    {
                        lastPoint = true;
                    }
                    
                    pointsArray.Enqueue(pointData);
                }
                else
                {
                    if (pointsArray.Count > 0)
                    {
                        break;
                    }
                    tracePointsInByteFake = new byte[1][];
                    
                    tracePointsInByteFake[0] = null;
                    
                    return 0;
                }

            } while ((pointsArray.Count < tracePointArrayLength) && (!lastPoint));

            DspConst.MEASUREMENT_DIRECTION dir = DspConst.MEASUREMENT_DIRECTION.FORWARD;
            
            while (pointsArray.Count > 0)
            {
                PointData packet = pointsArray.Dequeue();

                // A packet-aligned point number starts a new trace header. With a packet size of
                // 10, point 20 spans 20 to 29, clipped to the last point of the sweep.
                if ((packet.PointNumber % tracePointArrayLength) == 0)
                {
                    myTraceDescriptor.TraceStartIndex = packet.PointNumber;
                    myTraceDescriptor.TraceStopIndex = (myTraceDescriptor.TraceStartIndex + tracePointArrayLength) - 1;
                    
                    if (myTraceDescriptor.TraceStopIndex > (measConfig.TotalNumberOfPoints - 1))
                    {
                        myTraceDescriptor.TraceStopIndex = measConfig.TotalNumberOfPoints - 1;
                    }
                    
                    myTraceDescriptor.Refchannel = DspConst.PORT_NUM_TYPE.PORT_1;
                    myTraceDescriptor.SweepCount = 0;
                    myTraceDescriptor.SweepTime = 0;
                    
                    if (packet.PointNumber == 0)
                    {
                        // Only the message holding point 0 tells the display to synchronize,
                        // marking the start of a sweep.
                        myTraceDescriptor.Synchronize_Display = 1;
                    }
                    else
                    {
                        myTraceDescriptor.Synchronize_Display = 0;
                    }

                    myTraceDescriptor.MeasTranslationParam = GetMeasTranslationParam(dir);

                }
                
                DspConst.TRACE_PER_POINT tracePointIn3Bytes = new DspConst.TRACE_PER_POINT();

                if ((int) dir < 1 || (int) dir > 3)
                {
                    tracePointsInByteFake = new byte[1][];
                    
                    tracePointsInByteFake[0] = null;
                    
                    return 0;
                }

                Complex VIncdNorm = new Complex(1, 0);
                float numPeriod = measConfig.SamplesPerPoint;

                // A per-point sample count overrides SamplesPerPoint when the list covers this
                // point.
                if (samplePerPointList.Count > 0 && packet.PointNumber < samplePerPointList.Count)
                {
                    numPeriod = samplePerPointList[(int)packet.PointNumber];
                }

                tracePointIn3Bytes.b1.imag = tracePointIn3Bytes.b1.real = 0;

                if (dir ==  DspConst.MEASUREMENT_DIRECTION.FORWARD || dir == DspConst.MEASUREMENT_DIRECTION.BOTH)
                {
                    tracePointIn3Bytes.a1.real = packet.IncidentI / numPeriod / normalizationFactor;
                    tracePointIn3Bytes.a1.imag = packet.IncidentQ / numPeriod / normalizationFactor;
                    
                    tracePointIn3Bytes.b1.real = packet.ReflectedI / numPeriod / normalizationFactor;
                    tracePointIn3Bytes.b1.imag = packet.ReflectedQ / numPeriod / normalizationFactor;
                    
                    // An all-zero reflected value is given a tiny real part, likely so later
                    // division does not see an exact zero.
                    if (tracePointIn3Bytes.b1.Equals(new DspConst.CMPLX()))
                    {
                        tracePointIn3Bytes.b1.real = 1e-20f;
                    }
                    
                    tracePointIn3Bytes.dc1 = 0;

                    tracePointIn3Bytes.dc2 = 0;
                    tracePointIn3Bytes.measurementDirection = 0;
                    byte[] byteMemory = RawSerializeEx(tracePointIn3Bytes);

                    forwardTraceStream.Write(byteMemory, 0, sizeof(DspConst.TRACE_PER_POINT));
                }
                
                // A message is closed at the header's stop index or at the sweep's last point, and
                // buffers are then reset.
                if ((packet.PointNumber == (measConfig.TotalNumberOfPoints - 1)) || (packet.PointNumber == myTraceDescriptor.TraceStopIndex))
                {
                    channelIndex = (MTEnum.ChannelEnum)packet.ChannelNumber;
                    numByteTracePoints = TraceMessageEnqueue(dir, ref forwardTraceStream);

                    ResetMeasurementData();
                }
            }
            if (channelIndex == (MTEnum.ChannelEnum)16)
            {
                tracePointsInByteFake = new byte[1][];
                tracePointsInByteFake[0] = null;
            }
            else
            {
                // The message just built is taken back off the queue and returned to the caller
                // for sending.
                tracePointsInByteFake = TraceMessageQueue.Dequeue();
            }
            return numByteTracePoints;
        }
    }
}
