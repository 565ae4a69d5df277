/*
 * Keeps a 16-bit set of pending calibration actions, with named flags and composite aliases for
 * the events that trigger them. Callers turn bits on, off or over with SetOn, SetOff and
 * SetToggle, and test them with AnyOn, AllOn and IsEqual; all of these go through Mask, whose
 * getter and setter each take lockObj. DecimalToFlag turns a 1-based bit number into a single
 * flag. The ToString methods render the mask in decimal, hex or binary, and on a caught exception
 * they log it and return an empty string.
 */
using System;

using AC_MiddleTierPublic;
using System.IO.Ports;





namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable]
    internal class CalActionBitField
    {
        /// <summary>
        /// Raw value; the constructors write it directly, while every other member goes through
        /// Mask.
        /// </summary>
        private ushort mask;
        public ushort Mask
        {
            get
            {
                ushort ret;
                lock (this.lockObj)
                {
                    ret = this.mask;
                }
                return ret;
            }
            set
            {
                lock (this.lockObj)
                {
                    this.mask = value;
                }
            }
        }
        /// <summary>
        /// Each read and each write of mask takes this lock on its own.
        /// </summary>
        private object lockObj = new object();
        [Serializable, Flags]
        public enum ActionFlag : ushort
        {

            Clear = 0,
            ClearBitCompletedFlags = 1,
            ClearBitNeededFlags = 2,
            ConfigureBitsNeeded = 4,
            InformCalFreqChange = 8,
            ClearCalInitiated = 16,
            ClearCalMeasurementTable = 32,
            ClearTransmissionPorts = 64,
            ValidateCompleteNeededBits = 128,

            /// <summary>
            /// Equals 55, which is 1 + 2 + 4 + 16 + 32.
            /// </summary>
            RestartAction = ClearBitCompletedFlags | ClearBitNeededFlags | ConfigureBitsNeeded | ClearCalInitiated | ClearCalMeasurementTable,
            /// <summary>
            /// No action; CheckNeededAction never sees it set.
            /// </summary>
            None = Clear,

            /// <summary>
            /// Requests that the calibrator's steps do not act on themselves: they stay set in the
            /// field for whoever checks them (the measurement, DSP policy and re-sweep requests
            /// after an autocal, the re-measure requests after a hybrid cal or isolation change).
            /// </summary>
            DSPPolicyOnly = 256,
            DSPPolicyAction = 512,
            ReSweepRequired = 1024,
            Measure = 2048,
            RemeasureTRLStds = 4096,
            RunRfCalOnce = 8192,
            RemeasureIsolation = 16384,
            ResetHsmWait = 32768,

            /// <summary>
            /// Changes of the cal setup (method, type, line type, power, sweep type, a new
            /// coefficient set) restart the cal, as DefaultSetup does; a recalled setup has its
            /// frequencies rearranged; separately updated connectors clear the thru definitions;
            /// REDO_ALL_STEPS runs every step.
            /// </summary>
            CalMethod = RestartAction,
            CalType = RestartAction,
            LineType = RestartAction,
            Power = RestartAction,
            SweeptypeAppNa = RestartAction,
            NewCoeffSetNeeded = RestartAction,
            RecalCalSetup = InformCalFreqChange,
            SeperateUpdateConnectors = ClearTransmissionPorts,
            /// <summary>
            /// Equals 255, all eight low bits; the flags from DSPPolicyOnly upward are not part of
            /// it.
            /// </summary>
            REDO_ALL_STEPS = RestartAction | InformCalFreqChange | ClearTransmissionPorts | ValidateCompleteNeededBits,

            // An edited standard or a reflect device turned off asks for the TRL standards to be
            // measured again; a standard cal asks for a measurement (the 16 bits are all in use).
            CalStandardsWereEdited = RemeasureTRLStds,
            REFLECTIONTURNOFF = RemeasureTRLStds,
            StandardCal = Measure


        }
        public CalActionBitField(CalActionBitField.ActionFlag flg)
        {
            mask = (ushort)flg;
        }

        public CalActionBitField(ushort flg)
        {
            mask = flg;
        }
        public void ClearField()
        {
            SetField(CalActionBitField.ActionFlag.Clear);
        }
        public void FillField()
        {
            // 65535 turns on all 16 bits.
            SetField((CalActionBitField.ActionFlag)65535);
        }
        private void SetField(CalActionBitField.ActionFlag flg)
        {
            Mask = (ushort)flg;
        }
        private void SetField(ushort flg)
        {
            Mask = flg;
        }
        public void SetOn(CalActionBitField.ActionFlag flg)
        {
            Mask |= (ushort)flg;
        }
        public void SetOn(ushort flg)
        {
            Mask |= flg;
        }
        public void SetOff(CalActionBitField.ActionFlag flg)
        {
            // Clears only the given bits: a mask of 55 with ConfigureBitsNeeded (4) becomes 51.
            Mask &= (ushort)~((ushort)flg);
        }
        public void SetToggle(CalActionBitField.ActionFlag flg)
        {
            Mask ^= (ushort)flg;
        }
        public bool AnyOn()
        {
            return (Mask != 0);
        }
        public bool AnyOn(CalActionBitField.ActionFlag flg)
        {
            // True when the mask and flg share at least one bit, whereas AllOn needs every bit of
            // flg. Example: a mask of 5 against RestartAction (55) is AnyOn true and AllOn false.
            return ((ulong)Mask & (ulong)flg) != (ulong)0 ? true : false;
        }
        public bool AnyOn(ulong flg)
        {
            return (Mask & flg) != (ulong)0 ? true : false;
        }
        public bool AllOn(CalActionBitField.ActionFlag flg)
        {
            return (((ulong)Mask & (ulong)flg) == (ulong)flg) ? true : false;
        }
        /// <summary>
        /// The mask is widened to ulong, so any bit of flg above the 16th makes this false.
        /// </summary>
        public bool AllOn(ulong flg)
        {
            return ((Mask & flg) == flg) ? true : false;
        }
        /// <summary>
        /// Exact match: a mask of 55 equals RestartAction and every alias of the same value, such
        /// as CalMethod or Power.
        /// </summary>
        public bool IsEqual(CalActionBitField.ActionFlag flg)
        {
            return ((ulong)Mask == (ulong)flg) ? true : false;
        }
        public bool IsEqual(ulong flg)
        {
            return (Mask == flg) ? true : false;
        }
        /// <summary>
        /// Turns a 1-based bit number into a single flag: 3 gives bit 2, value 4,
        /// ConfigureBitsNeeded. The byte conversion drops the fraction, so 3.7 also gives 4. Zero,
        /// and numbers from 65 to 255, give Clear. A whole part outside 0 to 255 throws
        /// OverflowException, which is logged before Clear is returned.
        /// </summary>
        public static CalActionBitField.ActionFlag DecimalToFlag(decimal dec)
        {
            CalActionBitField.ActionFlag flg = CalActionBitField.ActionFlag.Clear;
            ulong bm = 0;
            try
            {
                byte dec_b = (byte)dec;
                if ((dec_b <= 64) && (dec_b > 0))
                {
                    byte v = (byte)(dec_b - 1);
                    bm = (ulong)1 << v;
                }
                flg = (CalActionBitField.ActionFlag)bm;
            }
            catch (OverflowException e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringBin: {0}" + e.ToString());

            }



            return flg;
        }
        public string ToStringDec()
        {
            string out_str = "";

            try
            {
                // Plain decimal, for example 55 for RestartAction.
                out_str = string.Format("{0}",
                    Mask);
            }
            catch (ArgumentNullException e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringDec: {0}" + e.ToString());
            }
            catch (FormatException e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringDec: {0}" + e.ToString());
            }
            return out_str;
        }
        public string ToStringHex()
        {

            string out_str = "";

            try
            {
                // Pads to eight lowercase hex digits: a mask of 257 prints 00000101.
                out_str = string.Format("{0:x8}",
                    Mask);
            }
            catch (ArgumentNullException e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringHex: {0}" + e.ToString());
            }
            catch (FormatException e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ToStringHex: {0}" + e.ToString());
            }

            return out_str;

        }
        public string ToStringBin()
        {

            string out_str = "";

            try
            {
                // No leading zeros: a mask of 5 prints 101, and an empty mask prints 0.
                out_str = (Convert.ToString((long)Mask, 2));
            }
            catch (System.InvalidCastException e)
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



            return out_str;
        }
    }

}
