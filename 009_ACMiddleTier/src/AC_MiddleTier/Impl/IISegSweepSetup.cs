using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The segments of a segmented sweep with their frequency and index range and total points.
    /// SegSweepSetup implements it.
    /// </summary>
    internal interface IISegSweepSetup
    {
        MTEnum.SegSweepType Type { get; set; }
        List<IFrequencySweepSegment> Segments { get; set; }
        int StartIndex { get; set; }
        int StopIndex { get; set; }
        double StartFreq { get; set; }
        double StopFreq { get; set; }
        int TotalNumPoints { get; set; }
    }
}
