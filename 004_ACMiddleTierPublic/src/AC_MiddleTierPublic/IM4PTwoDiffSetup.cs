/*
 * Extends IMXPSetup with a second port pair, Pair2, beside Pair1.
 */
namespace AC_MiddleTierPublic
{
    public interface IM4PTwoDiffSetup : IMXPSetup
    {
        MTEnum.MixedModePortPairEnum Pair2 { get; set; }
    }
}
