/*
 * Pairs a read-only device name with a settable length.
 */
namespace AC_MiddleTierPublic
{
    public interface INByNDevice
    {
        MTEnum.NbyNDeviceEnum DeviceName { get; }
        double Length { get; set; }
    }
}
