using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;

namespace AC_DisplayControl
{
    /// <summary>
    /// What a trace draws with: the Direct3D device of its pane, the control that hosts it, and
    /// the drawing areas inside that control.
    /// </summary>
    internal interface IRenderingSources
    {
        Device D3dDevice { get; }
        Control hostControl { get; }
        RectCalculator RectCalculator { get; }
    }

    /// <summary>
    /// The drawing areas of a pane (its host control's client area). The grid leaves a left margin
    /// for the Y-axis annotation (the 80 pixels the drawing traces add to a grid X position to get
    /// a screen X) and a bottom margin for the X-axis annotation; a dual axis display draws in the
    /// upper half. The methods that take the device also set its viewport to the area they
    /// return, so the drawing is clipped to it.
    /// </summary>
    internal class RectCalculator
    {
        internal const int YAxisMargin = 80, XAxisMargin = 20, TopMargin = 5, RightMargin = 10;

        private readonly Control hostControl;

        public RectCalculator(Control hostControl)
        {
            this.hostControl = hostControl;
        }

        /// <summary>The grid in the host control's client coordinates.</summary>
        public Rectangle GetTraceDrawReferenceRectangle(bool isDualAxisDisplay)
        {
            Rectangle client = hostControl.ClientRectangle;
            Rectangle grid = new Rectangle(client.Left + YAxisMargin, client.Top + TopMargin,
                Math.Max(0, client.Width - YAxisMargin - RightMargin), Math.Max(0, client.Height - TopMargin - XAxisMargin));
            if (isDualAxisDisplay)
                grid.Height /= 2;
            return grid;
        }

        /// <summary>Sets the viewport to the grid and returns the grid.</summary>
        public Rectangle GetGridDrawRectangle(Device device, bool isDualAxisDisplay)
        {
            Rectangle grid = GetTraceDrawReferenceRectangle(isDualAxisDisplay);
            TORVATIA.D3DControls.Util.SetViewPort(device, grid);
            return grid;
        }

        /// <summary>Limit lines are drawn in client coordinates, clipped to the whole grid.</summary>
        public void ResetLimitLineDrawRectangle(Device device)
        {
            TORVATIA.D3DControls.Util.SetViewPort(device, GetTraceDrawReferenceRectangle(false));
        }
    }

    internal static class Helper
    {
        /// <summary>Where the data point at index with value y stands in the host control.</summary>
        public static PointF DataPointToScreenPoint(Trace hostTrace, IRenderingSources rc, double index, float y)
        {
            Rectangle grid = rc.RectCalculator.GetTraceDrawReferenceRectangle(hostTrace.IsDualAxisDisplay);
            return hostTrace.Scaling.DataPointToScreenPoint(grid, index, y);
        }

        /// <summary>Text goes through GDI onto the host control: the Direct3D device draws lines only.</summary>
        public static void DrawText(IRenderingSources rc, string text, Color color, Rectangle bounds, TextFormatFlags flags)
        {
            using (Graphics g = rc.hostControl.CreateGraphics())
                TextRenderer.DrawText(g, text, rc.hostControl.Font, bounds, color, flags);
        }

        /// <summary>A line through the points, in the host control's coordinates.</summary>
        public static void DrawLines(Device device, Color color, float width, params PointF[] points)
        {
            if (points.Length < 2)
                return;
            using (Line line = new Line(device))
            {
                line.Width = width;
                line.Begin();
                line.Draw(Array.ConvertAll(points, p => new Microsoft.DirectX.Vector2(p.X, p.Y)), color);
                line.End();
            }
        }
    }

    /// <summary>
    /// Maps a trace's data onto its grid: X by point index, spread over the grid width; Y by the
    /// reference value, which stands on the reference position (a division line counted from the
    /// bottom), with ScalePerDivision units a division. The values are the host trace's, so what
    /// the GUI sets is what is drawn. A press on the Y-axis annotation left of the grid takes the
    /// reference line, which then follows the mouse from division to division until released.
    /// </summary>
    internal abstract class Scaling
    {
        private IRenderingSources resources;
        private bool isDraggingReference;

