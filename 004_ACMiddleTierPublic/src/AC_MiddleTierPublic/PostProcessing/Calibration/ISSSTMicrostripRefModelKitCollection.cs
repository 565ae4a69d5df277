/*
 * Read-only collection of SSST microstrip kits keyed by SSSTMicrostripConnectorId. It offers an
 * indexer, a count, typed enumeration and the key-to-kit dictionary itself.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSSTMicrostripRefModelKitCollection : ICalKitCollection
    {
        ISSSTMicrostripRefModelKit this[CalKitConst.SSSTMicrostripConnectorId key] { get; }
        int Count { get; }
        IEnumerator<ISSSTMicrostripRefModelKit> GetEnumerator();
        IDictionary<CalKitConst.SSSTMicrostripConnectorId, ISSSTMicrostripRefModelKit> Kits { get; }
    }
}
