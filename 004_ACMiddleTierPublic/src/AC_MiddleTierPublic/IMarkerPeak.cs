/*
 * Adds a typed peak Search and a found flag to the peak search settings.
 */
namespace AC_MiddleTierPublic
{
    public interface IMarkerPeak : IMarkerPeakVariable
    {
        void Search(MTEnum.MarkerPeakSearchType type);
        bool LastSearchFound { get; }
    }
}
