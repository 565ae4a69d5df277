using System.Collections.Generic;
using System.Drawing;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Helper for evaluating the lower limit
    /// </summary>
    internal class LowerLimitHelper : LimitHelper
    {
        /// <summary>
        /// Check if the segment is for lower limit
        /// </summary>
        /// <param name="segment"></param>
        /// <returns>true if for lower limit</returns>
        protected override bool IsTargetTestType(ILimitSegment segment)
        {
            // Only lower segments are processed here; upper ones are left to UpperLimitHelper.
            return (segment.TestType == MTEnum.LimitTestType.Lower);
        }

        /// <summary>
        /// Creates a buffer to hold the interim limit points used to evaluate
        /// the lower limit lines.  This buffer is initialized to the Low Boundary point 
        /// of -1000.  The general idea is that any resultant limit line will have a y value
        /// that is greater than -1000 in this case so it is easy to make the distinction, whereas
        /// it would be difficult to come up with a single predefined constant.
        /// </summary>
        /// <param name="numPoints"></param>
        /// <returns></returns>
        protected override List<PointF> GetBoundaryPointsBuffer(int numPoints)
        {
            List<PointF> buffer = new List<PointF>(numPoints);
            for (int i = 0; i < numPoints; i++)
            {
                // -1000 is the sentinel for "no limit here". The X of 0 is replaced whenever a
                // real limit is written to that index.
                buffer.Add(new PointF(0, -1000));
            }
            return buffer;
        }


        /// <summary>
        /// Checks if the point is above or below the boundary
        /// </summary>
        /// <param name="point">point to check</param>
        /// <returns>true if above</returns>
        protected override bool IsAboveBelowBoundaryPoint(PointF point)
        {
            // Any Y above the -1000 sentinel counts as a real limit point. A limit at or below
            // -1000 is treated as no limit.
            return point.Y > -1000;
        }

        /// <summary>
        /// Checks if the point exceeded min/max limit 
        /// </summary>
        /// <param name="point">boundary point</param>
        /// <param name="y">y value</param>
        /// <returns>true if exceeded</returns>
        protected override bool IsExceedMinMaxLimit(PointF point, float y)
        {
            // A lower limit keeps the tighter value, so a new Y replaces the stored one only when
            // it is higher.
            return point.Y < y;
        }
    }
}
