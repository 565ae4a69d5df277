namespace AC_Ham
{
    using AC_IntCommonInterfaces;
    using RalleRa;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Holds one channel per CHANNEL_TYPE value from CHANNEL1 to MAX_CHANNEL, so the list index equals
    /// the enum value; each family's collection says how its channels are built.
    /// </summary>
    public class DspChannelCollection : IDspChannelCollection
    {
        private List<IDspChannel> channelCollection;

        protected DspChannelCollection(Func<RalleRa.DspConst.CHANNEL_TYPE, IDspChannel> createChannel)
        {
            // 0x11 is 17 slots, the initial capacity the loop below is expected to fill.
            this.channelCollection = new List<IDspChannel>(0x11);
            RalleRa.DspConst.CHANNEL_TYPE reserved = RalleRa.DspConst.CHANNEL_TYPE.CHANNEL1;
            // do-while adds RESERVED before testing, so at least one channel always exists.
            do
            {
                this.channelCollection.Add(createChannel(reserved));
                reserved += 1;
            }
            while (reserved <= RalleRa.DspConst.CHANNEL_TYPE.MAX_CHANNEL);
        }

        /// <summary>
        /// No range check: an index outside the built range throws ArgumentOutOfRangeException from
        /// the list.
        /// </summary>
        public virtual IDspChannel GetChannel(int ch)
        {
            return this.channelCollection[ch];
        }
    }
}
