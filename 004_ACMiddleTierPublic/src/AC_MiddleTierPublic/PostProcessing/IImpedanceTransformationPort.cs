/*
 * Declares a port's fixed number with settable resistive and reactive values.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IImpedanceTransformationPort
    {
        MTEnum.PortNumberEnum Port { get; }
        double Resistive { get; set; }
        double Reactive { get; set; }
    }
}
