/*
 * LRX waveguide kit with cutoff frequency and dielectric, each with its own change event. The
 * collection is keyed by LRXWaveGuideKitId and offers a count, enumeration and a dictionary view.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ILRXWaveGuideKit : ICalKit
    {
        CalKitConst.LRXWaveGuideKitId KitId { get; }
        double CutOffFreq { get; set; }
        double Dieletric { get; set; }
        event System.EventHandler CutOffFrequencyEvent;
        event System.EventHandler DielectricEvent;
    }

    public interface ILRXWaveGuideKitCollection : ICalKitCollection
    {
        ILRXWaveGuideKit this[CalKitConst.LRXWaveGuideKitId key] { get; }
        int Count { get; }
        System.Collections.Generic.IEnumerator<ILRXWaveGuideKit> GetEnumerator();
        System.Collections.Generic.IDictionary<CalKitConst.LRXWaveGuideKitId, ILRXWaveGuideKit> Kits { get; }
    }
}
