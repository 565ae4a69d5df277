/*
 * Generalized-B standard model with a settable offset length and a read-only reflect loss model.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing
{
    public interface IGeneralizedBStandardModel : IGeneralizedBModel
    {
        double OffsetLength { get; set; }
        IReflectLossModel LossModel { get; }
    }
}
