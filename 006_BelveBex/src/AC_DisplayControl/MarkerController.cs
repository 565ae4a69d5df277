using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace AC_DisplayControl
{
    /// <summary>
    /// Draws a trace's markers (the middle tier's marker collection that the GUI hands the trace),
    /// their readouts, the gain compression indicators and the bandwidth/notch cut-offs; a press on
    /// a marker makes it the active one and drags it from point to point.
    /// </summary>
    internal class MarkerController
    {
        private const float PickDistance = 10f;
        private IMarker draggedMarker;

        public bool IsShowMarkerReadout { get; set; } = true;
        /// <summary>Where the points of the circular trace stand, set as it is drawn.</summary>
        public List<PointF> SmithChartVerts { get; set; }
        /// <summary>The data the markers are read on.</summary>
        public MTEnum.FinalDataEnum FinalDataType { get; set; }

        /// <summary>The circular formats (StartCircular to LastCircularGraphType) and the ones a graph draws on a circular chart.</summary>
        private static bool IsCircular(MTEnum.GraphTypeEnum graphType)
        {
            switch (graphType)
            {
                case MTEnum.GraphTypeEnum.Polar_LinMag:
                case MTEnum.GraphTypeEnum.Polar_LogMag:
                case MTEnum.GraphTypeEnum.Polar_Phase:
                case MTEnum.GraphTypeEnum.Polar_UnwrappedPhase:
                case MTEnum.GraphTypeEnum.Smith_R_Imaginary:
                case MTEnum.GraphTypeEnum.Smith_Real_Imaginary:
                case MTEnum.GraphTypeEnum.Smith_R_Phase:
                case MTEnum.GraphTypeEnum.Smith_Real_Phase:
                case MTEnum.GraphTypeEnum.Admittance_R_Imaginary:
                case MTEnum.GraphTypeEnum.Admittance_R_Phase:
                case MTEnum.GraphTypeEnum.Admittance_Real_Imaginary:
                case MTEnum.GraphTypeEnum.Admittance_Real_Phase:
                    return true;
                default:
                    return graphType >= MTEnum.GraphTypeEnum.StartCircular && graphType <= MTEnum.GraphTypeEnum.LastCircularGraphType;
            }
        }

        /// <summary>Where the point with this (fractional) number and value stands in the host control.</summary>
        private PointF ScreenPoint(Trace hostTrace, double index, float value)
        {
            if (SmithChartVerts != null && SmithChartVerts.Count > 0 && IsCircular(hostTrace.CurrentGraphType))
                return SmithChartVerts[Math.Max(0, Math.Min(SmithChartVerts.Count - 1, (int)Math.Round(index)))];
            return Helper.DataPointToScreenPoint(hostTrace, hostTrace.RenderingResources, index, value);
        }

        /// <summary>The number of the sweep point nearest to a stimulus; -1 without a sweep.</summary>
        private static int IndexOfStimulus(Trace hostTrace, double stimulus)
        {
            List<double> frequencies = hostTrace.ChannelController == null ? null : hostTrace.ChannelController.FrequencyList;
            int nearest = -1;
            for (int i = 0; frequencies != null && i < frequencies.Count; i++)
                if (nearest < 0 || Math.Abs(frequencies[i] - stimulus) < Math.Abs(frequencies[nearest] - stimulus))
                    nearest = i;
            return nearest;
        }

        private static IEnumerable<IMarker> MarkersOn(Trace hostTrace)
        {
            if (hostTrace.MarkerCollection == null)
                yield break;
            IEnumerator<IMarker> markers = hostTrace.MarkerCollection.GetEnumerator();
            while (markers.MoveNext())
                if (markers.Current != null && markers.Current.IsOn)
                    yield return markers.Current;
        }

        /// <summary>A small triangle standing on each marker that is on; the active one in white.</summary>
        public void DrawMarkers(Trace hostTrace)
        {
            IRenderingSources rc = hostTrace.RenderingResources;
            if (rc == null)
                return;
            foreach (IMarker marker in MarkersOn(hostTrace))
            {
                PointF p = ScreenPoint(hostTrace, marker.MarkerDisplayIndexValue, marker.UpperMarkerValue);
                Color color = marker.IsActive ? Color.White : hostTrace.Color;
                Helper.DrawLines(rc.D3dDevice, color, 1f, p, new PointF(p.X - 5, p.Y - 10), new PointF(p.X + 5, p.Y - 10), p);
            }
        }

        /// <summary>One line a marker that is on, in the grid's top right corner: its stimulus and value.</summary>
        public void DrawMarkerReadouts(Trace hostTrace)
        {
            IRenderingSources rc = hostTrace.RenderingResources;
            if (!IsShowMarkerReadout || rc == null)
                return;
            Rectangle grid = rc.RectCalculator.GetTraceDrawReferenceRectangle(hostTrace.IsDualAxisDisplay);
            int line = 0;
            foreach (IMarker marker in MarkersOn(hostTrace))
            {
                string text = string.Format("{0}  {1:G6}  {2:G5}", marker.MarkerNum, marker.MarkerPosition, marker.UpperMarkerValue);
                Helper.DrawText(rc, text, marker.IsActive ? Color.White : hostTrace.Color,
                    new Rectangle(grid.Left, grid.Top + 2 + 15 * line++, grid.Width - 4, 15), TextFormatFlags.Right);
            }
        }

        /// <summary>A diamond and the label of each gain compression indicator that is on.</summary>
        public void DrawGcMarker(Trace hostTrace)
        {
            IRenderingSources rc = hostTrace.RenderingResources;
            IGCIndicatorCollection indicators = hostTrace.GainComparsionIndicatorCollection;
            if (rc == null || indicators == null)
                return;
            IEnumerator<IGCIndicator> e = indicators.GetEnumerator();
            while (e.MoveNext())
            {
                IGCIndicator indicator = e.Current;
                if (indicator == null || !indicator.IsOn)
                    continue;
                PointF p = ScreenPoint(hostTrace, indicator.IndicatorXPosition, indicator.IndicatorYValue);
                Helper.DrawLines(rc.D3dDevice, indicators.GcIndicatorColor, 1f, new PointF(p.X, p.Y - 5), new PointF(p.X + 5, p.Y),
                    new PointF(p.X, p.Y + 5), new PointF(p.X - 5, p.Y), new PointF(p.X, p.Y - 5));
                string label = indicator.IsReadoutStringOn ? indicator.IndicatorLabel + " " + indicator.ReadoutString : indicator.IndicatorLabel;
                Helper.DrawText(rc, label, indicators.GcIndicatorColor, new Rectangle((int)p.X + 6, (int)p.Y - 15, 200, 15), TextFormatFlags.Left);
            }
        }

        /// <summary>Vertical lines through the grid at the lower and higher cut-offs of the active marker's bandwidth or notch search.</summary>
        public void DrawBandWidthNotchMarkers(Trace hostTrace)
        {
            IRenderingSources rc = hostTrace.RenderingResources;
            IMarkerCollection markers = hostTrace.MarkerCollection;
            if (rc == null || markers == null)
                return;
            Rectangle grid = rc.RectCalculator.GetTraceDrawReferenceRectangle(hostTrace.IsDualAxisDisplay);
            List<IBandwidthNotchParameters> searches = new List<IBandwidthNotchParameters>();
            if (markers.ApplyBandwidthSearch && markers.ActiveBWParams != null)
                searches.Add(markers.ActiveBWParams);
            if (markers.ApplyNotchSearch && markers.ActiveNotchParams != null)
                searches.Add(markers.ActiveNotchParams);
            foreach (IBandwidthNotchParameters search in searches)
            {
                if (!search.FoundVal)
                    continue;
                foreach (double cutOff in new[] { search.LowerCutOffPosition, search.HigherCutOffPosition })
                {
                    int index = IndexOfStimulus(hostTrace, cutOff);
                    if (index < 0)
                        continue;
                    float x = Helper.DataPointToScreenPoint(hostTrace, rc, index, 0f).X;
                    Helper.DrawLines(rc.D3dDevice, hostTrace.Color, 1f, new PointF(x, grid.Top), new PointF(x, grid.Bottom));
                }
            }
        }

        /// <summary>True when the press lands on a marker that is on; it becomes the active marker and follows the mouse.</summary>
        public bool OnMouseDownEvent(Trace hostTrace, Point mousePoint)
        {
            draggedMarker = null;
            if (hostTrace.RenderingResources == null)
                return false;
            foreach (IMarker marker in MarkersOn(hostTrace))
            {
                PointF p = ScreenPoint(hostTrace, marker.MarkerDisplayIndexValue, marker.UpperMarkerValue);
                if (Math.Abs(p.X - mousePoint.X) <= PickDistance && Math.Abs(p.Y - mousePoint.Y) <= PickDistance)
                {
                    hostTrace.MarkerCollection.ActiveMarkerNum = marker.MarkerNum;
                    draggedMarker = marker;
                    return true;
                }
            }
            return false;
        }

        /// <summary>A dragged marker moves to the stimulus of the sweep point under the mouse.</summary>
        public bool OnMouseMoveEvent(Trace hostTrace, Point mousePoint)
        {
            List<double> frequencies = hostTrace.ChannelController == null ? null : hostTrace.ChannelController.FrequencyList;
            if (draggedMarker == null || frequencies == null || frequencies.Count == 0 || hostTrace.RenderingResources == null)
                return false;
            Rectangle grid = hostTrace.RenderingResources.RectCalculator.GetTraceDrawReferenceRectangle(hostTrace.IsDualAxisDisplay);
            double fraction = Math.Max(0, Math.Min(1, (mousePoint.X - grid.Left) / (double)Math.Max(1, grid.Width)));
            draggedMarker.MarkerPosition = frequencies[(int)Math.Round(fraction * (frequencies.Count - 1))];
            return true;
        }

        public bool OnMouseUpEvent(Trace hostTrace, Point mousePoint)
        {
            bool wasDragging = OnMouseMoveEvent(hostTrace, mousePoint);
            draggedMarker = null;
            return wasDragging;
        }
    }
}
