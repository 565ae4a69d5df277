/*
 * Keeps a set of channels as bits in one uint, one bit per channel for sixteen channels, with bit
 * changes made under a lock on the object.
 */
using System;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// One bit per channel (SystemControl.RfCalStateBit: the channels with an RF cal in progress).
    /// </summary>
    [Serializable]
    internal class ChannelBitFieldClass
    {
        [Flags, Serializable]
        public enum Flag : uint
        {
            Clear = 0,
            Ch1 = 0x1,
            Ch2 = 0x2,
            Ch3 = 0x4,
            Ch4 = 0x8,
            Ch5 = 0x10,
            Ch6 = 0x20,
            Ch7 = 0x40,
            Ch8 = 0x80,
            Ch9 = 0x100,
            Ch10 = 0x200,
            Ch11 = 0x400,
            Ch12 = 0x800,
            Ch13 = 0x1000,
            Ch14 = 0x2000,
            Ch15 = 0x4000,
            Ch16 = 0x8000
        }

        private uint mask;

        public uint Mask
        {
            get { return mask; }
            set { mask = value; }
        }

        public ChannelBitFieldClass(Flag flg)
        {
            mask = (uint)flg;
        }

        /// <summary>
        /// The bit of a channel (Ch1 is bit zero).
        /// </summary>
        public Flag GetAssociatedFlag(MTEnum.ChannelEnum chanNum)
        {
            // Shifts 1 by the channel's distance from Ch1: a channel two after Ch1 gives 1u << 2 =
            // 0x4, the Ch3 flag.
            return (Flag)(1u << ((int)chanNum - (int)MTEnum.ChannelEnum.Ch1));
        }

        public void SetOn(Flag flg)
        {
            lock (this)
            {
                // Or-ing sets the given bits and leaves the rest as they were, so setting an
                // already-set channel changes nothing.
                mask |= (uint)flg;
            }
        }

        public void SetOff(Flag flg)
        {
            lock (this)
            {
                // And-ing with the complement clears only the given bits.
                mask &= ~(uint)flg;
            }
        }

        public bool AnyOn()
        {
            return mask != 0;
        }

        public bool AnyOn(Flag flg)
        {
            // True if any of the given bits is set, so passing several flags asks whether any of
            // those channels is on.
            return (mask & (uint)flg) != 0;
        }
    }
}
