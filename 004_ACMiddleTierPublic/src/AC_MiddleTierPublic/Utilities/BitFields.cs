/*
 * Converts port selections between two encodings: enum values whose decimal digits name ports
 * (CalPort 13 for ports 1 and 3, TransmissionPort 21 for ports 2 and 1) and bit masks in which bit
 * n stands for port n+1. Each struct wraps one ushort mask and is built only through its implicit
 * conversions. It hands the mask back as a ushort or as a mask-valued enum, so callers can switch
 * representations by plain assignment. When decoding, only the low four bits, ports 1 to 4, are
 * read.
 */
namespace AC_MiddleTierPublic.Utilities
{
    using System;

    /// <summary>
    /// Bit field manager for calibration port combinations / permutations
    /// (encodes/decodes MTEnum.CalPort and MTEnum.CalPortBit values).
    /// </summary>
    [Serializable]
    public struct CalPortBitField
    {
        /// <summary>
        /// The underlying bit field.
        /// </summary>
        private ushort bitField;

        /// <summary>
        /// Constructor.
        /// </summary>
        private CalPortBitField(ushort bitField)
        {
            this.bitField = bitField;
        }

        /// <summary>
        /// Raw masks and mask-valued enums pass through unchanged; only the digit-coded enums are
        /// translated.
        /// </summary>
        public static implicit operator CalPortBitField(ushort value) { return new CalPortBitField(value); }
        /// <summary>
        /// Each decimal digit is taken as a port number, thousands first, and sets bit digit-1;
        /// zeros add nothing and a repeated digit sets the same bit once. For 13: p1=0, p2=0, p3=1,
        /// p4=3, giving bits 0 and 2 and mask 5; 1234 gives mask 15.
        /// </summary>
        public static implicit operator CalPortBitField(MTEnum.CalPort value)
        {
            ushort _bitField = 0;
            int p1 = ((int)value) / 1000;
            int p2 = ((int)value - p1 * 1000) / 100;
            int p3 = ((int)value - (p1 * 1000 + p2 * 100)) / 10;
            int p4 = (int)value - (p1 * 1000 + p2 * 100 + p3 * 10);

            if (p1 > 0) { _bitField |= ((ushort)(1 << (p1 - 1))); }
            if (p2 > 0) { _bitField |= ((ushort)(1 << (p2 - 1))); }
            if (p3 > 0) { _bitField |= ((ushort)(1 << (p3 - 1))); }
            if (p4 > 0) { _bitField |= ((ushort)(1 << (p4 - 1))); }

            return new CalPortBitField(_bitField);
        }
        /// <summary>
        /// CalPortBit values are already masks, so the numeric value is copied as is.
        /// </summary>
        public static implicit operator CalPortBitField(MTEnum.CalPortBit value) { return new CalPortBitField((ushort)value); }

        public static implicit operator ushort(CalPortBitField value) { return value.bitField; }
        public static implicit operator MTEnum.CalPortBit(CalPortBitField value) { return (MTEnum.CalPortBit)value.bitField; }
        public static implicit operator MTEnum.CalPort(CalPortBitField value)
        {
            MTEnum.CalPort _result = MTEnum.CalPort.None;
            //bit index relative to the port number +1 (zero's are ignored)

            int _bitIndex = 0;
            // Bits are scanned from port 1 upward and each set port is appended as the next
            // decimal digit, so mask 5 yields 1 and then 13. Digits always come out ascending, so
            // 31 and 13 both decode to 13.
            for (int i = 0; i < 4; i++)
            {
                ushort _bit = (ushort)(1 << i);
                if ((value.bitField & _bit) == _bit)
                {
                    int _bitVal = i + 1; //port number

                    if (_bitIndex == 0)
                    {
                        _bitIndex = _bitVal;
                    }
                    else
                    {
                        _bitIndex = (_bitIndex * 10) + _bitVal;
                    }
                }
            }

            // An empty mask leaves 0, which is cast like any other value in range; anything
            // outside 0 to 1234 stays None.
            if ((_bitIndex >= 0) && (_bitIndex < 1235))
            {
                _result = (MTEnum.CalPort)_bitIndex;
            }

            return _result;
        }
    }

    /// <summary>
    /// Bit field manager for transmission port combinations / permutations
    /// (encodes/decodes MTEnum.TransmissionPort and MTEnum.TransmissionPortBit values).
    /// </summary>
    [Serializable]
    public struct TransmissionPortBitField
    {
        /// <summary>
        /// The underlying bit field.
        /// </summary>
        private ushort bitField;

        /// <summary>
        /// Constructor.
        /// </summary>
        private TransmissionPortBitField(ushort bitField)
        {
            this.bitField = bitField;
        }

        public static implicit operator TransmissionPortBitField(ushort value) { return new TransmissionPortBitField(value); }
        /// <summary>
        /// The tens digit is the first port and the units digit the second, each setting bit
        /// port-1: 21 gives bits 1 and 0, mask 3, the same mask as 12.
        /// </summary>
        public static implicit operator TransmissionPortBitField(MTEnum.TransmissionPort value)
        {
            int _portIndex1 = ((int)value) / 10;
            int _portIndex2 = ((int)value) - (_portIndex1 * 10);

            return new TransmissionPortBitField((ushort)((1 << (_portIndex1 - 1)) | (1 << (_portIndex2 - 1))));
        }
        public static implicit operator TransmissionPortBitField(MTEnum.TransmissionPortBit value) { return new TransmissionPortBitField((ushort)value); }

