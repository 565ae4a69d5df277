namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// Type G variant with a dominant path and a port assignment.
    /// </summary>
    public interface IMultiStandardTypeGNetworks : IMultiStandardNetworkExtractionSetup
    {
        // Default to S31 (Port 1 to port 2).       
        MTEnum.TransmissionPort DominantPath { get; set; }
        // For 2 port dominant path.
        MTEnum.MultiStandardDominantPath DominantPathV2 { get; set; }
        MTEnum.MultiStandardPortAssignment PortAssignment { get; set; }
    }
}
