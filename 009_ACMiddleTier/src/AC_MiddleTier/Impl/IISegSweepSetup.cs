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
    internal interface IISegSweepSetup : ISegSweepSetup
    {
        new MTEnum.SegSweepType Type { get; set; }
        new List<IFrequencySweepSegment> Segments { get; set; }
        new int StartIndex { get; set; }
        new int StopIndex { get; set; }
        new double StartFreq { get; set; }
        new double StopFreq { get; set; }
        new int TotalNumPoints { get; set; }
    }
}
