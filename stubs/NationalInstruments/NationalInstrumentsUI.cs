// Stand-in for NI Measurement Studio's graph controls (NationalInstruments.UI and
// NationalInstruments.UI.WindowsForms), outside code that no registry serves. Only the members
// that 024's PulseGraph calls: a ScatterGraph is a plain Control that holds its plots, axes and
// cursors; each ScatterPlot keeps the points appended to it (up to its history capacity) and the
// graph draws them as lines over the X and Y axis ranges.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace NationalInstruments.UI
{
    /// <summary>
    /// AxisMode is stored and never read: OnPaint always uses the axis Range as set, so
    /// AutoScaleLoose does not rescale to the plotted data here, unlike Measurement Studio's graph.
    /// </summary>
    public enum GraphInteractionModes { None = 0, DragCursor = 1 }
    public enum AxisMode { Fixed, AutoScaleLoose }
    public enum CustomDivisionDisplayStyle { GridLine }
    public enum CursorCrosshairMode { None }
    public enum XYCursorLabelDisplay { NumericCoordinate }
    public enum FormatStringMode { Engineering }
    public enum CursorSnapMode { Floating, Fixed }
    public enum LineStyle { None, Solid, Dash, Dot, DashDot, DashDotDot }
    public enum PointStyle
    {
        None, Cross, Plus, EmptyCircle, EmptyDiamond, EmptySquare, EmptyTriangleDown, EmptyTriangleLeft, EmptyTriangleRight,
        EmptyTriangleUp, SolidCircle, SolidDiamond, SolidSquare, SolidTriangleDown, SolidTriangleLeft, SolidTriangleRight, SolidTriangleUp
    }
    public enum PointAlignment { Auto, None, BottomCenter, BottomLeft, BottomRight, MiddleCenter, MiddleLeft, MiddleRight, TopCenter, TopLeft, TopRight }

    /// <summary>An interval of axis values.</summary>
    public class Range
    {
        public Range(double minimum, double maximum) { Minimum = minimum; Maximum = maximum; }
        public double Minimum { get; private set; }
        public double Maximum { get; private set; }
    }

    public class FormatString
    {
        public FormatString(FormatStringMode mode, string format) { Mode = mode; Format = format; }
        public FormatStringMode Mode { get; private set; }
        public string Format { get; private set; }
    }

    public class AxisCustomDivision
    {
        public CustomDivisionDisplayStyle DisplayStyle { get; set; }
        public bool GridVisible { get; set; }
        public Color GridColor { get; set; } = Color.Gray;
        public Color TickColor { get; set; }
        public double Value { get; set; }
    }

    public abstract class Axis
    {
        public AxisMode Mode { get; set; }
        public Range Range { get; set; } = new Range(0, 10);
        public bool Visible { get; set; } = true;
        public List<AxisCustomDivision> CustomDivisions { get; } = new List<AxisCustomDivision>();
    }

    public class XAxis : Axis { }
    public class YAxis : Axis { }

    public class ScatterPlot
    {
        readonly List<PointF> history = new List<PointF>();

        public XAxis XAxis { get; set; }
        public YAxis YAxis { get; set; }
        public int HistoryCapacity { get; set; } = 1000;
        public bool Visible { get; set; } = true;
        public Color LineColor { get; set; } = Color.White;

        /// <summary>The points plotted so far, oldest first.</summary>
        public IList<PointF> History { get { return history.AsReadOnly(); } }

        public void ClearData() { history.Clear(); }

        /// <summary>Appends one point; past the history capacity the oldest points are dropped.</summary>
        public void PlotXYAppend(double x, double y)
        {
            history.Add(new PointF((float)x, (float)y));
            if (history.Count > HistoryCapacity) history.RemoveRange(0, history.Count - HistoryCapacity);
        }
    }

    public class XYCursor : ISupportInitialize
    {
        public Color Color { get; set; } = Color.Lime;
        public CursorCrosshairMode HorizontalCrosshairMode { get; set; }
        public ScatterPlot Plot { get; set; }
        public PointStyle PointStyle { get; set; }
        public Size PointSize { get; set; } = new Size(5, 5);
        public LineStyle LineStyle { get; set; } = LineStyle.Solid;
        public XYCursorLabelDisplay LabelDisplay { get; set; }
        public bool LabelVisible { get; set; }
        public PointAlignment LabelAlignment { get; set; }
        public FormatString LabelXFormat { get; set; }
        public CursorSnapMode SnapMode { get; set; } = CursorSnapMode.Fixed;
        public bool Visible { get; set; } = true;
        public double XPosition { get; set; }
        public double YPosition { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace NationalInstruments.UI.WindowsForms
{
    using System.Windows.Forms;

    public class ScatterGraph : Control, ISupportInitialize
    {
        public ScatterGraph() { DoubleBuffered = true; }

        public GraphInteractionModes InteractionMode { get; set; }
        public List<XYCursor> Cursors { get; } = new List<XYCursor>();
        public List<ScatterPlot> Plots { get; } = new List<ScatterPlot>();
        public List<XAxis> XAxes { get; } = new List<XAxis>();
        public List<YAxis> YAxes { get; } = new List<YAxis>();
        public bool UseColorGenerator { get; set; }
        public Color PlotAreaColor { get; set; } = Color.Black;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Draws only each visible plot's points as lines in its LineColor. Cursors, custom
        /// divisions, axis visibility and point styles are not drawn here, unlike Measurement
        /// Studio's graph, which renders them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(PlotAreaColor);
            foreach (ScatterPlot plot in Plots.Where(p => p.Visible && p.XAxis != null && p.YAxis != null && p.History.Count > 1))
            {
                Range rx = plot.XAxis.Range, ry = plot.YAxis.Range;
                if (rx.Maximum == rx.Minimum || ry.Maximum == ry.Minimum) continue;
                PointF[] pts = plot.History.Select(p => new PointF(
                    (float)((p.X - rx.Minimum) / (rx.Maximum - rx.Minimum) * Width),
                    (float)((ry.Maximum - p.Y) / (ry.Maximum - ry.Minimum) * Height))).ToArray();
                using (Pen pen = new Pen(plot.LineColor)) e.Graphics.DrawLines(pen, pts);
            }
        }
    }
}
