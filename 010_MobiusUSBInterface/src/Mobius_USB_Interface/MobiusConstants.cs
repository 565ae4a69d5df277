using System;
using System.Runtime.InteropServices;

namespace Mobius_USB_Interface
{
    public enum RETURN_STATUS_INFO: int
    {
        NIOS_RET_PC_NONE = 0x00,
        NIOS_RET_PC_SUCCESS = 0x01,
        NIOS_RET_PC_FAIL = 0x02,
        NIOS_RET_PC_ABORT = 0x03,
        NIOS_RET_PC_UNLEVEL = 0x04,
        NIOS_RET_PC_LEVEL = 0x05,
        /// <summary>
        /// Codes 0x06 to 0x09 cover the four lock combinations of the two PLLs, one code each.
        /// </summary>
        NIOS_RET_PC_PLL1_LOCKED_PLL2_LOCKED = 0x06,
        NIOS_RET_PC_PLL1_UNLOCKED_PLL2_UNLOCKED = 0x07,
        NIOS_RET_PC_PLL1_LOCKED_PLL2_UNLOCKED = 0x08,
        NIOS_RET_PC_PLL1_UNLOCKED_PLL2_LOCKED = 0x09,
    } ;

    public enum REQUEST_STATUS_INFO: int
    {
        PC_REQ_NONE = 0x00,
        PC_REQ_ABORT = 0x01,
        PC_REQ_ALC_LEVEL = 0x02,
        PC_REQ_LO_STATUS = 0x03,
    };

    /// <summary>
    /// Values are explicit, so members may be reordered, but each number is a device address and
    /// must stay fixed.
    /// </summary>
    public enum RegRamType : int             // The max is 0x3FF = 1023.
    {
         ISR_STOP_MESSAGE = 0x01E5,      // 485

        TEMPERATURE_SENSOR_0 = 0x01E6,      // 486
        TEMPERATURE_SENSOR_1 = 0x01E7,      // 487

        NIOS_VERSION_NUMBER_0 = 0x0029,
        FPGA_VERSION_NUMBER_0 = 0x002D,
        WAIT_REG_RAM_QUERY_MSG = 0x0031,
        
        BUSY = 0x01FF,               // 511

        /// <summary>
        /// The serial number spans four consecutive addresses, 0x8A to 0x8D; SERIAL_NUMBER_MOLLY
        /// uses 0x21D to 0x220 the same way.
        /// </summary>
        SERIAL_NUMBER_0 = 0x008A,    // 138
        SERIAL_NUMBER_1 = 0x008B,
        SERIAL_NUMBER_2 = 0x008C,
        SERIAL_NUMBER_3 = 0x008D,

        /*
        * Time Base Dac Calibration
        */
        CURRENT_TIME_BASE_DAC_0 = 0x01E8,	// 488
        CURRENT_TIME_BASE_DAC_1 = 0x01E9,	// 489

        READY_FOR_TRIGGER = 0x004B, // 75

        CHANNELS_SUPPORTED = 0x001FA,   /* 506 */
        CHANNELS_ENABLED = 0x001FB,     /* 507 */
        CHANNEL_BEING_DOWNLOADED = 0x001FC,     /* 508 */

        SERIAL_NUMBER_MOLLY_0 = 0x021D,		// 541
        SERIAL_NUMBER_MOLLY_1 = 0x021E,		// 542
        SERIAL_NUMBER_MOLLY_2 = 0x021F,		// 543
        SERIAL_NUMBER_MOLLY_3 = 0x0220,		// 544

        INTERRUPT_BUFFER_EMPTY = 0x0049		// 73

    };  /* End of RegRamType */

    public enum VersionInfo : uint
    {
        ALC = 0,
        LO = 1,
        BackPlane = 2,
        Unassigned = 3
    }


    /// <summary>
    /// Values are implicit, MA24106A = 0 through UnAssigned = 6, so inserting or reordering members
    /// shifts every later number.
    /// </summary>
    public enum SensorModel // Don't change the order! New stuff can go at the end
    {
        MA24106A,
        NI_USB_5680,
        MA24118A,
        NI_USB_5681,
        MA24108A,
        MA24126A,
        UnAssigned,
    };

