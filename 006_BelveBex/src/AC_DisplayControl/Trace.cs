using System;
using System.Collections.Generic;
using System.Drawing;
using AC_MiddleTierPublic;

namespace AC_DisplayControl
{
    /// <summary>
    /// The texts of a trace's information line, set by the GUI's trace controller.
    /// </summary>
    public class TraceInfo
    {
        public string Sparam { get; set; } = "";
        public string Reflection { get; set; } = "";
        public string GraphType { get; set; } = "";
        public string ScaleDivision { get; set; } = "";
        public string RefLevel { get; set; } = "";
        public string TraceView { get; set; } = "";
        public string TimeDomain { get; set; } = "";

        public override string ToString()
        {
            return string.Join(" ", new[] { Sparam, Reflection, GraphType, ScaleDivision, RefLevel, TraceView, TimeDomain });
        }
    }

    /// <summary>
    /// The display side of one trace: what the trace pane draws (the middle tier's data, memory and
    /// gate buffers, markers and limits) and how (graph type, scale, colour, view).
    /// </summary>
    public interface ITrace
    {
        /// <summary>Raised with a <see cref="ReferenceLevelChangedEvent"/> when the user moves the reference level.</summary>
        event EventHandler ReferenceLevelChanged;
        /// <summary>Raised with a <see cref="ReferencePostionIndicatorChangedEvent"/> when the user moves the reference line.</summary>
        event EventHandler ReferencePositionChanged;
        MTEnum.TraceEnum TraceId { get; }
        TraceInfo TraceInfoString { get; set; }
        /// <summary>The lower pane of a dual graph.</summary>
        ITrace SubTrace { get; }
        string TraceName { get; set; }
        Color Color { get; set; }
        MTEnum.GraphTypeEnum CurrentGraphType { get; set; }
        void SetGraphType(MTEnum.GraphTypeEnum graphType, IFinalData traceData);
        MTEnum.ViewTraceEnum TraceView { get; set; }
        MTEnum.SmithChartScaling SmithScaling { get; set; }
        float ReferenceValue { get; set; }
        int ReferencePosition { get; set; }
        float ScalePerDivision { get; set; }
        IFinalData TraceData { get; set; }
        IFinalData TraceMemory { get; set; }
        IFinalData GateData { get; set; }
        List<double> TimeList { get; set; }
        List<double> DistanceList { get; set; }
        bool IsTdUsingTimeUnit { get; set; }
        bool IsDrawGate { get; set; }
        ILimitController LimitController { get; set; }
        IMarkerCollection MarkerCollection { get; set; }
        IGCIndicatorCollection GainComparsionIndicatorCollection { get; set; }
        bool IsCursorShown { get; }
        void HideCursor();
        void ShowCursor();
    }

    /// <summary>
    /// A trace as the display holds and draws it: what the GUI sets through <see cref="ITrace"/>,
    /// and the pane's rendering resources, scaling and sub-channel that the drawing classes use.
    /// </summary>
    public class Trace : ITrace
    {
        private Trace subTrace;

        public Trace(MTEnum.TraceEnum traceId)
        {
            TraceId = traceId;
            TraceInfoString = new TraceInfo();
            IsCursorShown = true;
            Scaling = new BasicScaling(this);
            LimitLineController = new LimitLine.LimitLineController(this);
            for (MTEnum.MemoryTraceEnum memTrace = MTEnum.MemoryTraceEnum.Mem1; memTrace <= MTEnum.MemoryTraceEnum.Mem20; memTrace++)
                MemoryTraceColor[memTrace] = MTConstants.DfltMemoryTraceColor[(int)memTrace % MTConstants.DfltMemoryTraceColor.Length];
        }

        /// <summary>The device and drawing areas of the pane that shows this trace.</summary>
        internal IRenderingSources RenderingResources { get; set; }
        /// <summary>Maps this trace's data onto its grid.</summary>
        internal BasicScaling Scaling { get; private set; }
        /// <summary>The graph that draws this trace in its pane.</summary>
        internal InnerTrace Graph { get; set; }
        internal SingleSubChannelControl SubChannel { get; set; }
        internal TraceState State { get; set; }
        public int NumberOfDivision { get; set; } = 10;
        /// <summary>Whether the pane shows an upper and a lower graph (the <see cref="SubTrace"/>).</summary>
        public bool IsDualAxisDisplay { get; set; }
        /// <summary>The channel that shows this trace.</summary>
        public IChannel ChannelController { get; set; }
        public MTEnum.TDModeEnum TimeDomainMode { get; set; }
        public MTEnum.WindowSizeEnum WindowSizeOption { get; set; }
        /// <summary>Width of the drawn line; 0 draws a plain one-pixel line.</summary>
        public int TraceThickness { get; set; }
        /// <summary>Samples in one eye diagram segment.</summary>
        public int NumEyePlottingPoints { get; set; }
        public MTEnum.SignalingFormat SignalingFormat { get; set; }
        /// <summary>The trace's memories by slot, and the colour each slot is drawn in.</summary>
        public IDictionary<MTEnum.MemoryTraceEnum, ITraceMemory> TraceMemories { get; set; }
        public Dictionary<MTEnum.MemoryTraceEnum, Color> MemoryTraceColor { get; } = new Dictionary<MTEnum.MemoryTraceEnum, Color>();
        /// <summary>The display side of the limit lines of <see cref="LimitController"/>.</summary>
        internal LimitLine.LimitLineController LimitLineController { get; private set; }

