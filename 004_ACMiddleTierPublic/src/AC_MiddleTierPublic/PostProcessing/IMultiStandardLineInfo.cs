/*
 * One multi-standard line, with a measured flag, a settable length, and read-only loss model and
 * line/thru selection settings.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IMultiStandardLineInfo
    {
        bool IsMeasured { get; }
        double Length { get; set; }
        IReflectLossModel LossModel { get; }
        INtwkExtractionLineThruInfo LineSelectionSettings { get; }
    }
}