    public enum PowerMeterModel
    {
        NOMETER,
        ML2438A,
        ML4803A,
        HP437B,
        ML2488A
    };
    /// <summary>
    /// TotalPowerLvlCount equals 3, the number of levels before it; it must stay last to remain a
    /// valid count or array size.
    /// </summary>
    public enum PwrLvlType { High = 0, Low, Medium, TotalPowerLvlCount}

    public enum SweepType
    {
        Frequency,
        Power,
        Segmented,
        Unassigned,
    };

    /// <summary>
    /// Four ushorts (8 bytes) then twelve ints (48 bytes) give 56 bytes; the ints start at offset
    /// 8, so no padding is inserted.
    /// </summary>
    public struct VNAMeasurementData  // Assumed 4 byte alignment!
    {
        public ushort PointNumber;   //  Frequency Index.
        public ushort LockFail;      //  Lock Failure index.
        public ushort IFGainDACB;  //  IF Gain DAC storage for report to Mobius
        public ushort IFGainDACA;   //  Temperature Sensor 1 (VCC Temperature Sensor).
        public int A1RealB;  //  Real Part of A1/R result
        public int A1ImagB;  //  Imag Part of A1/R result
        public int A1B1RealB;  //  Real Part of A1(or B1) result
        public int A1B1ImagB;  //  Imag Part of A1(or B1) result
        public int A2B2RealB;  // Real Part of A2(or B2) result
        public int A2B2ImagB;  //  Imag Part of A2(or B2) result
        public int A2RealA;  //  Real Part of A2/R result
        public int A2ImagA;  //  Imag Part of A2/R result
        public int A1B1RealA;  //  Real Part of A1(or B1) result
        public int A1B1ImagA;  //  Imag Part of A1(or B1) result
        public int A2B2RealA;  // Real Part of A2(or B2) result
        public int A2B2ImagA;  //  Imag Part of A2(or B2) result
    };


    public struct SegmentConfigInfo
    {
        public double m_dFrequency;
        public float m_fPort1SrcPower;
        public float m_fPort2SrcPower;
        public uint m_numAverages;
        public uint m_IFBW;
        public float m_fPort1TargetPower;
        public float m_fPort2TargetPower;
    }

    public struct SEGMENTEDSWEEP
    {
        /// <summary>
        /// Matches the SizeConst of 50 on every array in SEGMENT_SWEEP_CONFIG; change both together
        /// or the marshalled layout and this limit disagree.
        /// </summary>
        public const int MAX_SEGMENTS = 50;
    }
    /// <summary>
    /// Three fixed buffers of 7 shorts, 42 bytes in all; the fixed keyword needs an unsafe context.
    /// </summary>
    public unsafe struct VTDAC_CAL_Data
    {
        public fixed short VTDac1[7];
        public fixed short VTDac2[7];
        public fixed short VTDac3[7];
    }

