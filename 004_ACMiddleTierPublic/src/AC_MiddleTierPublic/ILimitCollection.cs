/*
 * Declares the shape of a set of limit segments. An object-keyed indexer and a typed enumerator
 * give access to ILimitSegment items, while upper and lower result arrays, fail points and
 * per-side line lists hold the test outcomes and drawing geometry beside them.
 */
using System.Collections.Generic;
using System.Drawing;

namespace AC_MiddleTierPublic
{
    public interface ILimitCollection
    {
        ILimitSegment this[object key] { get; set; }
        IEnumerator<ILimitSegment> GetEnumerator(); // does not need property name (LimitIterator)
        object AccessLock { get; set; }
        int Count { get; }
        bool IsShowing{ get; }
        bool IsTesting{ get; }
        List<ILimitFailPoint> LimitFailPoints { get; set; }
        bool[] LimitResultUpper { get; set; }
        bool[] LimitResultLower { get; set; }
        int maxPoints { get; set; }
        string LimitDescriptions { get; set; }
        List<List<PointF>> UpperLimitLines { get; set; }
        List<List<PointF>> LowerLimitLines { get; set; }
        bool IsTestPass { get; set; }
        float UpperLimitCircleRadius { get; set; }
        float LowerLimitCircleRadius { get; set; }
    }
}