        /// <summary>Tells the listeners that the reference line now stands on another division.</summary>
        internal void FireReferencePositionChangedEvent(int referencePosition)
        {
            ReferencePositionChanged?.Invoke(this, new ReferencePostionIndicatorChangedEvent(referencePosition));
        }

        public event EventHandler ReferenceLevelChanged;
        public event EventHandler ReferencePositionChanged;

        public MTEnum.TraceEnum TraceId { get; private set; }
        public TraceInfo TraceInfoString { get; set; }
        public ITrace SubTrace { get { return subTrace ?? (subTrace = new Trace(TraceId)); } }
        public string TraceName { get; set; }
        public Color Color { get; set; }
        public MTEnum.GraphTypeEnum CurrentGraphType { get; set; }

        public void SetGraphType(MTEnum.GraphTypeEnum graphType, IFinalData traceData)
        {
            TraceData = traceData;
            CurrentGraphType = graphType;
        }

        public MTEnum.ViewTraceEnum TraceView { get; set; }
        public MTEnum.SmithChartScaling SmithScaling { get; set; }

        public float ReferenceValue { get; set; }
        public int ReferencePosition { get; set; }
        public float ScalePerDivision { get; set; }
        public IFinalData TraceData { get; set; }
        public IFinalData TraceMemory { get; set; }
        public IFinalData GateData { get; set; }
        public List<double> TimeList { get; set; }
        public List<double> DistanceList { get; set; }
        public bool IsTdUsingTimeUnit { get; set; }
        public bool IsDrawGate { get; set; }
        public ILimitController LimitController { get; set; }
        public IMarkerCollection MarkerCollection { get; set; }
        public IGCIndicatorCollection GainComparsionIndicatorCollection { get; set; }
        public bool IsCursorShown { get; private set; }
        public void HideCursor() { IsCursorShown = false; }
        public void ShowCursor() { IsCursorShown = true; }
    }

    public class ReferenceLevelChangedEvent : EventArgs
    {
        public float ReferenceLevel { get; private set; }
        public ReferenceLevelChangedEvent(float referenceLevel) { ReferenceLevel = referenceLevel; }
    }

    public class ReferencePostionIndicatorChangedEvent : EventArgs
    {
        public int ReferencePostion { get; private set; }
        public ReferencePostionIndicatorChangedEvent(int referencePostion) { ReferencePostion = referencePostion; }
    }

    /// <summary>Tells which trace became the active one.</summary>
    public class TraceEvent : EventArgs
    {
        public MTEnum.TraceEnum traceId;
        public TraceEvent(MTEnum.TraceEnum traceId) { this.traceId = traceId; }
    }

    /// <summary>The display traces of one channel, Trace1 up to the channel's largest trace number.</summary>
    public interface ITraceCollection
    {
        /// <summary>Raised with a <see cref="TraceEvent"/> when another trace becomes the active one.</summary>
        event EventHandler OnActive;
        int Count { get; }
        ITrace this[int index] { get; }
        ITrace this[MTEnum.TraceEnum traceId] { get; }
        MTEnum.TraceEnum ActiveTraceNum { get; }
        ITrace ActiveTrace { get; }
        void SetActiveTrace(MTEnum.TraceEnum traceId);
    }

    public class DisplayTraceCollection : ITraceCollection
    {
        private readonly List<Trace> traces = new List<Trace>();
        private readonly List<Trace> made = new List<Trace>();

        private readonly IChannel channel;

        public DisplayTraceCollection(int count, IChannel channel = null)
        {
            this.channel = channel;
            SetCount(count);
        }

        public event EventHandler OnActive;

        public int Count { get { return traces.Count; } }
        public ITrace this[int index] { get { return traces[index]; } }
        public ITrace this[MTEnum.TraceEnum traceId] { get { return traces[(int)traceId]; } }
        public MTEnum.TraceEnum ActiveTraceNum { get; private set; }
        public ITrace ActiveTrace { get { return traces[(int)ActiveTraceNum]; } }

        public void SetActiveTrace(MTEnum.TraceEnum traceId)
        {
            if ((int)traceId < 0 || (int)traceId >= traces.Count)
                throw new ArgumentOutOfRangeException("traceId", traceId, "The channel does not display this trace.");
            if (traceId == ActiveTraceNum) return;
            ActiveTraceNum = traceId;
            OnActive?.Invoke(this, new TraceEvent(traceId));
        }

        /// <summary>Adds or drops traces at the end so that the collection holds count traces.</summary>
        internal void SetCount(int count)
        {
            // A trace shown again is the one shown before (its trace control still writes to it).
            while (traces.Count < count)
            {
                if (made.Count == traces.Count) made.Add(new Trace((MTEnum.TraceEnum)traces.Count) { ChannelController = channel });
                traces.Add(made[traces.Count]);
            }
            if (traces.Count > count) traces.RemoveRange(count, traces.Count - count);
            if ((int)ActiveTraceNum >= count) ActiveTraceNum = MTEnum.TraceEnum.Tr1;
        }
    }
}
