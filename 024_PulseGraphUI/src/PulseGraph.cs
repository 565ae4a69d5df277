/*
 * Draws six stacked traces on a scatter graph placed in a Windows Forms panel, with two movable
 * cursor pairs and two vertical grid lines. The constructor builds the graph, its single X and Y
 * axis, the six plots, four cursors and two custom divisions, and wires them together. PlotData
 * clears and redraws each trace, adding a fixed odd offset per trace so they sit in separate
 * vertical bands. It then stores the first and last sample times for ZoomOut and places the grid
 * lines. marker1/marker2 follow plot 5 and drive ZoomInMarker, while marker3/marker4 follow plot
 * 6, and most marker getters and setters act only while both cursors of a pair are visible.
 */
using System;
using System.Collections.Generic;
using NationalInstruments.UI;
using System.Drawing;
using NationalInstruments.UI.WindowsForms;
using System.Windows.Forms;

namespace PulseGraphUI
{
    /// <summary>
    /// Owns every graph object it creates and exposes them only through IPulseGraph methods keyed
    /// by PlotName.
    /// </summary>
    public class PulseGraph : IPulseGraph
    {
        // These values are global constants because they are common to all
        // 6 plot's, this values can not be changed
        const int REF_VALUE_1 = 1;
        /// <summary>
        /// Each offset is two above the previous one, so a trace whose samples stay between 0 and 1
        /// never overlaps its neighbour. For example, plot 3 draws a 0 at y=5 and a 1 at y=6, and
        /// plot 4 starts at y=7.
        /// </summary>
        const int REF_VALUE_3 = 3;
        const int REF_VALUE_5 = 5;
        const int REF_VALUE_7 = 7;
        const int REF_VALUE_9 = 9;
        const int REF_VALUE_11 = 11;

        /// <summary>
        /// Built in the constructor and added to the caller's panel; later calls change it only
        /// through the methods below.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraph1;
        private NationalInstruments.UI.ScatterPlot SignalPlot1;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private NationalInstruments.UI.ScatterPlot SignalPlot2;
        private NationalInstruments.UI.ScatterPlot SignalPlot3;
        private NationalInstruments.UI.ScatterPlot SignalPlot4;
        private NationalInstruments.UI.ScatterPlot SignalPlot5;
        private NationalInstruments.UI.ScatterPlot SignalPlot6;
        /// <summary>
        /// marker1 and marker2 are the cursor pair on SignalPlot5, and marker3 and marker4 are the
        /// pair on SignalPlot6.
        /// </summary>
        private NationalInstruments.UI.XYCursor marker1;
        private NationalInstruments.UI.XYCursor marker2;
        private NationalInstruments.UI.XYCursor marker3;
        private NationalInstruments.UI.XYCursor marker4;
        /// <summary>
        /// Two vertical grid lines on the X axis, positioned by ShowGrid on every full PlotData
        /// call.
        /// </summary>
        private NationalInstruments.UI.AxisCustomDivision axisCustomDivision1;
        private NationalInstruments.UI.AxisCustomDivision axisCustomDivision2;

        /// <summary>
        /// Remembered X extent of the last full PlotData, read only by ZoomOut. Until the first
        /// full PlotData, ZoomOut shows the range 0 to 1.
        /// </summary>
        double XaxisMinValue;
        double XaxisMaxValue = 1;

