/*
 * Read-only view over SSLT waveguide kits keyed by SSLTWaveGuideKitId, offering indexer lookup, a
 * count, typed enumeration and the key-to-kit dictionary itself.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSLTWaveGuideKitCollection : ICalKitCollection
    {
        ISSLTWaveGuideKit this[CalKitConst.SSLTWaveGuideKitId key] { get; }
        int Count { get; }
        IEnumerator<ISSLTWaveGuideKit> GetEnumerator();
        IDictionary<CalKitConst.SSLTWaveGuideKitId, ISSLTWaveGuideKit> Kits { get; }
    }
}
