using System.Collections.Generic;
using ObneTec.PostProcessing.Calibration;

namespace ObneTec.PostProcessing.Calibration
{
    /// <summary>
    /// Kits of this collection are looked up by coaxial connector id.
    /// </summary>
    public interface ISSSTCoaxRefModelKitCollection : ICalKitCollection
    {
        ISSSTCoaxRefModelKit this[CalKitConst.SSSTCoaxialConnectorId key] { get; }
        int Count { get; }
        IEnumerator<ISSSTCoaxRefModelKit> GetEnumerator();
        IDictionary<CalKitConst.SSSTCoaxialConnectorId, ISSSTCoaxRefModelKit> Kits { get; }
    }
}
