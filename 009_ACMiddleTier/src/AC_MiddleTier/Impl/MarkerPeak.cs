using System;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// A marker's peak search: the excursion a peak must rise above its surroundings, the
    /// threshold it must reach and its polarity. Search runs the marker's peak search in the
    /// given direction over the trace data (GraphTypeConversion.GetPeakIndex).
    /// </summary>
    [Serializable]
    internal class MarkerPeak : IMarkerPeak
    {
        private readonly Marker marker;
        private float excursion;
        private float threshold;
        private MTEnum.TransitionEnum polarity = MTEnum.TransitionEnum.Positive;
        private MTEnum.MarkerPeakSearchType lastSearchType = MTEnum.MarkerPeakSearchType.NA;
        private bool lastSearchFound;

        internal MarkerPeak(Marker marker)
        {
            this.marker = marker;
        }

        public float Excursion
        {
            get { return excursion; }
            set { excursion = value; }
        }

        public float Threshold
        {
            get { return threshold; }
            set { threshold = value; }
        }

        public MTEnum.TransitionEnum Polarity
        {
            get { return polarity; }
            set { polarity = value; }
        }

        public MTEnum.MarkerPeakSearchType LastSearchType
        {
            get { return lastSearchType; }
            internal set { lastSearchType = value; }
        }

        public bool LastSearchFound
        {
            get { return lastSearchFound; }
        }

        /// <summary>
        /// Makes peak the marker's search and runs it; Marker.PerformSearch takes the direction
        /// from LastSearchType, so tracking repeats it.
        /// </summary>
        public void Search(MTEnum.MarkerPeakSearchType type)
        {
            lastSearchType = type;
            marker.MarkerSearch.SearchType = MTEnum.MarkerSearchType.Peak;
            lastSearchFound = marker.PerformSearch();
        }

        internal void InitializeFromClone(IMarkerPeak clone)
        {
            excursion = clone.Excursion;
            threshold = clone.Threshold;
            polarity = clone.Polarity;
            lastSearchType = clone.LastSearchType;
            lastSearchFound = clone.LastSearchFound;
        }

        internal void DefaultSetup()
        {
            excursion = 0;
            threshold = 0;
            polarity = MTEnum.TransitionEnum.Positive;
            lastSearchType = MTEnum.MarkerPeakSearchType.NA;
            lastSearchFound = false;
        }
    }
}
