/*
 * Holds shared string constants: four search-type labels and seven column identifiers. The labels
 * are const, so their values are compiled into each caller, while the column names are static
 * readonly fields read at run time.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public static class BandedDataGridHelper
    {
        public const string SearchMax = "Maximum";
        public const string SearchMin = "Minimum";
        public const string SearchPeak = "Peak";
        public const string SearchTarget = "Target";

        public static readonly string ColRangeNum = "SearchRangeNum";
        public static readonly string ColStartRange = "StartRangeCol";
        public static readonly string ColStopRange = "StopRangeCol";
        public static readonly string ColTracking = "MarkerTrackingCol";
        public static readonly string ColMarkerNum = "MarkerNumCol";
        public static readonly string ColRangeSel = "MarkerAssociatedSearchRangeCol";
        public static readonly string ColSearchType = "MarkerSearchTypeCol";
    }
}
