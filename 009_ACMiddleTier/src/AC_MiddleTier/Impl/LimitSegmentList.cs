/*
 * Defines the XML form of a limit file. LimitSegmentItem is a flat record of one segment's
 * settings in public fields. LimitSegmentList is the root element, carrying a version attribute
 * and an array of those items. XmlSerializer fills the list through the LimitSegement property.
 */
using System.Collections;
using System.Xml.Serialization;
using System.Xml;

namespace AC_MiddleTier.Impl
{
    #region class LimitSegmentItem
    public class LimitSegmentItem
    {
        public int LineNumber;
        /// <summary>
        /// XmlSerializer leaves this default in place when the element is absent from the file.
        /// </summary>
        public bool IsUpperTrace = true;
        public AC_MiddleTierPublic.MTEnum.LimitTestType TestType;
        public double X1;
        public double X2;
        public float Y1;
        public float Y2;
        public float CircleRadius;

        /// <summary>
        /// Needed by XmlSerializer, which creates instances through a public parameterless
        /// constructor.
        /// </summary>
        public LimitSegmentItem()
        { }

        public LimitSegmentItem(int lineNumber, bool isUpperTrace, AC_MiddleTierPublic.MTEnum.LimitTestType testType, double x1,
            float y1, double x2, float y2, float circleRadius)
        {
            LineNumber = lineNumber;
            IsUpperTrace = isUpperTrace;
            TestType = testType;
            X1 = x1;
            Y1 = y1;
            X2 = x2;
            Y2 = y2;
            CircleRadius = circleRadius;
        }
    }
    #endregion

    #region class LimitSegmentList
    /// <summary>
    /// Having this class can avoid the node root in limit file
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("LimitSegmentRoot", Namespace = "", IsNullable = false)]
    public class LimitSegmentList
    {
        private ArrayList segmentList;

        [System.Xml.Serialization.XmlAttribute(AttributeName = "LimitSegmentVersion")]
        public string version  = "1.0";

        public LimitSegmentList()
        {
            segmentList = new ArrayList();
        }

        [System.Xml.Serialization.XmlArray("LimitSegementArray")]
        [System.Xml.Serialization.XmlArrayItem("LimitSegment", typeof(LimitSegmentItem))]
        public LimitSegmentItem[] LimitSegement
        {
            // Returns a new array on each read, so changing the returned array does not change the
            // stored list.
            get { return (LimitSegmentItem[])segmentList.ToArray(typeof(LimitSegmentItem)); }
            set
            {
                // A null assignment is ignored, and the current items are kept.
                if (value == null) return;
                segmentList = new ArrayList(value);
            }
        }

        public void AddItem(LimitSegmentItem item)
        {
            // Only LimitSegmentItem instances are added, which keeps the typed ToArray in the
            // getter valid.
            segmentList.Add(item);
        }
    }
    #endregion
}
