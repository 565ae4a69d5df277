/*
 * Read-only collection of SSST waveguide kits keyed by SSSTWaveGuideKitId, with indexer lookup, a
 * count, typed enumeration and the underlying dictionary.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSSTWaveGuideKitCollection 
        : ICalKitCollection
    {
        ISSSTWaveGuideKit this[CalKitConst.SSSTWaveGuideKitId key] { get; }
        int Count { get; }

        IEnumerator<ISSSTWaveGuideKit> GetEnumerator();
        IDictionary<CalKitConst.SSSTWaveGuideKitId, ISSSTWaveGuideKit> Kits { get; }
    }
}
