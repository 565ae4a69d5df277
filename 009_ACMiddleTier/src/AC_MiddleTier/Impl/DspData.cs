/*
 * Holds per-channel sweep data for the DSP layer. TracePoint records one measurement point:
 * complex values a1 to a4 and b1 to b4 as NMath FloatComplex, two dc readings, a y value, a
 * direction and a gain bitmap. ChannelData keeps one List<TracePoint> for each port from Port1 to
 * Port4 and keeps every list at NumPoints entries. To do that, Init checks the count, builds the
 * dictionary once, then grows or trims all lists by the difference measured on Port1.
 * DSPParamsList holds one DspParam settings bag per port, reached by the port enum. Only NumPoints
 * takes a lock, on the ChannelData instance, while the other properties hand out the live
 * collections.
 */
using System;
using System.Collections.Generic;
using RalleRa;
using AC_MiddleTier.Impl.HardwareAbstraction;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    #region Class TracePoint
    [Serializable]
    internal partial class TracePoint
    {
        /// <summary>
        /// Fills all eight complex fields with new FloatComplex values; ChannelData uses this form
        /// for every point it adds.
        /// </summary>
        public TracePoint()
        {
            a1 = new FloatComplex();
            a2 = new FloatComplex();
            b1 = new FloatComplex();
            b2 = new FloatComplex();
            b3 = new FloatComplex();
            b4 = new FloatComplex();
            a3 = new FloatComplex();
            a4 = new FloatComplex();
        }
        /// <summary>
        /// Two-port form: each CMPLX part is cast to float, and only a1, a2, b1, b2 and the two dc
        /// readings are set here, while a3, a4, b3 and b4 are not touched.
        /// </summary>
        public TracePoint(DspConst.CMPLX a1,DspConst.CMPLX a2,DspConst.CMPLX b1,DspConst.CMPLX b2,float dc1,float dc2)
        {
            this.a1 = new FloatComplex((float)a1.real, (float)a1.imag);  
            this.a2 = new FloatComplex((float)a2.real, (float)a2.imag);  
            this.b1 = new FloatComplex((float)b1.real, (float)b1.imag);  
            this.b2 = new FloatComplex((float)b2.real, (float)b2.imag);
            this.dc1 = dc1;  
            this.dc2 = dc2;
        }
        /// <summary>
        /// Four-port form: the same float conversion, applied to all eight complex values.
        /// </summary>
        public TracePoint(DspConst.CMPLX a1, DspConst.CMPLX a2, DspConst.CMPLX a3, DspConst.CMPLX a4,DspConst.CMPLX b1, DspConst.CMPLX b2, DspConst.CMPLX b3, DspConst.CMPLX b4, float dc1, float dc2)
        {
            this.a1 = new FloatComplex((float)a1.real, (float)a1.imag);
            this.a2 = new FloatComplex((float)a2.real, (float)a2.imag);
            this.b1 = new FloatComplex((float)b1.real, (float)b1.imag);
            this.b2 = new FloatComplex((float)b2.real, (float)b2.imag);
            this.a3 = new FloatComplex((float)a3.real, (float)a3.imag);
            this.a4 = new FloatComplex((float)a4.real, (float)a4.imag);
            this.b3 = new FloatComplex((float)b3.real, (float)b3.imag);
            this.b4 = new FloatComplex((float)b4.real, (float)b4.imag);
            this.dc1 = dc1;
            this.dc2 = dc2;
        }

        #region public fields  
        public float dc1;
        public float dc2;
        public float yValue;
        
        public ushort measurementDirection;
        public ushort gainSettingBitmap;
        #endregion
    }
    #endregion

    #region Class TracePoint4Port
    /// <summary>
    /// This constructor names no base constructor, so TracePoint() runs first and fills all eight
    /// fields, and the body then overwrites them with the converted values.
    /// </summary>
    internal class TracePoint4Port : TracePoint
    {
        public TracePoint4Port(DspConst.CMPLX a1, DspConst.CMPLX a2, DspConst.CMPLX a3, DspConst.CMPLX a4, DspConst.CMPLX b1, DspConst.CMPLX b2, DspConst.CMPLX b3, DspConst.CMPLX b4, float dc1, float dc2)
        {
            this.a1 = new FloatComplex((float)a1.real, (float)a1.imag);
            this.a2 = new FloatComplex((float)a2.real, (float)a2.imag);
            this.b1 = new FloatComplex((float)b1.real, (float)b1.imag);
            this.b2 = new FloatComplex((float)b2.real, (float)b2.imag);
            this.a3 = new FloatComplex((float)a3.real, (float)a3.imag);
            this.a4 = new FloatComplex((float)a4.real, (float)a4.imag);
            this.b3 = new FloatComplex((float)b3.real, (float)b3.imag);
            this.b4 = new FloatComplex((float)b4.real, (float)b4.imag);
            this.dc1 = dc1;
            this.dc2 = dc2;
        }
    }
    #endregion

    #region Class DspParam
    /// <summary>
    /// Settings bag for one port; each property reads or writes its backing field with no checks.
    /// </summary>
    [Serializable]
    internal class DspParam
    {
        #region Properties  
        public uint TraceStartIndex
        {
            get { return traceStartIndex; }
            set { traceStartIndex = value;}
        }	

        public uint TraceStopIndex
        {
            get { return traceStopIndex; }
            set { traceStopIndex = value; }
        }

        public uint DspSweepCount
        {
            get { return dspSweepCount; }
            set { dspSweepCount = value; }
        }

        public bool SynchronizeDisplay
        {
            get { return synchronizeDisplay; }
            set { synchronizeDisplay = value; }
        }

        public uint MtSweepCount
        {
            get { return mtSweepCount; }
            set { mtSweepCount = value; }
        }

        public DspConst.MEAS_PARAM MeasTranslationParam
        {
            get { return measTranslationParam; }
            set { measTranslationParam = value; }
        }

        public uint PwrSwp_FreqIndex
        {
            get { return pwrSwp_FreqIndex; }
            set { pwrSwp_FreqIndex = value; }
        }

        public int PointCount
        {
            get { return pointCount; }
            set { pointCount = value; }
        }

        public DspConst.DC_TYPE DCParam
        {
            get { return dcParam; }
            set { dcParam = value; }
        }
        #endregion

        #region private fields  
        private uint traceStartIndex;
        private uint traceStopIndex;
        private uint dspSweepCount;
        private bool synchronizeDisplay;
        private uint mtSweepCount;
        DspConst.MEAS_PARAM measTranslationParam;
        private uint pwrSwp_FreqIndex;
        private int pointCount;
        private DspConst.DC_TYPE dcParam;
        #endregion
    }
    #endregion

    #region Class DSPParamsList
    [Serializable]
    internal class DSPParamsList
    {
        #region constructors  
        /// <summary>
        /// Creates numPorts fresh DspParam entries, one per port; 0 gives an empty list, and a
        /// negative count makes the List constructor throw ArgumentOutOfRangeException.
        /// </summary>
        public DSPParamsList(int numPorts)
        { 
            dspParams = new List<DspParam>(numPorts);

            for(int i=0; i<numPorts; i++)
            {  
                DspParam p = new DspParam();
                dspParams.Add(p);
            }

        }
        #endregion

        #region private fields  
        private List<DspParam> dspParams;
        #endregion

        #region Properties  
        internal List<DspParam> DspParams
        {
            get { return dspParams; }
            set { dspParams = value; }
        }

        /// <summary>
        /// The port enum's integer value is used directly as the list index, so a port whose value
        /// is not below the count given to the constructor throws ArgumentOutOfRangeException.
        /// </summary>
        internal DspParam this[MTEnum.PortNumberEnum key]
        {  	   
            get { return DspParams[(int)key]; }
            set { DspParams[(int)key] = value; }
        }
        #endregion
    }
    #endregion

    #region Class ChannelData
    [Serializable]
    internal class ChannelData
    {  	    
        #region constructors  
        /// <summary>
        /// Sizes every port list to DspInterfaceClass.DefaultDataPoints before it creates numPorts
        /// parameter entries.
        /// </summary>
        public ChannelData(int numPorts)
        {  
            Init(DspInterfaceClass.DefaultDataPoints);  
            dspParams = new DSPParamsList(numPorts);
        }

        public ChannelData(uint numPoints, int numPorts)
        {
            Init(numPoints);

            DspParams = new DSPParamsList(numPorts);
        }
        #endregion

        #region helper functions      
        /// <summary>
        /// Throws for 0 or for more than DspInterfaceClass.MaximumPoints before anything changes,
        /// so a rejected count leaves the old data intact. Example: with lists at 201, a numPoints
        /// of 401 adds 200 points per port, 101 removes the last 100, and 201 changes nothing.
        /// </summary>
        private void Init(uint numPoints)
        {
            if (numPoints == 0 || numPoints > DspInterfaceClass.MaximumPoints)
                throw new ArgumentOutOfRangeException("Number of data point out of range");

            this.numPoints = numPoints;
            CreateTracePoints();

            if (numPoints > tracePoints[MTEnum.PortNumberEnum.Port1].Count)
                AddTracePoints(numPoints);

            if (numPoints < tracePoints[MTEnum.PortNumberEnum.Port1].Count)
                ReduceTracePoints(numPoints);
        }
        
        /// <summary>
        /// The body runs only on the first call, so later resizes reuse the existing lists. The
        /// loop steps the enum by one from Port1 to Port4, so every enum value in that span gets a
        /// list.
        /// </summary>
        private void CreateTracePoints()
        {
            if (tracePoints == null)
            {
                tracePoints = new Dictionary<MTEnum.PortNumberEnum, List<TracePoint>>(
                    Enum.GetValues(typeof(MTEnum.PortNumberEnum)).Length);
                for (MTEnum.PortNumberEnum channel = MTEnum.PortNumberEnum.Port1;
                        channel <= MTEnum.PortNumberEnum.Port4; channel++)
                {
                    // Each list starts with capacity for 201 points and grows past it as needed.
                    tracePoints[channel] = new List<TracePoint>(201);
                }
            }
        }
        
        /// <summary>
        /// The shortfall is measured on Port1 and the same number of points is added to each port,
        /// so all four lists are taken to have Port1's length.
        /// </summary>
        private void AddTracePoints(uint numPoints)
        {
            int pointToAdd = (int)numPoints - tracePoints[MTEnum.PortNumberEnum.Port1].Count;
            for (MTEnum.PortNumberEnum channel = MTEnum.PortNumberEnum.Port1;
                channel <= MTEnum.PortNumberEnum.Port4; channel++)
            {
                for (int i = 0; i < pointToAdd; i++)
                    tracePoints[channel].Add(new TracePoint());
            }
        }
        
        /// <summary>
        /// The surplus is measured on Port1, and the same tail range is cut from each port.
        /// </summary>
        private void ReduceTracePoints(uint numPoints)
        {
            int size = tracePoints[MTEnum.PortNumberEnum.Port1].Count - (int)numPoints;
            int index = (int)numPoints;

            for (MTEnum.PortNumberEnum channel = MTEnum.PortNumberEnum.Port1;
                        channel <= MTEnum.PortNumberEnum.Port4; channel++)
            {
                // RemoveRange starts at numPoints, so exactly numPoints points stay.
                // Example: 401 reduced to 201 leaves 201 points.
                tracePoints[channel].RemoveRange(index, size);
                // List.TrimExcess leaves capacity alone when the list is at least 90% full, so
                // Capacity is then set to Count to shrink it exactly. Both steps run only when
                // HelperFunctions.CallTrimExcess returns true.
                if (HelperFunctions.CallTrimExcess<TracePoint>(tracePoints[channel]))
                {
                    tracePoints[channel].TrimExcess();
                    tracePoints[channel].Capacity = tracePoints[channel].Count;
                }

            }
        }    
        #endregion

        #region private fields  
        private DSPParamsList dspParams;
        private MTEnum.PortNumberEnum refChannel;
        private Dictionary<MTEnum.PortNumberEnum, List<TracePoint>> tracePoints;
        /// <summary>
        /// Starts at the default, but every call to Init overwrites it with the checked count.
        /// </summary>
        private uint numPoints = DspInterfaceClass.DefaultDataPoints;
        /// <summary>
        /// Kept apart from numPoints: Init never changes it, so the displayed count can differ from
        /// the stored count.
        /// </summary>
        private uint displayNumPoints = DspInterfaceClass.DefaultDataPoints;
        #endregion  
      
        #region Properties  
        public DSPParamsList DspParams
        {
            get { return dspParams; }
            set { dspParams = value; }
        }
        public MTEnum.PortNumberEnum RefChannel
        {
            get { return refChannel; }
            set { refChannel = value; }
        }
        public uint NumPoints
        {
            // Getter and setter both lock on this instance, so a read never overlaps a resize.
            // When Init throws ArgumentOutOfRangeException, numPoints keeps its old value.
            get { lock (this) return numPoints; }
            set { lock (this) Init(value); }
        }
        public uint DisplayNumPoints
        {
            get { return displayNumPoints; }
            set { displayNumPoints = value; }
        }
        /// <summary>
        /// Returns the live dictionary, not a copy, and the NumPoints lock is not taken here.
        /// </summary>
        public Dictionary<MTEnum.PortNumberEnum, List<TracePoint>> TracePoints
        {
            get { return tracePoints; }
            set { tracePoints = value; }
        }
        #endregion

        /// <summary>
        /// Each port's first trace point (the sweep's point 0).
        /// </summary>
        public Dictionary<MTEnum.PortNumberEnum, TracePoint> FirstTracePoint
        {
            // Builds a new dictionary on each read and leaves out ports whose lists are empty. The
            // values are the same TracePoint objects as in the lists, so changes made through them
            // show in the stored data.
            get
            {
                Dictionary<MTEnum.PortNumberEnum, TracePoint> first = new Dictionary<MTEnum.PortNumberEnum, TracePoint>();
                foreach (KeyValuePair<MTEnum.PortNumberEnum, List<TracePoint>> port in tracePoints)
                {
                    if (port.Value.Count > 0)
                        first[port.Key] = port.Value[0];
                }
                return first;
            }
        }
    }
    #endregion
}
