/*
 * Adds an argument-free Search to the inherited target settings and found flag.
 */
namespace AC_MiddleTierPublic
{
    public interface IMarkerMultiTarget : IMarkerTargetVariable
    {
        void Search();
    }
}
