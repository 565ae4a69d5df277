using System;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The lock error bits the DSP reports (lock_err_bits, a uint): UShortBitFieldClass over 32 bits.
    /// </summary>
    public class BitFieldClass
    {
        [Flags, Serializable]
        public enum Flag : uint
        {
            Clear = 0x0000,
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
            AllSevenBits = 0xFF
        }

        private uint mask;

        public uint Mask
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

        public BitFieldClass(Flag flg)
        {
            mask = (uint)flg;
        }
        public BitFieldClass(uint flg)
        {
            mask = flg;
        }
        public void ClearField()
        {
            SetField(Flag.Clear);
        }
        public uint GetAndClearField()
        {
            // Read and clear happen under one lock, so a bit set by SetOn between the two steps
            // cannot be lost.
            lock (this)
            {
                uint ret = Mask;
                ClearField();
                return ret;
            }
        }
        public void FillField()
        {
            // uint.MaxValue sets all 32 bits.
            SetField(uint.MaxValue);
        }
        private void SetField(Flag flg)
        {
            Mask = (uint)flg;
        }
        private void SetField(uint flg)
        {
            Mask = flg;
        }
        public void SetOn(Flag flg)
        {
            // SetOn, SetOff and GetAndClearField lock the instance so their read-modify-write
            // steps do not interleave.
            lock (this)
            {
                Mask |= (uint)flg;
            }
        }
        public void SetOff(Flag flg)
        {
            lock (this)
            {
                // ~flg clears only the bits of flg.
                Mask &= (uint)~flg;
            }
        }
        public void SetToggle(Flag flg)
        {
            Mask ^= (uint)flg;
        }
        public bool AnyOn()
        {
            return Mask != 0;
        }
        public bool AnyOn(Flag flg)
        {
            return (Mask & (uint)flg) != 0;
        }
        public bool AnyOn(uint flg)
        {
            return (Mask & flg) != 0;
        }
        public bool AllOn(Flag flg)
        {
            // True only when every bit of flg is set; for Clear (0) this is always true, while
            // AnyOn with 0 is always false.
            return (Mask & (uint)flg) == (uint)flg;
        }
        public bool AllOn(uint flg)
        {
            return (Mask & flg) == flg;
        }
        public bool IsEqual(Flag flg)
        {
            return Mask == (uint)flg;
        }
        public bool IsEqual(uint flg)
        {
            return Mask == flg;
        }
    }
}
