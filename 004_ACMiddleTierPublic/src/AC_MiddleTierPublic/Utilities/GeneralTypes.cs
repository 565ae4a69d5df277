/*
 * Two bit-field holders, one 16-bit and one 32-bit, each keep a mask in one field and offer the
 * same operations on it: set, clear, toggle, fill, test, and read-then-clear. Each class has a
 * nested Flags enum that names single bits and low-bit runs, and each operation takes either that
 * enum or a raw integer. GetAndClearField, SetOn and SetOff lock the instance, so their
 * read-modify-write steps do not interleave with one another. The other members read or write Mask
 * without that lock.
 */
using System;

namespace AC_MiddleTierPublic.Utilities
{
    public class UShortBitFieldClass
    {
        private ushort mask;
        /// <summary>
        /// Writing Mask replaces every bit at once. SetOn, SetOff and SetToggle also go through
        /// this property, so a change to the setter affects them too.
        /// </summary>
        public ushort Mask
        {
            set { mask = value; }
            get { return mask; }
        }

        /// <summary>
        /// The mask starts with the given bits, which can be a combination. For example, BitOne |
        /// BitTwo gives a mask of 0x0006.
        /// </summary>
        public UShortBitFieldClass(Flag flg)
        {
            mask = (ushort)flg;
        }

        public UShortBitFieldClass(ushort flg)
        {
            mask = flg;
        }

        /// <summary>
        /// The single-bit members are powers of two, so they combine with | and test with &amp;.
        /// The names at the end reuse values already defined: for example, Temperature and
        /// GetTemperature are both 0x0002.
        /// </summary>
        [Serializable,Flags()]
        public enum Flag : ushort
        {
            Clear =  0x0000, //00000000

            BitZero =    0x0001, //00000001
            BitOne =     0x0002, //00000010
            BitTwo =     0x0004, //00000100
            BitThree =   0x0008, //00001000
            BitFour =    0x0010, //00010000
            BitFive =    0x0020, //00100000
            BitSix =     0x0040, //01000000
            BitSeven =   0x0080, //10000000
            BitEight =   0x0100, //0000000100000000
            BitNine =    0x0200, //0000001000000000
            BitTen =     0x0400, //0000010000000000
            BitEleven =  0x0800, //0000100000000000
            BitTwelve =  0x1000, //0001000000000000
            BitThirteen= 0x2000, //0010000000000000
            BitFourteen= 0x4000, //0100000000000000
            BitFifteen = 0x8000, //1000000000000000

            AllTwoBits = 0x0007, //0000000000000111
            AllThreeBits = 0x000F, //0000000000001111
            AllFourBits = 0x001F, //0000000000011111
            AllFiveBits = 0x003F, //0000000000111111
            AllSixBits = 0x007F, //0000000001111111
            AllSevenBits = 0x00FF, //0000000011111111

            // Names the middle tier's callers give the same bits.
            ALL_CLEARED = Clear,
            Temperature = BitOne,
            GetTemperature = BitOne,
            ReadyForTrigger = BitTwo,
            GetReadyForTrigger = BitTwo,
            bit3 = BitThree,
            _3 = BitThree,
            Key = BitThree,
            SetTDKey = BitThree
        }

        public void ClearField()
        {
            SetField(Flag.Clear);
        }

        /// <summary>
        /// Returns the mask as it stood and leaves it zero, all under the lock. A SetOn or SetOff
        /// from another thread therefore lands either before the read, and is returned, or after
        /// the clear, and is kept. For example, a mask of 0x0014 returns 0x0014 and leaves 0.
        /// </summary>
        public ushort GetAndClearField()
        {
            lock (this)
            {
                ushort val = Mask;
                ClearField();
                return val;
            }
        }

        /// <summary>
        /// Sets all sixteen bits. The cast to Flag makes 0xFFFF use the private Flag overload of
        /// SetField.
        /// </summary>
        public void FillField()
        {
            SetField((Flag)0xFFFF);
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

        /// <summary>
        /// Clears only the given bits. For example, mask 0x0007 with BitOne gives 0x0007 &amp;
        /// ~0x0002 = 0x0005. The cast back to ushort is needed because ~ applied to a ushort yields
        /// an int.
        /// </summary>
        public void SetOff(Flag flg)
        {
            lock (this)
            {
                Mask &= (ushort) ~(ushort)flg;
            }
        }

        /// <summary>
        /// Flips the given bits, so calling it twice with the same flag restores the mask.
        /// </summary>
        public void SetToggle(Flag flg)
        {
            Mask ^= (ushort)flg;
        }

        /// <summary>
        /// Returns true when at least one bit is set. The overloads with an argument ask the same
        /// only of the bits in flg: for example, mask 0x0005 with 0x0006 gives true because bit two
        /// overlaps.
        /// </summary>
        public bool AnyOn()
        {
            return (Mask == 0) ? false : true;
        }

        public bool AnyOn(Flag flg)
        {
            return ((Mask & (ushort)flg) == 0) ? false : true;
        }

        public bool AnyOn(ushort flg)
        {
            return ((Mask & flg) == 0) ? false : true;
        }

        /// <summary>
        /// Returns true only if every bit of flg is set. For example, mask 0x0005 with 0x0006 gives
        /// false because bit one is missing. With Clear (0), it returns true for any mask.
        /// </summary>
        public bool AllOn(Flag flg)
        {
            return ((Mask & (ushort)flg) == (ushort)flg) ? true : false;
        }

        public bool AllOn(ushort flg)
        {
            return ((Mask & flg) == flg) ? true : false;
        }

        /// <summary>
        /// Compares the whole mask, so any extra set bits make this false even where AllOn would
        /// return true.
        /// </summary>
        public bool IsEqual(Flag flg)
        {
            return (Mask == (ushort)flg) ? true : false;
        }

        public bool IsEqual(ushort flg)
        {
            return (Mask == flg) ? true : false;
        }
    }

