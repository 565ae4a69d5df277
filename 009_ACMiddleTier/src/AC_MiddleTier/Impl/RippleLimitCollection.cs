/*
 * Holds the state of one set of ripple limits: pairs of segments reached through an integer-keyed
 * indexer and enumeration, per-point upper and lower result flags, fail points, point lists for
 * drawing, radii, and lists of absolute and margin values. The public constructor sizes the two
 * flag arrays from the system configuration's maximum point count. The private constructor
 * rebuilds only the six values that GetObjectData writes. Show/Hide, TestOn/TestOff and
 * RippleValueOn/Off each set one flag that callers read back. The class does no limit checking
 * itself, and AccessLock is an object it hands to callers for locking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class RippleLimitCollection : IRippleLimitCollection, ISerializable
    {
        #region constructor
        /// <summary>
        /// Leaves max_points at 0 and both flag arrays null; only the fields with initializers,
        /// such as the lists and the lock object, get values.
        /// </summary>
        internal RippleLimitCollection(){}
        /// <summary>
        /// Both flag arrays get one entry per available point, all false; for example, a maximum of
        /// 1001 gives two arrays of 1001 elements.
        /// </summary>
        internal RippleLimitCollection(IIApplicationAccessPoint channelComponent)
        {
            max_points = channelComponent.SysControl.Configuration.MaxNumPointAvailable;

            bLimitResultsUpper = new bool[max_points];
            bLimitResultsLower = new bool[max_points];            
        }
        #endregion

        #region PublicMember
        public List<IRippleLimitFailPoint> LimitFailPoints
        {
            get { return limitFailPoints; }
            set { limitFailPoints = value; }
        }
        /// <summary>
        /// This class never locks on the object itself; it only hands it out, and the setter
        /// changes which object later callers will lock.
        /// </summary>
        public object AccessLock
        {
            get { return accessLock; }	
            set { accessLock = value; }	
        }
        #endregion
        #region Field member

        private object accessLock = new object();

        /// <summary>
        /// These public fields back the LimitResultUpper and LimitResultLower properties, so writes
        /// through either path change the same arrays.
        /// </summary>
        public bool[] bLimitResultsUpper;
        public bool[] bLimitResultsLower;

        private int max_points;

        /// <summary>
        /// The argument is only an initial capacity; the list starts empty.
        /// </summary>
        private List<IRippleLimitFailPoint> limitFailPoints = new List<IRippleLimitFailPoint>(201);

        #endregion

        #region IRippleLimitCollection Members
        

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

        /// <summary>
        /// Setting this does not resize the flag arrays, which keep the length chosen in the
        /// constructor.
        /// </summary>
        public int maxPoints
        {
            get { return max_points; }
            set { max_points = value; }
        }

        #endregion

        #region IRippleLimitCollection Members

        public List<Pair<IRippleLimitSegment, IRippleLimitSegment>> LimitSegments
        {
            get { return limitSegmentList; }
            set { limitSegmentList = value; }
        }
        private List<Pair<IRippleLimitSegment, IRippleLimitSegment>> limitSegmentList = new List<Pair<IRippleLimitSegment, IRippleLimitSegment>>(5);

        /// <summary>
        /// The key must be a boxed int. Any other type, including a boxed long, fails the unboxing
        /// cast with InvalidCastException, and an index outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public Pair<IRippleLimitSegment, IRippleLimitSegment> this[object key]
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
            get { return limitSegmentList.Count; }
        }

        #endregion

        #region IEnumerable<Pair<IRippleLimitSegment,IRippleLimitSegment>> Members

        /// <summary>
        /// Enumerates the live segment list, so adding or removing segments during enumeration
        /// makes the enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerator<Pair<IRippleLimitSegment, IRippleLimitSegment>> GetEnumerator()
        {
            return limitSegmentList.GetEnumerator();
        }

        #endregion

        #region serialize/desirialize

        /// <summary>
        /// Field initializers run before this body, so any entry that is absent keeps its empty
        /// default. The flag arrays, max_points, fail points, lines, radii and the testing,
        /// ripple-value and pass flags are not stored, so they come back with their initial values
        /// and the arrays stay null.
        /// </summary>
        private RippleLimitCollection(SerializationInfo info, StreamingContext context)
        {
            foreach(SerializationEntry e in info)
            {
                // Each entry has its own try, so a value of the wrong type is logged and the loop
                // goes on with the remaining entries instead of failing the whole object.
                try
                {
                    switch (e.Name)
                    {
                        case "RippleLimitSegmentList":
                            limitSegmentList = (List<Pair<IRippleLimitSegment, IRippleLimitSegment>>)e.Value;
                            break;
                        case "AbsoluteValueList":
                            absoluteValue = (List<double>)e.Value;
                            break;
                        case "MarginValueList":
                            marginValue = (List<double>)e.Value;
                            break;
                        case "IsShowing":
                            isShowing = (bool)e.Value;
                            break;
                        case "RippleLimitDescriptions":
                            limitDescriptions = (string)e.Value;
                            break;
                        case "IsRippleLimitShowing":
                            isRippleLimitShowing = (List<bool>)e.Value;
                            break;
                        // Names this class does not know are ignored.
                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {

                    MtELWrapper.WriteErrorToEventLog("Error in Deserialization of RippleLimitCollection.", ex);
                }
            }
        }

        /// <summary>
        /// Writes exactly the six names the deserializing constructor reads; renaming one here
        /// without changing the matching case there leaves that field at its default on load.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("RippleLimitSegmentList", limitSegmentList);
            info.AddValue("AbsoluteValueList", absoluteValue);
            info.AddValue("MarginValueList", marginValue);
            info.AddValue("IsShowing", isShowing);
            info.AddValue("RippleLimitDescriptions", limitDescriptions);
            info.AddValue("IsRippleLimitShowing", isRippleLimitShowing);
        }

        #endregion

        #region IRippleLimitCollection Members

        /// <summary>
        /// Not serialized, so a deserialized collection starts with testing off.
        /// </summary>
        bool isTesting = false;
        public bool IsTesting { get { return isTesting; } }

        public void TestOn()
        {
            isTesting = true;
        }

        public void TestOff()
        {
            isTesting = false;
        }
        #endregion

        #region IRippleLimitCollection Members


        /// <summary>
        /// Not serialized either, so it is off after deserialization.
        /// </summary>
        bool isRippleValueOn = false;
        public bool IsRippleValueOn 
        {
            get { return isRippleValueOn; }
        }

        public void RippleValueOn()
        {
            isRippleValueOn = true;
        }

        public void RippleValueOff()
        {
            isRippleValueOn = false;
        }
        #endregion
        
        #region IRippleLimitCollection Members
        /// <summary>
        /// Unlike the testing and ripple-value flags, this one is saved and restored with the
        /// collection.
        /// </summary>
        bool isShowing = false;
        public bool IsShowing
        {
            get { return isShowing; }
        }

        public void Hide()
        {
            isShowing = false;
        }

        public void Show()
        {
            isShowing = true;
        }
        #endregion
        
        #region IRippleLimitCollection Members

        string limitDescriptions;
        public  string LimitDescriptions
        {
            get {return limitDescriptions;}
            set {limitDescriptions = value;}
        }
        #endregion
        
        #region IRippleLimitCollection Members
        
       /// <summary>
       /// Each inner list holds a run of points; the outer capacity of 1 is only an initial size.
       /// </summary>
       private List<List<PointF>> lowerLimitLines = new List<List<PointF>>(1);
        public List<List<PointF>> LowerLimitLines
        {
            get
            {
                return lowerLimitLines;
            }

            set
            {
                lowerLimitLines = value;
            }
        }
        #endregion

        #region IRippleLimitCollection Members

        private List<List<PointF>> upperLimitLines = new List<List<PointF>>(1);

        public List<List<PointF>> UpperLimitLines
        {
            get
            {
                return upperLimitLines;
            }

            set
            {
                upperLimitLines = value;
            }
        }
        #endregion

        #region IRippleLimitCollection Members
        /// <summary>
        /// Both radii start at 0 and are neither computed nor serialized here; callers set them.
        /// </summary>
        float upperLimitCircleRadius = 0;
        public float UpperLimitCircleRadius
        {
            get
            {
                return upperLimitCircleRadius;
            }
            set
            {
                upperLimitCircleRadius = value;
            }
        }

        float lowerLimitCircleRadius = 0;
        public float LowerLimitCircleRadius
        {
            get
            {
                return lowerLimitCircleRadius;
            }
            set
            {
                lowerLimitCircleRadius = value;
            }
        }
        #endregion

        #region IRippleLimitCollection Members

        /// <summary>
        /// Starts as a pass and stays so until a caller sets it; it is not serialized, so a loaded
        /// collection reports a pass.
        /// </summary>
        private bool isTestPass = true;
        public bool IsTestPass
        {
            get
            {
                return isTestPass;
            }
            set
            {
                isTestPass = value;
            }
        }

        #endregion

        #region IRippleLimitCollection Members

        /// <summary>
        /// AbsoluteValue, MarginValue and IsRippleLimitShowing are separate lists with no length
        /// check between them or against the segment list; each is persisted under its own name.
        /// </summary>
        private List<double> absoluteValue = new List<double>();
        public List<double> AbsoluteValue
        {
            get
            {
                return absoluteValue;
            }
            set
            {
                absoluteValue = value;
            }
        }


        private List<double> marginValue = new List<double>();
        public List<double> MarginValue
        {
            get
            {
                return marginValue;
            }
            set
            {
                marginValue = value;
            }
        }

        private List<bool> isRippleLimitShowing = new List<bool>();
        public List<bool> IsRippleLimitShowing
        {
            get
            {
                return isRippleLimitShowing;
            }
            set
            {
                isRippleLimitShowing = value;
            }
        }

        #endregion
    }
}
