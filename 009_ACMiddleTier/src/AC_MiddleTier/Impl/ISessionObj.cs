using System;
using System.Collections.Generic;

using AC_MiddleTier.Impl.HardwareAbstraction;
using AC_MiddleTier.Impl.StateMachine;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// One instrument session the object factory keeps by key: its system, hardware driver,
    /// scheduler and raw channel data.
    /// </summary>
    internal interface ISessionObj
    {
        DateTime CreationTime { get; }
        uint DeviceId { get; set; }
        uint SessionId { get; set; }
        ISystemControl SystemControl { get; }
        Dictionary<MTEnum.ChannelEnum, ChannelData> RawChannelDataCollection { get; set; }
        IHardwareAbstraction HamClass { get; }
        SystemScheduler SysScheduler { get; }
        void ReleaseMutex();
    }
}
