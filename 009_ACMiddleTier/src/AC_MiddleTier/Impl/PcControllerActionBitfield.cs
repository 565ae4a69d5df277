using System;
using System.Linq;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// PcControllerActionBitField
    /// Class define pc action event flag and provide flag operator
    /// </summary>
    [Serializable]
    class PcControllerActionBitField
    {
        /// <summary>
        /// Action flag
        /// </summary>
        [Serializable]
        [Flags]
        public enum ActionFlag : ushort
        {
            Clear = 0x0000, /// Clear action field
            SendHoldFunction = 0x0001, /// Send Action.Hold to instrument
            SendUnHoldFunction = 0x0002,/// Send Action.UnHold to instrument
            SendStopSweep = 0x0004, /// Send Action.Hold along with Action.Stop_sweep to instrument
            SendStartSweep = 0x0008, /// Send Action.UnHold along with Action.Start_sweep to instrument
            /// <summary>
            /// This value is the bitwise OR of SendStopSweep and SendStartSweep, so setting it
            /// turns both of those bits on.
            /// </summary>
            SendStopStartSweep = 0x000C, /// Send Action.Hold along with Action.Stop_Start_sweep to instrument
            ClearDataBuffer = 0x0010, /// Send Action.Clear_data_buffer to instrument beofre doing other actions
            ClearFields = 0x0020, /// Drop every pending flag (the system scheduler's) before the hold and unhold are sent
            ClearHoldUnhold = 0x0040, /// Drop every pending flag (a channel scheduler's) before the hold and unhold are sent
        };

        // This object allow us to lock the property field
        // It is to avoid the race condition caused by multiple thread access
        // This object will act as a shield from multiple thread access
        private object lockObj = new object();

        /// <summary>
        /// All reads and writes of the flags go through Mask, so each single read or write holds
        /// the lock.
        /// </summary>
        ushort mask;
        public ushort Mask
        {
            get
            {
                ushort tempMask;

                lock (lockObj)
                {
                    tempMask = mask;
                }
                return tempMask;
            }
            set
            {
                lock (lockObj)
                {
                    mask = value;
                }
            }
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="flg">Action Flag</param>
        public PcControllerActionBitField(ActionFlag flg)
        {
            mask = (ushort)flg;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="flg">Action Flag</param>
        public PcControllerActionBitField(ushort flg)
        {
            mask = flg;
        }

        /// <summary>
        /// ClearField()
        /// Clear the action field to Action.Clear
        /// </summary>
        public void ClearField()
        {
            SetField(ActionFlag.Clear);
        }

        /// <summary>
        /// FillField()
        /// Set all action field
        /// </summary>
        public void FillField()
        {
            // Sets all sixteen bits, including bits that no named flag uses.
            SetField((ActionFlag)0xFFFF);
        }

        /// <summary>
        /// SetField()
        /// private method that actually set the local variable
        /// </summary>
        /// <param name="flg">Action Flag</param>
        private void SetField(ActionFlag flg)
        {
            Mask = (ushort)flg;
        }

        /// <summary>
        /// SetField()
        /// private method that actually set the local variable
        /// </summary>
        /// <param name="flg">Action Flag</param>
        private void SetField(ushort flg)
        {
            Mask = flg;
        }

        /// <summary>
        /// SetOn()
        /// Set flag on to local variable if input flag is not On.
        /// no effect if input flag is already On.
        /// </summary>
        /// <param name="flg">Action Flag</param>
        public void SetOn(ActionFlag flg)
        {
            // The read of Mask and the write back happen under one lock, so no change by another
            // thread can come in between. The same holds for SetOff and SetToggle.
            lock (lockObj)
            {
                Mask |= (ushort)flg;
            }
        }

        /// <summary>
        /// SetOn()
        /// Set flag on to local variable if input flag is not On.
        /// no effect if input flag is already On.
        /// </summary>
        /// <param name="flg">Action Flag</param>
        public void SetOn(ushort flg)
        {
            lock (lockObj)
            {
                Mask |= flg;
            }
        }

        /// <summary>
        /// SetOff()
        /// Set flag off to local variable if input flag is on.
        /// no effect if input flag is already off.
        /// </summary>
        /// <param name="flg">Action Flag</param>
        public void SetOff(ActionFlag flg)
        {
            lock (lockObj)
            {
                Mask &= (ushort)~(ushort)flg;
            }
        }

        /// <summary>
        /// SetToggle()
        /// Set flag off to local variable if input flag is on.
        /// Set flag on to local variable if input flag is off.
        /// </summary>
        /// <param name="flg">Action Flag</param>
        public void SetToggle(ActionFlag flg)
        {
            lock (lockObj)
            {
                Mask ^= (ushort)flg;
            }
        }

        /// <summary>
        /// AnyOn()
        /// return true if the action field is not Action.Clear
        /// </summary>
        /// <returns>true if the action field is not Action.Clear</returns>
        public bool AnyOn()
        {
            // True when any bit is set, including bits outside the named flags.
            return (Mask != (ushort)ActionFlag.Clear);
        }

        /// <summary>
        /// AnyOn()
        /// return true if the ANDing local variable with the input flag is not zero.
        /// </summary>
        /// <param name="flg">Action Flag</param>
        /// <returns>true if the ANDing local variable with the input flag is not zero</returns>
        public bool AnyOn(ActionFlag flg)
        {
            return ((Mask & (ushort)flg) != 0);
        }

         /// <summary>
        /// AnyOn()
        /// return true if the ANDing local variable with the input flag is not zero.
        /// </summary>
        /// <param name="flg">ULong</param>
        /// <returns>true if the ANDing local variable with the input flag is not zero</returns>
        public bool AnyOn(ulong flg)
        {
            // The mask is widened to ulong before the AND, so bits above 16 in the argument never
            // match here.
            return ((Mask & flg) != 0);
        }

        /// <summary>
        /// AllOn()
        /// return true if the ANDing local variable with the input flag ends as equal to the input flag.
        /// </summary>
        /// <param name="flg">Action Flag</param>
        /// <returns>true if the ANDing local variable with the input flag is result as equal to the input flag</returns>
        public bool AllOn(ActionFlag flg)
        {
            return ((Mask & (ushort)flg) == (ushort)flg);
        }

        /// <summary>
        /// AllOn()
        /// return true if the ANDing local variable with the input flag ends as equal to the input flag.
        /// </summary>
        /// <param name="flg">ULong</param>
        /// <returns>true if the ANDing local variable with the input flag is result as equal to the input flag</returns>
        public bool AllOn(ulong flg)
        {
            // Any bit above 16 in the argument makes this false, because the mask can never
            // contain it.
            return ((Mask & flg) == flg);
        }

        /// <summary>
        /// IsEqual()
        /// return true if the local variable action flag is equal to the input flag.
        /// </summary>
        /// <param name="flg">Action Flag</param>
        /// <returns>true if the local variable action flag is equal to the input flag.</returns>
        public bool IsEqual(ActionFlag flg)
        {
            return (Mask == (ushort)flg);
        }

        /// <summary>
        /// IsEqual()
        /// return true if the local variable action flag is equal to the input flag.
        /// </summary>
        /// <param name="flg">ULong</param>
        /// <returns>true if the local variable action flag is equal to the input flag.</returns>
        public bool IsEqual(ulong flg)
        {
            return (Mask == flg);
        }

        /// <summary>
        /// DecimalToFlag()
        /// convert decimal value cast into byte into action flag enum value
        /// </summary>
        /// <param name="dec">decimal</param>
        /// <returns>Action Flag</returns>
        public static ActionFlag DecimalToFlag(decimal dec)
        {
            // Converts a one-based bit position into a single flag. Example: 5 gives 1 shifted
            // left by 4, which is 0x10, ClearDataBuffer.
            ActionFlag actionFlag = ActionFlag.Clear;
            ulong temp = 0UL;

            try
            {
                byte actionFlagIndex = (byte)dec;

                // Zero and positions above 64 leave the result Clear. Positions 17 to 64 shift
                // beyond sixteen bits, so the narrowing cast drops the bit and also gives Clear.
                if ((actionFlagIndex > 0) && (actionFlagIndex <= 64))
                {
                    temp = (ulong)1 << (actionFlagIndex - 1);
                }
                actionFlag = (ActionFlag)(ushort)temp;
            }
            catch (OverflowException throwData)
            {
                MtELWrapper.WriteErrorToEventLog(
                    "Exception caught in ToStringBin: {0}" + throwData.ToString());
            }
            return actionFlag;
        }

        /// <summary>
        /// ToStringDec()
        /// decimal representation of the local variable
        /// </summary>
        /// <returns></returns>
        public string ToStringDec()
        {
            string mask = "";

            try
            {
                mask = String.Format("{0}", Mask);
            }
            catch (ArgumentNullException throwData)
            {
                MtELWrapper.WriteErrorToEventLog(
                    "Exception caught in ToStringDec: {0}" + throwData.ToString());
            }
            catch (FormatException throwData)
            {
                MtELWrapper.WriteErrorToEventLog(
                    "Exception caught in ToStringDec: {0}" + throwData.ToString());
            }

            return mask;

        }

        /// <summary>
        /// ToStringHex()
        /// zero pad hex representation of the local variable
        /// </summary>
        /// <returns></returns>
        public string ToStringHex()
        {
            string mask = "";

            try
            {
                // Always pads to eight hex digits even though the mask is sixteen bits wide, so
                // the first four digits are zero. Example: 0x0C gives 0000000c.
                mask = String.Format("{0:x8}", Mask);
            }
            catch (ArgumentNullException throwData)
            {
                MtELWrapper.WriteErrorToEventLog(
                    "Exception caught in ToStringHex: {0}" + throwData.ToString());
            }
            catch (FormatException throwData)
            {
                MtELWrapper.WriteErrorToEventLog(
                    "Exception caught in ToStringHex: {0}" + throwData.ToString());
            }

            return mask;
        }

        /// <summary>
        /// ToStringBin()
        /// convert the local variable into binary string
        /// </summary>
        /// <returns></returns>
        public string ToStringBin()
        {
            string mask = "";

            try
            {
                mask = System.Convert.ToString((long)Mask, 2);
            }
            catch (InvalidCastException throwData)
            {
                MtELWrapper.WriteErrorToEventLog(
                    "Exception caught in ToStringBin: {0}" + throwData.ToString());
            }
            catch (OverflowException throwData)
            {
                MtELWrapper.WriteErrorToEventLog(
                    "Exception caught in ToStringBin: {0}" + throwData.ToString());
            }
            catch (ArgumentNullException throwData)
            {
                MtELWrapper.WriteErrorToEventLog(
                    "Exception caught in ToStringBin: {0}" + throwData.ToString());
            }
            catch (FormatException throwData)
            {
                MtELWrapper.WriteErrorToEventLog(
                    "Exception caught in ToStringBin: {0}" + throwData.ToString());
            }

            return mask;
        }
    }
}
