namespace AC_Ham
{
    using AC_IntCommonInterfaces;
    using RalleRa;
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// One DSP measurement channel, as the family factories and channel collections build it: on
    /// the instrument it carries that family's DspConfig, DspExec and DspQuery over the board's
    /// data filter; in simulation it carries the DIF's simulated instrument, which a started sweep
    /// asks for the channel's trace data.
    /// </summary>
    public class DspChannel : IDspChannel
    {
        private DspConst.CHANNEL_TYPE channelNumber;
        private IDspConfig config;
        private IDspExec execute;
        private IDspQuery query;
        private IDif dif;
        private int numPoints;
        private int startIndex;
        private int stopIndex;
        private int sweepCount;
        private DspConst.APP_STATE measurementType;
        private Timer sweepTimer;
        private bool stopped;

        /// <summary>
        /// The simulated channel's DSP: like the board, it sweeps on by itself until held; a
        /// single-sweep hold lets one more sweep run first. Its other calls take no effect.
        /// </summary>
        private class SimulatedExec : Mobius_USB_Interface_KittyHawk.MockDSPExec, IDspExec
        {
            /// <summary>The sweeps still to run before the hold: -1 sweeping on, 0 held.</summary>
            public int SweepsLeft = -1;

            public new void Hold(DspConst.HOLD_FUNCTION value)
            {
                SweepsLeft = value == DspConst.HOLD_FUNCTION.SINGLE_AND_HOLD_PER_DISP_CHAN || value == DspConst.HOLD_FUNCTION.SINGLE_AND_HOLD_ALL_DISP_CHAN ? 1 : 0;
            }

            public new void UnHold(DspConst.UNHOLD_FUNCTION value)
            {
                SweepsLeft = -1;
            }
        }

        /// <summary>
        /// The simulated channel: no board behind it, so its configuration and execution calls go
        /// to the project's no-hardware implementations (which accept every call without effect,
        /// but hold and unhold, which its own DSP keeps), and it has no query interface.
        /// </summary>
        public DspChannel(DspConst.CHANNEL_TYPE channelNumber, IDif dif)
            : this(channelNumber, Mobius_USB_Interface_KittyHawk.MockDspConfig.Instance, new SimulatedExec(), null, dif)
        {
        }

        public DspChannel(DspConst.CHANNEL_TYPE channelNumber, IDspConfig config, IDspExec execute, IDspQuery query, IDif dif)
        {
            this.channelNumber = channelNumber;
            this.config = config;
            this.execute = execute;
            this.query = query;
            this.dif = dif;
        }

        public IDspQuery Query { get { return query; } }
        public IDspConfig Config { get { return config; } }
        public IDspExec Execute { get { return execute; } }
        public DspConst.CHANNEL_TYPE ChannelNumber { get { return channelNumber; } }

        /// <summary>
        /// Setting the point count makes the sweep cover all points (0 to NumPoints - 1).
        /// </summary>
        public int NumPoints
        {
            get { return numPoints; }
            set
            {
                numPoints = value;
                startIndex = 0;
                stopIndex = value - 1;
            }
        }

        public int StartIndex { get { return startIndex; } set { startIndex = value; } }
        public int StopIndex { get { return stopIndex; } set { stopIndex = value; } }
        public int SweepCount { get { return sweepCount; } set { sweepCount = value; } }
        public DspConst.APP_STATE MeasurementType { get { return measurementType; } set { measurementType = value; } }

        public void SetFrequencyList(double[] frequencyList)
        {
            NumPoints = frequencyList.Length;
        }

        /// <summary>
        /// The byte stream is a serialized MEAS_CONFIG, handed on to the channel's configuration.
        /// </summary>
        public void SetMeasurementConfig(byte[] byteStreamMsConfig)
        {
            int size = Marshal.SizeOf(typeof(DspConst.MEAS_CONFIG));
            if (byteStreamMsConfig == null || byteStreamMsConfig.Length < size)
            {
                throw new ArgumentException("Measurement configuration too short", "byteStreamMsConfig");
            }
            GCHandle handle = GCHandle.Alloc(byteStreamMsConfig, GCHandleType.Pinned);
            try
            {
                DspConst.MEAS_CONFIG measConfig = (DspConst.MEAS_CONFIG)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DspConst.MEAS_CONFIG));
                if (config != null)
                {
                    config.ChannelMeasurement(measConfig);
                }
            }
            finally
            {
                handle.Free();
            }
        }

        /// <summary>
        /// Starts the channel's next sweep. The simulated instrument answers at once with the
        /// channel's trace data (one message per measured port) and, as the board does, sweeps
        /// on by itself until held or stopped; the instrument's DIF is started.
        /// </summary>
        public void StartSweep()
        {
            if (dif is DifTestClass)
            {
                stopped = false;
                SimulateSweep(null);
                if (sweepTimer == null)
                {
                    sweepTimer = new Timer(SimulateSweep, null, 250, Timeout.Infinite);
                }
            }
            else if (dif != null)
            {
                dif.Start();
            }
        }

        private void SimulateSweep(object state)
        {
            SimulatedExec simulatedExec = execute as SimulatedExec;
            lock (dif)
            {
                if (!stopped && (simulatedExec == null || simulatedExec.SweepsLeft != 0))
                {
                    if (simulatedExec != null && simulatedExec.SweepsLeft > 0)
                    {
                        simulatedExec.SweepsLeft--;
                    }
                    sweepCount++;
                    ((DifTestClass)dif).SimulateSweep(channelNumber, (uint)startIndex, (uint)stopIndex, (uint)sweepCount);
                }
            }
            // The next sweep is timed from the end of this one, so sweeps never pile up behind a slow one.
            if (sweepTimer != null)
            {
                sweepTimer.Change(250, Timeout.Infinite);
            }
        }

        public void StopSweep()
        {
            if (dif is DifTestClass)
            {
                stopped = true;
            }
            else if (dif != null)
            {
                dif.Stop();
            }
        }
    }
}
