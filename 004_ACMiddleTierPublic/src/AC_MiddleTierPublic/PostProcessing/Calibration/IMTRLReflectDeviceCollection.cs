/*
 * Declares an open-like and a short-like reflect device, a passivity switch and the reflection
 * type to use. Both change events pass the new value with a CalNum, so a handler can tell which
 * subset changed.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMTRLReflectDeviceCollection
    {
        event EventHandler<TwoParamEventArgs<LRXReflectionTypeUse, CalNum>> ReflectionTypeToUseChangedEvent;
        event EventHandler<TwoParamEventArgs<bool, CalNum>> EnforcedPassivityChangedEvent;
        ILRXReflectDevice OpenLike { get; set; }
        ILRXReflectDevice ShortLike { get; set; }
        bool EnforcedPassivity { get; set; }
        LRXReflectionTypeUse ReflectionTypetoUse { get; set; }
    }
}
