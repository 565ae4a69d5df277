using System;
using System.Collections.Generic;

using MDefs = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// An LRX device with its line and match models.
    /// </summary>
    public interface ILRXDevice
    {
        MDefs.LRXDeviceType Type { get; set; }

        ILRXLineModel LineModel { get; }
        ILRXMatchModel MatchModel { get; }
    }

    /// <summary>
    /// Devices keyed by device number; entries can be replaced.
    /// </summary>
    public interface ILRXDeviceCollection
    {
        ILRXDevice this[MDefs.LRXDevicesNum key] { get; set; }

        System.Collections.Generic.IEnumerator<ILRXDevice> GetEnumerator();

        int Count { get; }
    }
}
