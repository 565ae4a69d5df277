using System;
using System.Runtime.InteropServices;
using RalleRa;
using DriverWrapper_Vesuvius;

namespace Mobius_USB_Interface
{
    #region Structures
    //Notes: Manual sizeof: 
    // __packed and __align(64)
    // will enforce packing and 64 bytes = 0b1 0000 0000 = 0x100 = 256
    // no packing and 64 bytes = 0b1 0000 0000 = 0x100 = 256


    #region IF Cal, IF Filter Cal
    public enum IFCalMode
    {
        IFCal,
        IFFilterCal,
        Unassigned
    }

//
// IF Cal correction factor collection structure
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IF_CAL_CONFIG
    {
        public TIME_STAMP_STRUCT time_stamp;

        /// <summary>
        /// Fixed at 8 floats (32 bytes) on the wire. The managed array must be allocated with
        /// exactly 8 elements before marshaling, or the marshaler throws.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] //#define NUM_IF_CHANS  8 = 4 chans x nom and alt.
        public float[] IF_nom; // See comment below:
                               /*
                               * Arrow of the Channels:
                               * IF_nom[IF_A1];
                               * IF_nom[IF_B1];
                               * IF_nom[IF_B2];
                               * IF_nom[IF_A2];
                               *
                               * IF_alt[IF_A1];
                               * IF_alt[IF_B1];
                               * IF_alt[IF_B2];
                               * IF_alt[IF_A2];
                               */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public float[] IF_alt;
        /// <summary>
        /// With Pack = 1 the fields follow the time stamp and the two 8-float arrays with no gaps.
        /// </summary>
        public Int16 TemperatureSensor; ///< Temperature Sensor reading
        public Int16 Reserved1;
        /// <summary>
        /// The device computes this checksum over the struct, so any change to the layout above it
        /// changes the checksum input.
        /// </summary>
        public int Checksum; ///< Include this variable in the calculation of checksum.

    }

//
// This is what was coming from MV Manager, and it needed to be converted 
// into the above structure before sending to the instrument.
    public struct IF_CAL_RESULT
    {
        public Int32 Pass;
        public Int32 IF_CAL_A1_NOM;
        public Int32 IF_CAL_B1_NOM;
        public Int32 IF_CAL_A2_NOM;
        public Int32 IF_CAL_B2_NOM;
        public Int32 IF_CAL_A1_ALT;
        public Int32 IF_CAL_B1_ALT;
        public Int32 IF_CAL_A2_ALT;
        public Int32 IF_CAL_B2_ALT;
    }

    /// <summary>
    /// Order matches the IF_nom and IF_alt indices. MAX_CHAN_COUNT = 4.
    /// </summary>
    public enum IF_CHANNELS_ENUM
    {
        A1,
        B1,
        B2,
        A2,
        MAX_CHAN_COUNT
    };

    /// <summary>
    /// Four-port order. The first four members match IF_CHANNELS_ENUM. MAX_CHAN_COUNT = 8.
    /// </summary>
    public enum IF_CHANNELS_ENUM_4_PORT
    {
        A1,
        B1,
        B2,
        A2,
        A3,
        B3,
        B4,
        A4,
        MAX_CHAN_COUNT
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IF_FILTER_CAL_CONFIG
    {
        public TIME_STAMP_STRUCT time_stamp;
        /// <summary>
        /// One code per channel. The array must hold exactly 4 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Fine_BW_Code;

        public Int16 TemperatureSensor; ///< Temperature Sensor reading
        public Int16 Reserved1;
        public int Checksum; ///< Include this variable in the calculation of checksum.

    }
    #endregion
    #region USB/SWEEP/CAL
    public struct MAX_POINTS_CONST
    {
        /// <summary>
        /// Up to 20000 intervals, so 20001 points including both ends.
        /// </summary>
        public const int MAX_NUMPOINTS = (20000+1);
    }
    #endregion

    #region VCO

    #endregion

