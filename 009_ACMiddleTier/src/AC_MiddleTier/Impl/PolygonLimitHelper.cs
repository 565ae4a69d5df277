/*
 * Adapts LimitHelper to the polygon test types (plain, slope and their hotspot variants): it
 * supplies an empty boundary list, accepts points whose Y exceeds -1000 as boundary points, and
 * flags a point whose Y lies below the given y.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Drawing;

namespace AC_MiddleTier.Impl
{
    class PolygonLimitHelper : LimitHelper
    {
        protected override bool IsTargetTestType(AC_MiddleTierPublic.ILimitSegment segment)
        {
            return segment.TestType == MTEnum.LimitTestType.Polygon ||
                segment.TestType == MTEnum.LimitTestType.SlopePolygon ||
                segment.TestType == MTEnum.LimitTestType.PolygonHotspot ||
                segment.TestType == MTEnum.LimitTestType.SlopePolygonHotspot;
        }
        protected override List<PointF> GetBoundaryPointsBuffer(int numPoints)
        {
            List<PointF> boundaryPoints = new List<PointF>();
            return boundaryPoints;
        }
        protected override bool IsAboveBelowBoundaryPoint(PointF point)
        {
            return point.Y > -1000;
        }
        protected override bool IsExceedMinMaxLimit(PointF point, float y)
        {
            // Strict test: a Y of 4.9 against 5 exceeds, but a Y of 5 does not.
            return point.Y < y;
        }
    }
}
