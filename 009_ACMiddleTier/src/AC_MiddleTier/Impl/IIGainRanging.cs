using AC_MiddleTierPublic;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The GainRanging members its callers use through this interface.
    /// </summary>
    internal interface IIGainRanging
    {
        void FireAttenuatorChangeEvent(MTEnum.GainRangingChannelEnum num);
        void FireGainRangingChangeEvent(MTEnum.GainRangingChannelEnum num);
    }
}
