/*
 * Declares an enumerable, counted set of IMSSSTCalPort entries with a swap-port configuration. The
 * whole list can be replaced through its setter. The indexer takes an object key, so which key
 * types work is left to the implementation.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMSSSTCalPortCollection
    {
        List<AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTCalPort> CalPortList { get; set; }
        AC_MiddleTierPublic.MTEnum.SOLTSwapPortConfig SwapPortConfig { get; set; }
        void SetSwapPortConfig(AC_MiddleTierPublic.MTEnum.SOLTSwapCalPorts swapCal);
         System.Collections.Generic.IEnumerator<AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTCalPort> GetEnumerator();
        int Count { get; }
        AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTCalPort this[object key] { get; set; }
    }
}
