/*
 * Manages the ripple limit segments of one trace. It keeps the segments in a
 * RippleLimitCollection, turns each segment's x range into the sweep points it covers, builds
 * upper and lower limit lines through helper objects, and checks trace data against those lines.
 * Edits to segments (insert, delete, activate) renumber the list, rebuild the lines through
 * UpdateLimits and raise update events. ProcessLimit(IFinalData) then compares the selected data
 * buffer point by point with the lines under the collection's AccessLock, collecting fail points
 * and per-segment pass flags. Serialization stores the collection and its flags, and
 * OnDeserialization restores them and reattaches each segment to this controller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using CenterSpace.NMath.Core;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.Sweep;
using MtEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Serializable state moves through GetObjectData, the protected (SerializationInfo,
    /// StreamingContext) constructor and OnDeserialization together.
    /// </summary>
    [Serializable]
    class RippleLimitControllerImp : RippleLimitController
    {
        /// <summary>
        /// Holds every segment pair plus the computed lines, circle radii, fail points, test flags
        /// and the AccessLock that guards them. Members throughout the class dereference it, so it
        /// must be set through LimitCollection or deserialization before use.
        /// </summary>
        private RippleLimitCollection limitCollectioin;
        /// <summary>
        /// Starts true; the parameterless ProcessLimit clears it while holding the collection's
        /// lock.
        /// </summary>
        private bool updatePending = true;
        /// <summary>
        /// Access point to the owning channel: sweep settings, frequency lists, system control and
        /// the channel-level limit controller are all reached through it.
        /// </summary>
        private IIApplicationAccessPoint channelComponent;
        private ApplicationBase currentApp;
        /// <summary>
        /// Public flag toggled by ReportOn and ReportOff.
        /// </summary>
        public bool reportOn=true;
        /// <summary>
        /// Fallback graph type, returned by GraphType only while no host trace is attached.
        /// </summary>
        private MtEnum.GraphTypeEnum graphType;
        /// <summary>
        /// Fallback ripple value, defaulting to Hz. RippleValue returns the host trace's value
        /// instead whenever a trace exists; deserialization and RippleValueOff write here.
        /// </summary>
        private MtEnum.RippleValueEnum rippleValue = MtEnum.RippleValueEnum.Hz;
        /// <summary>
        /// Cache of the last computed axis mode; the LimitTestDataType getter recomputes and
        /// rewrites it on every read.
        /// </summary>
        private LimitTestDataTypeEnum limitTestDataType;
        /// <summary>
        /// Serialization data kept from the deserialization constructor until OnDeserialization
        /// consumes it and resets it to null.
        /// </summary>
        private SerializationInfo dsInfo;

        /// <summary>
        /// Leaves host trace and channel unset, so the HostTrace getter asserts and channel-based
        /// members throw until both are assigned.
        /// </summary>
        internal RippleLimitControllerImp()
        { }
        /// <summary>
        /// HostTrace is assigned before ChannelComponent. The ChannelComponent setter reads SysCtrl
        /// through the new access point, so channelComponent must not be null.
        /// </summary>
        internal RippleLimitControllerImp(Trace hostTrace, IIApplicationAccessPoint channelComponent)
        {
            this.updatePending = true;
            this.reportOn = true;
            this.rippleValue = MtEnum.RippleValueEnum.Hz;
            this.HostTrace = hostTrace;
            this.ChannelComponent = channelComponent;
        }

        /// <summary>
        /// Every read calls GetLimitTestDataType, so the value follows the current trace, sweep and
        /// diagnostics state rather than anything stored. The setter only writes the cache.
        /// </summary>
        internal RippleLimitControllerImp.LimitTestDataTypeEnum LimitTestDataType
        {
            get
            {
                LimitTestDataType = this.GetLimitTestDataType();
                return limitTestDataType;
            }
            set { limitTestDataType = value; }
        }

        /// <summary>
        /// Backed by the base class field. The getter asserts it is set, and the setter casts to
        /// the concrete Trace, so an ITrace of another type throws InvalidCastException.
        /// </summary>
        public override ITrace HostTrace
        {
            get
            {
                System.Diagnostics.Trace.Assert(base.hostTrace != null);
                return base.hostTrace;
            }
            set
            {
                base.hostTrace = (Trace)value;
            }
        }

        internal ApplicationBase CurrentApp
        {
            get { return currentApp; }
            set { currentApp = value; }
        }

        /// <summary>
        /// Maps a displayed point number to a position in FrequencyList.
        /// GetAppropriateLimitPointPosition indexes FrequencyList through it, and NumberOfDataPoint
        /// caps the point count at its length.
        /// </summary>
        protected List<int> FrequencyIndexes
        {
            get { return this.ChannelComponent.FrequencyIndexes; }
        }

        /// <summary>
        /// Uses an as-cast, so it yields null when the channel's controller is some other type.
        /// </summary>
        protected ChannelRippleLimitController ChannelLimitController
        {
            get { return this.ChannelComponent.ChannelLimitController as ChannelRippleLimitController; }
        }

        /// <summary>
        /// Each entry pairs an upper half (First) and a lower half (Second). The insert methods put
        /// the same segment object in both slots.
        /// </summary>
        protected List<Pair<IRippleLimitSegment, IRippleLimitSegment>> LimitSegments
        {
            get { return this.limitCollectioin.LimitSegments; }
            set { this.limitCollectioin.LimitSegments = value; }
        }

        #region RippleLimitController Members
        public override IIApplicationAccessPoint ChannelComponent
        {
            get
            {
                return this.channelComponent;
            }
            set
            {
                // Assigned first because SysCtrl reads through ChannelComponent on the next line.
                this.channelComponent = value;
                if (SysCtrl.ChannelCollection != null)
                {
                    Channel channel = (Channel)SysCtrl.ChannelCollection[channelComponent.ChanNum];
                }
            }
        }

        /// <summary>
        /// Shortcut to the system control reached through the channel; it throws
        /// NullReferenceException while ChannelComponent is null.
        /// </summary>
        private ISystemControl SysCtrl
        {
            get
            {
                return (this.ChannelComponent.SysControl);
            }
        }

        /// <summary>
        /// Sets the public reportOn flag; ReportOff clears it.
        /// </summary>
        protected void ReportOn()
        {
            reportOn = true;
        }

        protected void ReportOff()
        {
            reportOn = false;
        }

        protected List<double> FrequencyList
        {
            get
            {
                //may not return all the frequency point since frequency list always returns full range
                return this.ChannelComponent.FrequencyList;
            }
        }

        /// <summary>
        /// A new helper is created on every call, so UpdateLimits never reuses a helper instance
        /// from an earlier run.
        /// </summary>
        protected RippleLimitHelper GetUpperLimitHelper()
        {
            return new UpperRippleLimitHelper();
        }

        protected RippleLimitHelper GetLowerLimitHelper()
        {
            return new LowerRippleLimitHelper();
        }

        /// <summary>
        /// Returns the SegmentNumber of the first active segment through index. index is left
        /// untouched, and the method returns false, when the list is empty or no segment is active.
        /// </summary>
        protected internal override bool GetActiveSegment(ref int index)
        {
            RippleLimitSegment seg = null;
            if (GetActiveSegment(out seg) == false)
            {
                return false;
            }
            else
            {
                index = seg.SegmentNumber;
                return true;
            }
        }

        /// <summary>
        /// Yields 0 both when no segment is active and when segment 0 is active. The setter goes
        /// through SetActiveSegment(int), which clamps large values and throws on an empty list.
        /// </summary>
        public override int ActiveLimitSegmentNum
        {
            get
            {
                int index = 0;
                if (GetActiveSegment(ref index) == false)
                {
                    return 0;
                }
                else
                {
                    return index;
                }
            }
            set
            {
                SetActiveSegment(value);
            }
        }

        void channel_FinalDataEndOfSweepEvent(object sender, ThreeParamEventArgs<MtEnum.ChannelEnum> e)
        {

        }

        /// <summary>
        /// Scans the pairs in list order and returns the First half of the first one whose IsActive
        /// is set. seg stays null and the result is false for an empty list or when nothing is
        /// active. Only First is checked, so activity is tracked on the upper half of each pair.
        /// </summary>
        protected bool GetActiveSegment(out RippleLimitSegment seg)
        {
            bool ret = false;
            seg = null;
            if (this.limitCollectioin.LimitSegments.Count == 0)
            {
                return ret;
            }
            else
            {
                int index = 0;
                foreach (Pair<IRippleLimitSegment, IRippleLimitSegment> limitSeg in this.limitCollectioin)
                {
                    if (limitSeg.First.IsActive)
                    {
                        seg = limitSeg.First as RippleLimitSegment;
                        ret = true;
                        break;
                    }
                    index++;
                }
            }

            return ret;
        }

        /// <summary>
        /// Clears every segment's flag first, which also rebuilds the limits and raises an update
        /// event. Only then is seg marked active, so it ends up the only active First half.
        /// </summary>
        protected void SetActiveSegment(RippleLimitSegment seg)
        {
            ClearAllSegmentActiveState();
            seg.SetActive(true);
        }

        /// <summary>
        /// Throws on an empty list. An index past the end is clamped to the last segment: index 7
        /// with three segments activates segment 2. A negative index is not clamped and fails at
        /// the list indexer.
        /// </summary>
        public override void SetActiveSegment(int index)
        {
            if (this.LimitSegments.Count == 0)
            {
                throw new Exception("No segment in segement collection to be set active");
            }
            if (index > this.LimitSegments.Count - 1)
            {
                index = LimitSegments.Count - 1;
            }
            RippleLimitSegment seg = this.LimitSegments[index].First as RippleLimitSegment;
            this.SetActiveSegment(seg);
        }

        /// <summary>
        /// Clears the flag on the First half of each pair, then rebuilds the limits and raises
        /// LimitSegmentUpdated with a blank segment as the argument.
        /// </summary>
        private void ClearAllSegmentActiveState()
        {
            foreach (Pair<IRippleLimitSegment, IRippleLimitSegment> limit in this.LimitSegments)
            {
                (limit.First as RippleLimitSegment).SetActive(false);
            }
            UpdateLimits();
            FireLimitSegmentUpdatedEvent(new RippleLimitSegment());
        }

        /// <summary>
        /// Renumbers the First halves 0..n-1 in list order so that SegmentNumber matches list
        /// position. It is called after each insert and removal; removing the middle of three
        /// segments turns the numbers 0 and 2 into 0 and 1.
        /// </summary>
        protected void ResortSegmentIndex()
        {
            int index = 0;
            foreach (Pair<IRippleLimitSegment, IRippleLimitSegment> limit in this.limitCollectioin)
            {
                limit.First.SegmentNumber = index;
                index++;
            }
        }

        /// <summary>
        /// Virtual factory used by both insert paths; the new segment is built with this controller
        /// as its host.
        /// </summary>
        protected virtual RippleLimitSegment CreateLimitSegment()
        {
            RippleLimitSegment segment = new RippleLimitSegment(this);
            return segment;
        }

        /// <summary>
        /// Empties the absolute values, the margin values and the segments, then runs UpdateLimits.
        /// When the lines are shown or testing is on, that clears the lines and radii because no
        /// segments remain.
        /// </summary>
        public override void ClearAll()
        {
            this.LimitCollection.AbsoluteValue.Clear();
            this.LimitCollection.MarginValue.Clear();
            this.LimitSegments.Clear();
            UpdateLimits();
            this.FireLimitSegmentUpdateAllEvent(new RippleLimitSegment());
        }

        public override int Count
        {
            get
            {
                return this.LimitSegments.Count;
            }
        }

        /// <summary>
        /// Removes the last segment, rebuilds the limits and raises the update-all event with the
        /// removed segment, which is null if the list was already empty.
        /// </summary>
        public override void DeleteLimitSegment()
        {
            IRippleLimitSegment seg = deleteLimitSegment();
            UpdateLimits();
            this.FireLimitSegmentUpdateAllEvent(seg);
        }

        /// <summary>
        /// Takes the First half of the last pair, removes it and renumbers the rest. If anything
        /// remains, the new last segment is made active, so removing from the end leaves the tail
        /// active.
        /// </summary>
        private IRippleLimitSegment deleteLimitSegment()
        {
            IRippleLimitSegment seg = null;
            if (this.LimitSegments.Count > 0)
            {
                seg = this.LimitSegments[this.LimitSegments.Count - 1].First;
                this.LimitSegments.RemoveAt(this.LimitSegments.Count - 1);
                this.ResortSegmentIndex();

                if (this.LimitSegments.Count > 0)
                    this.SetActiveSegment(this.LimitSegments.Count - 1);
            }
            return seg;
        }

        /// <summary>
        /// Throws when segNum is past the end. With an empty list nothing is removed, but the
        /// limits are still rebuilt and the event raised.
        /// </summary>
        public override void DeleteLimitSegmentAt(int segNum)
        {
            if (this.LimitSegments.Count > 0)
            {
                if (segNum > this.LimitSegments.Count - 1)
                {
                    throw new Exception("segment number out of range ");
                }
                // Read before removal, because afterwards segNum points at a different segment.
                bool state = this.LimitSegments[segNum].First.IsActive;
                this.LimitSegments.RemoveAt(segNum);
                this.ResortSegmentIndex();

                if (state && this.LimitSegments.Count > 0)
                {
                    // Activation stays at the same position, clamped to the new end: deleting
                    // active segment 2 of 3 activates segment 1.
                    int index = Math.Min(segNum, LimitSegments.Count - 1);
                    this.SetActiveSegment(index);
                }

            }
            UpdateLimits();
            this.FireLimitSegmentUpdateAllEvent(new RippleLimitSegment());
        }

        /// <summary>
        /// Deletes numSeg segments by removing at the same index again and again, since each
        /// removal shifts later segments down. With segNum 1 and numSeg 2 on five segments, the
        /// original segments 1 and 2 go and 0, 3, 4 remain. segNum must be a valid index when the
        /// list is not empty, because its active flag is read first.
        /// </summary>
        public override void DeleteLimitSegmentAt(int segNum, int numSeg)
        {
            if (this.LimitSegments.Count > 0)
            {
                bool state = this.LimitSegments[segNum].First.IsActive;
                for (int i = 0; i < numSeg; i++)
                {
                    this.DeleteSingleSegment(segNum);
                }
                // Reactivates position segNum, and SetActiveSegment clamps it to the new end: with
                // five segments, segNum 3 and numSeg 2 leave three segments, and segment 2 becomes
                // active.
                if (state && this.LimitSegments.Count > 0)
                {
                    this.SetActiveSegment(segNum);
                }
            }
            UpdateLimits();
            FireLimitSegmentUpdateAllEvent(new RippleLimitSegment());
        }

        /// <summary>
        /// Returns without error when segNum is at or past the end, so a count that runs beyond the
        /// list simply stops deleting.
        /// </summary>
        private void DeleteSingleSegment(int segNum)
        {
            if (segNum > this.LimitSegments.Count - 1)
            {
                return;
            }
            if (this.LimitSegments.Count == 0)
            {
                return;
            }
            if (segNum >= this.LimitSegments.Count)
            {
                return;
            }
            this.LimitSegments.RemoveAt(segNum);
            this.ResortSegmentIndex();
        }

        /// <summary>
        /// The setter casts to RippleLimitCollection, so any other IRippleLimitCollection
        /// implementation throws InvalidCastException.
        /// </summary>
        public override IRippleLimitCollection LimitCollection
        {
            get { return this.limitCollectioin; }
            set { this.limitCollectioin = (RippleLimitCollection)value;
            }
        }

        /// <summary>
        /// Read from the host trace; assigned values are ignored.
        /// </summary>
        public override MtEnum.TraceEnum TraceNumer
        {
            get
            {
                return HostTrace.TraceNum;
            }
            set
            {
            }
        }

        bool UpdatePending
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
        /// Inserts a new segment before position segNum, so that position must already exist. The
        /// check rejects segNum &gt;= Count, which also rules out appending at the end or adding to
        /// an empty list.
        /// </summary>
        public override IRippleLimitSegment AddLimitSegmentAt(int segNum)
        {
            if (segNum > this.LimitSegments.Count - 1)
            {
                throw new Exception("Segment number out of range ");
            }

            RippleLimitSegment seg = this.CreateLimitSegment();

            // The same object fills both halves, so the upper and lower sides share geometry,
            // active state and covered points.
            Pair<IRippleLimitSegment, IRippleLimitSegment> limits = new Pair<IRippleLimitSegment, IRippleLimitSegment>(seg, seg);
            this.LimitSegments.Insert(segNum, limits);
            this.ResortSegmentIndex();
            // The new segment is renumbered with the rest and made active before the limits are
            // rebuilt and the update-all event fires.
            this.SetActiveSegment(seg);

            UpdateLimits();
            FireLimitSegmentUpdateAllEvent(seg);
            return seg;
        }

        /// <summary>
        /// Uses the same range rule as the single-segment version. Each pass inserts at segNum and
        /// pushes the previous insert down, so the last one created sits at segNum and is active. A
        /// numSeg of zero or less inserts nothing but still rebuilds the limits and raises the
        /// event.
        /// </summary>
        public override void AddLimitSegmentAt(int segNum, int numSeg)
        {
            if (segNum > this.LimitSegments.Count - 1)
            {
                throw new Exception("Segment number out of range ");
            }
            for (int i = 0; i < numSeg; i++)
            {
                this.AddSingleSegment(segNum);
            }
            UpdateLimits();
            FireLimitSegmentUpdateAllEvent(new RippleLimitSegment());
        }

        /// <summary>
        /// Skips when segNum is past the end. Unlike the public methods it does not rebuild limits,
        /// leaving that to the caller after its loop.
        /// </summary>
        private void AddSingleSegment(int segNum)
        {
            if (segNum >= this.LimitSegments.Count)
            {
                return;
            }
            RippleLimitSegment seg = this.CreateLimitSegment();
            this.LimitSegments.Insert(segNum, new Pair<IRippleLimitSegment, IRippleLimitSegment>(seg, seg));
            this.ResortSegmentIndex();
            this.SetActiveSegment(seg);
        }

        protected virtual IRippleLimitSegment AddSegmentImp()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        protected virtual IRippleLimitSegment AddSegmentImp(MtEnum.LimitTestType testType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IRippleLimitSegment AddLimitSegment()
        {
            return AddSegmentImp();
        }

        public override IRippleLimitSegment AddLimitSegment(MtEnum.LimitTestType testType)
        {
            return AddSegmentImp(testType);
        }

        /// <summary>
        /// Activates seg only when the list has segments, then rebuilds the limits. A seg that is
        /// not a RippleLimitSegment reaches SetActiveSegment as null.
        /// </summary>
        public override void ReportSegmentActive(IRippleLimitSegment seg)
        {
            if (this.LimitSegments.Count >0)
                this.SetActiveSegment(seg as RippleLimitSegment);
            UpdateLimits();
        }

        /// <summary>
        /// The order matters. Limits are rebuilt first, and NotifySettingChange fills currentApp if
        /// it is still null; only after that does CurrentApp.Commit run, and it would dereference
        /// null otherwise.
        /// </summary>
        public override void ReportLimitSegmentChanged(IRippleLimitSegment seg)
        {
            this.UpdateLimits();
            this.NotifySettingChange();
            this.SetActiveSegment(seg as RippleLimitSegment);
            this.FireLimitSegmentUpdatedEvent(seg);
            this.CurrentApp.Commit();
        }

        /// <summary>
        /// Looks up the channel's current application on first use and caches it. It then sets the
        /// LocalPassThru action flag before asking the application to process the setting change.
        /// </summary>
        private void NotifySettingChange()
        {
            if (this.currentApp == null)
            {
                this.currentApp = this.ChannelComponent.SysControl.ChannelCollection[channelComponent.ChanNum]
                    .CurrentApplication as ApplicationBase;
            }
            this.currentApp.AppActionClass.ActionFlag.SetOn(ActionClass.ActionBitField.Flag.LocalPassThru);
            this.currentApp.AppActionClass.SettingChanges();

        }

        /// <summary>
        /// Clears the pending flag under the collection's AccessLock, the same lock that
        /// UpdateLimits and ProcessLimit(IFinalData) take.
        /// </summary>
        public override void ProcessLimit()
        {
            if (this.UpdatePending)
            {
                lock (this.LimitCollection.AccessLock)
                {
                    this.UpdatePending = false;
                }
            }
        }

        #endregion

        #region Serialization Support
        #region Serialization
        /// <summary>
        /// Only keeps the SerializationInfo. The values are read later in OnDeserialization, once
        /// the object graph, including the limit collection, has been deserialized.
        /// </summary>
        protected RippleLimitControllerImp(SerializationInfo info, StreamingContext context)
        {
            try
            {
                System.Diagnostics.Trace.Assert(info != null);
                dsInfo = info;
            }
            catch (Exception exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Key names must match the cases in OnDeserialization, including the spelling
        /// LimtCollection. RippleValue is saved through its property, so the host trace's value
        /// wins over the field when a trace is attached.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            info.AddValue("LimtCollection", this.LimitCollection);
            info.AddValue("IsTesting", this.IsTesting);
            info.AddValue("IsRippleValueOn", this.IsRippleValueOn);
            info.AddValue("RippleValueController", this.RippleValue);

        }
        #endregion
        #region Deserialize
        /// <summary>
        /// Walks the saved entries by name and ignores names it does not know. Each entry is
        /// handled in its own try block, so a bad entry is logged and the rest are still applied.
        /// </summary>
        public override void OnDeserialization(Object sender)
        {
            if (dsInfo == null)
            {
                //this code is included for robustness.
                //OnDeserialization can be called twice. => second time dsInfo will be null.
                //This ends up returning trash data.

                return;
            }

            // Both flags default to off when the stream has no entry for them.
            bool isTesting = false;
            bool isRPVOn = false;

            SerializationInfoEnumerator ie = dsInfo.GetEnumerator();
            while (ie.MoveNext())
            {
                SerializationEntry e = ie.Current;
                try
                {
                    switch (e.Name)
                    {
                        case "LimtCollection":
                            // Points each restored segment's HostController back to this instance,
                            // so segment callbacks reach this controller.
                            this.limitCollectioin = (RippleLimitCollection)e.Value;
                            foreach (Pair<IRippleLimitSegment, IRippleLimitSegment> segment in this.limitCollectioin.LimitSegments)
                            {
                                (segment.First as RippleLimitSegment).HostController = this;
                            }
                            break;
                        case "IsTesting":
                            isTesting = (bool)e.Value;
                            break;
                        case "RippleValueController":
                            rippleValue = (MtEnum.RippleValueEnum)e.Value;
                            break;
                        case "IsRippleValueOn":
                            isRPVOn = (bool)e.Value;
                            break;


                    }
                    // Runs after every entry, not once at the end, so the collection's test and
                    // ripple-value state is applied again with whatever flags have been read so
                    // far; the final pass reflects all of them.
                    if (this.limitCollectioin != null)
                    {
                        if (isTesting == true)
                        {
                            this.limitCollectioin.TestOn();
                        }
                        else
                        {
                            this.limitCollectioin.TestOff();
                        }
                        if (isRPVOn == true)
                        {
                            this.limitCollectioin.RippleValueOn();
                        }
                        else
                        {
                            this.limitCollectioin.RippleValueOff();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in Deserialization of RippleLimitController.", ex);
                }
            }
            dsInfo = null;

        }
        #endregion
        #endregion


        #region RippleLimitController Members
        /// <summary>
        /// Hides the lines without rebuilding them, then reports the collection's new showing
        /// state.
        /// </summary>
        public override void Hide()
        {
            this.limitCollectioin.Hide();
            FireLimitLineIsShowingChangedEvent(this.limitCollectioin.IsShowing );
        }

        public override bool IsShowing { get { return this.limitCollectioin.IsShowing; } }

        public override bool IsTesting { get { return this.limitCollectioin.IsTesting; } }

        public override bool IsRippleValueOn { get { return this.limitCollectioin.IsRippleValueOn; } }

        /// <summary>
        /// True only in distance mode; each read recomputes the axis mode.
        /// </summary>
        public override bool IsDistanceAxis
        {
            get
            {
                if (LimitTestDataType == LimitTestDataTypeEnum.Distance)
                {
                    return true;
                }
                else { return false; }
            }
        }

        /// <summary>
        /// Translate from active sweep type data to x displayed data
        /// </summary>
        /// <returns></returns>
        private double GetAppropriateStop()
        {
            // Starts from the linear frequency sweep's stop, which is also the result for sweep
            // types not listed. For linear, log, segment and CW sweeps, time mode uses the
            // time-domain range stop, and distance mode converts that stop to a distance. A power
            // sweep uses the port's effective stop power whatever the axis mode.
            double stopPoint = ((ISweep)ChannelComponent.LinearFrequencySweep).Stop;
            switch (ChannelComponent.ApplicationConfiguration.ActiveSweepType)
            {
                case SweepTypeEnum.Linear:
                case SweepTypeEnum.Log:
                case SweepTypeEnum.Segment:
                case SweepTypeEnum.Cw:
                    stopPoint = ((ISweep)ChannelComponent.LinearFrequencySweep).Stop;
                    switch (LimitTestDataType)
                    {
                        case LimitTestDataTypeEnum.Time:
                            stopPoint = HostTrace.TimeDomain.RangeSetup.Stop;
                            break;
                        case LimitTestDataTypeEnum.Distance:
                            stopPoint = HostTrace.TimeDomain.RangeSetup.Stop;
                            stopPoint = GetAppropriateDistancePosition(stopPoint);
                            break;
                    }
                    break;
                case SweepTypeEnum.PowerSweep:
                    stopPoint = GetAppropriatePowerSweepPort.EffStopPower;
                    break;
            }
            return stopPoint;
        }

        protected double StopPoint { get { return GetAppropriateStop(); } }
        /// <summary>
        /// Mirrors GetAppropriateStop with start values: the frequency start by default, the
        /// time-domain start (converted in distance mode) for time and distance, and the effective
        /// start power for power sweeps.
        /// </summary>
        private double GetAppropriateStart()
        {
            double startPoint = ((ISweep)ChannelComponent.LinearFrequencySweep).Start;
            switch (ChannelComponent.ApplicationConfiguration.ActiveSweepType)
            {
                case SweepTypeEnum.Linear:
                case SweepTypeEnum.Log:
                case SweepTypeEnum.Segment:
                case SweepTypeEnum.Cw:
                    startPoint = ((ISweep)ChannelComponent.LinearFrequencySweep).Start;

                    switch (LimitTestDataType)
                    {
                        case LimitTestDataTypeEnum.Time:
                            startPoint = HostTrace.TimeDomain.RangeSetup.Start;
                            break;
                        case LimitTestDataTypeEnum.Distance:
                            startPoint = HostTrace.TimeDomain.RangeSetup.Start;
                            startPoint = GetAppropriateDistancePosition(startPoint);
                            break;
                    }
                    break;
                case SweepTypeEnum.PowerSweep:
                    startPoint = GetAppropriatePowerSweepPort.EffStartPower;
                    break;
            }
            return startPoint;
        }

        protected double StartPoint { get { return GetAppropriateStart(); } }

        /// <summary>
        /// Takes the CW point count in CW mode and the frequency sweep count otherwise, then caps
        /// the result at the number of frequency indexes. A 401-point sweep with 201 indexes yields
        /// 201. The initial 201 is always overwritten.
        /// </summary>
        public override int NumberOfDataPoint
        {
            get
            {
                int numPoints = 201;
                if (this.LimitTestDataType == LimitTestDataTypeEnum.CwMode)
                {
                    numPoints = this.ChannelComponent.CwMode.NumPoints;
                }
                else
                {
                    numPoints = this.ChannelComponent.FrequencySweep.NumPoints;
                }
                if (numPoints > this.FrequencyIndexes.Count)
                {
                    numPoints = this.FrequencyIndexes.Count;
                }

                return numPoints;
            }
        }

        /// <summary>
        /// The lines are shown first so that UpdateLimits, which does nothing unless the lines are
        /// showing or testing is on, rebuilds them before the showing event fires.
        /// </summary>
        public override void Show()
        {
            this.limitCollectioin.Show();
            UpdateLimits();
            FireLimitLineIsShowingChangedEvent(this.limitCollectioin.IsShowing);
        }

        /// <summary>
        /// Testing is switched on before UpdateLimits for the same reason; listeners and the
        /// channel-level controller are then told of the new state.
        /// </summary>
        public override void TestOn()
        {
            this.limitCollectioin.TestOn();
            this.UpdateLimits();
            FireLimitTestStateUpdateEvent(true);
            (this.ChannelComponent.ChannelRippleLimitController as ChannelRippleLimitController).ReportLimitTestStateChanged(this);
        }

        /// <summary>
        /// Does not rebuild the limits; it only switches testing off and reports the change.
        /// </summary>
        public override void TestOff()
        {
            this.limitCollectioin.TestOff();
            FireLimitTestStateUpdateEvent(false);
            (this.ChannelComponent.ChannelRippleLimitController as ChannelRippleLimitController).ReportLimitTestStateChanged(this);
        }

        public override void RippleValueOn()
        {
            this.limitCollectioin.RippleValueOn();
            this.UpdateLimits();
            FireLimitTestStateUpdateEvent(true);
            (this.ChannelComponent.ChannelRippleLimitController as ChannelRippleLimitController).ReportLimitTestStateChanged(this);
        }

        /// <summary>
        /// Also stores RPV_OFF in the ripple value field, but the RippleValue getter still returns
        /// the host trace's value while a trace is attached.
        /// </summary>
        public override void RippleValueOff()
        {
            this.limitCollectioin.RippleValueOff();
            RippleValue = MtEnum.RippleValueEnum.RPV_OFF;
            FireLimitTestStateUpdateEvent(false);
            (this.ChannelComponent.ChannelRippleLimitController as ChannelRippleLimitController).ReportLimitTestStateChanged(this);
        }

        /// <summary>
        /// Holds the AccessLock while it reads the XML list, clears the segments and adds each
        /// saved item back through the six-argument AddLimitSegment. This keeps another thread
        /// running ProcessLimit from seeing a partly loaded list.
        /// </summary>
        public override void RecallLimit(string path)
        {
            lock (this.LimitCollection.AccessLock)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(RippleLimitSegmentList));
                TextReader reader = new StreamReader(path);
                RippleLimitSegmentList limitList = (RippleLimitSegmentList)serializer.Deserialize(reader);
                reader.Close();
                this.LimitSegments.Clear();

                ArrayList listOirg = new ArrayList(limitList.LimitSegement);
                foreach (LimitSegmentItem item in listOirg)
                {
                    this.AddLimitSegment(item.X1, item.Y1, item.X2, item.Y2, item.TestType, item.CircleRadius);
                }
            }
        }

        /// <summary>
        /// Converts a segment's x range [index1, index2] into the sweep points it covers, each a
        /// RippleLimitPoint of point number and x position. CW mode compares point numbers
        /// directly. Power mode gives just the points nearest the two ends. Other modes add the
        /// last point at or before index1, then every point inside the range: with positions 1, 2,
        /// 3, 4, 5 and a range 2.5 to 4, the result is points 1, 2, 3 at 2, 3, 4.
        /// </summary>
        protected List<IRippleLimitPoint> GetSegementIndexes(double index1, double index2)
        {
            List<IRippleLimitPoint> dataPoints = null;

            try
            {
                if (this.LimitTestDataType == LimitTestDataTypeEnum.CwMode)
                {//cw mode every point is on x axis
                    int count = NumberOfDataPoint;
                    dataPoints = new List<IRippleLimitPoint>(count);
                    for (int index = 0; index < count; index++)
                    {
                        if (index <= index2 && index >= index1)
                        {
                            dataPoints.Add(new RippleLimitPoint(index, index, 0));
                        }
                    }
                }
                else if (this.LimitTestDataType == LimitTestDataTypeEnum.Power)
                {//power mode 
                    int count = NumberOfDataPoint;
                    dataPoints = new List<IRippleLimitPoint>(count);
                    List<IRippleLimitPoint> dataPointsTemp = new List<IRippleLimitPoint>(count);
                    List<float> powerlist = ((PowerSweepPortPower)this.GetAppropriatePowerSweepPort).EffPowerList;
                    List<double> ppList = powerlist.ConvertAll<double>(FloatToDouble);

                    // Ends are matched to the nearest effective power after the float power list
                    // is converted to doubles.
                    int segIndex = ActionHelper.FindClosestPositionalValue((float)index1, ppList, 0);
                    dataPointsTemp.Add(new RippleLimitPoint(segIndex, index1, 0));

                    if (dataPointsTemp.Count > 0)
                    {
                        IRippleLimitPoint data = dataPointsTemp[dataPointsTemp.Count - 1];
                        dataPoints.Add(data);
                    }

                    segIndex = ActionHelper.FindClosestPositionalValue((float)index2, ppList, 0);
                    dataPoints.Add(new RippleLimitPoint(segIndex, index2, 0));
                }
                else
                {
                    int count = NumberOfDataPoint;
                    dataPoints = new List<IRippleLimitPoint>(count);

                    double value;
                    List<IRippleLimitPoint> dataPointsTemp = new List<IRippleLimitPoint>(count);

                    // A trailing -1 stands for a point with no frequency, so dropping it keeps
                    // GetAppropriateLimitPointPosition from indexing FrequencyList at -1.
                    if (ChannelComponent.FrequencyIndexes.Count >= count && ChannelComponent.FrequencyIndexes[count - 1] == -1)
                    {//last point in frequency index is -1, skip it
                        count--;
                    }
                    for (int index = 0; index < count; index++)
                    {
                        value = GetAppropriateLimitPointPosition(index);
                        if (value <= index1)
                        {
                            dataPointsTemp.Add(new RippleLimitPoint(index, value, 0));
                        }
                    }

                    if (dataPointsTemp.Count > 0)
                    {
                        IRippleLimitPoint data = dataPointsTemp[dataPointsTemp.Count - 1];
                        dataPoints.Add(data);
                    }
                    for (int index = 0; index < count; index++)
                    {
                        value = GetAppropriateLimitPointPosition(index);
                        if (value <= index2 && value >= index1)
                        {
                            dataPoints.Add(new RippleLimitPoint(index, value, 0));
                        }
                    }
                }
                // An empty result becomes two points at index 0 and position 0, so a segment
                // carries at least two points.
                if (dataPoints.Count <= 0)
                {
                    dataPoints.Add(new RippleLimitPoint(0, 0, 0));
                    dataPoints.Add(new RippleLimitPoint(0, 0, 0));
                }
            }
            catch (Exception ee)
            {
                throw ee;
            }
            return dataPoints;
        }
        /// <summary>
        /// Stores the covered points on the segment itself; UpdateLimits calls this for both halves
        /// of each pair.
        /// </summary>
        private void UpdateIndexes(RippleLimitSegment RippleLimitSegment)
        {
            List<IRippleLimitPoint> indexesSeg1 = this.GetSegementIndexes(RippleLimitSegment.X1, RippleLimitSegment.X2);
            RippleLimitSegment.SegmentIndexes = indexesSeg1;
        }

        /// <summary>
        /// Averages the data from startIndex to stopIndex inclusive: values 2, 4, 9 give 5. It
        /// returns 0 when stopIndex is outside the list or the range is reversed.
        /// </summary>
        private double GetMedian(List<float> data, int startIndex, int stopIndex)
        {
            if (data.Count <= stopIndex ||
                startIndex > stopIndex)
            {
                return 0;
            }

            double median = 0;
            for (int index = startIndex; index <= stopIndex; index++)
            {
                median += (double)(data[index]);
            }
            median /= stopIndex - startIndex + 1;
            return median;
        }

        /// <summary>
        /// Picks the real or the imaginary buffer by graph type and averages it over the index
        /// range. Graph types that are not listed give 0.
        /// </summary>
        public override double ComputeCenterValueLimits(int startIndex, int stopIndex)
        {
            try
            {
                double centerValue = 0;

                switch (this.HostTrace.GraphType)
                {
                    case MtEnum.GraphTypeEnum.PHASE:
                    case MtEnum.GraphTypeEnum.PHASEUnwrap:
                    case MtEnum.GraphTypeEnum.SWR:
                    case MtEnum.GraphTypeEnum.Magnitude:
                    case MtEnum.GraphTypeEnum.ToU:
                    case MtEnum.GraphTypeEnum.GROUP_DELAY:
                    case MtEnum.GraphTypeEnum.REAL:
                    case MtEnum.GraphTypeEnum.SMITH:
                        centerValue = GetMedian(hostTrace.FinalData.RealValues, startIndex, stopIndex);
                        break;
                    case MtEnum.GraphTypeEnum.IMAGINARY:
                    case MtEnum.GraphTypeEnum.OUROBOROS:
                    case MtEnum.GraphTypeEnum.DMCC:
                    case MtEnum.GraphTypeEnum.QPSK:
                    case MtEnum.GraphTypeEnum.QAM16:
                    case MtEnum.GraphTypeEnum.QAM64:
                    case MtEnum.GraphTypeEnum.QAM128:
                    case MtEnum.GraphTypeEnum.QAM256:
                    case MtEnum.GraphTypeEnum.QAM1024:
                    case MtEnum.GraphTypeEnum.QAM16Pilot:
                    case MtEnum.GraphTypeEnum.QAM64Pilot:
                    case MtEnum.GraphTypeEnum.QAM128Pilot:
                    case MtEnum.GraphTypeEnum.QAM256Pilot:
                    case MtEnum.GraphTypeEnum.QAM1024Pilot:
                        centerValue = GetMedian(hostTrace.FinalData.ImagValue, startIndex, stopIndex);
                        break;
                    case MtEnum.GraphTypeEnum.LOG_MAG:
                    case MtEnum.GraphTypeEnum.MAG:
                    case MtEnum.GraphTypeEnum.REAL_IMAGINARY:
                    case MtEnum.GraphTypeEnum.POLAR:
                    case MtEnum.GraphTypeEnum.MagAndPhase:
                    case MtEnum.GraphTypeEnum.REFLTR_COEFF:
                    case MtEnum.GraphTypeEnum.IMPEDANCE:
                    case MtEnum.GraphTypeEnum.ADMITTANCE:
                    case MtEnum.GraphTypeEnum.IMPEDANCE_DPDA:
                    case MtEnum.GraphTypeEnum.ADMITTANCE_DPDA:
                        centerValue = GetMedian(hostTrace.FinalData.RealValues, startIndex, stopIndex);
                        break;
                }
                return centerValue;
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// Returns the peak-to-peak spread over the inclusive range: values 1, 4, 2 give 3. A
        /// stopIndex outside the list or a reversed range gives 0.
        /// </summary>
        private float GetAbsoluteValue(List<float> data, int startIndex, int stopIndex)
        {
            if (data.Count <= stopIndex ||
                startIndex > stopIndex)
            {
                return 0;
            }

            float min = data[startIndex];
            float max = data[startIndex];
            for (int index = startIndex; index <= stopIndex; index++)
            {
                min = data[index] < min ? data[index] : min;
                max = data[index] > max ? data[index] : max;
            }
            return max - min;
        }

        /// <summary>
        /// Only the six graph types in the first group compute a spread, from the real data. Every
        /// other type, listed or not, returns 0.
        /// </summary>
        public override float ComputeAbsoluteValueLimits(int startIndex, int stopIndex)
        {
            try
            {
                float absoluteValue = 0;

                switch (this.HostTrace.GraphType)
                {
                    case MtEnum.GraphTypeEnum.LOG_MAG:
                    case MtEnum.GraphTypeEnum.PHASE:
                    case MtEnum.GraphTypeEnum.SWR:
                    case MtEnum.GraphTypeEnum.Magnitude:
                    case MtEnum.GraphTypeEnum.ToU:
                    case MtEnum.GraphTypeEnum.GROUP_DELAY:
                        absoluteValue = GetAbsoluteValue(hostTrace.FinalData.RealValues, startIndex, stopIndex);
                        break;
                    case MtEnum.GraphTypeEnum.IMPEDANCE_DPDA:
                        break;
                    case MtEnum.GraphTypeEnum.ADMITTANCE:
                        break;
                    case MtEnum.GraphTypeEnum.ADMITTANCE_DPDA:
                        break;

                    case MtEnum.GraphTypeEnum.DMCC:
                        break;

                    case MtEnum.GraphTypeEnum.QPSK:
                        break;
                    case MtEnum.GraphTypeEnum.QAM16:
                        break;
                    case MtEnum.GraphTypeEnum.QAM64:
                        break;
                    case MtEnum.GraphTypeEnum.QAM128:
                        break;
                    case MtEnum.GraphTypeEnum.QAM256:
                        break;
                    case MtEnum.GraphTypeEnum.QAM1024:
                        break;
                    case MtEnum.GraphTypeEnum.QAM16Pilot:
                        break;
                    case MtEnum.GraphTypeEnum.QAM64Pilot:
                        break;
                    case MtEnum.GraphTypeEnum.QAM128Pilot:
                        break;
                    case MtEnum.GraphTypeEnum.QAM256Pilot:
                        break;
                    case MtEnum.GraphTypeEnum.QAM1024Pilot:
                        break;

                }
                return absoluteValue;
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        public override float ComputeMarginValueLimits(int startIndex, int stopIndex)
        {
            return 0;
        }

        /// <summary>
        /// Does nothing unless the lines are shown or testing is on; the single | evaluates both
        /// flags. Under the AccessLock it first refreshes the covered points of both halves of each
        /// pair. It then clears the lines and radii when no segments exist, or otherwise asks new
        /// upper and lower helpers for their lines and circle radius.
        /// </summary>
        public override void UpdateLimits()
        {
            try
            {
                if (this.IsShowing | this.IsTesting)
                {


                    lock (this.LimitCollection.AccessLock)
                    {
                        foreach (Pair<IRippleLimitSegment, IRippleLimitSegment> limit in this.LimitSegments)
                        {
                            this.UpdateIndexes(limit.First as RippleLimitSegment);
                            this.UpdateIndexes(limit.Second as RippleLimitSegment);
                        }
                        if (this.LimitSegments.Count == 0)
                        {
                            this.LimitCollection.UpperLimitLines.Clear();
                            this.LimitCollection.LowerLimitLines.Clear();
                            this.LimitCollection.UpperLimitCircleRadius = 0;
                            this.LimitCollection.LowerLimitCircleRadius = 0;
                        }
                        else
                        {
                            RippleLimitHelper ulh = this.GetUpperLimitHelper();
                            List<List<PointF>> upperLines = ulh.GetUpperLimitLines(this);
                            this.LimitCollection.UpperLimitLines = upperLines;
                            float circleRadius = ulh.GetLimitCircleRadius(this);
                            this.LimitCollection.UpperLimitCircleRadius = circleRadius;
                            RippleLimitHelper llh = this.GetLowerLimitHelper();
                            List<List<PointF>> lowerLines = llh.GetLowerLimitLines(this);
                            this.LimitCollection.LowerLimitLines = lowerLines;
                            float circleRadius2 = llh.GetLimitCircleRadius(this);
                            this.LimitCollection.LowerLimitCircleRadius = circleRadius2;
                            // The upper helper also sets the ripple values, after both sets of
                            // lines are in place.
                            ulh.SetRippleValuesRippleLimit(this);
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                throw ee;

            }
        }

        /// <summary>
        /// Writes only the First half of each pair, numbered from 1 in list order, as an XML
        /// RippleLimitSegmentList, the same type RecallLimit reads back.
        /// </summary>
        public override void SaveLimit(string path)
        {
            RippleLimitSegmentList segmentList = new RippleLimitSegmentList();
            int index = 1;
            RippleLimitSegmentItem item;
            foreach (Pair<IRippleLimitSegment, IRippleLimitSegment> limit in this.LimitCollection)
            {
                item = new RippleLimitSegmentItem(index++, true, limit.First.TestType, limit.First.X1, limit.First.Y1, limit.First.X2, limit.First.Y2, limit.First.CircleRadius);
                segmentList.AddItem(item);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(RippleLimitSegmentList));
            {
                TextWriter writer = new StreamWriter(path);
                serializer.Serialize(writer, segmentList);
                writer.Close();
            }
        }

        /// <summary>
        /// Replaces the contents of the caller's list with new points copied from the collection's
        /// current fail points; the list passed in must not be null.
        /// </summary>
        public override void GetFailedLimitPoints(ref List<IRippleLimitFailPoint> dataPoints)
        {
            dataPoints.Clear();
            List<IRippleLimitFailPoint> seg1FailPoints = this.LimitCollection.LimitFailPoints;
            foreach (IRippleLimitFailPoint iDataPoints in seg1FailPoints)
            {
                RippleLimitPoint item = new RippleLimitPoint(iDataPoints.TestType, iDataPoints.ValueX, iDataPoints.ValueY, 0, iDataPoints.FailedYValue);
                dataPoints.Add(item);
            }

        }

        /// <summary>
        /// Names which final-data buffer is tested. SwithTestDataSource reads the real values for
        /// upper and for both, and the imaginary values for lower.
        /// </summary>
        internal enum FinalDataEnum
        {
            upper = 0,
            lower = 1,
            both = 2
        }
       
        /// <summary>
        /// Maps the graph type to a buffer; types that are not listed keep the default of upper.
        /// </summary>
        public FinalDataEnum GetTracePointBuffer(Trace hostTrace)
        {
            FinalDataEnum buffer = FinalDataEnum.upper;
            try
            {
                switch (hostTrace.GraphType)
                {
                    case MtEnum.GraphTypeEnum.LOG_MAG:
                    case MtEnum.GraphTypeEnum.REAL:
                    case MtEnum.GraphTypeEnum.SMITH:
                    case MtEnum.GraphTypeEnum.OUROBOROS:
                    case MtEnum.GraphTypeEnum.PHASE:
                    case MtEnum.GraphTypeEnum.PHASEUnwrap:
                    case MtEnum.GraphTypeEnum.SWR:
                    case MtEnum.GraphTypeEnum.Magnitude:
                    case MtEnum.GraphTypeEnum.ToU:
                    case MtEnum.GraphTypeEnum.GROUP_DELAY:
                    case MtEnum.GraphTypeEnum.DMCC:
                    case MtEnum.GraphTypeEnum.QPSK:
                    case MtEnum.GraphTypeEnum.QAM16:
                    case MtEnum.GraphTypeEnum.QAM64:
                    case MtEnum.GraphTypeEnum.QAM128:
                    case MtEnum.GraphTypeEnum.QAM256:
                    case MtEnum.GraphTypeEnum.QAM1024:
                    case MtEnum.GraphTypeEnum.QAM16Pilot:
                    case MtEnum.GraphTypeEnum.QAM64Pilot:
                    case MtEnum.GraphTypeEnum.QAM128Pilot:
                    case MtEnum.GraphTypeEnum.QAM256Pilot:
                    case MtEnum.GraphTypeEnum.QAM1024Pilot:
                        buffer = FinalDataEnum.upper;
                        break;
                    case MtEnum.GraphTypeEnum.MAG:
                    case MtEnum.GraphTypeEnum.REFLTR_COEFF:
                    case MtEnum.GraphTypeEnum.IMAGINARY:
                    case MtEnum.GraphTypeEnum.IMPEDANCE:
                    case MtEnum.GraphTypeEnum.ADMITTANCE:
                    case MtEnum.GraphTypeEnum.ADMITTANCE_DPDA:
                        buffer = FinalDataEnum.lower;
                        break;
                    case MtEnum.GraphTypeEnum.REAL_IMAGINARY:
                    case MtEnum.GraphTypeEnum.POLAR:
                    case MtEnum.GraphTypeEnum.MagAndPhase:
                    case MtEnum.GraphTypeEnum.IMPEDANCE_DPDA:
                        buffer = FinalDataEnum.both;
                        break;
                    default:
                        break;

                }

            }
            catch
            {
                throw;
            }
            return buffer;
        }

        /// <summary>
        /// Runs only when testing is on and the data's StopIndex lies within NumPoints; the single
        /// &amp; evaluates both conditions. Under the AccessLock it runs the upper check, then the
        /// lower check, and ANDs the results. The finally block stores that result as IsTestPass
        /// even on the early return for a null data source, in which case it stays true.
        /// </summary>
        public override void ProcessLimit(IFinalData traceData)
        {
            if (this.IsTesting & traceData.StopIndex <= traceData.NumPoints - 1)
            {
                lock (this.LimitCollection.AccessLock)
                {
                    {
                        bool pass = true;
                        try
                        {
                            List<float> finalData = this.SwithTestDataSource();
                            if (finalData == null)
                            {
                                return;
                            }
                            // Cleared on every run, so the list holds only the failures of the
                            // latest check.
                            this.LimitCollection.LimitFailPoints.Clear();
                            float limitValue = 0;
                            float dataPointValue = 0;
                            int index = 0;

                            // Both checks always run, so every fail point is collected even after
                            // one fails. The ref arguments are scratch values that end up holding
                            // the last point compared.
                            pass &= this.ProcessUpperLines(finalData, ref limitValue, ref dataPointValue, ref index);
                            pass &= this.ProcessLowerLine(finalData, ref limitValue, ref dataPointValue, ref index);
                        }
                        catch (Exception ee)
                        {
                            throw ee;
                        }
                        finally
                        {
                            this.LimitCollection.IsTestPass = pass;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Resets the pass flags of the lower halves, then walks every point of each lower line.
        /// Point X is the sweep index and, on rectangular graphs, Y is the limit; data below the
        /// limit fails.
        /// </summary>
        private bool ProcessLowerLine(List<float> finalData, ref float LimitValue, ref float DataPointValue, ref int SweepIndex)
        {
            List<List<PointF>> lowerLine = this.LimitCollection.LowerLimitLines;
            bool Pass = true;
            foreach (Pair<IRippleLimitSegment, IRippleLimitSegment> limitLines in this.LimitCollection)
            {
                limitLines.Second.IsTestPass = true;
            }

            #region processCircular
            if (hostTrace.IsCircularGraph)
            {
                foreach (List<PointF> lines in lowerLine)
                {
                    foreach (PointF point in lines)
                    {
                        // The cast truncates the X coordinate to a sweep index into the selected
                        // buffer.
                        SweepIndex = (int)point.X;
                        DataPointValue = finalData[SweepIndex];
                        // On circular graphs the limit is the lower circle radius for every point.
                        // On Smith charts the compared value is the magnitude, so re 0.3 and im
                        // 0.4 give 0.5, but the fail point still records the raw buffer value.
                        LimitValue = this.LimitCollection.LowerLimitCircleRadius;
                        if (hostTrace.IsSmith)
                        {
                            float re = HostTrace.FinalData.RealValues[SweepIndex];
                            float im = HostTrace.FinalData.ImagValue[SweepIndex];
                            DataPointValue = (float)NMathFunctions.Sqrt(re * re + im * im);
                        }
                        if (DataPointValue < LimitValue)
                        {
                            Pass = false;
                            double failIndex = this.GetAppropriateLimitPointPosition(SweepIndex);
                            float value = LimitValue;
                            float dpValue = finalData[SweepIndex];
                            IRippleLimitFailPoint failPoint = new RippleLimitPoint(LimitTestType.CentreValueLower, failIndex, value, SweepIndex, dpValue);
                            this.LimitCollection.LimitFailPoints.Add(failPoint);
                        }
                    }
                }
            }

            #endregion
            else
            {
                #region processRectangle

                int lineIndex = 0;
                foreach (List<PointF> lines in lowerLine)
                {
                    foreach (PointF point in lines)
                    {
                        SweepIndex = (int)point.X;
                        DataPointValue = finalData[SweepIndex];
                        LimitValue = point.Y;
                        if (DataPointValue < LimitValue)
                        {
                            Pass = false;
                            // Marks as failed each segment whose LineIndex equals this line's
                            // position in the lower line list.
                            for (int line = 0; line < this.LimitCollection.Count; line++)
                            {
                                if (this.LimitCollection[line].Second.LineIndex == lineIndex)
                                {//the line indexes are recorded for the GUI displaying the failed segment
                                    this.LimitCollection[line].Second.IsTestPass = false;
                                }
                            }

                            double failIndex = this.GetAppropriateLimitPointPosition(SweepIndex);
                            float value = LimitValue;
                            float dpValue = finalData[SweepIndex];
                            IRippleLimitFailPoint failPoint = new RippleLimitPoint(LimitTestType.CentreValueLower, failIndex, value, SweepIndex, dpValue);
                            this.LimitCollection.LimitFailPoints.Add(failPoint);
                        }
                    }
                    lineIndex++;
                }

                #endregion

            }

            return Pass;

        }

        /// <summary>
        /// Same as the lower check with the comparison reversed: data above the limit fails, using
        /// the upper lines, the upper circle radius and the First halves of the pairs.
        /// </summary>
        private bool ProcessUpperLines(List<float> finalData, ref float LimitValue, ref float DataPointValue, ref int SweepIndex)
        {
            List<List<PointF>> upperLine = this.LimitCollection.UpperLimitLines;
            bool Pass = true;
            foreach (Pair<IRippleLimitSegment, IRippleLimitSegment> limitLines in this.LimitCollection)
            {
                limitLines.First.IsTestPass = true;
            }

            #region processCircular

            if (hostTrace.IsCircularGraph)
            {

                foreach (List<PointF> lines in upperLine)
                {
                    foreach (PointF point in lines)
                    {
                        SweepIndex = (int)point.X;
                        DataPointValue = finalData[SweepIndex];
                        LimitValue = this.LimitCollection.UpperLimitCircleRadius;
                        if (hostTrace.IsSmith)
                        {
                            float re = HostTrace.FinalData.RealValues[SweepIndex];
                            float im = HostTrace.FinalData.ImagValue[SweepIndex];
                            DataPointValue = (float)NMathFunctions.Sqrt(re * re + im * im);
                        }
                        if (DataPointValue > LimitValue)
                        {
                            Pass = false;
                            double failIndex = this.GetAppropriateLimitPointPosition(SweepIndex);
                            float dpValue = finalData[SweepIndex];
                            IRippleLimitFailPoint failPoint = new RippleLimitPoint(LimitTestType.CentreValueUpper, failIndex, LimitValue, SweepIndex, dpValue);
                            this.LimitCollection.LimitFailPoints.Add(failPoint);
                        }
                    }
                }
            }

            #endregion

            else
            {
                #region processRectangle

                int lineIndex = 0;
                foreach (List<PointF> lines in upperLine)
                {
                    foreach (PointF point in lines)
                    {
                        SweepIndex = (int)point.X;
                        DataPointValue = finalData[SweepIndex];
                        LimitValue = point.Y;
                        if (DataPointValue > LimitValue)
                        {
                            Pass = false;
                            for (int line = 0; line < this.LimitCollection.Count; line++)
                            {
                                if (this.LimitCollection[line].First.LineIndex == lineIndex)
                                {
                                    this.LimitCollection[line].First.IsTestPass = false;
                                }
                            }
                            double failIndex = this.GetAppropriateLimitPointPosition(SweepIndex);
                            float dpValue = finalData[SweepIndex];
                            IRippleLimitFailPoint failPoint = new RippleLimitPoint(LimitTestType.CentreValueUpper, failIndex, LimitValue, SweepIndex, dpValue);
                            this.LimitCollection.LimitFailPoints.Add(failPoint);
                        }
                    }
                    lineIndex++;
                }


                #endregion
            }
            return Pass;
        }

        /// <summary>
        /// Returns the buffer that GetTracePointBuffer selects: real values for upper and both,
        /// imaginary values for lower.
        /// </summary>
        protected virtual List<float> SwithTestDataSource()
        {
            List<float> finalData = this.HostTrace.FinalData.RealValues;
            FinalDataEnum linetype = this.GetTracePointBuffer((this.HostTrace as Trace));
            switch (linetype)
            {
                case ((FinalDataEnum.upper)):
                    finalData = this.HostTrace.FinalData.RealValues;
                    break;
                case ((FinalDataEnum.lower)):
                    finalData = this.HostTrace.FinalData.ImagValue;
                    break;
                case (FinalDataEnum.both):
                    finalData = this.HostTrace.FinalData.RealValues;
                    break;
                default:
                    finalData = null;
                    break;
            }
            return finalData;
        }


        #region Property
        /// <summary>
        /// Prefers the host trace's graph type. The stored field, which the setter writes, is used
        /// only when no trace is attached.
        /// </summary>
        public override MtEnum.GraphTypeEnum GraphType
        {
            get
            {
                if (this.HostTrace != null)
                {
                    return this.HostTrace.GraphType;
                }
                return this.graphType;
            }
            set { this.graphType = value; }
        }

        public override MtEnum.RippleValueEnum RippleValue
        {
            get
            {
                if (this.HostTrace != null)
                {
                    return this.HostTrace.RippleValue;
                }
                return this.rippleValue;
            }
            set { this.rippleValue = value; }
        }

        /// <summary>
        /// Converter for List.ConvertAll, used to turn the DAC list into doubles.
        /// </summary>
        static double UintToDouble(uint value)
        {
            Double doubleValue = Convert.ToDouble(value);
            return doubleValue;
        }
        /// <summary>
        /// With the external ports test set on, driving ports 1 and 2 map to PORT_1 and any other
        /// port maps to PORT_2. Otherwise the trace's own driving port is returned.
        /// </summary>
        internal MtEnum.PortNumberEnum GetParentTraceDrivingPort()
        {
            if (this.ChannelComponent.SysControl.Configuration.IsExternalPortsTestSetOn)
            {
                MtEnum.PortNumberEnum test = HostTrace.Response.DrivingPort;
                if (test == MtEnum.PortNumberEnum.PORT_1 || test == MtEnum.PortNumberEnum.PORT_2)
                {
                    return MtEnum.PortNumberEnum.PORT_1;
                }
                else
                {
                    return MtEnum.PortNumberEnum.PORT_2;
                }
            }
            else
            {
                return HostTrace.Response.DrivingPort;
            }
        }
        /// <summary>
        /// Looks up the power settings for the port chosen by GetParentTraceDrivingPort.
        /// </summary>
        internal IPowerSweepPortPower GetAppropriatePowerSweepPort
        {
            get
            {
                return this.ChannelComponent.PowerSweepPortPowerCollection[this.GetParentTraceDrivingPort()];

            }
        }

        /// <summary>
        /// Converter for List.ConvertAll, used to turn effective power lists into doubles.
        /// </summary>
        static double FloatToDouble(float value)
        {
            Double doubleValue = Convert.ToDouble(value);
            return doubleValue;
        }
        /// <summary>
        /// get the position on the x axis for a point index; values are stored by index, so they are
        /// converted to the appropriate position
        /// </summary>
        /// <param name="indexer"></param>
        /// <returns></returns>
        private double GetAppropriateLimitPointPosition(int indexer)
        {
            // Maps a point number by mode: the time list (converted to distance in distance mode),
            // the DAC value, the effective power through the power index list, or the frequency
            // through FrequencyIndexes. Any exception is logged and the result stays 0.
            double position = 0;
            try
            {
                bool working = true;
                if (working)
                {
                    switch (LimitTestDataType)
                    {
                        case LimitTestDataTypeEnum.Distance:
                            position = HostTrace.TimeDomain.RangeSetup.TimeList[indexer];
                            position = GetAppropriateDistancePosition(position);
                            break;
                        case LimitTestDataTypeEnum.Time:
                            position = HostTrace.TimeDomain.RangeSetup.TimeList[indexer];
                            break;
                        case LimitTestDataTypeEnum.Dac:
                            List<uint> dacList = ChannelComponent.SysControl.Diagnostics.TroubleShooting.DacListControl.DacList;
                            position = Convert.ToDouble(dacList[indexer]);
                            break;
                        case LimitTestDataTypeEnum.Power:
                            List<int> powerIndexList = GetAppropriatePowerSweepPort.PowerIndexList;
                            List<float> _powerList = ((PowerSweepPortPower)GetAppropriatePowerSweepPort).EffPowerList;
                            position = Convert.ToDouble(_powerList[powerIndexList[indexer]]);

                            break;
                        default:// all frequency case 
                            position = ChannelComponent.FrequencyList[ChannelComponent.FrequencyIndexes[indexer]];
                            break;

                    }
                }
            }
            catch (Exception ee)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetAppropriateLimitPosition of RippleLimitController.cs", ee);
            }

            return position;
        }



        /// <summary>
        /// Works the other way from GetAppropriateLimitPointPosition: it finds the point number
        /// nearest to value in the list for the mode. Time and distance share the time list, DAC
        /// and power lists are first converted to doubles, and frequency uses FindClosestValue with
        /// the CW state and FrequencyIndexes.
        /// </summary>
        private int GetAppropriateIndex(LimitTestDataTypeEnum testDataType, double value)
        {
            int pointIndex = 0;
            switch (testDataType)
            {
                case LimitTestDataTypeEnum.Time:
                case LimitTestDataTypeEnum.Distance:
                    pointIndex = ActionHelper.FindClosestPositionalValue(value, HostTrace.TimeDomain.RangeSetup.TimeList, 0);
                    break;
                case LimitTestDataTypeEnum.Dac:
                    List<uint> dacList = SysCtrl.Diagnostics.TroubleShooting.DacListControl.DacList;
                    List<double> listData = dacList.ConvertAll<double>(UintToDouble);
                    pointIndex = ActionHelper.FindClosestPositionalValue(value, listData, 0);
                    break;
                case LimitTestDataTypeEnum.Power:
                    List<float> _powerList = ((PowerSweepPortPower)GetAppropriatePowerSweepPort).EffPowerList;
                    List<double> powerList = _powerList.ConvertAll<double>(FloatToDouble);
                    pointIndex = ActionHelper.FindClosestPositionalValue((float)value, powerList, 0);
                    break;
                default:// all frequency case 
                    pointIndex = ActionHelper.FindClosestValue(value, ChannelComponent.CwMode.IsCwOn, false, ChannelComponent.FrequencyList, ChannelComponent.FrequencyIndexes);
                    break;

            }
            return pointIndex;
        }

        /// <summary>
        /// Time-axis traces give Distance or Time depending on the display unit. Otherwise a DAC
        /// sweep in troubleshooting mode gives Dac; linear, segment and CW sweeps give CwMode when
        /// CW is on and Frequency when it is off; power sweeps give Power. Any other sweep type,
        /// such as log, stays Frequency.
        /// </summary>
        private LimitTestDataTypeEnum GetLimitTestDataType()
        {
            LimitTestDataTypeEnum ret = LimitTestDataTypeEnum.Frequency;
            if (HostTrace.IsInTimeAxis)
            {
                if (HostTrace.TimeDomain.DisplayUnitType == MtEnum.TDDisplayUnitEnum.Unit_DISTANCE)
                    ret = LimitTestDataTypeEnum.Distance;
                else
                    ret = LimitTestDataTypeEnum.Time;
            }
            else
            {

                ret = LimitTestDataTypeEnum.Frequency;
                if (SysCtrl.Diagnostics.TroubleShooting.InTroubleShootingMode && SysCtrl.Diagnostics.TroubleShooting.IsDacSweep)
                {
                    ret = LimitTestDataTypeEnum.Dac;
                }
                else
                {
                    switch (SysCtrl.ChannelCollection[ChannelComponent.ChanNum]
                                .CurrentApplication.SweepType)
                    {
                        case SweepTypeEnum.Linear:
                        case SweepTypeEnum.Segment:
                        case SweepTypeEnum.Cw:
                            if (SysCtrl.ChannelCollection[ChannelComponent.ChanNum]
                                    .CurrentApplication.LinearFrequencySweep.CwMode.IsCwOn)
                            {
                                ret = LimitTestDataTypeEnum.CwMode;
                            }
                            else
                            {
                                ret = LimitTestDataTypeEnum.Frequency;
                            }
                            break;
                        case SweepTypeEnum.PowerSweep:
                            ret = LimitTestDataTypeEnum.Power;
                            break;
                    }
                }
            }
            return ret;
        }

        private void UpdateLimitConfig()
        {
            UpdateLimits();
        }

        /// <summary>
        /// Rebuilds the limits through UpdateLimitConfig when the limit mode changes.
        /// </summary>
        public override void InformLimitModeChange()
        {
            this.UpdateLimitConfig();
        }
        #endregion





        public override IRippleLimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, LimitTestType testType, float radius)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion


        public override IRippleLimitCollection LowerTraceLimitCollection
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public override IRippleLimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, float y1Sub, float y2Sub, LimitTestType testType)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #region RPIA Members


        public override void GetLowerTraceFailedLimitPoints(ref List<IRippleLimitFailPoint> dataPoints)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
