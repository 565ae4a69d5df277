namespace AC_Ham
{
    using AC_IntCommonInterfaces;
    using RalleRa;
    using System;
    using System.Runtime.InteropServices;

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

        /// <summary>
        /// The simulated channel: no board behind it, so it has no configuration, execution or
        /// query interface of its own.
        /// </summary>
        public DspChannel(DspConst.CHANNEL_TYPE channelNumber, IDif dif)
            : this(channelNumber, null, null, null, dif)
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
        /// channel's trace data (one message per measured port); the instrument's DIF is started.
        /// </summary>
        public void StartSweep()
        {
            DifTestClass simulated = dif as DifTestClass;
            if (simulated != null)
            {
                sweepCount++;
                simulated.SimulateSweep(channelNumber, (uint)startIndex, (uint)stopIndex, (uint)sweepCount);
            }
            else if (dif != null)
            {
                dif.Start();
            }
        }

        public void StopSweep()
        {
            if (dif != null && !(dif is DifTestClass))
            {
                dif.Stop();
            }
        }
    }
}
