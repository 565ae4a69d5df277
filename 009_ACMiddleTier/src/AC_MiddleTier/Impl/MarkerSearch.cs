using System;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// A marker's search setup: which search (maximum, minimum, peak, target …) the marker runs
    /// and whether it repeats it on every sweep (tracking). Marker.PerformSearch runs the search.
    /// </summary>
    [Serializable]
    internal class MarkerSearch : IMarkerSearch
    {
        private readonly Marker marker;
        private MTEnum.MarkerSearchType searchType = MTEnum.MarkerSearchType.Maximum;
        private bool tracking;

        [field: NonSerialized]
        public event EventHandler<MarkerEventArgs<MTEnum.MarkerSearchType>> SearchTypeChangeEvent;
        [field: NonSerialized]
        public event EventHandler<MarkerEventArgs<bool>> TrackingChangeEvent;
        [field: NonSerialized]
        public event EventHandler<MarkerEventArgs<bool>> TrackAndCenterChangeEvent;

        internal MarkerSearch(Marker marker)
        {
            this.marker = marker;
        }

        public MTEnum.MarkerSearchType SearchType
        {
            get { return searchType; }
            set
            {
                searchType = value;
                // Maximum and minimum move the marker at once; peak and target run through
                // MarkerPeak/MarkerTarget.Search, which set their direction first.
                if (marker.IsOn && (value == MTEnum.MarkerSearchType.Max || value == MTEnum.MarkerSearchType.Min))
                    marker.PerformSearch();
                if (SearchTypeChangeEvent != null)
                {
                    SearchTypeChangeEvent(this, new MarkerEventArgs<MTEnum.MarkerSearchType>(value, marker.MarkerNum, marker.IsActive, marker.ChanNum, MTEnum.ApplicationEnum.Network, marker));
                }
            }
        }

        public bool Tracking
        {
            get { return tracking; }
            set
            {
                tracking = value;
                if (TrackingChangeEvent != null)
                {
                    TrackingChangeEvent(this, new MarkerEventArgs<bool>(value, marker.MarkerNum, marker.IsActive, marker.ChanNum, MTEnum.ApplicationEnum.Network, marker));
                }
            }
        }

        internal void InitializeFromClone(IMarkerSearch clone)
        {
            searchType = clone.SearchType;
            tracking = clone.Tracking;
        }

        internal void DefaultSetup()
        {
            searchType = MTEnum.MarkerSearchType.Maximum;
            tracking = false;
        }
    }
}