    /// <summary>
    /// Same first 56 bytes as VNAMeasurementData, then five ushorts (10 bytes), giving 66 bytes of
    /// data; default sequential layout pads the struct to 68 so its size stays a multiple of 4.
    /// </summary>
    public struct YodaMeasurementData
    { // Assumed 4 byte alignment!
        public ushort PointNumber;   //  Frequency Index.
        public ushort LockFail;      //  Lock Failure index.
        public ushort IFGainDACB;  //  IF Gain DAC storage for report to Mobius
        public ushort IFGainDACA;   //  Temperature Sensor 1 (VCC Temperature Sensor).
        public int A1RealB;  //  Real Part of A1/R result
        public int A1ImagB;  //  Imag Part of A1/R result
        public int A1B1RealB;  //  Real Part of A1(or B1) result
        public int A1B1ImagB;  //  Imag Part of A1(or B1) result
        public int A2B2RealB;  // Real Part of A2(or B2) result
        public int A2B2ImagB;  //  Imag Part of A2(or B2) result
        public int A2RealA;  //  Real Part of A2/R result
        public int A2ImagA;  //  Imag Part of A2/R result
        public int A1B1RealA;  //  Real Part of A1(or B1) result
        public int A1B1ImagA;  //  Imag Part of A1(or B1) result
        public int A2B2RealA;  // Real Part of A2(or B2) result
        public int A2B2ImagA;  //  Imag Part of A2(or B2) result
        public ushort MobiusMode; //  0==Vector; 1==CW CPlus; 2== Spectrum; 3==Power
        public ushort MeasurementDirection;   // 0==Forward; 1==Reverse
        public ushort MeasurementChannel;   //  Mobius Channel (0-based, 2 used from Hu)
        public ushort GainSettingBitmap;   //  MSW = RxAGain; LSW = RxBGain
        public ushort DummyField;  //  Dummy var
    };
    
    /// <summary>
    /// Six uints, 24 bytes; field order is the wire order, with Date before Month.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]  
    public struct  TIME_STAMP_STRUCT
    {
        public uint	Year;		// current year: e.g. 1996
		public uint	Date;		// Month day:   e.g. 25
		public uint	Month;		// Month number: e.g. 4
		public uint	Hour;		// Current hour: e.g. 7
		public uint	Minute;		// Current minute: e.g. 55
		public uint	Second;		// Current second: e.g. 1000
    }


   /// <summary>
   /// With Pack=1 this is 24 bytes of time stamp, 2 + 2 bytes, then the checksum: 32 bytes, no
   /// padding.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, Pack=1)] 
   public struct TIME_BASE_CAL_CONFIG 
   {
		public TIME_STAMP_STRUCT time_stamp;

		public ushort               DacNum;
		public short                TemperatureSensor;
        public Int32                Checksum;
    };

    /// <summary>
    /// Five four-byte fields, 20 bytes per entry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)] 
    public struct SelfTestStruct
    {
        public uint SelfTestName;
        public Int32 MinVal;
        public Int32 MaxVal;
        public Int32 RetVal;
        public uint Pass;
    };

