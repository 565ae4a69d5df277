/*
 * SSLT microstrip kits keyed by SSLTMicrostripConnectorId, with a count, enumeration, a dictionary
 * view and user-defined counts.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSLTMicrostripRefModelKitCollection:ICalKitCollection
    {
        ISSLTMicrostripRefModelKit this[CalKitConst.SSLTMicrostripConnectorId key] { get; }
        int Count { get; }
        IEnumerator<ISSLTMicrostripRefModelKit> GetEnumerator();
        IDictionary<CalKitConst.SSLTMicrostripConnectorId, ISSLTMicrostripRefModelKit> Kits { get; }
    }
}
