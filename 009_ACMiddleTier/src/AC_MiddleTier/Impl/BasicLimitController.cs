/*
 * Creates limit segments for one trace and adds them to the segment list of the LimitControllerImp
 * base, holding at most 50. There are two ways to build a segment. The default segment spans
 * StartPoint to StopPoint, and on IMAG and REAL graphs its Y values are rescaled. The
 * explicit-coordinate segment stores its values as given. Both add paths then run the same fixed
 * sequence: append, reindex, activate, recompute the limits and raise the update-all event.
 */
using System;
using System.Xml.Serialization;
using AC_MiddleTierPublic;
using System.Diagnostics;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.Utilities.Terminator;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class BasicLimitController : LimitControllerImp
    {
        internal BasicLimitController()
            : base()
        {
        }
        internal BasicLimitController(Trace hostTrace, IIApplicationAccessPoint channelComponent)
            : base(hostTrace, channelComponent)
        {
        }
        /// <summary>
        /// The X span is always StartPoint to StopPoint, replacing whatever span the base segment
        /// had. The Y values come from the base segment unchanged, except on IMAG and REAL graphs.
        /// </summary>
        protected override LimitSegment CreateLimitSegment()
        {
            LimitSegment limitSegment = base.CreateLimitSegment();
            limitSegment.SetX1(StartPoint);
            limitSegment.SetX2(StopPoint);
            // On any other graph type the branch is skipped, so Y1 and Y2 stay exactly as the base
            // created them.
            if (HostTrace.GraphType == MTEnum.GraphTypeEnum.IMAG || HostTrace.GraphType == MTEnum.GraphTypeEnum.REAL)
            {
                //YValue of limit line should be current unit.
                //When Create ,covert real value of y axis to MKS Unit
                TerminatorPrefix currentWeight = TerminatorPrefix.UNIT; 
                // currentWeight starts at UNIT and is passed out, so after this call it holds
                // the prefix chosen for the trace's scale resolution.
                UnitConversion.ConvertToCurrentUnit(HostTrace.Scaling.Resolution, TerminatorType.FARADS, out currentWeight);
                // The conversion reads Y1 as a value in the prefix taken from the trace's scale
                // resolution. The cast narrows the converted result back to the float Y field.
                limitSegment.Y1 = (float) UnitConversion.ConvertToMKSUnit(
                                                limitSegment.Y1,
                                                TerminatorType.FARADS,
                                                currentWeight);
                limitSegment.Y2 = (float) UnitConversion.ConvertToMKSUnit(
                                                limitSegment.Y2,
                                                TerminatorType.FARADS,
                                                currentWeight);
            }

            return limitSegment;
        }


        /// <summary>
        /// Does not override the base method and applies no unit conversion, so the Y values are
        /// stored exactly as passed. This is the path used when segments are recalled from a file.
        /// </summary>
        protected LimitSegment CreateLimitSegment(double x1, float y1, double x2, float y2, 
            MTEnum.LimitTestType testType, float circleRadius)
        {
            LimitSegment limitSegment = base.CreateLimitSegment();
            limitSegment.SetX1(x1);
            limitSegment.SetX2(x2);
            limitSegment.SetY1(y1);
            limitSegment.SetY2(y2);
            limitSegment.SetTestType(testType);
            limitSegment.CircleRadius = circleRadius;

            return limitSegment;
        }

        protected override ILimitSegment AddSegmentImp()
        {
            LimitSegment limitSegment = null;

            try
            {
                limitSegment = CreateLimitSegment();

                // With 50 segments already in the list, the new segment is still created and
                // returned, but it is never added. No reindex, activation, update or event
                // follows, so the caller gets no sign that it was dropped.
                if (LimitSegments.Count >= 50)
                {
                    return limitSegment;
                }
                LimitSegments.Add(limitSegment);
                // Reindexing must follow the Add so that the new segment has an index before it is
                // made active. UpdateLimits runs after activation, and the event fires last, so
                // listeners are told only once the limit data has been recomputed.
                ResortSegmentIndex();
                SetActiveSegment(limitSegment);
                UpdateLimits();                
                FireLimitSegmentUpdateAllEvent(limitSegment);                
            }
            catch (Exception ex)
            {
                throw ex;
            } 

            return limitSegment;
        }

        internal BasicLimitController(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {}

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        public override void OnDeserialization(object sender)
        {
            base.OnDeserialization(sender);
        }

        /// <summary>
        /// Follows the same sequence and the same 50-segment cap as the parameterless version, but
        /// builds the segment from the explicit coordinates.
        /// </summary>
        protected ILimitSegment AddSegmentImp(double x1, float y1, double x2, float y2,
            MTEnum.LimitTestType testType, float radius)
        {
            LimitSegment limitSegment = null;

            try
            {
                limitSegment = CreateLimitSegment(x1, y1, x2, y2, testType, radius);
                if (LimitSegments.Count >= 50)
                {
                    return limitSegment;
                }
                LimitSegments.Add(limitSegment);
                ResortSegmentIndex();
                SetActiveSegment(limitSegment);
                UpdateLimits();                
                FireLimitSegmentUpdateAllEvent(limitSegment);                
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return limitSegment;
        }

        /// <summary>
        /// DualTraceLimitController.RecallLimit reaches this once for every item it loads from a
        /// file.
        /// </summary>
        public override ILimitSegment AddLimitSegment(double x1, float y1, 
            double x2, float y2, MTEnum.LimitTestType testType, float radius)
        {
            return AddSegmentImp(x1, y1, x2, y2, testType, radius);
        }
    }
}
