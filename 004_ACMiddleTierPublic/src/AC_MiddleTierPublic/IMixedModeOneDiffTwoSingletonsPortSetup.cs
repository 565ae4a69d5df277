/*
 * Adds two single-ended ports to the base setup. AssignPortSelection takes the pair and both ports
 * together, so all three can be given in one call.
 */
namespace AC_MiddleTierPublic
{
    public interface IMixedModeOneDiffTwoSingletonsPortSetup : IMixedModePortSetup
    {
        MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort1 { get; set; }
        MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort2 { get; set; }
        void AssignPortSelection(MTEnum.MixedModePortPairEnum pair1, MTEnum.MixedModeSingleEndedPortEnum s1, MTEnum.MixedModeSingleEndedPortEnum s2);
    }
}
