/*
 * SOLX waveguide kit with cutoff frequency, dielectric, first short offset length, open and
 * simplified load models, and a sliding-load minimum frequency. The collection keys kits by
 * SOLXWaveGuideKitId and adds user-defined counts.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISOLXWaveGuideKit : ICalKit
    {
        CalKitConst.SOLXWaveGuideKitId KitId { get; }
        double CutOffFreq { get; set; }
        double Dieletric { get; set; }
        double Short1OffsetLength { get; set; }

        IOpenModel OpenModel { get;}
        ISimplifiedLoadModel LoadModel { get; }
        double SlidingLoadMinFreq { get; set; }
    }

    public interface ISOLXWaveGuideKitCollection:ICalKitCollection
    {
        ISOLXWaveGuideKit this[CalKitConst.SOLXWaveGuideKitId key] { get; }
        
        int Count { get; }
        System.Collections.Generic.IEnumerator<ISOLXWaveGuideKit> GetEnumerator();
        System.Collections.Generic.IDictionary<CalKitConst.SOLXWaveGuideKitId, ISOLXWaveGuideKit> Kits { get; }
    }
}
