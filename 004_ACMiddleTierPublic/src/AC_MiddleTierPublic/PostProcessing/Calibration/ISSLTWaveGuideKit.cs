/*
 * SSLT waveguide kit with cutoff, dielectric, two short offset lengths, a simplified load model, a
 * sliding-load minimum frequency, loss models per short type and a factory reset.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSLTWaveGuideKit : ICalKit
    {
        CalKitConst.SSLTWaveGuideKitId KitId { get;}
        double CutOffFreq { get;set; }
        double Dieletric { get; set;}
        double Short1OffsetLength { get; set;}
        double Short2OffsetLength { get;set; }

        ISimplifiedLoadModel LoadModel { get; }
        double SlidingLoadMinFreq { get; set; }

        void RestoreFactoryCoef();
        System.Collections.Generic.IDictionary<MTEnum.OffsetShortType, IReflectLossModel> ShortsLossModel { get; }
    }
}
