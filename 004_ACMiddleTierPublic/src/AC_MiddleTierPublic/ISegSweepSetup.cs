/*
 * Describes a segmented frequency sweep: its type, its list of segments, the overall start and
 * stop frequency, the absolute index range and the total point count.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic.Sweep;

namespace AC_MiddleTierPublic
{
    public interface ISegSweepSetup
    {
        MTEnum.SegSweepType Type { get; }
        List<IFrequencySweepSegment> Segments { get; }
        // StartIndex & StopIndex are absolute
        int StartIndex { get; }
        int StopIndex { get; }
        double StartFreq { get; }
        double StopFreq { get; }
        int TotalNumPoints { get; }
    }
}
