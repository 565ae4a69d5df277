using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;

namespace PAL
{
    /// <summary>
    /// Represents the status response to a PAL_Check_Status command.
    /// </summary>
    [Serializable]
    public struct ResponseTableBitField
    {
        /// <summary>
        /// The mask containing the status of each bit in the ResponseTableBitField
        /// of an IFDigitizerBoard.
        /// </summary>
        private ushort mask;

        
        /// <summary>
        /// Gets or sets the bit field as an unsigned short.
        /// </summary>
        /// <value>Sets or returns a ushort.</value>
        public ushort Mask
        {
            get { return mask; }
            set { mask = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="flg">Enumeration to convert to a bit field mask.</param>
        public ResponseTableBitField(AC_MiddleTierPublic.MTEnum.ParamDefEnum flg)
        {
            // Keeps only the low 16 bits of the enum value.
            mask = (ushort)flg;
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="flg">Ushort to convert to a bit field mask.</param>
        public ResponseTableBitField(ushort flg)
        {
            mask = flg;
        }

        /// <summary>
        /// Resets all bits in the object.
        /// </summary>
        public void ClearField()
        {
            SetField(AC_MiddleTierPublic.MTEnum.ParamDefEnum._None);
        }

        /// <summary>
        /// Sets all bits in the object.
        /// </summary>
        public void FillField()
        {
            SetField(AC_MiddleTierPublic.MTEnum.ParamDefEnum._All);
        }

        /// <summary>
        /// Clears the entire bit field and sets the bits defined in the
        /// enumeration passed
        /// </summary>
        /// <param name="flg">Enumerated status to set.</param>
        /// <code>
        /// Example:
        /// field.Set(StatusFlags.Field1|StatusFlags.Field2|StatusFlags.Field3)
        /// to set the bits in the three fields specified and reset any other bits in the
        /// target field.
        /// </code>
        private void SetField(AC_MiddleTierPublic.MTEnum.ParamDefEnum flg)
        {
            Mask = (ushort)flg;
        }

        /// <summary>
        /// Sets the bits defined in the enumeration passed
        /// </summary>
        /// <param name="flg">Enumeration to turn on.</param>
        /// <code>
        /// Example:
        /// field.SetOn(StatusFlags.Field1|StatusFlags.Field2) to set the bits in the two
        /// fields specified and leave any other bits in the target field unaffected
        /// </code>
        public void SetOn(AC_MiddleTierPublic.MTEnum.ParamDefEnum flg)
        {
            // ORs in the flags and keeps the other bits; the int result is narrowed back to 16
            // bits.
            Mask = (ushort)(Mask | (int)flg);
        }

        /// <summary>
        /// Clears the bits defined in the enumeration passed and leaves other
        /// bits unaffected
        /// </summary>
        /// <param name="flg">Enumeration to turn off.</param>
        /// <code>
        /// Example:
        /// field.SetOff(StatusFlags.Field1|StatusFlags.Field2) to clear the
        /// bits in the two fields specified and leave any other bits in the target 
        /// field unaffected
        /// </code>
        public void SetOff(AC_MiddleTierPublic.MTEnum.ParamDefEnum flg)
        {
            // Clears only the flagged bits; the complement of a 16-bit flag is narrowed to ushort,
            // leaving the upper bits cleared.
            Mask &= (ushort)~flg;
        }

        /// <summary>
        /// Allows setting differently (recommend not to use this function)
        /// </summary>
        /// <param name="flg">Enumeration to toggle.</param>
        /// <code>
        /// Example : 
        /// field.SetToggle(StatusFlags.Field1|StatusFlags.Field3) to toggle the bits in the two fields specified
        /// </code>
        public void SetToggle(AC_MiddleTierPublic.MTEnum.ParamDefEnum flg)
        {
            // XOR flips each flagged bit, so calling twice with the same flags restores the mask.
            Mask = (ushort)(Mask ^ (int)flg);
        }

        /// <summary>
        /// Returns true if any of the specified bits defined in the 
        /// enumeration passed is on (boolean logic OR is applied)
        /// </summary>
        /// <param name="flg">Enumeration to check any bit set in field.</param>
        /// <returns>Returns true if any bit in flag is true and false otherwise.</returns>
        /// <code>
        /// Example : 
        /// if(field.AnyOn(StatusFlags.Field1|StatusFlags.Field2))
        /// to determine if either field1 or field2 is turned on
        /// </code>
        public bool AnyOn(AC_MiddleTierPublic.MTEnum.ParamDefEnum flg)
        {
            // With no flag bits given this always returns false.
            return ((Mask & (int)flg) != 0) ;
        }

        /// <summary>
        /// Returns true if any of the specified bits defined in the 
        /// enumeration passed is on (boolean logic OR is applied)
        /// </summary>
        /// <param name="flg">Ushort with bit locations to compare with bit fields.</param>
        /// <returns>Returns true if any bit in flag is true and false otherwise.</returns>
        public bool AnyOn(ushort flg)
        {
            return ((Mask & flg) != 0);
        }

        /// <summary>
        /// Returns true if all bits defined in the structure are on
        /// (boolean logic AND is applied)
        /// </summary>
        /// <param name="flg">Ushort with bit fields set.</param>
        /// <returns>Returns true if all bit fields are set.</returns>
        public bool AllOn(ushort flg)
        {
            // With no bits given this always returns true, since 0 equals 0.
            return ((Mask & flg) == flg);
        }

        /// <summary>
        /// Returns true if all bits defined in the structure are on
        /// (boolean logic AND is applied)
        /// </summary>
        /// <param name="flg">Element with all bit fields set.</param>
        /// <returns>Returns true is all bit fields are set and false otherwise.</returns>
        public bool AllOn(AC_MiddleTierPublic.MTEnum.ParamDefEnum flg)
        {
            return ((Mask & (int)flg) == (int)flg);
        }

        /// <summary>
        /// Returns true if field value == the bits set
        /// </summary>
        /// <param name="flg">Compares the enumeration to the mask value.</param>
        /// <returns>Returns true if equal and false otherwise.</returns>
        public bool IsEqual(AC_MiddleTierPublic.MTEnum.ParamDefEnum flg)
        {
            // Exact match on all bits, unlike AllOn, which ignores extra bits.
            return (Mask == (int)flg);
        }

        /// <summary>
        /// Converts the value in the ResponseTableBitField struct
        /// to a string with a decimal representation.
        /// </summary>
        /// <returns>The value stored in the ResponseTableBitField struct
        /// in a decimal string format.</returns>
        public string ToStringDec()
        {
            string bits = "";

            try
            {
                bits = string.Format("{0}", Mask);
            }
            catch (ArgumentNullException ex)
            {
                // The message is concatenated, so the {0} text is logged as written.
                PalELWrapper.WriteErrorToEventLog("Exception caught in ToStringDec: {0}" + ex.ToString());
            }
            catch (FormatException ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in ToStringDec: {0}" + ex.ToString());
            }

            return (bits);
        }
        
        /// <summary>
        /// Converts the value in the ResponseTableBitField struct
        /// to a string with a hexadecimal representation.
        /// </summary>
        /// <returns>The string representation of a hexadecimal value
        /// stored in the ResponseTableBitField struct.</returns>
        public string ToStringHex()
        {
            string bits = "";

            try
            {
                // Always pads to 8 hex digits although the mask holds at most 4; for example 0x1A
                // shows as 0000001a.
                bits = string.Format("{0:x8}", Mask);
            }
            catch (ArgumentNullException ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in ToStringHex: {0}" + ex.ToString());
            }
            catch (FormatException ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in ToStringHex: {0}" + ex.ToString());
            }

            return (bits);
        }
        
        /// <summary>
        /// Converts the value in the ResponseTableBitField struct
        /// to a string with a binary representation.
        /// </summary>
        /// <returns>The value stored in the ResponseTableBitField struct
        /// in a binary string format.</returns>
        public string ToStringBin()
        {
            string bits = "";

            try
            {
                //Converts the specified 64-bit signed integer to an equivalent Unicode string with the specified base.
                bits = Convert.ToString((long)Mask,2);
            }
            catch (InvalidCastException ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in ToStringBin: {0}" + ex.ToString());
            }
            catch (OverflowException ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in ToStringBin: {0}" + ex.ToString());
            }
            catch (ArgumentNullException ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in ToStringBin: {0}" + ex.ToString());
            }
            catch (FormatException ex)
            {
                PalELWrapper.WriteErrorToEventLog("Exception caught in ToStringBin: {0}" + ex.ToString());
            }

            return (bits);
        }
    }

    /// <summary>
    /// Marked Serializable, but the class does not declare ISerializable, so the default formatter
    /// serializes the fields directly and does not call the constructor or GetObjectData below.
    /// </summary>
    [Serializable]
    class ResponseTableBitFieldCollection
    {
        /// <summary>
        /// List of single point test results for each IFDigitizer.
        /// An entry in the list corresponds to the IFDigitizer with the same index in 
        /// IFDigitizerManager's IFDigitizerBoards collection.
        /// </summary>
        private List<ResponseTableBitField[]> bitList;

        /// <summary>
        /// Room for two boards is reserved, but the list starts empty; the indexer fails until
        /// entries are added.
        /// </summary>
        public ResponseTableBitFieldCollection()
        {
            BitList = new List<ResponseTableBitField[]>(2);
        }

        /// <summary>
        /// Constructor used in cloning and serialization and deserialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ResponseTableBitFieldCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Restore the state of the object
                bitList = (List<ResponseTableBitField[]>)info.GetValue("BitList", typeof(List<ResponseTableBitField[]>));
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Error in serialization of ResponseTableBitField", ex);
                // Rethrowing with throw ex resets the stack trace to this method.
                throw ex;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Store the state of the object
                info.AddValue("BitList", bitList);
            }
            catch (Exception ex)
            {
                PalELWrapper.WriteErrorToEventLog("Error in GetObjectData of ResponseTableBitField", ex);
                throw ex;
            }

        }

        internal List<ResponseTableBitField[]> BitList
        {
            get { return bitList; }
            set { bitList = value; }
        }

        /// <summary>
        /// Set and get method for the single point test results based on the frequency band.
        /// </summary>
        /// <param name="key">Band centered at a specific frequency.
        /// The values can be Band1, Band2, Band3, Band4, Band5, Band6, Band7, Band8, and Band9.
        /// </param>
        /// <returns>Returns the address which is to be written to, or reads from the 
        /// chip on the IFDigitizerCard.</returns>
        public ResponseTableBitField[] this[object key]
        {
            // The key is unboxed to int, so only a boxed int works; an enum such as FreqBand
            // throws InvalidCastException, and an index outside the list throws
            // ArgumentOutOfRangeException.
            get { return BitList[(int)key]; }
            set { BitList[(int)key] = value; }
        }

        /// <summary>
        /// Returns items in BitList
        /// </summary>
        /// <returns>IEnumerator interface to use the items in BitList</returns>
        public IEnumerator<ResponseTableBitField[]> GetEnumerator()
        {
            return BitList.GetEnumerator();
        }

        /// <summary>
        /// Returns the number of boards contained in the collection.
        /// </summary>
        public int Count
        {
            get { return BitList.Count; }
        }

        /// <summary>
        /// Clears all bits in all fields.
        /// </summary>
        public void ClearAllFields()
        {
            // ResponseTableBitField is a struct, so each element is cleared in place through the
            // array; clearing a copied element would change nothing.
            foreach(ResponseTableBitField[] mask in BitList)
            {
                for (int i = 0; i < mask.Length; i++)
                {
                    // A null array in the list throws NullReferenceException here.
                    mask[i].ClearField();
                }
            }
        }
    }
}
