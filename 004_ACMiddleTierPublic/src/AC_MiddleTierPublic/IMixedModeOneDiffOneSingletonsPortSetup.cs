/*
 * Adds one single-ended port to the base setup, and AssignPortSelection sets the pair and that
 * port in one call.
 */
namespace AC_MiddleTierPublic
{
    public interface IMixedModeOneDiffOneSingletonsPortSetup : IMixedModePortSetup
    {
        MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort1 { get; set; }
        void AssignPortSelection(MTEnum.MixedModePortPairEnum pair1, MTEnum.MixedModeSingleEndedPortEnum s1);
    }
}
