/*
 * Describes a segmented sweep, bounded either by start and stop indices or by start and stop
 * frequencies, as chosen by SegSweepType. The two range constructors copy the caller's segments
 * through HelperFunctions.CloneSegmentList, which also fills in the total point count. The
 * properties afterwards read and write the fields directly, with no validation or recount. Seven
 * values round-trip through ISerializable; a failure in either direction is logged and rethrown.
 */
using System;
using AC_MiddleTier.Impl.HardwareAbstraction;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Sweep;
using System.Runtime.Serialization;    

namespace AC_MiddleTier.Impl
{
    [Serializable]
    class SegSweepSetup:IISegSweepSetup, ISerializable
    {
        SegSweepType type;
        List<IFrequencySweepSegment> segments;
        int startIndex;
        int stopIndex;
        double startFreq;
        double stopFreq;
        int totalPoints;
        bool isDiscrete;
        IIApplicationAccessPoint appAccessPoint;
        /// <summary>
        /// Only the index constructor writes isDiscrete. It is not serialized, so it reads false
        /// after deserialization.
        /// </summary>
        private bool IsDiscrete
        {
            get
            {
                return isDiscrete;
            }
            set
            {
                isDiscrete = value;
            }
        }

        /// <summary>
        /// The caller's list is copied into a new list. CloneSegmentList fills totalPoints by ref.
        /// ValleNor.KRAKATOA is always passed here, whatever appAP is.
        /// </summary>
        public SegSweepSetup(int strt, int stp, List<IFrequencySweepSegment> segs, IIApplicationAccessPoint appAP)
        {
            type = SegSweepType.INDEX;
            segments = new List<IFrequencySweepSegment>();
            startIndex = strt;
            stopIndex = stp;
            isDiscrete = false;
            appAccessPoint = appAP;
            HelperFunctions.CloneSegmentList(segs, segments, type, ref totalPoints, null, ValleNor.KRAKATOA, appAP);
            
        }
        /// <summary>
        /// The frequency form leaves startIndex, stopIndex and isDiscrete at their defaults. It
        /// does not keep appAP in appAccessPoint, although it still passes appAP to
        /// CloneSegmentList.
        /// </summary>
        public SegSweepSetup(double strt, double stp, List<IFrequencySweepSegment> segs, IIApplicationAccessPoint appAP)
        {
            type = SegSweepType.FREQ;
            segments = new List<IFrequencySweepSegment>();
            startFreq = strt;
            stopFreq = stp;
            HelperFunctions.CloneSegmentList(segs, segments, type, ref totalPoints, null, ValleNor.KRAKATOA, appAP);
        }
        /// <summary>
        /// Creates an empty setup with no segments, zero ranges and zero total points, for callers
        /// to fill through the properties.
        /// </summary>
        public SegSweepSetup(SegSweepType type)
        {
            this.type = type;
            segments = new List<IFrequencySweepSegment>();
        }
        protected SegSweepSetup(SerializationInfo info, StreamingContext context)
        {
            // Unlike the calibration classes, a read failure here is logged and rethrown, so
            // deserializing fails instead of leaving partial data. appAccessPoint and isDiscrete
            // are not among the restored values.
            try
            {
                type = (SegSweepType)info.GetValue("SegType", typeof(SegSweepType));
                segments = (List<IFrequencySweepSegment>)info.GetValue("Segments", typeof(List<IFrequencySweepSegment>));
                startFreq = info.GetDouble("StartFreq");
                stopFreq = info.GetDouble("StopFreq");
                startIndex = info.GetInt32("StartIndex");
                stopIndex = info.GetInt32("StopIndex");
                totalPoints = info.GetInt32("TotalPoints");

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of SegSweepSetup.", ex);
                throw;
            }

        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Both the index and frequency ranges are written whatever the type, so the unused
                // pair round-trips with its default values.
                info.AddValue("SegType", type);
                info.AddValue("Segments", segments);
                info.AddValue("StartFreq", startFreq);
                info.AddValue("StopFreq", stopFreq);
                info.AddValue("StartIndex", startIndex);
                info.AddValue("StopIndex", stopIndex);
                info.AddValue("TotalPoints", totalPoints);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SegSweepSetup", ex);
                throw;
            }
        }
        #region ISegSweepSetup Members

        public SegSweepType Type
        {
            get
            {
                return type;
            }
            // Changing Type does not reinterpret the ranges or recount the segments.
            set
            {
                type = value;
            }
        }
        public List<IFrequencySweepSegment> Segments 
        {
            get 
            {
                return segments;
            }
            // The setter keeps the caller's list itself, unlike the constructors, which copy it.
            // It does not update TotalNumPoints, so that must be set separately.
            set
            {
                segments = value;
            }
        }
        public int StartIndex 
        {
            get
            {
                return startIndex;
            }
            set
            {
                startIndex = value;
            }
        }
        public int StopIndex 
        {
            get
            {
                return stopIndex;
            }
            set
            {
                stopIndex = value;
            }
        }
        public double StartFreq 
        {
            get
            {
                return startFreq;
            }
            set
            {
                startFreq = value;
            }
        }
        public double StopFreq 
        {
            get
            {
                return stopFreq;
            }
            set
            {
                stopFreq = value;
            }
        }
        public int TotalNumPoints 
        {
            get
            {
                return totalPoints;
            }
            set
            {
                totalPoints = value;
            }
        }

        #endregion
    }
}
