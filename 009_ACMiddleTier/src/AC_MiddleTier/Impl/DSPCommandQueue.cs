/*
 * Holds a separate command queue for each channel from InternalUse through InternalGR, all created
 * in the constructor, so every lookup for a channel returns that same queue.
 */
namespace AC_MiddleTier.Impl
{
    using AC_MiddleTierPublic;
    using System;
    using System.Collections.Generic;

    [Serializable]
    internal class DSPCommandQueue : ICommandQueue
    {
        private Dictionary<MTEnum.ChannelEnum, Queue<ActionClass.IIActionClass>> commandQueueCollection;

        internal DSPCommandQueue()
        {
            this.commandQueueCollection = new Dictionary<MTEnum.ChannelEnum, Queue<ActionClass.IIActionClass>>(0x10);
            for (MTEnum.ChannelEnum enum2 = MTEnum.ChannelEnum.InternalUse; enum2 <= MTEnum.ChannelEnum.InternalGR; enum2++)
            {
                Queue<ActionClass.IIActionClass> item = new Queue<ActionClass.IIActionClass>(501);
                this.commandQueueCollection.Add(enum2, item);
            }
        }

        public Queue<ActionClass.IIActionClass> this[MTEnum.ChannelEnum key]
        {
            get
            {
                // A channel outside the range filled in the constructor is not a key, so the
                // dictionary throws KeyNotFoundException.
                return this.commandQueueCollection[key];
            }
        }
    }
}
