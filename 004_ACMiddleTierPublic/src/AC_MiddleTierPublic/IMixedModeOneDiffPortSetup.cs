/*
 * Adds AssignPortSelection, which takes only the first port pair.
 */
namespace AC_MiddleTierPublic
{
    public interface IMixedModeOneDiffPortSetup : IMixedModePortSetup
    {
        void AssignPortSelection(MTEnum.MixedModePortPairEnum pair1);
    }
}
