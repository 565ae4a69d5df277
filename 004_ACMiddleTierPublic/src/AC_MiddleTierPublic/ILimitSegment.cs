/*
 * Describes one limit segment by its end points (X1,Y1) and (X2,Y2), with double X and float Y. It
 * also carries a start and stop index range, on and active flags, a circle radius and a read-only
 * list of failed points.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    public interface ILimitSegment
    {
        List<ILimitPoint> FailedSegmentIndexes{ get; } 
        bool IsTestPass { get; set; }       
        int SegmentNumber { get; set; }
        bool IsOn { get; set; }
        bool IsActive { get; set; }
        MTEnum.LimitTestType TestType { get; set; }
        double X1 { get; set; }
        double X2 { get; set; }
        float  Y1 { get; set; }
        float  Y2 { get; set; }
        long StartIndex { get; set; }
        long StopIndex { get; set; }
        float CircleRadius { get; set; }
    }
}
