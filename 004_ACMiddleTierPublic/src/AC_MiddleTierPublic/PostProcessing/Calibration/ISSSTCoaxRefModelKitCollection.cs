/*
 * Read-only collection of SSST coax kits keyed by SSSTCoaxialConnectorId. It exposes an indexer, a
 * count, typed enumeration and the backing dictionary with the same key type.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSSTCoaxRefModelKitCollection : ICalKitCollection
    {
        ISSSTCoaxRefModelKit this[CalKitConst.SSSTCoaxialConnectorId key] { get; }
        int Count { get; }
        IEnumerator<ISSSTCoaxRefModelKit> GetEnumerator();
        IDictionary<CalKitConst.SSSTCoaxialConnectorId, ISSSTCoaxRefModelKit> Kits { get; }
    }
}
