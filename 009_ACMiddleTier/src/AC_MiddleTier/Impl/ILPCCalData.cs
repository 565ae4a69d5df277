using System;
using System.Collections.Generic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The linear power cal data read from a cal file: header, power range, frequency and
    /// offset tables, as LPCCalData holds it.
    /// </summary>
    public interface ILPCCalData
    {
        UInt32 Lpc_ver { get; set; }
        UInt32 NumFreqPts { get; set; }
        UInt32 PowerPoints { get; set; }
        List<float> Pwr_offset_tbl { get; set; }
        List<double> DataFreq { get; set; }
        Int32 CheckSum { get; set; }
        UInt32 ChannelNum { get; set; }
        UInt32 PortNum { get; set; }
        float TargetStartPwr { get; set; }
        float TargetStopPwr { get; set; }
        float StartPower { get; set; }
        float StopPower { get; set; }
        float SourceAtten { get; set; }
        float PowerOffset { get; set; }
        AC_MiddleTierPublic.ITimeStamp TimeStamp { get; set; }
    }
}
