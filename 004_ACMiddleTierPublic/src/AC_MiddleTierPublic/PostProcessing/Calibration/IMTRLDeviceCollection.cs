/*
 * Declares an enumerable, counted set of IMTRLDevice entries indexed by LRXDevicesNum, tagged with
 * a settable ChannelEnum.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMTRLDeviceCollection
    {
        int Count { get; }
         System.Collections.Generic.IEnumerator<IMTRLDevice> GetEnumerator();
        IMTRLDevice this[LRXDevicesNum key] { get; set; }
        ChannelEnum ChanNum { get; set; }
    }
}
