using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// A trace's marker collection as its markers, search ranges and helper see it: the trace and
    /// channel it belongs to, the search range, and the notifications a marker sends back.
    /// </summary>
    internal interface IIMarkerCollection : IMarkerCollection
    {
        IIParentTrace ParentTrace { get; }
        MTEnum.ChannelEnum ChanNum { get; }
        MTEnum.TraceEnum TraceNum { get; }
        IMarkerSearchRange SearchRange { get; }
        MarkerCollectionHelper Helper { get; }
        ChanMarker ParentChanMrkr { get; }
        bool DisplayMarkerAndReadout { get; }

        void FireMarkerPositionChangedEvent(MarkerEventArgs<double> args);
        void SetActiveMarker(MTEnum.MarkerEnum markerNum);
        void SetAnyMarkerOn();
        void MarkerTurnOnOffChange(MTEnum.MarkerEnum markerNum);
        void UpdateBwNotchInfoIfNeeded(MTEnum.MarkerEnum markerNum, MTEnum.BandwidthType type);
        void UpdateStatisticInfoIfNeeded(MTEnum.MarkerEnum markerNum);
    }
}
