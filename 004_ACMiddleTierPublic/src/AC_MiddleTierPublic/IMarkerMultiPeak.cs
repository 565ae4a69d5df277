/*
 * Adds an argument-free Search and its found flag to the peak settings.
 */
namespace AC_MiddleTierPublic
{
    public interface IMarkerMultiPeak : IMarkerPeakVariable
    {
        void Search();
        bool LastSearchFound { get; }
    }
}
