/*
 * Builds ripple limit segments for a trace and adds them to the controller's list, mostly as
 * max/min pairs whose min half mirrors the max half's Y values about zero. Segments come from the
 * base factory and take their X span from StartPoint and StopPoint. For graph types b13 and b14,
 * their Y values are also rescaled through a degree unit prefix. Each add path checks the 50-pair
 * cap, then in order appends a pair and a show flag, re-indexes, activates a segment, updates
 * limits and fires an update event. Serialization members defer to the base class.
 */
using System;
using System.Runtime;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using System.Diagnostics;
using static AC_MiddleTierPublic.Utilities.Terminator;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    #region Class
    /// <summary>
    /// Marked serializable so its state is saved through the base class's ISerializable support;
    /// this class adds no fields of its own.
    /// </summary>
    [Serializable]
    internal class BasicRippleLimitController : RippleLimitControllerImp, ISerializable
    {
        #region Constructor & destructor
        internal BasicRippleLimitController()
            : base() 
        { 
        }

        internal BasicRippleLimitController(Trace hostTrace, IIApplicationAccessPoint channelComponent)
            : base(hostTrace, channelComponent)
        {
        }
        #endregion

        #region Override Function
        /// <summary>
        /// Takes a base segment and sets its X span to the controller's StartPoint and StopPoint,
        /// so every segment from this factory starts out covering that range.
        /// </summary>
        protected override RippleLimitSegment CreateLimitSegment()
        {
             RippleLimitSegment segment = base.CreateLimitSegment();

             segment.SetX1(StartPoint);
             segment.SetX2(StopPoint);

             if (HostTrace.GraphType == GraphTypeEnum.b13 || 
                 HostTrace.GraphType == GraphTypeEnum.b14)
             {
                 TerminatorPrefix prefix = TerminatorPrefix.normal;
                 // Only the out prefix is used here and the converted value is discarded; the
                 // prefix is what the trace's scaling resolution maps to in degree units.
                 UnitConversion.ConvertToCurrentUnit(HostTrace.Scaling.Resolution, TerminatorType.degree, out prefix);

                 // Y1 and Y2 are scaled from that prefix to MKS; each float is widened to double
                 // for the conversion and narrowed back, so any extra precision is lost.
                 segment.Y1 = Convert.ToSingle(UnitConversion.ConvertToMKSUnit(Convert.ToDouble(segment.Y1), TerminatorType.degree, prefix));
                 segment.Y2 = Convert.ToSingle(UnitConversion.ConvertToMKSUnit(Convert.ToDouble(segment.Y2), TerminatorType.degree, prefix));
             }
             
             return segment;
        }
        #endregion

        #region Normal Ripple

        /// <summary>
        /// Builds a segment from explicit endpoints, test type and circle radius instead of
        /// StartPoint and StopPoint; it calls the base factory directly, so no degree rescaling is
        /// applied.
        /// </summary>
        protected RippleLimitSegment CreateLimitSegment(double x1, float y1, double x2, float y2, LimitTestType testType, float circleRadius)
        {
            RippleLimitSegment segment = base.CreateLimitSegment();

            segment.SetX1(x1);
            segment.SetX2(x2);
            segment.SetY1(y1);
            segment.SetY2(y2);
            segment.SetTestType(testType);
            segment.CircleRadius = circleRadius;

            return segment;
        }

        /// <summary>
        /// Adds a max/min pair built by the default factory. If 50 or more pairs already exist, a
        /// newly created segment is returned without being stored, and the list, flags and active
        /// segment stay unchanged.
        /// </summary>
        protected override IRippleLimitSegment AddSegmentImp()
        {
            RippleLimitSegment maxLimitSegment = null;
            RippleLimitSegment minLimitSegment = null;
            try
            {
                maxLimitSegment = CreateLimitSegment();

                //check the limit segment count
                if (base.LimitSegments.Count >= 50)
                    return maxLimitSegment;


                minLimitSegment = CreateLimitSegment();

                //check the limit segment count
                if (base.LimitSegments.Count >= 50)
                    return minLimitSegment;

                //set the limit test type
                minLimitSegment.TestType = LimitTestType.Min;

                //the minimum segment will set to negative value
                minLimitSegment.Y1 = -1.0f * maxLimitSegment.Y1;
                // Mirror the max limit about zero: a max with Y1 = 0.3 and Y2 = 0.5 gives a min
                // with Y1 = -0.3 and Y2 = -0.5. X needs no copying because both segments came from
                // the same StartPoint and StopPoint.
                minLimitSegment.Y2 = -1.0f * maxLimitSegment.Y2;

                //add the segment pair to the collection
                LimitSegments.Add(new Pair<IRippleLimitSegment, IRippleLimitSegment>(maxLimitSegment, minLimitSegment));       
                //set max and min to show
                LimitCollection.IsRippleLimitShowing.Add(true);

                //Resort the item index
                ResortSegmentIndex();

                //Active the new segment
                SetActiveSegment(maxLimitSegment);

                // Limits are refreshed only after the pair is stored, re-indexed and its max
                // segment made active, and the update event is raised last with the max segment.
                UpdateLimits();   

                FireLimitSegmentUpdateAllEvent(maxLimitSegment);            
            }

            catch(Exception ex)
            {
                throw ex;
            }

            return maxLimitSegment;

        }


        /// <summary>
        /// Adds a single segment of the given type. The same object fills both halves of the pair,
        /// so a change through either half affects one segment. Only Min alters the segment,
        /// negating its Y values and setting its type; any other type keeps the factory's values
        /// and test type.
        /// </summary>
        protected override IRippleLimitSegment AddSegmentImp(LimitTestType testType)
        {
            RippleLimitSegment segment = null;

            try
            {
                segment = CreateLimitSegment();

                //check the limit segment count
                if (base.LimitSegments.Count >= 50)
                    return segment;

                if (LimitTestType.Min == testType)
                {
                    segment.Y1 = -1 * segment.Y1;
                    segment.Y2 = -1 * segment.Y2;
                    segment.TestType = testType;
                }

                //add the segment pair to the collection
                LimitSegments.Add(new Pair<IRippleLimitSegment, IRippleLimitSegment>(segment, segment));
                //set max and min to show
                LimitCollection.IsRippleLimitShowing.Add(true);

                //Resort the item index
                ResortSegmentIndex();

                //Active the new segment
                SetActiveSegment(segment);

                UpdateLimits();

                FireLimitSegmentUpdateAllEvent(segment);
            }

            catch (Exception ex)
            {
                throw ex;
            }

            return segment;
        }
        #endregion


        #region IDeserializationCallback Members

        /// <summary>
        /// Deserialization construction, like GetObjectData and OnDeserialization below, passes
        /// straight to the base class, where any state is restored.
        /// </summary>
        internal BasicRippleLimitController(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        #endregion




        #region IDeserializationCallback Members

        public override void OnDeserialization(object sender)
        {
            base.OnDeserialization(sender);
        }

        #endregion


        /// <summary>
        /// Adds a max/min pair at explicit coordinates. The pair is always typed Max and Min, and
        /// the min half gets the negated Y values, so y1 = 2 and y2 = 4 give a min of -2 and -4.
        /// </summary>
        protected IRippleLimitSegment AddSegmentImp(double x1, float y1, double x2, float y2, LimitTestType testType, float radius)
        {
            RippleLimitSegment maxLimitSegment = null;
            RippleLimitSegment minLimitSegment = null;
            try
            {
                maxLimitSegment = CreateLimitSegment();

                //check the limit segment count
                if (base.LimitSegments.Count >= 50)
                    return maxLimitSegment;

                minLimitSegment = CreateLimitSegment();

                //check the limit segment count
                if (base.LimitSegments.Count >= 50)
                    return minLimitSegment;

                //set the limit test type
                maxLimitSegment.TestType = LimitTestType.Max;
                // These explicit values overwrite everything CreateLimitSegment set, including any
                // degree rescaling of Y that it applied for b13 or b14 traces.
                maxLimitSegment.X1 = x1;
                maxLimitSegment.X2 = x2;
                maxLimitSegment.Y1 = y1;
                maxLimitSegment.Y2 = y2;

                //set the limit test type
                minLimitSegment.TestType = LimitTestType.Min;
                minLimitSegment.X1 = x1;
                minLimitSegment.X2 = x2;
                minLimitSegment.Y1 = -1.0f * y1;
                minLimitSegment.Y2 = -1.0f * y2;

                 //add the segment pair to the collection
                LimitSegments.Add(new Pair<IRippleLimitSegment, IRippleLimitSegment>(maxLimitSegment, minLimitSegment));       
                //set max and min to show
                LimitCollection.IsRippleLimitShowing.Add(true);

                //Resort the item index
                ResortSegmentIndex();

                //Active the new segment
                SetActiveSegment(maxLimitSegment);

                UpdateLimits();   

                FireLimitSegmentUpdateAllEvent(maxLimitSegment);      
            }

            catch(Exception ex)
            {
                throw ex;
            }

            return maxLimitSegment;
        }

               /// <summary>
               /// Public entry point that forwards all six arguments unchanged to the
               /// explicit-coordinate AddSegmentImp.
               /// </summary>
               public override IRippleLimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, LimitTestType testType, float radius)
        {
            return AddSegmentImp( x1,  y1,  x2,  y2,  testType,  radius);

        }
    }
    #endregion

    
}
