/*
 * SSLT coax kits keyed by SSLTCoaxialConnectorId, with a count, enumeration, a dictionary view and
 * user-defined counts.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISSLTCoaxRefModelKitCollection : ICalKitCollection
    {
        ISSLTCoaxRefModelKit this[CalKitConst.SSLTCoaxialConnectorId key] { get; }
        
        int Count { get; }

        IEnumerator<ISSLTCoaxRefModelKit> GetEnumerator();

        IDictionary<CalKitConst.SSLTCoaxialConnectorId, ISSLTCoaxRefModelKit> Kits { get; }
    }
}
