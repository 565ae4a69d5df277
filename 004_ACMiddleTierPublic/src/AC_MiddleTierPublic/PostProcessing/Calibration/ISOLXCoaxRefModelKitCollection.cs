/*
 * SOLX coax kits keyed by SOLXCoaxialConnectorId, with a count, enumeration, a dictionary view and
 * user-defined counts.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISOLXCoaxRefModelKitCollection : ICalKitCollection
    {
        ISOLXCoaxRefModelKit this[CalKitConst.SOLXCoaxialConnectorId key] { get; }
        int Count { get; }
        IEnumerator<ISOLXCoaxRefModelKit> GetEnumerator();
        IDictionary<CalKitConst.SOLXCoaxialConnectorId, ISOLXCoaxRefModelKit> Kits { get; }
    }
}
