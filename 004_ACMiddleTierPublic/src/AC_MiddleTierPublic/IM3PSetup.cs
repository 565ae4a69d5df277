/*
 * Extends IMXPSetup with one single-ended port beside the inherited Pair1.
 */
namespace AC_MiddleTierPublic
{
    public interface IM3PSetup : IMXPSetup
    {
        MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort1 { get; set; }
    }
}