        protected Scaling(Trace hostTrace)
        {
            HostTrace = hostTrace;
        }

        public Trace HostTrace { get; private set; }

        public int NumberOfDivision
        {
            get { return HostTrace.NumberOfDivision; }
            set { HostTrace.NumberOfDivision = value; }
        }

        public int ReferencePosition
        {
            get { return HostTrace.ReferencePosition; }
        }

        public float ReferenceValue
        {
            get { return HostTrace.ReferenceValue; }
            set { HostTrace.ReferenceValue = value; }
        }

        public float ScalePerDivision
        {
            get { return HostTrace.ScalePerDivision; }
            set { HostTrace.ScalePerDivision = value; }
        }

        public int NumberOfPoint { get; set; }

        protected Rectangle Grid
        {
            get { return resources == null ? Rectangle.Empty : resources.RectCalculator.GetTraceDrawReferenceRectangle(HostTrace.IsDualAxisDisplay); }
        }

        public void UpdateResource(IRenderingSources rc)
        {
            resources = rc;
        }

        public PointF DataPointToScreenPoint(Rectangle grid, double index, float value)
        {
            float x = NumberOfPoint > 1 ? grid.Left + (float)(index * grid.Width / (NumberOfPoint - 1)) : grid.Left + grid.Width / 2f;
            float division = grid.Height / (float)NumberOfDivision;
            float y = grid.Bottom - (ReferencePosition + (value - ReferenceValue) / ScalePerDivision) * division;
            return new PointF(x, y);
        }

        /// <summary>The division line nearest to a screen Y, from 0 (bottom) to NumberOfDivision.</summary>
        protected int DivisionAt(Rectangle grid, int screenY)
        {
            int line = (int)Math.Round((grid.Bottom - screenY) * NumberOfDivision / (double)Math.Max(1, grid.Height));
            return Math.Max(0, Math.Min(NumberOfDivision, line));
        }

        /// <summary>Moves the reference line and tells the host trace's listeners.</summary>
        protected void SetReferencePosition(int position)
        {
            position = Math.Max(0, Math.Min(NumberOfDivision, position));
            if (position == HostTrace.ReferencePosition)
                return;
            HostTrace.ReferencePosition = position;
            HostTrace.FireReferencePositionChangedEvent(position);
        }

        /// <summary>True when the press lands on the Y axis: the scaling takes it.</summary>
        public bool OnMouseDownEvent(Trace hostTrace, Point mousePoint)
        {
            Rectangle grid = Grid;
            isDraggingReference = mousePoint.X < grid.Left && mousePoint.Y >= grid.Top && mousePoint.Y <= grid.Bottom;
            return isDraggingReference;
        }

        public void OnMouseMoveEvent(Trace hostTrace, Point mousePoint)
        {
            if (isDraggingReference)
                SetReferencePosition(DivisionAt(Grid, mousePoint.Y));
        }

        public void OnMouseUpEvent(Trace hostTrace, Point mousePoint)
        {
            OnMouseMoveEvent(hostTrace, mousePoint);
            isDraggingReference = false;
        }
    }

    /// <summary>The scaling of a rectangular or circular graph in a resizable pane.</summary>
    internal class BasicScaling : Scaling
    {
        public BasicScaling(Trace hostTrace)
            : base(hostTrace)
        {
        }

        /// <summary>The division line the reference level indicator stands on.</summary>
        public int ReferencLeveIndicatorPosition
        {
            get { return ReferencePosition; }
            set { SetReferencePosition(value); }
        }

        /// <summary>The grid is taken from the pane's client area at each use, so a resize needs no more.</summary>
        public void HosControl_Resize(object sender, EventArgs e)
        {
        }
    }
}
