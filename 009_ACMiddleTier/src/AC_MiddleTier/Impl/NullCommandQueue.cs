/*
 * Satisfies ICommandQueue without holding queues: every channel lookup returns null.
 */
namespace AC_MiddleTier.Impl
{
    using AC_MiddleTierPublic;
    using System;
    using System.Collections.Generic;

    [Serializable]
    internal class NullCommandQueue : ICommandQueue
    {
        public Queue<ActionClass.IIActionClass> this[MTEnum.ChannelEnum key]
        {
            get
            {
                return null;
            }
        }
    }
}
