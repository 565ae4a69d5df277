/*
 * Describes one marker: its on state, its position and the values read there, including upper and
 * lower values, a delta reference pair and an LC value. Positions are double, while values are
 * float. It also reaches per-marker search, peak, target, bandwidth and notch helpers, and a
 * search range selection with its change event.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface IMarker
    {
        event System.EventHandler<MarkerEventArgs<bool>> MarkerIsOnEvent;

        bool IsOn { get; set; }
        bool DrawMkr { get; }
        bool IsActive { get; }
        float UpperMarkerValue { get; }
        float LowerMarkerValue { get; }
        float MarkerDataPointValue { get; set; }
        float MarkerDisplayIndexValue { get; set; }
        IMarkerDisplayInfo MarkerDisplayInfo { get; }
        MTEnum.MarkerEnum MarkerNum { get; }
        double MarkerPosition { get; set; }
        float DeltaRefUpperMarkerValue { get; }
        float DeltaRefLowerMarkerValue { get; }

        double DeltaMarkerPosition { get; set; }
        float DeltaMarkerDataPointValue { get; set; }
        float DeltaMarkerDisplayIndexValue { get; set; }
        float MarkerLCValue { get; }

        /// <summary>
        /// These four calls and the four Set...ToMarkerVal calls take no arguments and return
        /// nothing, so any effect goes through the marker's own state.
        /// </summary>
        void MarkerToRef();
        void MarkerToStart();
        void MarkerToStop();
        void MarkerToCenter();

        void SetRefValueToMarkerVal();
        void SetStartToMarkerVal();
        void SetStopToMarkerVal();
        void SetCenterToMarkerVal();

        IMarkerSearch MarkerSearch { get; }
        IMarkerPeak MarkerPeak { get; }
        IMarkerTarget MarkerTarget { get; }
        
        IBandwidthNotchParameters NotchParameters { get; }
        IBandwidthNotchParameters BandwidthParameters { get; }
        event EventHandler<MarkerEventArgs<MTEnum.BandedSearchRangeSelectionEnum>> MarkerSearchRangeSelectionChangeEvent;
        MTEnum.BandedSearchRangeSelectionEnum SearchRangeSelection { get; set; }
    }
}
