/*
 * Holds a marker's search type and tracking flag, and each has a change event. A third event
 * covers track-and-center, which has no matching property here.
 */
namespace AC_MiddleTierPublic
{
    public interface IMarkerSearch
    {
        MTEnum.MarkerSearchType SearchType { get; set; }
        bool Tracking { get; set; }
        event System.EventHandler<MarkerEventArgs<MTEnum.MarkerSearchType>> SearchTypeChangeEvent;
        event System.EventHandler<MarkerEventArgs<bool>> TrackingChangeEvent;
        event System.EventHandler<MarkerEventArgs<bool>> TrackAndCenterChangeEvent;
    }
}
