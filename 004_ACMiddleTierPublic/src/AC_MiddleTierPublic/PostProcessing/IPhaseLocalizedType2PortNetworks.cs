/*
 * Two-port phase-localized type adding a settable transmission-port selection.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IPhaseLocalizedType2PortNetworks : IPhaseLocalizedType
    {
        MTEnum.TransmissionPort SelectedPort { get; set; }
    }
}
