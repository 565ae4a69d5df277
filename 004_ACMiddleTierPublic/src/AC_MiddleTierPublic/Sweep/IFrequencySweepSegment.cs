/*
 * One sweep segment: a start, stop and step or a CW frequency, point counts, an on flag,
 * averaging, IFBW, variable span type and per-port source power. It also has a read-only segment
 * number and discrete flag.
 */
using AC_MiddleTierPublic.Sweep;

namespace AC_MiddleTierPublic.Sweep
{
    public interface IFrequencySweepSegment
    {
        int NumPoints { get; set; }
        int FreqNumPoints { get; }
        int CwNumPoints { get; }
        double StartFreq { get; set; }
        double StopFreq { get; set; }
        double StepSize { get; set; }
        double CwFreq { get; set; }
        bool CwMode { get; set; }
        bool IsOn { get; set; }
        int AveragingFactor { get; set; }
        double SegmentIFBW { get; set; }
        MTEnum.VariableSpanTypeEnum VariableSpanType { get; set; }
        uint SegmentNum { get; } //read by the segmentList
        ISegPortPowerCollection PowerCollections { get; }
        bool IsDiscrete { get; }
    }
}
