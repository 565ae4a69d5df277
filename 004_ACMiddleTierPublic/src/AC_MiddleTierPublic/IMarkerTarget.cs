/*
 * Adds a typed target Search to the inherited target settings.
 */
namespace AC_MiddleTierPublic
{
    public interface IMarkerTarget : IMarkerTargetVariable
    {
        void Search(MTEnum.MarkerTargetSearchType type);
    }
}
