/*
 * A sweep built from segments. Segments can be added, inserted, deleted, cleared, switched on or
 * off as a group, and saved to or recalled from a path. They are reachable by object key, as a
 * list and by enumeration. Events report point totals, single segment updates, full list and range
 * updates, and the discrete flag.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace AC_MiddleTierPublic.Sweep
{
    public interface ISegmentedSweep
    {
        event EventHandler<ThreeParamEventArgs<int>> TotalNumPointEvent;
        event EventHandler<ThreeParamEventArgs<int>> TotalDisplayPointEvent;
        event EventHandler<ThreeParamEventArgs<IFrequencySweepSegment>> SegmentUpdatedEvent;
        event EventHandler UpdateAllListEvent;//selective update if I want.
        event EventHandler UpdateRangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> IsDiscreteChangedEvent;
        IFrequencySweepSegment this[object key] { get; }//This was originally a index of uint = i, but is now being changed to key of 
        //type object
        List<IFrequencySweepSegment> Segments { get; } 
        MTEnum.SegSweepType SegmentedSweepType { get; } //frequency or index.
        int NumSegments { get; }
        /// <summary>
        /// Three separate point totals: all segments, active segments only, and displayed points.
        /// </summary>
        int TotalNumPoints { get; }
        int TotalActiveSegNumPoints { get; }
        int TotalDisplayPoints { get; }
       
        IEnumerator<IFrequencySweepSegment> GetEnumerator();
        void ClearAllSegments();
        /// <summary>
        /// DeleteSegmentAt takes a segment number, while DeleteSegment takes no argument.
        /// </summary>
        void DeleteSegmentAt(uint segNum);
        void DeleteSegment();
        IFrequencySweepSegment AddSegment();
        IFrequencySweepSegment AddSegmentAt(uint segNum);
        /// <summary>
        /// Save and recall each take a path and report the result as a bool.
        /// </summary>
        bool SaveSegmentTable(string pathName);
        bool RecallSegmentTable(string pathName);
        void TurnOnAllDefineSegments();
        void TurnOffAllDefineSegmentsExceptFirst();
        void SetRangeToMax();
        bool IsDiscrete {get;}
    }
}