        public static implicit operator ushort(TransmissionPortBitField value) { return value.bitField; }
        public static implicit operator MTEnum.TransmissionPortBit(TransmissionPortBitField value) { return (MTEnum.TransmissionPortBit)value.bitField; }
        public static implicit operator MTEnum.TransmissionPort(TransmissionPortBitField value)
        {
            MTEnum.TransmissionPort _result = MTEnum.TransmissionPort.Unassigned;
            //bit index relative to the port number +1 (zero's are ignored)

            int _bitIndex = 0;
            // The first set bit supplies the tens digit (port*10) and each later set bit is added
            // as units; mask 6 (bits 1 and 2) gives 20 and then 23.
            for (int i = 0; i < 4; i++)
            {
                ushort _bit = (ushort)(1 << i);
                if ((value.bitField & _bit) == _bit)
                {
                    if ((_bitIndex < 10))
                    {
                        _bitIndex += ((i + 1) * 10);
                    }
                    else
                    {
                        _bitIndex += i + 1;
                    }
                }
            }

            // Sums outside 12 to 34 become Unassigned, so an empty mask (0) or port 1 alone (10)
            // decodes to Unassigned.
            if ((_bitIndex >= 12) && (_bitIndex < 35))
            {
                _result = (MTEnum.TransmissionPort)_bitIndex;
            }

            return _result;
        }
    }

    /// <summary>
    /// Bit field manager for SXP port combinations / permutations
    /// (encodes/decodes MTEnum.S1PPortEnum, MTEnum.S2PPortEnum, and MTEnum.S3PPortEnum values).
    /// </summary>
    [Serializable]
    public struct SXPPortBitField
    {
        /// <summary>
        /// The underlying bit field.
        /// </summary>
        private ushort bitField;

        /// <summary>
        /// Constructor.
        /// </summary>
        private SXPPortBitField(ushort bitField)
        {
            this.bitField = bitField;
        }

        public static implicit operator SXPPortBitField(ushort value) { return new SXPPortBitField(value); }
        /// <summary>
        /// These enums hold masks directly, so conversion is a plain numeric copy.
        /// </summary>
        public static implicit operator SXPPortBitField(MTEnum.S1PPortEnum value) { return new SXPPortBitField((ushort)value); }
        public static implicit operator SXPPortBitField(MTEnum.S2PPortEnum value) { return new SXPPortBitField((ushort)value); }
        public static implicit operator SXPPortBitField(MTEnum.S3PPortEnum value) { return new SXPPortBitField((ushort)value); }

        public static implicit operator ushort(SXPPortBitField value) { return value.bitField; }
        /// <summary>
        /// Returns the lowest set bit among ports 1 to 4 as the enum; with no bit set the result
        /// stays Port1.
        /// </summary>
        public static implicit operator MTEnum.S1PPortEnum(SXPPortBitField value)
        {
            MTEnum.S1PPortEnum _result = MTEnum.S1PPortEnum.Port1;

            for (int i = 0; i < 4; i++)
            {
                ushort _bit = (ushort)(1 << i);
                if ((value.bitField & _bit) == _bit)
                {
                    _result = (MTEnum.S1PPortEnum)_bit;
                    break;
                }
            }

            return _result;
        }
        /// <summary>
        /// Combines the two lowest set bits and ignores the rest: mask 11 (bits 0, 1 and 3) gives
        /// 3. With fewer than two set bits the default Port12 is returned.
        /// </summary>
        public static implicit operator MTEnum.S2PPortEnum(SXPPortBitField value)
        {
            MTEnum.S2PPortEnum _result = MTEnum.S2PPortEnum.Port12;
            int _bitCount = 0;
            ushort _bitFirst = 0;

            for (int i = 0; i < 4; i++)
            {
                ushort _bit = (ushort)(1 << i);
                if ((value.bitField & _bit) == _bit)
                {
                    if ((++_bitCount) == 2)
                    {
                        _result = (MTEnum.S2PPortEnum)(_bit | _bitFirst);
                        break;
                    }
                    else
                    {
                        _bitFirst = _bit;
                    }
                }
            }

            return _result;
        }
        /// <summary>
        /// Combines the three lowest set bits, so mask 15 gives 7 and mask 14 gives 14; with fewer
        /// than three the default Port123 is returned.
        /// </summary>
        public static implicit operator MTEnum.S3PPortEnum(SXPPortBitField value)
        {
            MTEnum.S3PPortEnum _result = MTEnum.S3PPortEnum.Port123;
            int _bitCount = 0;
            ushort _bitFirst = 0;
            ushort _bitSecond = 0;

            for (int i = 0; i < 4; i++)
            {
                ushort _bit = (ushort)(1 << i);
                if ((value.bitField & _bit) == _bit)
                {
                    _bitCount++;
                    if (_bitCount == 3)
                    {
                        _result = (MTEnum.S3PPortEnum)(_bit | _bitFirst | _bitSecond);
                        break;
                    }
                    else if (_bitCount == 2)
                    {
                        // The first bit found is kept in _bitSecond and the second in _bitFirst;
                        // all three are ORed together, so which variable holds which does not
                        // change the result.
                        _bitFirst = _bit;
                    }
                    else
                    {
                        _bitSecond = _bit;
                    }
                }
            }

            return _result;
        }
    }
}
