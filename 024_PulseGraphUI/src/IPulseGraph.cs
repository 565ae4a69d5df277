using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace PulseGraphUI
{
    /// <summary>
    /// This public interface is used to access only the necessary methods from the PulseGraphUI
    /// class and to hide all private methods
    /// </summary>
    public interface IPulseGraph
    {
        /// <summary>
        /// Plot's six signal sets
        /// </summary>
        void PlotData(List<Int16> signal1Data, List<Int16> signal2Data, List<Int16> signal3Data, List<Int16> signal4Data,
                      List<Int16> signal5Data, List<Int16> signal6Data, List<double> sampleTime, int dataCount, double grid1Value,
                      double grid2Value);
        
        /// <summary>
        /// Plot single data set
        /// </summary>
        void PlotData(PlotName signalPlotNumber, List<Int16> signalData, List<double> sampleTime, int dataCount);
        
        /// <summary>
        /// Make a graph visible or not
        /// </summary>
        void GraphVisible(PlotName signalPlotNumber, bool isVisible);

        /// <summary>
        /// Set Color for Graph
        /// </summary>
        void SetSignalLineColor(PlotName signalPlotNumber, Color color);

        /// <summary>
        /// Set a backgound color for the plot
        /// </summary>
        void SetPlotAreaColor(Color color);

        /// <summary>
        /// Make all marker visibility true or false
        /// </summary>
        void MarkerVisible(bool isVisible);

        /// <summary>
        /// Set Color for marker
        /// </summary>
        void SetMarkerColor(Color color);

        /// <summary>
        /// Set line style for marker
        /// </summary>
        void SetMarkerLineStyle(MarkerLineStyle lineStyle);

        /// <summary>
        /// Zoom in maximum till marker
        /// </summary>
        void ZoomInMarker();

        /// <summary>
        /// Zoom out and show the original plot.
        /// </summary>
        void ZoomOut();

        /// <summary>
        /// Get X coordinate value for all the markers.
        /// </summary>
        void GetMarkerXPosition(out double Marker1XValue, out double Marker2Xvalue);

        /// <summary>
        /// Set the marker Xposition for the plot
        /// </summary>
        void SetMarkerXPosition(PlotName signalPlotNumber, double Marker1XValue, double Marker2Xvalue);

        /// <summary>
        /// Make grids visible or not.
        /// </summary>
        void GrideVisible(bool isVisible);

        /// <summary>
        /// Set grid color
        /// </summary>
        void SetGridColor(Color color);

        /// <summary>
        /// Set marker style
        /// </summary>
        void SetMarkerPointerStyle(MarkerPointStyle markerStyle);

        /// <summary>
        /// Sets the size of the marker pointers drawn on the plots; SetPlot6MarkersPointerSize sets
        /// the size for the sixth plot's markers.
        /// </summary>
        void SetMarkerPointerSize(Size NewSize);

        /// <summary>
        /// Shows or hides the X axis of the graph.
        /// </summary>
        void XaxisVisbile(bool isVisible);

        /// <summary>
        /// The SetPlot6Markers members apply only to the markers of SignalPlot6, which are set
        /// apart from the marker settings for the other plots.
        /// </summary>
        void SetPlot6MarkersPointerSize(Size newSize);

        void SetPlot6MarkersPointerStyle(MarkerPointStyle markerStyle);

        void SetPlot6MarkersVisible(bool isVisible);

        void SetPlot6MarkersColor(Color color);

        void SetPlot6MarkersLineStyle(MarkerLineStyle lineStyle);

        /// <summary>
        /// Returns the X positions of the two markers on SignalPlot6, in the same order as the
        /// arguments of SetPlot6MarkersPosition.
        /// </summary>
        void GetPlot6MarkersXPosition(out double marker1XValue, out double marker2Xvalue);

        /// <summary>
        /// Sets whether the markers on SignalPlot6 are fixed in place.
        /// </summary>
        void SetPlot6MarkersFixed(bool markerFixed);

        /// <summary>
        /// Each bool picks whether that marker sits at the high or the low Y value instead of
        /// taking a Y coordinate.
        /// </summary>
        void SetPlot6MarkersPosition(double marker1XValue, bool marker1YValueHigh, double marker2Xvalue, bool marker2YValueHigh);

        /// <summary>
        /// Shows or hides the marker labels of the given plot only.
        /// </summary>
        void SetMarkerLabelVisibility(bool markerLabelVisible, PlotName plotName);

        /// <summary>
        /// Applies one alignment to both marker labels of the given plot; use
        /// SetPlotIndividualMarkerLabelAlignment to align Marker1 and Marker2 apart.
        /// </summary>
        void SetPlotMarkersLabelAlignment(MarkerLabelAlignment labelAlignment, PlotName plotName);

        void SetPlotIndividualMarkerLabelAlignment(MarkerLabelAlignment labelAlignment, PlotName plotName, PlotMarkerNumber plotMarkerNumber);
    }

    /// <summary>
    /// Name of the plots.
    /// </summary>
     public enum PlotName 
     {
        /// <summary>
        /// This enum is public, so callers may store or send these values; adding or reordering
        /// members changes the numbers behind them.
        /// </summary>
        SignalPlot1,
        SignalPlot2,
        SignalPlot3,
        SignalPlot4,
        SignalPlot5,
        SignalPlot6,
        // The names the pulse setup dialog uses, in the order it hands the six traces to PlotData.
        PG4 = SignalPlot1,
        PG3 = SignalPlot2,
        PG2 = SignalPlot3,
        PG1 = SignalPlot4,
        Sync = SignalPlot5,
        Measurement = SignalPlot6,
        Plot6 = SignalPlot6
     }

    /// <summary>
     /// Marker number. 
     /// </summary>
     public enum PlotMarkerNumber
     {
         /// <summary>
         /// Each plot has two markers, which form the measuring pair.
         /// </summary>
         Marker1,
         Marker2
     };

     /// <summary> 
     /// Line style for marker
     /// </summary> 
    public enum MarkerLineStyle
    {
        /// <summary>
        /// These names are used as a public contract, so renaming or reordering them affects
        /// callers.
        /// </summary>
        Dash,
        DashDot,
        DashDotDot,
        Dot,
        None,
        Solid,
        Center
    };
    
    /// <summary>
    /// Point Style for marker
    /// </summary>
    public enum MarkerPointStyle 
    {
        Cross, 
        EmptyCircle, 
        EmptyDiamond, 
        EmptySquare, 
        EmptyTriangleDown, 
        EmptyTriangleLeft, 
        EmptyTriangleRight, 
        EmptyTriangleUp, 
        None, 
        Plus, 
        SolidCircle, 
        SolidDiamond, 
        SolidSquare, 
        SolidTriangleDown, 
        SolidTriangleLeft,
        SolidTriangleRight,
        SolidTriangleUp, 
        Triangle = EmptyTriangleUp,
    };

    /// <summary>
    /// Marker Label Alignment.
    /// </summary> 
    public enum MarkerLabelAlignment
    {
        /// <summary>
        /// None comes last here, while in MarkerLineStyle and MarkerPointStyle it sits in
        /// alphabetical order, so the numeric values of the three enums do not line up.
        /// </summary>
        Auto,
        BottomCenter,
        BottomLeft,
        BottomRight,
        MiddleCenter,
        MiddleLeft,
        MiddleRight,
        TopCenter,
        TopLeft,
        TopRight,
        None
    }
   
}
