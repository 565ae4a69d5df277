/*
 * Turns sweep settings into per-point hardware register images for two internal sources, a local
 * oscillator synthesizer and an IF chain. A compute call first derives each synthesizer's
 * frequency list from the sweep or CW frequency. Where ALC calibration data applies, lookups then
 * fill AlcDACValues per port and point. Each point then gets a COMPUTE_SETTING_STRUCT from
 * SetupBand and SetSrcConfiguration, and the whole array is copied byte for byte into DataBuffer.
 * Tuning keeps per-synthesizer history between consecutive points, so every list must start at
 * point 0, and AlcBandList must be filled first because every band lookup indexes it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using RalleRa;
using AC_MiddleTierPublic;
namespace Mobius_USB_Interface
{
    #region Definitions and Declarations

    /// <summary>
    /// Represents the hardware configuration structure.
    /// </summary>
    public class HardwareConfiguration : IDisposable
    {
        #region Structures and Enums

        /// <summary>
        /// Per-point frequencies in Hz for source 1, source 2 and the receiver path.
        /// DecodeFreqListAccordingToMultipleSrcEquation fills them and SetSrcConfiguration reads
        /// them by point index, so each Freq array must hold at least as many entries as the list
        /// being built.
        /// </summary>
        RalleRa.DspConst.FREQ_LIST dataFreqSrc1;
        RalleRa.DspConst.FREQ_LIST dataFreqSrc2;
        RalleRa.DspConst.FREQ_LIST dataFreqLO;

        /// <summary>
        /// Structure holding frequency and DAC values.
        /// </summary>
        public struct FREQ_DAC
        {
            /// <summary>
            /// The frequency.
            /// </summary>
            public double Frequency;
            /// <summary>
            /// The power.
            /// </summary>
            public Single Power;
            /// <summary>
            /// The dac.
            /// </summary>
            public long Dac;
        }

        public enum ALCCalPort : byte
        {
            Port1 = 0,
            Port2 = 1,
            Both = 2,
            Unknown = 3
        }

        /// <summary>
        /// One row of a calibration table. The lookups read either frequency or power as the x
        /// value and return powerOffset. Rows are split by port (0 versus any other value) and, in
        /// SetDACValue and ChangePower, by the band index that FindCorrespondingBand returns.
        /// Within one port and band, rows must ascend in whichever x value the lookup uses, because
        /// the search is binary.
        /// </summary>
        public struct FREQ_POWER_POWEROFFSET
        {
            public double frequency;
            public Single powerOffset;
            public Single power;
            public Single targetpower;
            public Int32 band;
            public Int32 port;
        }

        /// <summary>
        /// One row of an ALC power-to-DAC table. FindDACValuePerPower interpolates dac over power
        /// after the callers have selected the rows of one port and band. Within that selection,
        /// powers are expected in ascending order for the binary search.
        /// </summary>
        public struct POWER_DAC
        {
            public Single power;
            public Int64 dac;
            public Int32 band;
            public Int32 port;
        }

        /// <summary>
        /// All settings for one sweep point: the IF chain, the microwave bits and five synthesizers
        /// (forward and reverse for each source, plus the LO). Arrays of this struct are copied
        /// byte for byte into DataBuffer, so the field order here fixes the buffer layout.
        /// </summary>
        public struct COMPUTE_SETTING_STRUCT
        {
            /// <summary>
            /// The point num.
            /// </summary>
            public uint PointNum;
            /// <summary>
            /// The uW settings.
            /// </summary>
            public uW_SETTING_STRUCT uWSettings;
            /// <summary>
            /// The synth src1_ frwd.
            /// </summary>
            public SYNTH_SETTING_STRUCT Synth_Src1_Frwd;
            /// <summary>
            /// The synth src1_ rvrs.
            /// </summary>
            public SYNTH_SETTING_STRUCT Synth_Src1_Rvrs;
            /// <summary>
            /// The synth src2_ frwd.
            /// </summary>
            public SYNTH_SETTING_STRUCT Synth_Src2_Frwd;
            /// <summary>
            /// The synth src2_ rvrs.
            /// </summary>
            public SYNTH_SETTING_STRUCT Synth_Src2_Rvrs;
            /// <summary>
            /// The synth LO.
            /// </summary>
            public SYNTH_SETTING_STRUCT Synth_LO;
            /// <summary>
            /// The if_ chain.
            /// </summary>
            public IF_SETTING_STRUCT IF_Chain;
        }

        /// <summary>
        /// Enum for uW_BITS.
        /// </summary>
        [Flags]
        public enum uW_BITS_ENUM : ushort
        {
            /// <summary>
            /// These flags use only bits 0 to 12. SetupBand ORs a three-bit delay field into bits
            /// 13 to 15 (mask 0xE000), so any new flag must stay below 0x2000 or it will mix with
            /// that delay.
            /// </summary>
            PIN = 0x0001,
            SAMPLER_EN = 0x0002,
            UWSRC_EN = 0x0004,
            X4 = 0x0008,
            X2 = 0x0010,
            LOW = 0x0020,
            MID = 0x0040,
            HIGH = 0x0080,
            F_nR = 0x0100,
            BAND_SEL = 0x0200,
            REG_EN = 0x0400,
            EN_5V0A = 0x0800,
            SRC = 0x1000
        }

        /// <summary>
        /// Struct UW_SETTING_STRUCT
        /// </summary>
        public struct uW_SETTING_STRUCT
        {
            /// <summary>
            /// The uW bits.
            /// </summary>
            public ushort uWBits;
            /// <summary>
            /// The uW LVL DAC.
            /// </summary>
            public ushort uWLvlDAC;
        }

        /// <summary>
        /// Enum for SrcBoardRevisionType.
        /// </summary>
        public enum SrcBoardRevisonType : byte
        {
            /// <summary>
            /// NewPhaseDetectorFreq selects the 16 and 32 PLL ratios and the Rev3 clock table. Any
            /// other value, Unassigned included, selects the 32 and 64 ratios and the Rev2 table.
            /// </summary>
            NewPhaseDetectorFreq = 0x00,
            OldPhaseDetectorFreq = 0x01,
            Unassigned = 0x02
        }

        /// <summary>
        /// Enum for SrcActiveInactive.
        /// </summary>
        public enum SrcActiveInactive : byte
        {
            /// <summary>
            /// Passed to SRC_DDSCalcFTW and SetSrcOutSignals. InActive puts a synthesizer on fixed
            /// PLL frequency pairs and band number 5. Active tunes it to its own frequency.
            /// </summary>
            Active = 0x00,
            InActive = 0x01
        }

        /// <summary>
        /// Struct SYNTH_SETTING_STRUCT
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SYNTH_SETTING_STRUCT
        {
            /// <summary>
            /// The freq.
            /// </summary>
            public ulong freq;
            /// <summary>
            /// The PWR.
            /// </summary>
            public short Pwr;
            /// <summary>
            /// The clock divide-by-8 switch.
            /// </summary>
            public byte Clock_Div8_SW;
            /// <summary>
            /// The DDS clock switch.
            /// </summary>
            public byte CLock_DDS_SW;
            /// <summary>
            /// The alc dac.
            /// </summary>
            public ushort AlcDac;
            /// <summary>
            /// The SC_BAN d_ NU.
            /// </summary>
            public byte SC_BAND_NUM;
            /// <summary>
            /// The ALC_ mode.
            /// </summary>
            public byte ALC_Mode;
            /// <summary>
            /// The DDS FTW.
            /// </summary>
            public ulong DDS_FTW;
            /// <summary>
            /// The PL l_ ref.
            /// </summary>
            public byte PLL_Ref;
            /// <summary>
            /// The PL L2_ P lL1_ loo p_ gain.
            /// </summary>
            public byte PLL2_PLL1_Loop_Gain;
            /// <summary>
            /// The band dly.
            /// </summary>
            public byte BandDly;
            /// <summary>
            /// The reserved1.
            /// </summary>
            public byte reserved1;
            /// <summary>
            /// The SC_ sw.
            /// </summary>
            public uint SC_SW;
        }

        /// <summary>
        /// Struct IF_SETTING_STRUCT
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 24)]
        public struct IF_SETTING_STRUCT
        {
            /// <summary>
            /// The if_ DD s_ adc.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 8)]
            public IF_DDS_STRUCT IF_DDS_ADC;
            /// <summary>
            /// The if_ DD s_ cal.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 8)]
            public IF_DDS_STRUCT IF_DDS_CAL;
            /// <summary>
            /// The if_ band num.
            /// </summary>
            public byte IF_BAND_NUM;
            /// <summary>
            /// The reserved1.
            /// </summary>
            public byte Reserved1;
            /// <summary>
            /// The reserved2.
            /// </summary>
            public ushort Reserved2;
            /// <summary>
            /// The reserved3.
            /// </summary>
            public uint Reserved3;
        }

        /// <summary>
        /// Struct IF_DDS_STRUCT
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IF_DDS_STRUCT
        {
            /// <summary>
            /// The DDS FTW.
            /// </summary>
            public uint DDS_FTW;
            /// <summary>
            /// The DDS pow.
            /// </summary>
            public ushort DDS_POW;
            /// <summary>
            /// The reserved1.
            /// </summary>
            public ushort Reserved1;
        }

        /// <summary>
        /// Band Information Structure.
        /// </summary>
        public struct BAND_INFO_STRUCT
        {
            /// <summary>
            /// The band number.
            /// </summary>
            public int BandNumber;
            /// <summary>
            /// The ban d_ stop.
            /// </summary>
            public ulong BandStop;
            /// <summary>
            /// The u W_ bits.
            /// </summary>
            public ushort uWBits;
            /// <summary>
            /// The u W_ LV l_ ad c_ high.
            /// </summary>
            public ushort uWLvlDACHigh;
            /// <summary>
            /// The SR c_ LV l_ da c_ high.
            /// </summary>
            public ushort SrcLvlDACHigh;
            /// <summary>
            /// The u W_ LV l_ ad c_ low.
            /// </summary>
            public ushort uWLvlDACLow;
            /// <summary>
            /// The SR c_ LV l_ da c_ low.
            /// </summary>
            public ushort SrcLvlDACLow;
            /// <summary>
            /// The R f_ multiplier.
            /// </summary>
            public int RFMultiplier;
            /// <summary>
            /// The l o_ multiplier.
            /// </summary>
            public int LOMultiplier;
            /// <summary>
            /// The delay.
            /// </summary>
            public ushort Delay;
            /// <summary>
            /// The step sizes.
            /// </summary>
            public List<ulong> StepSizes;
            /// <summary>
            /// The step size delays.
            /// </summary>
            public List<ushort> StepSizeDelays;

            /// <summary>
            /// Stores each argument in the field of the same name. The two lists are kept as the
            /// caller's instances. SetupBand reads StepSizes[0], so StepSizes needs at least one
            /// entry, and StepSizeDelays needs an entry for every StepSizes index except the last.
            /// </summary>
            public BAND_INFO_STRUCT(int BandNumber, ulong BandStop, ushort uWBits, ushort uWLvlDACHigh, ushort SrcLvlDACHigh, ushort uWLvlDACLow, ushort SrcLvlDACLow, int RFMultiplier, int LOMultiplier, ushort Delay, List<ulong> StepSizes, List<ushort> StepSizeDelays)
            {
                this.BandNumber = BandNumber;
                this.BandStop = BandStop;
                this.uWBits = uWBits;
                this.uWLvlDACHigh = uWLvlDACHigh;
                this.SrcLvlDACHigh = SrcLvlDACHigh;
                this.uWLvlDACLow = uWLvlDACLow;
                this.SrcLvlDACLow = SrcLvlDACLow;
                this.RFMultiplier = RFMultiplier;
                this.LOMultiplier = LOMultiplier;
                this.Delay = Delay;
                this.StepSizes = StepSizes;
                this.StepSizeDelays = StepSizeDelays;
            }
        };

        #endregion Structures and Enums

        #region Member Variables

        private const int MAX_NUM_SPUR_FREQUENCIES = 165;
        public const ushort FORWARD_SWEEP = 1;
        public const ushort REVERSE_SWEEP = 2;
        public const ushort FORWARD_REVERSE_SWEEP = 3;
        private const int TRUE = -1;
        private const int FALSE = 0;
        private const byte HIGH = 1;
        private const byte LOW = 0;
        private const Single AD8370_VERNIER = 0.055744f;
        private const Single AD8370_PRE_GAIN = 6.079458f;
        /// <summary>
        /// 2^48 scales the 48-bit synthesizer DDS tuning word, 2^32 the IF DDS tuning word and 2^14
        /// the IF DDS phase word.
        /// </summary>
        private const UInt64 POWER_OF_TWO_48 = 0x1000000000000;
        private const UInt64 POWER_OF_TWO_32 = 0x100000000;
        private const ushort POWER_OF_TWO_14 = 0x4000;
        /// <summary>
        /// The two DDS reference clocks, in MHz, that GetDDSClockRev2 and GetDDSClockRev3 choose
        /// between. The synthesizer FTW divides by whichever one is chosen.
        /// </summary>
        private const ushort DDS_CLOCK_900_MHZ = 900;
        private const ushort DDS_CLOCK_1000_MHZ = 1000;
        /// <summary>
        /// IF DDS system clock in MHz, the divisor in IF_DDSCalcFTW.
        /// </summary>
        private const byte AD9913_SYS_CLK = 250;
        private const ushort CIRCLE_DEGREES = 360;
        /// <summary>
        /// GetIFFreq returns the nominal IF unless the point lies within 300 kHz of one of its
        /// listed frequencies, in which case it returns the alternate IF. The chosen IF offsets the
        /// LO above the receiver frequency and drives both IF DDS words.
        /// </summary>
        public const UInt64 NOMINAL_IF_FREQ = 9710000; //hz
        public const UInt64 ALTERNATED_IF_FREQ = 8990000; //hz

        /// <summary>
        /// 
        /// </summary>
        public List<FREQ_BANDS> AlcBandList
        {
            // Band edges for FindCorrespondingBand. Entry i covers frequencies above entry i-1's
            // Frequency up to its own, so the entries must ascend. Entry 0 also supplies the DAC
            // clamp limits used by FindDACValuePerPower.
            get { return m_AlcBandList; }
            set { m_AlcBandList = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public List<FREQ_DAC> LOFreqAndDACTable
        {
            // LO ALC calibration points. They must ascend in Frequency, and FindDACValuePerFreq
            // needs at least two. While the list is empty, every caller uses the fixed LO DAC
            // 0xD000 or a passed DAC instead.
            get { return m_LOFreqAndDACTable; }
            set { m_LOFreqAndDACTable = value; }
        }

        /// <summary>
        /// Structure holding the ALC DAC limits.
        /// </summary>
        public struct ALC_DAC_LIMIT
        {
            /// <summary>
            /// The min.
            /// </summary>
            public Int64 Min;

            /// <summary>
            /// The max.
            /// </summary>
            public Int64 Max;
        }

        /// <summary>
        /// Defines the Frequency Bands
        /// </summary>
        public struct FREQ_BANDS
        {
            /// <summary>
            /// The frequency.
            /// </summary>
            public double Frequency;
            /// <summary>
            /// The ALC mode.
            /// </summary>
            public AlcMode ALCMode;

            /// <summary>
            /// Clamp range for ALC DAC values. Only AlcBandList[0]'s limits are read, by
            /// FindDACValuePerPower when it extrapolates beyond its table.
            /// </summary>
            public ALC_DAC_LIMIT AlcDacLimit;
        }

        /// <summary>
        /// Enum for when AlcMode is on.
        /// </summary>
        public enum AlcMode
        {
            /// <summary>
            /// SetSrcOutSignals writes this numeric value into SYNTH_SETTING_STRUCT.ALC_Mode.
            /// Callers write 1, the FixedGain value, directly for inactive synthesizers, for the LO
            /// and for all sources under TSFixedGain.
            /// </summary>
            ClosedLoop = 0,
            FixedGain = 1,
            None = 2
        }

        /// <summary>
        /// Structure holding the ALC Setting Band values
        /// </summary>
        public struct ALC_BAND_SETTING_STRUCT
        {
            /// <summary>
            /// The frequency.
            /// </summary>
            public List<double> Frequency;
            /// <summary>
            /// The band end.
            /// </summary>
            public double BandEnd;
            /// <summary>
            /// The center frequency.
            /// </summary>
            public double CenterFrequency;
            /// <summary>
            /// The ALC mode.
            /// </summary>
            public AlcMode ALCMode;
            /// <summary>
            /// The DA c_ start.
            /// </summary>
            public Int64 DACStart;
            /// <summary>
            /// The DA c_ stop.
            /// </summary>
            public Int64 DACStop;
            /// <summary>
            /// The DA c_ step.
            /// </summary>
            public Int64 DACStep;
        }

        /// <summary>
        /// Structure holding the LO time and temperature information.
        /// </summary>
        public struct LO_TIME_TEMP_INFO
        {
            /// <summary>
            /// The temperature sensor.
            /// </summary>
            public Single TemperatureSensor;

            /// <summary>
            /// The time stamp.
            /// </summary>
            public TIME_STAMP_STRUCT TimeStamp;
        }

        /// <summary>
        /// Structure holding the ALC time and temperature information.
        /// </summary>
        public struct ALC_TIME_TEMP_INFO
        {
            /// <summary>
            /// The temperature sensor.
            /// </summary>
            public Single TemperatureSensor;

            /// <summary>
            /// The time stamp.
            /// </summary>
            public TIME_STAMP_STRUCT TimeStamp;
        }

        /// <summary>
        /// Multipliers to Hz. All frequencies in this class are in Hz, so thresholds are formed as
        /// (ulong)FreqBands.X * (ulong)FreqUnits.MHZ.
        /// </summary>
        public enum FreqUnits : ulong
        {
            GHZ = 1000 * 1000 * 1000,
            MHZ = 1000 * 1000,
            KHZ = 1000,
            HZ = 1
        }

        internal enum FreqBands : ulong
        {
            /// <summary>
            /// Thresholds in MHz, scaled by FreqUnits.MHZ where used. FREQ_* names bound the source
            /// frequency ranges in SRC_DDSCalcFTW. PLL1_* and PLL2_* names are PLL output
            /// frequencies and gain-band edges. Several names share a value: PLL1_FREQ_START_FISRT
            /// and FREQ_START_SECOND are both 2500, so changing one does not move the other.
            /// </summary>
            FREQ_START_FIRST = 10, //hz
            FREQ_LO_START_FIRST = 400, // Mhz for LO synth
            FREQ_END_FIRST = 1900, //Mhz
            FREQ_START_SECOND = 2500,
            FREQ_START_SECOND_INACT = 2700,
            FREQ_END_SECOND = 3000, //Mhz
            FREQ_START_THIRD = 4000,
            FREQ_4050 = 4050,
            FREQ_END_THIRD = 6000, //Mhz
            FREQ_7100 = 7100,
            FREQ_END_THIRD_INACT = 7550,
            FREQ_8050 = 8050,
            FREQ_8150 = 8150,
            FREQ_MAX = 8600,
            PLL1_FREQ_START_FISRT = 2500, //Mhz
            PLL1_FREQ_START_SECOND = 3000,
            PLL1_FREQ_START_SECOND_INACT = 3100,
            PLL1_FREQ_START_THIRD = 3300,
            PLL1_FREQ_START_FOURTH = 3600,
            PLL1_FREQ_START_FIFTH = 3850,
            PLL2_FREQ_START_FIRST = 4000,
            PLL2_FREQ_START_SECOND = 4200,
            PLL2_FREQ_START_THIRD = 4400,
            PLL2_FREQ_START_FOURTH = 4800,
            PLL2_FREQ_START_FIFTH = 5600,
            PLL2_FREQ_START_SIXTH = 6000,
            PLL2_FREQ_START_SEVENTH = 7000,
            PLL2_FREQ_START_SEVENTH_INACT = 7200,
            PLL2_FREQ_START_EIGHTH = 7600,
            PLL2_FREQ_START_EIGHTH_INACT = 8000
        }

 
        /// <summary>
        /// ChangePower maps Port1 to calibration table port 0 and every other value, Both included,
        /// to port 1. It also finds the band from source 1's frequency only for Port1.
        /// </summary>
        public enum PortNumber
        {
            Port1 = 0,
            Port2 = 1,
            Port3 = 2,
            Port4 = 3,
            Both = 4,
            Unknown = 9999,
        }

        /// <summary>
        /// Selects which lookups run. ComputeFrequencyList acts only on the two FreqSweep values,
        /// and ComputePowerList only on the two PowerSweep values. The ALCCal values look up DACs
        /// straight from the requested powers. The PowerCal values first add a power-calibration
        /// offset to those powers.
        /// </summary>
        public enum PowerCalMode : byte
        {
            ALCCalFreqSweep = 0,
            ALCCalPowerSweep,
            PowerCalFreqSweep,
            PowerCalPowerSweep,
            None
        }


        /// <summary>
        /// Per-synthesizer history indexed by (int)IntSourceIdx, five slots each. It holds the
        /// previous PLL frequencies for inactive tuning, the previous PLL reference and divide-by-8
        /// settings for active tuning, and the running BandDly counter. Point 0 resets a slot and
        /// every later point compares against it, so points must be computed in ascending order.
        /// </summary>
        private ulong[] prev_l_ulPLL1Freq = new ulong[5];
        private ulong[] prev_l_ulPLL2Freq = new ulong[5];
        private byte[] prev_pll_ref = new byte[5];
        private byte[] prev_div_8 = new byte[5];
        /// <summary>
        /// DlyCnt is a byte, so the BandDly counter wraps to 0 after 255 setting changes within one
        /// list.
        /// </summary>
        private byte[] DlyCnt = new byte[5];
        List<FREQ_BANDS> m_AlcBandList = new List<FREQ_BANDS>();
        List<FREQ_DAC> m_LOFreqAndDACTable = new List<FREQ_DAC>();
        /// <summary>
        /// Selects DEVICE_ONE or DEVICE_TWO behaviour: the 4-port source offsets, the
        /// power-calibration dictionary keys and the segment power slots.
        /// </summary>
        Device m_CurrentDevice = Device.Unassigned;
        /// <summary>
        /// Cache for FindCorrespondingBand. It is checked first, so consecutive points in the same
        /// band skip the linear scan. -1 means nothing is cached yet.
        /// </summary>
        private int PreviousBand = -1;
        /// <summary>
        /// Band table walked by SetupBand. While it is empty, SetupBand changes no settings and
        /// returns multipliers of 1.
        /// </summary>
        List<BAND_INFO_STRUCT> m_BandInfoList = new List<BAND_INFO_STRUCT>();

        /// <summary>
        /// SetupBand history. LastBandNumber holds the previous point's band, so the band delay is
        /// added only on a change, and both list builders reset it to -1 so the first point always
        /// gets that delay. LastOutputFreq holds the previous point's frequency for the step delay;
        /// it starts at -1 and is never reset.
        /// </summary>
        int LastBandNumber = -1;
        double LastOutputFreq = -1;
        /// <summary>
        /// Point count of the current list and the byte size of its image. NumberOfBytesInList
        /// reports the size, which every builder recomputes as points times
        /// sizeof(COMPUTE_SETTING_STRUCT).
        /// </summary>
        int NumFreqListPoints = 0;
        int NumDataBufferBytes = 0;
        /// <summary>
        /// Set only by the first ComputeFrequencyList overload. When true,
        /// FindOffsetFromPowerCalTable and SetDACValue take per-point powers from
        /// segmentedSweepConfig.
        /// </summary>
        bool isSegmentedSweep;

        /// <summary>
        /// SegmentPts lists each segment's point count and ends at the first -1 or at the array
        /// end. SegmentParam[i].Int_SegPwr holds per-port powers: slots 0 and 1 for DEVICE_ONE,
        /// slots 2 and 3 for DEVICE_TWO.
        /// </summary>
        public RalleRa.DspConst.SEGMENT_SWEEP_CONFIG SegmentedSweepConfiguration
        {
            get
            {
                return segmentedSweepConfig;
            }
            set
            {
                segmentedSweepConfig = value;
            }
        }
        RalleRa.DspConst.SEGMENT_SWEEP_CONFIG segmentedSweepConfig;

        /// <summary>
        /// Board revision captured at construction. It selects the DDS ranges, the PLL ratios and
        /// the clock table in every tuning call.
        /// </summary>
        SrcBoardRevisonType srcRev;
        SrcActiveInactive Src1ActInactive;
        SrcActiveInactive Src2ActInactive;

        /// <summary>
        /// ALC DAC per port (0 or 1) and point. FindDACValuePerPower fills it during calibration
        /// lookups, and the list builders read it unless TSFixedGain is set. Its length is fixed by
        /// the constructor's NumberOfPoints and never changes afterwards.
        /// </summary>
        long[][] AlcDACValues; // port, frequency

        /// <summary>
        /// List of computed hardware settings, one per point.
        /// </summary>
        public COMPUTE_SETTING_STRUCT[] FrequencyList;
        /// <summary>
        /// The data buffer.
        /// </summary>
        public byte[] DataBuffer;

        /// <summary>
        /// Chooses the 6-port or 4-port branches in the IF DDS and source placement code. In the
        /// path without a source status, any other mode leaves the ADC DDS word and the source
        /// frequencies at zero.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.VNAOperationMode _VNAOperationMode;
        public AC_MiddleTierPublic.MTEnum.VNAOperationMode VNAOperationMode { get {return _VNAOperationMode;} 
            set 
            { 
                _VNAOperationMode = value; 
            } 
        }

        bool _is4p;
        public bool Is4p { get { return _is4p; } set { _is4p = value; } }
        #endregion Structures and Enums

        #region Constructors

        /// <summary>
        /// The HardwareConfiguration Constructor.
        /// Initialize member varibles.
        ///</summary>
        /// <param name="NumberOfPoints"></param>
        /// <param name="Rev"></param>
        public unsafe HardwareConfiguration(Device deviceIdx, uint NumberOfPoints, SrcBoardRevisonType Rev, AC_MiddleTierPublic.MTEnum.VNAOperationMode vnaOperationMode, bool is4p)
        {
            // Sizes every per-point array to NumberOfPoints: two AlcDACValues rows and the three
            // frequency lists. AlcDACValues is never resized later, so point counts passed to
            // later calls must not exceed this value. Both sources start InActive and segmented
            // handling starts off.
            NumFreqListPoints = 0;
            NumFreqListPoints = (int)NumberOfPoints;
            srcRev = Rev;

            Src1ActInactive = SrcActiveInactive.InActive;
            Src2ActInactive = SrcActiveInactive.InActive;
            isSegmentedSweep = false;
            AlcDACValues = new long[2][];
            AlcDACValues[0] = new long[NumFreqListPoints];
            AlcDACValues[1] = new long[NumFreqListPoints];
            dataFreqSrc1.Freq = new double[NumberOfPoints];
            dataFreqSrc2.Freq = new double[NumberOfPoints];
            dataFreqLO.Freq = new double[NumberOfPoints];
            // sizeof on this struct needs the unsafe context declared on the constructor. The
            // product is the byte size of the whole image.
            NumDataBufferBytes = NumFreqListPoints * sizeof(COMPUTE_SETTING_STRUCT);
            m_CurrentDevice = deviceIdx;
            VNAOperationMode = vnaOperationMode;
            Is4p = is4p;
        }

        /// <summary>
        /// The HardwareConfiguration Constructor.
        /// Initialize member varibles.
        ///</summary>
        /// <param name="NumberOfPoints"></param>
        /// <param name="a_LOFreqAndDACTable"></param>
        /// <param name="Rev"></param>
        public unsafe HardwareConfiguration(Device deviceIdx, uint NumberOfPoints, List<FREQ_DAC> a_LOFreqAndDACTable, SrcBoardRevisonType Rev, AC_MiddleTierPublic.MTEnum.VNAOperationMode vnaOperationMode, bool is4p)
        {
            // Same sizing as the first constructor, but also installs the LO frequency-to-DAC
            // table, so the LO DAC is interpolated instead of fixed at 0xD000 whenever that table
            // has entries. The source activity fields and isSegmentedSweep keep their default
            // values here.
            NumFreqListPoints = 0;
            LOFreqAndDACTable = a_LOFreqAndDACTable;
            srcRev = Rev;
            NumFreqListPoints = (int)NumberOfPoints;
            AlcDACValues = new long[2][];
            AlcDACValues[0] = new long[NumFreqListPoints];
            AlcDACValues[1] = new long[NumFreqListPoints];
            dataFreqSrc1.Freq = new double[NumberOfPoints];
            dataFreqSrc2.Freq = new double[NumberOfPoints];
            dataFreqLO.Freq = new double[NumberOfPoints];

            NumDataBufferBytes = NumFreqListPoints * sizeof(COMPUTE_SETTING_STRUCT);

            m_CurrentDevice = deviceIdx;
            VNAOperationMode = vnaOperationMode;
            Is4p = is4p;
        }
        #endregion

        #region member functions
        /// <summary>
        /// Number of bytes in list.
        /// </summary>
        /// <returns>System.Int32.</returns>
        public int NumberOfBytesInList()
        {
            // Matches the list last built. After ChangePowerBasedOnDAC it is the size of a single
            // point.
            return NumDataBufferBytes;
        }

        /// <summary>
        /// LOs the DDS calculate FTW.
        /// </summary>
        /// <param name="a_tSource">The a_t source.</param>
        private void LO_DDSCalcFTW(ref SYNTH_SETTING_STRUCT a_tSource, int PntNum, IntSourceIdx Idx)
        {
            // Tunes through PLL1 and PLL2. A DDS range is chosen from frequency and board
            // revision; PLL1 runs at range×16 MHz (×32 on older boards), PLL2 at target plus PLL1,
            // and the DDS output is PLL2/32 (/64). Example, new board at 1 GHz: range 225, PLL1
            // 3600 MHz, PLL2 4600 MHz, output 143.75 MHz, 900 MHz clock, FTW about 4.4958e13, PLL1
            // gain bit 0x04, PLL2 gain bit 0x20.
            UInt64 pll1Freq, PLL2Freq;

            a_tSource.PLL_Ref = 0;
            Single DDS_Range = 0.0f;
            // At 1.9 GHz the divide-by-8 switch turns on and the larger range applies. Below it
            // the switch is off and the smaller range is used.
            if (a_tSource.freq < 1900000000)
            {
                a_tSource.Clock_Div8_SW = 0;
                if (srcRev == SrcBoardRevisonType.NewPhaseDetectorFreq)
                {
                    DDS_Range = 225.0f;
                }
                else
                {
                    DDS_Range = 112.5f;
                }
            }
            else
            {
                a_tSource.Clock_Div8_SW = 1;
                if (srcRev == SrcBoardRevisonType.NewPhaseDetectorFreq)
                {
                    DDS_Range = 250.0f;
                }
                else
                {
                    DDS_Range = 125.0f;
                }

            }


            UInt16 usr2DDSClock;
            double dOutDDSClockMHz;
            if (srcRev == SrcBoardRevisonType.NewPhaseDetectorFreq)
            {
                // The float product gives whole MHz here: 225×16 = 3600 and 250×16 = 4000.
                pll1Freq = (UInt64)((Single)(DDS_Range * 16)) * (ulong)FreqUnits.MHZ;
                PLL2Freq = a_tSource.freq + pll1Freq;
                dOutDDSClockMHz = (double)((double)PLL2Freq / 32);
                usr2DDSClock = GetDDSClockRev3(dOutDDSClockMHz / (Single)FreqUnits.MHZ, ref a_tSource);
            }
            else
            {
                pll1Freq = (UInt64)((Single)(DDS_Range * 32)) * (ulong)FreqUnits.MHZ;
                PLL2Freq = a_tSource.freq + pll1Freq;
                dOutDDSClockMHz = (double)((double)PLL2Freq / 64);
                usr2DDSClock = GetDDSClockRev2(dOutDDSClockMHz / (Single)FreqUnits.MHZ, ref a_tSource);
            }
            // FTW = output / clock × 2^48. The output is divided by 1e6 so it matches the clock in
            // MHz. When the clock table returns 1, the division is by 1 instead.
            a_tSource.DDS_FTW = (UInt64)(dOutDDSClockMHz * POWER_OF_TWO_48 / usr2DDSClock / (double)FreqUnits.MHZ);

            // Gain codes are ORed into PLL2_PLL1_Loop_Gain and never cleared, so the field must
            // start at zero. Freshly allocated FrequencyList entries do.
            SetPLL1Gain((Single)pll1Freq, ref a_tSource);
            SetPLL2Gain((Single)PLL2Freq, ref a_tSource);

            // BandDly counts how often divide-by-8 or the PLL reference changed since point 0 for
            // this synthesizer index. Example: divide-by-8 values 0, 0, 1, 1, 0 give BandDly 0, 0,
            // 1, 1, 2.
            if (PntNum == 0)
            {
                DlyCnt[(int)Idx] = 0;
                a_tSource.BandDly = DlyCnt[(int)Idx];
                prev_div_8[(int)Idx] = a_tSource.Clock_Div8_SW;
                prev_pll_ref[(int)Idx] = a_tSource.PLL_Ref;
            }
            else
            {
                if (prev_div_8[(int)Idx] != a_tSource.Clock_Div8_SW || prev_pll_ref[(int)Idx] != a_tSource.PLL_Ref)
                {
                    DlyCnt[(int)Idx]++;
                    a_tSource.BandDly = DlyCnt[(int)Idx];
                    prev_div_8[(int)Idx] = a_tSource.Clock_Div8_SW;
                    prev_pll_ref[(int)Idx] = a_tSource.PLL_Ref;
                }
                else
                    a_tSource.BandDly = DlyCnt[(int)Idx];
            }

        }


        /// <summary>
        /// IFS the DDS calculate FTW.
        /// </summary>
        /// <param name="a_fFreqInput">The a_f freq input.</param>
        /// <param name="a_fPhaseInput">The a_f phase input.</param>
        /// <param name="a_tSource">The a_t source.</param>
        private void IF_DDSCalcFTW(ulong a_fFreqInput, Single a_fPhaseInput, ref IF_DDS_STRUCT a_tSource)
        {
            // 32-bit FTW for the 250 MHz IF DDS: (frequency in MHz / 250) × 2^32, truncated.
            // Example: 9.71 MHz gives 0.03884 × 2^32 ≈ 166816529.
            a_tSource.DDS_FTW = (UInt32)(POWER_OF_TWO_32 * ((double)(a_fFreqInput / (double)FreqUnits.MHZ) / AD9913_SYS_CLK));
            // The phase is divided by 1e6 and by 360, then scaled by 2^14. Every call here passes
            // 0, so DDS_POW is always 0.
            a_tSource.DDS_POW = (UInt16)(POWER_OF_TWO_14 * ((double)(a_fPhaseInput / (double)FreqUnits.MHZ) / CIRCLE_DEGREES));
        }

        /// <summary>
        /// SRCs the DDS calculate FTW.
        /// </summary>
        /// <param name="a_tSource">The a_t source.</param>
        private void SRC_DDSCalcFTW(ref SYNTH_SETTING_STRUCT a_tSource, SrcActiveInactive ActInact, int PntNum, IntSourceIdx Idx, UInt64 a_ulIFFreq)
        {
            // Computes the DDS word, clock switch, PLL reference, divide-by-8 switch, loop gain
            // bits and BandDly for one synthesizer. Inactive ones get fixed PLL pairs chosen by
            // frequency. Active sources from 400 MHz to 2.5 GHz go through LO_DDSCalcFTW; all
            // other active cases work from frequency minus a_ulIFFreq. Only the LO receives a
            // nonzero IF, and its frequency is always receiver plus IF, so the ulong subtraction
            // stays non-negative.
            UInt64 pll1Freq, PLL2Freq;
            UInt16 usr2DDSClock;
            Single DDS_Range;

            double dOutDDSClockMHz;

            if (ActInact == SrcActiveInactive.InActive)
            {                
                // Inactive PLL1/PLL2 pairs by frequency: up to 2.7 GHz, 3100/7200 MHz. Up to 4.05
                // GHz, 2500/7200. Up to 6 GHz, 3100/8000 with divide-by-8. Up to 7.55 GHz,
                // 2500/8000 with divide-by-8. Above that, 2500/7200.
                if (a_tSource.freq <= (ulong)FreqBands.FREQ_START_SECOND_INACT*(ulong)FreqUnits.MHZ)
                {
                    a_tSource.Clock_Div8_SW = 0;
                    pll1Freq = (ulong)FreqBands.PLL1_FREQ_START_SECOND_INACT * (UInt64)FreqUnits.MHZ;
                    PLL2Freq = (ulong)FreqBands.PLL2_FREQ_START_SEVENTH_INACT * (UInt64)FreqUnits.MHZ;                    
                }
                else if (a_tSource.freq > (ulong)FreqBands.FREQ_START_SECOND_INACT * (ulong)FreqUnits.MHZ && a_tSource.freq <= (ulong)FreqBands.FREQ_START_THIRD * (ulong)FreqUnits.MHZ)
                {
                    a_tSource.Clock_Div8_SW = 0;
                    pll1Freq = (ulong)FreqBands.PLL1_FREQ_START_FISRT * (UInt64)FreqUnits.MHZ;
                    PLL2Freq = (ulong)FreqBands.PLL2_FREQ_START_SEVENTH_INACT * (UInt64)FreqUnits.MHZ;                   
                }
                else if (a_tSource.freq > (ulong)FreqBands.FREQ_START_THIRD * (ulong)FreqUnits.MHZ && a_tSource.freq <= (ulong)FreqBands.FREQ_4050 * (ulong)FreqUnits.MHZ)
                {
                    a_tSource.Clock_Div8_SW = 0;
                    pll1Freq = (ulong)FreqBands.PLL1_FREQ_START_FISRT * (UInt64)FreqUnits.MHZ;
                    PLL2Freq = (ulong)FreqBands.PLL2_FREQ_START_SEVENTH_INACT * (UInt64)FreqUnits.MHZ;                    
                }
                else if (a_tSource.freq > (ulong)FreqBands.FREQ_4050 * (ulong)FreqUnits.MHZ && a_tSource.freq <= (ulong)FreqBands.FREQ_END_THIRD * (ulong)FreqUnits.MHZ)
                {
                    a_tSource.Clock_Div8_SW = 1;
                    pll1Freq = (ulong)FreqBands.PLL1_FREQ_START_SECOND_INACT * (UInt64)FreqUnits.MHZ;
                    PLL2Freq = (ulong)FreqBands.PLL2_FREQ_START_EIGHTH_INACT * (UInt64)FreqUnits.MHZ;                    
                }
                else if (a_tSource.freq > (ulong)FreqBands.FREQ_END_THIRD * (ulong)FreqUnits.MHZ && a_tSource.freq <= (ulong)FreqBands.FREQ_END_THIRD_INACT * (ulong)FreqUnits.MHZ)
                {
                    a_tSource.Clock_Div8_SW = 1;
                    pll1Freq = (ulong)FreqBands.PLL1_FREQ_START_FISRT * (UInt64)FreqUnits.MHZ;
                    PLL2Freq = (ulong)FreqBands.PLL2_FREQ_START_EIGHTH_INACT * (UInt64)FreqUnits.MHZ;                    
                }
                else
                {
                    a_tSource.Clock_Div8_SW = 0;
                    pll1Freq = (ulong)FreqBands.PLL1_FREQ_START_FISRT * (UInt64)FreqUnits.MHZ;
                    PLL2Freq = (ulong)FreqBands.PLL2_FREQ_START_SEVENTH_INACT * (UInt64)FreqUnits.MHZ;                   
                }
                // The inactive DDS output comes from PLL1 alone: PLL1/16 on new boards, /32
                // otherwise. Example at 5 GHz on a new board: PLL1 3100 MHz gives 193.75 MHz, the
                // Rev3 table picks the 1000 MHz clock, and the FTW is 0.19375 × 2^48 ≈ 5.4536e13.
                if (srcRev == SrcBoardRevisonType.NewPhaseDetectorFreq)
                {
                    dOutDDSClockMHz = (double)((Single)pll1Freq / 16);
                }
                else
                {
                    dOutDDSClockMHz = (double)((Single)pll1Freq / 32);
                }

                // Inactive synthesizers always use PLL reference 1.
                a_tSource.PLL_Ref = 1;

                // For inactive tuning the delay counter advances when either PLL frequency differs
                // from the previous point's. Switch changes do not count here.
                if (PntNum == 0)
                {
                    DlyCnt[(int)Idx] = 0;
                    a_tSource.BandDly = DlyCnt[(int)Idx];
                    prev_l_ulPLL1Freq[(int)Idx] = pll1Freq;
                    prev_l_ulPLL2Freq[(int)Idx] = PLL2Freq;
                }
                else
                {
                    if (prev_l_ulPLL1Freq[(int)Idx] != pll1Freq || prev_l_ulPLL2Freq[(int)Idx] != PLL2Freq)
                    {
                        DlyCnt[(int)Idx]++;
                        a_tSource.BandDly = DlyCnt[(int)Idx];
                        prev_l_ulPLL1Freq[(int)Idx] = pll1Freq;
                        prev_l_ulPLL2Freq[(int)Idx] = PLL2Freq;
                    }
                    else
                        a_tSource.BandDly = DlyCnt[(int)Idx];
                }
            }
            else // active
            {
                // Sources (not the LO) from 400 MHz to 2.5 GHz inclusive use the LO-style path.
                // That path computes the FTW and the gain bits itself, so the early return skips
                // the shared tail below.
                if (Idx != IntSourceIdx.LO && a_tSource.freq >= (ulong)FreqBands.FREQ_LO_START_FIRST * (ulong)FreqUnits.MHZ && a_tSource.freq <= (ulong)FreqBands.FREQ_START_SECOND * (ulong)FreqUnits.MHZ)
                {
                    LO_DDSCalcFTW(ref a_tSource, PntNum, Idx);
                    return;
                }
                else
                {
                    // When frequency minus IF is above 2.5 GHz and up to 4 GHz, PLL1 runs at the
                    // target itself with reference 1 and divide-by-8, PLL2 is held at 8.6 GHz, and
                    // the DDS output is target/16 (/32 on older boards). Example: 3 GHz on a new
                    // board gives 187.5 MHz and the 900 MHz clock.
                    if (a_tSource.freq - a_ulIFFreq > (ulong)FreqBands.FREQ_START_SECOND * (ulong)FreqUnits.MHZ && a_tSource.freq - a_ulIFFreq <= (ulong)FreqBands.FREQ_START_THIRD * (ulong)FreqUnits.MHZ)
                    {
                        a_tSource.PLL_Ref = 1;
                        a_tSource.Clock_Div8_SW = 1;
                        pll1Freq = a_tSource.freq;
                        PLL2Freq = (ulong)FreqBands.FREQ_MAX * (UInt64)FreqUnits.MHZ;
                        if (srcRev == SrcBoardRevisonType.NewPhaseDetectorFreq)
                        {
                            dOutDDSClockMHz = (double)((double)a_tSource.freq / 16);
                        }
                        else
                        {
                            dOutDDSClockMHz = (double)((double)a_tSource.freq / 32);
                        }
                    }
                    else
                    {
                        // All other frequencies use reference 0. From 1.9 GHz up, the divide-by-8
                        // range is chosen only within 7.1–7.55 GHz and 8.05–8.15 GHz. Below 1.9
                        // GHz it is always chosen.
                        a_tSource.PLL_Ref = 0;
                        if (a_tSource.freq - a_ulIFFreq >= (ulong)FreqBands.FREQ_END_FIRST * (ulong)FreqUnits.MHZ)
                        {
                            if (a_tSource.freq - a_ulIFFreq > (ulong)FreqBands.FREQ_7100 * (ulong)FreqUnits.MHZ && a_tSource.freq - a_ulIFFreq <= (ulong)FreqBands.FREQ_END_THIRD_INACT * (ulong)FreqUnits.MHZ || a_tSource.freq - a_ulIFFreq > (ulong)FreqBands.FREQ_8050 * (ulong)FreqUnits.MHZ && a_tSource.freq - a_ulIFFreq <= (ulong)FreqBands.FREQ_8150 * (ulong)FreqUnits.MHZ)
                            {
                                a_tSource.Clock_Div8_SW = 1;
                                if (srcRev == SrcBoardRevisonType.NewPhaseDetectorFreq)
                                    DDS_Range = 250.0f;
                                else
                                    DDS_Range = 125.0f;
                            }
                            else
                            {
                                a_tSource.Clock_Div8_SW = 0;
                                if (srcRev == SrcBoardRevisonType.NewPhaseDetectorFreq)
                                    DDS_Range = 225.0f;
                                else
                                    DDS_Range = 112.5f;
                            }
                        }
                        else
                        {
                            a_tSource.Clock_Div8_SW = 1;
                            if (srcRev == SrcBoardRevisonType.NewPhaseDetectorFreq)
                                DDS_Range = 250.0f;
                            else
                                DDS_Range = 125.0f;
                        }


                        // Both revisions end with PLL1 at 4000 MHz for the larger range and 3600
                        // MHz for the smaller, because 250×16 = 125×32 and 225×16 = 112.5×32.
                        if (srcRev == SrcBoardRevisonType.NewPhaseDetectorFreq)
                        {
                            pll1Freq = (UInt64)((Single)(DDS_Range * 16)) * (ulong)FreqUnits.MHZ;
                        }
                        else
                        {
                            pll1Freq = (UInt64)((Single)(DDS_Range * 32)) * (ulong)FreqUnits.MHZ;
                        }
   
                        // From 4 GHz after removing the IF, PLL2 runs at the target; below that it
                        // runs at target plus PLL1. Example: an LO for a 1 GHz receiver with a
                        // 9.71 MHz IF on a new board is below 1.9 GHz. It gets range 250, PLL1
                        // 4000 MHz, PLL2 5009.71 MHz, DDS output about 156.55 MHz and the 900 MHz
                        // clock.
                        if (a_tSource.freq - a_ulIFFreq >= (ulong)FreqBands.FREQ_START_THIRD * (ulong)FreqUnits.MHZ)
                        {
                            PLL2Freq = a_tSource.freq;
                        }
                        else
                        {
                            PLL2Freq = a_tSource.freq + pll1Freq;                           
                        }


                        if (srcRev == SrcBoardRevisonType.NewPhaseDetectorFreq)
                        {
                            dOutDDSClockMHz = (double)PLL2Freq / 32;
                        }
                        else
                        {
                            dOutDDSClockMHz = (double)PLL2Freq / 64;
                        }
                    }
                    // Active tuning advances the delay counter when divide-by-8 or the PLL
                    // reference changes. It shares these slots with LO_DDSCalcFTW.
                    if (PntNum == 0)
                    {
                        DlyCnt[(int)Idx] = 0;
                        a_tSource.BandDly = DlyCnt[(int)Idx];
                        prev_div_8[(int)Idx] = a_tSource.Clock_Div8_SW;
                        prev_pll_ref[(int)Idx] = a_tSource.PLL_Ref;
                    }
                    else
                    {
                        if (prev_div_8[(int)Idx] != a_tSource.Clock_Div8_SW || prev_pll_ref[(int)Idx] != a_tSource.PLL_Ref)
                        {
                            DlyCnt[(int)Idx]++;
                            a_tSource.BandDly = DlyCnt[(int)Idx];
                            prev_div_8[(int)Idx] = a_tSource.Clock_Div8_SW;
                            prev_pll_ref[(int)Idx] = a_tSource.PLL_Ref;
                        }
                        else
                            a_tSource.BandDly = DlyCnt[(int)Idx];
                    }
                }

   
            }

            // Shared tail for inactive and non-delegated active tuning: choose the DDS clock from
            // the output in MHz, form the 48-bit FTW, then OR in both PLL gain codes.
            if (srcRev == SrcBoardRevisonType.NewPhaseDetectorFreq)
            {
                usr2DDSClock = GetDDSClockRev3((dOutDDSClockMHz / (Single)FreqUnits.MHZ), ref a_tSource);
            }
            else
            {
                usr2DDSClock = GetDDSClockRev2((dOutDDSClockMHz / (Single)FreqUnits.MHZ), ref a_tSource);
            }
            a_tSource.DDS_FTW = (UInt64)(dOutDDSClockMHz * POWER_OF_TWO_48 / usr2DDSClock / (double)FreqUnits.MHZ);

            SetPLL1Gain((Single)pll1Freq, ref a_tSource);
            SetPLL2Gain((Single)PLL2Freq, ref a_tSource);
        }

        /// <summary>
        /// Gets the DD s_ clock rev2.
        /// </summary>
        /// <param name="a_fDDSOutput">The a_f DD s_ output.</param>
        /// <param name="a_tSource">The a_t source.</param>
        /// <returns>UInt16.</returns>
        private UInt16 GetDDSClockRev2(Double a_fDDSOutput, ref SYNTH_SETTING_STRUCT a_tSource)
        {
            // Chooses the 900 or 1000 MHz DDS clock for an output in MHz on older boards, using
            // alternating windows from 62.5 to 140 MHz. The switch byte is 0 for 900 and 1
            // otherwise. Outside every window the clock is 1 and the switch is 1. Example: 70 MHz
            // lies in (68.5, 70.7] and gets 1000.
            UInt16 l_ulDDSClock;

            if (a_fDDSOutput >= 62.5 && a_fDDSOutput <= 63.5)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 63.5 && a_fDDSOutput <= 65.5)
                l_ulDDSClock = DDS_CLOCK_1000_MHZ;
            else if (a_fDDSOutput > 65.5 && a_fDDSOutput <= 68.5)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 68.5 && a_fDDSOutput <= 70.7)
                l_ulDDSClock = DDS_CLOCK_1000_MHZ;
            else if (a_fDDSOutput > 70.7 && a_fDDSOutput <= 74)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 74 && a_fDDSOutput <= 76.0)
                l_ulDDSClock = DDS_CLOCK_1000_MHZ;
            else if (a_fDDSOutput > 76.0 && a_fDDSOutput <= 80.0)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 80.0 && a_fDDSOutput <= 82.5)
                l_ulDDSClock = DDS_CLOCK_1000_MHZ;
            else if (a_fDDSOutput > 82.5 && a_fDDSOutput <= 89)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 89 && a_fDDSOutput <= 90.5)
                l_ulDDSClock = DDS_CLOCK_1000_MHZ;
            else if (a_fDDSOutput > 90.5 && a_fDDSOutput <= 111.5)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 111.5 && a_fDDSOutput <= 122)
                l_ulDDSClock = DDS_CLOCK_1000_MHZ;
            else if (a_fDDSOutput > 122 && a_fDDSOutput <= 126)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 126 && a_fDDSOutput <= 131)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 131 && a_fDDSOutput <= 136)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 136 && a_fDDSOutput <= 140)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else
                l_ulDDSClock = 1;


            if (l_ulDDSClock == DDS_CLOCK_900_MHZ)
                a_tSource.CLock_DDS_SW = (byte)0;
            else
                a_tSource.CLock_DDS_SW = (byte)1;

            return l_ulDDSClock;
        }

        /// <summary>
        /// Gets the DD s_ clock rev3.
        /// </summary>
        /// <param name="a_fDDSOutput">The a_f DD s_ output.</param>
        /// <param name="a_tSource">The a_t source.</param>
        /// <returns>UInt16.</returns>
        private UInt16 GetDDSClockRev3(Double a_fDDSOutput, ref SYNTH_SETTING_STRUCT a_tSource)
        {
            // Same scheme for new boards, over 125 to 270 MHz; every window above 196 MHz maps to
            // 900. Example: 156.55 MHz lies in (152, 161] and gets 900, and 193.75 MHz lies in
            // (190, 196] and gets 1000.
            UInt16 l_ulDDSClock;

            if (a_fDDSOutput >= 125 && a_fDDSOutput <= 127)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 127 && a_fDDSOutput <= 131)
                l_ulDDSClock = DDS_CLOCK_1000_MHZ;
            else if (a_fDDSOutput > 131 && a_fDDSOutput <= 136)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 136 && a_fDDSOutput <= 140.5)
                l_ulDDSClock = DDS_CLOCK_1000_MHZ;
            else if (a_fDDSOutput > 140.5 && a_fDDSOutput <= 147)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 147 && a_fDDSOutput <= 152.0)
                l_ulDDSClock = DDS_CLOCK_1000_MHZ;
            else if (a_fDDSOutput > 152.0 && a_fDDSOutput <= 161.0)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 161 && a_fDDSOutput <= 165.0)
                l_ulDDSClock = DDS_CLOCK_1000_MHZ;
            else if (a_fDDSOutput > 165.0 && a_fDDSOutput <= 168.0)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 168.0 && a_fDDSOutput <= 181)
                l_ulDDSClock = DDS_CLOCK_1000_MHZ;
            else if (a_fDDSOutput > 181 && a_fDDSOutput <= 190)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 190 && a_fDDSOutput <= 196)
                l_ulDDSClock = DDS_CLOCK_1000_MHZ;
            else if (a_fDDSOutput > 196 && a_fDDSOutput <= 205)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 205 && a_fDDSOutput <= 212)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 212 && a_fDDSOutput <= 223)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 223 && a_fDDSOutput <= 240)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 240 && a_fDDSOutput <= 255)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else if (a_fDDSOutput > 255 && a_fDDSOutput <= 270)
                l_ulDDSClock = DDS_CLOCK_900_MHZ;
            else
                l_ulDDSClock = 1;


            if (l_ulDDSClock == DDS_CLOCK_900_MHZ)
                a_tSource.CLock_DDS_SW = (byte)0;
            else
                a_tSource.CLock_DDS_SW = (byte)1;

            return l_ulDDSClock;
        }

        /// <summary>
        /// Sets the PL l1_ gain.
        /// </summary>
        /// <param name="a_fPLL1Freq">The a_f PL l1_ freq.</param>
        /// <param name="a_tSource">The a_t source.</param>
        private void SetPLL1Gain(Single a_fPLL1Freq, ref SYNTH_SETTING_STRUCT a_tSource)
        {
            // ORs a PLL1 code into the low nibble by PLL1 frequency: 0x01 for 2.5–3.0 GHz, 0x02 up
            // to 3.3, 0x04 up to 3.6, 0x08 up to 3.85, nothing up to 4.0 GHz, and 0x0F outside
            // 2.5–4.0 GHz. Example: PLL1 at 3.1 GHz adds 0x02.
            if (a_fPLL1Freq >= (Single)(ulong)FreqBands.PLL1_FREQ_START_FISRT * (Single)FreqUnits.MHZ && a_fPLL1Freq <= (Single)(ulong)FreqBands.FREQ_END_SECOND * (Single)FreqUnits.MHZ) 
                a_tSource.PLL2_PLL1_Loop_Gain |= 0x01; 
            else if (a_fPLL1Freq > (Single)(ulong)FreqBands.FREQ_END_SECOND * (Single)FreqUnits.MHZ && a_fPLL1Freq <= (Single)(ulong)FreqBands.PLL1_FREQ_START_THIRD * (Single)FreqUnits.MHZ)
                a_tSource.PLL2_PLL1_Loop_Gain |= 0x02;
            else if (a_fPLL1Freq > (Single)(ulong)FreqBands.PLL1_FREQ_START_THIRD * (Single)FreqUnits.MHZ && a_fPLL1Freq <= (Single)(ulong)FreqBands.PLL1_FREQ_START_FOURTH * (Single)FreqUnits.MHZ)
                a_tSource.PLL2_PLL1_Loop_Gain |= 0x04;
            else if (a_fPLL1Freq > (Single)(ulong)FreqBands.PLL1_FREQ_START_FOURTH * (Single)FreqUnits.MHZ && a_fPLL1Freq <= (Single)(ulong)FreqBands.PLL1_FREQ_START_FIFTH * (Single)FreqUnits.MHZ)
                a_tSource.PLL2_PLL1_Loop_Gain |= 0x08;
            else if (a_fPLL1Freq > (Single)(ulong)FreqBands.PLL1_FREQ_START_FIFTH * (Single)FreqUnits.MHZ && a_fPLL1Freq <= (Single)(ulong)FreqBands.PLL2_FREQ_START_FIRST *(Single)FreqUnits.MHZ)//4000
                a_tSource.PLL2_PLL1_Loop_Gain = a_tSource.PLL2_PLL1_Loop_Gain;
            else
                a_tSource.PLL2_PLL1_Loop_Gain |= 0x0F;// >4000
        }

        /// <summary>
        /// Sets the PL L2_ gain.
        /// </summary>
        /// <param name="a_fPLL2Freq">The a_f PL l2_ freq.</param>
        /// <param name="a_tSource">The a_t source.</param>
        private void SetPLL2Gain(Single a_fPLL2Freq, ref SYNTH_SETTING_STRUCT a_tSource)
        {

            // ORs a PLL2 code into the high nibble: 0x20 for 4.0–4.2 GHz, 0x10 up to 4.4, 0x20 up
            // to 4.8, 0x10 up to 5.6, 0x20 up to 6.0, 0x40 up to 7.0, 0x80 up to 7.6, nothing up
            // to 8.6 GHz, and 0xF0 outside 4.0–8.6 GHz. Example: 7.2 GHz adds 0x80.
            if (a_fPLL2Freq >= (Single)(ulong)FreqBands.PLL2_FREQ_START_FIRST * (Single)FreqUnits.MHZ && a_fPLL2Freq <= (Single)(ulong)FreqBands.PLL2_FREQ_START_SECOND * (Single)FreqUnits.MHZ) //4000->4200
                a_tSource.PLL2_PLL1_Loop_Gain |= 0x20;
            else if (a_fPLL2Freq > (Single)(ulong)FreqBands.PLL2_FREQ_START_SECOND * (Single)FreqUnits.MHZ && a_fPLL2Freq <= (Single)(ulong)FreqBands.PLL2_FREQ_START_THIRD * (Single)FreqUnits.MHZ) //4200->4400
                a_tSource.PLL2_PLL1_Loop_Gain |= 0x10;
            else if (a_fPLL2Freq > (Single)(ulong)FreqBands.PLL2_FREQ_START_THIRD * (Single)FreqUnits.MHZ && a_fPLL2Freq <= (Single)(ulong)FreqBands.PLL2_FREQ_START_FOURTH * (Single)FreqUnits.MHZ)
                a_tSource.PLL2_PLL1_Loop_Gain |= 0x20;
            else if (a_fPLL2Freq > (Single)(ulong)FreqBands.PLL2_FREQ_START_FOURTH * (Single)FreqUnits.MHZ && a_fPLL2Freq <= (Single)(ulong)FreqBands.PLL2_FREQ_START_FIFTH * (Single)FreqUnits.MHZ)
                a_tSource.PLL2_PLL1_Loop_Gain |= 0x10;
            else if (a_fPLL2Freq > (Single)(ulong)FreqBands.PLL2_FREQ_START_FIFTH * (Single)FreqUnits.MHZ && a_fPLL2Freq <= (Single)(ulong)FreqBands.PLL2_FREQ_START_SIXTH * (Single)FreqUnits.MHZ)
                a_tSource.PLL2_PLL1_Loop_Gain |= 0x20;
            else if (a_fPLL2Freq > (Single)(ulong)FreqBands.PLL2_FREQ_START_SIXTH * (Single)FreqUnits.MHZ && a_fPLL2Freq <= (Single)(ulong)FreqBands.PLL2_FREQ_START_SEVENTH * (Single)FreqUnits.MHZ)
                a_tSource.PLL2_PLL1_Loop_Gain |= 0x40;

            else if (a_fPLL2Freq > (Single)(ulong)FreqBands.PLL2_FREQ_START_SEVENTH * (Single)FreqUnits.MHZ && a_fPLL2Freq <= (Single)(ulong)FreqBands.PLL2_FREQ_START_EIGHTH * (Single)FreqUnits.MHZ)
                a_tSource.PLL2_PLL1_Loop_Gain |= 0x80;
            else if (a_fPLL2Freq > (Single)(ulong)FreqBands.PLL2_FREQ_START_EIGHTH * (Single)FreqUnits.MHZ && a_fPLL2Freq <= (Single)(ulong)FreqBands.FREQ_MAX * (Single)FreqUnits.MHZ)
                a_tSource.PLL2_PLL1_Loop_Gain |= 0x00;
            else
                a_tSource.PLL2_PLL1_Loop_Gain |= 0xF0;
        }

        /// <summary>
        /// Sets the source out signals.
        /// </summary>
        /// <param name="a_tSource">The a_t source.</param>
        /// <param name="isLo">if set to <c>true</c> [is lo].</param>
        private void SetSrcOutSignals(ref SYNTH_SETTING_STRUCT a_tSource, bool isLo, SrcActiveInactive ActInActive, UInt64 a_ulIFFreq)
        {
            // Sets ALC_Mode from the ALC band that contains the frequency, then the synthesizer
            // band number: 5 for inactive synthesizers, otherwise FindCorrespondingFrequencyBand
            // on frequency minus a_ulIFFreq. Callers write ALC_Mode for inactive synthesizers
            // after this call, so their value wins only if it comes afterwards.
            Int32 l_iBandNum;
            FindCorrespondingBand(a_tSource.freq, out l_iBandNum);
            a_tSource.ALC_Mode = (Byte)AlcBandList[l_iBandNum].ALCMode;
            if (ActInActive == SrcActiveInactive.InActive)
            {
                l_iBandNum = 5;
            }
            else
            {
                FindCorrespondingFrequencyBand(a_tSource.freq, out l_iBandNum, a_ulIFFreq);
            }
            a_tSource.SC_BAND_NUM = (Byte)l_iBandNum ;
            a_tSource.SC_SW = 0x00;
        }

        /// <summary>
        /// Gets the IF freq.
        /// </summary>
        /// <param name="a_dFreqInput">The a_d freq input.</param>
        /// <param name="a_IFChain">The a_ if chain.</param>
        /// <returns>System.UInt64.</returns>
        internal UInt64 GetIFFreq(double a_dFreqInput, ref IF_SETTING_STRUCT a_IFChain)
        {
            // Returns the IF for a point and records the choice in IF_BAND_NUM. If the input lies
            // within 300 kHz of any of the five listed frequencies, the alternate 8.99 MHz IF and
            // band 1 are used; otherwise the nominal 9.71 MHz and band 0. Example: 9.8 MHz is 90
            // kHz from 9.71 MHz, so it gets 8.99 MHz.
            UInt64[] l_ulIFFreq;
            l_ulIFFreq = new UInt64[5] { 19420000, NOMINAL_IF_FREQ, 6473333, 4855000, 3884000 };
            double l_dDifference;
            UInt64 l_ulCalcIFFreq;
            Int32 l_lCtr, l_lNumOfIFFreq;

            l_lNumOfIFFreq = 5;
            l_dDifference = 300000;//Spur Limit;

            for (l_lCtr = 0; l_lCtr < l_lNumOfIFFreq; l_lCtr++)
            {
                if (Math.Abs(a_dFreqInput - l_ulIFFreq[l_lCtr]) < l_dDifference)
                {
                    a_IFChain.IF_BAND_NUM = 0x01;
                    l_ulCalcIFFreq = ALTERNATED_IF_FREQ;
                    return (l_ulCalcIFFreq);
                }
            }

            a_IFChain.IF_BAND_NUM = 0x00;
            l_ulCalcIFFreq = NOMINAL_IF_FREQ;
            return (l_ulCalcIFFreq);
        }

        /// <summary>
        /// Reads the band info.
        /// </summary>
        internal void ReadBandInfo()
        {


        }

        /// <summary>
        /// Setups the band.
        /// </summary>
        /// <param name="a_dOutputFreq">The a_d output freq.</param>
        internal void SetupBand(double a_dOutputFreq, Single[] a_fPower, ref COMPUTE_SETTING_STRUCT thisSettingsInfo, ushort a_usDirection, out int RFMultiplier, out int LOMultiplier, ref long[] OutputPowerDAC)
        {
            // Multipliers default to 1, so callers get defined values when no band matches or the
            // band table is empty.
            RFMultiplier = 1;
            LOMultiplier = 1;
            #region delay
            // Uses the first band whose BandStop is at or above the frequency, so bands must be
            // ordered by ascending BandStop. A frequency above every stop leaves the settings
            // unchanged.
            foreach (BAND_INFO_STRUCT bandInfo in m_BandInfoList)
            {
                if (a_dOutputFreq <= (Double)bandInfo.BandStop)
                {
                    int lDelay = 0;
                    thisSettingsInfo.uWSettings.uWBits = bandInfo.uWBits;
                    RFMultiplier = bandInfo.RFMultiplier;
                    LOMultiplier = bandInfo.LOMultiplier;
                    // For multiplied bands the level DACs follow the sign of port 0's power: below
                    // 0 dB the Low set is used, otherwise the High set, and the source level goes
                    // into both OutputPowerDAC entries.
                    if (RFMultiplier > 1)
                    {
                        if (a_fPower[0] < 0)
                        {
                            thisSettingsInfo.uWSettings.uWLvlDAC = bandInfo.uWLvlDACLow;
                            OutputPowerDAC[0] = bandInfo.SrcLvlDACLow;
                            OutputPowerDAC[1] = bandInfo.SrcLvlDACLow;
                        }
                        else
                        {
                            thisSettingsInfo.uWSettings.uWLvlDAC = bandInfo.uWLvlDACHigh;
                            OutputPowerDAC[0] = bandInfo.SrcLvlDACHigh;
                            OutputPowerDAC[1] = bandInfo.SrcLvlDACHigh;
                        }

                    }
                    else
                        thisSettingsInfo.uWSettings.uWLvlDAC = 0;

                    // The band delay is added only on a band change. LastBandNumber is -1 at the
                    // start of each list, so the first point always gets it.
                    if (LastBandNumber != bandInfo.BandNumber)
                    {
                        LastBandNumber = bandInfo.BandNumber;
                        lDelay = bandInfo.Delay;
                    }

                    // Step delay. StepSizes are in MHz. The loop keeps the delay of the last step
                    // smaller than the frequency jump, checking every entry except the final one,
                    // and a leading 0 turns the step delay off. Example: steps [10, 100, 0] with
                    // delays [2, 5, 0] and a 50 MHz jump give 2. On the very first call the jump
                    // is the frequency plus 1, since LastOutputFreq starts at -1.
                    double alFrequencyDifference = Math.Abs(a_dOutputFreq - LastOutputFreq);
                    int lStepSizeDelays = 0;

                    if (bandInfo.StepSizes[0] != 0)
                    {
                        for (int iStepIndex = 0; iStepIndex < (bandInfo.StepSizes.Count - 1); ++iStepIndex)
                        {
                            if (alFrequencyDifference > bandInfo.StepSizes[iStepIndex] * (Double)FreqUnits.MHZ)
                                lStepSizeDelays = bandInfo.StepSizeDelays[iStepIndex];
                        }
                    }

                    lDelay += lStepSizeDelays;

                    // Capped at 511 because the delay is split over nine bits: bits 0–2 go to
                    // uWBits bits 13–15 and bits 3–8 to uWLvlDAC bits 10–15. Example: 300 adds
                    // 0x8000 to uWBits and 0x9400 to uWLvlDAC.
                    if (lDelay > 511)
                        lDelay = 511;

                    thisSettingsInfo.uWSettings.uWBits |= (ushort)((lDelay << 13) & 0xE000);
                    thisSettingsInfo.uWSettings.uWLvlDAC |= (ushort)((lDelay << 7) & 0xFC00);

                    LastOutputFreq = a_dOutputFreq;
                    break;
                }
            }

            #endregion

        }

        internal void SetSrcConfiguration(Single[] a_fPower, long[] a_lAlcDacValue, ref COMPUTE_SETTING_STRUCT thisSettingsInfo, ushort a_usDirection, bool TSFixedGain, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, int a_iPointNum)
        {
            // Fills one point's IF chain, LO and four source synthesizers. Without a source
            // status, the IF comes from source 1's frequency and sources are placed by operation
            // mode. With a status, each source is either tuned to its own list or parked at the
            // receiver list with DAC 0 and ALC mode 1. The LO is tuned last, and TSFixedGain
            // finally forces fixed-gain mode on all four sources.
            UInt64 ulIFFreq = 0;
            Int16[] SPwr = new Int16[2];

            // Power is stored in hundredths of a dB; the cast truncates toward zero, so −10.567
            // becomes −1056. Port 0's power goes to both source 1 synthesizers and port 1's to
            // both source 2 synthesizers.
            SPwr[0] = (Int16)(a_fPower[0] * 100);
            SPwr[1] = (Int16)(a_fPower[1] * 100);
            thisSettingsInfo.Synth_Src1_Frwd.Pwr = SPwr[0];
            thisSettingsInfo.Synth_Src1_Rvrs.Pwr = SPwr[0];
            thisSettingsInfo.Synth_Src2_Frwd.Pwr = SPwr[1];
            thisSettingsInfo.Synth_Src2_Rvrs.Pwr = SPwr[1];

            if (internalSrcStatus == AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Unassigned)
            {
                // In this path the IF comes from source 1's frequency. The ADC DDS runs at five
                // times the IF in 6-port mode, or at IF/18×64 rounded in 4-port mode (34,524,444
                // Hz for a 9.71 MHz IF). The calibration DDS runs at the IF itself.
                ulIFFreq = GetIFFreq(dataFreqSrc1.Freq[a_iPointNum], ref thisSettingsInfo.IF_Chain);
                if (VNAOperationMode == MTEnum.VNAOperationMode.VNA6Port)
                {
                    IF_DDSCalcFTW(ulIFFreq * 5, 0, ref thisSettingsInfo.IF_Chain.IF_DDS_ADC);
                }
                else if (VNAOperationMode == MTEnum.VNAOperationMode.VNA4Port)
                {
                    IF_DDSCalcFTW((ulong)Math.Round(ulIFFreq / 18d * 64), 0, ref thisSettingsInfo.IF_Chain.IF_DDS_ADC);
                }
                IF_DDSCalcFTW(ulIFFreq, 0, ref thisSettingsInfo.IF_Chain.IF_DDS_CAL);
                // LO = source 1 + IF. The LO DAC is interpolated at the receiver list frequency,
                // or fixed at 0xD000 when no LO table was given.
                thisSettingsInfo.Synth_LO.freq = ((UInt64)dataFreqSrc1.Freq[a_iPointNum] + ulIFFreq);

                if (LOFreqAndDACTable.Count != 0)
                    thisSettingsInfo.Synth_LO.AlcDac = (UInt16)FindDACValuePerFreq(dataFreqLO.Freq[a_iPointNum]);
                else
                    thisSettingsInfo.Synth_LO.AlcDac = 0xD000;

                // In 6-port mode, source 1 forward and source 2 reverse follow source 1's list,
                // and the other two synthesizers follow the receiver list.
                if (VNAOperationMode == MTEnum.VNAOperationMode.VNA6Port)
                {
                    thisSettingsInfo.Synth_Src1_Frwd.freq = (UInt64)dataFreqSrc1.Freq[a_iPointNum];
                    thisSettingsInfo.Synth_Src1_Rvrs.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                    thisSettingsInfo.Synth_Src2_Frwd.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                    thisSettingsInfo.Synth_Src2_Rvrs.freq = (UInt64)dataFreqSrc1.Freq[a_iPointNum];
                }
                else if (VNAOperationMode == MTEnum.VNAOperationMode.VNA4Port)
                {
                    // In 4-port mode the offsets are 16/18, 13/18 and 11/18 of the IF below the
                    // LO: 8,631,111, 7,012,777 and 5,933,888 Hz for a 9.71 MHz IF after
                    // truncation. DEVICE_ONE places source 2 at LO minus the 16/18 offset.
                    // DEVICE_TWO places source 1 at the 13/18 offset and source 2 at the 11/18
                    // offset. Any other device leaves the frequencies at 0.
                    double src1Offset = ((ulIFFreq / 18d) * 16d);
                    double src2Offset = ((ulIFFreq / 18d) * 13d);
                    double recOffset = ((ulIFFreq / 18d) * 11d);

                    if (m_CurrentDevice == Device.DEVICE_ONE)
                    {
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (UInt64)dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (UInt64)dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = thisSettingsInfo.Synth_LO.freq - (UInt64)src1Offset;
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = thisSettingsInfo.Synth_LO.freq - (UInt64)src1Offset;
                    }
                    else if (m_CurrentDevice == Device.DEVICE_TWO)
                    {
                        thisSettingsInfo.Synth_Src1_Frwd.freq = thisSettingsInfo.Synth_LO.freq - (UInt64)src2Offset;
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = thisSettingsInfo.Synth_LO.freq - (UInt64)src2Offset;
                        thisSettingsInfo.Synth_Src2_Frwd.freq = thisSettingsInfo.Synth_LO.freq - (UInt64)recOffset;
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = thisSettingsInfo.Synth_LO.freq - (UInt64)recOffset;
                    }
                }


                // Tuning and band signals must come before the AlcDac and ALC_Mode writes, because
                // SetSrcOutSignals overwrites ALC_Mode. The two inactive synthesizers then get DAC
                // 0 and mode 1.
                if (VNAOperationMode == MTEnum.VNAOperationMode.VNA6Port)
                {

                    SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Fwd, 0);
                    SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Rev, 0);
                    SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Fwd, 0);
                    SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Rev, 0);

                    SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                    SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                    SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                    SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                    thisSettingsInfo.Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                    thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = 0x00;
                    thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 1;

                    thisSettingsInfo.Synth_Src2_Frwd.AlcDac = 0x00;
                    thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 1;
                    thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                }
                else if (VNAOperationMode == MTEnum.VNAOperationMode.VNA4Port)
                {
                    // In 4-port mode all four synthesizers are tuned as active. Port 0's DAC
                    // drives both source 1 directions and port 1's drives both source 2
                    // directions. ALC mode 0 is written on Src1_Rvrs and Src2_Frwd, the two that
                    // 6-port mode treats as inactive.
                    SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Fwd, 0);
                    SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Rev, 0);
                    SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Fwd, 0);
                    SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Rev, 0);

                    SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                    SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, SrcActiveInactive.Active, 0);
                    SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, SrcActiveInactive.Active, 0);
                    SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                    thisSettingsInfo.Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                    thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[0];
                    thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 0;
                    thisSettingsInfo.Synth_Src2_Frwd.AlcDac = (UInt16)a_lAlcDacValue[1];
                    thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 0;
                    thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                }
                
			}
			else
			{
                // With a source status the IF comes from the receiver list frequency. The ADC DDS
                // is first set to five times the IF, then in 4-port mode replaced by IF/11×64
                // rounded (56,494,545 Hz for 9.71 MHz).
                ulIFFreq = GetIFFreq(dataFreqLO.Freq[a_iPointNum], ref thisSettingsInfo.IF_Chain);
                IF_DDSCalcFTW(ulIFFreq * 5, 0, ref thisSettingsInfo.IF_Chain.IF_DDS_ADC);
                if (VNAOperationMode == MTEnum.VNAOperationMode.VNA4Port)
                {
                    IF_DDSCalcFTW((ulong)Math.Round(ulIFFreq / 11d * 64), 0, ref thisSettingsInfo.IF_Chain.IF_DDS_ADC);
                }
                IF_DDSCalcFTW(ulIFFreq, 0, ref thisSettingsInfo.IF_Chain.IF_DDS_CAL);
                // LO = receiver frequency + IF. The LO DAC comes from the table at the receiver
                // frequency, or 0xD000 when the table is empty.
                thisSettingsInfo.Synth_LO.freq = ((UInt64)dataFreqLO.Freq[a_iPointNum] + ulIFFreq);
                if (LOFreqAndDACTable.Count != 0)
                    thisSettingsInfo.Synth_LO.AlcDac = (UInt16)FindDACValuePerFreq(dataFreqLO.Freq[a_iPointNum]);
                else
                    thisSettingsInfo.Synth_LO.AlcDac = 0xD000;

                // Each case follows one rule per source. Active tunes both directions to the
                // source's own list with its port's DAC. Inactive parks both directions at the
                // receiver list. Auto keeps source 1 forward or source 2 reverse active and parks
                // the other direction. Parked synthesizers get DAC 0 and ALC mode 1. Any other
                // status leaves the source frequencies and DACs unset.
                switch (internalSrcStatus)
                {

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2_Auto:
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (UInt64)dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (UInt64)dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (UInt64)dataFreqSrc2.Freq[a_iPointNum];
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Rev, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Rev, 0);

                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[0];

                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        break;

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2Active:
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (UInt64)dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (UInt64)dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (UInt64)dataFreqSrc2.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (UInt64)dataFreqSrc2.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Rev, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Rev, 0);

                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[0];

                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = (UInt16)a_lAlcDacValue[1];
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        break;

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2Inactive:
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (UInt64)dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (UInt64)dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Rev, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Rev, 0);

                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, SrcActiveInactive.InActive, 0);

                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[0];
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src2_Rvrs.ALC_Mode = 1;
                        break;

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Active:
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (UInt64)dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (UInt64)dataFreqSrc2.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (UInt64)dataFreqSrc2.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Rev, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Rev, 0);

                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = (UInt16)a_lAlcDacValue[1];
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        break;

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Auto:
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (UInt64)dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (UInt64)dataFreqSrc2.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Rev, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Rev, 0);

                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        break;

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Inactive:
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (UInt64)dataFreqSrc1.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src1Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Rev, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Rev, 0);

                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, SrcActiveInactive.InActive, 0);

                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src2_Rvrs.ALC_Mode = 1;
                        break;

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Inactive_Source2Active:
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (UInt64)dataFreqSrc2.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (UInt64)dataFreqSrc2.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Rev, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Rev, 0);

                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, SrcActiveInactive.Active, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src1_Frwd.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = (UInt16)a_lAlcDacValue[1];
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        break;

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1InActive_Source2Auto:
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (UInt64)dataFreqSrc2.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Rev, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.Src2Rev, 0);

                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src1_Frwd.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        break;

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Inactive_Source2Inactive:
                        thisSettingsInfo.Synth_Src1_Frwd.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src1_Rvrs.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Frwd.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];
                        thisSettingsInfo.Synth_Src2_Rvrs.freq = (UInt64)dataFreqLO.Freq[a_iPointNum];

                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Frwd, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src1_Rvrs, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src1Rev, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Frwd, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Fwd, 0);
                        SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_Src2_Rvrs, SrcActiveInactive.InActive, a_iPointNum, IntSourceIdx.Src2Rev, 0);

                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                        SetSrcOutSignals(ref thisSettingsInfo.Synth_Src2_Rvrs, false, SrcActiveInactive.InActive, 0);

                        thisSettingsInfo.Synth_Src1_Frwd.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src1_Frwd.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src1_Rvrs.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Frwd.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 1;
                        thisSettingsInfo.Synth_Src2_Rvrs.AlcDac = 0x00;
                        thisSettingsInfo.Synth_Src2_Rvrs.ALC_Mode = 1;
                        break;

                    default:
                        break;

                }
			}
            // The LO is the only synthesizer tuned with the IF, so its PLL path and band use
            // frequency minus IF. Its ALC mode is then forced to 1, whatever the band table says.
            SRC_DDSCalcFTW(ref thisSettingsInfo.Synth_LO, SrcActiveInactive.Active, a_iPointNum, IntSourceIdx.LO, ulIFFreq);
            SetSrcOutSignals(ref thisSettingsInfo.Synth_LO, true, SrcActiveInactive.Active, ulIFFreq);
            thisSettingsInfo.Synth_LO.ALC_Mode = 0x01;

            // Fixed-gain mode overrides the ALC modes chosen above for all four sources. The
            // caller has already replaced the DACs with TSDACValue.
            if (TSFixedGain == true)
            {
                thisSettingsInfo.Synth_Src1_Rvrs.ALC_Mode = 0x01;
                thisSettingsInfo.Synth_Src2_Rvrs.ALC_Mode = 0x01;
                thisSettingsInfo.Synth_Src1_Frwd.ALC_Mode = 0x01;
                thisSettingsInfo.Synth_Src2_Frwd.ALC_Mode = 0x01;
            }

        }

       
        /// <summary>
        /// Computes the power list.
        /// </summary>
        /// <param name="a_dCWFreq">The a_d CW freq.</param>
        /// <param name="a_uiNumberOfPoints">The a_ui number of points.</param>
        /// <param name="pwls">The PWLS.</param>
        /// <param name="SinglePwr_Mode">The single PWR_ mode.</param>
        /// <param name="Single_Src_Power">The single_ SRC_ power.</param>
        /// <param name="MeasurementDirection">The measurement direction.</param>
        public void ComputePowerList(DspConst.MEAS_CONFIGURATION config, UInt32 a_uiNumberOfPoints, ushort MeasurementDirection, double a_dCWFreq, DspConst.POWER_LIST[] pwls, UInt32[] SinglePwr_Mode, Single[] Single_Src_Power, IDictionary<int, PowerCalPowerSweep> PowerCalFreqAndOffsetTable, List<FREQ_POWER_POWEROFFSET> ALCCalFreqAndOffsetTable, List<POWER_DAC> ALCCalPowerAndDACTable, PowerCalMode powerCalMode, bool TSFixedGain, Int64 TSDACValue, bool[] ApplyPowerCal, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, MultipleSourceEquationData multipleSrcEquationData)
        {
            // Power-sweep entry. Every point uses the CW frequency, mapped through the source
            // equations when a source status is set. Per-point powers come from the power lists or
            // from one fixed power per port. When ALC data exists and TSFixedGain is off, the two
            // PowerSweep modes fill AlcDACValues before the list is built.
            Single[][] ActualPower = new Single[2][];
            Single[][] NewActualPower = new Single[2][];
			// These lists are reallocated to the new point count before the decoder writes into
			// them.
			dataFreqSrc1.Freq = new double[a_uiNumberOfPoints];
			dataFreqSrc2.Freq = new double[a_uiNumberOfPoints];
			dataFreqLO.Freq = new double[a_uiNumberOfPoints];
            DecodeFreqListAccordingToMultipleSrcEquation(new DspConst.FREQ_LIST(), a_uiNumberOfPoints, internalSrcStatus, multipleSrcEquationData, true, a_dCWFreq);
            ActualPower[0] = new Single[a_uiNumberOfPoints];
            ActualPower[1] = new Single[a_uiNumberOfPoints];

            NewActualPower[0] = new Single[a_uiNumberOfPoints];
            NewActualPower[1] = new Single[a_uiNumberOfPoints];

            bool isPowerOffCalDataNotExist = false;

            // Without an ALC offset table, or under fixed gain, every lookup is skipped and
            // AlcDACValues keeps whatever earlier calls stored.
            if (ALCCalFreqAndOffsetTable.Count == 0 || TSFixedGain)
                isPowerOffCalDataNotExist = true;

            int i, j;



            for (i = 0; i < a_uiNumberOfPoints; i++)
            {
                for (j = 0; j < 2; j++)
                {
                    // SinglePwr_Mode 1 means one fixed power for that port at every point. Any
                    // other value reads PwrList, which must hold a_uiNumberOfPoints entries.
                    if (SinglePwr_Mode[j] == 1)
                    {
                        ActualPower[j][i] = Single_Src_Power[j];
                    }

                    else
                    {
                        ActualPower[j][i] = pwls[j].PwrList[i];
                    }
                }
            }

            if (!isPowerOffCalDataNotExist)
            {
                switch (powerCalMode)
                {
                    case PowerCalMode.ALCCalPowerSweep:
                        // ALC calibration in a power sweep looks up each point's DAC straight from
                        // its requested power, port 0 against source 1's frequencies and port 1
                        // against source 2's.
                        FindDACValueForCurrentFrequency(0, dataFreqSrc1, ALCCalFreqAndOffsetTable, ALCCalPowerAndDACTable, a_uiNumberOfPoints, ActualPower, powerCalMode);
                        FindDACValueForCurrentFrequency(1, dataFreqSrc2, ALCCalFreqAndOffsetTable, ALCCalPowerAndDACTable, a_uiNumberOfPoints, ActualPower, powerCalMode);
                        break;

                    case PowerCalMode.PowerCalPowerSweep:

                        // Power calibration adds the per-power offset from dictionary key 0 for
                        // port 0 and key 1 for port 1, and the dictionary must contain each key
                        // that is used. A port without calibration passes its powers through
                        // unchanged.
                        if (ApplyPowerCal[0] == true)
                        {
                            FindOffsetFromPowerCalTable(0, dataFreqSrc1, PowerCalFreqAndOffsetTable[0].CWFrequencyPowerOffsetList, ActualPower[0], a_uiNumberOfPoints, out NewActualPower[0], powerCalMode, ApplyPowerCal[0]);
                            
                        }
                        else
                        {
                            for (j = 0; j < a_uiNumberOfPoints; j++)
                            {
                                NewActualPower[0][j] = ActualPower[0][j];
                            }
                        }


                        if (ApplyPowerCal[1] == true)
                        {
                            FindOffsetFromPowerCalTable(1, dataFreqSrc2, PowerCalFreqAndOffsetTable[1].CWFrequencyPowerOffsetList, ActualPower[1], a_uiNumberOfPoints, out NewActualPower[1], powerCalMode, ApplyPowerCal[1]);
                        }
                        else
                        {
                            for (j = 0; j < a_uiNumberOfPoints; j++)
                            {
                                NewActualPower[1][j] = ActualPower[1][j];
                            }
                        }

                        // DACs are then looked up from the offset-corrected powers, not from the
                        // requested ones.
                        FindDACValueForCurrentFrequency(0, dataFreqSrc1, ALCCalFreqAndOffsetTable, ALCCalPowerAndDACTable, a_uiNumberOfPoints, NewActualPower, powerCalMode);
                        FindDACValueForCurrentFrequency(1, dataFreqSrc2, ALCCalFreqAndOffsetTable, ALCCalPowerAndDACTable, a_uiNumberOfPoints, NewActualPower, powerCalMode);
                        break;
                    
                    case PowerCalMode.ALCCalFreqSweep:
                    case PowerCalMode.PowerCalFreqSweep:
                    case PowerCalMode.None:
                    default:
                        break;
                }
            }

            // The second overload decodes the frequencies again and builds FrequencyList and
            // DataBuffer from the stored DACs.
            ComputePowerList(a_dCWFreq, a_uiNumberOfPoints, pwls, SinglePwr_Mode, Single_Src_Power, MeasurementDirection, TSFixedGain, TSDACValue, internalSrcStatus, multipleSrcEquationData);
        }

        /// <summary>
        /// Computes the power list.
        /// </summary>
        /// <param name="a_dCWFreq">The a_d CW freq.</param>
        /// <param name="a_uiNumberOfPoints">The a_ui number of points.</param>
        /// <param name="pwls">The PWLS.</param>
        /// <param name="SinglePwr_Mode">The single PWR_ mode.</param>
        /// <param name="Single_Src_Power">The single_ SRC_ power.</param>
        /// <param name="MeasurementDirection">The measurement direction.</param>
        public unsafe void ComputePowerList(double a_dCWFreq, UInt32 a_uiNumberOfPoints, DspConst.POWER_LIST[] pwls, UInt32[] SinglePwr_Mode, Single[] Single_Src_Power, ushort MeasurementDirection, bool TSFixedGain, Int64 TSDACValue, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, MultipleSourceEquationData multipleSrcEquationData)
        {
            // Builds FrequencyList and DataBuffer for a power sweep. Each point is set up at the
            // CW frequency with that point's power, then gets TSDACValue for both ports under
            // fixed gain, or the DACs stored in AlcDACValues otherwise.
            Single[] SrcPower = new Single[2];
            DecodeFreqListAccordingToMultipleSrcEquation(new DspConst.FREQ_LIST(), a_uiNumberOfPoints, internalSrcStatus, multipleSrcEquationData, true, a_dCWFreq);
            NumFreqListPoints = (Int32)a_uiNumberOfPoints;
            // A fresh array starts zeroed, which the ORed PLL gain bits rely on.
            FrequencyList = new COMPUTE_SETTING_STRUCT[NumFreqListPoints];
            NumDataBufferBytes = NumFreqListPoints * sizeof(COMPUTE_SETTING_STRUCT);
            DataBuffer = new byte[NumDataBufferBytes];
            Int64[] DACValue = new Int64[2];


            long l_lCtr;
            int RFMultiplier;
            int LOMultiplier;

            ReadBandInfo();

            // Makes SetupBand add the band delay on the first point.
            LastBandNumber = -1;

            int l_iOffset;

            for (l_lCtr = 0; l_lCtr < NumFreqListPoints; l_lCtr++)
            {

                for (l_iOffset = 0; l_iOffset < 2; l_iOffset++)
                {
                    if (SinglePwr_Mode[l_iOffset] == 1)
                        SrcPower[l_iOffset] = Single_Src_Power[l_iOffset];
                    else
                        SrcPower[l_iOffset] = pwls[l_iOffset].PwrList[l_lCtr];
                }

                // SetupBand receives the CW frequency for every point, so only the first point can
                // see a band change or a frequency step.
                SetupBand(a_dCWFreq, SrcPower, ref FrequencyList[l_lCtr], MeasurementDirection, out RFMultiplier, out LOMultiplier, ref DACValue);

                FrequencyList[l_lCtr].PointNum = (uint)l_lCtr;

                if (TSFixedGain == true)
                {
                    DACValue[0] = TSDACValue;
                    DACValue[1] = TSDACValue;
                }
                else
                {
                    // The AlcDACValues rows must be at least NumFreqListPoints long; the
                    // constructor sizes them.
                    DACValue[0] = AlcDACValues[0][l_lCtr];
                    DACValue[1] = AlcDACValues[1][l_lCtr];
                }

                SetSrcConfiguration(SrcPower, DACValue, ref FrequencyList[l_lCtr], MeasurementDirection, TSFixedGain, internalSrcStatus, (int)l_lCtr);
            }

            // Pins the array and copies its raw bytes. SYNTH_SETTING_STRUCT (32 bytes) and
            // IF_SETTING_STRUCT (24 bytes) are packed, so inside them the buffer follows field
            // order with no gaps.
            fixed (COMPUTE_SETTING_STRUCT* ptrFreqList = FrequencyList)
            {
                byte* ptr = (byte*)ptrFreqList;
                for (int i = 0; i < NumDataBufferBytes; i++)
                {
                    DataBuffer[i] = *ptr;
                    ptr = ptr + 1;
                }
            }

        }

        /// <summary>
        /// Fills the source 1, source 2 and receiver frequency lists from the sweep or CW frequency.
        /// </summary>
        private void DecodeFreqListAccordingToMultipleSrcEquation(DspConst.FREQ_LIST dataFreq, UInt32 a_uiNumberOfPoints, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, MultipleSourceEquationData multipleSrcEquationData, bool isPowerSweepMode, double CWFreq)
        {
            // Fills dataFreqSrc1, dataFreqSrc2 and dataFreqLO. Frequency sweeps map each point
            // through multiplier/divisor × f + offset per synthesizer; power sweeps apply the same
            // to the CW frequency for every point. Without a source status, frequency sweeps take
            // dataFreq for all three and power sweeps write the CW value into all three. Example:
            // multiplier 2, divisor 1 and offset 1 MHz at 1 GHz give 2.001 GHz.
            ushort l_usCWFlags;
            UInt32 l_uiCtr;

            if (!isPowerSweepMode)
            {
                if (internalSrcStatus == AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Unassigned)
                {
                    dataFreqSrc1 = dataFreq;
                    dataFreqSrc2 = dataFreq;
                    dataFreqLO = dataFreq;
                    return;
                }

                // The CW flags are ORed into one switch value. Value 1 makes source 1 independent
                // of the point, 2 source 2, and 4 the receiver; any other result leaves the lists
                // as they are. In those fixed cases a source uses (multiplier/divisor)×offset and
                // the receiver uses (multiplier/divisor)+offset.
                l_usCWFlags = (ushort)(multipleSrcEquationData.src1CWFlag | multipleSrcEquationData.src2CWFlag | multipleSrcEquationData.ReceiverCWFlag);

                // Writes into the existing arrays, which must hold a_uiNumberOfPoints entries.
                for (l_uiCtr = 0; l_uiCtr < a_uiNumberOfPoints; l_uiCtr++)
                {
                    switch (l_usCWFlags)
                    {
                        case 0:
                            dataFreqSrc1.Freq[l_uiCtr] = ((multipleSrcEquationData.fSrc1Multiplier / multipleSrcEquationData.fSrc1Divisor) * dataFreq.Freq[l_uiCtr]) + multipleSrcEquationData.fSrc1Offset;
                            dataFreqSrc2.Freq[l_uiCtr] = ((multipleSrcEquationData.fSrc2Multiplier / multipleSrcEquationData.fSrc2Divisor) * dataFreq.Freq[l_uiCtr]) + multipleSrcEquationData.fSrc2Offset;
                            dataFreqLO.Freq[l_uiCtr] = ((multipleSrcEquationData.fReceiverMultiplier / multipleSrcEquationData.fReceiverDivisor) * dataFreq.Freq[l_uiCtr]) + multipleSrcEquationData.fReceiverOffset;
                            break;
                        case 1:
                            dataFreqSrc1.Freq[l_uiCtr] = (multipleSrcEquationData.fSrc1Multiplier / multipleSrcEquationData.fSrc1Divisor) * multipleSrcEquationData.fSrc1Offset;
                            dataFreqSrc2.Freq[l_uiCtr] = ((multipleSrcEquationData.fSrc2Multiplier / multipleSrcEquationData.fSrc2Divisor) * dataFreq.Freq[l_uiCtr]) + multipleSrcEquationData.fSrc2Offset;
                            dataFreqLO.Freq[l_uiCtr] = ((multipleSrcEquationData.fReceiverMultiplier / multipleSrcEquationData.fReceiverDivisor) * dataFreq.Freq[l_uiCtr]) + multipleSrcEquationData.fReceiverOffset;
                            break;
                        case 2:
                            dataFreqSrc1.Freq[l_uiCtr] = ((multipleSrcEquationData.fSrc1Multiplier / multipleSrcEquationData.fSrc1Divisor) * dataFreq.Freq[l_uiCtr]) + multipleSrcEquationData.fSrc1Offset;
                            dataFreqSrc2.Freq[l_uiCtr] = (multipleSrcEquationData.fSrc2Multiplier / multipleSrcEquationData.fSrc2Divisor) * multipleSrcEquationData.fSrc2Offset;
                            dataFreqLO.Freq[l_uiCtr] = ((multipleSrcEquationData.fReceiverMultiplier / multipleSrcEquationData.fReceiverDivisor) * dataFreq.Freq[l_uiCtr]) + multipleSrcEquationData.fReceiverOffset;
                            break;
                        case 3:
                            dataFreqSrc1.Freq[l_uiCtr] = (multipleSrcEquationData.fSrc1Multiplier / multipleSrcEquationData.fSrc1Divisor) * multipleSrcEquationData.fSrc1Offset;
                            dataFreqSrc2.Freq[l_uiCtr] = (multipleSrcEquationData.fSrc2Multiplier / multipleSrcEquationData.fSrc2Divisor) * multipleSrcEquationData.fSrc2Offset;
                            dataFreqLO.Freq[l_uiCtr] = ((multipleSrcEquationData.fReceiverMultiplier / multipleSrcEquationData.fReceiverDivisor) * dataFreq.Freq[l_uiCtr]) + multipleSrcEquationData.fReceiverOffset;
                            break;
                        case 4:
                            dataFreqSrc1.Freq[l_uiCtr] = ((multipleSrcEquationData.fSrc1Multiplier / multipleSrcEquationData.fSrc1Divisor) * dataFreq.Freq[l_uiCtr]) + multipleSrcEquationData.fSrc1Offset;
                            dataFreqSrc2.Freq[l_uiCtr] = ((multipleSrcEquationData.fSrc2Multiplier / multipleSrcEquationData.fSrc2Divisor) * dataFreq.Freq[l_uiCtr]) + multipleSrcEquationData.fSrc2Offset;
                            dataFreqLO.Freq[l_uiCtr] = (multipleSrcEquationData.fReceiverMultiplier / multipleSrcEquationData.fReceiverDivisor) + multipleSrcEquationData.fReceiverOffset;
                            break;
                        case 5:
                            dataFreqSrc1.Freq[l_uiCtr] = (multipleSrcEquationData.fSrc1Multiplier / multipleSrcEquationData.fSrc1Divisor) * multipleSrcEquationData.fSrc1Offset;
                            dataFreqSrc2.Freq[l_uiCtr] = ((multipleSrcEquationData.fSrc2Multiplier / multipleSrcEquationData.fSrc2Divisor) * dataFreq.Freq[l_uiCtr]) + multipleSrcEquationData.fSrc2Offset;
                            dataFreqLO.Freq[l_uiCtr] = (multipleSrcEquationData.fReceiverMultiplier / multipleSrcEquationData.fReceiverDivisor) + multipleSrcEquationData.fReceiverOffset;
                            break;
                        case 6:
                            dataFreqSrc1.Freq[l_uiCtr] = ((multipleSrcEquationData.fSrc1Multiplier / multipleSrcEquationData.fSrc1Divisor) * dataFreq.Freq[l_uiCtr]) + multipleSrcEquationData.fSrc1Offset;
                            dataFreqSrc2.Freq[l_uiCtr] = (multipleSrcEquationData.fSrc2Multiplier / multipleSrcEquationData.fSrc2Divisor) * multipleSrcEquationData.fSrc2Offset;
                            dataFreqLO.Freq[l_uiCtr] = (multipleSrcEquationData.fReceiverMultiplier / multipleSrcEquationData.fReceiverDivisor) + multipleSrcEquationData.fReceiverOffset;
                            break;
                        case 7:
                            dataFreqSrc1.Freq[l_uiCtr] = (multipleSrcEquationData.fSrc1Multiplier / multipleSrcEquationData.fSrc1Divisor) * multipleSrcEquationData.fSrc1Offset;
                            dataFreqSrc2.Freq[l_uiCtr] = (multipleSrcEquationData.fSrc2Multiplier / multipleSrcEquationData.fSrc2Divisor) * multipleSrcEquationData.fSrc2Offset;
                            dataFreqLO.Freq[l_uiCtr] = (multipleSrcEquationData.fReceiverMultiplier / multipleSrcEquationData.fReceiverDivisor) + multipleSrcEquationData.fReceiverOffset;
                            break;
                        default:
                            break;
                    }
                }
                return;
            }

            if (internalSrcStatus == AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Unassigned)
            {
                for (l_uiCtr = 0; l_uiCtr < a_uiNumberOfPoints; l_uiCtr++)
                {
                    dataFreqSrc1.Freq[l_uiCtr] = CWFreq;
                    dataFreqSrc2.Freq[l_uiCtr] = CWFreq;
                    dataFreqLO.Freq[l_uiCtr] = CWFreq;
                }
                return;
            }

            for (l_uiCtr = 0; l_uiCtr < a_uiNumberOfPoints; l_uiCtr++)
            {
                dataFreqSrc1.Freq[l_uiCtr] = ((multipleSrcEquationData.fSrc1Multiplier / multipleSrcEquationData.fSrc1Divisor) * CWFreq) + multipleSrcEquationData.fSrc1Offset;
                dataFreqSrc2.Freq[l_uiCtr] = ((multipleSrcEquationData.fSrc2Multiplier / multipleSrcEquationData.fSrc2Divisor) * CWFreq) + multipleSrcEquationData.fSrc2Offset;
                dataFreqLO.Freq[l_uiCtr] = ((multipleSrcEquationData.fReceiverMultiplier / multipleSrcEquationData.fReceiverDivisor) * CWFreq) + multipleSrcEquationData.fReceiverOffset;
            }
        }

        #region Copied from FSW
        const int ALC_IN_LOOP = 0x00000001;
        const int ALC_OUT_OF_LOOP = 0x00000000;
        const int ZERO_IF = 0x00000001;
        const int WIDE_IF = 0x00000000;
        const Single ZVAB_ACAL_SRC_PWR = 0.0f;
        const Single RFIN_TO_RFOUT_GAIN_DIFFERENCE = 0.0f;

        /// <summary>
        /// Computes the frequency list.
        /// </summary>
        /// <param name="SrcPower">The src power.</param>
        /// <param name="a_uiNumberOfPoints">The a_ui number of points.</param>
        /// <param name="MeasurementDirection">The a_ us_ direction.</param>
        /// <param name="dataFreq">The data freq.</param>
        public void ComputeFrequencyList(DspConst.MEAS_CONFIGURATION config, Single[] SrcPower, uint a_uiNumberOfPoints, ushort MeasurementDirection, DspConst.FREQ_LIST dataFreq, IDictionary<int, PowerCalFrequencySweep> PowerCalFreqAndOffsetTable, List<FREQ_POWER_POWEROFFSET> ALCCalFreqAndOffsetTable, List<POWER_DAC> ALCCalPowerAndDACTable, PowerCalMode powerCalMode, bool TSFixedGain, Int64 TSDACValue, bool[] ApplyPowerCal, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, MultipleSourceEquationData multipleSrcEquationData, bool isALCOff)
        {
            // Frequency-sweep entry: one power per port, SrcPower[0] and SrcPower[1], is shared by
            // all points. When ALC data exists and neither TSFixedGain nor isALCOff is set,
            // ALCCalFreqSweep looks up a DAC per point directly. PowerCalFreqSweep first adds the
            // frequency-dependent power-calibration offset. The PowerSweep modes do nothing here.
            Single[][] ActualPower = new Single[2][];
            Single[][] NewActualPower = new Single[2][];

            // SweepType 2 switches on segmented handling; any other sweep type switches it off.
            isSegmentedSweep = (config.SweepType == 2);

            ActualPower[0] = new Single[a_uiNumberOfPoints];
            ActualPower[1] = new Single[a_uiNumberOfPoints];
            // One-element arrays. In frequency-sweep mode FindOffsetFromPowerCalTable reads only
            // element 0, and it returns a full-length array into ActualPower.
            NewActualPower[0] = new Single[1];
            NewActualPower[1] = new Single[1];
            bool isPowerOffCalDataNotExist = false;

            DecodeFreqListAccordingToMultipleSrcEquation(dataFreq, a_uiNumberOfPoints, internalSrcStatus, multipleSrcEquationData, false, 0);

            if (ALCCalFreqAndOffsetTable.Count == 0 || TSFixedGain || isALCOff)
                isPowerOffCalDataNotExist = true;

            ActualPower[0][0] = SrcPower[0];
            ActualPower[1][0] = SrcPower[1];


            if (!isPowerOffCalDataNotExist)
            {
                switch (powerCalMode)
                {
                    case PowerCalMode.ALCCalFreqSweep:
                        // SetDACValue spreads element 0 of ActualPower over every point in this
                        // unsegmented mode, so only the first element needs setting.
                        FindDACValueForCurrentFrequency(0, dataFreqSrc1, ALCCalFreqAndOffsetTable, ALCCalPowerAndDACTable, a_uiNumberOfPoints, ActualPower, powerCalMode);
                        FindDACValueForCurrentFrequency(1, dataFreqSrc2, ALCCalFreqAndOffsetTable, ALCCalPowerAndDACTable, a_uiNumberOfPoints, ActualPower, powerCalMode);
                        break;

                    case PowerCalMode.PowerCalFreqSweep:

                        NewActualPower[0][0] = SrcPower[0];
                        NewActualPower[1][0] = SrcPower[1];

                        if (ApplyPowerCal[0] == true)
                        {
                            // Power-calibration tables are keyed per device: DEVICE_ONE reads keys
                            // 0 and 1, DEVICE_TWO reads keys 2 and 3, for ports 0 and 1 in turn.
                            // The dictionary must contain the keys that are read. For any other
                            // device ActualPower keeps only element 0 set.
                            if (m_CurrentDevice == Device.DEVICE_ONE)
                            {
                                FindOffsetFromPowerCalTable(0, dataFreqSrc1, PowerCalFreqAndOffsetTable[0].FrequencyPowerOffsetList, NewActualPower[0], a_uiNumberOfPoints, out ActualPower[0], powerCalMode, ApplyPowerCal[0]);
                            }
                            else if (m_CurrentDevice == Device.DEVICE_TWO)
                            {

                                FindOffsetFromPowerCalTable(0, dataFreqSrc1, PowerCalFreqAndOffsetTable[2].FrequencyPowerOffsetList, NewActualPower[0], a_uiNumberOfPoints, out ActualPower[0], powerCalMode, ApplyPowerCal[0]);
                            }
                        }
                        else
                        {
                            // Without power calibration, the single power is copied to every point
                            // so SetDACValue has a full array.
                            for (int i = 1; i < a_uiNumberOfPoints; i++)
                            {
                                ActualPower[0][i] = ActualPower[0][0];
                            }
                        }

                        if (ApplyPowerCal[1] == true)
                        {
                            if (m_CurrentDevice == Device.DEVICE_ONE)
                            {
                                FindOffsetFromPowerCalTable(1, dataFreqSrc2, PowerCalFreqAndOffsetTable[1].FrequencyPowerOffsetList, NewActualPower[1], a_uiNumberOfPoints, out ActualPower[1], powerCalMode, ApplyPowerCal[1]);
                            }
                            else if (m_CurrentDevice == Device.DEVICE_TWO)
                            {

                                FindOffsetFromPowerCalTable(1, dataFreqSrc2, PowerCalFreqAndOffsetTable[3].FrequencyPowerOffsetList, NewActualPower[1], a_uiNumberOfPoints, out ActualPower[1], powerCalMode, ApplyPowerCal[1]);
                            }
                        }
                        else
                        {
                            for (int i = 1; i < a_uiNumberOfPoints; i++)
                            {
                                ActualPower[1][i] = ActualPower[1][0];
                            }
                        }

                        FindDACValueForCurrentFrequency(0, dataFreqSrc1, ALCCalFreqAndOffsetTable, ALCCalPowerAndDACTable, a_uiNumberOfPoints, ActualPower, powerCalMode);
                        FindDACValueForCurrentFrequency(1, dataFreqSrc2, ALCCalFreqAndOffsetTable, ALCCalPowerAndDACTable, a_uiNumberOfPoints, ActualPower, powerCalMode);
                        break;
                    case PowerCalMode.ALCCalPowerSweep:
                    case PowerCalMode.PowerCalPowerSweep:
                    case PowerCalMode.None:
                    default:
                        break;
                }
            }

            ComputeFrequencyList(SrcPower, a_uiNumberOfPoints, MeasurementDirection, dataFreq,
                TSFixedGain, TSDACValue, internalSrcStatus, multipleSrcEquationData, isALCOff);
        }


        internal void FindOffsetFromPowerCalTable(Int32 a_bPortNum, DspConst.FREQ_LIST dataFreq, List<FREQ_POWER_POWEROFFSET> PowerCalFreqOffset,
            Single[] a_SrcPower, uint a_NumOfPoints, out Single[] a_NewSrcPower, PowerCalMode a_powerCalMode, bool ApplyPowerCal)
        {
            // Produces a new per-point power array. In frequency-sweep mode, the offset
            // interpolated at each point's frequency is added to the segment power (segmented
            // sweeps) or to a_SrcPower[0]. In power-sweep mode, the offset interpolated at each
            // point's own power is added to that power. With ApplyPowerCal false the same base
            // powers come back without offset.
            Single PowerOffset = 0.0f;

            List<FREQ_POWER_POWEROFFSET>[] PowerCalFreqOffsetPortWise = new List<FREQ_POWER_POWEROFFSET>[2];

            int l_lcnt = 0;

            Single[] segSrcPower;
            Int32 l_lSegCnt = 0;
            segSrcPower = new Single[a_NumOfPoints];
            Int32 l_lTotalSegPts = 0;

            a_NewSrcPower = new Single[a_NumOfPoints];

            PowerCalFreqOffsetPortWise[0] = new List<FREQ_POWER_POWEROFFSET>();
            PowerCalFreqOffsetPortWise[1] = new List<FREQ_POWER_POWEROFFSET>();


            // Port 0 rows go to slot 0 and rows of any other port to slot 1, in table order. When
            // ApplyPowerCal is set, the slot for a_bPortNum must not be empty, because the lookups
            // read its first row.
            while (l_lcnt < PowerCalFreqOffset.Count)
            {
                if (PowerCalFreqOffset[l_lcnt].port == 0)
                    PowerCalFreqOffsetPortWise[0].Add(PowerCalFreqOffset[l_lcnt++]);
                else
                    PowerCalFreqOffsetPortWise[1].Add(PowerCalFreqOffset[l_lcnt++]);
            }

            // Counts segments up to the first -1 or the end of SegmentPts. Example: SegmentPts [3,
            // 2, -1] gives two segments; points 0–2 take segment 0's power and points 3–4 segment
            // 1's. DEVICE_TWO reads power slots offset by 2. The segment total must not exceed
            // a_NumOfPoints.
            if (isSegmentedSweep)
            {
                while (segmentedSweepConfig.SegmentPts[l_lSegCnt] != -1)
                {
                    l_lSegCnt++;

                    if (l_lSegCnt == segmentedSweepConfig.SegmentPts.Length)
                        break;
                }

                l_lcnt = 0;
                l_lTotalSegPts = 0;
                while (l_lcnt < l_lSegCnt)
                {

                    for (Int32 j = 0; j < segmentedSweepConfig.SegmentPts[l_lcnt]; j++)
                    {
                        if (m_CurrentDevice == Device.DEVICE_ONE)
                        {
                            segSrcPower[j + l_lTotalSegPts] = segmentedSweepConfig.SegmentParam[l_lcnt].Int_SegPwr[a_bPortNum];
                        }
                        else if (m_CurrentDevice == Device.DEVICE_TWO)
                        {
                            segSrcPower[j + l_lTotalSegPts] = segmentedSweepConfig.SegmentParam[l_lcnt].Int_SegPwr[a_bPortNum + 2];
                        }
                    }

                    l_lTotalSegPts = l_lTotalSegPts + segmentedSweepConfig.SegmentPts[l_lcnt++];
                }
            }
            // For power sweeps the offset is looked up at each point's own power, so a power list
            // with varying powers gets varying offsets.
            if (ApplyPowerCal == true)
            {
                for (Int32 lPointNum = 0; lPointNum < a_NumOfPoints; lPointNum++)
                {
                    if (a_powerCalMode == PowerCalMode.PowerCalFreqSweep)
                    {
                        FindOffsetPerFrequency(dataFreq.Freq[lPointNum], PowerCalFreqOffsetPortWise[a_bPortNum], out PowerOffset);

                        if (isSegmentedSweep)
                            a_NewSrcPower[lPointNum] = PowerOffset + segSrcPower[lPointNum];
                        else
                            a_NewSrcPower[lPointNum] = PowerOffset + a_SrcPower[0];
                    }
                    else
                    {
                        FindOffsetPerPower(a_SrcPower[lPointNum], PowerCalFreqOffsetPortWise[a_bPortNum], out PowerOffset);
                        a_NewSrcPower[lPointNum] = PowerOffset + a_SrcPower[lPointNum];
                    }
                }


            }
            else
            {
                for (Int32 lPointNum = 0; lPointNum < a_NumOfPoints; lPointNum++)
                {
                    if (a_powerCalMode == PowerCalMode.PowerCalFreqSweep)
                    {
                        if (isSegmentedSweep)
                            a_NewSrcPower[lPointNum] = segSrcPower[lPointNum];
                        else
                            a_NewSrcPower[lPointNum] = a_SrcPower[0];
                    }
                    else
                        a_NewSrcPower[lPointNum] = a_SrcPower[lPointNum];
                }
            }
        }



        /// <summary>
        /// Finds the DAC value per frequency.
        /// </summary>
        /// <param name="a_Freq">The a_ freq.</param>
        /// <returns>Int64.</returns>
        internal Int64 FindDACValuePerFreq(double a_Freq)
        {
            // Interpolates the LO DAC at a frequency from LOFreqAndDACTable, which needs at least
            // two entries in ascending frequency. Outside the table it extrapolates from the first
            // or last pair; inside, a binary search stops at the bracketing pair. Example: (1 GHz,
            // 1000) and (2 GHz, 1400) give 1100 at 1.25 GHz.
            Int32 l_lStart = 0;
            Int32 l_lEnd = LOFreqAndDACTable.Count - 1;
            Int32 l_lMid = 0;
            Int64 l_lDAC = 0;

            if (a_Freq < LOFreqAndDACTable[0].Frequency)
            {
                l_lDAC = FreqDACLinearInterpolation(a_Freq, LOFreqAndDACTable[0], LOFreqAndDACTable[1]);
                return (l_lDAC);
            }
            else if (a_Freq > LOFreqAndDACTable[LOFreqAndDACTable.Count - 1].Frequency)
            {
                l_lDAC = FreqDACLinearInterpolation(a_Freq, LOFreqAndDACTable[LOFreqAndDACTable.Count - 2], LOFreqAndDACTable[LOFreqAndDACTable.Count - 1]);
                return (l_lDAC);
            }

            while (l_lStart < l_lEnd)
            {
                l_lMid = (l_lStart + l_lEnd) / 2;
                if (a_Freq == LOFreqAndDACTable[l_lMid].Frequency)
                {
                    // An exact hit is cast through Int16, so a DAC above 32767 comes back
                    // negative: 0xD000 becomes −12288. Callers cast the result to UInt16, which
                    // restores 0xD000.
                    l_lDAC = (Int16)LOFreqAndDACTable[l_lMid].Dac;
                    return l_lDAC;
                }
                else if (a_Freq < LOFreqAndDACTable[l_lMid].Frequency)
                {
                    if (a_Freq > LOFreqAndDACTable[l_lMid - 1].Frequency)
                    {
                        l_lDAC = FreqDACLinearInterpolation(a_Freq, LOFreqAndDACTable[l_lMid - 1], LOFreqAndDACTable[l_lMid]);
                        return (l_lDAC);
                    }
                    else
                        l_lEnd = l_lMid - 1;
                }
                else
                {
                    if (a_Freq < LOFreqAndDACTable[l_lMid + 1].Frequency)
                    {
                        l_lDAC = FreqDACLinearInterpolation(a_Freq, LOFreqAndDACTable[l_lMid], LOFreqAndDACTable[l_lMid + 1]);
                        return (l_lDAC);
                    }
                    else
                        l_lStart = l_lMid + 1;

                }
            }
            // Reached only after the search narrows to one index. A frequency matching no entry
            // there returns 0.
            if (a_Freq == LOFreqAndDACTable[l_lStart].Frequency)
                l_lDAC = LOFreqAndDACTable[l_lStart].Dac;

            return (l_lDAC);
        }

        /// <summary>
        /// FInd the DAC value per power
        /// </summary>
        /// <param name="a_fPower"></param>
        /// <returns></returns>
        internal Int64 FindDACValuePerPower(Int32 a_bPortNum, Single a_fPower, List<POWER_DAC> ALCCalPowerDAC, Int32 a_iPointNum, PowerCalMode a_CalMode)
        {
            // Looks up the ALC DAC for a target power within one port's and band's rows. It stores
            // the result in AlcDACValues[a_bPortNum][a_iPointNum] and also returns it. Inside the
            // table it binary-searches ascending powers and stores the interpolated value as is.
            // Outside the table it extrapolates, clamps only the stored value to AlcBandList[0]'s
            // limits, and returns the unclamped one. At least two rows are needed.
            Int32 l_lStart = 0;
            Int32 l_lEnd = ALCCalPowerDAC.Count - 1;
            Int32 l_lMid = 0;
            Int64 l_lDAC = 0;

            Int64 HardLimitsMaxDAC = AlcBandList[0].AlcDacLimit.Max;
            Int64 HardLimitsMinDAC = AlcBandList[0].AlcDacLimit.Min;

            bool lfFinalPointFound = false;

            // Below the first power, the scan moves forward to the first rising pair, or to the
            // last pair if none rises, so flat leading rows are skipped. Example: rows (−10 dBm,
            // 20000) and (0 dBm, 30000) give 10000 at −20 dBm; with Min 15000, 15000 is stored.
            if (a_fPower < ALCCalPowerDAC[0].power)
            {
                int i = 0;
                while (lfFinalPointFound == false)
                {
                    if (ALCCalPowerDAC[i].power < ALCCalPowerDAC[i + 1].power || i == ALCCalPowerDAC.Count - 2)
                    {
                        l_lDAC = PowerDACLinearInterpolation(a_fPower, ALCCalPowerDAC[i], ALCCalPowerDAC[i + 1]);
                        lfFinalPointFound = true;
                    }
                    else
                    {
                        i++;
                    }

                }


                if (l_lDAC < HardLimitsMinDAC)
                    AlcDACValues[a_bPortNum][a_iPointNum] = HardLimitsMinDAC;
                else if (l_lDAC > HardLimitsMaxDAC)
                    AlcDACValues[a_bPortNum][a_iPointNum] = HardLimitsMaxDAC;
                else
                    AlcDACValues[a_bPortNum][a_iPointNum] = l_lDAC;

                return (l_lDAC);
            }
            else if (a_fPower > ALCCalPowerDAC[ALCCalPowerDAC.Count - 1].power)
            {
                // Above the last power, the same scan runs backwards from the end to the last
                // rising pair.
                int i = 1;
                while (lfFinalPointFound == false)
                {
                    if (ALCCalPowerDAC[ALCCalPowerDAC.Count - i - 1].power < ALCCalPowerDAC[ALCCalPowerDAC.Count - i].power || i == ALCCalPowerDAC.Count - 1)
                    {
                        l_lDAC = PowerDACLinearInterpolation(a_fPower, ALCCalPowerDAC[ALCCalPowerDAC.Count - i - 1], ALCCalPowerDAC[ALCCalPowerDAC.Count - i]);
                        lfFinalPointFound = true;
                    }
                    else
                    {
                        i++;
                    }

                }

                if (l_lDAC < HardLimitsMinDAC)
                    AlcDACValues[a_bPortNum][a_iPointNum] = HardLimitsMinDAC;
                else if (l_lDAC > HardLimitsMaxDAC)
                    AlcDACValues[a_bPortNum][a_iPointNum] = HardLimitsMaxDAC;
                else
                    AlcDACValues[a_bPortNum][a_iPointNum] = l_lDAC;

                return (l_lDAC);
            }

            // Exact hits and interpolated values are stored without clamping.
            while (l_lStart < l_lEnd)
            {
                l_lMid = (l_lStart + l_lEnd) / 2;
                if (a_fPower == ALCCalPowerDAC[l_lMid].power)
                {
                    l_lDAC = ALCCalPowerDAC[l_lMid].dac;
                    AlcDACValues[a_bPortNum][a_iPointNum] = l_lDAC;

                    return l_lDAC;
                }
                else if (a_fPower < ALCCalPowerDAC[l_lMid].power)
                {
                    if (a_fPower > ALCCalPowerDAC[l_lMid - 1].power)
                    {
                        l_lDAC = PowerDACLinearInterpolation(a_fPower, ALCCalPowerDAC[l_lMid - 1], ALCCalPowerDAC[l_lMid]);
                        AlcDACValues[a_bPortNum][a_iPointNum] = l_lDAC;

                        return (l_lDAC);
                    }
                    else
                        l_lEnd = l_lMid - 1;
                }
                else
                {
                    if (a_fPower < ALCCalPowerDAC[l_lMid + 1].power)
                    {
                        l_lDAC = PowerDACLinearInterpolation(a_fPower, ALCCalPowerDAC[l_lMid], ALCCalPowerDAC[l_lMid + 1]);
                        AlcDACValues[a_bPortNum][a_iPointNum] = l_lDAC;

                        return (l_lDAC);
                    }
                    else
                        l_lStart = l_lMid + 1;

                }
            }
            if (a_fPower == ALCCalPowerDAC[l_lStart].power)
            {
                l_lDAC = ALCCalPowerDAC[l_lStart].dac;
                AlcDACValues[a_bPortNum][a_iPointNum] = l_lDAC;
            }
            return (l_lDAC);
        }

        /// <summary>
        /// Find the power offset per power
        /// </summary>
        /// <param name="a_fPower"></param>
        /// <returns></returns>
        internal void FindOffsetPerPower(Single a_fPower, List<FREQ_POWER_POWEROFFSET> PowerOffset, out Single l_fOffset)
        {
            // Returns the power-calibration offset at a power using the same search as
            // FindDACValuePerFreq. A single row gives a constant offset, powers outside the range
            // extrapolate from the end pairs, and powers inside interpolate between the bracketing
            // rows. Rows must ascend in power; an empty list fails on the first index.
            Int32 l_lStart = 0;
            Int32 l_lEnd = PowerOffset.Count - 1;
            Int32 l_lMid = 0;
            l_fOffset = 0;


            if (PowerOffset.Count == 1)
            {
                l_fOffset = PowerOffset[0].powerOffset;
                return;
            }

            else if (a_fPower < PowerOffset[0].power)
            {
                PowerLinearInterpolation(a_fPower, PowerOffset[0], PowerOffset[1], out l_fOffset);
                return;
            }
            else if (a_fPower > PowerOffset[PowerOffset.Count - 1].power)
            {
                PowerLinearInterpolation(a_fPower, PowerOffset[PowerOffset.Count - 2], PowerOffset[PowerOffset.Count - 1], out l_fOffset);
                return;
            }

            while (l_lStart < l_lEnd)
            {
                l_lMid = (l_lStart + l_lEnd) / 2;
                if (a_fPower == PowerOffset[l_lMid].power)
                {
                    l_fOffset = PowerOffset[l_lMid].powerOffset;
                    return;
                }
                else if (a_fPower < PowerOffset[l_lMid].power)
                {
                    if (a_fPower > PowerOffset[l_lMid - 1].power)
                    {
                        PowerLinearInterpolation(a_fPower, PowerOffset[l_lMid - 1], PowerOffset[l_lMid], out l_fOffset);
                        return;
                    }
                    else
                        l_lEnd = l_lMid - 1;
                }
                else
                {
                    if (a_fPower < PowerOffset[l_lMid + 1].power)
                    {
                        PowerLinearInterpolation(a_fPower, PowerOffset[l_lMid], PowerOffset[l_lMid + 1], out l_fOffset);
                        return;
                    }
                    else
                        l_lStart = l_lMid + 1;

                }
            }
            if (a_fPower == PowerOffset[l_lStart].power)
            {
                l_fOffset = PowerOffset[l_lStart].powerOffset;
            }
        }

        /// <summary>
        /// Find the power offset per frequency
        /// </summary>
        /// <param name="a_dFrequency"></param>
        /// <returns></returns>
        internal void FindOffsetPerFrequency(double a_dFrequency, List<FREQ_POWER_POWEROFFSET> FreqOffset, out Single l_fOffset)
        {
            // Same search over frequency. Example: rows (1 GHz, 0.2 dB) and (3 GHz, 1.0 dB) give
            // 0.6 dB at 2 GHz and, by extrapolation, 1.4 dB at 4 GHz.
            Int32 l_lStart = 0;
            Int32 l_lEnd = FreqOffset.Count - 1;
            Int32 l_lMid = 0;
            l_fOffset = 0;

            if (FreqOffset.Count == 1)
            {
                l_fOffset = FreqOffset[0].powerOffset;
                return;
            }

            if (a_dFrequency < FreqOffset[0].frequency)
            {
                FrequencyLinearInterpolation(a_dFrequency, FreqOffset[0], FreqOffset[1], out l_fOffset);
                return;
            }
            else if (a_dFrequency > (FreqOffset[FreqOffset.Count - 1].frequency))
            {
                FrequencyLinearInterpolation(a_dFrequency, FreqOffset[FreqOffset.Count - 2], FreqOffset[FreqOffset.Count - 1], out l_fOffset);
                return;
            }

            while (l_lStart < l_lEnd)
            {
                l_lMid = (l_lStart + l_lEnd) / 2;
                if (a_dFrequency == FreqOffset[l_lMid].frequency)
                {
                    l_fOffset = FreqOffset[l_lMid].powerOffset;
                    return;
                }
                else if (a_dFrequency < FreqOffset[l_lMid].frequency)
                {
                    if (a_dFrequency > FreqOffset[l_lMid - 1].frequency)
                    {
                        FrequencyLinearInterpolation(a_dFrequency, FreqOffset[l_lMid - 1], FreqOffset[l_lMid], out l_fOffset);
                        return;
                    }
                    else
                        l_lEnd = l_lMid - 1;
                }
                else
                {
                    if (a_dFrequency < FreqOffset[l_lMid + 1].frequency)
                    {
                        FrequencyLinearInterpolation(a_dFrequency, FreqOffset[l_lMid], FreqOffset[l_lMid + 1], out l_fOffset);
                        return;
                    }
                    else
                        l_lStart = l_lMid + 1;

                }
            }
            if (a_dFrequency == FreqOffset[l_lStart].frequency)
            {
                l_fOffset = FreqOffset[l_lStart].powerOffset;
            }
        }


        /// <summary>
        /// Linear interpolation for frequency vs dac
        /// </summary>
        /// <param name="a_Freq"></param>
        /// <param name="FreqDAC1"></param>
        /// <param name="FreqDAC2"></param>
        /// <returns></returns>
        internal Int64 FreqDACLinearInterpolation(double a_Freq, FREQ_DAC FreqDAC1, FREQ_DAC FreqDAC2)
        {
            // Straight line through both points, truncated toward zero by the Int64 cast. Equal
            // frequencies return the first DAC instead of dividing by zero.
            Int64 l_lDAC;
            if (FreqDAC2.Frequency == FreqDAC1.Frequency)
            {
                l_lDAC = FreqDAC1.Dac;
            }
            else
                l_lDAC = (Int64)(((a_Freq - FreqDAC1.Frequency) * (FreqDAC2.Dac - FreqDAC1.Dac)) / (FreqDAC2.Frequency - FreqDAC1.Frequency) + FreqDAC1.Dac);

            return (l_lDAC);
        }

        /// <summary>
        /// Linear interpolation for power vs dac
        /// </summary>
        /// <param name="a_fPower"></param>
        /// <param name="PowerDAC1"></param>
        /// <param name="PowerDAC2"></param>
        /// <returns></returns>
        internal Int64 PowerDACLinearInterpolation(Single a_fPower, POWER_DAC PowerDAC1, POWER_DAC PowerDAC2)
        {
            // Same line over power. Example: −5 dBm between (−10, 20000) and (0, 30000) gives
            // 25000. Equal powers return the first DAC.
            Int64 l_lDAC;
            if (PowerDAC2.power == PowerDAC1.power)
            {
                l_lDAC = PowerDAC1.dac;
            }
            else
            {
                l_lDAC = (Int64)(((a_fPower - PowerDAC1.power) * (PowerDAC2.dac - PowerDAC1.dac)) / (PowerDAC2.power - PowerDAC1.power) + PowerDAC1.dac);
            }
            return (l_lDAC);
        }

        /// <summary>
        /// Linear interpolation for frequency vs power offset
        /// </summary>
        /// <param name="a_dFrequency"></param>
        /// <param name="FreqOffset1"></param>
        /// <param name="FreqOffset2"></param>
        /// <returns></returns>
        internal void FrequencyLinearInterpolation(double a_dFrequency, FREQ_POWER_POWEROFFSET FreqOffset1, FREQ_POWER_POWEROFFSET FreqOffset2, out Single a_fOffset)
        {
            // Equal frequencies return the first offset instead of dividing by zero. Otherwise the
            // line through both rows is used, including beyond them.
            if (FreqOffset2.frequency == FreqOffset1.frequency)
            {
                a_fOffset = FreqOffset1.powerOffset;
                return;
            }

            a_fOffset = (Single)(((a_dFrequency - FreqOffset1.frequency) * (FreqOffset2.powerOffset - FreqOffset1.powerOffset)) / (FreqOffset2.frequency - FreqOffset1.frequency) + FreqOffset1.powerOffset);
        }

        /// <summary>
        /// Linear interpolation for power vs power offset
        /// </summary>
        /// <param name="a_fPower"></param>
        /// <param name="PowerOffset1"></param>
        /// <param name="PowerOffset2"></param>
        /// <returns></returns>
        internal void PowerLinearInterpolation(Single a_fPower, FREQ_POWER_POWEROFFSET PowerOffset1, FREQ_POWER_POWEROFFSET PowerOffset2, out Single a_fOffset)
        {
            // Same rule over power: equal powers return the first offset, otherwise the line
            // through both rows.
            if (PowerOffset2.power == PowerOffset1.power)
            {
                a_fOffset = PowerOffset1.powerOffset;
                return;
            }

            a_fOffset = (Single)(((a_fPower - PowerOffset1.power) * (PowerOffset2.powerOffset - PowerOffset1.powerOffset)) / (PowerOffset2.power - PowerOffset1.power) + PowerOffset1.powerOffset);
        }

        internal void FindDACValueForCurrentFrequency(Int32 a_bPortNum, DspConst.FREQ_LIST dataFreq, List<FREQ_POWER_POWEROFFSET> ALCCalFreqOffset, List<POWER_DAC> ALCCalPowerDAC, UInt32 a_uiNumberOfPoints, Single[][] SrcPower, PowerCalMode powerCalMode)
        {
            // Splits both calibration tables by port (0 versus any other value), keeping order. It
            // then runs SetDACValue for the requested port with that port's rows and power array,
            // which fills AlcDACValues[a_bPortNum].
            List<POWER_DAC>[] ALCCalPowerDACPortWise = new List<POWER_DAC>[2];
            List<FREQ_POWER_POWEROFFSET>[] ALCCalFreqOffsetPortWise = new List<FREQ_POWER_POWEROFFSET>[2];

            ALCCalPowerDACPortWise[0] = new List<POWER_DAC>(ALCCalFreqOffset.Count);
            ALCCalPowerDACPortWise[1] = new List<POWER_DAC>(ALCCalFreqOffset.Count);

            ALCCalFreqOffsetPortWise[0] = new List<FREQ_POWER_POWEROFFSET>(ALCCalPowerDAC.Count);
            ALCCalFreqOffsetPortWise[1] = new List<FREQ_POWER_POWEROFFSET>(ALCCalPowerDAC.Count);

            int i = 0;

            while (i < ALCCalFreqOffset.Count)
            {
                if (ALCCalFreqOffset[i].port == 0)
                    ALCCalFreqOffsetPortWise[0].Add(ALCCalFreqOffset[i++]);
                else
                    ALCCalFreqOffsetPortWise[1].Add(ALCCalFreqOffset[i++]);
            }

            i = 0;

            while (i < ALCCalPowerDAC.Count)
            {
                if (ALCCalPowerDAC[i].port == 0)
                    ALCCalPowerDACPortWise[0].Add(ALCCalPowerDAC[i++]);
                else
                    ALCCalPowerDACPortWise[1].Add(ALCCalPowerDAC[i++]);
            }

            SetDACValue(a_bPortNum, dataFreq, ALCCalFreqOffsetPortWise[a_bPortNum], ALCCalPowerDACPortWise[a_bPortNum], a_uiNumberOfPoints, SrcPower[a_bPortNum], powerCalMode);
        }

      

        internal void SetDACValue(Int32 a_bPortNum, DspConst.FREQ_LIST dataFreq, List<FREQ_POWER_POWEROFFSET> ALCCalFreqOffset, List<POWER_DAC> ALCCalPowerDAC, UInt32 a_uiNumberOfPoints, Single[] SrcPower, PowerCalMode powerCalMode)
        {
            // Fills AlcDACValues for one port. For each point it finds the ALC band, adds the
            // frequency-interpolated ALC offset to the point's target power, and looks up the DAC
            // in that band's power rows. Target powers come from SrcPower, or from its element 0
            // alone for an unsegmented ALCCalFreqSweep, or from the segment table for segmented
            // ALC modes.
            Int32 l_lFreqahead = 0;

            Single alAlcPwrValue = 0.0f;
            Single l_lPowerOffset = 0.0f;

            bool lbIsLoCal = true;

            List<POWER_DAC> l_stPowerDAC = new List<POWER_DAC>();
            List<FREQ_POWER_POWEROFFSET> l_stPowerOffset = new List<FREQ_POWER_POWEROFFSET>();

            int i = 0;
            Single[] segSrcPower;
            int l_lSegCnt = 0;
            segSrcPower = new Single[a_uiNumberOfPoints];
            int l_lTotalSegPts = 0;
            int l_lSegOffset = 0;

            if (isSegmentedSweep)
            {
                // In segmented power-calibration modes, SrcPower already holds per-point powers
                // from FindOffsetFromPowerCalTable.
                if ((powerCalMode == PowerCalMode.PowerCalFreqSweep) || (powerCalMode == PowerCalMode.PowerCalPowerSweep))
                {
                    for (i = 0; i < a_uiNumberOfPoints; i++)
                        segSrcPower[i] = SrcPower[i];
                }
                else
                {
                    while (segmentedSweepConfig.SegmentPts[l_lSegCnt] != -1)
                    {
                        l_lSegCnt++;

                        if (l_lSegCnt == segmentedSweepConfig.SegmentPts.Length)
                            break;
                    }

                    i = 0;
                    l_lTotalSegPts = 0;
                    while (i < l_lSegCnt)
                    {
                        l_lTotalSegPts = l_lTotalSegPts + segmentedSweepConfig.SegmentPts[i++];
                    }

                    // Resized to the segment total, which must cover a_uiNumberOfPoints for the
                    // loop below.
                    segSrcPower = new Single[l_lTotalSegPts];
                    i = 0;
                    while (i < l_lSegCnt)
                    {

                        for (Int32 j = 0; j < segmentedSweepConfig.SegmentPts[i]; j++)
                        {
                            if (m_CurrentDevice == Device.DEVICE_ONE)
                            {
                                segSrcPower[j + l_lSegOffset] = segmentedSweepConfig.SegmentParam[i].Int_SegPwr[a_bPortNum];
                            }
                            else if (m_CurrentDevice == Device.DEVICE_TWO)
                            {
                                segSrcPower[j + l_lSegOffset] = segmentedSweepConfig.SegmentParam[i].Int_SegPwr[a_bPortNum + 2];
                            }
                        }

                        l_lSegOffset = l_lSegOffset + segmentedSweepConfig.SegmentPts[i++];
                    }
                }
            }
            else
            {
                if (powerCalMode == PowerCalMode.ALCCalFreqSweep)
                {
                    for (i = 0; i < a_uiNumberOfPoints; i++)
                        segSrcPower[i] = SrcPower[0];
                }
                else
                {
                    for (i = 0; i < a_uiNumberOfPoints; i++)
                        segSrcPower[i] = SrcPower[i];
                }
            }

            // Without offset rows or DAC rows there is nothing to look up, and AlcDACValues keeps
            // its earlier values.
            if (ALCCalFreqOffset.Count == 0 || ALCCalPowerDAC.Count == 0)
                return;

            int l_lCurrentBand = -1;
            int l_lCurrentOffsetBand = -1;
            int l_lBandNum = -1;
            for (Int32 lPointNum = 0; lPointNum < a_uiNumberOfPoints; lPointNum++)
            {

                FindCorrespondingBand(dataFreq.Freq[lPointNum], out l_lBandNum);
                // In the power-sweep modes the offset is looked up only on the first point,
                // because every point shares the CW frequency. Other modes look it up at every
                // point. The per-band row lists are rebuilt only when the band changes.
                if (lbIsLoCal || ((powerCalMode != PowerCalMode.ALCCalPowerSweep) && (powerCalMode != PowerCalMode.PowerCalPowerSweep)))
                {
                    lbIsLoCal = false;

                    if (l_lCurrentOffsetBand != l_lBandNum)
                    {
                        l_lFreqahead = 0;
                        l_stPowerOffset.Clear();
                        while (l_lFreqahead < ALCCalFreqOffset.Count)
                        {
                            if (ALCCalFreqOffset[l_lFreqahead].band == l_lBandNum)
                                l_stPowerOffset.Add(ALCCalFreqOffset[l_lFreqahead++]);
                            else
                                l_lFreqahead++;
                        }
                        l_lCurrentOffsetBand = l_lBandNum;
                    }

                    FindOffsetPerFrequency(dataFreq.Freq[lPointNum], l_stPowerOffset, out l_lPowerOffset);

                    
                }

                switch (powerCalMode)
                {
                    case PowerCalMode.ALCCalFreqSweep:
                    case PowerCalMode.ALCCalPowerSweep:
                    case PowerCalMode.PowerCalFreqSweep:
                    case PowerCalMode.PowerCalPowerSweep:
                        // Example: a target of 0 dBm with a +0.5 dB offset asks the DAC table for
                        // 0.5 dBm.
                        alAlcPwrValue = segSrcPower[lPointNum] + l_lPowerOffset;
                        break;
                    default:
                        alAlcPwrValue = 0.0f;
                        break;
                }
               
                if (l_lCurrentBand != l_lBandNum)
                {
                    l_lFreqahead = 0;
                    l_stPowerDAC.Clear();
                    while (l_lFreqahead < ALCCalPowerDAC.Count)
                    {
                        if (ALCCalPowerDAC[l_lFreqahead].band == l_lBandNum)
                            l_stPowerDAC.Add(ALCCalPowerDAC[l_lFreqahead++]);
                        else
                            l_lFreqahead++;
                    }
                    l_lCurrentBand = l_lBandNum;
                }

                // Looks up the DAC for this point in this band's rows and stores it at this
                // point's slot for the port.
                FindDACValuePerPower(a_bPortNum, alAlcPwrValue, l_stPowerDAC, lPointNum, powerCalMode);

            }
        }
        

        /// <summary>
        /// Computes the frequency list.
        /// </summary>
        /// <param name="SrcPower">The src power.</param>
        /// <param name="a_uiNumberOfPoints">The a_ui number of points.</param>
        /// <param name="MeasurementDirection">The a_ us_ direction.</param>
        /// <param name="dataFreq">The data freq.</param>
        public unsafe void ComputeFrequencyList(Single[] SrcPower, UInt32 a_uiNumberOfPoints,
            ushort MeasurementDirection, DspConst.FREQ_LIST dataFreq, bool TSFixedGain, Int64 TSDACValue, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, MultipleSourceEquationData multipleSrcEquationData,
            bool isALCOff)
        {
            // Builds FrequencyList and DataBuffer for a frequency sweep. Each point is set up at
            // its own frequency with the fixed port powers, given TSDACValue or the stored
            // AlcDACValues, and configured by SetSrcConfiguration.
            DecodeFreqListAccordingToMultipleSrcEquation(dataFreq, a_uiNumberOfPoints, internalSrcStatus, multipleSrcEquationData, false, 0);
            NumFreqListPoints = (Int32)a_uiNumberOfPoints;
            FrequencyList = new COMPUTE_SETTING_STRUCT[NumFreqListPoints];
            NumDataBufferBytes = NumFreqListPoints * sizeof(COMPUTE_SETTING_STRUCT);
            DataBuffer = new byte[NumDataBufferBytes];
            Int64[] DACValue = new Int64[2];

            long l_lCtr;
            int RFMultiplier;
            int LOMultiplier;

            ReadBandInfo();

            LastBandNumber = -1;

            for (l_lCtr = 0; l_lCtr < NumFreqListPoints; l_lCtr++)
            {

                FrequencyList[l_lCtr].PointNum = (uint)l_lCtr;

                // Unlike the power sweep, SetupBand sees each point's own frequency, so the band
                // and step delays follow the sweep.
                SetupBand(dataFreq.Freq[l_lCtr], SrcPower, ref FrequencyList[l_lCtr], MeasurementDirection, out RFMultiplier, out LOMultiplier, ref DACValue);
                if (TSFixedGain)
                {
                    DACValue[0] = TSDACValue;
                    DACValue[1] = TSDACValue;
                }
                else
                {
                    DACValue[0] = AlcDACValues[0][l_lCtr];
                    DACValue[1] = AlcDACValues[1][l_lCtr];
                }   

                SetSrcConfiguration(SrcPower, DACValue, ref FrequencyList[l_lCtr], MeasurementDirection, TSFixedGain, internalSrcStatus, (int)l_lCtr);

            }

            // Copies the raw bytes of every point into DataBuffer in point order.
            fixed (COMPUTE_SETTING_STRUCT* ptrFreqList = FrequencyList)
            {
                byte* ptr = (byte*)ptrFreqList;
                for (int i = 0; i < NumDataBufferBytes; i++)
                {
                    DataBuffer[i] = *ptr;
                    ptr = ptr + 1;
                }
            }
		}

        private void GetMultipleSrcFreqPerSrc(double a_dFrequency, MultipleSourceEquationData multipleSrcEquationData, ref double a_dSrc1Freq, ref double a_dSrc2Freq, ref double a_dLOFreq)
        {
            // Single-frequency form of the sweep equations: each synthesizer gets
            // multiplier/divisor × f + offset.
            a_dSrc1Freq = ((multipleSrcEquationData.fSrc1Multiplier / multipleSrcEquationData.fSrc1Divisor) * (a_dFrequency)) + multipleSrcEquationData.fSrc1Offset;
            a_dSrc2Freq = ((multipleSrcEquationData.fSrc2Multiplier / multipleSrcEquationData.fSrc2Divisor) * (a_dFrequency)) + multipleSrcEquationData.fSrc2Offset;
            a_dLOFreq = ((multipleSrcEquationData.fReceiverMultiplier / multipleSrcEquationData.fReceiverDivisor) * (a_dFrequency)) + multipleSrcEquationData.fReceiverOffset;
        }

        public void ChangePower(PortNumber a_bPortNum, Single a_fPower, double a_dFrequency, List<POWER_DAC> ALCCalPowerDAC, List<FREQ_POWER_POWEROFFSET> ALCCalFreqOffset, PowerCalMode a_CalMode, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus, MultipleSourceEquationData multipleSrcEquationData)
        {
            // Recomputes a one-point image for a new power. It maps the frequency through the
            // source equations, finds the band from the port's source frequency, adds the ALC
            // offsets and looks up DACs for both ports, then passes them to ChangePowerBasedOnDAC.
            // Both lookups also store into AlcDACValues[0][0] and AlcDACValues[1][0].
            Int32 l_lBandNum;
            Int64[] lAlcDACValue = new Int64[2];
            Single[] lAlcPwrValue = new Single[2];
            Int32 l_lFreqahead = 0;
            List<POWER_DAC> l_stPowerDAC = new List<POWER_DAC>();
            List<POWER_DAC> l_stPowerDACPerBand = new List<POWER_DAC>();
            List<FREQ_POWER_POWEROFFSET> l_stPowerOffset = new List<FREQ_POWER_POWEROFFSET>();
            List<FREQ_POWER_POWEROFFSET> l_stPowerOffsetPerBand = new List<FREQ_POWER_POWEROFFSET>();


            // Port1 maps to table port 0, and any other PortNumber, Both included, maps to 1.
            Int32 lPortNum = (Int16)(a_bPortNum == 0 ? 0 : 1);
            Single l_fOffset;
            double l_dSrc1Freq = 0;
            double l_dSrc2Freq = 0;
            double l_dLOFreq = 0;

            lAlcPwrValue[0] = a_fPower;
            lAlcPwrValue[1] = a_fPower;
            lAlcDACValue[0] = 0;
            lAlcDACValue[1] = 0;
           
            if (internalSrcStatus == AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Unassigned)
            {
                l_dSrc1Freq = a_dFrequency;
                l_dSrc2Freq = a_dFrequency;
                l_dLOFreq = a_dFrequency;
            }
            else
            {
                GetMultipleSrcFreqPerSrc(a_dFrequency, multipleSrcEquationData, ref l_dSrc1Freq, ref l_dSrc2Freq, ref l_dLOFreq);
            }

            if (a_bPortNum == PortNumber.Port1)
                FindCorrespondingBand(l_dSrc1Freq, out l_lBandNum);
            else
                FindCorrespondingBand(l_dSrc2Freq, out l_lBandNum);

            // Rows are taken as one contiguous run: starting at the first row of this port and
            // continuing while the port matches, then within that run starting at the band's first
            // row and continuing while the band matches. Tables must therefore be grouped by port
            // and, within each port, by band. The resulting per-band lists must not be empty.
            for (l_lFreqahead = 0; l_lFreqahead < ALCCalFreqOffset.Count; l_lFreqahead++)
            {
                if (ALCCalFreqOffset[l_lFreqahead].port == lPortNum)
                    break;
            }

            while (l_lFreqahead < ALCCalFreqOffset.Count && ALCCalFreqOffset[l_lFreqahead].port == lPortNum)
                l_stPowerOffset.Add(ALCCalFreqOffset[l_lFreqahead++]);

            for (l_lFreqahead = 0; l_lFreqahead < l_stPowerOffset.Count; l_lFreqahead++)
            {
                if (l_stPowerOffset[l_lFreqahead].band == l_lBandNum)
                    break;
            }

            while (l_lFreqahead < l_stPowerOffset.Count && l_stPowerOffset[l_lFreqahead].band == l_lBandNum)
                l_stPowerOffsetPerBand.Add(l_stPowerOffset[l_lFreqahead++]);

            for (l_lFreqahead = 0; l_lFreqahead < ALCCalPowerDAC.Count; l_lFreqahead++)
            {
                if (ALCCalPowerDAC[l_lFreqahead].port == lPortNum)
                    break;
            }

            while (l_lFreqahead < ALCCalPowerDAC.Count && ALCCalPowerDAC[l_lFreqahead].port == lPortNum)
                l_stPowerDAC.Add(ALCCalPowerDAC[l_lFreqahead++]);

            for (l_lFreqahead = 0; l_lFreqahead < l_stPowerDAC.Count; l_lFreqahead++)
            {
                if (l_stPowerDAC[l_lFreqahead].band == l_lBandNum)
                    break;
            }

            while (l_lFreqahead < l_stPowerDAC.Count && l_stPowerDAC[l_lFreqahead].band == l_lBandNum)
                l_stPowerDACPerBand.Add(l_stPowerDAC[l_lFreqahead++]);
            

            // Both offsets come from the selected port's rows, evaluated at source 1's and source
            // 2's frequencies respectively.
            FindOffsetPerFrequency(l_dSrc1Freq, l_stPowerOffsetPerBand, out l_fOffset);
            lAlcPwrValue[0] += l_fOffset;

            FindOffsetPerFrequency(l_dSrc2Freq, l_stPowerOffsetPerBand, out l_fOffset);
            lAlcPwrValue[1] += l_fOffset;

            lAlcDACValue[0] = FindDACValuePerPower(0, lAlcPwrValue[0], l_stPowerDACPerBand, 0, a_CalMode);
            lAlcDACValue[1] = FindDACValuePerPower(1, lAlcPwrValue[1], l_stPowerDACPerBand, 0, a_CalMode);
            
            ChangePowerBasedOnDAC(lAlcDACValue, l_dSrc1Freq, l_dSrc2Freq, l_dLOFreq, false, internalSrcStatus);
            
            
        }

		public unsafe void ChangePowerBasedOnDAC(Int64[] a_lAlcDacValue, double l_dSrc1Freq, double l_dSrc2Freq, double l_dLOFreq, bool isLoCal, AC_MiddleTierPublic.MTEnum.InternalSourceStatus internalSrcStatus)
		{
            // Builds a one-point FrequencyList and DataBuffer from given DACs and frequencies,
            // replacing any list built before; NumberOfBytesInList then reports one point. Every
            // tuning call here passes point 0, which resets each synthesizer's delay counter, so
            // BandDly is 0.
            FrequencyList = new COMPUTE_SETTING_STRUCT[1];
            UInt64 ulIFFreq = 0;
            UInt16 NO_POWER = 0x0000;
            UInt16 ALC_MAX_POWER = 0x8000;

            NumDataBufferBytes = sizeof(COMPUTE_SETTING_STRUCT);
			DataBuffer = new byte[NumDataBufferBytes];
		
			#region copied from FSW's ChangePowerPerBand
			FrequencyList[0].PointNum = 0;

            if (internalSrcStatus == AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Unassigned)
            {
                // Without a source status, source 1 forward and source 2 reverse sit at source 1's
                // frequency with their DACs, or 0x8000 when isLoCal is set. The other two sit at
                // the LO frequency with DAC 0. The LO DAC is interpolated at the LO frequency,
                // which includes the IF, unless isLoCal is set or the table is empty; then port
                // 0's DAC is used.
                ulIFFreq = GetIFFreq(l_dSrc1Freq, ref FrequencyList[0].IF_Chain);
                if (VNAOperationMode == MTEnum.VNAOperationMode.VNA6Port)
                {
                    IF_DDSCalcFTW(ulIFFreq * 5, 0, ref FrequencyList[0].IF_Chain.IF_DDS_ADC);
                }
                else if (VNAOperationMode == MTEnum.VNAOperationMode.VNA4Port)
                {
                    IF_DDSCalcFTW((ulong)Math.Round(ulIFFreq / 11d * 64), 0, ref FrequencyList[0].IF_Chain.IF_DDS_ADC);
                }
                IF_DDSCalcFTW(ulIFFreq, 0, ref FrequencyList[0].IF_Chain.IF_DDS_CAL);
                FrequencyList[0].Synth_LO.freq = ((UInt64)l_dSrc1Freq + ulIFFreq);
                FrequencyList[0].Synth_Src1_Frwd.freq = (UInt64)l_dSrc1Freq;
                FrequencyList[0].Synth_Src1_Rvrs.freq = FrequencyList[0].Synth_LO.freq;
                if (!isLoCal)
                {
                    FrequencyList[0].Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                }
                else
                {
                    FrequencyList[0].Synth_Src1_Frwd.AlcDac = ALC_MAX_POWER;
                }
                
                FrequencyList[0].Synth_Src1_Rvrs.AlcDac = NO_POWER;

                // SetSrcOutSignals and SRC_DDSCalcFTW write disjoint fields, so their order here
                // does not change the result.
                SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0);
                SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0);

                FrequencyList[0].Synth_Src1_Rvrs.ALC_Mode = 0x01;

                FrequencyList[0].Synth_Src2_Frwd.freq = FrequencyList[0].Synth_LO.freq;
                FrequencyList[0].Synth_Src2_Frwd.AlcDac = NO_POWER;
                FrequencyList[0].Synth_Src2_Frwd.ALC_Mode = 0x01;
                FrequencyList[0].Synth_Src2_Rvrs.freq = (UInt64)l_dSrc1Freq;
                if (!isLoCal)
                {
                    FrequencyList[0].Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                }
                else
                {
                    FrequencyList[0].Synth_Src2_Rvrs.AlcDac = ALC_MAX_POWER;
                }

                SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);
                SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0);
                SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0);

                
                if (!isLoCal && LOFreqAndDACTable.Count != 0)
                    FrequencyList[0].Synth_LO.AlcDac = (UInt16)FindDACValuePerFreq(FrequencyList[0].Synth_LO.freq);
                else
                    FrequencyList[0].Synth_LO.AlcDac = (UInt16)a_lAlcDacValue[0];

                SetSrcOutSignals(ref FrequencyList[0].Synth_LO, true, SrcActiveInactive.Active, ulIFFreq);
                SRC_DDSCalcFTW(ref FrequencyList[0].Synth_LO, SrcActiveInactive.Active, 0, IntSourceIdx.LO, ulIFFreq);

                // Restores fixed-gain mode on source 2 forward, whose earlier ALC_Mode was
                // overwritten by its SetSrcOutSignals call.
                FrequencyList[0].Synth_Src2_Frwd.ALC_Mode = 0x01;
            }
            else
            {
                // With a source status, the IF comes from the receiver frequency and the ADC DDS
                // from IF×5 in 6-port mode or IF/11×64 in 4-port mode. Parked synthesizers here
                // sit at Synth_LO.freq, the receiver frequency plus IF, and the LO DAC is
                // interpolated at that frequency.
                ulIFFreq = GetIFFreq(l_dLOFreq, ref FrequencyList[0].IF_Chain);
                if (VNAOperationMode == MTEnum.VNAOperationMode.VNA6Port)
                {
                    IF_DDSCalcFTW(ulIFFreq * 5, 0, ref FrequencyList[0].IF_Chain.IF_DDS_ADC);
                }
                else if (VNAOperationMode == MTEnum.VNAOperationMode.VNA4Port)
                {
                    IF_DDSCalcFTW((ulong)Math.Round(ulIFFreq / 11d * 64), 0, ref FrequencyList[0].IF_Chain.IF_DDS_ADC);
                }

                IF_DDSCalcFTW(ulIFFreq, 0, ref FrequencyList[0].IF_Chain.IF_DDS_CAL);
                FrequencyList[0].Synth_LO.freq = ((UInt64)l_dLOFreq + ulIFFreq);

                if (LOFreqAndDACTable.Count != 0)
                    FrequencyList[0].Synth_LO.AlcDac = (UInt16)FindDACValuePerFreq(FrequencyList[0].Synth_LO.freq);
                else
                    FrequencyList[0].Synth_LO.AlcDac = 0xD000;

                // The cases follow the same active, inactive and auto rules as
                // SetSrcConfiguration, with the port DACs passed in.
                switch (internalSrcStatus)
                {
                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2_Auto:
                        {
                            FrequencyList[0].Synth_Src1_Frwd.freq = (UInt64)l_dSrc1Freq;
                            FrequencyList[0].Synth_Src1_Rvrs.freq = (UInt64)l_dSrc1Freq;
                            FrequencyList[0].Synth_Src2_Frwd.freq = FrequencyList[0].Synth_LO.freq;
                            FrequencyList[0].Synth_Src2_Rvrs.freq = (UInt64)l_dSrc2Freq;

                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Rev, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0);

                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Rvrs, false, SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                            FrequencyList[0].Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                            FrequencyList[0].Synth_Src1_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[0];

                            FrequencyList[0].Synth_Src2_Frwd.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src2_Frwd.ALC_Mode = 1;
                            FrequencyList[0].Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        }
                        break;

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2Active:
                        {
                            FrequencyList[0].Synth_Src1_Frwd.freq = (UInt64)l_dSrc1Freq;
                            FrequencyList[0].Synth_Src1_Rvrs.freq = (UInt64)l_dSrc1Freq;
                            FrequencyList[0].Synth_Src2_Frwd.freq = (UInt64)l_dSrc2Freq;
                            FrequencyList[0].Synth_Src2_Rvrs.freq = (UInt64)l_dSrc2Freq;

                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Rev, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0);

                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Rvrs, false, SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Frwd, false, SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                            FrequencyList[0].Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                            FrequencyList[0].Synth_Src1_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[0];

                            FrequencyList[0].Synth_Src2_Frwd.AlcDac = (UInt16)a_lAlcDacValue[1];
                            FrequencyList[0].Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        }
                        break;

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Active_Source2Inactive:
                        {
                            FrequencyList[0].Synth_Src1_Frwd.freq = (UInt64)l_dSrc1Freq;
                            FrequencyList[0].Synth_Src1_Rvrs.freq = (UInt64)l_dSrc1Freq;
                            FrequencyList[0].Synth_Src2_Frwd.freq = FrequencyList[0].Synth_LO.freq;
                            FrequencyList[0].Synth_Src2_Rvrs.freq = FrequencyList[0].Synth_LO.freq;

                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Rev, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Rev, 0);

                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Rvrs, false, SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Rvrs, false, SrcActiveInactive.InActive, 0);

                            FrequencyList[0].Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                            FrequencyList[0].Synth_Src1_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[0];
                            FrequencyList[0].Synth_Src2_Frwd.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src2_Frwd.ALC_Mode = 1;
                            FrequencyList[0].Synth_Src2_Rvrs.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src2_Rvrs.ALC_Mode = 1;
                        }
                        break;

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Active:
                        {
                            FrequencyList[0].Synth_Src1_Frwd.freq = (UInt64)l_dSrc1Freq;
                            FrequencyList[0].Synth_Src1_Rvrs.freq = FrequencyList[0].Synth_LO.freq;
                            FrequencyList[0].Synth_Src2_Frwd.freq = (UInt64)l_dSrc2Freq;
                            FrequencyList[0].Synth_Src2_Rvrs.freq = (UInt64)l_dSrc2Freq;

                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0);

                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Frwd, false, SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                            FrequencyList[0].Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                            FrequencyList[0].Synth_Src1_Rvrs.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src1_Rvrs.ALC_Mode = 1;
                            FrequencyList[0].Synth_Src2_Frwd.AlcDac = (UInt16)a_lAlcDacValue[1];
                            FrequencyList[0].Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        }
                        break;

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Auto:
                        {
                            FrequencyList[0].Synth_Src1_Frwd.freq = (UInt64)l_dSrc1Freq;
                            FrequencyList[0].Synth_Src1_Rvrs.freq = FrequencyList[0].Synth_LO.freq;
                            FrequencyList[0].Synth_Src2_Frwd.freq = FrequencyList[0].Synth_LO.freq;
                            FrequencyList[0].Synth_Src2_Rvrs.freq = (UInt64)l_dSrc2Freq;

                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0);

                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                            FrequencyList[0].Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                            FrequencyList[0].Synth_Src1_Rvrs.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src1_Rvrs.ALC_Mode = 1;
                            FrequencyList[0].Synth_Src2_Frwd.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src2_Frwd.ALC_Mode = 1;
                            FrequencyList[0].Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        }
                        break;

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Auto_Source2Inactive:
                        {
                            FrequencyList[0].Synth_Src1_Frwd.freq = (UInt64)l_dSrc1Freq;
                            FrequencyList[0].Synth_Src1_Rvrs.freq = FrequencyList[0].Synth_LO.freq;
                            FrequencyList[0].Synth_Src2_Frwd.freq = FrequencyList[0].Synth_LO.freq;
                            FrequencyList[0].Synth_Src2_Rvrs.freq = FrequencyList[0].Synth_LO.freq;

                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src1Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Rev, 0);

                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Frwd, false, SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Rvrs, false, SrcActiveInactive.InActive, 0);

                            FrequencyList[0].Synth_Src1_Frwd.AlcDac = (UInt16)a_lAlcDacValue[0];
                            FrequencyList[0].Synth_Src1_Rvrs.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src1_Rvrs.ALC_Mode = 1;
                            FrequencyList[0].Synth_Src2_Frwd.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src2_Frwd.ALC_Mode = 1;
                            FrequencyList[0].Synth_Src2_Rvrs.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src2_Rvrs.ALC_Mode = 1;
                        }
                        break;

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Inactive_Source2Active:
                        {
                            FrequencyList[0].Synth_Src1_Frwd.freq = FrequencyList[0].Synth_LO.freq;
                            FrequencyList[0].Synth_Src1_Rvrs.freq = FrequencyList[0].Synth_LO.freq;
                            FrequencyList[0].Synth_Src2_Frwd.freq = (UInt64)l_dSrc2Freq;
                            FrequencyList[0].Synth_Src2_Rvrs.freq = (UInt64)l_dSrc2Freq;

                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Frwd, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0);

                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Frwd, false, SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Frwd, false, SrcActiveInactive.Active, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                            FrequencyList[0].Synth_Src1_Frwd.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src1_Frwd.ALC_Mode = 1;
                            FrequencyList[0].Synth_Src1_Rvrs.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src1_Rvrs.ALC_Mode = 1;

                            FrequencyList[0].Synth_Src2_Frwd.AlcDac = (UInt16)a_lAlcDacValue[1];
                            FrequencyList[0].Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        }
                        break;

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1InActive_Source2Auto:
                        {
                            FrequencyList[0].Synth_Src1_Frwd.freq = FrequencyList[0].Synth_LO.freq;
                            FrequencyList[0].Synth_Src1_Rvrs.freq = FrequencyList[0].Synth_LO.freq;
                            FrequencyList[0].Synth_Src2_Frwd.freq = FrequencyList[0].Synth_LO.freq;
                            FrequencyList[0].Synth_Src2_Rvrs.freq = (UInt64)l_dSrc2Freq;

                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Rvrs, SrcActiveInactive.Active, 0, IntSourceIdx.Src2Rev, 0);

                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Frwd, false, SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Rvrs, false, SrcActiveInactive.Active, 0);

                            FrequencyList[0].Synth_Src1_Frwd.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src1_Frwd.ALC_Mode = 1;
                            FrequencyList[0].Synth_Src1_Rvrs.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src1_Rvrs.ALC_Mode = 1;
                            FrequencyList[0].Synth_Src2_Frwd.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src2_Frwd.ALC_Mode = 1;
                            FrequencyList[0].Synth_Src2_Rvrs.AlcDac = (UInt16)a_lAlcDacValue[1];
                        }
                        break;

                    case AC_MiddleTierPublic.MTEnum.InternalSourceStatus.Source1Inactive_Source2Inactive:
                        {
                            FrequencyList[0].Synth_Src1_Frwd.freq = FrequencyList[0].Synth_LO.freq;
                            FrequencyList[0].Synth_Src1_Rvrs.freq = FrequencyList[0].Synth_LO.freq;
                            FrequencyList[0].Synth_Src2_Frwd.freq = FrequencyList[0].Synth_LO.freq;
                            FrequencyList[0].Synth_Src2_Rvrs.freq = FrequencyList[0].Synth_LO.freq;

                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src1_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src1Rev, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Frwd, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Fwd, 0);
                            SRC_DDSCalcFTW(ref FrequencyList[0].Synth_Src2_Rvrs, SrcActiveInactive.InActive, 0, IntSourceIdx.Src2Rev, 0);

                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Frwd, false, SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src1_Rvrs, false, SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Frwd, false, SrcActiveInactive.InActive, 0);
                            SetSrcOutSignals(ref FrequencyList[0].Synth_Src2_Rvrs, false, SrcActiveInactive.InActive, 0);

                            FrequencyList[0].Synth_Src1_Frwd.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src1_Frwd.ALC_Mode = 1;
                            FrequencyList[0].Synth_Src1_Rvrs.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src1_Rvrs.ALC_Mode = 1;
                            FrequencyList[0].Synth_Src2_Frwd.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src2_Frwd.ALC_Mode = 1;
                            FrequencyList[0].Synth_Src2_Rvrs.AlcDac = 0x00;
                            FrequencyList[0].Synth_Src2_Rvrs.ALC_Mode = 1;
                        }
                        break;

                    default:
                        break;
                }
                // The LO is tuned last with the IF, and its ALC mode is forced to 1 after
                // SetSrcOutSignals.
                SRC_DDSCalcFTW(ref FrequencyList[0].Synth_LO, SrcActiveInactive.Active, 0, IntSourceIdx.LO, ulIFFreq);
                SetSrcOutSignals(ref FrequencyList[0].Synth_LO, true, SrcActiveInactive.Active, ulIFFreq);
                FrequencyList[0].Synth_LO.ALC_Mode = 0x01;

            }

            
			// Copies the single point's bytes into DataBuffer.
			fixed (COMPUTE_SETTING_STRUCT* ptrFrequency = FrequencyList)
			{
                byte* ptr = (byte*)ptrFrequency;
				for (long i = 0; i < NumDataBufferBytes; i++)
				{
					DataBuffer[i] = *ptr;
					ptr = ptr + 1;
				}
			}
			#endregion
		}
        #endregion
        /// <summary>
        /// Finds the corresponding frequency band.
        /// </summary>
        /// <param name="a_dFrequency">The a_d frequency.</param>
        /// <param name="a_iBandNum">The a_i band num.</param>
        internal void FindCorrespondingFrequencyBand(double a_dFrequency, out int a_iBandNum, ulong a_ulIFFreq)
        {
            // Synthesizer band from frequency minus IF: up to 2.5 GHz band 0, up to 3 GHz band 1,
            // up to 4 GHz band 2, up to 6 GHz band 3, up to 8.6 GHz band 4, above that band 5.
            // Example: an LO at 5009.71 MHz with a 9.71 MHz IF is at 5 GHz, band 3.
            if (a_dFrequency - a_ulIFFreq <= 2500000000)
            {
                a_iBandNum = 0;
                return;
            }
            else if (a_dFrequency - a_ulIFFreq <= 3000000000)
            {
                a_iBandNum = 1;
                return;
            }
            else if (a_dFrequency - a_ulIFFreq <= 4000000000)
            {
                a_iBandNum = 2;
                return;
            }
            else if (a_dFrequency - a_ulIFFreq <= 6000000000)
            {
                a_iBandNum = 3;
                return;
            }
            else if (a_dFrequency - a_ulIFFreq <= 8600000000)
            {
                a_iBandNum = 4;
                return;
            }
            else
            {
                a_iBandNum = 5;
                return;
            }
        }

        /// <summary>
        /// Find the Band the frequency belongs to
        /// </summary>
        /// <param name="a_dFrequency"></param>
        /// <param name="a_iBandNum"></param>
        public void FindCorrespondingBand(double a_dFrequency, out int a_iBandNum)
        {
            // Maps a frequency to an AlcBandList index, each entry's Frequency being the upper
            // edge of its band. At or below the first edge the result is 0; above the last edge it
            // is Count−1. Example: edges of 1, 3 and 6 GHz give band 1 for 2 GHz and band 2 for 7
            // GHz. An empty list fails at AlcBandList[0].
            int iBandIndex;
            if (a_dFrequency <= AlcBandList[0].Frequency)
            {
                a_iBandNum = 0;
                return;
            }

            // The cached PreviousBand is tried before the linear scan. The cache is updated only
            // when the scan finds a band, not for band 0 or the Count−1 fallback.
            if (PreviousBand > 0 && PreviousBand < AlcBandList.Count)
            {
                if (a_dFrequency > AlcBandList[PreviousBand - 1].Frequency && a_dFrequency <= AlcBandList[PreviousBand].Frequency)
                {
                    a_iBandNum = PreviousBand;
                    return;
                }
            }

            for (iBandIndex = 1; iBandIndex < AlcBandList.Count; iBandIndex++)
            {
                if (a_dFrequency > AlcBandList[iBandIndex - 1].Frequency && a_dFrequency <= AlcBandList[iBandIndex].Frequency)
                {
                    a_iBandNum = iBandIndex;
                    PreviousBand = a_iBandNum;
                    return;
                }
            }
            a_iBandNum = AlcBandList.Count - 1;
        }
        #endregion
        #region IDisposable Members

        /// <summary>
        /// Dispose HardwareConfiguration object.
        /// </summary>
        public void Dispose()
        {
            //freeing the memory allocated for DataBuffer
            DataBuffer = null;
            // A later compute call allocates both arrays again, so the object stays usable after
            // this.
            FrequencyList = null;
        }

        #endregion
    }

    #endregion
}
