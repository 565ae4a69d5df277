/*
 * Builds and draws the grid lines, Y-axis labels and reference marker of a trace's graph on its
 * Direct3D device. Graticule caches its polylines and rebuilds them through the subclass's
 * BuildLines when there are none yet, when a size or frequency flag is set, or when IsOutdated
 * reports a stale setting. Render then draws the cached lines. The linear, log, polar and Smith
 * grids differ only in how they compute those polylines in screen pixels; the round grids map
 * chart units through CircularTraceDrawingClass.ChartToScreen. The labels keep their own cache,
 * marked stale by the On…Changed calls, while the marker is recomputed on every draw. Every
 * drawing method returns without drawing when the trace has no rendering resources.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AC_DisplayControl
{
    /// <summary>What a graph does when its pane is resized or the channel's X axis changes.</summary>
    internal interface IWindowEventHandler
    {
        void HosControl_Resize(object sender, EventArgs e);
        void OnXAxisChanged(bool value);
    }

    /// <summary>
    /// The grid lines of a graph. They are worked out again from the pane's grid area whenever the
    /// background is updated, which a render does when the size or the stimulus has changed.
    /// </summary>
    internal abstract class Graticule
    {
        /// <summary>
        /// Null until the first UpdateBackground; each array is one polyline in client pixels,
        /// drawn as connected segments.
        /// </summary>
        private List<PointF[]> lines;

        public Color GridColor = Color.Gray;
        /// <summary>
        /// Set by callers to force a rebuild on the next Render; UpdateBackground clears it and
        /// IsFrequencyChanged.
        /// </summary>
        public bool IsSizeChanged { get; set; }
        public bool IsFrequencyChanged { get; set; }

        public void Render(Trace hostTrace)
        {
            IRenderingSources rc = hostTrace.RenderingResources;
            if (rc == null)
                return;
            // The rebuild must come before the loop, because lines is null until the first build.
            if (lines == null || IsSizeChanged || IsFrequencyChanged || IsOutdated(hostTrace))
                UpdateBackground(hostTrace);
            // The viewport covers the whole client area because the line points are absolute
            // client coordinates, not offsets into the grid.
            TORVATIA.D3DControls.Util.SetViewPort(rc.D3dDevice, rc.hostControl.ClientRectangle);
            foreach (PointF[] line in lines)
                Helper.DrawLines(rc.D3dDevice, GridColor, 1f, line);
        }

        public void UpdateBackground(Trace hostTrace)
        {
            IRenderingSources rc = hostTrace.RenderingResources;
            if (rc == null)
                return;
            lines = BuildLines(hostTrace, rc.RectCalculator.GetTraceDrawReferenceRectangle(hostTrace.IsDualAxisDisplay));
            // Only the two flags are reset; IsOutdated is not a flag but compares subclass state
            // on every Render.
            IsSizeChanged = IsFrequencyChanged = false;
        }

        /// <summary>Whether the lines no longer fit a setting they were built for.</summary>
        protected virtual bool IsOutdated(Trace hostTrace)
        {
            return false;
        }

        protected abstract List<PointF[]> BuildLines(Trace hostTrace, Rectangle grid);

        /// <summary>
        /// Builds 73 points 5 degrees apart (pi/36), so point 72 lands back on point 0 and closes
        /// the ring. Centre and radius are in chart units, and mirroring negates x after the centre
        /// offset, so a circle centred at 0.5 is drawn centred at -0.5.
        /// </summary>
        protected static PointF[] Circle(Rectangle grid, float centreX, float centreY, float radius, bool mirrored)
        {
            PointF[] points = new PointF[73];
            for (int i = 0; i < points.Length; i++)
            {
                double angle = i * Math.PI / 36;
                float x = centreX + radius * (float)Math.Cos(angle), y = centreY + radius * (float)Math.Sin(angle);
                points[i] = CircularTraceDrawingClass.ChartToScreen(grid, mirrored ? -x : x, y);
            }
            return points;
        }
    }

    /// <summary>A rectangular grid: one horizontal line a division, ten vertical divisions.</summary>
    internal class LinearGraticule : Graticule
    {
        private readonly Scaling scaling;
        private int builtDivisions;

        public LinearGraticule(Scaling scaling)
        {
            this.scaling = scaling;
        }

        protected override bool IsOutdated(Trace hostTrace)
        {
            // Compares the division count the lines were built with to the current one, so
            // changing NumberOfDivision rebuilds the grid without any flag being set.
            return builtDivisions != scaling.NumberOfDivision;
        }

        protected override List<PointF[]> BuildLines(Trace hostTrace, Rectangle grid)
        {
            List<PointF[]> lines = new List<PointF[]>();
            builtDivisions = scaling.NumberOfDivision;
            for (int i = 0; i <= builtDivisions; i++)
            {
                // Example: with 10 divisions, Height 400 and Bottom 500, i=0 gives y=500 and i=10
                // gives y=100. Math.Max stops a division count of 0 from dividing by zero; that
                // case yields a single line at the bottom.
                float y = grid.Bottom - i * grid.Height / (float)Math.Max(1, builtDivisions);
                lines.Add(new[] { new PointF(grid.Left, y), new PointF(grid.Right, y) });
            }
            foreach (float x in VerticalLines(hostTrace, grid))
                lines.Add(new[] { new PointF(grid.Left + x, grid.Top), new PointF(grid.Left + x, grid.Bottom) });
            return lines;
        }

        /// <summary>The X of each vertical line in the grid.</summary>
        protected virtual IEnumerable<float> VerticalLines(Trace hostTrace, Rectangle grid)
        {
            // Eleven offsets from 0 to Width in tenths, measured from grid.Left by BuildLines.
            return Enumerable.Range(0, 11).Select(i => i * grid.Width / 10f);
        }
    }

    /// <summary>A rectangular grid over a log frequency axis: vertical lines at 1 to 9 times each decade.</summary>
    internal class LogGradicule : LinearGraticule
    {
        public LogGradicule(Scaling scaling)
            : base(scaling)
        {
        }

        protected override IEnumerable<float> VerticalLines(Trace hostTrace, Rectangle grid)
        {
            List<double> frequencies = hostTrace.ChannelController == null ? null : hostTrace.ChannelController.FrequencyList;
            double start = frequencies == null || frequencies.Count == 0 ? 0 : frequencies.Min();
            double stop = frequencies == null || frequencies.Count == 0 ? 0 : frequencies.Max();
            // Falls back to the even tenths when there are no frequencies, when the lowest is not
            // positive (its log is undefined) or when the span is empty.
            if (start <= 0 || stop <= start)
                return base.VerticalLines(hostTrace, grid);
            double logStart = Math.Log10(start), logSpan = Math.Log10(stop) - logStart;
            List<float> xs = new List<float> { 0f, grid.Width };
            // Example: with frequencies from 300 to 30000, logStart is about 2.477 and logSpan is
            // 2. The decades 100, 1000 and 10000 are visited, and only multiples strictly inside
            // the range are added, so 1000 lands at (3 - 2.477) / 2, about 0.26 of the width. The
            // two edges at 0 and Width are always present.
            for (double decade = Math.Pow(10, Math.Floor(logStart)); decade <= stop; decade *= 10)
                for (int m = 1; m <= 9; m++)
                    if (decade * m > start && decade * m < stop)
                        xs.Add((float)((Math.Log10(decade * m) - logStart) / logSpan * grid.Width));
            return xs;
        }
    }

    /// <summary>A polar grid: five rings and a spoke every 30 degrees on the chart square.</summary>
    internal class PolarGraticule : Graticule
    {
        private readonly bool isMirrored;

        public PolarGraticule(Trace hostTrace, bool isMirrored)
        {
            this.isMirrored = isMirrored;
        }

        protected override List<PointF[]> BuildLines(Trace hostTrace, Rectangle grid)
        {
            List<PointF[]> lines = new List<PointF[]>();
            for (int ring = 1; ring <= 5; ring++)
                lines.Add(Circle(grid, 0f, 0f, ring / 5f, isMirrored));
            for (int spoke = 0; spoke < 12; spoke++)
            {
                // Twelve spokes 30 degrees apart from the centre to the unit circle. They are
                // never mirrored, but the set maps onto itself under a left-right flip, so the
                // result is the same.
                double angle = spoke * Math.PI / 6;
                lines.Add(new[] { CircularTraceDrawingClass.ChartToScreen(grid, 0f, 0f),
                    CircularTraceDrawingClass.ChartToScreen(grid, (float)Math.Cos(angle), (float)Math.Sin(angle)) });
            }
            return lines;
        }
    }

    /// <summary>
    /// A Smith chart: circles of constant resistance and arcs of constant reactance (0.2, 0.5, 1,
    /// 2, 5) on the unit circle of the reflection coefficient; the admittance chart is the same
    /// chart mirrored left to right.
    /// </summary>
    internal class SmithGraticule : Graticule
    {
        private static readonly float[] Values = { 0.2f, 0.5f, 1f, 2f, 5f };
        private readonly bool isAdmittance;

        public SmithGraticule(Trace hostTrace, bool isAdmittance)
        {
            this.isAdmittance = isAdmittance;
        }

        protected override List<PointF[]> BuildLines(Trace hostTrace, Rectangle grid)
        {
            // Starts with the unit circle and the real axis from -1 to 1.
            List<PointF[]> lines = new List<PointF[]> { Circle(grid, 0f, 0f, 1f, isAdmittance) };
            lines.Add(new[] { CircularTraceDrawingClass.ChartToScreen(grid, -1f, 0f), CircularTraceDrawingClass.ChartToScreen(grid, 1f, 0f) });
            foreach (float r in Values)
                lines.Add(Circle(grid, r / (1 + r), 0f, 1 / (1 + r), isAdmittance));
            // Each value is used with both signs, giving ten arcs: the positive ones above the
            // axis, the negative ones below.
            foreach (float x in Values.Concat(Values.Select(v => -v)))
                lines.Add(ReactanceArc(grid, x));
            return lines;
        }

        /// <summary>The part inside the unit circle of the circle of reactance x, from the chart's right end.</summary>
        private PointF[] ReactanceArc(Rectangle grid, float x)
        {
            List<PointF> points = new List<PointF>();
            // The reactance circle has centre (1, 1/x) and radius 1/|x|. The start angle puts the
            // first point at (1, 0), and the 2-degree step runs toward the chart's inside. For
            // example, x=1 walks from (1, 0) to (0, 1), where the next point leaves the unit
            // circle.
            double start = x > 0 ? -Math.PI / 2 : Math.PI / 2, step = (x > 0 ? -1 : 1) * Math.PI / 90;
            for (int i = 0; i <= 180; i++)
            {
                float u = 1f + (float)Math.Cos(start + i * step) / Math.Abs(x), v = 1f / x + (float)Math.Sin(start + i * step) / Math.Abs(x);
                // The small tolerance keeps points that fall on the unit circle despite float
                // rounding, including the first one; the walk stops at the first point outside.
                if (u * u + v * v > 1.0001f)
                    break;
                // The flip is applied after the unit-circle test, which it does not affect because
                // the circle is symmetric.
                points.Add(CircularTraceDrawingClass.ChartToScreen(grid, isAdmittance ? -u : u, v));
            }
            return points.ToArray();
        }
    }

    /// <summary>The texts around a graph, told when the settings they show change.</summary>
    internal abstract class AnnotationObject
    {
        /// <summary>
        /// Starts true, so the first Draw builds the labels.
        /// </summary>
        protected bool isChanged = true;

        public void OnSizeChanged() { isChanged = true; }
        public void OnReferencePositionChanged() { isChanged = true; }
        public void OnReferenceLevelChanged() { isChanged = true; }
        public void OnScalePerDivisionChanged() { isChanged = true; }

        public abstract void Draw(Trace hostTrace);
    }

    /// <summary>The Y-axis labels: the value on each division line, right-aligned left of the grid.</summary>
    internal class GridAnnotations : AnnotationObject
    {
        private readonly Scaling scaling;
        private readonly List<KeyValuePair<float, string>> labels = new List<KeyValuePair<float, string>>();

        public GridAnnotations(Scaling scaling)
        {
            this.scaling = scaling;
        }

        public override void Draw(Trace hostTrace)
        {
            IRenderingSources rc = hostTrace.RenderingResources;
            if (rc == null)
                return;
            Rectangle grid = rc.RectCalculator.GetTraceDrawReferenceRectangle(hostTrace.IsDualAxisDisplay);
            // Also rebuilds when the division count no longer matches the cached labels, since no
            // notification covers that change.
            if (isChanged || labels.Count != scaling.NumberOfDivision + 1)
            {
                labels.Clear();
                for (int i = 0; i <= scaling.NumberOfDivision; i++)
                {
                    float value = scaling.ReferenceValue + (i - scaling.ReferencePosition) * scaling.ScalePerDivision;
                    labels.Add(new KeyValuePair<float, string>(i / (float)Math.Max(1, scaling.NumberOfDivision), value.ToString("G4")));
                }
                isChanged = false;
            }
            foreach (KeyValuePair<float, string> label in labels)
            {
                int y = (int)(grid.Bottom - label.Key * grid.Height);
                // A 16-pixel box centred on the line, from the left edge to 4 pixels short of the
                // grid.
                Helper.DrawText(rc, label.Value, hostTrace.Color, new Rectangle(0, y - 8, grid.Left - 4, 16), TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }
    }

    /// <summary>The small triangle left of the grid that points at the reference line.</summary>
    internal class ReferenceLevelPositionIndicator
    {
        private readonly Scaling scaling;

        public ReferenceLevelPositionIndicator(Scaling scaling)
        {
            this.scaling = scaling;
            // The indicator is shown until a caller turns it off.
            IsOn = true;
        }

        public bool IsOn { get; set; }

        public void Draw(Trace hostTrace)
        {
            IRenderingSources rc = hostTrace.RenderingResources;
            if (!IsOn || rc == null)
                return;
            Rectangle grid = rc.RectCalculator.GetTraceDrawReferenceRectangle(hostTrace.IsDualAxisDisplay);
            // Uses the same formula as the linear grid's division lines, so the marker sits on
            // division ReferencePosition.
            float y = grid.Bottom - scaling.ReferencePosition * grid.Height / (float)Math.Max(1, scaling.NumberOfDivision);
            TORVATIA.D3DControls.Util.SetViewPort(rc.D3dDevice, rc.hostControl.ClientRectangle);
            // A closed triangle: the tip is at (Left-1, y), the 10-pixel base is at Left-10, and
            // the fourth point repeats the first to close the outline.
            Helper.DrawLines(rc.D3dDevice, hostTrace.Color, 1f, new PointF(grid.Left - 10, y - 5), new PointF(grid.Left - 1, y),
                new PointF(grid.Left - 10, y + 5), new PointF(grid.Left - 10, y - 5));
        }
    }
}
