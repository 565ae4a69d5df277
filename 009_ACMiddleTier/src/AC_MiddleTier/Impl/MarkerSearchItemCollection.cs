using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// One crossing or peak a marker search found: the pair of samples around it (min and max
    /// with their indexes), the chosen peak sample and the direction of the transition.
    /// </summary>
    internal interface IMarkerSearchItem
    {
        int MinIndex { get; set; }
        float MinVal { get; set; }
        int MaxIndex { get; set; }
        float MaxVal { get; set; }
        int PeakIndex { get; set; }
        float PeakVal { get; set; }
        MTEnum.TransitionEnum TransitionType { get; set; }
    }

    /// <summary>
    /// The results of one marker search, in the order they were found.
    /// </summary>
    internal interface IMarkerSearchItemCollection
    {
        List<IMarkerSearchItem> SearchItems { get; }
        int Count { get; }
        IMarkerSearchItem this[int index] { get; }
    }

    [Serializable]
    internal class MarkerSearchItem : IMarkerSearchItem
    {
        public int MinIndex { get; set; }
        public float MinVal { get; set; }
        public int MaxIndex { get; set; }
        public float MaxVal { get; set; }
        public int PeakIndex { get; set; }
        public float PeakVal { get; set; }
        public MTEnum.TransitionEnum TransitionType { get; set; }

        public MarkerSearchItem()
        {
        }

        /// <summary>
        /// A found pair of points: the earlier (min) and the later (max) sample with their values,
        /// and the transition the search looked for.
        /// </summary>
        public MarkerSearchItem(int minIndex, int maxIndex, float minVal, float maxVal, MTEnum.TransitionEnum transitionType)
        {
            MinIndex = minIndex;
            MaxIndex = maxIndex;
            MinVal = minVal;
            MaxVal = maxVal;
            TransitionType = transitionType;
        }
    }

    [Serializable]
    internal class MarkerSearchItemCollection : IMarkerSearchItemCollection
    {
        private readonly List<IMarkerSearchItem> searchItems = new List<IMarkerSearchItem>();

        public List<IMarkerSearchItem> SearchItems
        {
            get { return this.searchItems; }
        }

        public int Count
        {
            get { return this.searchItems.Count; }
        }

        public IMarkerSearchItem this[int index]
        {
            get { return this.searchItems[index]; }
        }
    }
}
