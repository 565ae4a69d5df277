namespace AC_MiddleTier.Impl
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using AC_MiddleTier.Impl.ActionClass;
    using AC_MiddleTierPublic;
    using static AC_MiddleTierPublic.MTEnum;
    using CenterSpace.NMath.Core;

    /// <summary>
    /// Defines a Trace's Limit Controller within Channel Component.  This class is
    /// inherited by specific implementations.
    /// </summary>
    [Serializable()]
    internal class LimitControllerImp : LimitController
    {

        #region Private Fields
        /// <summary>
        /// This is the collection of limit segements.
        /// </summary>
        private LimitCollection limitCollectioin;

        /// <summary>
        /// This is a flag to indicate limit line needs to be updated.
        /// </summary>
        private bool updatePending = true;

        /// <summary>
        /// This is a flag to indicate limit report on
        /// </summary>
        public bool reportOn = true;

        /// <summary>
        /// The component the specific limit controller serving for
        /// </summary>
        private IIApplicationAccessPoint channelComponent;

        /// <summary>
        /// The current application belongs to this limit controller
        /// </summary>
        private ApplicationBase currentApp;

        /// <summary>
        /// GraphType
        /// </summary>
        private GraphTypeEnum graphType;

        /// <summary>
        /// Limit test data type. It can be frequency CW Frequency, Frequency Offset, Time of Distance
        /// </summary>
        private LimitController.LimitTestDataTypeEnum limitTestDataType;

        /// <summary>
        /// The serialization info from deserialization
        /// </summary>
        private SerializationInfo dsInfo;

        /// <summary>
        /// The trace this controller tests (HostTrace).
        /// </summary>
        private Trace hostTrace;
        #endregion Private Fields

        #region ctor 
        /// <summary>
        /// parameterless ctor used for deserialization
        /// </summary>
        internal LimitControllerImp()
            : base()
        {
            updatePending = true;
            reportOn = true;
        }

        /// <summary>
        /// Setup an instance of limit controller
        /// </summary>
        /// <param name="hostTrace">The host trace containing limit controller</param>
        internal LimitControllerImp(Trace hostTrace, IIApplicationAccessPoint channelComponent)
            : base()
        {
            updatePending = true;
            reportOn = true;
            HostTrace = hostTrace;
            ChannelComponent = channelComponent;
        }
        #endregion ctor
        #region Private or Protected Properties

        /// <summary>
        /// Limit Test DataType which can be frequency,time,distance,power or cw mode
        /// </summary>
        internal LimitController.LimitTestDataTypeEnum LimitTestDataType
        {
            get
            {
                LimitTestDataType = GetLimitTestDataType();
                return limitTestDataType;
            }
            set
            {
                limitTestDataType = value;
            }
        }

        /// <summary>
        /// This controller's hosting trace.
        /// </summary>
        public override ITrace HostTrace
        {
            get
            {
                System.Diagnostics.Trace.Assert(hostTrace != null);
                return hostTrace;
            }

            set
            {
                hostTrace =(Trace) value;
            }
        }

        /// <summary>
        /// Gets the limit's current application
        /// </summary>
        internal ApplicationBase CurrentApp
        {
            get
            {
                return currentApp;
            }

            set
            {
                currentApp = value;
            }
        }

        /// <summary>
        /// Gets the active channel's freqency indexs
        /// </summary>
        protected List<Int32> FrequencyIndexes
        {
            get
            {
                return ChannelComponent.FrequencyIndexes;
            }
        }

        /// <summary>
        /// get the parent limit controller
        /// </summary>
        protected ChannelLimitController ChannelLimitController
        {
            get
            {
                return ChannelComponent.ChannelLimitController as ChannelLimitController;
            }
        }

        /// <summary>
        /// The list of limit segments that this controller maintains
        /// </summary>
        protected List<ILimitSegment> LimitSegments
        {
            get
            {
                return this.limitCollectioin.LimitSegments;
            }
            set
            {
                this.limitCollectioin.LimitSegments = value;
            }
        }

        /// <summary>
        /// Channel Component     
        /// </summary> 
        public override IIApplicationAccessPoint ChannelComponent
        {
            set
            {
                channelComponent = value;
                if (SysCtrl.ChannelCollection != null)
                {

                    Channel channel = (Channel)SysCtrl.ChannelCollection[channelComponent.ChanNum];
                }

            }
            get
            {
                return channelComponent;
            }
        }

        /// <summary>
        /// pointer to the SysControl
        /// </summary>
        private ISystemControl SysCtrl
        {
            get
            {
                return ChannelComponent.SysControl;
            }
        }

        /// <summary>
        /// Reports on
        /// </summary>
        protected void ReportOn()
        {
            reportOn = true;
        }

        /// <summary>
        /// Reports off
        /// </summary>
        protected void ReportOff()
        {
            reportOn = false;
        }

        /// <summary>
        /// Gets the active channel's freqency list
        /// </summary>
        protected List<double> FrequencyList
        {
            get
            {
                return ChannelComponent.FrequencyList;
            }
        }

        /// <summary>
        /// build limit lines and return upper part of the limit line
        /// It include an upper line and an upper circle 
        /// </summary>
        /// <returns></returns>
        protected LimitHelper GetUpperLimitHelper()
        {
            return new UpperLimitHelper();
        }


        /// <summary>
        /// build limit lines and return lowwer limit points of limit line
        /// it include a lower line and a lower circle 
        /// </summary>
        /// <returns></returns>
        protected LimitHelper GetLowerLimitHelper()
        {
            return new LowerLimitHelper();
        }


        /// <summary>
        /// get the index of the current active limit segment, although it is the actually segment number
        /// </summary>
        /// <param name="index">The active segment number</param>
        /// <returns>True if succeed, false if no segment is active</returns>
        protected internal override bool GetActiveSegment(ref int index)
        {
            LimitSegment SelectedSegment = null;
            if (GetActiveSegment(out SelectedSegment) == false)
            {
                return false;
            }

            index = SelectedSegment.SegmentNumber;
            return true;
        }

        /// <summary>
        /// get or set the segemnt active number
        /// </summary>
        /// <value>
        /// active segment number
        /// </value>
        public override int ActiveLimitSegmentNum
        {
            get
            {
                int index = 0;

                if (GetActiveSegment(ref index) == false)
                {
                    return 0;
                }

                return index;
            }
            set
            {
                SetActiveSegment(value);
            }
        }

        private void channel_FinalDataEndOfSweepEvent(object sender, ThreeParamEventArgs<ChannelEnum> e)
        {
        }

        /// <summary>
        /// get the active (selected) segment
        /// </summary>
        /// <param name="seg">The active segment</param>
        /// <returns>return <c>true</c> if get active segment successfully,  return <c>false</c> otherwise</returns>
        protected bool GetActiveSegment(out LimitSegment seg)
        {
            bool bret = false;
            seg = null;

            if (limitCollectioin.LimitSegments.Count == 0)
            {
                return bret;
            }

            int i = 0;
            foreach (ILimitSegment segment in limitCollectioin)
            {
                if (segment.IsActive)
                {
                    seg = segment as LimitSegment;
                    bret = true;
                    break;
                }

                i++;
            }

            return bret;
        }

        /// <summary>
        /// set active limit segement
        /// </summary>
        /// <param name="seg">The active segment</param>
        protected void SetActiveSegment(LimitSegment seg)
        {
            ClearAllSegmentActiveState();

            seg.SetActive(true);
        }

        /// <summary>
        /// set the active limit segment
        /// </summary>
        /// <param name="index">The index of active segment numer</param>
        public override void SetActiveSegment(int index)
        {
            if (LimitSegments.Count == 0)
            {
                throw new Exception("No segment in segement collection to be set active");
            }

            if (index > LimitSegments.Count - 1)
            {
                index = LimitSegments.Count - 1;
            }

            LimitSegment seg = LimitSegments[index] as LimitSegment;

            SetActiveSegment(seg);
        }

        /// <summary>
        /// clear all segment's active state flag
        /// </summary>
        private void ClearAllSegmentActiveState()
        {
            foreach (LimitSegment segment in LimitSegments)
            {
                segment.SetActive(false);
            }

            UpdateLimits();
            FireLimitSegmentUpdatedEvent(new LimitSegment());
        }
        #endregion Private or Protected Properties
                      
        /// <summary>
        /// Re-sorts the segment index after something like a delete.
        /// </summary>
        protected void ResortSegmentIndex()
        {
            int i = 0;
            foreach (LimitSegment segment in limitCollectioin)
            {
                segment.SegmentNumber = i++;
            }
        }

        /// <summary>
        /// Creates the limit segment.
        /// </summary>
        /// <returns>return a limit segment</returns>
        protected virtual LimitSegment CreateLimitSegment()
        {
            LimitSegment seg = new LimitSegment(this);

            return seg;
        }

        #region Public Properties and Methods
        /// <summary>
        /// Clears all limit test segments.
        /// </summary>
        public override void ClearAll()
        {
            LimitSegments.Clear();

            UpdateLimits();
            FireLimitSegmentUpdateAllEvent(new LimitSegment());
        }

        /// <summary>
        /// The get count of active Limit Segments.
        /// </summary>
        /// <value>
        /// The totoal number of limit segment 
        /// </value>
        public override int Count
        {
            get
            {
                return LimitSegments.Count;
            }
        }

        /// <summary>
        /// Deletes the last limit test segment.
        /// </summary>
        /// <returns></returns>
        public override void DeleteLimitSegment()
        {
            ILimitSegment deletedSegment = deleteLimitSegment();

            UpdateLimits();
            FireLimitSegmentUpdateAllEvent(deletedSegment);
        }

        /// <summary>
        /// deletes the limit segment.
        /// </summary>
        /// <returns></returns>
        private ILimitSegment deleteLimitSegment()
        {
            ILimitSegment seg = null;

            if (LimitSegments.Count > 0)
            {
                seg = LimitSegments[LimitSegments.Count - 1];
                LimitSegments.RemoveAt(LimitSegments.Count - 1);
                ResortSegmentIndex();
                if (LimitSegments.Count > 0)
                {
                    SetActiveSegment(LimitSegments.Count - 1);
                }
            }

            return seg;
        }

        /// <summary>
        /// Deletes the limit test segment at the specified index.
        /// </summary>
        /// <param name="segNum">The zero-based index of the item to remove. The index is an
        /// item's ordinal position in the collection.</param>
        /// <returns>segment</returns>
        public override void DeleteLimitSegmentAt(int segNum)
        {
            if (LimitSegments.Count > 0)
            {
                if (segNum > LimitSegments.Count - 1)
                {
                    throw new Exception("segment number out of range ");
                }

                bool IsActive = LimitSegments[segNum].IsActive;
                LimitSegments.RemoveAt(segNum);
                ResortSegmentIndex();
                if (IsActive && LimitSegments.Count > 0)
                {
                    int i = Math.Min(segNum, LimitSegments.Count - 1);
                    SetActiveSegment(i);
                }
            }

            UpdateLimits();
            FireLimitSegmentUpdateAllEvent(new LimitSegment());     // Fire Limit Segment Delete Event
        }

        /// <summary>
        /// Deletes the limit test segment at the specified index.
        /// </summary>
        /// <param name="segNum">index of the deleted item </param>
        /// <param name="numSeg">The number of items to remove starting at index.</param>
        public override void DeleteLimitSegmentAt(int segNum, int numSeg)
        {
            if (LimitSegments.Count > 0)
            {
                bool IsActive = LimitSegments[segNum].IsActive;
                for (int i = 0; i < numSeg; i++)
                {
                    DeleteSingleSegment(segNum);
                }

                if (IsActive && LimitSegments.Count > 0)
                {
                    SetActiveSegment(segNum);
                }
            }

            UpdateLimits();
            FireLimitSegmentUpdateAllEvent(new LimitSegment());  //  Fire Limit Segment Delete Event
        }

        /// <summary>
        /// Deletes the limit test segment at the specified index.
        /// </summary>
        /// <param name="segNum">The zero-based index of the item to remove.
        /// The index is an item's ordinal position in the collection.</param>
        /// <returns></returns>
        private void DeleteSingleSegment(int segNum)
        {
            if (segNum > LimitSegments.Count - 1)
            {
                return;
            }

            if (LimitSegments.Count == 0)
            {
                return;
            }

            if (segNum >= LimitSegments.Count)
            {
                return;
            }

            LimitSegments.RemoveAt(segNum);
            ResortSegmentIndex();
        }

        /// <summary>
        /// Gets or sets the limit collection.
        /// </summary>
        /// <value> limit collection </value>
        public override ILimitCollection LimitCollection
        {
            get { return limitCollectioin; }
            set { limitCollectioin = (LimitCollection)value; }
        }

        /// <summary>
        /// The trace this limit controller is paired with.
        /// </summary>
        /// <returns></returns>
        public override TraceEnum TraceNumer
        {
            get
            {
                return this.HostTrace.TraceNum;
            }
            set
            {
            }
        }
        #endregion

        #region new

        /// <summary>
        /// Controls whether or not the update limit call is pending or not.  Normally you don't control this explicitly.
        /// </summary>
        /// <value>
        /// <c>true</c> if [update pending]; otherwise, <c>false</c>.
        /// </value>
        private bool UpdatePending
        {
            get
            {
                return this.updatePending;
            }
            set
            {
                this.updatePending = value;
            }
        }

        /// <summary>
        /// add a limit segment at position of segNum
        /// </summary>
        /// <param name="segNum">The zero-based index at which item should be inserted.</param>
        /// <returns>limitt segment</returns>
        public override ILimitSegment AddLimitSegmentAt(int segNum)
        {
            if (segNum > LimitSegments.Count - 1)
            {
                throw new Exception("Segment number out of range ");
            }

            LimitSegment seg = CreateLimitSegment();
            LimitSegments.Insert(segNum, seg);
            ResortSegmentIndex();

            SetActiveSegment(seg);

            UpdateLimits();
            FireLimitSegmentUpdateAllEvent(seg);    //  Fire Limit Segment Add Event

            return seg;
        }

        /// <summary>
        /// add a limit segment at the selected segement number
        /// </summary>
        /// <param name="segNum">The zero-based index at which item should be inserted.</param>
        /// <param name="numSeg">insert numSeg segments</param>
        public override void AddLimitSegmentAt(int segNum, int numSeg)
        {
            if (segNum > LimitSegments.Count - 1)            //  out of range 
            {
                throw new Exception("Segment number out of range ");
            }

            for (int i = 0; i < numSeg; ++i)
            {
                AddSingleSegment(segNum);   //  add multiple segments   
            }

            UpdateLimits();
            FireLimitSegmentUpdateAllEvent(new LimitSegment());    //  Fire Limit Segment Add Event

        }

        /// <summary>
        /// Add a single limit segment at the selected segment number
        /// </summary>
        /// <param name="segNum">The zero-based index at which item should be inserted.</param>
        private void AddSingleSegment(int segNum)
        {
            if (segNum >= LimitSegments.Count)
            {
                return;
            }

            LimitSegment seg = CreateLimitSegment();
            LimitSegments.Insert(segNum, seg);
            ResortSegmentIndex();

            SetActiveSegment(seg);
        }

        #endregion

        #region Public

        /// <summary>
        /// Add a new segment
        /// </summary>
        /// <returns>The segment to be added</returns>
        protected virtual ILimitSegment AddSegmentImp()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Adds a new limit test segment to the callection of segments.
        /// </summary>
        /// <returns>limit segment</returns>
        public override ILimitSegment AddLimitSegment()
        {
            return AddSegmentImp();
        }

        /// <summary>
        /// When the limit segment is actived, report this event
        /// </summary>
        /// <param name="seg">segment will be reported</param>
        public override void ReportSegmentActive(ILimitSegment seg)
        {
            if (LimitSegments.Count > 0)
            {
                this.SetActiveSegment(seg as LimitSegment);         //  Set segment active
            }

            UpdateLimits();
        }

        /// <summary>
        /// Report the event of changing limit segment attribute
        /// </summary>
        /// <param name="seg">the reported seg is active</param>
        public override void ReportLimitSegmentChanged(ILimitSegment seg)
        {

            UpdateLimits();                                 //  Reorganize the limit boundary

            NotifySettingChange();

            SetActiveSegment(seg as LimitSegment);              //  Set limit seg active        

            FireLimitSegmentUpdatedEvent(seg);                  //  Fire Limit Segment Change event
        }

        /// <summary>
        /// notify channel the change of the limit setting
        /// </summary>
        private void NotifySettingChange()
        {
            if (currentApp == null)
            {
                currentApp = ChannelComponent.SysControl.ChannelCollection[channelComponent.ChanNum].
                    CurrentApplication as ApplicationBase;
            }

            currentApp.AppActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.LocalPassThru);
            currentApp.AppActionClass.SettingChanges();
        }

        /// <summary>
        /// Processes limits.
        /// </summary>
        /// <returns></returns>
        public override void ProcessLimit()
        {
            if (UpdatePending)
            {
                lock (LimitCollection.AccessLock)
                {
                    UpdatePending = false;
                }
            }
        }
        #endregion
        #region Serialization
        /// <summary>
        /// Initializes a new instance of the <see cref="LimitControllerImp"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected LimitControllerImp(SerializationInfo info, StreamingContext context)
        {
            try
            {
                System.Diagnostics.Trace.Assert(info != null);
                dsInfo = info;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the object data.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("LimtCollection", LimitCollection);
            info.AddValue("IsTesting", IsTesting);
        }

        /// <summary>
        /// Called when [deserialization].
        /// </summary>
        /// <param name="sender">The sender.</param>
        public override void OnDeserialization(Object sender)
        {
            if (dsInfo == null)
            {
                return;
            }

            try
            {
                limitCollectioin = (LimitCollection)dsInfo.GetValue("LimtCollection", typeof(LimitCollection));

                foreach (LimitSegment seg in this.limitCollectioin.LimitSegments)
                {
                    seg.HostController = this;
                }

                bool IsTesting = dsInfo.GetBoolean("IsTesting");
                if (IsTesting)
                {
                    limitCollectioin.TestOn();
                }
                else
                {
                    limitCollectioin.TestOff();
                }
            }
            catch (Exception)
            {
                throw;
            }

            dsInfo = null;
        }
        #endregion Serialization
        #region Hiding

        /// <summary>
        /// Hides the limit collection.
        /// </summary>
        public override void Hide()
        {
            limitCollectioin.Hide();

            FireLimitLineIsShowingChangedEvent(limitCollectioin.IsShowing);
        }

        /// <summary>
        /// returns true if the limit collection is showing (visible), otherwise false
        /// </summary>
        /// <returns><c>true</c> if this instance is showing; otherwise, <c>false</c>.</returns>
        public override bool IsShowing
        {
            get { return limitCollectioin.IsShowing; }
        }

        /// <summary>
        /// returns true if the limit test is turned on, otherwise false.  Testing does not imply showing, 
        /// they are independent flags.
        /// 
        /// </summary>
        /// <returns><c>true</c> if this instance is testing ; otherwise, <c>false</c>.</returns>
        public override bool IsTesting
        {
            get { return limitCollectioin.IsTesting; }
        }
        #endregion
        #region Limit Confiuration
        /// <summary>
        /// returns true if the limit type is distance.
        /// </summary>
        /// <returns><c>true</c> if this instance is distance axis; otherwise, <c>false</c>.</returns>
        public override bool IsDistanceAxis
        {
            get
            {
                if (LimitTestDataType == LimitTestDataTypeEnum.Distance)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets the current stop reading depending on the current active measurement
        /// </summary>
        /// <returns>current stop reading</returns>
        private double GetAppropriateStop()
        {
            double result = ChannelComponent.LinearFrequencySweep.Stop;
            switch (ChannelComponent.ApplicationConfiguration.ActiveSweepType)
            {
                case SweepTypeEnum.Linear:
                case SweepTypeEnum.CWFrequency:
                case SweepTypeEnum.Segment:
                case SweepTypeEnum.List:
                case SweepTypeEnum.SigGenCwMode:
                    result = ChannelComponent.LinearFrequencySweep.Stop;
                    switch (LimitTestDataType)
                    {
                        case LimitTestDataTypeEnum.Time:
                            result = HostTrace.TimeDomain.RangeSetup.Stop;
                            break;
                        case LimitTestDataTypeEnum.Distance:
                            result = HostTrace.TimeDomain.RangeSetup.Stop;
                            result = GetAppropriateDistancePosition(result);
                            break;
                    }
                    break;
                case SweepTypeEnum.Power:
                    result = GetAppropriatePowerSweepPort.EffStopPower;
                    break;

            }
            return result;
        }

        /// <summary>
        /// Gets the limit ending point
        /// </summary>
        /// <value>stop reading</value>
        protected double StopPoint
        {
            get
            {
                return GetAppropriateStop();
            }
        }

        /// <summary>
        ///  Gets the limit starting point
        /// </summary>
        /// <returns>The current start reading depending on the current active measurement</returns>
        private double GetAppropriateStart()
        {
            double result = ChannelComponent.LinearFrequencySweep.Start;
            switch (ChannelComponent.ApplicationConfiguration.ActiveSweepType)
            {
                case SweepTypeEnum.Linear:
                case SweepTypeEnum.CWFrequency:
                case SweepTypeEnum.Segment:
                case SweepTypeEnum.List:
                case SweepTypeEnum.SigGenCwMode:
                    result = ChannelComponent.LinearFrequencySweep.Start;
                    switch (LimitTestDataType)
                    {
                        case LimitTestDataTypeEnum.Time:
                            result = HostTrace.TimeDomain.RangeSetup.Start;
                            break;
                        case LimitTestDataTypeEnum.Distance:
                            result = HostTrace.TimeDomain.RangeSetup.Start;
                            result = GetAppropriateDistancePosition(result);
                            break;
                    }
                    break;
                case SweepTypeEnum.Power:
                    result = GetAppropriatePowerSweepPort.EffStartPower;
                    break;

            }
            return result;
        }

        /// <summary>
        /// Gets the limit starting point.
        /// </summary>
        /// <value>start reading</value>
        protected double StartPoint
        {
            get
            {
                return GetAppropriateStart();
            }
        }

        /// <summary>
        /// Gets the number of data points.
        /// </summary>
        /// <value> number of data points</value>
        public override int NumberOfDataPoint
        {
            get
            {
                int numberOfPoints = 201;
                if (LimitTestDataType == LimitTestDataTypeEnum.CwMode)
                {
                    numberOfPoints = ChannelComponent.CwMode.NumPoints;
                }
                else
                {
                    numberOfPoints = ChannelComponent.FrequencySweep.NumPoints;
                }

                if (numberOfPoints > FrequencyIndexes.Count)
                {
                    numberOfPoints = FrequencyIndexes.Count;
                }

                return numberOfPoints;
            }
        }

        /// <summary>
        /// Shows the limit collection.
        /// </summary>
        public override void Show()
        {
            limitCollectioin.Show();
            UpdateLimits();
            FireLimitLineIsShowingChangedEvent(limitCollectioin.IsShowing);
        }

        /// <summary>
        /// turns the limit test on.  
        /// </summary>
        public override void TestOn()
        {
            limitCollectioin.TestOn();
            UpdateLimits();

            FireLimitTestStateUpdateEvent(true);
            (this.ChannelComponent.ChannelLimitController as ChannelLimitController).ReportLimitTestStateChanged(this);
        }

        /// <summary>
        /// Turns the limit test off.
        /// </summary>
        public override void TestOff()
        {
            limitCollectioin.TestOff();
            FireLimitTestStateUpdateEvent(false);
            (this.ChannelComponent.ChannelLimitController as ChannelLimitController).ReportLimitTestStateChanged(this);
        }

        /// <summary>
        /// Recalls the limit collection data from disk.
        /// </summary>
        public override void RecallLimit(string path)
        {
            lock (this.LimitCollection.AccessLock)
            {

                XmlSerializer xs = new XmlSerializer(typeof(LimitSegmentList));

                TextReader tr = new StreamReader(path);

                LimitSegmentList segList = (LimitSegmentList)xs.Deserialize(tr);
                tr.Close();

                LimitSegments.Clear();
                ArrayList segementItemList = new ArrayList(segList.LimitSegement);
                foreach (LimitSegmentItem li in segementItemList)
                {
                    AddLimitSegment(li.X1, li.Y1, li.X2, li.Y2, li.TestType, li.CircleRadius);

                }

            }
        }

        /// <summary>
        /// Gets the segment indexes for drawing handled by this segment.
        /// </summary>
        /// <param name="index1">The index1.</param>
        /// <param name="index2">The index2.</param>
        /// <returns>segment indexes</returns>
        protected List<ILimitPoint> GetSegementIndexes(double index1, double index2)
        {
            List<ILimitPoint> results = null;

            try
            {
                if (LimitTestDataType == LimitTestDataTypeEnum.CwMode)
                {
                    int numDataPoints = NumberOfDataPoint;
                    results = new List<ILimitPoint>(numDataPoints);

                    for (int i = 0; i < numDataPoints; i++)
                    {
                        if (i <= index2 & i >= index1)
                        {
                            results.Add(new LimitPoint(i, (double)i, 0.0f));
                        }
                    }

                }
                else if (LimitTestDataType == LimitTestDataTypeEnum.Power)
                {
                    int numDataPoints = NumberOfDataPoint;      // Get how many data points

                    results = new List<ILimitPoint>(numDataPoints);

                    List<ILimitPoint> powerLimitPointList = new List<ILimitPoint>(numDataPoints);  // Hold limit points under power sweep mode

                    List<float> powerList = (GetAppropriatePowerSweepPort as PowerSweepPortPower).EffPowerList;   // Get power points   

                    List<double> convertedList = powerList.ConvertAll<double>(FloatToDouble);

                    int i = ActionHelper.FindClosestPositionalValue((float)index1, convertedList);

                    powerLimitPointList.Add(new LimitPoint(i, index1, 0.0f));

                    if (powerLimitPointList.Count > 0)
                    {
                        ILimitPoint point = powerLimitPointList[powerLimitPointList.Count - 1];

                        results.Add(point);
                    }

                    i = ActionHelper.FindClosestPositionalValue((float)index2, convertedList);
                    results.Add(new LimitPoint(i, index2, 0.0f));

                }
                else
                {
                    int numDataPoints = NumberOfDataPoint;
                    results = new List<ILimitPoint>(numDataPoints);

                    double position;

                    List<ILimitPoint> tmpPoints = new List<ILimitPoint>(numDataPoints);
                    if (ChannelComponent.FrequencyIndexes.Count >= numDataPoints)
                    {
                        if (ChannelComponent.FrequencyIndexes[numDataPoints - 1] == -1)
                            numDataPoints--;
                    }

                    for (int i = 0; i < numDataPoints; i++)
                    {
                        position = GetAppropriateLimitPointPosition(i);

                        if (position <= index1)
                        {
                            tmpPoints.Add(new LimitPoint(i, position, 0.0f));

                        }
                    }

                    if (tmpPoints.Count > 0)
                    {
                        ILimitPoint point = tmpPoints[tmpPoints.Count - 1];

                        results.Add(point);
                    }

                    for (int i = 0; i < numDataPoints; i++)
                    {
                        position = GetAppropriateLimitPointPosition(i);
                        if (position <= index2 & position >= index1)
                        {
                            results.Add(new LimitPoint(i, position, 0.0f));
                        }

                    }
                }

                if (results.Count <= 0)
                {

                    results.Add(new LimitPoint(0, 0.0, 0.0f));
                    results.Add(new LimitPoint(0, 0.0, 0.0f));

                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return results;
        }

        /// <summary>
        /// update all the indicates of each limit segement. These indicates are the index of the frequency or time, either can be used to find target limit spot.
        /// </summary>
        /// <param name="limitSegment">single limit segement whose indicated need to be updated</param>
        private void UpdateIndexes(LimitSegment limitSegment)
        {
            List<ILimitPoint> limitPoints = GetSegementIndexes(limitSegment.X1, limitSegment.X2);
            limitSegment.SegmentIndexes = limitPoints;
        }

        /// <summary>
        /// Calculate and updates the limit lines, radious, and class variables
        /// </summary>
        public override void UpdateLimits()
        {
            try
            {
                if (IsShowing | IsTesting)
                {
                    lock (LimitCollection.AccessLock)
                    {
                        /// update each segment
                        foreach (LimitSegment limitSegment in LimitSegments)
                        {
                            UpdateIndexes(limitSegment);
                        }

                        if (LimitSegments.Count == 0)
                        {
                            this.LimitCollection.UpperLimitLines.Clear();
                            this.LimitCollection.LowerLimitLines.Clear();

                            this.LimitCollection.UpperLimitCircleRadius = 0.0f;
                            this.LimitCollection.LowerLimitCircleRadius = 0.0f;
                        }
                        else
                        {
                            LimitHelper helper = GetUpperLimitHelper();
                            List<List<PointF>> limitlines = helper.GetLimitLines(this);
                            this.LimitCollection.UpperLimitLines = limitlines;

                            // Get Upper Circle Radius

                            float radius = helper.GetLimitCircleRadius(this);
                            this.LimitCollection.UpperLimitCircleRadius = radius;

                            // Get lowe limit chart

                            helper = GetLowerLimitHelper();
                            limitlines = helper.GetLimitLines(this);
                            this.LimitCollection.LowerLimitLines = limitlines;

                            radius = helper.GetLimitCircleRadius(this);
                            this.LimitCollection.LowerLimitCircleRadius = radius;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Saves the limit segments as XML to disk.
        /// </summary>
        public override void SaveLimit(string path)
        {
            LimitSegmentList segmentList = new LimitSegmentList();
            int segmentNumber = 1;
            foreach (LimitSegment seg in LimitCollection)
            {
                LimitSegmentItem item = new LimitSegmentItem(segmentNumber++, true, seg.TestType, seg.X1
                    , seg.Y1, seg.X2, seg.Y2, seg.CircleRadius);
                segmentList.AddItem(item);
            }
            XmlSerializer xs = new XmlSerializer(typeof(LimitSegmentList));

            TextWriter tw = new StreamWriter(path);
            xs.Serialize(tw, segmentList);
            tw.Close();
        }

        /// <summary>
        /// Gets all failed limit test points.
        /// </summary>
        /// <param name="dataPoints">data points</param>
        public override void GetFailedLimitPoints(ref List<ILimitFailPoint> dataPoints)
        {

            dataPoints.Clear();

            List<ILimitFailPoint> LimitFailPoints = this.LimitCollection.LimitFailPoints;
            foreach (ILimitFailPoint pt in LimitFailPoints)
            {
                LimitPoint lmtPoint = new LimitPoint(pt.TestType, (double)pt.ValueX,
                    (float)pt.ValueY, 0, pt.FailedYValue);

                dataPoints.Add(lmtPoint);
            }
        }

        /// <summary>
        /// Defines final data enum.
        /// </summary>
        internal enum FinalDataEnum
        {
            /// <summary>
            /// the final peer is upper buffer
            /// </summary>
            upper,
            /// <summary>
            /// the final peer is lower buffer
            /// </summary>
            lower,
            /// <summary>
            /// the final peer is both lower and upper buffers
            /// </summary>
            both,

        }

        /// <summary>
        /// Gets the trace point buffer.
        /// </summary>
        /// <param name="hostTrace">The host trace.</param>
        /// <returns>The value of <see cref=" LimitControllerImp.FinalDataEnum"/> </returns>
        public FinalDataEnum GetTracePointBuffer(Trace hostTrace)
        {
            FinalDataEnum dataPeer = FinalDataEnum.upper;     //  FinalDataEnum.upper is primary
            
            try
            {
                switch (hostTrace.GraphType)
                {
                    case GraphTypeEnum.PowerLinMag:
                    case GraphTypeEnum.PowerDB:
                    case GraphTypeEnum.PhaseLinMag:
                    case GraphTypeEnum.PhaseDeg:
                    case GraphTypeEnum.PhaseDegUnwrap:
                    case GraphTypeEnum.PhaseRad:
                    case GraphTypeEnum.DelayNanoSec:
                    case GraphTypeEnum.SmithR:
                    case GraphTypeEnum.SmithZ:
                    case GraphTypeEnum.AdmitSmithY:
                    case GraphTypeEnum.AdmitPolarY:
                    case GraphTypeEnum.MagImpedLogZ:
                    case GraphTypeEnum.AbsImpedLogZ:
                    case GraphTypeEnum.PlusImpedLogZ:
                    case GraphTypeEnum.MinusImpedLogZ:
                    case GraphTypeEnum.PowInputPcent:
                    case GraphTypeEnum.PowOutputPcent:
                    case GraphTypeEnum.VswrSwr:
                    case GraphTypeEnum.DelayMicroSec:
                    case GraphTypeEnum.DelayMilliSec:
                    case GraphTypeEnum.DelaySec:
                    case GraphTypeEnum.Inverse:
                        dataPeer = FinalDataEnum.upper;
                        break;
                    case GraphTypeEnum.PowerLog:
                    case GraphTypeEnum.PowerLinA:
                    case GraphTypeEnum.UnWrapPhase:
                    case GraphTypeEnum.GroupDelay:
                    case GraphTypeEnum.MagImpedCtrLinZ:
                    case GraphTypeEnum.AbsImpedCtrLinZ:
                        dataPeer = FinalDataEnum.lower;
                        break;
                    case GraphTypeEnum.RealPcEPS:
                    case GraphTypeEnum.ImaginaryPcEPS:
                    case GraphTypeEnum.dualUnitsEPS:
                    case GraphTypeEnum.LossEPS:
                        dataPeer = FinalDataEnum.both;
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                throw;
            }

            return dataPeer;
        }

        /// <summary>
        /// Processes limits.
        /// </summary>
        /// <param name="traceData">The trace data.</param>
        public override void ProcessLimit(IFinalData traceData)
        {
            if (IsTesting & traceData.StopIndex <= traceData.NumPoints - 1)
            {
                lock (LimitCollection.AccessLock)
                {
                    bool bret = true;

                    try
                    {
                        List<float> finalData = SwithTestDataSource();
                        if (finalData == null)
                        {
                            return;
                        }
                        else
                        {
                            limitCollectioin.LimitFailPoints.Clear();
                        }
                        float LimitValue = 0.0f;
                        float DataPointValue = 0.0f;
                        int SweepIndex = 0;

                        bret &= ProcessUpperLines(finalData, ref  LimitValue, ref  DataPointValue, ref  SweepIndex);
                        bret &= ProcessLowerLine(finalData, ref  LimitValue, ref  DataPointValue, ref  SweepIndex);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        limitCollectioin.IsTestPass = bret;
                    }
                }
            }
        }

        /// <summary>
        /// Processes the lower line.
        /// </summary>
        /// <param name="finalData">The final data.</param>
        /// <param name="LimitValue">The limit value.</param>
        /// <param name="DataPointValue">The data point value.</param>
        /// <param name="SweepIndex">Index of the sweep.</param>
        /// <returns></returns>
        private bool ProcessLowerLine(List<float> finalData, ref float LimitValue, ref float DataPointValue, ref int SweepIndex)
        {
            List<List<PointF>> lowerLines = limitCollectioin.LowerLimitLines;
            bool bret = true;
            if (this.hostTrace.IsCircularGraph)
            {
                foreach (List<PointF> pts in lowerLines)
                {
                    foreach (PointF pt in pts)
                    {
                        SweepIndex = (int)pt.X;
                        DataPointValue = finalData[SweepIndex];

                        LimitValue = limitCollectioin.LowerLimitCircleRadius;

                        if (hostTrace.IsSmith)
                        {
                            float realVal = this.HostTrace.FinalData.RealValues[SweepIndex];
                            float imagVal = this.HostTrace.FinalData.ImagValue[SweepIndex];
                            DataPointValue = NMathFunctions.Sqrt((realVal * realVal + imagVal * imagVal));
                        }

                        if (DataPointValue < LimitValue)    // Lower boundary
                        {
                            bret = false;
                            double x = GetAppropriateLimitPointPosition(SweepIndex);
                            float y = LimitValue;
                            float yVal = finalData[SweepIndex];
                            ILimitFailPoint failPoint = new LimitPoint(LimitTestType.LowerLine, x, y, SweepIndex, yVal);
                            limitCollectioin.LimitFailPoints.Add(failPoint);
                        }
                    }
                }
            }
            else
            {
                foreach (List<PointF> ptsVector in lowerLines)
                {
                    foreach (PointF pt in ptsVector)
                    {
                        SweepIndex = (int)pt.X;
                        DataPointValue = finalData[SweepIndex];
                        LimitValue = pt.Y;

                        if (DataPointValue < LimitValue)
                        {
                            bret = false;
                            double x = GetAppropriateLimitPointPosition(SweepIndex);
                            float y = LimitValue;
                            float yVal = finalData[SweepIndex];
                            ILimitFailPoint failPoint = new LimitPoint(LimitTestType.LowerLine, x, y, SweepIndex, yVal);
                            limitCollectioin.LimitFailPoints.Add(failPoint);
                        }
                    }
                }
            }
            return bret;
        }

        /// <summary>
        /// Processes the upper lines.
        /// </summary>
        /// <param name="finalData">The final data.</param>
        /// <param name="LimitValue">The limit value.</param>
        /// <param name="DataPointValue">The data point value.</param>
        /// <param name="SweepIndex">Index of the sweep.</param>
        /// <returns>result of process the upper lines</returns>
        private bool ProcessUpperLines(List<float> finalData, ref float LimitValue, ref float DataPointValue, ref int SweepIndex)
        {
            List<List<PointF>> upperLines = limitCollectioin.UpperLimitLines;
            bool bret = true;
            if (this.hostTrace.IsCircularGraph)
            {
                foreach (List<PointF> pts in upperLines)
                {
                    foreach (PointF pt in pts)
                    {
                        SweepIndex = (int)pt.X;
                        DataPointValue = finalData[SweepIndex];
                        LimitValue = limitCollectioin.UpperLimitCircleRadius;

                        if (hostTrace.IsSmith)
                        {
                            float realVal = this.HostTrace.FinalData.RealValues[SweepIndex];
                            float imagVal = this.HostTrace.FinalData.ImagValue[SweepIndex];
                            DataPointValue = NMathFunctions.Sqrt((realVal * realVal + imagVal * imagVal));
                        }

                        if (DataPointValue > LimitValue)
                        {
                            bret = false;
                            double x = GetAppropriateLimitPointPosition(SweepIndex);
                            float y = finalData[SweepIndex];
                            ILimitFailPoint failPoint = new LimitPoint(LimitTestType.UpperLine, x, LimitValue,
                                SweepIndex, y);
                            limitCollectioin.LimitFailPoints.Add(failPoint);
                        }
                    }
                }
            }
            else
            {
                foreach (List<PointF> ptsVector in upperLines)
                {
                    foreach (PointF pt in ptsVector)
                    {
                        SweepIndex = (int)pt.X;
                        DataPointValue = finalData[SweepIndex];
                        LimitValue = pt.Y;

                        if (DataPointValue > LimitValue)
                        {
                            bret = false;

                            double x = GetAppropriateLimitPointPosition(SweepIndex);
                            float y = finalData[SweepIndex];
                            ILimitFailPoint failPoint = new LimitPoint(LimitTestType.UpperLine, x, LimitValue,
                                SweepIndex, y);
                            limitCollectioin.LimitFailPoints.Add(failPoint);
                        }
                    }
                }
            }
            return bret;
        }

        /// <summary>
        /// Swiths the test data source.
        /// </summary>
        /// <returns></returns>
        protected virtual List<float> SwithTestDataSource()
        {
            List<float> finalData = HostTrace.FinalData.RealValues;

            FinalDataEnum dataPeer;
            dataPeer = GetTracePointBuffer(HostTrace as Trace);     // dataPeer selects which final data buffer is compared with the limit lines

            switch (dataPeer)
            {
                case FinalDataEnum.upper:
                    finalData = HostTrace.FinalData.RealValues;
                    break;
                case FinalDataEnum.lower:
                    finalData = HostTrace.FinalData.ImagValue;
                    break;
                case FinalDataEnum.both:
                    finalData = HostTrace.FinalData.RealValues;
                    break;
                default:
                    finalData = null;
                    break;
            }

            return finalData;
        }

        /// <summary>
        /// Gets or sets the type of the graph.
        /// </summary>
        /// <value>
        /// The type of the graph.
        /// </value>
        public override GraphTypeEnum GraphType
        {
            get
            {
                if (HostTrace != null)
                {
                    return HostTrace.GraphType;
                }

                return graphType;
            }
            set
            {
                graphType = value;
            }
        }

        /// <summary>
        /// convert uint to double
        /// </summary>
        /// <param name="value"> the value of uint</param>
        /// <returns>converted value</returns>
        private static double UintToDouble(uint value)
        {
            double converted = Convert.ToDouble(value);
            return converted;
        }

        /// <summary>
        /// get the port number which to drive this trace 
        /// </summary>
        /// <returns>port number</returns>
        internal PortNumberEnum GetParentTraceDrivingPort()
        {
            if (ChannelComponent.SysControl.Configuration.IsExternalPortsTestSetOn)
            {
                PortNumberEnum drivingPortNum = this.HostTrace.Response.DrivingPort;
                if (drivingPortNum == PortNumberEnum.Port1 || drivingPortNum == PortNumberEnum.Port2)
                {
                    return PortNumberEnum.Port1;
                }
                else
                {
                    return PortNumberEnum.Port2;
                }
            }
            else
            {
                return HostTrace.Response.DrivingPort;
            }

        }

        /// <summary>
        /// Gets the appropriate power sweep port instance.
        /// </summary>
        /// <returns> port instance</returns>
        internal IPowerSweepPortPower GetAppropriatePowerSweepPort
        {
            get
            {
                return ChannelComponent.PowerSweepPortPowerCollection[GetParentTraceDrivingPort()];
            }
        }

        /// <summary>
        /// convert float to double
        /// </summary>
        /// <param name="value">the value of float type</param>
        /// <returns>converted result</returns>
        private static double FloatToDouble(float value)
        {
            double converted = Convert.ToDouble(value);
            return converted;
        }

        /// <summary>
        /// get the appropriate Limit Point's position
        /// </summary>
        /// <param name="indexer">the current index</param>
        /// <returns>position</returns>
        private double GetAppropriateLimitPointPosition(int indexer)
        {
            double result = 0;
            try
            {
                bool isContinue = true;
                if (isContinue)
                {
                    switch (LimitTestDataType)
                    {
                        case LimitTestDataTypeEnum.Distance:
                            result = HostTrace.TimeDomain.RangeSetup.TimeList[indexer];
                            result = GetAppropriateDistancePosition(result);
                            break;

                        case LimitTestDataTypeEnum.Time:
                            result = HostTrace.TimeDomain.RangeSetup.TimeList[indexer];
                            break;

                        case LimitTestDataTypeEnum.Dac:
                            List<uint> tmpList = SysCtrl.Diagnostics.TroubleShooting.DacListControl.DacList;
                            result = Convert.ToDouble(tmpList[indexer]);
                            break;

                        case LimitTestDataTypeEnum.Power:
                            List<int> powerIndexList = GetAppropriatePowerSweepPort.PowerIndexList;
                            List<float> powerList = (GetAppropriatePowerSweepPort as PowerSweepPortPower).EffPowerList;
                            result = Convert.ToDouble(powerList[powerIndexList[indexer]]);
                            break;

                        default:
                            result = FrequencyList[FrequencyIndexes[indexer]];
                            break;
                    }

                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog(@"Error in GetAppropriateLimitPosition of LimitController.cs", e);
            }
            return result;
        }

        /// <summary>
        /// get the appropriate index due to the testDataType
        /// </summary>
        /// <param name="testDataType">Limit Test Data Type.</param>
        /// <param name="value">The test data value.</param>
        /// <returns>Appropriate index in the data array due to the testDataType</returns>
        private int GetAppropriateIndex(LimitController.LimitTestDataTypeEnum testDataType, double value)
        {
            int index = 0;
            switch (testDataType)
            {
                case LimitController.LimitTestDataTypeEnum.Time:
                case LimitController.LimitTestDataTypeEnum.Distance:
                    index = ActionHelper.FindClosestPositionalValue(value, HostTrace.TimeDomain.RangeSetup.TimeList);
                    break;
                case LimitController.LimitTestDataTypeEnum.Dac:
                    List<uint> uintList = SysCtrl.Diagnostics.TroubleShooting.DacListControl.DacList;
                    List<double> converted = uintList.ConvertAll<double>(UintToDouble);

                    index = ActionHelper.FindClosestPositionalValue(value, converted);
                    break;
                case LimitController.LimitTestDataTypeEnum.Power:
                    List<float> powerList = (GetAppropriatePowerSweepPort as PowerSweepPortPower).EffPowerList;
                    List<double> convList = powerList.ConvertAll<double>(FloatToDouble);
                    index = ActionHelper.FindClosestPositionalValue((float)value, convList);
                    break;
                default:
                    index = ActionHelper.FindClosestValue(value, ChannelComponent.CwMode.IsCwOn,
                        false, ChannelComponent.FrequencyList, ChannelComponent.FrequencyIndexes);       // Frequency Sweep
                    break;
            }

            return index;
        }

        /// <summary>
        /// Gets the type of the limit test data.
        /// </summary>
        /// <returns>limit test data type</returns>
        private LimitController.LimitTestDataTypeEnum GetLimitTestDataType()
        {
            LimitTestDataTypeEnum dataType = LimitTestDataTypeEnum.Frequency;
            if (HostTrace.IsInTimeAxis)
            {
                if (HostTrace.TimeDomain.DisplayUnitType == TDDisplayUnitEnum.Length)
                {
                    dataType = LimitTestDataTypeEnum.Distance;
                }
                else
                {
                    dataType = LimitTestDataTypeEnum.Time;
                }
            }
            else
            {
                dataType = LimitTestDataTypeEnum.Frequency;
                if (SysCtrl.Diagnostics.TroubleShooting.InTroubleShootingMode && SysCtrl.Diagnostics.TroubleShooting.IsDacSweep)
                {
                    dataType = LimitTestDataTypeEnum.Dac;
                }
                else
                {
                    switch (SysCtrl.ChannelCollection[ChannelComponent.ChanNum].CurrentApplication.SweepType)
                    {
                        case SweepTypeEnum.Linear:
                        case SweepTypeEnum.CWFrequency:
                        case SweepTypeEnum.Segment:
                            if (SysCtrl.ChannelCollection[ChannelComponent.ChanNum].CurrentApplication.
                                LinearFrequencySweep.CwMode.IsCwOn)
                            {
                                dataType = LimitTestDataTypeEnum.CwMode;
                            }
                            else
                            {
                                dataType = LimitTestDataTypeEnum.Frequency;
                            }

                            break;
                        case SweepTypeEnum.Power:
                            dataType = LimitTestDataTypeEnum.Power;
                            break;
                        default:
                            break;
                    }
                }
            }
            return dataType;
        }
        #endregion Public

        #region Limit Configurtion

        /// <summary>
        /// Update limit lines
        /// </summary>
        private void UpdateLimitConfig()
        {
            UpdateLimits();
        }

        /// <summary>
        /// inform the manager that the limit display mode has changed
        /// </summary>
        public override void InformLimitModeChange()
        {
            UpdateLimitConfig();
        }

        /// <summary>
        /// add a limit instance in the segement
        /// </summary>
        /// <param name="x1">The X1.</param>
        /// <param name="y1">The Y1.</param>
        /// <param name="x2">The X2.</param>
        /// <param name="y2">The Y2.</param>
        /// <param name="testType">Type of the limit test.</param>
        /// <param name="radius">The circle radius.</param>
        public override ILimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, LimitTestType testType, float radius)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
        
        /// <summary>
        /// LowerTraceLimitCollection, not supported by this controller
        /// </summary>
        public override ILimitCollection LowerTraceLimitCollection
        {
            get
            {
                throw new System.Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new System.Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// Add a new LimitSegment, not supported by this controller
        /// </summary>
        public override ILimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, float y1Sub, float y2Sub, LimitTestType testType)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
        
        /// <summary>
        /// GetLowerTraceFailedLimitPoints, not supported by this controller
        /// </summary>
        /// <param name="dataPoints"></param>
        public override void GetLowerTraceFailedLimitPoints(ref List<ILimitFailPoint> dataPoints)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
