/*
 * Read-only collection of coaxial reference-model kits, reached by indexer, enumerator, count or
 * the dictionary itself.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IBroadbandCalCoaxRefModelKitCollection
    {
        /// <summary>
        /// The key is BroadbandCalCoaxialConnectorId, a different type from the
        /// BroadbandCalConnectorId that each kit reports as KitId.
        /// </summary>
        IBroadbandCalCoaxRefModelKit this[CalKitConst.BroadbandCalCoaxialConnectorId key] { get; }
        int Count { get; }
        IEnumerator<IBroadbandCalCoaxRefModelKit> GetEnumerator();
        IDictionary<CalKitConst.BroadbandCalCoaxialConnectorId, IBroadbandCalCoaxRefModelKit> Kits { get; }
    }
}
