/*
 * Keeps a 16-bit field of flags and offers ways to set, clear, fill, toggle and test its bits
 * against Flag values or raw ushorts. Apart from the constructors, every member works through the
 * Mask property; SetOn, SetOff and GetAndClearField lock on the instance for their
 * read-modify-write.
 */
using System;

namespace AC_MiddleTier.Impl
{
    public class UShortBitFieldClass
    {
        [Flags, Serializable]
        public enum Flag : ushort
        {
            Clear = 0x0000,
            ALL_CLEARED = Clear,
            BitZero = 0x0001,
            BitOne = 0x0002,
            BitTwo = 0x0004,
            BitThree = 0x0008,
            BitFour = 0x0010,
            BitFive = 0x0020,
            BitSix = 0x0040,
            BitSeven = 0x0080,
            BitEight = 0x0100,
            BitNine = 0x0200,
            BitTen = 0x0400,
            BitEleven = 0x0800,
            BitTwelve = 0x1000,
            BitThirteen = 0x2000,
            BitFourteen = 0x4000,
            BitFifteen = 0x8000,
            AllTwoBits = 0x07,
            AllThreeBits = 0x0F,
            AllFourBits = 0x1F,
            AllFiveBits = 0x3F,
            AllSixBits = 0x7F,
            AllSevenBits = 0xFF,
            // The NIOS query bits (SystemControl.NiosQueryBit) under the names their senders use.
            Temperature = BitOne,
            GetTemperature = BitOne,
            ReadyForTrigger = BitTwo,
            GetReadyForTrigger = BitTwo,
            bit3 = BitThree,
            _3 = BitThree,
            Key = BitThree,
            SetTDKey = BitThree
        }

        /// <summary>
        /// Backing store for the whole field, starting from the value passed to the constructor.
        /// </summary>
        private ushort mask;

        public ushort Mask
        {
            get
            {
                return mask;
            }
            set
            {
                mask = value;
            }
        }

        public UShortBitFieldClass(Flag flg)
        {
            mask = (ushort)flg;
        }
        public UShortBitFieldClass(ushort flg)
        {
            mask = flg;
        }
        public void ClearField()
        {
            SetField(Flag.Clear);
        }
        /// <summary>
        /// Returns the mask as it was and leaves it zero, e.g. 0x0006 returns 6 and leaves 0; the
        /// lock keeps a locked SetOn or SetOff from landing between the read and the clear.
        /// </summary>
        public ushort GetAndClearField()
        {
            lock (this)
            {
                ushort ret = Mask;
                ClearField();
                return ret;
            }
        }
        public void FillField()
        {
            // Turns on all sixteen bits, giving 0xFFFF.
            SetField(ushort.MaxValue);
        }
        private void SetField(Flag flg)
        {
            Mask = (ushort)flg;
        }
        private void SetField(ushort flg)
        {
            Mask = flg;
        }
        public void SetOn(Flag flg)
        {
            lock (this)
            {
                Mask |= (ushort)flg;
            }
        }
        public void SetOff(Flag flg)
        {
            lock (this)
            {
                // Complementing the flag keeps every other bit: mask 0x000F with BitOne cleared
                // becomes 0x000D.
                Mask &= (ushort)~flg;
            }
        }
        public void SetToggle(Flag flg)
        {
            // Exclusive-or flips each bit in flg, so two identical toggles restore the mask.
            Mask ^= (ushort)flg;
        }
        public bool AnyOn()
        {
            return Mask != 0;
        }
        public bool AnyOn(Flag flg)
        {
            // True when at least one bit is shared; with Clear it is always false.
            return (Mask & (ushort)flg) != 0;
        }
        public bool AnyOn(ushort flg)
        {
            return (Mask & flg) != 0;
        }
        public bool AllOn(Flag flg)
        {
            // Every bit of flg must be set, so Clear always passes; mask 0x0006 fails AllOn(0x07)
            // yet passes AnyOn(0x07).
            return (Mask & (ushort)flg) == (ushort)flg;
        }
        public bool AllOn(ushort flg)
        {
            return (Mask & flg) == flg;
        }
        public bool IsEqual(Flag flg)
        {
            // Exact match, so any extra set bit makes it false.
            return Mask == (ushort)flg;
        }
        public bool IsEqual(ushort flg)
        {
            return Mask == flg;
        }
    }
}
