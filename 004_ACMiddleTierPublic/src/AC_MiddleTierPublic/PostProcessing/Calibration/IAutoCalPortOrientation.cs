/*
 * Pairs one instrument port with the orientation it is connected in.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IAutoCalPortOrientation
    {
        MTEnum.PortOrientation PortOrientation { get; set; }
        MTEnum.PortNumberEnum Port { get; set; }
    }
}
