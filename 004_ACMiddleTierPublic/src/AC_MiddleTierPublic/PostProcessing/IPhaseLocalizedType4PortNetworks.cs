/*
 * Four-port phase-localized type adding a settable dominant path and a port-assignment choice.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IPhaseLocalizedType4PortNetworks : IPhaseLocalizedType
    {
        MTEnum.PhaseLocalizedDominantPath DominantPath { get; set; }
        MTEnum.NetworkExtractionPortAssignment PortAssignmentUsage { get; set; }
    }
}