        public PulseGraph(Panel panel)
        {

            // All components are created first so the configuration below can cross-reference
            // them, for example assigning a cursor's Plot or a plot's axes.
            this.scatterGraph1 = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.SignalPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.SignalPlot2 = new NationalInstruments.UI.ScatterPlot();
            this.SignalPlot3 = new NationalInstruments.UI.ScatterPlot();
            this.SignalPlot4 = new NationalInstruments.UI.ScatterPlot();
            this.SignalPlot5 = new NationalInstruments.UI.ScatterPlot();
            this.SignalPlot6 = new NationalInstruments.UI.ScatterPlot();
            this.marker1 = new NationalInstruments.UI.XYCursor();
            this.marker2 = new NationalInstruments.UI.XYCursor();
            this.marker3 = new NationalInstruments.UI.XYCursor();
            this.marker4 = new NationalInstruments.UI.XYCursor();
            this.axisCustomDivision1 = new NationalInstruments.UI.AxisCustomDivision();
            this.axisCustomDivision2 = new NationalInstruments.UI.AxisCustomDivision();

            ((System.ComponentModel.ISupportInitialize)(this.scatterGraph1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marker1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marker2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marker3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marker4)).BeginInit();

            // The graph joins the panel before it is configured, and its size is copied from the
            // panel once here; later changes to the panel size are not applied by this code.
            panel.Controls.Add(scatterGraph1);
            // DragCursor mode lets the user move the four cursors with the mouse, which is how
            // their XPosition values change between calls.
            this.scatterGraph1.InteractionMode = NationalInstruments.UI.GraphInteractionModes.DragCursor;
            this.scatterGraph1.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
                this.marker1,this.marker2,this.marker3,this.marker4});
            this.scatterGraph1.Location = new System.Drawing.Point(0, 0);
            this.scatterGraph1.Name = "scatterGraph1";
            this.scatterGraph1.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
                this.SignalPlot1,this.SignalPlot2,this.SignalPlot3,
                this.SignalPlot4,this.SignalPlot5,this.SignalPlot6});
            // The graph fills the panel from its top-left corner at the panel's size at
            // construction time.
            this.scatterGraph1.Size = new System.Drawing.Size(panel.Width, panel.Height);

            this.scatterGraph1.TabIndex = 0;
            // The color generator gives each plot a distinct default line color until
            // SetSignalLineColor overrides it.
            this.scatterGraph1.UseColorGenerator = true;
            this.scatterGraph1.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
                this.xAxis1});
            this.scatterGraph1.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
                this.yAxis1});
            // In Fixed mode the axis does not follow new data. The visible X range changes only
            // when ZoomInMarker or ZoomOut assigns it, so PlotData alone does not rescale X.
            this.xAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            
            // 
            // axisCustomDivision1
            // 
            this.axisCustomDivision1.DisplayStyle = NationalInstruments.UI.CustomDivisionDisplayStyle.GridLine;
            // Both custom divisions start hidden at X=0; ShowGrid moves them and makes them
            // visible once data is plotted.
            this.axisCustomDivision1.GridVisible = false;
            this.axisCustomDivision1.TickColor = System.Drawing.Color.Black;
            this.axisCustomDivision1.Value = 0.0;
            // 
            // axisCustomDivision2
            // 
            this.axisCustomDivision2.DisplayStyle = NationalInstruments.UI.CustomDivisionDisplayStyle.GridLine;
            this.axisCustomDivision2.GridVisible = false;
            this.axisCustomDivision2.TickColor = System.Drawing.Color.Black;
            this.axisCustomDivision2.Value = 0.0;
            
            // Both divisions belong to xAxis1, so they are drawn as vertical lines at their X
            // values.
            this.xAxis1.CustomDivisions.AddRange(new NationalInstruments.UI.AxisCustomDivision[] {
                this.axisCustomDivision1,this.axisCustomDivision2});
            // The starting range 0 to 13 holds the highest band: offset 11 plus a sample of 1
            // gives 12, leaving a margin. Loose autoscale can widen it if samples exceed that.
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
            this.yAxis1.Range = new NationalInstruments.UI.Range(0, 13);
            // The Y axis is hidden because its numbers are band offsets plus samples, not
            // meaningful units.
            this.yAxis1.Visible = false;
            // All six plots share one X and one Y axis, so the offsets are what separate them
            // vertically.
            this.SignalPlot1.XAxis = this.xAxis1;
            this.SignalPlot1.YAxis = this.yAxis1;
            // Each plot keeps at most 25000 appended points, so a dataCount above this does not
            // keep every sample.
            this.SignalPlot1.HistoryCapacity = 25000;
            this.SignalPlot2.XAxis = this.xAxis1;
            this.SignalPlot2.YAxis = this.yAxis1;
            this.SignalPlot2.HistoryCapacity = 25000;
            this.SignalPlot3.XAxis = this.xAxis1;
            this.SignalPlot3.YAxis = this.yAxis1;
            this.SignalPlot3.HistoryCapacity = 25000;
            this.SignalPlot4.XAxis = this.xAxis1;
            this.SignalPlot4.YAxis = this.yAxis1;
            this.SignalPlot4.HistoryCapacity = 25000;
            this.SignalPlot5.XAxis = this.xAxis1;
            this.SignalPlot5.YAxis = this.yAxis1;
            this.SignalPlot5.HistoryCapacity = 25000;
            this.SignalPlot6.XAxis = this.xAxis1;
            this.SignalPlot6.YAxis = this.yAxis1;
            this.SignalPlot6.HistoryCapacity = 25000;
            

            // Each cursor is set up in the same way: a lime up-triangle with a numeric label, no
            // horizontal crosshair line, and hidden until a visibility method is called.
            this.marker1.Color = System.Drawing.Color.Lime;
            this.marker1.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            // Assigning Plot binds the cursor to that trace, so marker1 and marker2 move along
            // SignalPlot5's points.
            this.marker1.Plot = this.SignalPlot5;
            this.marker1.PointStyle = NationalInstruments.UI.PointStyle.EmptyTriangleUp;
            this.marker1.LabelDisplay = NationalInstruments.UI.XYCursorLabelDisplay.NumericCoordinate;
            this.marker1.LabelVisible = true;
            this.marker1.Visible = false;
            // The label's X value is shown in engineering notation with an "s" suffix, treating
            // sample times as seconds.
            this.marker1.LabelXFormat = new FormatString(FormatStringMode.Engineering, "S's'");
            this.marker2.Color = System.Drawing.Color.Lime;
            this.marker2.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.marker2.Plot = this.SignalPlot5;
            this.marker2.PointStyle = NationalInstruments.UI.PointStyle.EmptyTriangleUp;
            this.marker2.LabelDisplay = NationalInstruments.UI.XYCursorLabelDisplay.NumericCoordinate;
            this.marker2.LabelVisible = true;
            this.marker2.Visible = false;
            this.marker2.LabelXFormat = new FormatString(FormatStringMode.Engineering, "S's'");
            this.marker3.Color = System.Drawing.Color.Lime;
            this.marker3.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.marker3.Plot = this.SignalPlot6;
            this.marker3.PointStyle = NationalInstruments.UI.PointStyle.EmptyTriangleUp;
            this.marker3.LabelDisplay = NationalInstruments.UI.XYCursorLabelDisplay.NumericCoordinate;
            this.marker3.LabelVisible = true;
            this.marker3.Visible = false;
            this.marker3.LabelXFormat = new FormatString(FormatStringMode.Engineering, "S's'");
            // Floating snap lets marker3 sit between data points, which SetPlot6MarkersPosition
            // needs when it sets YPosition directly. marker1 and marker2 keep the library's
            // default snap mode.
            this.marker3.SnapMode = CursorSnapMode.Floating;
            this.marker4.Color = System.Drawing.Color.Lime;
            this.marker4.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.marker4.Plot = this.SignalPlot6;
            this.marker4.PointStyle = NationalInstruments.UI.PointStyle.EmptyTriangleUp;
            this.marker4.LabelDisplay = NationalInstruments.UI.XYCursorLabelDisplay.NumericCoordinate;
            this.marker4.LabelVisible = true;
            this.marker4.Visible = false;
            this.marker4.LabelXFormat = new FormatString(FormatStringMode.Engineering, "S's'");
            this.marker4.SnapMode = CursorSnapMode.Floating;

            ((System.ComponentModel.ISupportInitialize)(this.scatterGraph1)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.marker1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marker2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marker3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marker4)).EndInit();
            
            
        }

        /// <summary>
        /// Replaces all six traces from one shared time base. Every list must hold at least
        /// dataCount items, and each sampleTime[i] pairs with element i of each signal list. The
        /// order matters: traces are redrawn first, then the X extent is stored for ZoomOut, then
        /// the grid lines are placed.
        /// </summary>
        public void PlotData(List<short> signal1Data, List<short> signal2Data, List<short> signal3Data,
            List<short> signal4Data, List<short> signal5Data, List<short> signal6Data,
            List<double> sampleTime, int dataCount,double grid1Value, double grid2Value)
        {
            PlotData(SignalPlot1, signal1Data, sampleTime, dataCount, REF_VALUE_1);

            PlotData(SignalPlot2, signal2Data, sampleTime, dataCount, REF_VALUE_3);

            PlotData(SignalPlot3, signal3Data, sampleTime, dataCount, REF_VALUE_5);

            PlotData(SignalPlot4, signal4Data, sampleTime, dataCount, REF_VALUE_7);

            PlotData(SignalPlot5, signal5Data, sampleTime, dataCount, REF_VALUE_9);

            PlotData(SignalPlot6, signal6Data, sampleTime, dataCount, REF_VALUE_11);

            // With dataCount of 0 the traces are already cleared, and this call fails on index -1,
            // so ShowGrid is not reached.
            SetXAxisMinMaxValue(sampleTime, dataCount);
            ShowGrid(grid1Value, grid2Value);
        }

        /// <summary>
        /// Stores the first and last sample time, not the minimum and maximum. For sampleTime 0.0,
        /// 0.5, 1.0 and dataCount 3, ZoomOut later shows 0.0 to 1.0.
        /// </summary>
        private void SetXAxisMinMaxValue(List<double> sampleTime, int dataCount)
        {
            XaxisMinValue = sampleTime[0];
            XaxisMaxValue = sampleTime[dataCount - 1];
        }

        /// <summary>
        /// Hiding a plot leaves its data in place; showing it again redraws the same points.
        /// Unknown PlotName values are ignored.
        /// </summary>
        public void GraphVisible(PlotName signalPlotNumber, bool isVisible)
        {
            switch (signalPlotNumber)
            {
                case PlotName.SignalPlot1: SignalPlot1.Visible = isVisible; break;
                case PlotName.SignalPlot2: SignalPlot2.Visible = isVisible; break;
                case PlotName.SignalPlot3: SignalPlot3.Visible = isVisible; break;
                case PlotName.SignalPlot4: SignalPlot4.Visible = isVisible; break;
                case PlotName.SignalPlot5: SignalPlot5.Visible = isVisible; break;
                case PlotName.SignalPlot6: SignalPlot6.Visible = isVisible; break;
                default: break;
            }
        }


        /// <summary>
        /// Redraws one trace only. Unlike the six-trace overload, it does not update the stored X
        /// extent or the grid lines, so ZoomOut keeps the bounds from the last full PlotData.
        /// </summary>
        public void PlotData(PlotName signalPlotNumber, List<short> signalData, List<double> sampleTime, int dataCount)
        {
            switch (signalPlotNumber)
            {
                case PlotName.SignalPlot1: PlotData(SignalPlot1, signalData, sampleTime, dataCount, REF_VALUE_1); break;
                case PlotName.SignalPlot2: PlotData(SignalPlot2, signalData, sampleTime, dataCount, REF_VALUE_3); break;
                case PlotName.SignalPlot3: PlotData(SignalPlot3, signalData, sampleTime, dataCount, REF_VALUE_5); break;
                case PlotName.SignalPlot4: PlotData(SignalPlot4, signalData, sampleTime, dataCount, REF_VALUE_7); break;
                case PlotName.SignalPlot5: PlotData(SignalPlot5, signalData, sampleTime, dataCount, REF_VALUE_9); break;
                case PlotName.SignalPlot6: PlotData(SignalPlot6, signalData, sampleTime, dataCount, REF_VALUE_11); break;
                default: break;
            }
        }
        /// <summary>
        /// Shared worker for both public PlotData overloads, with refValue taken from the constant
        /// that matches the plot.
        /// </summary>
        void PlotData(ScatterPlot SignalPlot, List<short> signalData, List<double> sampleTime, int dataCount, int refValue)
        {
            // Clearing first makes each call replace the trace instead of extending the previous
            // one.
            SignalPlot.ClearData();
            for (int dataIndex = 0; dataIndex < dataCount; dataIndex++)
            {
                // The short sample is widened to int and offset before plotting. For example, a
                // sample of 1 on SignalPlot5 with refValue 9 is drawn at y=10.
                SignalPlot.PlotXYAppend(sampleTime[dataIndex], signalData[dataIndex] + refValue);
            }
        }
        public void SetPlotAreaColor(Color color)
        {
            this.scatterGraph1.PlotAreaColor = color;
        }
        /// <summary>
        /// Sets the color of one plot's line. Unknown PlotName values change nothing.
        /// </summary>
        public void SetSignalLineColor(PlotName signalPlotNumber, Color color)
        {
            switch (signalPlotNumber)
            {
                case PlotName.SignalPlot1: SignalPlot1.LineColor = color; break;
                case PlotName.SignalPlot2: SignalPlot2.LineColor = color; break;
                case PlotName.SignalPlot3: SignalPlot3.LineColor = color; break;
                case PlotName.SignalPlot4: SignalPlot4.LineColor = color; break;
                case PlotName.SignalPlot5: SignalPlot5.LineColor = color; break;
                case PlotName.SignalPlot6: SignalPlot6.LineColor = color; break;
                default: break;
            }
        }

        /// <summary>
        /// Acts on the plot 5 pair only; the plot 6 pair is shown with SetPlot6MarkersVisible.
        /// </summary>
        public void MarkerVisible(bool isVisible)
        {
            marker1.Visible = isVisible;
            marker2.Visible = isVisible;
        }

        public void SetMarkerColor(Color color)
        {
            marker1.Color = color;
            marker2.Color = color;
        }
        /// <summary>
        /// The MarkerLineStyle value is translated by GetLineStyle before it is applied to both
        /// cursors.
        /// </summary>
        public void SetMarkerLineStyle(MarkerLineStyle lineStyle)
        {
            LineStyle markerLineStyle = GetLineStyle(lineStyle);
            marker1.LineStyle = markerLineStyle;
            marker2.LineStyle = markerLineStyle;
        }

        /// <summary>
        /// Zooms the X axis to the span between marker1 and marker2, whichever is to the left. For
        /// marker1 at 0.8 and marker2 at 0.2, the range becomes 0.2 to 0.8. Equal positions or a
        /// hidden cursor leave the range unchanged.
        /// </summary>
        public void ZoomInMarker()
        {
            if (marker1.Visible && marker2.Visible)
            {
                if (marker1.XPosition > marker2.XPosition)
                {
                    xAxis1.Range = new NationalInstruments.UI.Range(marker2.XPosition, marker1.XPosition);
                }
                else if (marker1.XPosition < marker2.XPosition)
                {
                    xAxis1.Range = new NationalInstruments.UI.Range(marker1.XPosition, marker2.XPosition);
                }

            }
        }
        /// <summary>
        /// Restores the extent stored by the last full PlotData and undoes any ZoomInMarker.
        /// </summary>
        public void ZoomOut()
        {
            xAxis1.Range = new NationalInstruments.UI.Range(XaxisMinValue, XaxisMaxValue);
        }

        /// <summary>
        /// Both outputs are 0 unless both plot 5 cursors are visible, so a caller cannot tell a
        /// hidden pair from cursors placed at 0.
        /// </summary>
        public void GetMarkerXPosition(out double Marker1XValue, out double Marker2Xvalue)
        {
            Marker1XValue = 0;
            Marker2Xvalue = 0;
            if (marker1.Visible && marker2.Visible)
            {
                Marker1XValue = marker1.XPosition;
                Marker2Xvalue = marker2.XPosition;
            }
        }

        /// <summary>
        /// Moves the cursor pair of plot 5 or plot 6 whether or not the cursors are visible. Other
        /// plot names are ignored.
        /// </summary>
        public void SetMarkerXPosition(PlotName plotName, double Marker1XValue, double Marker2Xvalue)
        {
            switch (plotName)
            {
                case PlotName.SignalPlot5:
                    marker1.XPosition = Marker1XValue;
                    marker2.XPosition = Marker2Xvalue;
                    break;
                case PlotName.SignalPlot6:
                    marker3.XPosition = Marker1XValue;
                    marker4.XPosition = Marker2Xvalue;
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Called from every full PlotData, so grid lines are shown again even if
        /// GrideVisible(false) hid them earlier.
        /// </summary>
        void ShowGrid(double grid1Value, double grid2Value)
        {
            axisCustomDivision1.Value = grid1Value;
            axisCustomDivision2.Value = grid2Value;
            this.axisCustomDivision1.GridVisible = true;
            this.axisCustomDivision2.GridVisible = true;
        }
        /// <summary>
        /// Hides or shows both grid lines at their current positions.
        /// </summary>
        public void GrideVisible(bool isVisible)
        {
            axisCustomDivision1.GridVisible = isVisible;
            axisCustomDivision2.GridVisible = isVisible;
        }
        public void SetGridColor(Color color)
        {
            axisCustomDivision1.GridColor = color;
            axisCustomDivision2.GridColor = color;
        }

        /// <summary>
        /// The MarkerPointStyle value is converted by GetPointStyle, and both plot 5 cursors get
        /// the same symbol.
        /// </summary>
        public void SetMarkerPointerStyle(MarkerPointStyle markerStyle)
        {
            PointStyle pointerStyle = GetPointStyle(markerStyle);

            marker1.PointStyle = pointerStyle;
            marker2.PointStyle = pointerStyle;
        }
        public void SetMarkerPointerSize(Size NewSize)
        {
            marker1.PointSize = NewSize;
            marker2.PointSize = NewSize;
        }
        /// <summary>
        /// Hides or shows only the X axis; the plots and cursors are unaffected.
        /// </summary>
        public void XaxisVisbile(bool isVisible)
        {
            xAxis1.Visible = isVisible;
        }
        public void SetPlot6MarkersPointerSize(Size newSize)
        {
            marker3.PointSize = newSize;
            marker4.PointSize = newSize;
        }
        /// <summary>
        /// Same mapping as SetMarkerPointerStyle, applied to the plot 6 pair.
        /// </summary>
        public void SetPlot6MarkersPointerStyle(MarkerPointStyle markerStyle)
        {
            PointStyle pointerStyle = GetPointStyle(markerStyle);
            marker3.PointStyle = pointerStyle;
            marker4.PointStyle = pointerStyle;
        }
        public void SetPlot6MarkersVisible(bool isVisible)
        {
            marker3.Visible = isVisible;
            marker4.Visible = isVisible;
        }

        public void SetPlot6MarkersColor(Color color)
        {
            marker3.Color = color;
            marker4.Color = color;
        }
        public void SetPlot6MarkersLineStyle(MarkerLineStyle lineStyle)
        {
            LineStyle markerLineStyle = GetLineStyle(lineStyle);
            marker3.LineStyle = markerLineStyle;
            marker4.LineStyle = markerLineStyle;
        }

        /// <summary>
        /// Reads marker3 and marker4 into outputs named for marker1 and marker2. Both outputs are 0
        /// unless both cursors are visible.
        /// </summary>
        public void GetPlot6MarkersXPosition(out double marker1XValue, out double marker2Xvalue)
        {
            marker1XValue = 0;
            marker2Xvalue = 0;
            if (marker3.Visible && marker4.Visible)
            {
                marker1XValue = marker3.XPosition;
                marker2Xvalue = marker4.XPosition;
            }
        }

        /// <summary>
        /// true maps to Floating snap and false to Fixed snap. The setting is applied only while
        /// both plot 6 cursors are visible; otherwise the call has no effect and is not stored.
        /// </summary>
        public void SetPlot6MarkersFixed(bool markerFixed)
        {
            CursorSnapMode cursorSnapMode = CursorSnapMode.Floating;
            if (!markerFixed)
            {
                cursorSnapMode = CursorSnapMode.Fixed;
            }
            if (marker3.Visible && marker4.Visible)
            {
                marker3.SnapMode = cursorSnapMode;
                marker4.SnapMode = cursorSnapMode;
            }
        }

        /// <summary>
        /// Places each plot 6 cursor at an X position and at one of two levels in plot 6's band.
        /// The bool becomes 0 or 1, so false puts the cursor at y=11 and true at y=12. Nothing
        /// happens unless both cursors are visible.
        /// </summary>
        public void SetPlot6MarkersPosition(double marker1XValue, bool marker1YValueHigh, double marker2Xvalue, bool marker2YValueHigh)
        {
            if (marker3.Visible && marker4.Visible)
            {
                marker3.XPosition = marker1XValue;
                marker3.YPosition = REF_VALUE_11+ Convert.ToInt32(marker1YValueHigh);
                marker4.XPosition = marker2Xvalue;
                marker4.YPosition = REF_VALUE_11 + Convert.ToInt32(marker2YValueHigh);
            }
        }

        #region "Private Methods"

        /// <summary>
        /// Translates the interface line style to the library's LineStyle. Any value not listed
        /// falls back to None.
        /// </summary>
        private LineStyle GetLineStyle(MarkerLineStyle lineStyle)
        {
            LineStyle lineType = LineStyle.None;

            switch (lineStyle)
            {
                case MarkerLineStyle.Dash: lineType = LineStyle.Dash; break;
                case MarkerLineStyle.DashDot: lineType = LineStyle.DashDot; break;
                case MarkerLineStyle.DashDotDot: lineType = LineStyle.DashDotDot; break;
                case MarkerLineStyle.Dot: lineType = LineStyle.Dot; break;
                case MarkerLineStyle.None: lineType = LineStyle.None; break;
                case MarkerLineStyle.Solid: lineType = LineStyle.Solid; break;
            }

            return lineType;
        }

        /// <summary>
        /// Translates the interface point style to the library's PointStyle, with None for unlisted
        /// values.
        /// </summary>
        private PointStyle GetPointStyle(MarkerPointStyle pointStyle)
        {
            PointStyle styleType = PointStyle.None;

            switch (pointStyle)
            {
                case MarkerPointStyle.Cross: styleType = PointStyle.Cross;
                    break;
                case MarkerPointStyle.EmptyCircle: styleType = PointStyle.EmptyCircle;
                    break;
                case MarkerPointStyle.EmptyDiamond: styleType = PointStyle.EmptyDiamond;
                    break;
                case MarkerPointStyle.EmptySquare: styleType = PointStyle.EmptySquare;
                    break;
                case MarkerPointStyle.EmptyTriangleDown: styleType = PointStyle.EmptyTriangleDown;
                    break;
                case MarkerPointStyle.EmptyTriangleLeft: styleType = PointStyle.EmptyTriangleLeft;
                    break;
                case MarkerPointStyle.EmptyTriangleRight: styleType = PointStyle.EmptyTriangleRight;
                    break;
                case MarkerPointStyle.EmptyTriangleUp: styleType = PointStyle.EmptyTriangleUp;
                    break;
                case MarkerPointStyle.None: styleType = PointStyle.None;
                    break;
                case MarkerPointStyle.Plus: styleType = PointStyle.Plus;
                    break;
                case MarkerPointStyle.SolidCircle: styleType = PointStyle.SolidCircle;
                    break;
                case MarkerPointStyle.SolidDiamond: styleType = PointStyle.SolidDiamond;
                    break;
                case MarkerPointStyle.SolidSquare: styleType = PointStyle.SolidSquare;
                    break;
                case MarkerPointStyle.SolidTriangleDown: styleType = PointStyle.SolidTriangleDown;
                    break;
                case MarkerPointStyle.SolidTriangleLeft: styleType = PointStyle.SolidTriangleLeft;
                    break;
                case MarkerPointStyle.SolidTriangleRight: styleType = PointStyle.SolidTriangleRight;
                    break;
                case MarkerPointStyle.SolidTriangleUp: styleType = PointStyle.SolidTriangleUp;
                    break;
                default: break;
            }
            return styleType;
        }
        #endregion


        /// <summary>
        /// Shows or hides the coordinate labels of one cursor pair, selected by plot. Other plot
        /// names are ignored.
        /// </summary>
        public void SetMarkerLabelVisibility(bool markerTextVisible, PlotName plotName)
        {
            switch (plotName)
            {
                case PlotName.SignalPlot5:
                    marker1.LabelVisible = markerTextVisible;
                    marker2.LabelVisible = markerTextVisible;
                    break;

                case PlotName.SignalPlot6:
                    marker3.LabelVisible = markerTextVisible;
                    marker4.LabelVisible = markerTextVisible;
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Translates the interface alignment to PointAlignment. Unlisted values return Auto.
        /// </summary>
        private PointAlignment GetPointAlignment(MarkerLabelAlignment labelAlignment)
        {
            PointAlignment pointAlign = PointAlignment.Auto;

            switch (labelAlignment)
            {
                case MarkerLabelAlignment.Auto: pointAlign = PointAlignment.Auto;
                    break;
                case MarkerLabelAlignment.BottomCenter: pointAlign = PointAlignment.BottomCenter;
                    break;
                case MarkerLabelAlignment.BottomLeft: pointAlign = PointAlignment.BottomLeft;
                    break;
                case MarkerLabelAlignment.BottomRight: pointAlign = PointAlignment.BottomRight;
                    break;
                case MarkerLabelAlignment.MiddleCenter: pointAlign = PointAlignment.MiddleCenter;
                    break;
                case MarkerLabelAlignment.MiddleLeft: pointAlign = PointAlignment.MiddleLeft;
                    break;
                case MarkerLabelAlignment.MiddleRight: pointAlign = PointAlignment.MiddleRight;
                    break;
                case MarkerLabelAlignment.None: pointAlign = PointAlignment.None;
                    break;
                case MarkerLabelAlignment.TopCenter: pointAlign = PointAlignment.TopCenter;
                    break;
                case MarkerLabelAlignment.TopLeft: pointAlign = PointAlignment.TopLeft;
                    break;
                case MarkerLabelAlignment.TopRight: pointAlign = PointAlignment.TopRight;
                    break;
            }
            return pointAlign;
        }
        /// <summary>
        /// Applies one label alignment to both cursors of the chosen plot's pair.
        /// </summary>
        public void SetPlotMarkersLabelAlignment(MarkerLabelAlignment labelAlignment, PlotName plotName)
        {
            var pointAlign = GetPointAlignment(labelAlignment);

            switch (plotName)
            {
                case PlotName.SignalPlot5:
                    marker1.LabelAlignment = pointAlign;
                    marker2.LabelAlignment = pointAlign;
                    break;

                case PlotName.SignalPlot6:
                    marker3.LabelAlignment = pointAlign;
                    marker4.LabelAlignment = pointAlign;
                    break;
                default: break;
            }
        }
        /// <summary>
        /// Marker1 and Marker2 refer to positions within the chosen pair: on plot 6 they select
        /// marker3 and marker4. Any other plot name or marker number changes nothing.
        /// </summary>
        public void SetPlotIndividualMarkerLabelAlignment(MarkerLabelAlignment labelAlignment, PlotName plotName, PlotMarkerNumber plotMarkerNumber)
        {
            var pointAlign = GetPointAlignment(labelAlignment);

            switch (plotName)
            {
                case PlotName.SignalPlot5:
                    switch (plotMarkerNumber)
                    {
                        case PlotMarkerNumber.Marker1:
                            marker1.LabelAlignment = pointAlign;
                            break;
                        case PlotMarkerNumber.Marker2:
                            marker2.LabelAlignment = pointAlign;
                            break;
                        default: break;
                    }
                    break;

                case PlotName.SignalPlot6:
                    switch (plotMarkerNumber)
                    {
                        case PlotMarkerNumber.Marker1:
                            marker3.LabelAlignment = pointAlign;
                            break;
                        case PlotMarkerNumber.Marker2:
                            marker4.LabelAlignment = pointAlign;
                            break;
                        default: break;
                    }
                    break;
            }
        }
    }
}