    #region USB ERRORS
    /// <summary>
    /// Each member is a single bit, so a status word can carry several errors at once. Test with a
    /// bitwise AND. Comparing for equality with one member fails when more bits are set.
    /// </summary>
    public enum MessageIfError : UInt32
    {
        Bad_DAC_CAL                         =   0x0001,
        Bad_DAC_CAL_SECTION                 =   0x0002,
        Bad_BOARD_CAL_SECTION               =   0x0008,
        Bad_USERCAL_SECTION                 =   0x0020,
        Bad_VCO_VTDAC_CalData_SUM           =   0x0080,
        Bad_PM_VTDAC_CalData_SUM            =   0x0100,
        Bad_FLASH_RAM_LocSum                =   0x0400,
        Bad_VTDAC_CAL_DATA_SECTION          =   0x0800,
        Bad_Event_List_Sum                  =   0x2000,
        Bad_Event_List_Section              =   0x4000,
        Bad_RSRAM_Section                   =   0x10000,
        Bad_RAM_Section                     =   0x20000,
        Bad_IF_Cal_Section                  =   0x40000,
        Bad_IF_Cal_Sum                      =   0x80000,
        Bad_Temperature_Sensor              =   0x100000,
        Bad_Date_Time                       =   0x200000,
        Bad_FLASH_SERIAL_NUMBER_SECTION     =   0x400000,
        Bad_FLASH_FW_VERION                 =   0x800000,
        Bad_FREQ_PLAN                       =   0x1000000,
        Bad_FREQ_INDEX_LIST_SEC             =   0x2000000,
        Bad_FREQ_INDEX_LIST_SUM             =   0x4000000,
        Bad_PWR_INDEX_LIST_SEC              =   0x8000000,
        Bad_PWR_INDEX_LIST_SUM              =   0x10000000
    }

    #endregion

    #region POWER CAL

