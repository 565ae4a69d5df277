using System;
using System.Collections.Generic;
using System.Drawing;
using AC_MiddleTierPublic;

namespace AC_DisplayControl.LimitLine
{
    /// <summary>
    /// The display side of a trace's limit lines (the middle tier's limit controller that the GUI
    /// hands the trace): the test results the drawing colours points by, and the mouse, which picks
    /// the limit segment it presses on as the active one.
    /// </summary>
    internal class LimitLineController
    {
        private const float PickDistance = 5f;
        private readonly Trace hostTrace;

        public LimitLineController(Trace hostTrace)
        {
            this.hostTrace = hostTrace;
        }

        public LimitCollection LimitCollection
        {
            get { return new LimitCollection(hostTrace.LimitController == null ? null : hostTrace.LimitController.LimitCollection); }
        }

        /// <summary>True when the press lands on a limit segment that is on; it becomes the active segment.</summary>
        public bool OnMouseDownEvent(Trace hostTrace, Point mousePoint)
        {
            ILimitController limits = hostTrace.LimitController;
            if (limits == null || limits.LimitCollection == null || hostTrace.RenderingResources == null)
                return false;
            IEnumerator<ILimitSegment> segments = limits.LimitCollection.GetEnumerator();
            while (segments.MoveNext())
            {
                ILimitSegment segment = segments.Current;
                if (!segment.IsOn)
                    continue;
                PointF a = Helper.DataPointToScreenPoint(hostTrace, hostTrace.RenderingResources, segment.StartIndex, segment.Y1);
                PointF b = Helper.DataPointToScreenPoint(hostTrace, hostTrace.RenderingResources, segment.StopIndex, segment.Y2);
                if (DistanceToSegment(mousePoint, a, b) <= PickDistance)
                {
                    limits.ActiveLimitSegmentNum = segment.SegmentNumber;
                    return true;
                }
            }
            return false;
        }

        public bool OnMouseMoveEvent(Trace hostTrace, Point mousePoint)
        {
            return false;
        }

        public bool OnMouseUpEvent(Trace hostTrace, Point mousePoint)
        {
            return false;
        }

        private static double DistanceToSegment(Point p, PointF a, PointF b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, length = dx * dx + dy * dy;
            double t = length == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / length));
            double x = a.X + t * dx - p.X, y = a.Y + t * dy - p.Y;
            return Math.Sqrt(x * x + y * y);
        }
    }

    /// <summary>
    /// The limit test results of a trace, point by point: above the upper line, below the lower
    /// line, and failing an eye polygon (the failed points the segments of each polygon test type
    /// hold).
    /// </summary>
    internal class LimitCollection
    {
        private static readonly MTEnum.LimitTestType[] Pam4Polygons =
        {
            MTEnum.LimitTestType.TOP_AND_BOTTOM_EYE_POLYGON_RESULT,
            MTEnum.LimitTestType.CENTER_EYE_POLYGON_RESULT,
            MTEnum.LimitTestType.CROSSING_EYE_POLYGON_RESULT
        };

        private readonly ILimitCollection limits;

        public LimitCollection(ILimitCollection limits)
        {
            this.limits = limits;
        }

        public bool IsTesting
        {
            get { return limits != null && limits.IsTesting; }
        }

        public bool[] EyeLimitResultUpper
        {
            get { return limits.LimitResultUpper; }
        }

        public bool[] EyeLimitResultLower
        {
            get { return limits.LimitResultLower; }
        }

        public bool[] EyeLimitResultPolygon
        {
            get { return FailedPoints(MTEnum.LimitTestType.Polygon); }
        }

        public Dictionary<MTEnum.LimitTestType, bool[]> Pam4EyeLimitResultPolygon
        {
            get
            {
                Dictionary<MTEnum.LimitTestType, bool[]> results = new Dictionary<MTEnum.LimitTestType, bool[]>();
                foreach (MTEnum.LimitTestType testType in Pam4Polygons)
                    results[testType] = FailedPoints(testType);
                return results;
            }
        }

        private bool[] FailedPoints(MTEnum.LimitTestType testType)
        {
            bool[] failed = new bool[Math.Max(0, limits.maxPoints)];
            IEnumerator<ILimitSegment> segments = limits.GetEnumerator();
            while (segments.MoveNext())
            {
                if (segments.Current.FailedSegmentIndexes == null)
                    continue;
                foreach (ILimitPoint point in segments.Current.FailedSegmentIndexes)
                    if (point.TestType == testType && point.Index >= 0 && point.Index < failed.Length)
                        failed[point.Index] = true;
            }
            return failed;
        }
    }
}
