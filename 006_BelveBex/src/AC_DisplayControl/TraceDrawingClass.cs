using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AC_MiddleTierPublic;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace AC_DisplayControl
{
    /// <summary>One point of a trace's X axis: the point's number, its X in the grid, and its data index.</summary>
    internal struct FreqPointList
    {
        public int pointIndex;
        public float screenX;
        public int dataIndex;

        public FreqPointList(int pointIndex, float screenX, int dataIndex)
        {
            this.pointIndex = pointIndex;
            this.screenX = screenX;
            this.dataIndex = dataIndex;
        }
    }

    /// <summary>The sweep cursor: a vertical line through the grid at the point the sweep wrote last.</summary>
    internal class TraceCursor
    {
        public Color Color = Color.White;

        public void Draw(float screenX, Trace hostTrace)
        {
            IRenderingSources rc = hostTrace.RenderingResources;
            Rectangle grid = rc.RectCalculator.GetTraceDrawReferenceRectangle(hostTrace.IsDualAxisDisplay);
            TORVATIA.D3DControls.Util.SetViewPort(rc.D3dDevice, rc.hostControl.ClientRectangle);
            Helper.DrawLines(rc.D3dDevice, Color, 1f, new PointF(screenX, grid.Top), new PointF(screenX, grid.Bottom));
        }
    }

    /// <summary>
    /// Draws one data buffer of a trace. The vertices hold (X in the grid, data value); the device
    /// transform maps the values onto the grid by the scaling, so a change of reference or scale
    /// needs no new vertices. Points are spread evenly over the grid width in order; subclasses
    /// place them otherwise or read other buffers.
    /// </summary>
    internal abstract class TraceDrawingClass
    {
        protected MTEnum.FinalDataEnum finalDataEnum;
        protected CustomVertex.PositionColored[] verts = new CustomVertex.PositionColored[0];
        protected bool isShowCursor = true;
        protected TraceCursor cursor = new TraceCursor();
        private Color traceColor;
        private List<PointF> markerPoints = new List<PointF>();

        protected TraceDrawingClass(Scaling scaling, MTEnum.FinalDataEnum dataEnum, Color color, bool isOn)
        {
            Scaling = scaling;
            finalDataEnum = dataEnum;
            traceColor = color;
            IsOn = isOn;
        }

        public Scaling Scaling { get; private set; }
        /// <summary>The trace this drawing drew last; null until it is first drawn.</summary>
        public Trace HostTrace { get; private set; }
        public bool IsOn { get; set; }
        public bool IsSizeChanged { get; set; }
        public bool IsXAxisChanged { get; set; }
        public int NumberOfPoint { get; set; }

        public virtual Color TraceColor
        {
            get { return traceColor; }
            set { traceColor = value; }
        }

        /// <summary>Where a circular trace's points stand in the host control, for its markers.</summary>
        public List<PointF> SmithChartVerts { get; protected set; }

        public virtual IFinalData GetFinalData(Trace hostTrace)
        {
            return hostTrace.TraceData;
        }

        public void Draw(Trace hostTrace)
        {
            HostTrace = hostTrace;
            if (!IsOn || hostTrace.RenderingResources == null || GetFinalData(hostTrace) == null)
                return;
            DrawRealTrace(hostTrace);
            IRenderingSources rc = hostTrace.RenderingResources;
            foreach (PointF p in markerPoints)
            {
                PointF s = Helper.DataPointToScreenPoint(hostTrace, rc, (long)p.X, p.Y);
                Helper.DrawLines(rc.D3dDevice, TraceColor, 1f, new PointF(s.X - 3, s.Y - 3), new PointF(s.X + 3, s.Y + 3));
                Helper.DrawLines(rc.D3dDevice, TraceColor, 1f, new PointF(s.X - 3, s.Y + 3), new PointF(s.X + 3, s.Y - 3));
            }
        }

        /// <summary>Fills the vertices from the formatted data and draws them, then the cursor.</summary>
        protected virtual void DrawRealTrace(Trace hostTrace)
        {
            IRenderingSources rc = hostTrace.RenderingResources;
            IFinalData finalData = GetFinalData(hostTrace);
            lock (finalData)
            {
                List<float> values = finalData.RealValues;
                Rectangle grid = rc.RectCalculator.GetTraceDrawReferenceRectangle(hostTrace.IsDualAxisDisplay);
                NumberOfPoint = values.Count;
                // The trace's own data sets how many points the scaling spreads over the grid.
                if (finalData == hostTrace.TraceData)
                    Scaling.NumberOfPoint = NumberOfPoint;
                if (verts.Length != values.Count)
                    verts = new CustomVertex.PositionColored[values.Count];
                for (int i = 0; i < values.Count; i++)
                {
                    float value = float.IsNaN(values[i]) ? 0f : values[i];
                    verts[i].Position = new Vector3(ScreenX(hostTrace, grid, i), value, 1f);
                    verts[i].Color = TraceColor.ToArgb();
                }
                ConfigD3dDrawingSurface(rc);
                DrawVectorBuffer(rc, hostTrace);
            }
            DrawCursor(hostTrace);
        }

        /// <summary>The X of a point in the grid.</summary>
        protected virtual float ScreenX(Trace hostTrace, Rectangle grid, int index)
        {
            return NumberOfPoint > 1 ? index * grid.Width / (float)(NumberOfPoint - 1) : grid.Width / 2f;
        }

        /// <summary>Clips to the grid and maps (grid X, value) onto it by the scaling.</summary>
        protected virtual void ConfigD3dDrawingSurface(IRenderingSources rc)
        {
            Device device = rc.D3dDevice;
            Rectangle grid = rc.RectCalculator.GetGridDrawRectangle(device, HostTrace.IsDualAxisDisplay);
            float bottom = Scaling.ReferenceValue - Scaling.ReferencePosition * Scaling.ScalePerDivision;
            float span = Scaling.NumberOfDivision * Scaling.ScalePerDivision;
            device.VertexFormat = CustomVertex.PositionColored.Format;
            device.Transform.World = Matrix.Translation(-grid.Width / 2f, -(bottom + span / 2f), 0f) * Matrix.Scaling(1f, grid.Height / span, 1f);
            device.Transform.View = Matrix.Identity;
            device.Transform.Projection = Matrix.OrthoLH(grid.Width, grid.Height, 0f, 10f);
        }

        protected virtual void DrawVectorBuffer(IRenderingSources rc, Trace hostTrace)
        {
            if (verts.Length > 1)
                rc.D3dDevice.DrawUserPrimitives(PrimitiveType.LineStrip, verts.Length - 1, verts);
        }

        /// <summary>A vertex (grid X, value) in the host control's coordinates.</summary>
        protected PointF DataPointToScreenPoint(Trace hostTrace, IRenderingSources rc, float x, float y, int count)
        {
            Rectangle grid = rc.RectCalculator.GetTraceDrawReferenceRectangle(hostTrace.IsDualAxisDisplay);
            return new PointF(grid.Left + x, Scaling.DataPointToScreenPoint(grid, 0, y).Y);
        }

        /// <summary>The cursor stands on the last point the sweep wrote.</summary>
        protected virtual void DrawCursor(Trace hostTrace)
        {
            IFinalData finalData = GetFinalData(hostTrace);
            if (!isShowCursor || NumberOfPoint < 1)
                return;
            IRenderingSources rc = hostTrace.RenderingResources;
            Rectangle grid = rc.RectCalculator.GetTraceDrawReferenceRectangle(hostTrace.IsDualAxisDisplay);
            int index = Math.Max(0, Math.Min(NumberOfPoint - 1, finalData.StopIndex));
            cursor.Draw(grid.Left + ScreenX(hostTrace, grid, index), hostTrace);
        }

        public void HideCursor()
        {
            isShowCursor = false;
        }

        public void ShowCursor()
        {
            isShowCursor = true;
        }

        /// <summary>The number of the point nearest to a screen X; 0 before the trace is drawn.</summary>
        public float GetClosetLogicalX(int screenX)
        {
            if (HostTrace == null || HostTrace.RenderingResources == null || NumberOfPoint < 1)
                return 0;
            Rectangle grid = HostTrace.RenderingResources.RectCalculator.GetTraceDrawReferenceRectangle(HostTrace.IsDualAxisDisplay);
            return Enumerable.Range(0, NumberOfPoint).OrderBy(i => Math.Abs(grid.Left + ScreenX(HostTrace, grid, i) - screenX)).First();
        }

        /// <summary>The screen X of the point nearest to a point number; 0 before the trace is drawn.</summary>
        public float GetClosetScreenX(float logicalX)
        {
            if (HostTrace == null || HostTrace.RenderingResources == null || NumberOfPoint < 1)
                return 0;
            Rectangle grid = HostTrace.RenderingResources.RectCalculator.GetTraceDrawReferenceRectangle(HostTrace.IsDualAxisDisplay);
            int index = Math.Max(0, Math.Min(NumberOfPoint - 1, (int)Math.Round(logicalX)));
            return grid.Left + ScreenX(HostTrace, grid, index);
        }

        /// <summary>New data: the pane is asked to draw again.</summary>
        public void traceData_DataReady(object sender, TraceDataventArgs e)
        {
            if (HostTrace != null && HostTrace.RenderingResources != null)
                HostTrace.RenderingResources.hostControl.Invalidate();
        }

        /// <summary>Points (point number, value) drawn as small crosses over the trace.</summary>
        public void UpateMarkerPoints(List<PointF> markerPoints)
        {
            this.markerPoints = markerPoints ?? new List<PointF>();
        }
    }

    /// <summary>A rectangular trace whose points are spread evenly over the grid in sweep order.</summary>
    internal class OrderBasedDrawingTrace : TraceDrawingClass
    {
        public OrderBasedDrawingTrace(Scaling scaling, MTEnum.FinalDataEnum dataEnum, Color color, bool isOn)
            : base(scaling, dataEnum, color, isOn)
        {
        }
    }

    /// <summary>
    /// A rectangular trace whose points stand at their stimulus (the channel's frequencies) between
    /// the lowest and the highest, so the gaps of a segmented sweep show.
    /// </summary>
    internal class FrequencyBasedDrawingTrace : TraceDrawingClass
    {
        protected List<FreqPointList> xAxisPointList = new List<FreqPointList>();
        protected int LastNumPoint = -1;
        protected float singlePointScreenX;
        protected CustomVertex.TransformedColored[] traceVertexlist;
        protected VertexBuffer traceVertexBuffer;

        public FrequencyBasedDrawingTrace(Scaling scaling, MTEnum.FinalDataEnum dataEnum, Color color, bool isOn)
            : base(scaling, dataEnum, color, isOn)
        {
        }

        protected virtual List<double> StimulusList(Trace hostTrace)
        {
            return hostTrace.ChannelController == null ? null : hostTrace.ChannelController.FrequencyList;
        }

        /// <summary>Places every point by its stimulus; false when there is none.</summary>
        protected virtual bool BuildFrequencyList(Trace hostTrace)
        {
            IRenderingSources rc = hostTrace.RenderingResources;
            Rectangle grid = rc.RectCalculator.GetTraceDrawReferenceRectangle(hostTrace.IsDualAxisDisplay);
            List<double> stimulus = StimulusList(hostTrace);
            xAxisPointList.Clear();
            if (stimulus == null || stimulus.Count == 0)
                return false;
            double min = stimulus.Min(), max = stimulus.Max();
            for (int i = 0; i < stimulus.Count; i++)
            {
                float x = max > min ? (float)((stimulus[i] - min) / (max - min) * grid.Width) : grid.Width / 2f;
                xAxisPointList.Add(new FreqPointList(i, x, i));
            }
            singlePointScreenX = grid.Left + grid.Width / 2f;
            return true;
        }

        /// <summary>One vertex a point; a single point still gets the three a two-segment strip needs.</summary>
        protected void ConfigVectorBuffer()
        {
            verts = new CustomVertex.PositionColored[NumberOfPoint > 1 ? NumberOfPoint : 3];
        }

        protected override float ScreenX(Trace hostTrace, Rectangle grid, int index)
        {
            return index < xAxisPointList.Count ? xAxisPointList[index].screenX : base.ScreenX(hostTrace, grid, index);
        }

        protected override void DrawRealTrace(Trace hostTrace)
        {
            if (IsSizeChanged || IsXAxisChanged || LastNumPoint != NumberOfPoint)
            {
                if (BuildFrequencyList(hostTrace))
                {
                    IsSizeChanged = IsXAxisChanged = false;
                    LastNumPoint = NumberOfPoint;
                }
            }
            base.DrawRealTrace(hostTrace);
        }
    }

    /// <summary>A time domain trace: its points stand at their time, or their distance, instead of a frequency.</summary>
    internal class FrequencyBasedTimeDomainDrawingTrace : FrequencyBasedDrawingTrace
    {
        public FrequencyBasedTimeDomainDrawingTrace(Scaling scaling, MTEnum.FinalDataEnum dataEnum, Color color, bool isOn)
            : base(scaling, dataEnum, color, isOn)
        {
        }

        protected override List<double> StimulusList(Trace hostTrace)
        {
            return hostTrace.IsTdUsingTimeUnit ? hostTrace.TimeList : hostTrace.DistanceList;
        }
    }

    /// <summary>
    /// A Smith chart trace: each point's reflection coefficient (real, imaginary) on the unit
    /// circle, which fills the largest square centred in the grid.
    /// </summary>
    internal class CircularTraceDrawingClass : TraceDrawingClass
    {
        public CircularTraceDrawingClass(Scaling scaling, MTEnum.FinalDataEnum dataEnum, Color color, bool isOn)
            : base(scaling, dataEnum, color, isOn)
        {
        }

        /// <summary>The magnitude on the outer circle.</summary>
        protected virtual float FullScale
        {
            get { return 1f; }
        }

        internal static Rectangle ChartRectangle(Rectangle grid)
        {
            int size = Math.Min(grid.Width, grid.Height);
            return new Rectangle(grid.Left + (grid.Width - size) / 2, grid.Top + (grid.Height - size) / 2, size, size);
        }

        /// <summary>A point of the chart (unit circle) in the host control's coordinates.</summary>
        internal static PointF ChartToScreen(Rectangle grid, float x, float y)
        {
            Rectangle chart = ChartRectangle(grid);
            return new PointF(chart.Left + (x + 1f) * chart.Width / 2f, chart.Top + (1f - y) * chart.Height / 2f);
        }

        protected override void DrawRealTrace(Trace hostTrace)
        {
            IRenderingSources rc = hostTrace.RenderingResources;
            IFinalData finalData = GetFinalData(hostTrace);
            Rectangle grid = rc.RectCalculator.GetTraceDrawReferenceRectangle(hostTrace.IsDualAxisDisplay);
            lock (finalData)
            {
                List<float> re = finalData.RealValues, im = finalData.ImagValue;
                NumberOfPoint = Math.Min(re.Count, im.Count);
                if (verts.Length != NumberOfPoint)
                    verts = new CustomVertex.PositionColored[NumberOfPoint];
                List<PointF> screenPoints = new List<PointF>(NumberOfPoint);
                for (int i = 0; i < NumberOfPoint; i++)
                {
                    float x = float.IsNaN(re[i]) ? 0f : re[i] / FullScale, y = float.IsNaN(im[i]) ? 0f : im[i] / FullScale;
                    verts[i].Position = new Vector3(x, y, 1f);
                    verts[i].Color = TraceColor.ToArgb();
                    screenPoints.Add(ChartToScreen(grid, x, y));
                }
                SmithChartVerts = screenPoints;
                ConfigD3dDrawingSurface(rc);
                DrawVectorBuffer(rc, hostTrace);
            }
        }

        /// <summary>Clips to the chart square and maps the unit circle onto it.</summary>
        protected override void ConfigD3dDrawingSurface(IRenderingSources rc)
        {
            Device device = rc.D3dDevice;
            Rectangle chart = ChartRectangle(rc.RectCalculator.GetTraceDrawReferenceRectangle(HostTrace.IsDualAxisDisplay));
            TORVATIA.D3DControls.Util.SetViewPort(device, chart);
            device.VertexFormat = CustomVertex.PositionColored.Format;
            device.Transform.World = Matrix.Identity;
            device.Transform.View = Matrix.Identity;
            device.Transform.Projection = Matrix.OrthoLH(2f, 2f, 0f, 10f);
        }
    }

    /// <summary>A polar trace: as on the Smith chart, with the reference value on the outer circle.</summary>
    internal class PolarTraceDrawingClass : CircularTraceDrawingClass
    {
        public PolarTraceDrawingClass(Scaling scaling, MTEnum.FinalDataEnum dataEnum, Color color, bool isOn)
            : base(scaling, dataEnum, color, isOn)
        {
        }

        protected override float FullScale
        {
            get { return Scaling.ReferenceValue > 0 ? Scaling.ReferenceValue : 1f; }
        }
    }

    /// <summary>A trace on the admittance chart: the reflection coefficient stands where it does on the
    /// Smith chart; only the chart's grid is mirrored.</summary>
    internal class AdmittanceTraceDrawingClass : CircularTraceDrawingClass
    {
        public AdmittanceTraceDrawingClass(Scaling scaling, MTEnum.FinalDataEnum dataEnum, Color color, bool isOn)
            : base(scaling, dataEnum, color, isOn)
        {
        }
    }
}

namespace AC_DisplayControl.GraphObjects
{
    /// <summary>The time domain gate: the host trace's gate buffer, drawn as a rectangular trace.</summary>
    internal class GatingTrace : OrderBasedDrawingTrace
    {
        public GatingTrace(Scaling scaling, MTEnum.FinalDataEnum dataEnum, Color color, bool isOn)
            : base(scaling, dataEnum, color, isOn)
        {
        }

        public override IFinalData GetFinalData(Trace hostTrace)
        {
            return hostTrace.GateData;
        }
    }
}
