/*
 * Indexable and enumerable collection of broadband calibration ports, settable through an
 * object-typed key, with a settable swap-port configuration.
 */
using System.Collections.Generic;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IBroadbandCalPortCollection
    {
        MTEnum.SOLTSwapPortConfig SwapPortConfig { get; set; }
        IBroadbandCalPort this[object key] { get; set; }
        IEnumerator<IBroadbandCalPort> GetEnumerator();
        int Count { get; }
    }
}
