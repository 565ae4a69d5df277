/*
 * Gathers markers indexed by MarkerEnum, along with an active marker, a delta reference marker,
 * statistics, a search range and multi-peak and multi-target helpers. Most settings raise a change
 * event. Collection-wide flags use ThreeParamEventArgs, while per-marker setups use
 * MarkerEventArgs. UpdateMarkerInfo places one marker by its number and position, and
 * SetAllMarkerOnOrOff takes a single bool for the whole set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace AC_MiddleTierPublic
{
    public interface IMarkerCollection
    {
        event System.EventHandler<MarkerEventArgs<MTEnum.MarkerEnum>> ActiveMarkerNumEvent;
        event System.EventHandler<MarkerEventArgs<double>> MarkerPositionChangeEvent;
        event System.EventHandler<ThreeParamEventArgs<bool>> IsAnyMarkerOnChangeEvent;
        event System.EventHandler<ThreeParamEventArgs<MTEnum.MarkerTypeEnum>> MarkerTypeChangeEvent;
        event System.EventHandler<ThreeParamEventArgs<bool>> IsDiscreteModeChangeEvent;
        event System.EventHandler<ThreeParamEventArgs<bool>> IsStatisticDisplayChangeEvent;

        event System.EventHandler<ThreeParamEventArgs<bool>> ApplyBandwidthSearchChangeEvent;
        event System.EventHandler<ThreeParamEventArgs<bool>> ApplyNotchSearchChangeEvent;
        event EventHandler<MarkerEventArgs<IMarkerPeakVariable>> MarkerPeakSetupChangeEvent;
        event EventHandler<MarkerEventArgs<IMarkerTargetVariable>> MarkerTargetSetupChangeEvent;
        event EventHandler<MarkerEventArgs<IMarkerPeakVariable>> MarkerMultiPeakSetupChangeEvent;
        event EventHandler<MarkerEventArgs<IMarkerTargetVariable>> MarkerMultiTargetSetupChangeEvent;
        event EventHandler<MarkerEventArgs<IBandwidthNotchParameters>> MarkerBandwidthSetupChangeEvent;
        event EventHandler<MarkerEventArgs<IBandwidthNotchParameters>> MarkerNotchSetupChangeEvent;
        /// <summary>
        /// ActiveMarker has no setter, so through this interface the active marker can be chosen
        /// only by setting ActiveMarkerNum.
        /// </summary>
        MTEnum.MarkerEnum ActiveMarkerNum { get; set; }

        IMarker this[MTEnum.MarkerEnum key] { get; }
        IEnumerator<IMarker> GetEnumerator(); // does not need property name. (markerIterator)
        void UpdateMarkerInfo(MTEnum.MarkerEnum num, float position);
        void SetAllMarkerOnOrOff(bool on);

        IMarker ActiveMarker { get; }
        IMarker DeltaRefMarker { get; }
        bool DeltaRefMode { get; }
        bool IsAnyMarkerOn { get; }
        IStatistic StatisticInfo { get; }
        MTEnum.MarkerTypeEnum MarkerType { get; }
        bool IsDiscreteMode { get; set; }
        IMarkerSearchRange SearchRange { get; }
        IMarkerMultiPeak MultiPeak { get; }
        IMarkerMultiTarget MultiTarget { get; }

        /// <summary>
        /// Both flags are settable and each has a matching change event above, while the active
        /// parameter objects below are read-only.
        /// </summary>
        bool ApplyBandwidthSearch { get; set; }
        bool ApplyNotchSearch { get; set; }
        IBandwidthNotchParameters ActiveBWParams { get; }
        IBandwidthNotchParameters ActiveNotchParams { get; }

        bool DisplayLCValue { get; set; }
        Color MarkerColor { get; set; }

        /// <summary>
        /// The readout position is a string, while the marker location is held as two separate
        /// floats.
        /// </summary>
        string DisplayReadoutPosition { get; set; }
        float MarkerLocationX { get; set; }
        float MarkerLocationY { get; set; }
    }
}