    /// <summary>
    /// The 32-bit counterpart of UShortBitFieldClass, with the same operations. Its enum names
    /// single bits from zero to eighteen.
    /// </summary>
    public class UIntBitFieldClass
    {
        private uint mask;
        public uint Mask
        {
            get { return mask; }
            set { mask = value; }
        }

        public UIntBitFieldClass(Flag flg)
        {
            mask = (uint)flg;
        }

        public UIntBitFieldClass(uint flg)
        {
            mask = flg;
        }

        [Serializable,Flags()]
        public enum Flag : uint
        {
            Clear =    0x00000000, //00000000 00000000 00000000 00000000

            BitZero =    0x00000001, //00000000 00000000 00000000 00000001
            BitOne =     0x00000002, //00000000 00000000 00000000 00000010
            BitTwo =     0x00000004, //00000000 00000000 00000000 00000100
            BitThree =   0x00000008, //00000000 00000000 00000000 00001000
            BitFour =    0x00000010, //00000000 00000000 00000000 00010000
            BitFive =    0x00000020, //00000000 00000000 00000000 00100000
            BitSix =     0x00000040, //00000000 00000000 00000000 01000000
            BitSeven =   0x00000080, //00000000 00000000 00000000 10000000
            BitEight =   0x00000100, //00000000 00000000 00000001 00000000
            BitNine =    0x00000200, //00000000 00000000 00000010 00000000
            BitTen =     0x00000400, //00000000 00000000 00000100 00000000
            BitEleven =  0x00000800, //00000000 00000000 00001000 00000000
            BitTwelve =  0x00001000, //00000000 00000000 00010000 00000000
            BitThirteen= 0x00002000, //00000000 00000000 00100000 00000000
            BitFourteen= 0x00004000, //00000000 00000000 01000000 00000000
            BitFifteen = 0x00008000, //00000000 00000000 10000000 00000000
            BitSixteen = 0x00010000, //00000000 00000001 00000000 00000000
            BitSeventeen=0x00020000, //00000000 00000010 00000000 00000000
            BitEighteen = 0x00040000, //00000000 00000100 00000000 00000000

            AllTwoBits = 0x00000007, //00000000 00000000 00000000 00000111
            AllThreeBits = 0x00000F, //00000000 00000000 00000000 00001111
            AllFourBits = 0x00001F, //00000000 00000000 00000000 00011111
            AllFiveBits = 0x00003F, //00000000 00000000 00000000 00111111
            AllSixBits = 0x00007F, //00000000 00000000 00000000 01111111
            AllSevenBits = 0x0000FF, //00000000 00000000 00000000 11111111
            AllSeventeenBits = 0x0003FFFF, //00000000 00000011 11111111 11111111

        }

        public void ClearField()
        {
            SetField(Flag.Clear);
        }

        public uint GetAndClearField()
        {
            lock (this)
            {
                uint val = Mask;
                ClearField();
                return val;
            }
        }

        public void FillField()
        {
            // 0xFFFFFFFF sets all 32 bits.
            SetField((Flag)0xFFFFFFFF);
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
            lock (this)
            {
                Mask |= (uint)flg;
            }
        }

        public void SetOff(Flag flg)
        {
            lock (this)
            {
                // ~ applied to a uint stays a uint, so no cast back is needed here, unlike in the
                // 16-bit class.
                Mask &= ~(uint)flg;
            }
        }

        public void SetToggle(Flag flg)
        {
            Mask ^= (uint)flg;
        }

        public bool AnyOn()
        {
            return (Mask == 0) ? false : true;
        }

        public bool AnyOn(Flag flg)
        {
            return ((Mask & (uint)flg) == 0) ? false : true;
        }

        public bool AnyOn(uint flg)
        {
            return ((Mask & flg) == 0) ? false : true;
        }

        public bool AllOn(Flag flg)
        {
            return ((Mask & (uint)flg) == (uint)flg) ? true : false;
        }

        public bool AllOn(uint flg)
        {
            return ((Mask & flg) == flg) ? true : false;
        }

        public bool IsEqual(Flag flg)
        {
            return (Mask == (uint) flg) ? true : false;
        }

        public bool IsEqual(uint flg)
        {
            return (Mask == flg) ? true : false;
        }
    }
}
