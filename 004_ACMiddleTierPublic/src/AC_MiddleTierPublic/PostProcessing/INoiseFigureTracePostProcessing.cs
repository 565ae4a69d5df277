/*
 * Exposes read-only display start and stop indices for a noise figure trace.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface INoiseFigureTracePostProcessing
    {
        int DisplayStart { get; }
        int DisplayStop { get; }
    }
}