    /// <summary>
    /// 120 SelfTestStruct entries of 20 bytes each, plus two ushorts, give 2404 bytes. Allocate st
    /// with exactly 120 elements before marshalling, because a default instance holds a null array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)] 
    public struct SelfTestConfig 
    {
        /*
         * Self test is copied by marshalling.  Use UnmanagedType.ByValArray
         * instead.
         */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30 * 4)]
        public SelfTestStruct[] st;
        public ushort OverAllPass;
        public ushort TotalCurrentTest;
    }

    /// <summary>
    /// Four arrays of 7 uints (112 bytes) plus a short and Padding1 give 116 bytes; Padding1 keeps
    /// the total a multiple of 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VCOCalStruct
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public uint[] SrcVTDac;	// ( 3 bands + unlock condition ) * 2 ( max and min values )
													    // plus 1 unlocked fail status
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public uint[] LOVTDac;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public uint[] SrcVTFreq;	// ( 3 bands + unlock condition ) * 2 ( max and min values ) 
															// plus 1 unlocked fail status
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public uint[] LOVTFreq;
        public short TemperatureSensor;
        public ushort Padding1;	// pad to long word boundary
    }; 


    /// <summary>
    /// Four arrays of 50 four-byte entries give 800 bytes; the same index in each array describes
    /// the same segment.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)] 
    public struct SEGMENT_SWEEP_CONFIG
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public int[]       Pts;                 /* targeted frequencies */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public uint[]      PtsToCollect;        /* number of points to collect for each segment */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public uint[]      Number_Avg;          /* number of average to perform for each segment */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public uint[]      IFBW;                /* IF Bandwidth to perform for each segment 
                                            * computed based off of the ini settings */
    }

    /// <summary>
    /// Ext_Trigger must hold exactly 6 elements when marshalled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)] 
    public struct SYSTEM_CONFIGURATION
    {
        public byte Clock_Reference;     //  Options Per Table This needs to be a Bool or an enum
        public byte InternalTrigSrc;     //  0=Port1,1=Port2, 2=RefChannel, 3=Internal
        public byte UseFakeMeasData;     // 0=NormalMeasurements,1=return fake data
        public byte BypassPhaseLckCheck;  //0=NormalOperation, 1=BypassPLLCheck
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public EXT_TRIGGER_STRUCT[] Ext_Trigger;         // allow 6 simultaneous triggers
    };
    
    /// <summary>
    /// Twelve bytes: four single bytes, two ushorts, one uint. The first four bytes line up with
    /// SYSTEM_CONFIGURATION, where Reserved1 becomes InternalTrigSrc.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)] 
    public unsafe struct SYSTEM_CONFIGURATION_OLD // Assumed 2 byte alignment!
    {
        public byte Clock_Reference;     //  Options Per Table This needs to be a Bool or an enum
        public byte Reserved1;           //  keep word alignment (backwards compatibility)
        public byte UseFakeMeasData;     // 0=NormalMeasurements,1=return fake data
        public byte BypassPhaseLckCheck;  //0=NormalOperation, 1=BypassPLLCheck
        public ushort TriggerType;       // 0 =Internal, 1=Edge, 2=Level   - can be converted to an Enum
        public ushort Edge_Trigger_Type; // edged trigger type 0= rising, 1=falling, 2=both    
        public uint PXIe_Trigger_Line_Mask;
    };
    /// <summary>The calibration mode the KittyHawk board's cal mode register takes (0: none).</summary>
    public enum RFMTCalibrationMode : byte { NoCal = 0 }

    /// <summary>The board's IF gain setting: 1 ranges the gain automatically.</summary>
    public enum FpgaGainMode : byte { Ranging = 1 }
    /// <summary>
    /// VNA control register 1 bits, as DebugParameterStruct.VNA1ControlRegister carries them (one
    /// bit each: combine with |, test with &amp;). The source flags are the B source's bits.
    /// </summary>
    [Flags]
    public enum VNA1Ctrlbits : uint
    {
        OUT_GT4G = 0x10,
        OUT_170M = 0x200,           // bit 9
        ALC_UP_BW = 0x400,          // bit 10
        PLL_DAC_SH_LO = 0x800,
        DBLR_EN = 0x1000,
        OUT_GT1pt5G = 0x2000,
        HIPWR_EN = 0x4000,
        MEDPWR_EN = 0x8000,
        DIVA_EN = 0x10000,
        DIVA_SW1 = 0x20000,
        DIVB_EN = 0x40000,
        DIVB_SW1 = 0x80000,
        DIV1_DIS = 0x100000,
        DIVC_EN = 0x200000,
        REF_TUNE_SEL1 = 0x10000000,
        PLL_DAC_SH_RF = 0x20000000  // bit 29
    }

    /// <summary>VNA control register 2 bits: the receivers' attenuators, selects and LO disables.</summary>
    [Flags]
    public enum VNA2Ctrlbits : uint
    {
        A1B_10DB_L = 0x1,
        A1B_20DB_L = 0x2,
        B2_30DB_SEL = 0x8,
        B1_SEL = 0x20,
        B2_SEL = 0x40,
        B1_B_10DB_L = 0x200,
        B1_B_20DB_L = 0x400,
        B2_B_10DB_L = 0x800,
        B2_B_20DB_L = 0x1000,
        LODIS_B1 = 0x2000,          // bit 13
        LODIS_B2 = 0x4000,
        LODIS_A1 = 0x8000,
        B1_30DB_SEL = 0x10000
    }

    /// <summary>VNA control register 3 bits: the reference tune's low bit and the A1 receiver's selects.</summary>
    [Flags]
    public enum VNA3Ctrlbits : uint
    {
        REF_TUNE_SEL0 = 0x1,
        A1_30DB_SEL = 0x20,
        A1_SEL = 0x80
    }
}
