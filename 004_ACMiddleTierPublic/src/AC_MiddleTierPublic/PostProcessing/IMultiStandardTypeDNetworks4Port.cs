/*
 * Four-port form of the two-port setup, adding a settable transmission-port selection.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IMultiStandardTypeDNetworks4Port : IMultiStandardTypeDNetworks2Port, IMultiStandardNetworkExtractionSetup
    {
        MTEnum.TransmissionPort SelectedPorts { get; set; }
    }
}
