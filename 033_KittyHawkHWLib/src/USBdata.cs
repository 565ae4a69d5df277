/*
 * Data layouts exchanged with the hardware: a frequency range, a power-calibration stamp with
 * fixed byte packing, codes for queryable data and self-test items, raw and converted self-test
 * records, one measurement point record, and IF gain ratio values. Only PowerCalStamp_HW carries
 * an explicit layout attribute.
 */
using System.Runtime.InteropServices;

namespace KittyHawkHWLib
{
    public struct FrequencyRange_HW
    {
        public double StartFrequency;
        public double StopFrequency;
    }

    /// <summary>
    /// Sequential layout with Pack = 1 places the fields in declared order with no padding: Date at
    /// byte 0, FreqRange at 8, Temperature at 24, Port at 28, Reserved1 at 32 and Reserved2 at 36,
    /// so reordering the fields changes these offsets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PowerCalStamp_HW
    {
        public double Date;
        public FrequencyRange_HW FreqRange;
        public int Temperature;
        public int Port;
        public int Reserved1;
        public short Reserved2;
        public bool CalValidFlag;
        public byte SensorID;
    }

    public enum QueriableDataEnum : int
    {
        FrequencyStruct = 0,
        ParameterStruct = 1,
        IFCalData = 2,
        VCOCalData = 3,
        LockDetectData = 4,
        FrequencyList = 5,
        FactoryCalBandswitchPoints = 6,
        FactoryFrequencyList = 7,
        InstrumentConfiguration = 8,
        FactoryIFCalData = 9
    }

    public enum SELFTEST_NAME : int
    {
        TEST_RAIL_p3V3VD = 0,
        TEST_RAIL_p3V3VA = 1,
        TEST_RAIL_p5VA = 2,
        TEST_RAIL_p5V8A = 3,
        TEST_RAIL_pVSYS = 4,
        TEST_RAIL_p1V8VD = 5,
        TEST_RAIL_n5VA = 6,
        TEST_RAIL_n4VA = 7,
        TEST_RAIL_n2V5A = 8,
        TEST_BOARD_ID = 9,
        TEST_EEPROM = 10,
        TEMPERATURE_READING = 11,
        /// <summary>
        /// Bands 1 to 19 run contiguously from 12 to 30, so band n has the value n + 11; for
        /// example, band 5 is 16.
        /// </summary>
        FREQ_SWEEP_BAND1 = 12,
        FREQ_SWEEP_BAND2 = 13,
        FREQ_SWEEP_BAND3 = 14,
        FREQ_SWEEP_BAND4 = 15,
        FREQ_SWEEP_BAND5 = 16,
        FREQ_SWEEP_BAND6 = 17,
        FREQ_SWEEP_BAND7 = 18,
        FREQ_SWEEP_BAND8 = 19,
        FREQ_SWEEP_BAND9 = 20,
        FREQ_SWEEP_BAND10 = 21,
        FREQ_SWEEP_BAND11 = 22,
        FREQ_SWEEP_BAND12 = 23,
        FREQ_SWEEP_BAND13 = 24,
        FREQ_SWEEP_BAND14 = 25,
        FREQ_SWEEP_BAND15 = 26,
        FREQ_SWEEP_BAND16 = 27,
        FREQ_SWEEP_BAND17 = 28,
        FREQ_SWEEP_BAND18 = 29,
        FREQ_SWEEP_BAND19 = 30,
        PORT1_POWERCAL_AVAILABILITY = 31,
        PORT2_POWERCAL_AVAILABILITY = 32,
        /// <summary>
        /// Values 0 to 32 are the real tests, so LAST_SELFTEST_NAME equals their count and can
        /// serve as a loop bound.
        /// </summary>
        LAST_SELFTEST_NAME = 33
    }

    /// <summary>
    /// SELF_TEST_INFO holds raw integer fields, while SELF_TEST_INFO_FOR_MT has the same field
    /// names with enum and double types, so converting between them needs explicit casts.
    /// </summary>
    public struct SELF_TEST_INFO
    {
        public uint hw_type;
        public uint test_name;
        public int max_low;
        public int max_high;
        public uint selftest_val;
        public int selftest_val2;
        public uint selftest_val3;
        public uint selftest_val4;
    }

    public struct SELF_TEST_INFO_FOR_MT
    {
        public HARDWARE_MODULE_TYPE hw_type;
        public SELFTEST_NAME test_name;
        public double max_low;
        public double max_high;
        public double selftest_val;
        public double selftest_val2;
        public double selftest_val3;
        public double selftest_val4;
    }

    public struct VNAMeasurementData
    {
        public ushort PointNumber;
        public ushort LockFail;
        public int IncdReal;
        public int IncdImag;
        public int ReflReal;
        public int ReflImag;
        public int TransReal;
        public int TransImag;
        public ushort IFGainValue;
        public byte MeasurementDirection;
        public byte MeasurementChannel;
        public ushort GainSettingBitmap;
        public ushort Dummy1;
        public int InvertPhase;
        /// <summary>
        /// Frequency is a signed long here, whereas ComputedSettingsStruct stores it as ulong.
        /// </summary>
        public long Frequency;
    }

    /// <summary>
    /// The eight floats pair each ratio name with an _i partner, covering the same four names that
    /// IifCalibrationHandler exposes as Complex properties.
    /// </summary>
    public struct ifGainRatioData
    {
        public float if280K_Fwd;
        public float if280K_Fwd_i;
        public float if280K_Rev;
        public float if280K_Rev_i;
        public float if3p5M_Fwd;
        public float if3p5M_Fwd_i;
        public float if3p5M_Rev;
        public float if3p5M_Rev_i;
    }
}
