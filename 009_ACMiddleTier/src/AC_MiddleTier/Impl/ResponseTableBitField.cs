using System;

using BrireZo;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;


namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// This structure defines the bit fields used in the Response Table.
    /// </summary>
    [Serializable]
    public struct ResponseTableBitField
    {
        /// <summary>
        /// Holds the bits as 16 bits. Each flag is cast to UInt16, so any flag bit above bit 15 is
        /// dropped.
        /// </summary>
        private UInt16 mask;
        public UInt16 Mask
        {
            get { return mask; }
            set { mask = value; }
        }

        /// <summary>
        /// Constructor specific to the Response Table bit field
        /// It takes in only flag as a member of Enum :  MTEnum.ParamDefEnum 
        /// </summary>
        /// <param name="flg">Flag (type <see cref="MTEnum.ParamDefEnum"/>) using which the mask is set</param>
        public ResponseTableBitField(MTEnum.ParamDefEnum flg)
        {
            mask = (UInt16)flg;
        }

        /// <summary>
        /// Constructor specific to the Response Table bit field
        /// It takes in only flag as UInt16
        /// </summary>
        /// <param name="flg">Flag (type <see cref="System.UInt16"/>) using which the mask is set</param>
        public ResponseTableBitField(UInt16 flg)
        {
            mask = flg;
        }
        /// <summary>
        /// Sets the mask to the LocalMask pattern, which has no bits set.
        /// </summary>
        public void ClearField()
        {
            SetField(MTEnum.ParamDefEnum.LocalMask);
        }

        /// <summary>
        /// Replaces the whole mask with the MeasParam pattern; it does not OR it in.
        /// </summary>
        public void FillField()
        {
            SetField(MTEnum.ParamDefEnum.MeasParam);
        }

        private void SetField(MTEnum.ParamDefEnum flg)
        {
            Mask = (UInt16)flg;
        }

        /// <summary>
        /// SetOn method for bit fields in the Response Table
        /// </summary>
        /// <param name="flg">Flag (type <see cref="MTEnum.ParamDefEnum"/>) used to set on bits in the mask</param>
        public void SetOn(MTEnum.ParamDefEnum flg)
        {
            // This is a struct, so these mutators change only the copy they are called on. Callers
            // must write through an array element or a field, not a copy.
            this.Mask |= (UInt16)flg;
        }

        /// <summary>
        /// SetOff method for bit fields in the Response Table
        /// </summary>
        /// <param name="flg">Flag (type <see cref="MTEnum.ParamDefEnum"/>) used to set off bits in the mask</param>
        public void SetOff(MTEnum.ParamDefEnum flg)
        {
            this.Mask &= (UInt16)~flg;
        }

        /// <summary>
        /// SetToggle method for bit fields in the Response Table
        /// </summary>
        /// <param name="flg">Flag (type <see cref="MTEnum.ParamDefEnum"/>) used to toggle bits in the mask</param>
        public void SetToggle(MTEnum.ParamDefEnum flg)
        {
            this.Mask ^= (UInt16)flg;
        }

        /// <summary>
        /// AnyOn method for bit fields in the Response Table (provides overloading)
        /// </summary>
        /// <param name="flg">Flag (type <see cref="MTEnum.ParamDefEnum"/>) used to check if a bit is set in the mask</param>
        public bool AnyOn(MTEnum.ParamDefEnum flg)
        {
            // True if at least one bit of flg is set. A zero flag always gives false.
            return !((Mask & (UInt16)flg) == (UInt16)0);
        }

        /// <summary>
        /// AnyOn method for bit fields in the Response Table (provides overloading)
        /// </summary>
        /// <param name="flg">Flag (type <see cref="System.UInt16"/>) used to check if a bit is set in the mask</param>
        public bool AnyOn(UInt16 flg)
        {
            return !((Mask & flg) == (UInt16)0);
        }

        /// <summary>
        /// AllOn method for bit fields in the Response Table (provides overloading)
        /// </summary>
        /// <param name="flg">Flag (type <see cref="System.UInt16"/>) used to check if all bits are set in the mask</param>
        public bool AllOn(UInt16 flg)
        {
            // True only if every bit of flg is set. A zero flag always gives true.
            return ((Mask & flg) == flg);
        }

        /// <summary>
        /// AllOn method for bit fields in the Response Table (provides overloading)
        /// </summary>
        /// <param name="flg">Flag (type <see cref="MTEnum.ParamDefEnum"/>) used to check if all bits are set in the mask</param>
        public bool AllOn(MTEnum.ParamDefEnum flg)
        {
            return (Mask & (UInt16)flg) == (UInt16)flg;
        }

        /// <summary>
        /// Exact match of the whole mask. Extra set bits make it false.
        /// </summary>
        public bool IsEqual(MTEnum.ParamDefEnum flg)
        {
            return Mask == (UInt16)flg;
        }

        public String ToStringDec()
        {
            String s = "";
            try
            {
                s = String.Format("{0}", Mask);
            }
            catch (ArgumentNullException e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringDec: {0}" + e.ToString());
            }
            catch (FormatException e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringDec: {0}" + e.ToString());
            }
            return s;
        }

        public String ToStringHex()
        {
            String s = "";
            try
            {
                // Gives 8 hex digits even though the mask is 16 bits. For example, 0x00A5 becomes
                // "000000a5".
                s = String.Format("{0:x8}", Mask);
            }
            catch (ArgumentNullException e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringHex: {0}" + e.ToString());
            }
            catch (FormatException e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringHex: {0}" + e.ToString());
            }
            return s;
        }

        public String ToStringBin()
        {
            String s = "";
            try
            {
                // Binary form without leading zeros. For example, 5 gives "101" and 0 gives "0".
                s = Convert.ToString(Mask, 2);
            }
            catch (InvalidCastException e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringBin: {0}" + e.ToString());
            }
            catch (OverflowException e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringBin: {0}" + e.ToString());
            }
            catch (ArgumentNullException e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringBin: {0}" + e.ToString());
            }
            catch (FormatException e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringBin: {0}" + e.ToString());
            }
            return s;
        }

        /// <summary>True if any bit of the field is set.</summary>
        public bool AnyOn()
        {
            return Mask != 0;
        }
        /// <summary>
        /// The response-table bits of the S-parameter buffers the calibrator copies after a sweep,
        /// one bit each of the 16-bit mask.
        /// </summary>
        public const UInt16 VAL_RESPONSE_S21 = 0x0001;
        public const UInt16 VAL_RESPONSE_S21A = 0x0002;
        public const UInt16 VAL_RESPONSE_ASAVB = 0x0004;
        public const UInt16 VAL_RESPONSE_BSAVA = 0x0008;
        public const UInt16 VAL_RESPONSE_S43ReceiveOnly = 0x0010;
        public const UInt16 VAL_RESPONSE_S45 = 0x0020;
        public const UInt16 VAL_RESPONSE_S13A = 0x0040;
        public const UInt16 VAL_RESPONSE_S14A = 0x0080;
        public const UInt16 VAL_RESPONSE_S31ASAVB = 0x0100;
        public const UInt16 VAL_RESPONSE_S41ASAVB = 0x0200;
        public const UInt16 VAL_RESPONSE_S13BSBVA = 0x0400;
        public const UInt16 VAL_RESPONSE_S14BSBVA = 0x0800;
        public const UInt16 VAL_RESPONSE_S32BSBVA = 0x1000;
        public const UInt16 VAL_RESPONSE_S42BSBVA = 0x2000;
        public const UInt16 VAL_RESPONSE_S13C = 0x4000;
        public const UInt16 VAL_RESPONSE_S14CD = 0x8000;
    }
}
