/*
 * Presents one limit-line controller that is really a pair: an upper-trace controller and a
 * lower-trace controller, both built on the same host trace and channel component. Commands that
 * change segments, visibility or testing are sent to both inner controllers. Most queries answer
 * from the upper controller alone. Events from the upper controller are always raised again from
 * this object, but events from the lower one are raised only while the graph type is a dual-trace
 * format. The pair is serialized under two named keys, and the event wiring is rebuilt when it is
 * deserialized. RippleLimitPoint is a plain holder for one tested point and its failed value.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Remoting.Lifetime;
using System.Diagnostics;


using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;


#endregion

namespace AC_MiddleTier.Impl {
    /// <summary>
    /// Composite controller that routes RippleLimitController calls to two inner controllers and
    /// merges their events into its own.
    /// </summary>
    [Serializable]
    internal class DualTraceRippleLimitController : RippleLimitController {
        /// <summary>
        /// Built as a BasicRippleLimitController; it is the source for the host trace, graph type,
        /// collection and most read-only answers.
        /// </summary>
        private RippleLimitController upperController;
        /// <summary>
        /// Built as a LowerTraceRippleLimitController; it gets the same mutating calls as the upper
        /// one, and its events are filtered by IsDualTraceMode.
        /// </summary>
        private RippleLimitController lowerController;

        /// <summary>
        /// Leaves both inner controllers null and connects no events; the serialization constructor
        /// is the path that fills them.
        /// </summary>
        internal DualTraceRippleLimitController() { }

        /// <summary>
        /// Both inner controllers get the same host trace and channel component, and ConnectEvents
        /// must run after both fields are assigned because it subscribes to each of them.
        /// </summary>
        internal DualTraceRippleLimitController(Trace hostTrace, IIApplicationAccessPoint channelComponent) {
            this.upperController = new BasicRippleLimitController(hostTrace, channelComponent);
            this.lowerController = new LowerTraceRippleLimitController(hostTrace, channelComponent);
            this.ConnectEvents();
        }

        /// <summary>
        /// Each += adds one more subscription, so calling this twice on the same pair would raise
        /// every forwarded event twice; it is called once from each constructor that assigns the
        /// controllers.
        /// </summary>
        private void ConnectEvents() {
            this.upperController.LimitSegmentActived += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.IRippleLimitSegment>>(OnUpperTrace_LimitSegmentActived);
            this.upperController.LimitSegmentUpdateAllEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.IRippleLimitSegment>>(OnUpperTrace_LimitSegmentUpdateAllEvent);
            this.upperController.LimitSegmentUpdated += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.IRippleLimitSegment>>(OnUpperTrace_LimitSegmentUpdated);
            this.upperController.LimitTestStateChanged += new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, object>>(OnUpperTrace_LimitTestStateChanged);
            this.upperController.LimitLineIsShowingChanged += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(this.upperController_LimitLineIsShowingChanged);

            this.lowerController.LimitSegmentActived += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.IRippleLimitSegment>>(OnLowerTrace_LimitSegmentActived);
            this.lowerController.LimitSegmentUpdateAllEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.IRippleLimitSegment>>(OnLowerTrace_LimitSegmentUpdateAllEvent);
            this.lowerController.LimitSegmentUpdated += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.IRippleLimitSegment>>(OnLowerTrace_LimitSegmentUpdated);
            this.lowerController.LimitTestStateChanged += new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<bool, object>>(OnLowerTrace_LimitTestStateChanged);
            this.lowerController.LimitLineIsShowingChanged += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(this.lowerController_LimitLineIsShowingChanged);
        }

        /// <summary>
        /// Upper-trace visibility changes are always passed on unchanged.
        /// </summary>
        private void upperController_LimitLineIsShowingChanged(Object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e) {
            this.FireLimitLineIsShowingChangedEvent(e.Arg1);
        }

        /// <summary>
        /// Lower-trace visibility changes reach listeners only in a dual-trace graph format, so
        /// single-trace formats report only the upper trace.
        /// </summary>
        private void lowerController_LimitLineIsShowingChanged(Object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e) {
            if (this.IsDualTraceMode()) {
                this.FireLimitLineIsShowingChangedEvent(e.Arg1);
            }
        }

        private void OnUpperTrace_LimitTestStateChanged(Object sender, AC_MiddleTierPublic.TwoParamEventArgs<bool, object> e) {
            this.FireLimitTestStateUpdateEvent(e.Arg1);
        }

        private void OnUpperTrace_LimitSegmentUpdated(Object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.IRippleLimitSegment> e) {
            this.FireLimitSegmentUpdatedEvent(e.ParamValue);
        }

        private void OnUpperTrace_LimitSegmentUpdateAllEvent(Object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.IRippleLimitSegment> e) {
            this.FireLimitSegmentUpdateAllEvent(e.ParamValue);
        }

        private void OnUpperTrace_LimitSegmentActived(Object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.IRippleLimitSegment> e) {
            this.FireLimitSegmentActivedEvent(e.ParamValue);
        }

        /// <summary>
        /// Decides whether lower-trace events are forwarded, using GraphType (which reads the upper
        /// controller); ImpedanceMag_Phase, RealImag_LinMag and Smith_Phase give true, and every
        /// other value falls through the switch and gives false.
        /// </summary>
        private bool IsDualTraceMode() {
            bool isDualTraceMode = false;
            switch (this.GraphType) {
                case GraphTypeEnum.ImpedanceMag_Phase:
                case GraphTypeEnum.RealImag_LinMag:
                case GraphTypeEnum.Smith_Phase: {
                    isDualTraceMode = true;
                    break;
                }
            }
            return isDualTraceMode;
        }

        /// <summary>
        /// Each lower-trace handler below applies the same dual-trace filter before re-raising the
        /// event through the shared Fire methods.
        /// </summary>
        private void OnLowerTrace_LimitTestStateChanged(Object sender, AC_MiddleTierPublic.TwoParamEventArgs<bool, object> e) {
            if (this.IsDualTraceMode()) {
                this.FireLimitTestStateUpdateEvent(e.Arg1);
            }
        }

        private void OnLowerTrace_LimitSegmentUpdated(Object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.IRippleLimitSegment> e) {
            if (this.IsDualTraceMode()) {
                this.FireLimitSegmentUpdatedEvent(e.ParamValue);
            }
        }

        private void OnLowerTrace_LimitSegmentUpdateAllEvent(Object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.IRippleLimitSegment> e) {
            if (this.IsDualTraceMode()) {
                this.FireLimitSegmentUpdateAllEvent(e.ParamValue);
            }
        }

        private void OnLowerTrace_LimitSegmentActived(Object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.IRippleLimitSegment> e) {
            if (this.IsDualTraceMode()) {
                this.FireLimitSegmentActivedEvent(e.ParamValue);
            }
        }

        /// <summary>
        /// Reads the index from the upper controller but writes it to both, so the active segment
        /// stays at the same position in the two lists.
        /// </summary>
        public override int ActiveLimitSegmentNum {
            get {
                return this.upperController.ActiveLimitSegmentNum;
            }
            set {
                this.upperController.ActiveLimitSegmentNum = value;
                this.lowerController.ActiveLimitSegmentNum = value;
            }
        }

        /// <summary>
        /// The lower controller gets the same segment first; its returned segment is discarded, and
        /// the caller receives the upper one.
        /// </summary>
        public override AC_MiddleTierPublic.IRippleLimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, AC_MiddleTierPublic.MTEnum.LimitTestType testType, float radius) {
            this.lowerController.AddLimitSegment(x1, y1, x2, y2, testType, radius);
            return this.upperController.AddLimitSegment(x1, y1, x2, y2, testType, radius);
        }

        /// <summary>
        /// A lower controller with no host trace borrows the upper one's, so both can build a
        /// segment; the asserts flag a pair where even the upper trace is missing.
        /// </summary>
        public override AC_MiddleTierPublic.IRippleLimitSegment AddLimitSegment() {
            if (lowerController.HostTrace == null) {
                lowerController.HostTrace = upperController.HostTrace;
            }
            System.Diagnostics.Trace.Assert(lowerController.HostTrace != null);
            System.Diagnostics.Trace.Assert(upperController.HostTrace != null);
            // Both controllers receive a segment; the caller gets the upper one.
            this.lowerController.AddLimitSegment();
            return this.upperController.AddLimitSegment();
        }

        /// <summary>
        /// Same host-trace borrowing as the parameterless overload, with the test type passed to
        /// both controllers.
        /// </summary>
        public override AC_MiddleTierPublic.IRippleLimitSegment AddLimitSegment(AC_MiddleTierPublic.MTEnum.LimitTestType testType) {
            if (lowerController.HostTrace == null) {
                lowerController.HostTrace = upperController.HostTrace;
            }
            System.Diagnostics.Trace.Assert(lowerController.HostTrace != null);
            System.Diagnostics.Trace.Assert(upperController.HostTrace != null);
            this.lowerController.AddLimitSegment(testType);
            return this.upperController.AddLimitSegment(testType);
        }

        /// <summary>
        /// Inserts numSeg segments at segNum in both lists, lower first, keeping the two lists the
        /// same length.
        /// </summary>
        public override void AddLimitSegmentAt(int segNum, int numSeg) {
            this.lowerController.AddLimitSegmentAt(segNum, numSeg);
            this.upperController.AddLimitSegmentAt(segNum, numSeg);
        }

        /// <summary>
        /// Inserts at the same index in both lists and returns the upper controller's new segment.
        /// </summary>
        public override AC_MiddleTierPublic.IRippleLimitSegment AddLimitSegmentAt(int segNum) {
            this.lowerController.AddLimitSegmentAt(segNum);
            return this.upperController.AddLimitSegmentAt(segNum);
        }

        public override void ClearAll() {
            this.upperController.ClearAll();
            this.lowerController.ClearAll();
        }

        /// <summary>
        /// Only the upper list is counted.
        /// </summary>
        public override int Count {
            get {
                return this.upperController.Count;
            }
        }

        /// <summary>
        /// Deletion runs on the upper controller first and then on the lower one, with the same
        /// arguments, in this and the two overloads below.
        /// </summary>
        public override void DeleteLimitSegment() {
            this.upperController.DeleteLimitSegment();
            this.lowerController.DeleteLimitSegment();
        }

        public override void DeleteLimitSegmentAt(int segNum, int numSeg) {
            this.upperController.DeleteLimitSegmentAt(segNum, numSeg);
            this.lowerController.DeleteLimitSegmentAt(segNum, numSeg);
        }

        public override void DeleteLimitSegmentAt(int segNum) {
            this.upperController.DeleteLimitSegmentAt(segNum);
            this.lowerController.DeleteLimitSegmentAt(segNum);
        }

        /// <summary>
        /// The active index comes from the upper controller only.
        /// </summary>
        protected internal override bool GetActiveSegment(ref int index) {
            return this.upperController.GetActiveSegment(ref index);
        }

        /// <summary>
        /// Upper-trace failures only; lower-trace failures are read through
        /// GetLowerTraceFailedLimitPoints.
        /// </summary>
        public override void GetFailedLimitPoints(ref List<AC_MiddleTierPublic.IRippleLimitFailPoint> dataPoints) {
            this.upperController.GetFailedLimitPoints(ref dataPoints);
        }

        /// <summary>
        /// Reads back the two controllers under the same key names GetObjectData writes, then wires
        /// their events again so that the restored pair forwards notifications; any failure is
        /// rethrown.
        /// </summary>
        protected DualTraceRippleLimitController(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            try {
                this.upperController = (RippleLimitController)info.GetValue("upperController", typeof(RippleLimitController));
                this.lowerController = (RippleLimitController)info.GetValue("lowerController", typeof(RippleLimitController));
                this.ConnectEvents();
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Stores only the two inner controllers; every other value this class exposes is read
        /// through them.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            info.AddValue("upperController", this.upperController);
            info.AddValue("lowerController", this.lowerController);
        }

        /// <summary>
        /// The setter changes only the upper controller, and IsDualTraceMode reads this value to
        /// decide whether lower-trace events pass through.
        /// </summary>
        public override AC_MiddleTierPublic.MTEnum.GraphTypeEnum GraphType {
            get {
                return this.upperController.GraphType;
            }
            set {
                this.upperController.GraphType = value;
            }
        }

        /// <summary>
        /// The ripple value setting lives on the upper controller only.
        /// </summary>
        public override AC_MiddleTierPublic.MTEnum.RippleValueEnum RippleValue {
            get {
                return this.upperController.RippleValue;
            }
            set {
                this.upperController.RippleValue = value;
            }
        }

        public override void Hide() {
            this.upperController.Hide();
            this.lowerController.Hide();
        }

        /// <summary>
        /// The setter asserts a non-null trace and assigns only the upper controller; the lower
        /// trace is set through LowerHostTrace, or it is copied from the upper one by
        /// AddLimitSegment.
        /// </summary>
        public override AC_MiddleTierPublic.ITrace HostTrace {
            get {
                return this.upperController.HostTrace;
            }
            set {
                System.Diagnostics.Trace.Assert(value != null);
                this.upperController.HostTrace = value;
            }
        }

        /// <summary>
        /// Unlike HostTrace, this setter has no null assert, and the parameterless AddLimitSegment
        /// overloads fill a null lower trace from the upper one.
        /// </summary>
        public AC_MiddleTierPublic.ITrace LowerHostTrace {
            get {
                return this.lowerController.HostTrace;
            }
            set {
                this.lowerController.HostTrace = value;
            }
        }

        /// <summary>
        /// Only the upper controller is told of a limit mode change.
        /// </summary>
        public override void InformLimitModeChange() {
            this.upperController.InformLimitModeChange();
        }

        /// <summary>
        /// This property and the read-only properties below report the upper controller's state
        /// only.
        /// </summary>
        public override bool IsShowing {
            get {
                return this.upperController.IsShowing;
            }
        }

        public override bool IsRippleValueOn {
            get {
                return this.upperController.IsRippleValueOn;
            }
        }

        public override bool IsTesting {
            get {
                return this.upperController.IsTesting;
            }
        }

        public override AC_MiddleTierPublic.IRippleLimitCollection LimitCollection {
            get {
                return this.upperController.LimitCollection;
            }
            set {
                this.upperController.LimitCollection = value;
            }
        }

        public override int NumberOfDataPoint {
            get {
                return this.upperController.NumberOfDataPoint;
            }
        }

        /// <summary>
        /// Both inner controllers finish their own deserialization, in upper-then-lower order.
        /// </summary>
        public override void OnDeserialization(Object sender) {
            this.upperController.OnDeserialization(sender);
            this.lowerController.OnDeserialization(sender);
        }

        /// <summary>
        /// Processing runs on both traces, upper first.
        /// </summary>
        public override void ProcessLimit() {
            this.upperController.ProcessLimit();
            this.lowerController.ProcessLimit();
        }

        /// <summary>
        /// The same final data object is handed to both controllers.
        /// </summary>
        public override void ProcessLimit(AC_MiddleTierPublic.IFinalData traceData) {
            this.upperController.ProcessLimit(traceData);
            this.lowerController.ProcessLimit(traceData);
        }

        /// <summary>
        /// Holds the upper collection's AccessLock for the whole reload. Read errors and segment
        /// errors are wrapped separately in VNAArgumentException with CHANNELCONTROLLER_5905. Each
        /// item is replayed through the upper controller's six-argument AddLimitSegment.
        /// </summary>
        public override void RecallLimit(string path) {
            int segNum = 0;
            lock (LimitCollection.AccessLock) {
                RippleLimitSegmentList limitSegmentColection;
                XmlSerializer s;
                System.IO.TextReader r;

                //-Read the data
                try {
                    // Any failure while opening or parsing the file becomes "Limit Line file
                    // invalid", with the inner message kept.
                    s = new XmlSerializer(typeof(RippleLimitSegmentList));
                    r = new System.IO.StreamReader(path);
                    limitSegmentColection = (RippleLimitSegmentList)s.Deserialize(r);

                    r.Close();
                } catch (Exception eX) {
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(
                                          AC_MiddleTierPublic.VNAException.ExceptionEnum.CHANNELCONTROLLER_5905,
                                          "Limit Line file invalid",
                                          eX.Message);
                }

                try {
                    // segNum is 1-based once the loop starts; a failure while adding the third
                    // item reports "Segment 3 error", and a failure before the loop reports
                    // "Segment 0 error".
                    segNum = 0;
                    //=====================================================================================
                    // Clear radius variable to be used in AddLimitSegment().
                    //=====================================================================================
                    this.upperController.LimitCollection.UpperLimitCircleRadius = 0f;
                    // The saved radii are reset before the lists are cleared and rebuilt.
                    this.lowerController.LimitCollection.LowerLimitCircleRadius = 0f;

                    this.upperController.ClearAll();
                    this.lowerController.ClearAll(); // clear lower trace

                    // Each element is cast to RippleLimitSegmentItem by the foreach, so an element
                    // of another type raises an exception that is reported as a segment error.
                    ArrayList LimitSegmentList = new ArrayList(limitSegmentColection.LimitSegement);
                    foreach (RippleLimitSegmentItem segItem in LimitSegmentList) {
                        // Incremented before the add, so the number names the item being added
                        // when it throws.
                        segNum++;
                        this.upperController.AddLimitSegment(segItem.X1, segItem.Y1, segItem.X2, segItem.Y2, segItem.TestType, segItem.CircleRadius);
                    }
                } catch (Exception exp) {
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(
                                          AC_MiddleTierPublic.VNAException.ExceptionEnum.CHANNELCONTROLLER_5905,
                                          String.Format("Segment {0} error", segNum),
                                          exp.Message);
                }
            }
        }

        /// <summary>
        /// The same segment object is reported to both controllers.
        /// </summary>
        public override void ReportLimitSegmentChanged(AC_MiddleTierPublic.IRippleLimitSegment seg) {
            this.upperController.ReportLimitSegmentChanged(seg);
            this.lowerController.ReportLimitSegmentChanged(seg);
        }

        public override void ReportSegmentActive(AC_MiddleTierPublic.IRippleLimitSegment seg) {
            this.upperController.ReportSegmentActive(seg);
            this.lowerController.ReportSegmentActive(seg);
        }

        /// <summary>
        /// Writes one XML list holding the First segment of each pair, upper items flagged true and
        /// then lower items flagged false. For example, 2 upper and 3 lower segments give items 1
        /// and 2 (true), then 1, 2 and 3 (false). StreamWriter replaces any existing file at path.
        /// </summary>
        public override void SaveLimit(string path) {
            RippleLimitSegmentList limitSegmentList = new RippleLimitSegmentList();
            int n = 1;
            // add up-trace segments to the list
            foreach (Pair<AC_MiddleTierPublic.IRippleLimitSegment, AC_MiddleTierPublic.IRippleLimitSegment> segPair in this.LimitCollection) {
                RippleLimitSegmentItem limitSeg = new RippleLimitSegmentItem(n++, true, segPair.First.TestType, segPair.First.X1, segPair.First.Y1, segPair.First.X2, segPair.First.Y2, segPair.First.CircleRadius);

                limitSegmentList.AddItem(limitSeg);
            }
            // Numbering restarts at 1, so lower-trace items are numbered on their own rather than
            // after the upper ones.
            n = 1;
            // add low-trace segments to the list
            foreach (Pair<AC_MiddleTierPublic.IRippleLimitSegment, AC_MiddleTierPublic.IRippleLimitSegment> segPair in this.LowerTraceLimitCollection) {
                RippleLimitSegmentItem limitSeg = new RippleLimitSegmentItem(n++, false, segPair.First.TestType, segPair.First.X1, segPair.First.Y1, segPair.First.X2, segPair.First.Y2, segPair.First.CircleRadius);

                limitSegmentList.AddItem(limitSeg);
            }
            // now serialize
            XmlSerializer s = new XmlSerializer(typeof(RippleLimitSegmentList));
            System.IO.TextWriter w = new System.IO.StreamWriter(path);
            s.Serialize(w, limitSegmentList);
            w.Close();
        }

        /// <summary>
        /// Sets the same active index in both controllers, as the ActiveLimitSegmentNum setter
        /// does.
        /// </summary>
        public override void SetActiveSegment(int index) {
            this.upperController.SetActiveSegment(index);
            this.lowerController.SetActiveSegment(index);
        }

        /// <summary>
        /// Show, Hide, the test switches and the ripple-value switches all run on the upper
        /// controller and then on the lower one.
        /// </summary>
        public override void Show() {
            this.upperController.Show();
            this.lowerController.Show();
        }

        public override void TestOff() {
            this.upperController.TestOff();
            this.lowerController.TestOff();
        }

        public override void TestOn() {
            this.upperController.TestOn();
            this.lowerController.TestOn();
        }

        public override void RippleValueOff() {
            this.upperController.RippleValueOff();
            this.lowerController.RippleValueOff();
        }

        public override void RippleValueOn() {
            this.upperController.RippleValueOn();
            this.lowerController.RippleValueOn();
        }

        /// <summary>
        /// The trace number is kept only on the upper controller.
        /// </summary>
        public override AC_MiddleTierPublic.MTEnum.TraceEnum TraceNumer {
            get {
                return this.upperController.TraceNumer;
            }
            set {
                this.upperController.TraceNumer = value;
            }
        }

        /// <summary>
        /// The upper controller runs the computation over the same index range, but the value
        /// returned is the lower controller's; the two methods below follow the same pattern.
        /// </summary>
        public override double ComputeCenterValueLimits(int startIndex, int stopIndex) {
            this.upperController.ComputeCenterValueLimits(startIndex, stopIndex);
            return this.lowerController.ComputeCenterValueLimits(startIndex, stopIndex);
        }

        public override float ComputeAbsoluteValueLimits(int startIndex, int stopIndex) {
            this.upperController.ComputeAbsoluteValueLimits(startIndex, stopIndex);
            return this.lowerController.ComputeAbsoluteValueLimits(startIndex, stopIndex);
        }

        public override float ComputeMarginValueLimits(int startIndex, int stopIndex) {
            this.upperController.ComputeMarginValueLimits(startIndex, stopIndex);
            return this.lowerController.ComputeMarginValueLimits(startIndex, stopIndex);
        }

        public override void UpdateLimits() {
            this.upperController.UpdateLimits();
            this.lowerController.UpdateLimits();
        }

        /// <summary>
        /// Exposes the lower controller's collection, which SaveLimit walks for the items it flags
        /// false.
        /// </summary>
        public override AC_MiddleTierPublic.IRippleLimitCollection LowerTraceLimitCollection {
            get {
                return this.lowerController.LimitCollection;
            }
            set {
                this.lowerController.LimitCollection = value;
            }
        }

        /// <summary>
        /// Upper Y values go to the upper trace and the Sub values to the lower trace, both with
        /// radius 1f; unlike the other overloads, this one returns the lower segment.
        /// </summary>
        public override AC_MiddleTierPublic.IRippleLimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, float y1Sub, float y2Sub, AC_MiddleTierPublic.MTEnum.LimitTestType testType) {
            this.upperController.AddLimitSegment(x1, y1, x2, y2, testType,1f);
            return this.lowerController.AddLimitSegment(x1, y1Sub, x2, y2Sub, testType,1f);
        }

        /// <summary>
        /// Collects fail points from the lower trace into the caller's list.
        /// </summary>
        public override void GetLowerTraceFailedLimitPoints(ref List<AC_MiddleTierPublic.IRippleLimitFailPoint> dataPoints) {
            this.lowerController.GetFailedLimitPoints(ref dataPoints);
        }

        /// <summary>
        /// Reads from the upper controller but assigns both, so the two always report through the
        /// same channel component.
        /// </summary>
        public override IIApplicationAccessPoint ChannelComponent {
            get {
                return this.upperController.ChannelComponent;
            }
            set {
                this.upperController.ChannelComponent = value;
                this.lowerController.ChannelComponent = value;
            }
        }

        public override bool IsDistanceAxis {
            get {
                return this.upperController.IsDistanceAxis;
            }
        }
    }

    /// <summary>
    /// This class provides all the information needed to test accross a boundary. 
    /// </summary>
    [Serializable]
    internal class RippleLimitPoint : AC_MiddleTierPublic.IRippleLimitPoint, AC_MiddleTierPublic.IRippleLimitFailPoint {
        /// <summary>
        /// Position of the point in the data array; the first constructor sets it through the Index
        /// property.
        /// </summary>
        private int index;
        private double valueX;
        private float valueY;
        /// <summary>
        /// Stays 0 unless the fail-point constructor sets it or the property is assigned.
        /// </summary>
        private float failedYValue;
        /// <summary>
        /// Defaults to UpperOnly, which the index, X and Y constructor keeps.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.LimitTestType limitTestType = AC_MiddleTierPublic.MTEnum.LimitTestType.UpperOnly;

        internal RippleLimitPoint(int index, double valueX, float valueY) {
            this.Index = index;
            this.valueX = valueX;
            this.valueY = valueY;
        }

        /// <summary>
        /// Builds a failed point, with the test type that failed and the Y value recorded at
        /// failure beside the measured point.
        /// </summary>
        internal RippleLimitPoint(AC_MiddleTierPublic.MTEnum.LimitTestType testType, double valueX, float valueY, int index, float failedYValue) {
            this.valueX = valueX;
            this.valueY = valueY;
            this.limitTestType = testType;
            this.index = index;
            this.failedYValue = failedYValue;
        }

        #region IRippleLimitPoint Members

        public int Index {
            get { return this.index; }
            set { this.index = value; }
        }

        public double ValueX {
            get { return this.valueX; }
            set { this.valueX = value; }
        }

        public float ValueY {
            get { return this.valueY; }
            set { this.valueY = value; }
        }

        public AC_MiddleTierPublic.MTEnum.LimitTestType TestType {
            get { return limitTestType; }
            set { limitTestType = value; }
        }

        #endregion

        #region IRippleLimitFailPoint Members

        /// <summary>
        /// The Y value recorded for a failed test, as set by the five-argument constructor.
        /// </summary>
        public float FailedYValue {
            get { return this.failedYValue; }
            set { this.failedYValue = value; }
        }

        #endregion
    }
}
