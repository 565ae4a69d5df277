using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// A line-reflect device that reports changes of its type.
    /// </summary>
    public interface ILineReflectCalDevice : ILRXDevice
    {
        event EventHandler<ThreeParamEventArgs<LRXDeviceType, LRXDevicesNum, CalNum>> DeviceTypeChangedEvent;
    }
}
