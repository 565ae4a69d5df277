/*
 * Defines the XML shape of a ripple limit file. The root element is RippleLimitSegmentRoot, with a
 * version attribute and an array of RippleLimitSegment items. Each item carries a limit segment's
 * fields. XmlSerializer reads and writes the items through the LimitSegement array property, which
 * is backed by an ArrayList.
 */
using System.Collections;
using System.Xml.Serialization;

namespace AC_MiddleTier.Impl
{
    #region class RippleLimitSegmentItem
    /// <summary>
    /// A ripple limit segment as the ripple limit file holds it (the same fields as a limit
    /// segment).
    /// </summary>
    public class RippleLimitSegmentItem : LimitSegmentItem
    {
        public RippleLimitSegmentItem()
        { }

        public RippleLimitSegmentItem(int lineNumber, bool isUpperTrace, AC_MiddleTierPublic.MTEnum.LimitTestType testType, double x1,
            float y1, double x2, float y2, float circleRadius)
            : base(lineNumber, isUpperTrace, testType, x1, y1, x2, y2, circleRadius)
        {
        }
    }
    #endregion

    #region class RippleLimitSegmentList
    /// <summary>
    /// The root of a ripple limit file.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("RippleLimitSegmentRoot", Namespace = "", IsNullable = false)]
    public class RippleLimitSegmentList
    {
        private ArrayList segmentList;

        /// <summary>
        /// Written as an attribute of the root. Reading a file replaces the default 1.0 with the
        /// file's value.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "RippleLimitSegmentVersion")]
        public string version = "1.0";

        public RippleLimitSegmentList()
        {
            segmentList = new ArrayList();
        }

        [System.Xml.Serialization.XmlArray("RippleLimitSegementArray")]
        [System.Xml.Serialization.XmlArrayItem("RippleLimitSegment", typeof(RippleLimitSegmentItem))]
        public RippleLimitSegmentItem[] LimitSegement
        {
            // Builds a new array on each read, so editing that array does not add or remove items.
            get { return (RippleLimitSegmentItem[])segmentList.ToArray(typeof(RippleLimitSegmentItem)); }
            set
            {
                // A null assignment keeps the current items.
                if (value == null) return;
                // Copies the elements into a fresh list, so later changes to the passed array are
                // not seen here.
                segmentList = new ArrayList(value);
            }
        }

        public void AddItem(RippleLimitSegmentItem item)
        {
            segmentList.Add(item);
        }
    }
    #endregion
}
