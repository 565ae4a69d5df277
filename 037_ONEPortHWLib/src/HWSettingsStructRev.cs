using System;
using System.Runtime.InteropServices;

namespace ONEPortHWLib
{
    /// <summary>
    /// One sweep point's settings for revision I hardware: the 64-byte HWSettingsStruct block with
    /// byte 46 holding the low-frequency mix flag.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct HWSettingsStructRevI
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=17)]
        public byte[] RFPLL;             // 0
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=17)]
        public byte[] LOPLL;             // 17
        public byte RFDivider;           // 34
        public byte LODivider;           // 35
        public byte RefRFDACPOT;         // 36
        public byte IncRFDACPOT;         // 37
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
        public byte[] ReferenceDACs;     // 38
        public UInt16 NumberOfSamplesMinus1;     // 41
        public byte PLDEC;                       // 43
        public byte PLDTC;                       // 44
        public byte PLDC;                        // 45
        public byte LowFrequencyMix;             // 46
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=17)]
        public byte[] Unused;            // 47
    }

    /// <summary>
    /// One sweep point's settings for revision II hardware: byte 46 holds the control bits
    /// (HWSettingsRevII.ControlBitsValues), the rest is laid out as in revision I.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct HWSettingsStructRevII
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=17)]
        public byte[] RFPLL;             // 0
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=17)]
        public byte[] LOPLL;             // 17
        public byte RFDivider;           // 34
        public byte LODivider;           // 35
        public byte RefRFDACPOT;         // 36
        public byte IncRFDACPOT;         // 37
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
        public byte[] ReferenceDACs;     // 38
        public UInt16 NumberOfSamplesMinus1;     // 41
        public byte PLDEC;                       // 43
        public byte PLDTC;                       // 44
        public byte PLDC;                        // 45
        public byte ControlBits;                 // 46
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=17)]
        public byte[] Unused;            // 47
    }
}
