/*
 * SOLX microstrip kits keyed by SOLXMicrostripConnectorId, with a count, enumeration, a dictionary
 * view and user-defined counts.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISOLXMicrostripRefModelKitCollection:ICalKitCollection
    {
        ISOLXMicrostripRefModelKit this[CalKitConst.SOLXMicrostripConnectorId key] { get; }
        int Count { get; }
        IEnumerator<ISOLXMicrostripRefModelKit> GetEnumerator();
        IDictionary<CalKitConst.SOLXMicrostripConnectorId, ISOLXMicrostripRefModelKit> Kits { get; }
    }
}
