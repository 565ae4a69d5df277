/*
 * Keeps one trace's thirteen markers (Mkr1 to Mkr12 and DeltaRef) in a dictionary keyed by marker
 * number, together with the collection-wide state the display reads, and turns changes of that
 * state into events. Setters and the Set/Update methods compare the new value with the stored one
 * and raise an event only on a real change; each event carries the channel and the fixed Network
 * application. Methods that take a marker number look it up with TryGetValue, so an unknown key
 * does nothing or yields null. Parent links, the helper, the active range and all events are not
 * serialized; CloneCollection copies a recalled collection's settings into a live one instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// A trace's markers: the twelve markers and the delta reference marker, which of them is
    /// active, the search range they share, and the settings and notifications the display reads.
    /// The channel's marker table (ChanMarker) lists the collection of each trace.
    /// </summary>
    [Serializable]
    internal class MarkerCollection : IIMarkerCollection
    {
        /// <summary>
        /// SortedDictionary enumerates in ascending MarkerEnum order, so every foreach and
        /// GetEnumerator visit the markers in enum order. The keys are fixed in the constructor.
        /// </summary>
        private readonly SortedDictionary<MTEnum.MarkerEnum, IMarker> markers = new SortedDictionary<MTEnum.MarkerEnum, IMarker>();
        /// <summary>
        /// These links are not serialized, so a deserialized collection has them null.
        /// CloneCollection sets the parents and recreates the helper on the collection it is called
        /// on.
        /// </summary>
        [NonSerialized]
        private IIParentTrace parentTrace;
        [NonSerialized]
        private IIChanMarker parentChanMrkr;
        [NonSerialized]
        private MarkerCollectionHelper helper;
        private readonly MTEnum.ChannelEnum chanNum;
        /// <summary>
        /// Serialized with the collection and reached only through the explicit
        /// IIMarkerCollection.SearchRange.
        /// </summary>
        private readonly MarkerSearchRange sharedSearchRange;
        /// <summary>
        /// Readonly and not serialized, so a deserialized collection has no active range. Its
        /// settings are read back through CloneCollection into a live collection.
        /// </summary>
        [NonSerialized]
        private readonly ActiveMarkerSearchRange activeSearchRange;
        /// <summary>
        /// Stays None until SetActiveMarker finds its key, and returns to None when an unknown
        /// marker is requested.
        /// </summary>
        private MTEnum.MarkerEnum activeMarkerNum = MTEnum.MarkerEnum.None;
        /// <summary>
        /// Starts as Frequency and changes only in InformMarkerModeChange.
        /// </summary>
        private MTEnum.MarkerTypeEnum markerType = MTEnum.MarkerTypeEnum.Frequency;
        /// <summary>
        /// Cached result of SetAnyMarkerOn, so IsAnyMarkerOnChangeEvent fires only when the
        /// combined state flips.
        /// </summary>
        private bool isAnyMarkerOn;
        private bool isDiscreteMode;
        private bool applyBandwidthSearch;
        private bool applyNotchSearch;
        private bool displayLCValue;
        private Color markerColor = Color.Empty;
        private string displayReadoutPosition = string.Empty;
        private float markerLocationX;
        private float markerLocationY;

        /// <summary>
        /// The field: target puts NonSerialized on each event's backing delegate, so subscribers
        /// are not written out with the collection.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<MarkerEventArgs<MTEnum.MarkerEnum>> ActiveMarkerNumEvent;
        [field: NonSerialized]
        public event EventHandler<MarkerEventArgs<double>> MarkerPositionChangeEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> IsAnyMarkerOnChangeEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<MTEnum.MarkerTypeEnum>> MarkerTypeChangeEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> IsDiscreteModeChangeEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> IsStatisticDisplayChangeEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> ApplyBandwidthSearchChangeEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> ApplyNotchSearchChangeEvent;
        [field: NonSerialized]
        public event EventHandler<MarkerEventArgs<IMarkerPeakVariable>> MarkerPeakSetupChangeEvent;
        [field: NonSerialized]
        public event EventHandler<MarkerEventArgs<IMarkerTargetVariable>> MarkerTargetSetupChangeEvent;
        [field: NonSerialized]
        public event EventHandler<MarkerEventArgs<IMarkerPeakVariable>> MarkerMultiPeakSetupChangeEvent;
        [field: NonSerialized]
        public event EventHandler<MarkerEventArgs<IMarkerTargetVariable>> MarkerMultiTargetSetupChangeEvent;
        [field: NonSerialized]
        public event EventHandler<MarkerEventArgs<IBandwidthNotchParameters>> MarkerBandwidthSetupChangeEvent;
        [field: NonSerialized]
        public event EventHandler<MarkerEventArgs<IBandwidthNotchParameters>> MarkerNotchSetupChangeEvent;

        /// <summary>
        /// The factory names the markers a collection holds by a key that stands for all of them
        /// (ALL_MARKERS, MarkerTabKey, MaxMarkerCount): the twelve markers and the delta
        /// reference.
        /// </summary>
        public MarkerCollection(IIParentTrace trace, MTEnum.ChannelEnum chanNum, MTEnum.MarkerEnum allMarkersKey, IIChanMarker chanMarker)
        {
            // The parents, helper, statistics and both ranges are set before any marker is
            // created, because each Marker receives this collection while the constructor is still
            // running.
            parentTrace = trace;
            this.chanNum = chanNum;
            parentChanMrkr = chanMarker;
            helper = new MarkerCollectionHelper(this);
            StatisticInfo = new PostProcessing.Statistics(trace);
            sharedSearchRange = new MarkerSearchRange(chanNum);
            activeSearchRange = new ActiveMarkerSearchRange(this);
            // Steps through the enum values from Mkr1 up to Mkr12 with ++, so every value between
            // them gets a marker. DeltaRef is added on its own after the loop.
            for (MTEnum.MarkerEnum markerNum = MTEnum.MarkerEnum.Mkr1; markerNum <= MTEnum.MarkerEnum.Mkr12; markerNum++)
            {
                markers.Add(markerNum, new Marker(this, markerNum));
            }
            markers.Add(MTEnum.MarkerEnum.DeltaRef, new Marker(this, MTEnum.MarkerEnum.DeltaRef));
        }

        /// <summary>
        /// Every event this collection raises names the Network application.
        /// </summary>
        private MTEnum.ApplicationEnum AppName
        {
            get { return MTEnum.ApplicationEnum.Network; }
        }

        #region IIMarkerCollection

        public IIParentTrace ParentTrace
        {
            get { return parentTrace; }
        }

        public MTEnum.ChannelEnum ChanNum
        {
            get { return chanNum; }
        }

        public MTEnum.TraceEnum TraceNum
        {
            get { return parentTrace.TraceNum; }
        }

        /// <summary>
        /// The range the markers share; the public SearchRange is the active marker's.
        /// </summary>
        IMarkerSearchRange IIMarkerCollection.SearchRange
        {
            get { return sharedSearchRange; }
        }

        public MarkerCollectionHelper Helper
        {
            get { return helper; }
        }

        public ChanMarker ParentChanMrkr
        {
            // The as cast yields null when the channel marker table is missing or is another
            // IIChanMarker implementation.
            get { return parentChanMrkr as ChanMarker; }
        }

        public bool DisplayMarkerAndReadout
        {
            // With no channel marker table, as on a deserialized copy, markers and readouts count
            // as displayed.
            get { return parentChanMrkr == null || parentChanMrkr.DisplayMarkerAndReadout; }
        }

        public void FireMarkerPositionChangedEvent(MarkerEventArgs<double> args)
        {
            if (MarkerPositionChangeEvent != null)
            {
                MarkerPositionChangeEvent(this, args);
            }
        }

        /// <summary>
        /// Makes a marker the active one (None: no marker is); the one active before is no longer.
        /// </summary>
        public void SetActiveMarker(MTEnum.MarkerEnum markerNum)
        {
            IMarker old;
            // The old marker is cleared only when the number changes. Selecting the already active
            // marker therefore keeps IsActive true instead of turning it off and on again.
            if (activeMarkerNum != markerNum && markers.TryGetValue(activeMarkerNum, out old))
            {
                ((Marker)old).IsActive = false;
            }
            IMarker marker;
            // An unknown number such as None leaves no marker active, and the event below still
            // fires with a null marker. Example: with Mkr3 active, SetActiveMarker(None) clears
            // Mkr3, stores None and reports None.
            if (markers.TryGetValue(markerNum, out marker))
            {
                ((Marker)marker).IsActive = true;
                activeMarkerNum = markerNum;
            }
            else
            {
                activeMarkerNum = MTEnum.MarkerEnum.None;
            }
            InformActiveMarker(marker);
        }

        /// <summary>
        /// The active marker was turned on or off: the display hears of it as of a new active
        /// marker.
        /// </summary>
        public void MarkerTurnOnOffChange(MTEnum.MarkerEnum markerNum)
        {
            IMarker marker;
            // markerNum only picks the marker object sent with the event. The event's numbers are
            // still activeMarkerNum, and an unknown key sends null.
            markers.TryGetValue(markerNum, out marker);
            InformActiveMarker(marker);
        }

        private void InformActiveMarker(IMarker marker)
        {
            if (ActiveMarkerNumEvent != null)
            {
                // The active number fills both the value slot and the marker-number slot of the
                // arguments.
                ActiveMarkerNumEvent(this, new MarkerEventArgs<MTEnum.MarkerEnum>(activeMarkerNum, activeMarkerNum, true, chanNum, AppName, marker));
            }
        }

        public void SetAnyMarkerOn()
        {
            bool any = false;
            // DeltaRef is included, so the delta reference being on by itself counts as a marker
            // on. Example: with all markers off, turning Mkr5 on gives true, a flip from false, so
            // one event fires; a second call with nothing changed raises nothing.
            foreach (IMarker marker in markers.Values)
            {
                any |= marker.IsOn;
            }
            if (any != isAnyMarkerOn)
            {
                isAnyMarkerOn = any;
                Raise(IsAnyMarkerOnChangeEvent, any);
            }
        }

        /// <summary>
        /// A bandwidth or notch search of the active marker ended: its parameters hold the result.
        /// </summary>
        public void UpdateBwNotchInfoIfNeeded(MTEnum.MarkerEnum markerNum, MTEnum.BandwidthType type)
        {
            IMarker marker;
            // Results for markers other than the active one are dropped, as is any number with no
            // marker.
            if (markerNum != activeMarkerNum || !markers.TryGetValue(markerNum, out marker))
            {
                return;
            }
            // Any type other than Notch selects the bandwidth event and the bandwidth parameters.
            EventHandler<MarkerEventArgs<IBandwidthNotchParameters>> handler =
                type == MTEnum.BandwidthType.Notch ? MarkerNotchSetupChangeEvent : MarkerBandwidthSetupChangeEvent;
            IBandwidthNotchParameters p = type == MTEnum.BandwidthType.Notch ? ((Marker)marker).NotchParameters : ((Marker)marker).BandwidthParameters;
            if (handler != null)
            {
                handler(this, new MarkerEventArgs<IBandwidthNotchParameters>(p, markerNum, true, chanNum, AppName, marker));
            }
        }

        /// <summary>
        /// The active marker and the delta reference bound the statistics' range: while the
        /// statistics are shown, they are recomputed when one of them is updated.
        /// </summary>
        public void UpdateStatisticInfoIfNeeded(MTEnum.MarkerEnum markerNum)
        {
            // A change to any other marker leaves the statistics alone, and nothing is recomputed
            // while the statistics are not displayed.
            if (StatisticInfo != null && StatisticInfo.IsStatisticDisplay && (markerNum == activeMarkerNum || markerNum == MTEnum.MarkerEnum.DeltaRef))
            {
                ((PostProcessing.Statistics)StatisticInfo).UpdateStatistic();
            }
        }

        #endregion

        #region IMarkerCollection

        public MTEnum.MarkerEnum ActiveMarkerNum
        {
            get { return activeMarkerNum; }
            set { SetActiveMarker(value); }
        }

        public IMarker this[MTEnum.MarkerEnum key]
        {
            get
            {
                IMarker marker;
                // Returns null instead of throwing for a key with no marker, such as None.
                // ActiveMarker and ActiveBWParams rely on this when nothing is active.
                markers.TryGetValue(key, out marker);
                return marker;
            }
        }

        public IEnumerator<IMarker> GetEnumerator()
        {
            return markers.Values.GetEnumerator();
        }

        public void UpdateMarkerInfo(MTEnum.MarkerEnum num, float position)
        {
            // An unknown marker number is ignored.
            IMarker marker = this[num];
            if (marker != null)
            {
                marker.MarkerPosition = position;
            }
        }

        /// <summary>
        /// On turns the twelve markers on, off turns every marker off (the delta reference too).
        /// </summary>
        public void SetAllMarkerOnOrOff(bool on)
        {
            foreach (KeyValuePair<MTEnum.MarkerEnum, IMarker> pair in markers)
            {
                // Turning everything on skips DeltaRef, so DeltaRefMode stays as it was. Turning
                // everything off reaches DeltaRef as well.
                if (!on || pair.Key != MTEnum.MarkerEnum.DeltaRef)
                {
                    pair.Value.IsOn = on;
                }
            }
        }

        public IMarker ActiveMarker
        {
            get { return this[activeMarkerNum]; }
        }

        public IMarker DeltaRefMarker
        {
            get { return this[MTEnum.MarkerEnum.DeltaRef]; }
        }

        /// <summary>
        /// The readouts are relative to the delta reference marker while it is on.
        /// </summary>
        public bool DeltaRefMode
        {
            // DeltaRef is always added in the constructor and never removed, so this lookup does
            // not return null.
            get { return DeltaRefMarker.IsOn; }
        }

        public bool IsAnyMarkerOn
        {
            get { return isAnyMarkerOn; }
        }

        /// <summary>
        /// Set in the constructor from the parent trace. UpdateStatisticInfoIfNeeded skips its work
        /// if this is null.
        /// </summary>
        public IStatistic StatisticInfo { get; internal set; }

        public MTEnum.MarkerTypeEnum MarkerType
        {
            get { return markerType; }
        }

        public bool IsDiscreteMode
        {
            get { return isDiscreteMode; }
            set
            {
                if (isDiscreteMode != value)
                {
                    isDiscreteMode = value;
                    Raise(IsDiscreteModeChangeEvent, value);
                }
            }
        }

        public IMarkerSearchRange SearchRange
        {
            get { return activeSearchRange; }
        }

        public IMarkerMultiPeak MultiPeak { get; internal set; }

        public IMarkerMultiTarget MultiTarget { get; internal set; }

        public bool ApplyBandwidthSearch
        {
            get { return applyBandwidthSearch; }
            set
            {
                if (applyBandwidthSearch != value)
                {
                    applyBandwidthSearch = value;
                    Raise(ApplyBandwidthSearchChangeEvent, value);
                }
            }
        }

        public bool ApplyNotchSearch
        {
            get { return applyNotchSearch; }
            set
            {
                if (applyNotchSearch != value)
                {
                    applyNotchSearch = value;
                    Raise(ApplyNotchSearchChangeEvent, value);
                }
            }
        }

        public IBandwidthNotchParameters ActiveBWParams
        {
            // Both parameter properties return null when no marker is active, so callers must
            // check before reading them.
            get { return ActiveMarker != null ? ((Marker)ActiveMarker).BandwidthParameters : null; }
        }

        public IBandwidthNotchParameters ActiveNotchParams
        {
            get { return ActiveMarker != null ? ((Marker)ActiveMarker).NotchParameters : null; }
        }

        /// <summary>
        /// These display settings are stored without change events. CloneCollection copies them
        /// straight into the fields.
        /// </summary>
        public bool DisplayLCValue
        {
            get { return displayLCValue; }
            set { displayLCValue = value; }
        }

        public Color MarkerColor
        {
            get { return markerColor; }
            set { markerColor = value; }
        }

        public string DisplayReadoutPosition
        {
            get { return displayReadoutPosition; }
            set { displayReadoutPosition = value; }
        }

        public float MarkerLocationX
        {
            get { return markerLocationX; }
            set { markerLocationX = value; }
        }

        public float MarkerLocationY
        {
            get { return markerLocationY; }
            set { markerLocationY = value; }
        }

        #endregion

        /// <summary>
        /// Shared by the boolean and marker-type events. Callers test for a real change first, so
        /// this raises on every call it receives.
        /// </summary>
        private void Raise<T>(EventHandler<ThreeParamEventArgs<T>> handler, T value)
        {
            if (handler != null)
            {
                handler(this, new ThreeParamEventArgs<T>(value, chanNum, AppName));
            }
        }

        /// <summary>
        /// What the markers' positions are in the trace's present domain: DAC numbers in a
        /// troubleshooting DAC sweep, time in the time domain, else by the sweep type.
        /// </summary>
        private MTEnum.MarkerTypeEnum GetMarkerType()
        {
            // The checks run in priority order: a troubleshooting DAC sweep beats time domain, and
            // time domain beats the sweep type. Example: with time domain applied during a DAC
            // sweep, the result is still Dac.
            ITroubleShooting ts = SystemControl.Instance.Diagnostics.TroubleShooting;
            if (ts != null && ts.InTroubleShootingMode && ts.IsDacSweep)
            {
                return MTEnum.MarkerTypeEnum.Dac;
            }
            if (parentTrace.TimeDomainIsApply)
            {
                return MTEnum.MarkerTypeEnum.Time;
            }
            IIApplicationAccessPoint ap = helper.AccessPoint;
            // When the helper has no access point, Frequency is the fallback.
            if (ap == null)
            {
                return MTEnum.MarkerTypeEnum.Frequency;
            }
            switch (ap.ActiveSweepType)
            {
                case MTEnum.SweepTypeEnum.PowerSweep:
                case MTEnum.SweepTypeEnum.PowerSweepSweptFreq:
                    return MTEnum.MarkerTypeEnum.Power;
                case MTEnum.SweepTypeEnum.LinearIndexBasedSegmentedSweep:
                    return MTEnum.MarkerTypeEnum.IndexBased;
                case MTEnum.SweepTypeEnum.LinearFreqBasedSegmentedSweep:
                    return MTEnum.MarkerTypeEnum.SegmentedFrequency;
                default:
                    // Every other sweep type gives CwMode only when a CW mode object exists and is
                    // on, and Frequency otherwise.
                    return ap.CwMode != null && ap.CwMode.IsCwOn ? MTEnum.MarkerTypeEnum.CwMode : MTEnum.MarkerTypeEnum.Frequency;
            }
        }

        /// <summary>
        /// The trace's domain may have changed (sweep type, time domain, troubleshooting): the
        /// marker type follows it and the markers that are on move to their points in it.
        /// </summary>
        internal void InformMarkerModeChange()
        {
            // The event fires only on a real type change. The markers that are on are updated on
            // every call even when the type stays the same, and markers that are off are left
            // alone.
            MTEnum.MarkerTypeEnum type = GetMarkerType();
            if (type != markerType)
            {
                markerType = type;
                Raise(MarkerTypeChangeEvent, type);
            }
            foreach (IMarker marker in markers.Values)
            {
                if (marker.IsOn)
                {
                    ((Marker)marker).UpdateMarker();
                }
            }
        }

        /// <summary>
        /// After a complete sweep: the markers that track search again, and the active marker's
        /// bandwidth and notch searches run when they are applied.
        /// </summary>
        internal void PerformMarkerSearchIfNeeded()
        {
            foreach (IMarker marker in markers.Values)
            {
                // Only markers that are on and have tracking set search again. The others keep
                // their positions.
                if (marker.IsOn && ((Marker)marker).MarkerSearch.Tracking)
                {
                    ((Marker)marker).PerformSearch();
                }
            }
            // Both the bandwidth and the notch search can run in one pass when both flags are set.
            // With no active marker, neither runs.
            Marker active = ActiveMarker as Marker;
            if (active != null)
            {
                if (applyBandwidthSearch)
                {
                    active.PerformBwNotchSearch(MTEnum.BandwidthType.Bandwidth);
                }
                if (applyNotchSearch)
                {
                    active.PerformBwNotchSearch(MTEnum.BandwidthType.Notch);
                }
            }
        }

        /// <summary>
        /// Takes a recalled collection's settings and markers into this live one, which stays
        /// tied to its trace and channel.
        /// </summary>
        internal void CloneCollection(MarkerCollection source, IIChanMarker chanMarker, IIParentTrace trace)
        {
            // The parents come from the caller and not from the source, because the source's
            // non-serialized links are null after a recall.
            parentTrace = trace;
            parentChanMrkr = chanMarker;
            // helper is null on a collection that was itself deserialized, so it is rebuilt here.
            if (helper == null)
            {
                helper = new MarkerCollectionHelper(this);
            }
            // Going through the properties raises change events for the flags that differ. The
            // display settings that follow are written to the fields and raise no events.
            IsDiscreteMode = source.isDiscreteMode;
            ApplyBandwidthSearch = source.applyBandwidthSearch;
            ApplyNotchSearch = source.applyNotchSearch;
            displayLCValue = source.displayLCValue;
            markerColor = source.markerColor;
            displayReadoutPosition = source.displayReadoutPosition;
            markerLocationX = source.markerLocationX;
            markerLocationY = source.markerLocationY;
            // The shared range is copied field by field. The setters of ApplySearchRange,
            // StartPosition and StopPosition raise their events, while the data-point values
            // change silently.
            sharedSearchRange.ApplySearchRange = source.sharedSearchRange.ApplySearchRange;
            sharedSearchRange.StartPosition = source.sharedSearchRange.StartPosition;
            sharedSearchRange.StopPosition = source.sharedSearchRange.StopPosition;
            sharedSearchRange.StartDataPointValue = source.sharedSearchRange.StartDataPointValue;
            sharedSearchRange.StopDataPointValue = source.sharedSearchRange.StopDataPointValue;
            // Only keys this collection already has are filled in, so it keeps the thirteen
            // markers from its constructor.
            foreach (KeyValuePair<MTEnum.MarkerEnum, IMarker> pair in source.markers)
            {
                IMarker marker;
                if (markers.TryGetValue(pair.Key, out marker))
                {
                    ((Marker)marker).InitializeFromClone((Marker)pair.Value);
                }
            }
            // Activation and the any-on flag are set after the markers are copied, so they see the
            // recalled on states and report them to listeners.
            SetActiveMarker(source.activeMarkerNum);
            SetAnyMarkerOn();
        }
    }
}
