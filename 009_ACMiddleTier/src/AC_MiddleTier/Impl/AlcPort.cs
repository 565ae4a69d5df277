/*
 * Keeps the ALC calibration state of each port. An AlcPort holds a status object for its low and
 * its high band, the band being performed, a power meter channel per band and preallocated
 * coefficient buffers. It raises events when the performed band or a band's meter channel is set.
 * AlcCalPortCollection creates one AlcPort for every port from Port1 up to a given maximum and
 * enumerates them in port order. Both classes are serializable, but the event fields are excluded.
 */
using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The ALC cal of one port: the status of its low and high band, the band being calibrated
    /// and the power meter channel each band reads.
    /// </summary>
    [Serializable]
    internal class AlcPort : IAlcPort
    {
        private readonly MTEnum.PortNumberEnum portNum;
        private readonly HardwareCalStatus lowBandCalInfo = new HardwareCalStatus();
        private readonly HardwareCalStatus highBandCalInfo = new HardwareCalStatus();
        /// <summary>
        /// The high band is the default band to perform, and every meter channel starts on channel
        /// A.
        /// </summary>
        private MTEnum.LowHighCalBand bandPerform = MTEnum.LowHighCalBand.HighBand;
        private MTEnum.PowerMeterChannel lowBandPowerMeterChannel = MTEnum.PowerMeterChannel.ChannelA;
        private MTEnum.PowerMeterChannel highBandPowerMeterChannel = MTEnum.PowerMeterChannel.ChannelA;

        /// <summary>
        /// field: puts NonSerialized on the compiler-generated delegate field, so subscribers are
        /// never written out and a deserialized port starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.LowHighCalBand>> BandPerformEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.PowerMeterChannel>> HighBandPowerMeterChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<MTEnum.PowerMeterChannel>> LowBandPowerMeterChangeEvent;

        public AlcPort(MTEnum.PortNumberEnum portNum)
        {
            this.portNum = portNum;
            // The 150G and 220G meter channels are plain auto-properties set to channel A here;
            // changing them raises no event.
            HighBand150GPowerMeterChannel = MTEnum.PowerMeterChannel.ChannelA;
            HighBand220GPowerMeterChannel = MTEnum.PowerMeterChannel.ChannelA;
        }

        public MTEnum.PortNumberEnum PortNum
        {
            get { return portNum; }
        }

        public MTEnum.LowHighCalBand BandPerform
        {
            get { return bandPerform; }
            // Only the assembly can set the band; the event fires on every set, even when the
            // value is unchanged.
            internal set
            {
                bandPerform = value;
                if (BandPerformEvent != null)
                {
                    BandPerformEvent(this, new OneParamEventArg<MTEnum.LowHighCalBand>(value));
                }
            }
        }

        public IHardwareCalStatus LowBandCalInfo
        {
            get { return lowBandCalInfo; }
        }

        public IHardwareCalStatus HighBandCalInfo
        {
            get { return highBandCalInfo; }
        }

        internal HardwareCalStatus BandCalInfo(MTEnum.LowHighCalBand band)
        {
            // Any value other than LowBand selects the high band status.
            return band == MTEnum.LowHighCalBand.LowBand ? lowBandCalInfo : highBandCalInfo;
        }

        internal MTEnum.PowerMeterChannel BandPowerMeterChannel(MTEnum.LowHighCalBand band)
        {
            return band == MTEnum.LowHighCalBand.LowBand ? lowBandPowerMeterChannel : highBandPowerMeterChannel;
        }

        public MTEnum.PowerMeterChannel LowBandPowerMeterChannel
        {
            get { return lowBandPowerMeterChannel; }
            set
            {
                // The event fires on every set, even when the channel is the same.
                lowBandPowerMeterChannel = value;
                if (LowBandPowerMeterChangeEvent != null)
                {
                    LowBandPowerMeterChangeEvent(this, new OneParamEventArg<MTEnum.PowerMeterChannel>(value));
                }
            }
        }

        public MTEnum.PowerMeterChannel HighBandPowerMeterChannel
        {
            get { return highBandPowerMeterChannel; }
            set
            {
                highBandPowerMeterChannel = value;
                if (HighBandPowerMeterChangeEvent != null)
                {
                    HighBandPowerMeterChangeEvent(this, new OneParamEventArg<MTEnum.PowerMeterChannel>(value));
                }
            }
        }

        public MTEnum.PowerMeterChannel HighBand150GPowerMeterChannel { get; set; }

        public MTEnum.PowerMeterChannel HighBand220GPowerMeterChannel { get; set; }

        /// <summary>
        /// The coefficients of the port's high and low band cal as loaded for the DSP (the action
        /// classes send them with LoadedAlcCal), like ModMMAlcPort.LoadedCal.
        /// </summary>
        internal RalleRa.DspConst.ALC_CAL_COEFFICIENTS HighBandLoadedCal { get; set; } = CreateLoadedCal();

        /// <summary>
        /// The initializer runs per instance and per property, so the high and low band each get
        /// their own buffers.
        /// </summary>
        internal RalleRa.DspConst.ALC_CAL_COEFFICIENTS LowBandLoadedCal { get; set; } = CreateLoadedCal();

        /// <summary>
        /// Preallocates every array so the coefficients always have their full sizes: two
        /// Shaper_Dac entries and ALC_TOTAL_BANDS band entries. Each band entry gets Pwr and Dac
        /// arrays of ALC_PWR_LVL_NUM_POINTS and Freq and LvlPwrOfst arrays of ALC_BAND_MAX_NUM_PTS.
        /// The loop writes through each array element in place.
        /// </summary>
        private static RalleRa.DspConst.ALC_CAL_COEFFICIENTS CreateLoadedCal()
        {
            RalleRa.DspConst.ALC_CAL_COEFFICIENTS cal = new RalleRa.DspConst.ALC_CAL_COEFFICIENTS();
            cal.time_stamp = new RalleRa.DspConst.TIME_STAMP_STRUCT();
            cal.Shaper_Dac = new uint[2];
            cal.Alc_Cal = new RalleRa.DspConst.ALC_CAL_DATA[RalleRa.DspConst.ALC_TOTAL_BANDS];
            for (int i = 0; i < cal.Alc_Cal.Length; i++)
            {
                cal.Alc_Cal[i].Pwr = new float[RalleRa.DspConst.ALC_PWR_LVL_NUM_POINTS];
                cal.Alc_Cal[i].Dac = new uint[RalleRa.DspConst.ALC_PWR_LVL_NUM_POINTS];
                cal.Alc_Cal[i].Freq = new double[RalleRa.DspConst.ALC_BAND_MAX_NUM_PTS];
                cal.Alc_Cal[i].LvlPwrOfst = new float[RalleRa.DspConst.ALC_BAND_MAX_NUM_PTS];
            }
            return cal;
        }
    }

    /// <summary>
    /// The ALC cals of the ports, Port1 up to the last port the cal covers.
    /// </summary>
    [Serializable]
    internal class AlcCalPortCollection : IAlcCalPortCollection
    {
        /// <summary>
        /// SortedDictionary keeps ports ordered by enum value, so enumeration and Values always run
        /// from Port1 upward.
        /// </summary>
        private readonly SortedDictionary<MTEnum.PortNumberEnum, IAlcPort> ports = new SortedDictionary<MTEnum.PortNumberEnum, IAlcPort>();

        public AlcCalPortCollection(MTEnum.PortNumberEnum maxPort)
        {
            // Incrementing the enum steps its underlying value by one, so every integer value from
            // Port1 to maxPort gets a port; a maxPort below Port1 leaves the collection empty.
            for (MTEnum.PortNumberEnum port = MTEnum.PortNumberEnum.Port1; port <= maxPort; port++)
            {
                ports.Add(port, new AlcPort(port));
            }
        }

        public IAlcPort this[MTEnum.PortNumberEnum key]
        {
            get
            {
                IAlcPort port;
                // TryGetValue leaves port null for a key that was never added, so the indexer
                // returns null instead of throwing.
                ports.TryGetValue(key, out port);
                return port;
            }
        }

        public IEnumerator<IAlcPort> GetEnumerator()
        {
            return ports.Values.GetEnumerator();
        }

        public int Count
        {
            get { return ports.Count; }
        }
    }
}
