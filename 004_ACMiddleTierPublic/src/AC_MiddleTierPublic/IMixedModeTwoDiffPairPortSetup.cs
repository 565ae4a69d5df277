/*
 * Adds a settable second pair, and AssignPortSelection sets both pairs in one call.
 */
namespace AC_MiddleTierPublic
{
    public interface IMixedModeTwoDiffPairPortSetup : IMixedModePortSetup
    {
        MTEnum.MixedModePortPairEnum Pair2 { get; set; }
        void AssignPortSelection(MTEnum.MixedModePortPairEnum pair1, MTEnum.MixedModePortPairEnum pair2);
    }
}
