/*
 * Thru standard that adds line/thru selection settings and a settable weight.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IPhaseLocalizedThruMeasurement : IPhaseLocalizedStandard
    {
        INtwkExtractionLineThruInfo LineSelectionSettings { get; }
        double Weight { get; set; }
    }
}
