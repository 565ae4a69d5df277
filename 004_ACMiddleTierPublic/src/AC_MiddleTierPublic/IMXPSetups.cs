/*
 * Groups one setup object for each mixed-mode configuration, and each is exposed read-only.
 */
namespace AC_MiddleTierPublic
{
    public interface IMXPSetups
    {
        IM2PSetup M2PSetup { get; }

        IM3PSetup M3PSetup { get; }

        IM4POneDiffSetup M4POneDiffSetup { get; }

        IM4PTwoDiffSetup M4PTwoDiffSetup { get; }
    }
}
