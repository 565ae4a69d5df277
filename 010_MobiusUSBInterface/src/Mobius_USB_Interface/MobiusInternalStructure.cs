using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Mobius_USB_Interface
{
    /// <summary>
    /// Pack = 1 sets every field directly after the last with no padding, so field order and sizes
    /// must match the device's layout byte for byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DATA_POINT_ATTRIBUTES
    {
        public byte CW_Mode;

        /// <summary>
        /// A ByValArray must hold exactly SizeConst elements when marshalled; a shorter managed
        /// array fails to marshal.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] SinglePwr_Mode;

        public byte Reserved1;
        public UInt32 FreqSweepPoints;
        public UInt32 FreqTotalPoints;
        public UInt32 PwrSweepPoints;
        public UInt32 PwrTotalPoints;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FACTORY_IF_NORM_CONFIG
    {
        public TIME_STAMP_STRUCT time_stamp;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 699)]
        public byte[] CalVal;

        /// <summary>
        /// One padding byte after 699 calibration bytes puts the Freq array on an even offset of
        /// 700 bytes past the time stamp.
        /// </summary>
        public byte padding1;

        /// <summary>
        /// 699 four-byte values add 2796 bytes to the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 699)]
        public UInt32[] Freq;

        public UInt16 DataPoints;
        public Int16 TemperatureSensor;
        public Int32 Checksum;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EXT_TRIGGER_STRUCT
    {
        public byte ExtTrigLine;
        public byte ExtTrigType;
        public byte Reserved1;
        public byte Reserved2;
    };

    public enum CommandType : int
    {
        EXEC,       //Executes command
        CONFIG,     //Configures an operation 
        QUERY       //Querying acitve configurations 
    };

    /// <summary>
    /// The numbering is deliberate: DEVICE_ONE is 1 and DEVICE_TWO is 0. Do not reorder.
    /// </summary>
    public enum Device : uint
    {
        DEVICE_ONE = 1,
        DEVICE_TWO = 0,
        Unassigned = 3,
        // the middle tier's names: the main ports' source (RF_Source2, PnaX) is device one, the
        // external test set's ports 3 and 4 (RF_Source1, OpticalBypass) are device two
        RF_Source2 = DEVICE_ONE, PnaX = DEVICE_ONE,
        RF_Source1 = DEVICE_TWO, OpticalBypass = DEVICE_TWO
    };

    #region ALC structures

    public enum ALCCalType : int
    {
        SixBand = 0,
        NineBand,
        Unassigned
    }

    /// <summary>
    /// The six-band sizes are for ALCCalStruct_6Band and the others for ALCCalStruct. Changing any
    /// of them changes the marshalled layout.
    /// </summary>
    public struct ALCCONSTANTS
    {
        public const int ALC_CAL_VERSION = 1000;
        public const int ALC_FREQUENCY_POWEROFFSET_TABLE_SIZE_6BAND = 87;
        public const int ALC_POWER_DAC_TABLE_SIZE_6BAND = 350;
        public const int ALC_FREQ_POWEROFFSET_BANDTABLE_SIZE_6BAND = 97;
        public const int ALC_POWER_DAC_BANDTABLE_SIZE_6BAND = 559;
        public const int ALC_BAND_CONFIGURATION_SIZE_6BAND = 6;

        public const int ALC_FREQUENCY_POWEROFFSET_TABLE_SIZE = 97;
        public const int ALC_POWER_DAC_TABLE_SIZE = 559;
        public const int ALC_FREQ_POWEROFFSET_BANDTABLE_SIZE = 97;
        public const int ALC_POWER_DAC_BANDTABLE_SIZE = 559;
        public const int ALC_BAND_CONFIGURATION_SIZE = 9;
    }

    /// <summary>
    /// Nine-band layout. Every array must be allocated to its SizeConst length before marshalling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ALCCalStruct
    {
        //Four Tables.... Power offset.. Frequency Based..... Frequency Band based and Power DAC specific
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALCCONSTANTS.ALC_FREQUENCY_POWEROFFSET_TABLE_SIZE)]
        public Int64[] Frequency;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALCCONSTANTS.ALC_FREQUENCY_POWEROFFSET_TABLE_SIZE)]
        public Int32[] PowerOffset;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALCCONSTANTS.ALC_FREQUENCY_POWEROFFSET_TABLE_SIZE)]
        public Int32[] FrequencyBand;
        //inside the FrequencyBand of the PowerDAC table you need to store FrequencyBand...!!! 


        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALCCONSTANTS.ALC_POWER_DAC_TABLE_SIZE)]
        public Int32[] Power;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALCCONSTANTS.ALC_POWER_DAC_TABLE_SIZE)]
        public Int32[] DAC;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALCCONSTANTS.ALC_POWER_DAC_TABLE_SIZE)]
        public Int32[] PowerDACBand;


        //Adding 3 values, the FREQUENCY band that it belongs to.  The Mode if required... the number of points in the actual sweep...
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALCCONSTANTS.ALC_BAND_CONFIGURATION_SIZE)]
        public Int64[] BandConfigurationFrequency;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALCCONSTANTS.ALC_BAND_CONFIGURATION_SIZE)]
        public Int32[] BandConfigurationALCMode;

        public TIME_STAMP_STRUCT BandConfigurationTimeStamp;

        public Int64 DACLimitMax;

        public Int64 DACLimitMin;

        public Int32 CalTemperature;
        public byte isALCCalAvailable;
        public byte reserved1;

        /// <summary>
        /// A 2-byte field at the end; with Pack = 1 it adds no padding after it.
        /// </summary>
        public Int16 portNumber;
    }

    /// <summary>
    /// Same field order as ALCCalStruct with smaller tables (87, 350, 6), so the two layouts are
    /// not interchangeable.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ALCCalStruct_6Band
    {
        //Four Tables.... Power offset.. Frequency Based..... Frequency Band based and Power DAC specific
        //for 6 band these values are different!!!!
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALCCONSTANTS.ALC_FREQUENCY_POWEROFFSET_TABLE_SIZE_6BAND)]
        public Int64[] Frequency;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALCCONSTANTS.ALC_FREQUENCY_POWEROFFSET_TABLE_SIZE_6BAND)]
        public Int32[] PowerOffset;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALCCONSTANTS.ALC_FREQUENCY_POWEROFFSET_TABLE_SIZE_6BAND)]
        public Int32[] FrequencyBand;
        //inside the FrequencyBand of the PowerDAC table you need to store FrequencyBand...!!! 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALCCONSTANTS.ALC_POWER_DAC_TABLE_SIZE_6BAND)]
        public Int32[] Power;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALCCONSTANTS.ALC_POWER_DAC_TABLE_SIZE_6BAND)]
        public Int32[] DAC;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALCCONSTANTS.ALC_POWER_DAC_TABLE_SIZE_6BAND)]
        public Int32[] PowerDACBand;


        //Adding 3 values, the FREQUENCY band that it belongs to.  The Mode if required... the number of points in the actual sweep...
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALCCONSTANTS.ALC_BAND_CONFIGURATION_SIZE_6BAND)]
        public Int64[] BandConfigurationFrequency;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALCCONSTANTS.ALC_BAND_CONFIGURATION_SIZE_6BAND)]
        public Int32[] BandConfigurationALCMode;

        public TIME_STAMP_STRUCT BandConfigurationTimeStamp;

        public Int64 DACLimitMax;

        public Int64 DACLimitMin;

        public Int32 CalTemperature;
        public byte isALCCalAvailable;
        public byte reserved1;

        public Int16 portNumber;
    }
    #endregion

    //this will be used to communicate registers to the USB interface from the Debug Window
    public struct DebugParameterStruct
    {

        public UInt32 VNA1ControlRegister;

        public UInt32 VNA2ControlRegister;

        public UInt32 VNA3ControlRegister;

        public UInt16 Attenuator;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] RFProgrammingData;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt32[] LOProgrammingData;

        public UInt16 RFPresteerDAC;

        public UInt16 LOPresteerDAC;

        public UInt16 A1A2BIFLevelDAC;

        public UInt16 B1A1BIFLevelDAC;

        public UInt16 B2A2BIFLevelDAC;

        public UInt16 RFDividerBits;

        public UInt16 LODividerBits;

        public UInt16 RefVCXOPresteerDac;
    }


}
