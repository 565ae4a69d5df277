using System;
using System.Collections.Generic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The flatness (flat test port) power cal data read from a cal file: header, frequency and
    /// offset tables, as FPCCalData holds it.
    /// </summary>
    public interface IFPCCalData
    {
        UInt32 Fpc_ver { get; set; }
        UInt32 DataPoint { get; set; }
        List<float> Pwr_offset_tbl { get; set; }
        List<double> Freq { get; set; }
        Int32 CheckSum { get; set; }
        UInt32 ChannelNum { get; set; }
        UInt32 PortNum { get; set; }
        float TargetPwr { get; set; }
        float SegmentedSweepPowerOffset { get; set; }
        float SourcePwr { get; set; }
        float SourceAtten { get; set; }
        AC_MiddleTierPublic.ITimeStamp TimeStamp { get; set; }
    }
}
