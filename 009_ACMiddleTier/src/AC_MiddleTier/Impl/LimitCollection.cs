/*
 * Holds the limit state of one trace. This covers its segment list, the per-point upper and lower
 * pass/fail arrays, the drawn limit polylines, the failed points, the show and test flags, and the
 * circle radii. Almost every member simply exposes a field, so callers read and replace this state
 * directly. Runtime serialization keeps only the segment list, the showing flag and the
 * descriptions.
 */
using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using System.Collections.Generic;
using System.Drawing;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class LimitCollection : ILimitCollection, ISerializable
    {
        bool isShowing;
        /// <summary>
        /// Both arrays are allocated only by the constructor that takes a channel component, with
        /// one entry per available point. With the other constructors they stay null.
        /// </summary>
        public bool[] bLimitResultsUpper;
        public bool[] bLimitResultsLower;
        private int max_points;
        string limitDescriptions;
        bool isTesting;
        private float upperLimitCircleRadius;
        private float lowerLimitCircleRadius; 
        #region ILimitCollection 成员
        /// <summary>
        /// The capacity of 5 only sizes the first allocation; the list grows past it as needed.
        /// </summary>
        private List<ILimitSegment> limitSegmentList = new List<ILimitSegment>(5);

        /// <summary>
        /// This object is what RecallLimit locks on. Replacing it while a thread holds the old
        /// object means the two no longer exclude each other.
        /// </summary>
        private object _lock = new object();
        public object AccessLock
        {
            get { return _lock; }
            set { _lock = value; }
        }

        List<ILimitFailPoint> limitFailPoints = new List<ILimitFailPoint>(201);
        public List<ILimitFailPoint> LimitFailPoints
        {
            get { return limitFailPoints; }
            set { limitFailPoints = value; }
        }

        public bool[] LimitResultUpper
        {
            get { return bLimitResultsUpper; }
            set { bLimitResultsUpper = value; }
        }

        public bool[] LimitResultLower
        {
            get { return bLimitResultsLower; }
            set { bLimitResultsLower = value; }
        }

        public int maxPoints
        {
            get { return max_points; }
            set { max_points = value; }
        }

        internal LimitCollection()
        {

        }

        internal LimitCollection(IIApplicationAccessPoint channelComponent)
        {
            // channelComponent must be non-null; otherwise reading SysControl throws
            // NullReferenceException.
            max_points = channelComponent.SysControl.Configuration.MaxNumPointAvailable;
            bLimitResultsUpper = new bool[max_points];
            bLimitResultsLower = new bool[max_points];
        }

        public List<ILimitSegment> LimitSegments
        {
            get
            {
                return limitSegmentList;
            }

            set
            {
                limitSegmentList = value;
            }
        }

        /// <summary>
        /// The key must be a boxed int. For example, this[2] gives the third segment, a string key
        /// throws InvalidCastException, and an index outside the list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ILimitSegment this[object key]
        {
            get
            {
                return limitSegmentList[(int)key];
            }
            set
            {
                limitSegmentList[(int)key] = value;
            }
        }

        public int Count
        {
            get
            {
                return limitSegmentList.Count;
            }
        }

        #endregion

        #region IEnumerable<LimitSegment> 成员

        public IEnumerator<ILimitSegment> GetEnumerator()
        {
            return (limitSegmentList as IEnumerable<ILimitSegment>).GetEnumerator();
        }

        #endregion

        #region ILimitCollection 成员

        /// <summary>
        /// Field initializers still run on this path, so the lock, the failed-point list and the
        /// line lists are new. isTesting is false, both radii are 0, maxPoints is 0, the result
        /// arrays are null and IsTestPass is true.
        /// </summary>
        private LimitCollection(SerializationInfo info,
                               StreamingContext context)
        {
            limitSegmentList = (List<ILimitSegment>)info.GetValue("LimitSegmentList", typeof(List<ILimitSegment>));
            isShowing = info.GetBoolean("IsShowing");
            limitDescriptions = info.GetString("LimitDescriptions");
        }

        /// <summary>
        /// The three key names must match the ones read by the deserialization constructor.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info,
                                 StreamingContext context)
        {
            info.AddValue("LimitSegmentList", limitSegmentList);
            info.AddValue("IsShowing", isShowing);
            info.AddValue("LimitDescriptions", limitDescriptions);
        }

        public bool IsTesting
        {
            get
            {
                return isTesting;
            }
        }

        public void TestOn()
        {
            isTesting = true;
        }

        public void TestOff()
        {
            isTesting = false;
        }

        public bool IsShowing
        {
            get
            {
                return isShowing;
            }
        }

        public void Hide()
        {
            isShowing = false;
        }

        public void Show()
        {
            isShowing = true;
        }

        public string LimitDescriptions
        {
            get
            {
                return limitDescriptions;
            }
            set
            {
                limitDescriptions = value;
            }
        }

        private List<List<PointF>> lowerLimitLines = new List<List<PointF>>(1);
        public List<List<PointF>> LowerLimitLines
        {
            get { return lowerLimitLines; }
            set { lowerLimitLines = value; }
        }

        private List<List<PointF>> upperLimitLines = new List<List<PointF>>(1);
        public List<List<PointF>> UpperLimitLines
        {
            get { return upperLimitLines; }
            set { upperLimitLines = value; }
        }

        public float UpperLimitCircleRadius
        {
            get { return upperLimitCircleRadius; }
            set { upperLimitCircleRadius = value; }
        }

        public float LowerLimitCircleRadius
        {
            get { return lowerLimitCircleRadius; }
            set { lowerLimitCircleRadius = value; }
        }

        /// <summary>
        /// Starts as true, so the test reads as passed until something sets it false.
        /// </summary>
        private bool isTestPass = true;
        public bool IsTestPass
        {
            get { return isTestPass; }
            set { isTestPass = value; }
        }
        #endregion
    }
}
