using System;
using System.Runtime.InteropServices;

namespace ONEPortHWLib
{
  
/// <summary>
/// Pack = 1 with Sequential keeps fields at the byte offsets noted beside them, totalling
/// 17+17+4+3+2+3+18 = 64 bytes; reordering or resizing any field shifts everything after it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct HWSettingsStruct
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
    /// <summary>
    /// Stored value is count minus one, so 0 captures one sample and 65535 captures 65536.
    /// </summary>
    public UInt16 NumberOfSamplesMinus1;     // 41 - number of samples minus 1 to collect (65 535 max - 1)
    public byte PLDEC;                       // 43 - number of base 3 nonzero pulses to delay to start capture
    public byte PLDTC;                       // 44 - number of base 3 nonzero pulses to skip to get to next sample
    public byte PLDC;                        // 45 - number of base 3 nonzero pulses to skip before enabling digital input capture card
    
    /// <summary>
    /// Pads the block to 64 bytes; each array must hold exactly SizeConst elements when marshalled.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst=18)]
    public byte[] Unused;            // 46
  }
}
