/*
 * Holds the peak search excursion, threshold and polarity, plus the read-only type of the last
 * search.
 */
namespace AC_MiddleTierPublic
{
    public interface IMarkerPeakVariable
    {
        float Excursion { get; set; }
        float Threshold { get; set; }
        MTEnum.TransitionEnum Polarity { get; set; }
        MTEnum.MarkerPeakSearchType LastSearchType { get; }
    }
}
