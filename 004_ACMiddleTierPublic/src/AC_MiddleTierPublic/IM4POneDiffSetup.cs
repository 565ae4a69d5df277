/*
 * Extends IMXPSetup with two single-ended ports beside the inherited Pair1.
 */
namespace AC_MiddleTierPublic
{
    public interface IM4POneDiffSetup : IMXPSetup
    {
        MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort1 { get; set; }
        MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort2 { get; set; }
    }
}
