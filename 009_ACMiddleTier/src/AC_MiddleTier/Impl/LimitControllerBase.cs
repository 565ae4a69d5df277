/*
 * Base class for trace limit controllers. It declares the limit events and the abstract limit
 * members that each concrete controller fills in, plus protected helpers that raise those events
 * on a subclass's behalf. It also keeps the limit line colour, which defaults to red. Distance
 * positions are converted from time using the host trace's reference-plane dielectric, or a fixed
 * fallback when no reference plane is set. Subclasses decide when to fire the events; this class
 * only does the raising.
 */
namespace AC_MiddleTier.Impl
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.Serialization;
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.Utilities;

    /// <summary>
    /// A trace's limit line controller as the trace and the factory hold it: one trace's limits
    /// (LimitControllerImp) or an upper and a lower trace's limits (DualTraceLimitController).
    /// Holds the events and their raising, like its ripple sibling RippleLimitController.
    /// </summary>
    [Serializable]
    internal abstract class LimitController : ILimitController, ISerializable, IDeserializationCallback
    {
        #region "events"
        /// <summary>
        /// Virtual, unlike the other four events, so a subclass may override its add and remove
        /// accessors.
        /// </summary>
        public virtual event EventHandler<ThreeParamEventArgs<ILimitSegment>> LimitSegmentActived;
        public event EventHandler<ThreeParamEventArgs<ILimitSegment>> LimitSegmentUpdated;
        public event EventHandler<ThreeParamEventArgs<ILimitSegment>> LimitSegmentUpdateAllEvent;
        public event EventHandler<TwoParamEventArgs<bool, object>> LimitTestStateChanged;
        public event EventHandler<OneParamEventArg<bool>> LimitLineIsShowingChanged;
        #endregion

        #region "abstract members"
        /// <summary>
        /// Protected internal, so subclasses and other code in this assembly can call it; the ref
        /// parameter lets the implementation write the index back into the caller's variable.
        /// </summary>
        protected internal abstract bool GetActiveSegment(ref int index);
        public abstract IIApplicationAccessPoint ChannelComponent { get; set; }
        public abstract ILimitCollection LimitCollection { get; set; }
        public abstract ILimitCollection LowerTraceLimitCollection { get; set; }
        public abstract ILimitSegment AddLimitSegment();
        public abstract ILimitSegment AddLimitSegmentAt(int segNum);
        public abstract ITrace HostTrace { get; set; }
        public abstract bool IsDistanceAxis { get; }
        public abstract bool IsShowing { get; }
        public abstract bool IsTesting { get; }
        public abstract int ActiveLimitSegmentNum { get; set; }
        public abstract int Count { get; }
        public abstract int NumberOfDataPoint { get; }
        public abstract void AddLimitSegmentAt(int segNum, int numSeg);
        public abstract void ClearAll();
        public abstract void DeleteLimitSegment();
        public abstract void DeleteLimitSegmentAt(int segNum);
        public abstract void DeleteLimitSegmentAt(int segNum, int numSeg);
        public abstract void GetFailedLimitPoints(ref List<ILimitFailPoint> dataPoints);
        public abstract void GetLowerTraceFailedLimitPoints(ref List<ILimitFailPoint> dataPoints);
        /// <summary>
        /// Abstract, so each concrete controller writes its own state; with ISerializable only what
        /// GetObjectData adds is saved, and limitColor can be reached only through LimitLineColor.
        /// </summary>
        public abstract void GetObjectData(SerializationInfo info, StreamingContext context);
        public abstract void Hide();
        public abstract void InformLimitModeChange();
        public abstract void ProcessLimit();
        public abstract void ProcessLimit(IFinalData traceData);
        public abstract void RecallLimit(string path);
        public abstract void ReportLimitSegmentChanged(ILimitSegment seg);
        public abstract void ReportSegmentActive(ILimitSegment seg);
        public abstract void SaveLimit(string path);
        public abstract void SetActiveSegment(int index);
        public abstract void Show();
        public abstract void TestOff();
        public abstract void TestOn();
        public abstract void UpdateLimits();
        public abstract MTEnum.TraceEnum TraceNumer { get; set; }
        public abstract MTEnum.GraphTypeEnum GraphType { get; set; }
        /// <summary>
        /// Subclasses restore or rewire their state here once the whole object graph has been
        /// deserialized.
        /// </summary>
        public abstract void OnDeserialization(object sender);
        public abstract ILimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, MTEnum.LimitTestType testType, float radius);
        public abstract ILimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, float y1Sub, float y2Sub, MTEnum.LimitTestType testType);
        #endregion

        #region "firing events"
        /// <summary>
        /// Each Fire helper raises its event only when at least one handler is attached, with this
        /// controller as sender; with none attached the call does nothing.
        /// </summary>
        protected void FireLimitTestStateUpdateEvent(bool state)
        {
            if (this.LimitTestStateChanged != null)
            {
                // The second argument is always a new, empty object, so handlers get nothing from
                // it beyond the bool state.
                this.LimitTestStateChanged(this, new TwoParamEventArgs<bool, object>(state, new object()));
            }
        }

        protected void FireLimitSegmentActivedEvent(ILimitSegment seg)
        {
            if (this.LimitSegmentActived != null)
            {
                this.LimitSegmentActived(this, new ThreeParamEventArgs<ILimitSegment>(seg));
            }
        }

        protected void FireLimitSegmentUpdatedEvent(ILimitSegment seg)
        {
            if (this.LimitSegmentUpdated != null)
            {
                this.LimitSegmentUpdated(this, new ThreeParamEventArgs<ILimitSegment>(seg));
            }
        }

        protected void FireLimitSegmentUpdateAllEvent(ILimitSegment seg)
        {
            if (this.LimitSegmentUpdateAllEvent != null)
            {
                this.LimitSegmentUpdateAllEvent(this, new ThreeParamEventArgs<ILimitSegment>(seg));
            }
        }

        protected void FireLimitLineIsShowingChangedEvent(bool val)
        {
            if (this.LimitLineIsShowingChanged != null)
            {
                this.LimitLineIsShowingChanged(this, new OneParamEventArg<bool>(val));
            }
        }
        #endregion

        /// <summary>
        /// Nested in the base class, so code outside refers to it as
        /// LimitController.LimitTestDataTypeEnum.
        /// </summary>
        public enum LimitTestDataTypeEnum
        {
            Frequency,
            Power,
            Time,
            Distance,
            CwMode,
            Dac
        }

        public Color LimitLineColor
        {
            get { return limitColor; }
            set { limitColor = value; }
        }
        /// <summary>
        /// Red until a caller sets LimitLineColor.
        /// </summary>
        private Color limitColor = Color.Red;

        private double GetDielectric()
        {
            // HostTrace must be a Trace; otherwise the as-cast yields null and the member access
            // throws NullReferenceException.
            if ((this.HostTrace as Trace).ActionClass.ChannelComponents.ReferencePlane != null)
                return (this.HostTrace as Trace).ActionClass.ChannelComponents.ReferencePlane.DielectricVal;
            // Fallback used when the channel has no reference plane, so a conversion still gets a
            // dielectric value.
            return 1.000649;
        }

        public double GetAppropriateDistancePosition(double position)
        {
            // The position is taken as a time value and converted to distance with whichever
            // dielectric GetDielectric returns.
            return UnitConversion.ConvertTimeToDistanceMKS(position, GetDielectric());
        }

        /// <summary>
        /// Protected, so only subclasses construct it; the base itself sets up nothing but the
        /// colour default.
        /// </summary>
        protected LimitController() { }
    }
}
