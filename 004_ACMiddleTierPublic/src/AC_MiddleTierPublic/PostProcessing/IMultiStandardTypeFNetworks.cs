namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// Type F variant with a dominant path for four-port and two-port use.
    /// </summary>
    public interface IMultiStandardTypeFNetworks : IMultiStandardTypeDNetworks2Port, IMultiStandardNetworkExtractionSetup
    {
        // Default to S31 (Port 1 to port 2).       
        MTEnum.TransmissionPort DominantPath { get; set; }
        // For 2 port dominant path.
        MTEnum.MultiStandardDominantPath DominantPathV2 { get; set; }
    }
}
