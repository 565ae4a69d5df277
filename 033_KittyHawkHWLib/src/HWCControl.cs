/*
 * Plain data holders and enumerations for the hardware layer: amplitude override values, per-point
 * synthesizer settings with their control-line flags, board configuration, debug frequency values,
 * and codes for model, installed options, structure kind, calibration status and module type. None
 * of the types has methods or constructors, so every field starts at zero or null until a caller
 * fills it. ComputedSettingsStruct holds a CtrlLines value inside it, which ties those two types
 * together.
 */
namespace KittyHawkHWLib
{
    /// <summary>
    /// The three register override words are unsigned, while the DSA and VVA overrides are short,
    /// so only those three fields can hold negative values.
    /// </summary>
    public struct AmplitudeOverrideStruct
    {
        public ushort VnaCr1Overrides;
        public ushort VnaCr3Overrides;
        public ushort VnaCr4Overrides;
        public short Dsa1Override;
        public short Dsa2Override;
        public short VvaOverride;
    }

    public struct ComputedSettingsStruct
    {
        public ulong Frequency;
        public ushort PointNumber;
        public ushort Direction;
        public byte R1;
        public byte G1;
        public ushort N1W;
        public ushort N1F;
        public ushort D1F;
        public byte R2;
        public byte G2;
        public ushort N2W;
        public ushort N2F;
        public ushort D2F;
        public byte R3;
        public byte G3;
        public ushort N3W;
        public ushort N3F;
        public ushort D3F;
        public byte RR;
        public byte GR;
        public ushort NRW;
        public uint NRF;
        public uint DRF;
        public ushort D1;
        public ushort D2;
        public ushort D3;
        public ushort D2PS1;
        public ushort VT1DAC_FOS;
        public ushort VT2DAC_FREF;
        public ushort FOS_DitherLow;
        public ushort FOS_DitherHigh;
        public ushort reserved1;
        public ushort reserved2;
        public uint InvertPhase;
        public uint FlatnessAtten;
        public uint FlatnessAtten2;
        /// <summary>
        /// CtrlLines is a struct, so each ComputedSettingsStruct carries its own copy of the flags,
        /// and changing the flags on a copy leaves the original untouched.
        /// </summary>
        public CtrlLines myCtrlLines;

    }

    public struct ConfigInfo
    {
        public uint SerialNumber;
        public string ModelNumber;
        public uint NumberOfPowerOns;
        public string BoardID;
        public uint HoursOfOperation;
        /// <summary>
        /// Unlike the other fields, this is an array reference, so copying a ConfigInfo leaves both
        /// copies sharing one OptionsInstalled array.
        /// </summary>
        public byte[] OptionsInstalled;
        public uint ExternalSerialNumber;
    }

    public struct CtrlLines
    {
        public byte VNA_ON;
        public byte LODIV_EN;
        public byte UWSRC_EN;
        public byte HET_EN;
        public byte MIXER_EN;
        public byte Dummy1;
        public byte LODBL_EN;
        public byte RFDBL_EN;
        public byte SAMP_EN;
        public byte FWD_NREV;
        public byte FILTER;
        public byte REF_TUNESEL;
        public byte HIGH;
        public byte MID;
        public byte LOW;
        public byte X2;
        public byte X4;
        public byte CTLA_RF;
        public byte CTLB_RF;
        public byte CTLC_RF;
        public byte CTLA_LO;
        public byte CTLB_LO;
        public byte IFSelect_RFnUW;
        public byte Dummy;
    }

    public struct DebugFrequencyStruct
    {
        // Reference Oscilators and modulus values
        public ulong FOSC1;
        public uint FOSC2;
        public uint FOSC3;
        public uint FS;
        public ushort D1;
        public ushort D2;
        public ushort D3;
        public ushort D2PS1;
        public ushort H;
        public byte R1;
        public byte G1;
        public ushort N1W;
        /// <summary>
        /// N1F and D1F, and the matching fields of stages 2 and 3, are uint here but ushort in
        /// ComputedSettingsStruct, so moving values from this struct into that one needs a
        /// narrowing cast.
        /// </summary>
        public uint N1F;
        public uint D1F;
        public byte R2;
        public byte G2;
        public ushort N2W;
        public uint N2F;
        public uint D2F;
        public byte R3;
        public byte G3;
        public ushort N3W;
        public uint N3F;
        public uint D3F;
        public byte RR;
        public byte GR;
        public ushort NRW;
        public uint NRF;
        public uint DRF;
    }

    public enum ModelConfig
    {
        /// <summary>
        /// Each value n lines up with the OptionNum bit 1 &lt;&lt; n: EightGHz is 0 and Option_8GHz
        /// is 0x1, and FourGHz is 5 and Option_4GHz is 0x20.
        /// </summary>
        EightGHz = 0,
        FourteenGHz = 1,
        TwentyGHz = 2,
        ThirtyGHz = 3,
        FortyGHz = 4,
        FourGHz = 5
    }

    public enum OptionNum : int
    {
        Option_8GHz = 0x1,
        Option_14GHz = 0x2,
        Option_20GHz = 0x4,
        Option_30GHz = 0x8,
        Option_40GHz = 0x10,
        Option_4GHz = 0x20,
        /// <summary>
        /// 9999 is not a single bit and has the 0x1, 0x2, 0x4 and 0x8 bits set, so test for
        /// Unassigned by equality rather than with a bit mask.
        /// </summary>
        Unassigned = 9999
    }

    public enum StrucureType : int
    {
        OEM,
        Current,
        Unassigned
    };

    public enum CalStatusState
    {
        DEFAULT_CAL = 0,
        VALID_CAL = 1,
        INVALID_CAL = 2
    }

    public enum HARDWARE_MODULE_TYPE
    {
        VNA_BOARD = 0x1
    }
}
