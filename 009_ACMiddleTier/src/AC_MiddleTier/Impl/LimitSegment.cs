/*
 * Holds one limit segment: its X1/X2 and Y1/Y2 endpoints, its Max or Min test type and its on,
 * active and radius settings, with X values clamped to ranges that depend on the host controller.
 * The public property setters notify the host controller through ReportLimitSegmentChanged, while
 * the Set* methods change the value without notifying it. Assigning SegmentIndexes fixes which
 * data points the segment covers and derives StartIndex and StopIndex, each clamped to the host's
 * data range. TestLimit compares those points against a limit that runs linearly from Y1 to Y2 and
 * collects the points that fail. Serialization keeps the endpoints, flags, test type and radius,
 * but not the host controller or the point list, so HostController must be assigned before any
 * notifying setter or X getter is used.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    [Serializable()]
    class LimitSegment : AC_MiddleTierPublic.ILimitSegment, ISerializable
    {
        /// <summary>
        /// Keeps this initial value until StopIndex is assigned, usually through SegmentIndexes.
        /// </summary>
        private long stopIndex = 200;
        /// <summary>
        /// Only the SegmentIndexes setter takes this lock; the other members do not.
        /// </summary>
        protected object accessLock = new object();
        private LimitController hostController;
        private bool isOn;
        private AC_MiddleTierPublic.MTEnum.LimitTestType testType;// limit can be max or min
        private double _x1;
        private double _x2;
        private float _y1;
        private float _y2;
        private bool isActive;
        private int segmentNumber;
        private long startIndex;
        private List<AC_MiddleTierPublic.ILimitPoint> segmentIndexes;//indicate the index of datapoint involved in a limit segment
        private float circleRadius = 1;
        /// <summary>
        /// TestLimit clears this list at the start of each run and raises its capacity to at least
        /// the number of data points.
        /// </summary>
        private List<AC_MiddleTierPublic.ILimitPoint> failedSegmentIndexes = new List<AC_MiddleTierPublic.ILimitPoint>(201);

        /// <summary>
        /// Reset to true at the start of each TestLimit and set false by the first failing point,
        /// so it reflects only the latest run.
        /// </summary>
        public bool IsTestPass
        {
            get { return isTestPass; }
            set { isTestPass = value; }
        }

        private bool isTestPass = true;

        /// <summary>
        /// It records what is the indexes of failed datapoints, so that it would be easier for external applicaiton
        /// </summary>
        public List<AC_MiddleTierPublic.ILimitPoint> FailedSegmentIndexes
        {
            get { return failedSegmentIndexes; }
            set { failedSegmentIndexes = value; }
        }


        public List<AC_MiddleTierPublic.ILimitPoint> SegmentIndexes
        {
            get { return segmentIndexes; }
            set
            {
                lock (accessLock)
                {
                    segmentIndexes = value;
                    // The list must be non-empty: an empty list throws from the indexer, and a
                    // null list throws on Count. The first and last entries are used as they
                    // appear, with no sorting, and each goes through the clamping in StartIndex
                    // and StopIndex.
                    this.StartIndex = (long)segmentIndexes[0].Index;
                    this.StopIndex = (long)segmentIndexes[segmentIndexes.Count - 1].Index;
                }
            }
        }


        public LimitController HostController
        {
            get { return hostController; }
            set { hostController = value; }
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
                this.HostController.ReportLimitSegmentChanged(this);
            }
        }


        public AC_MiddleTierPublic.MTEnum.LimitTestType TestType
        {
            get { return testType; }
            set
            {
                testType = value;
                this.HostController.ReportLimitSegmentChanged(this);
            }
        }


        public double X1
        {
            // The getter clamps the stored field in place as well, so a value stored under other
            // limits (for example, before the data type or sweep type changed) is rewritten when
            // it is read.
            get
            {
                this.ValidateValue(ref _x1);
                return _x1;
            }
            set
            {
                this.ValidateValue(ref value);
                _x1 = value;
                this.HostController.ReportLimitSegmentChanged(this);
            }
        }

        /// <summary>
        /// Unlike the TestType setter, this does not notify the host controller.
        /// </summary>
        public void SetTestType(AC_MiddleTierPublic.MTEnum.LimitTestType value)
        {
            testType = value;
        }

        /// <summary>
        /// Clamps like the X1 setter, but does not notify the host controller.
        /// </summary>
        public void SetX1(double value)
        {
            this.ValidateValue(ref value);
            _x1 = value;
        }

        public double X2
        {
            get
            {
                this.ValidateValue(ref _x2);
                return _x2;
            }
            set
            {
                this.ValidateValue(ref value);
                _x2 = value;
                this.HostController.ReportLimitSegmentChanged(this);
            }
        }

        public void SetX2(double value)
        {
            this.ValidateValue(ref value);
            _x2 = value;
        }

        public float Y1
        {
            get { return _y1; }
            set
            {
                _y1 = value;
                this.HostController.ReportLimitSegmentChanged(this);
            }
        }

        public void SetY1(float value)
        {
            _y1 = value;
        }

        public float Y2
        {
            get { return _y2; }
            set
            {
                _y2 = value;
                this.HostController.ReportLimitSegmentChanged(this);
            }
        }

        public void SetY2(float value)
        {
            _y2 = value;
        }

        /// <summary>
        /// Unlike the other settings, changing this flag never notifies the host controller.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            set
            {
                isActive = value;
            }
        }

        public void SetActive(bool value)
        {
            isActive = value;
        }

        public float CircleRadius
        {
            get { return circleRadius; }
            set
            {
                circleRadius = value;
                this.HostController.ReportLimitSegmentChanged(this);
            }
        }

        protected int LastDataPointIndex
        {
            get
            {
                // With no data points this is -1.
                int number = this.HostController.NumberOfDataPoint - 1;

                return number;
            }
        }

        protected int FirstDataPointIndex
        {
            get
            {
                int firstNumber = 0;

                return firstNumber;
            }
        }


        public long StartIndex
        {
            get { return startIndex; }
            set
            {
                // The lower bound is checked first. For example, with 201 points
                // LastDataPointIndex is 200, so 250 becomes 200 and -5 becomes 0. With no points,
                // any positive value becomes -1.
                if (value <= 0)
                {
                    this.startIndex = 0;
                    return;
                }

                if (value > this.LastDataPointIndex)
                {
                    this.startIndex = this.LastDataPointIndex;
                    return;
                }

                this.startIndex = value;
            }
        }

        public long StopIndex
        {
            get { return stopIndex; }
            // Clamped in the same way as StartIndex, to 0 through LastDataPointIndex.
            set
            {
                if (value <= 0)
                {
                    this.stopIndex = 0;
                    return;
                }

                if (value > this.LastDataPointIndex)
                {
                    this.stopIndex = this.LastDataPointIndex;
                    return;
                }

                this.stopIndex = value;
            }
        }

        protected AC_MiddleTierPublic.MTEnum.PortNumberEnum GetParentTraceDrivingPort()
        {
            AC_MiddleTierPublic.MTEnum.PortNumberEnum portNumber;
            // Throws InvalidCastException if the host trace's Response does not implement
            // IResponseSetting.
            portNumber = ((AC_MiddleTierPublic.IResponseSetting)this.hostController.HostTrace.Response).DrivingPort;

            return portNumber;
        }

        protected AC_MiddleTierPublic.IPowerSweepPortPower GetAppropriatePowerSweepPort
        {
            get
            {
                AC_MiddleTierPublic.MTEnum.PortNumberEnum portParent = this.GetParentTraceDrivingPort();
                AC_MiddleTierPublic.IPowerSweepPortPower appropriatePowerSweepPort;
                // Looks up the power-sweep entry for the port that drives the parent trace.
                appropriatePowerSweepPort = this.hostController.ChannelComponent.PowerSweepPortPowerCollection[portParent];
                return appropriatePowerSweepPort;
            }
        }
        #region Constructor, deserializer and serialize trwo classes
        //construct a default limit line from Limit controller
        internal LimitSegment(LimitController hostController)
            : this()
        {
            // The chained parameterless constructor sets the defaults first, and then the host is
            // attached.
            this.hostController = hostController;
        }

        //construct a default limit high-pass from Limit controller
        internal LimitSegment()
        {
            // Default segment: a flat Max limit at 9.8 from X 0 to 200, switched on. isActive
            // stays false.
            this._x1 = 0;
            this._x2 = 200;
            this._y1 = 9.8f;
            this._y2 = 9.8f;
            this.testType = AC_MiddleTierPublic.MTEnum.LimitTestType.Max;
            this.circleRadius = 1;
            this.isOn = true;
        }
        #endregion

        #region Value validation
        /// <summary>
        /// Clamps a value in place. Time data is limited to ±999.999 and Distance data to ±3e11.
        /// Other data types use the host's active sweep type: frequency-style sweeps use the source
        /// frequency limits, FrequencyOffsetSweep uses the source power limits, and any other sweep
        /// type leaves the value unchanged. For example, with Time data, 1500 becomes 999.999. The
        /// cast throws if the host is not a LimitControllerImp.
        /// </summary>
        private void ValidateValue(ref double dValue)
        {
            bool isTimeOrDistance = false;
            switch (((LimitControllerImp)this.HostController).LimitTestDataType)
            {

                case LimitController.LimitTestDataTypeEnum.Time:
                    if (dValue < -999.999) dValue = -999.999;
                    if (dValue > 999.999) dValue = 999.999;
                    isTimeOrDistance = true;
                    break;
                case LimitController.LimitTestDataTypeEnum.Distance:
                    if (dValue < -300000000000) dValue = -300000000000;
                    if (dValue > 300000000000) dValue = 300000000000;
                    isTimeOrDistance = true;
                    break;
                default:
                    double minValue = 0;
                    double maxValue = 0;
                    switch (this.hostController.ChannelComponent.ApplicationConfiguration.ActiveSweepType)
                    {
                        case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearSweep:
                        case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.PowerSweep:
                        case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.CwTimeArb:
                        case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.BistaticCw:
                        case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.BistaticRaster:

                            minValue = this.hostController.ChannelComponent.SysControl.Configuration.LowSrcFreqFudge;
                            maxValue = this.hostController.ChannelComponent.SysControl.Configuration.HighSrcFreqFudge;
                            // The minimum is applied before the maximum, so if minValue were above
                            // maxValue the result would be maxValue.
                            if (dValue < minValue) { dValue = minValue; }
                            if (dValue > maxValue) { dValue = maxValue; }
                            break;
                        case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.FrequencyOffsetSweep:
                            minValue = this.hostController.ChannelComponent.SysControl.Configuration.MinSrcPower;
                            maxValue = this.hostController.ChannelComponent.SysControl.Configuration.MaxSrcPower;
                            if (dValue < minValue) { dValue = minValue; }
                            if (dValue > maxValue) { dValue = maxValue; }
                            break;
                        default:
                            break;
                    }

                    break;
            }
        }

        #endregion

        #region TestLimit
        /// <summary>
        /// Returns whether every point in SegmentIndexes meets the limit. On a failing point, the
        /// shared LimitPoint object is changed in place: its ValueY is overwritten with the
        /// measured value. Each entry is cast to LimitPoint, so any other ILimitPoint
        /// implementation throws InvalidCastException.
        /// </summary>
        public bool TestLimit(AC_MiddleTierPublic.IFinalData finalData)
        {
            lock (this.FailedSegmentIndexes)
            {
                // Capacity only grows here; a shorter trace keeps the larger buffer.
                if (FailedSegmentIndexes.Capacity < finalData.NumPoints) FailedSegmentIndexes.Capacity = finalData.NumPoints;
                this.FailedSegmentIndexes.Clear();
                this.IsTestPass = true;
            }

            // The limit moves linearly from Y1 at the first point to Y2 at the last. For example,
            // with Y1 0, Y2 10 and 5 points, the limits are 0, 2.5, 5, 7.5, 10. An empty
            // SegmentIndexes skips the loop, and the segment passes.
            float increment = (Y2 - Y1) / (float)(SegmentIndexes.Count - 1); //get a slope
            float limitValue = Y1;
            foreach (LimitPoint point in SegmentIndexes)
            {
                // point.Index must be a valid position in RealValues, or the indexer throws.
                float measuredValue = finalData.RealValues[point.Index];
                switch (this.TestType)
                {
                    case AC_MiddleTierPublic.MTEnum.LimitTestType.Max:
                        // The comparison is strict, so a value equal to the limit passes.
                        if (measuredValue > limitValue)
                        {
                            this.IsTestPass = false;
                            point.ValueY = (float)measuredValue;
                            FailedSegmentIndexes.Add(point);
                        }
                        break;
                    case AC_MiddleTierPublic.MTEnum.LimitTestType.Min:
                        if (measuredValue < limitValue)
                        {
                            this.IsTestPass = false;
                            point.ValueY = (float)measuredValue;
                            FailedSegmentIndexes.Add(point);
                        }
                        break;
                    default:
                        break;
                }
                // The limit is built by repeated float addition, so the final limit can differ
                // slightly from Y2 through rounding.
                limitValue += increment;
            }

            return IsTestPass;
        }
        #endregion

        #region Serializer and Deserializer: interface ISerializable
        /// <summary>
        /// Restores only the endpoint and flag fields. hostController and segmentIndexes stay null,
        /// and stopIndex and circleRadius start from their field initializers until they are
        /// overwritten. Key names are case-sensitive and must match those written by GetObjectData,
        /// including the lower-case "stopX".
        /// </summary>
        protected LimitSegment(SerializationInfo info, StreamingContext context)
        {
            try
            {
                _x1 = info.GetDouble("StartX");
                _y1 = info.GetSingle("StartY");
                _x2 = info.GetDouble("stopX");
                _y2 = info.GetSingle("StopY");
                this.isActive = info.GetBoolean("IsActive");
                this.testType = (AC_MiddleTierPublic.MTEnum.LimitTestType)info.GetValue("TestType", typeof(AC_MiddleTierPublic.MTEnum.LimitTestType));
                this.isOn = info.GetBoolean("IsOn");
                this.circleRadius = info.GetSingle("CircleRadius");
            }
            catch
            {
                // Rethrows unchanged, so a missing key surfaces as the SerializationException
                // raised by the SerializationInfo getter.
                throw;
            }
        }

        /// <summary>
        /// Writes the same keys that the deserializing constructor reads. StartIndex, StopIndex and
        /// the point lists are not saved.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("StartX", _x1);
            info.AddValue("StartY", _y1);
            double x = _x2;
            info.AddValue("stopX", x);
            info.AddValue("StopY", _y2);
            info.AddValue("IsActive", this.isActive);
            info.AddValue("TestType", this.testType);
            info.AddValue("IsOn", this.isOn);
            info.AddValue("CircleRadius", this.circleRadius);
        }

        #endregion
    }
}
