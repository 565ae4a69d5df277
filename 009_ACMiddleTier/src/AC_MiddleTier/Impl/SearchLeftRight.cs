namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// A search for where trace data crosses SearchValue, going right and left from StartIndex
    /// within MinRange … MaxRange (marker bandwidth and peak searches).
    /// </summary>
    internal interface ISearchLeftRightProp
    {
        float SearchValue { get; set; }
        int StartIndex { get; set; }
        int MinRange { get; set; }
        int MaxRange { get; set; }
    }

    internal class SearchLeftRightProp : ISearchLeftRightProp
    {
        public float SearchValue { get; set; }
        public int StartIndex { get; set; }
        public int MinRange { get; set; }
        public int MaxRange { get; set; }
    }

    /// <summary>
    /// The two neighbouring points a crossing lies between.
    /// </summary>
    internal interface ISearchResult
    {
        int MinIndex { get; }
        float MinVal { get; }
        int MaxIndex { get; }
        float MaxVal { get; }
    }

    internal class SearchResult : ISearchResult
    {
        public SearchResult(int minIndex, float minVal, int maxIndex, float maxVal)
        {
            MinIndex = minIndex;
            MinVal = minVal;
            MaxIndex = maxIndex;
            MaxVal = maxVal;
        }

        public int MinIndex { get; private set; }
        public float MinVal { get; private set; }
        public int MaxIndex { get; private set; }
        public float MaxVal { get; private set; }
    }

    /// <summary>
    /// The crossings found right and left of the start.
    /// </summary>
    internal interface ISearchLeftRightResult
    {
        ISearchResult LeftResult { get; set; }
        ISearchResult RightResult { get; set; }
    }

    internal class SearchLeftRightResult : ISearchLeftRightResult
    {
        public ISearchResult LeftResult { get; set; }
        public ISearchResult RightResult { get; set; }
    }
}
