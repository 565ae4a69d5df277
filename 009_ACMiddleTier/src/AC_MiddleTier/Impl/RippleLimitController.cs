/*
 * Abstract base for ripple limit controllers: it declares the operations a concrete controller
 * must supply (segment editing, test and ripple value switching, processing trace data, save and
 * recall, serialization) and supplies the shared parts. Subclasses call the protected Fire helpers
 * after they change segments, activation, test state or visibility, and these helpers raise the
 * public events only when a handler is attached. The class also holds a creation time and a limit
 * line color with defaults. It converts positions between time and distance using the host trace's
 * reference plane dielectric value, with a fixed fallback.
 */
namespace AC_MiddleTier.Impl
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;
    using AC_MiddleTierPublic;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic.Utilities;

    /// <summary>
    /// ISerializable and IDeserializationCallback are met only through the abstract GetObjectData
    /// and OnDeserialization, so each subclass decides what state is written and restored.
    /// </summary>
    internal abstract class RippleLimitController : IRippleLimitController, ISerializable, IDeserializationCallback
    {
        #region "events"
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
        public virtual event EventHandler<ThreeParamEventArgs<IRippleLimitSegment>> LimitSegmentActived;
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
        public event EventHandler<ThreeParamEventArgs<IRippleLimitSegment>> LimitSegmentUpdated;
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
        public event EventHandler<ThreeParamEventArgs<IRippleLimitSegment>> LimitSegmentUpdateAllEvent;

[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
        public event EventHandler<TwoParamEventArgs<bool, object>> LimitTestStateChanged;

[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
        public event EventHandler<OneParamEventArg<bool>> LimitLineIsShowingChanged;
        
        #endregion

        #region "abstract members"
        public abstract int ActiveLimitSegmentNum { get; set; }
        public abstract IRippleLimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, MTEnum.LimitTestType testType, float radius);
        public abstract IRippleLimitSegment AddLimitSegment();
        public abstract IRippleLimitSegment AddLimitSegment(MTEnum.LimitTestType testType);
        public abstract void AddLimitSegmentAt(int segNum, int numSeg);
        public abstract IRippleLimitSegment AddLimitSegmentAt(int segNum);
        public abstract void ClearAll();
        public abstract int Count { get; }
        public abstract void DeleteLimitSegment();
        public abstract void DeleteLimitSegmentAt(int segNum, int numSeg);
        public abstract void DeleteLimitSegmentAt(int segNum);
        /// <summary>
        /// Reports the active segment through the ref index and returns a bool alongside it, so
        /// callers pass in an existing variable rather than receiving a return value.
        /// </summary>
        protected internal abstract bool GetActiveSegment(ref int index);
        /// <summary>
        /// The caller owns the list and passes it by ref, so an implementation may fill it or
        /// replace it.
        /// </summary>
        public abstract void GetFailedLimitPoints(ref List<IRippleLimitFailPoint> dataPoints);
        public abstract void GetObjectData(SerializationInfo info, StreamingContext context);
        public abstract MTEnum.GraphTypeEnum GraphType { get; set; }
        public abstract MTEnum.RippleValueEnum RippleValue { get; set; }
        public abstract void Hide();
        public abstract ITrace HostTrace { get; set; }
        public abstract void InformLimitModeChange();
        public abstract bool IsShowing { get; }
        public abstract bool IsTesting { get; }
        public abstract bool IsRippleValueOn { get; }
        public abstract IRippleLimitCollection LimitCollection { get; set; }
        public abstract int NumberOfDataPoint { get; }
        public abstract void OnDeserialization(object sender);
        public abstract void ProcessLimit();
        public abstract void ProcessLimit(IFinalData traceData);
        public abstract void RecallLimit(string path);
        public abstract void ReportLimitSegmentChanged(IRippleLimitSegment seg);
        public abstract void ReportSegmentActive(IRippleLimitSegment seg);
        public abstract void SaveLimit(string path);
        public abstract void SetActiveSegment(int index);
        public abstract void Show();
        public abstract void TestOff();
        public abstract void TestOn();
        public abstract void RippleValueOff();
        public abstract void RippleValueOn();
        public abstract MTEnum.TraceEnum TraceNumer { get; set; }
        public abstract void UpdateLimits();
        /// <summary>
        /// These three compute methods take a start and stop index pair, which selects a span of
        /// the trace's data points for the calculation.
        /// </summary>
        public abstract double ComputeCenterValueLimits(int startIndex, int stopIndex);
        public abstract float ComputeAbsoluteValueLimits(int startIndex, int stopIndex);
        public abstract float ComputeMarginValueLimits(int startIndex, int stopIndex);
        public abstract IIApplicationAccessPoint ChannelComponent { get; set; }
        public abstract IRippleLimitCollection LowerTraceLimitCollection { get; set; }
        public abstract IRippleLimitSegment AddLimitSegment(double x1, float y1, double x2, float y2, float y1Sub, float y2Sub, MTEnum.LimitTestType testType);
        public abstract void GetLowerTraceFailedLimitPoints(ref List<IRippleLimitFailPoint> dataPoints);
        public abstract bool IsDistanceAxis { get; }
        #endregion

        #region "firing events"
        protected void FireLimitTestStateUpdateEvent(bool state)
        {
            // Without this check, raising the event with no subscribers would throw a
            // NullReferenceException, because an event with no handlers is null.
            if (this.LimitTestStateChanged != null)
            {
                // The second argument is a new empty object that carries no data; handlers should
                // read only the bool state.
                this.LimitTestStateChanged(this, new TwoParamEventArgs<bool,object>(state, new object()));
            }
        }
        #region segment events
        protected void FireLimitSegmentActivedEvent(IRippleLimitSegment seg)
        {
            if (this.LimitSegmentActived != null)
            {
                this.LimitSegmentActived(this, new ThreeParamEventArgs<IRippleLimitSegment>(seg));
            }
        }
        protected void FireLimitSegmentUpdatedEvent(IRippleLimitSegment seg)
        {
            if (this.LimitSegmentUpdated != null)
            {
                this.LimitSegmentUpdated(this, new ThreeParamEventArgs<IRippleLimitSegment>(seg));
            }
        }
        protected void FireLimitSegmentUpdateAllEvent(IRippleLimitSegment seg)
        {
            if (this.LimitSegmentUpdateAllEvent != null)
            {
                this.LimitSegmentUpdateAllEvent(this, new ThreeParamEventArgs<IRippleLimitSegment>(seg));
            }
        }
        /// <summary>
        /// Passes the new visibility value so handlers need not query IsShowing.
        /// </summary>
        protected void FireLimitLineIsShowingChangedEvent(bool val)
        {
            if (this.LimitLineIsShowingChanged != null)
            {
                this.LimitLineIsShowingChanged(this,new OneParamEventArg<bool>(val));
            }
        }
        #endregion
        #endregion
        #region "Enums and constants"
        /// <summary>
        /// Nested in the class, so outside code names it as
        /// RippleLimitController.LimitTestDataTypeEnum.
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
        #endregion
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        /// <summary>
        /// Set to local time when the instance is constructed, and it can be overwritten through
        /// CreateTime afterwards.
        /// </summary>
        private DateTime createTime = DateTime.Now;

        public Color LimitLineColor
        {
            get { return limitColor; }
            set { limitColor = value; }
        }
        /// <summary>
        /// New controllers draw their limit lines in red until LimitLineColor is assigned.
        /// </summary>
        private Color limitColor = Color.Red;
       
       
       
       
        
        #region "getter and setter"
        /// <summary>
        /// Requires HostTrace to be a Trace whose ActionClass and ChannelComponents are non-null,
        /// or the member access throws. It returns the reference plane's DielectricVal when a
        /// reference plane exists and 1.000649 otherwise. This reads the HostTrace property, not
        /// the hostTrace field.
        /// </summary>
        private double GetDielectric()
        {
            if ((this.HostTrace as Trace).ActionClass.ChannelComponents.ReferencePlane != null)
                return (this.HostTrace as Trace).ActionClass.ChannelComponents.ReferencePlane.DielectricVal;
            return 1.000649;
        }

        /// <summary>
        /// The dielectric value is read again on every call, so a change to the reference plane
        /// takes effect on the next conversion with no cached state.
        /// </summary>
        public double GetAppropriateDistancePosition(double position)
        {
            return UnitConversion.ConvertTimeToDistanceMKS(position, GetDielectric());
        }

        /// <summary>
        /// Does the inverse of GetAppropriateDistancePosition with the same dielectric value, so
        /// converting one way and then back should return close to the starting position.
        /// </summary>
        public double GetAppropriateTimePosition(double position)
        {
            return UnitConversion.ConvertDistanceToTimeMKS(position, GetDielectric());
        }
        #endregion
        /// <summary>
        /// Protected, so instances exist only as subclasses, which supply all the abstract members.
        /// </summary>
        protected RippleLimitController() { }
       
        /// <summary>
        /// The trace the controller tests; the subclasses' HostTrace.
        /// </summary>
        protected Trace hostTrace;
    }

}
