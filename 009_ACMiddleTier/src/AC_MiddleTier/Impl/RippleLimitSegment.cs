/*
 * Holds one ripple limit segment's settings and test state for a RippleLimitController. The
 * test-setting property setters (on flag, test type, X and Y ends, circle radius, absolute and
 * margin values) store the value and then call the controller back. The index, number, line,
 * active and result members only store. Start and stop indexes are clamped to the controller's
 * point count. A segment without a controller stores values but reports nothing and clamps only at
 * zero.
 */
using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// One segment of a ripple limit line: its span (X1..X2, the point indexes it covers), the
    /// allowed ripple, and the test result. Like LimitSegment, a change made through a property
    /// is reported to the host controller, which rebuilds the limits; the Set… calls change the
    /// value alone.
    /// </summary>
    [Serializable]
    internal class RippleLimitSegment : IRippleLimitSegment
    {
        /// <summary>
        /// May be null; the change report and the upper index clamp both check for that.
        /// </summary>
        private RippleLimitController hostController;
        /// <summary>
        /// Exposed read-only, so callers fill or clear this list in place rather than replace it.
        /// </summary>
        private List<IRippleLimitPoint> failedSegmentIndexes = new List<IRippleLimitPoint>(201);
        private bool isTestPass = true;
        private int segmentNumber;
        private bool isOn;
        private bool isActive;
        private MTEnum.LimitTestType testType;
        private double x1;
        private double x2;
        private float y1;
        private float y2;
        private long startIndex;
        /// <summary>
        /// With the default start of 0, this default spans 201 points, the same number as the
        /// failed-point list's initial capacity.
        /// </summary>
        private long stopIndex = 200;
        private float circleRadius = 1;
        private double absoluteValue;
        private double marginValue;
        private int lineIndex;

        /// <summary>
        /// A segment with no controller (an empty segment passed with "all updated" events).
        /// </summary>
        public RippleLimitSegment()
        {
        }

        public RippleLimitSegment(RippleLimitController host)
        {
            hostController = host;
        }

        public RippleLimitController HostController
        {
            get { return hostController; }
            set { hostController = value; }
        }

        private void ReportChanged()
        {
            if (hostController != null)
            {
                // Called after the field is updated, so the controller sees the new value.
                hostController.ReportLimitSegmentChanged(this);
            }
        }

        private List<IRippleLimitPoint> segmentIndexes = new List<IRippleLimitPoint>();

        /// <summary>
        /// The trace points between X1 and X2. Assigning them moves StartIndex and StopIndex to the
        /// first and last point, as for a limit segment.
        /// </summary>
        public List<IRippleLimitPoint> SegmentIndexes
        {
            get { return segmentIndexes; }
            set
            {
                segmentIndexes = value;
                // An empty list leaves the indexes as they were. Otherwise the index setters'
                // clamp still applies.
                if (segmentIndexes.Count > 0)
                {
                    // Uses list order, not the smallest and largest index, and the controller is
                    // not told about the new span.
                    this.StartIndex = segmentIndexes[0].Index;
                    this.StopIndex = segmentIndexes[segmentIndexes.Count - 1].Index;
                }
            }
        }

        public List<IRippleLimitPoint> FailedSegmentIndexes
        {
            get { return failedSegmentIndexes; }
        }

        public bool IsTestPass
        {
            get { return isTestPass; }
            set { isTestPass = value; }
        }

        public int SegmentNumber
        {
            get { return segmentNumber; }
            set { segmentNumber = value; }
        }

        public bool IsOn
        {
            get { return isOn; }
            set
            {
                isOn = value;
                ReportChanged();
            }
        }

        public bool IsActive
        {
            get { return isActive; }
            // Like SetActive, setting IsActive does not notify the controller.
            set { isActive = value; }
        }

        public void SetActive(bool value)
        {
            isActive = value;
        }

        public MTEnum.LimitTestType TestType
        {
            get { return testType; }
            set
            {
                testType = value;
                ReportChanged();
            }
        }

        public double X1
        {
            get { return x1; }
            set
            {
                x1 = value;
                ReportChanged();
            }
        }

        public double X2
        {
            get { return x2; }
            set
            {
                x2 = value;
                ReportChanged();
            }
        }

        public float Y1
        {
            get { return y1; }
            set
            {
                y1 = value;
                ReportChanged();
            }
        }

        public float Y2
        {
            get { return y2; }
            set
            {
                y2 = value;
                ReportChanged();
            }
        }

        /// <summary>
        /// Kept within the trace's points (0 … NumberOfDataPoint - 1).
        /// </summary>
        public long StartIndex
        {
            get { return startIndex; }
            // Setting an index does not notify the controller, and start is not kept at or below
            // stop.
            set { startIndex = ClampIndex(value); }
        }

        public long StopIndex
        {
            get { return stopIndex; }
            set { stopIndex = ClampIndex(value); }
        }

        /// <summary>
        /// Example with NumberOfDataPoint = 201: -5 becomes 0, 150 stays 150, and 300 becomes 200.
        /// Without a controller, only the lower bound applies.
        /// </summary>
        private long ClampIndex(long value)
        {
            if (value <= 0)
            {
                return 0;
            }
            if (hostController != null && value > hostController.NumberOfDataPoint - 1)
            {
                return hostController.NumberOfDataPoint - 1;
            }
            return value;
        }

        public float CircleRadius
        {
            get { return circleRadius; }
            set
            {
                circleRadius = value;
                ReportChanged();
            }
        }

        public double AbsoluteValue
        {
            get { return absoluteValue; }
            set
            {
                absoluteValue = value;
                ReportChanged();
            }
        }

        public double MarginValue
        {
            get { return marginValue; }
            set
            {
                marginValue = value;
                ReportChanged();
            }
        }

        public int LineIndex
        {
            get { return lineIndex; }
            set { lineIndex = value; }
        }

        public void SetTestType(MTEnum.LimitTestType value)
        {
            testType = value;
        }

        public void SetX1(double value)
        {
            x1 = value;
        }

        public void SetX2(double value)
        {
            x2 = value;
        }

        public void SetY1(float value)
        {
            y1 = value;
        }

        public void SetY2(float value)
        {
            y2 = value;
        }
    }
}
