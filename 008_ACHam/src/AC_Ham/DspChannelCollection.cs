namespace AC_Ham
{
    using RalleRa;
    using System.Collections.Generic;

    /// <summary>
    /// Holds one channel per CHANNEL_TYPE value from RESERVED to SRC4, so the list index equals the
    /// enum value minus RESERVED.
    /// </summary>
    internal class DspChannelCollection : IDspChannelCollection
    {
        private List<IDspChannel> channelCollection;

        public DspChannelCollection()
        {
            // 0x11 is 17 slots, the initial capacity the loop below is expected to fill.
            this.channelCollection = new List<IDspChannel>(0x11);
            RalleRa.DspConst.CHANNEL_TYPE reserved = RalleRa.DspConst.CHANNEL_TYPE.RESERVED;
            // do-while adds RESERVED before testing, so at least one channel always exists.
            do
            {
                this.channelCollection.Add(new DspChannel(reserved));
                reserved += 1;
            }
            while (reserved <= RalleRa.DspConst.CHANNEL_TYPE.SRC4);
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
