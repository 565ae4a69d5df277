/*
 * Pairs a read-only device-pair name with a settable path string.
 */
namespace AC_MiddleTierPublic
{
    public interface INByNDevicePairs
    {
        MTEnum.NbyNDevicePairsEnum DevicePairName { get; }
        string PathName { get; set; }
    }
}
