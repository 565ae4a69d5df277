using System;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// A marker's target search: the value the trace must cross and the transition of the
    /// crossing. Search runs the marker's target search in the given direction over the trace
    /// data (GraphTypeConversion.GetTargetIndex).
    /// </summary>
    [Serializable]
    internal class MarkerTarget : IMarkerTarget
    {
        private readonly Marker marker;
        private float targetValue;
        private MTEnum.TransitionEnum transition = MTEnum.TransitionEnum.Both;
        private MTEnum.MarkerTargetSearchType lastSearchType = MTEnum.MarkerTargetSearchType.NA;
        private bool lastSearchFound;

        internal MarkerTarget(Marker marker)
        {
            this.marker = marker;
        }

        public float TargetValue
        {
            get { return targetValue; }
            set { targetValue = value; }
        }

        public MTEnum.TransitionEnum Transition
        {
            get { return transition; }
            set { transition = value; }
        }

        public MTEnum.MarkerTargetSearchType LastSearchType
        {
            get { return lastSearchType; }
        }

        public bool LastSearchFound
        {
            get { return lastSearchFound; }
        }

        /// <summary>
        /// Makes target the marker's search and runs it; Marker.PerformSearch takes the direction
        /// from LastSearchType, so tracking repeats it.
        /// </summary>
        public void Search(MTEnum.MarkerTargetSearchType type)
        {
            lastSearchType = type;
            marker.MarkerSearch.SearchType = MTEnum.MarkerSearchType.Target;
            lastSearchFound = marker.PerformSearch();
        }

        internal void InitializeFromClone(IMarkerTarget clone)
        {
            targetValue = clone.TargetValue;
            transition = clone.Transition;
            lastSearchType = clone.LastSearchType;
            lastSearchFound = clone.LastSearchFound;
        }

        internal void DefaultSetup()
        {
            targetValue = 0;
            transition = MTEnum.TransitionEnum.Both;
            lastSearchType = MTEnum.MarkerTargetSearchType.NA;
            lastSearchFound = false;
        }
    }
}