    /// <summary>
    /// Packed size is 4 + 40 + 4000 + 4000 = 8044 bytes. The three padding bytes bring TargetPwr to
    /// offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FlatPwrCal_Param
    {
        /// <summary>
        /// Counts the entries in TargetPwr in use, which holds at most 20.
        /// </summary>
        public byte PwrPoints; //unlikely to need more than 20, but adding buffer.
        public byte Padding1;
        public byte Padding2;
        public byte Padding3;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Int16[] TargetPwr; // Cal value
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2000)]
        public Int16[] Pwr; // Pwr sensor reading / initialized to -2000 for uninitialized value.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2000)]
        public UInt16[] Atten; // Attenuator value
    };
    #endregion

    #region LO CAL
    /// <summary>
    /// The table sizes below fix the array lengths of the two LO structs. Changing one changes the
    /// marshaled layout.
    /// </summary>
    public struct LOCONSTANTS
    {
        public const Int32 LO_FREQ_DAC_TABLE_20_PTS_SIZE = 20;
        public const Int32 LO_FREQ_DAC_TABLE_46_PTS_SIZE = 46;
        public const Int32 LO_CAL_VERSION = 1000;
        public const Int32 LO_CAL_VERSION_4P = 1101;
    }
    public enum LOCalType
    {
        Cal20Pts,
        Cal46Pts,
        Unassigned
    }

    /// <summary>
    /// The three arrays take 160 + 80 + 80 = 320 bytes, followed by the time stamp, a 4-byte
    /// temperature and 4 flag and reserved bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LOCalStruct_20Pts
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = LOCONSTANTS.LO_FREQ_DAC_TABLE_20_PTS_SIZE)]
        public Int64[] Frequency;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = LOCONSTANTS.LO_FREQ_DAC_TABLE_20_PTS_SIZE)]
        public Int32[] Power;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = LOCONSTANTS.LO_FREQ_DAC_TABLE_20_PTS_SIZE)]
        public Int32[] DAC;

        public TIME_STAMP_STRUCT ConfigurationTimeStamp;
        public Int32 CalTemperature;

        public byte isLOCalAvailable;
        public Byte reserved1;
        public Byte reserved2;
        public Byte reserved3;
    }

    /// <summary>
    /// The arrays take 368 + 184 + 184 = 736 bytes. The tail after them is laid out as in the
    /// 20-point form.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LOCalStruct_46Pts
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = LOCONSTANTS.LO_FREQ_DAC_TABLE_46_PTS_SIZE)]
        public Int64[] Frequency;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = LOCONSTANTS.LO_FREQ_DAC_TABLE_46_PTS_SIZE)]
        public Int32[] Power;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = LOCONSTANTS.LO_FREQ_DAC_TABLE_46_PTS_SIZE)]
        public Int32[] DAC;

        public TIME_STAMP_STRUCT ConfigurationTimeStamp;
        public Int32 CalTemperature;

        public byte isLOCalAvailable;
        public Byte reserved1;
        public Byte reserved2;
        public Byte reserved3;
    }
    #endregion

    #region RF POWER/ALC_CAL

    /// <summary>
    /// Packed size is 1 + 4 + 3 = 8 bytes. GR holds one entry per receiver.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IF_GAIN_RANGING_STRUCT
    {
        public byte GR_Type; ///<Set to 0 if user, 1 if auto
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] GR;

        public Byte reserved1;
        public Byte reserved2;
        public Byte reserved3;
    }

    /// <summary>
    /// Real and imaginary corrections for the 10, 20 and 30 dB IF gain steps, 24 bytes in all,
    /// before the temperature, time stamp and checksum.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct KFactorGainStruct
    {
        public float cmplx_10dB_r;
        public float cmplx_10dB_i;
        public float cmplx_20dB_r;
        public float cmplx_20dB_i;
        public float cmplx_30dB_r;
        public float cmplx_30dB_i;
        public Int16 TemperatureSensor;
        public UInt16 Reserved;
        public TIME_STAMP_STRUCT time_stamp;
        public Int32 Checksum;

        public Int32 Reserved2;
        public Int32 Reserved3;
    }

    #endregion
    
    #region Interim USB Results
    //
    // IF Cal and other cals and sweeps use this structure to return
    // error info and overload conditions.  Only the Starting nibble will have
    // set MSB high.  MSB of lower nibbles are masked off by the irq code.
    //
    //
    // This struct is used by cals and sweeps to determine error actions
    // and generate the correct rainbow_status codes.
    //
    #endregion
    #region TIMEBASE
    // NOTE RF_Mobius 10MHz CAL CONFIG STRUCT has not been changed. Because RF 10MHz cal config structure is compatible with 
    //      KittyHawk 100MHz cal config structure.
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct CAL_CONFIG_10MHZ_2
    {
        public UInt32 Header;

        public UInt16 CalFreq; ///< Calibration Frequency is given by this variable

        public UInt16 pad1;     ///< Pad

        public UInt64 CalFreqRange1; ///< Calibration Frequency error range above desired value

        public UInt64 CalFreqRange2; ///< Calibration Frequency error range below desired value

        /// <summary>
        /// Holds the count equal to one part per million at the calibration frequency.
        /// </summary>
        public UInt64 one_ppm_int; ///< 1 PPM (part per million value)

        public UInt16 DACSeed; ///< Current Time Base DAC Value(from Flash)

        public UInt16 TemperatureSensor; ///< Temperature Sensor reading

        public UInt16 Slope; ///< Slope value from Temperature Calibration

        public UInt16 Offset;///< Offset value from Temperature Calibration

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
        public UInt32[] reserved; ///<Not Used.
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct CAL_CONFIG_100MHZ_1
    {
        public UInt32 Header;

        public UInt16 CalFreq; ///< Calibration Frequency is given by this variable

        public UInt16 pad1;     ///< Pad

        public UInt64 CalFreqRange1; ///< Calibration Frequency error range above desired value

        public UInt64 CalFreqRange2; ///< Calibration Frequency error range below desired value

        public UInt64 one_ppm_int; ///< 1 PPM (part per million value)

        public UInt16 DACSeed; ///< Current Time Base DAC Value(from Flash)

        public UInt16 TemperatureSensor; ///< Temperature Sensor reading

        public UInt16 Slope; ///< Slope value from Temperature Calibration

        public UInt16 Offset;///< Offset value from Temperature Calibration

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
        public UInt32[] reserved; ///<Not Used.
    }

    // Kept 64 bit integers as is in 100 Mhz Cal Config structure, as the values might be big.
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct CAL_CONFIG_100MHZ
    {
        public UInt32 Header;

        public UInt16 CalFreq; ///< Calibration Frequency is given by this variable

        public UInt16 CalType; ///< for 100Mhz cal check byte9
        
        public UInt64 CalFreqRange1; ///< Calibration Frequency error range above desired value

        public UInt64 CalFreqRange2; ///< Calibration Frequency error range below desired value

        public UInt64 one_ppm_int; ///< 1 PPM (part per million value)

        public UInt16 DACSeed; ///< Current Time Base DAC Value(from Flash)

        public UInt16 TemperatureSensor; ///< Temperature Sensor reading

        public UInt16 Slope; ///< Slope value from Temperature Calibration

        public UInt16 Offset;///< Offset value from Temperature Calibration

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
        public UInt32[] reserved; ///<Not Used.
    }
    #endregion

    #region ALC CAL
    // CAL - ALC Cal structure
    #endregion

    #region VCO CAL

    // VCO Cal - VCOCalStruct
    // The struct below still has char arrays as filler constructs, even though they are compatible. Keeping
    // the exact order for the spec.
    #endregion

    #region MEAS_CONFIG
    /// Measurement configuration related to Iterations and HW controls. The structure should be populated and passed to HW Control by SCPI control as well as StepApp
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct MEAS_CONFIGURATION
    {
        public byte Application; ///< This value is used to set FreqMode for the NIOS. (Ex: if USE_MODE_SCPI then Fwd Port 1, Fwd Port 2 etc)
        public byte SweepType; ///< Frequency sweep Lin or Log.
        public byte Single_Sweep; ///<Single sweep / continuous sweep configuration
        public byte Measuremt_Direction; ///< Direction of the sweep and ALC
        public UInt32 PointsToCollect; ///< Number of points
        public UInt32 Number_Avg; ///< Avg number
        public byte Delay_Per_Point_En; ///< Delay per point enable
        public byte MulipleSrcType_fwd; ///< Multiplier type -> VNA/SCA
        public byte MulipleSrcType_rev; ///< Multiplier type -> VNA/SCA
        public byte TSMode;   //Related to time stamp mode
        public UInt32 Delay_Per_Point_usec; ///< Delay in usec
        public UInt32 IFBW; ///< Integer value related to IF BW
        public UInt32 SrcConfiguration; ///< Source Configuration (Ex: SF1, SF2 etc)
    }

    #endregion

    #region FLAT POWER CAL TABLE
    /// <summary>
    /// The fixed part after the time stamp is 4 + 400 + 3 × 8044 + 4 + 12 = 24552 bytes. Freq must
    /// hold 100 entries and PwrCal exactly 3.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FlatPwrCalStruct
    {
        public TIME_STAMP_STRUCT time_stamp; //DateTime
        public UInt16 FreqPoints; // number of points in the frequency table
        public UInt16 Padding1; // should always be 0; used to be temperature

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public UInt32[] Freq;
        /// <summary>
        /// Each element is a full 8044-byte FlatPwrCal_Param. Its own arrays must also have their
        /// SizeConst lengths before marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public FlatPwrCal_Param[] PwrCal; // arrays for calibrations filled with 0s for unused spaces.

        public Int16 TemperatureSensor; // C
        public UInt16 Padding2; // should always be zero; potential for another temperature sensor

        public Int32 Checksum;
        public Int32 Padding3;
        public Int32 Padding4;
    }
    #endregion


    #endregion
}
