using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier
{
    /// <summary>
    /// The per-channel queues of action classes waiting to be sent to the DSP.
    /// </summary>
    internal interface ICommandQueue
    {
        Queue<Impl.ActionClass.IIActionClass> this[MTEnum.ChannelEnum key] { get; }
    }
}
