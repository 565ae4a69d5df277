/*
 * Builds multi-line service-log reports for hardware lock failures and, for the DSP path, turns
 * the lock error bit field into a short letter code. ParseLockErrors and ParseLockErrorsWOTime
 * load info.lock_err_bits into the shared ErrorBits field and apply SetToggle over AllSevenBits.
 * They then test the result bit by bit, write one report through the LOCK_ERROR_INFO overload of
 * GenerateLockErrorMsg and return the code string. ParseVesuviusLockErrors takes a separate path:
 * it logs an IVesuviusLockedError report only when that object reports an error, and returns
 * nothing. Every report includes the LCKINFO legend that explains the letters.
 */
using System;
using RalleRa;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTConstants;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// ErrorBits is instance state that each parse call clears and refills, so two parses running
    /// at once on one handler would overwrite each other's bits.
    /// </summary>
    internal class LockErrorHandler
    {
        private const string RefPhaseLock = "A";
        private const string PLLSrc1Locked = "B";
        private const string PLLLoLocked = "C";
        private const string IFNormalLocked = "D";

        private DspConst.LOCK_ERROR_INFO lockErrorInfo;
        /// <summary>
        /// Holds the bit field of the latest parse; its contents are replaced at the start of each
        /// ParseLockErrors or ParseLockErrorsWOTime call.
        /// </summary>
        private BitFieldClass errorBits;

        internal BitFieldClass ErrorBits
        {
            get { return errorBits; }
            set { errorBits = value; }
        }

        public DspConst.LOCK_ERROR_INFO LockErrorInfo
        {
            get { return lockErrorInfo; }
            set { lockErrorInfo = value; }
        }

        public LockErrorHandler()
        {
            // Starts cleared so ErrorBits is non-null before the first parse, which calls
            // ClearField on it with no null check.
            ErrorBits = new BitFieldClass(BitFieldClass.Flag.Clear);
        }

        /// <summary>
        /// Short report for a Vesuvius lock error: message, the error's own time, the legend, point
        /// number and a frequency scaled to a readable unit. Unlike the other overloads, its last
        /// line has no ";\r\n" terminator.
        /// </summary>
        private string GenerateLockErrorMsg(IVesuviusLockedError info, double freq)
        {
            string strEnd = ";\r\n";
            string strMsg = info.Message + ": \r\n";
            strMsg += "Time Occured: " + info.Time.ToString() + strEnd;
            strMsg += LCKINFO + "\r\n";
            strMsg += "-------------------------------------------" + strEnd;
            strMsg += "PointNumber: " + info.PointNumber.ToString() + strEnd;
            strMsg += "Frequency:   " +
                UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(
                freq, Terminator.TerminatorType.Frequency);

            return strMsg;
        }

        /// <summary>
        /// Same report as the shorter overload, with the identifier placed first and power and
        /// temperature appended. Each value goes through GetAppropDisplayValueAndUnitsTrimZero with
        /// its own unit type, and every value line ends in ";\r\n".
        /// </summary>
        private string GenerateLockErrorMsg(IVesuviusLockedError info, double freq, string identifier,
            float pwr, float temperature)
        {
            string strEnd = ";\r\n";
            string strMsg = identifier + "\r\n" + info.Message + ": \r\n";
            strMsg += "Time Occured: " + info.Time.ToString() + strEnd;
            strMsg += LCKINFO + "\r\n";
            strMsg += "-------------------------------------------" + strEnd;
            strMsg += "PointNumber: " + info.PointNumber.ToString() + strEnd;
            strMsg += "Frequency:   " +
                UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(
                freq, Terminator.TerminatorType.Frequency) + strEnd;
            strMsg += "PwrLevel:    " +
                UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(
                pwr, Terminator.TerminatorType.Power) + strEnd;
            strMsg += "Temperature[In Celcius]: " +
                UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(
                temperature, Terminator.TerminatorType.Celcius) + strEnd;

            return strMsg;
        }

        /// <summary>
        /// The time printed is DateTime.Now when the report is built, not a time taken from info.
        /// Frequencies and power are scaled to display units, DAC values print as plain integers,
        /// and the bit registers print as uppercase hex after "0x"; for example, a value of 255
        /// shows as "0xFF".
        /// </summary>
        private string GenerateLockErrorMsg(DspConst.LOCK_ERROR_INFO info, string errorStr)
        {
            string strEnd = ";\r\n";
            string strMsg = errorStr + ": \r\n";
            strMsg += "Time Occured: " + DateTime.Now.ToString() + strEnd;
            strMsg += LCKINFO + "\r\n";
            strMsg += "-------------------------------------------" + strEnd;
            strMsg += "Driving Port: " + info.Driving_Port.ToString() + strEnd;
            strMsg += "Src 1 Internal Power: " +
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(
                        info.src1_power, Terminator.TerminatorType.Power) + strEnd;
            strMsg += "Src1 Freq: " +
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(
                        info.src1_freq, Terminator.TerminatorType.Frequency) + strEnd;
            strMsg += "Src1 Main Freq: " +
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(
                        info.src1_main_freq, Terminator.TerminatorType.Frequency) + strEnd;
            strMsg += "Src1 Offset Freq: " +
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(
                        info.src1_ofst_freq, Terminator.TerminatorType.Frequency) + strEnd;
            strMsg += "Src1 DDS Freq: " +
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(
                        info.src1_dds_freq, Terminator.TerminatorType.Frequency) + strEnd;
            strMsg += "Src1 Het Freq: " +
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(
                        info.src1_het_freq, Terminator.TerminatorType.Frequency) + strEnd;
            strMsg += "Src1 Pretune DAC: " + info.src1_pretune_dac.ToString() + strEnd;
            strMsg += "Src1 Level DAC: " + info.src1_level_dac.ToString() + strEnd;      
            strMsg += "Src1 Shaper DAC: " + info.src1_shaper_dac.ToString() + strEnd;      
            strMsg += "LO1 Freq: " +
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(
                        info.lo1_freq, Terminator.TerminatorType.Frequency) + strEnd;
            strMsg += "LO1 Main Freq: " +
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(
                        info.lo1_main_freq, Terminator.TerminatorType.Frequency) + strEnd;
            strMsg += "LO1 Offset Freq: " +
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(
                        info.lo1_ofst_freq, Terminator.TerminatorType.Frequency) + strEnd;
            strMsg += "LO1 DDS Freq: " +
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(
                        info.lo1_dds_freq, Terminator.TerminatorType.Frequency) + strEnd;
            strMsg += "LO1 Het Freq: " +
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(
                        info.lo1_het_freq, Terminator.TerminatorType.Frequency) + strEnd;
            strMsg += "LO1 Pretune DAC: " + info.lo1_pretune_dac.ToString() + strEnd;
            strMsg += "LO1 Level DAC: " + info.lo1_level_dac.ToString() + strEnd;
            strMsg += "Common Offset: " + info.common_offset.ToString() + strEnd;
            strMsg += "A0_BS1 Control Bits: 0x" + info.a0_bs1_control_bits.ToString("X") + strEnd;
            strMsg += "IF Freq: " +
                        UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(
                        info.IF_freq, Terminator.TerminatorType.Frequency) + strEnd;
            strMsg += "A4_BS1: 0x" + info.a4_bs1.ToString("X") + strEnd;
            strMsg += "A6_BS1: 0x" + info.a6_bs1.ToString("X") + strEnd;
            strMsg += "A7_BS1: 0x" + info.a7_bs1.ToString("X") + strEnd;
            strMsg += "A16_BS1: 0x" + info.a16_bs1.ToString("X") + strEnd;
            strMsg += "A17_BS1: 0x" + info.a17_bs1.ToString("X") + strEnd;
            strMsg += "A18_BS1: 0x" + info.a18_bs1.ToString("X") + strEnd;
            return strMsg;
        }

        public string ParseLockErrors(DspConst.LOCK_ERROR_INFO info, ref bool alcUnlevelDectected)
        {
            string errSpecialStr = "";
            // ClearField runs first, then the mask is loaded and SetToggle is applied over
            // AllSevenBits; every later test reads this toggled state, not the raw lock_err_bits.
            ErrorBits.ClearField();
            ErrorBits.Mask = info.lock_err_bits;
            ErrorBits.SetToggle(BitFieldClass.Flag.AllSevenBits);
            // A second instance built from the toggled mask. Only this copy has BitSix removed, so
            // it answers whether any bit other than the ALC one is set, while ErrorBits keeps
            // BitSix for the letter checks below.
            BitFieldClass errCpy = new BitFieldClass(ErrorBits.Mask);

            if (ErrorBits.AnyOn())
            {
                // BitSix is reported in words and through the ref flag. The flag is only ever set
                // to true here and never cleared, so a caller that passes true in always gets true
                // back.
                if (ErrorBits.AnyOn(BitFieldClass.Flag.BitSix))
                {
                    errSpecialStr += "Src1 ALC Unleveled";
                    alcUnlevelDectected = true;
                    errCpy.SetOff(BitFieldClass.Flag.BitSix);
                }
                if (errCpy.AnyOn())
                {
                    // The separator depends on the flag, not on this call's BitSix, so a flag that
                    // was already true on entry also adds the ";". Example: toggled bits 4 and 6
                    // give "Src1 ALC Unleveled;Lock Errors: BG".
                    if (alcUnlevelDectected) errSpecialStr += ";";
                    errSpecialStr += "Lock Errors: ";
					//Added additional print for lock error if all 7 bits are on
                    if (ErrorBits.AllOn(BitFieldClass.Flag.AllSevenBits))
                    {
                        // When AllOn reports every bit of AllSevenBits set, a fixed letter run
                        // replaces the per-bit checks.
                        errSpecialStr += "ABCD";
                        errSpecialStr += "EFGH";
                    }
                    else
                    {
                        // Letters are appended in bit order, not alphabetical order: bit 0 gives
                        // D, 1 F, 2 C, 3 E, 4 B, 5 A, 6 G, 7 H. Example: bits 0 and 5 set give
                        // "Lock Errors: DA".
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitZero))
                        {
                            errSpecialStr += "D";
                        }
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitOne))
                        {
                            errSpecialStr += "F";
                        }
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitTwo))
                        {
                            errSpecialStr += "C";
                        }
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitThree))
                        {
                            errSpecialStr += "E";
                        }
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitFour))
                        {
                            errSpecialStr += "B";
                        }
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitFive))
                        {
                            errSpecialStr += "A";
                        }
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitSix))
                        {
                            errSpecialStr += "G";
                        }
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitSeven))
                        {
                            errSpecialStr += "H";
                        }
                    }
                }
               // One report is logged whenever any bit is set, including the case where BitSix
               // alone leaves the string as just "Src1 ALC Unleveled".
               MtELWrapper.WriteErrorToServiceLog(GenerateLockErrorMsg(info, errSpecialStr));
            }//end of if(ErrorBits.AnyOn())
            else
            {
                // No bit set after toggling still counts as a lock failure: the report is logged
                // and the caller gets "Unknown Lock Errors: " back.
                errSpecialStr += "Unknown Lock Errors: ";
                MtELWrapper.WriteErrorToServiceLog(GenerateLockErrorMsg(info, errSpecialStr));
            }
            return errSpecialStr;
        }

        public void ParseVesuviusLockErrors(IVesuviusLockedError lockErr,
            double freq, float pwr, float temperature, string identifier)
        {

            // Nothing is logged when IsAnyError is false.
            if (lockErr.IsAnyError)
            {
                MtELWrapper.WriteErrorToServiceLog(GenerateLockErrorMsg(
                    lockErr, freq, identifier, pwr, temperature));
            }
        }

        /// <summary>
        /// Follows the same steps as ParseLockErrors, with three differences in the code: BitSix
        /// never adds a G letter, the all-set run is "ABCD" plus "EFH", and the no-bit branch
        /// assigns rather than appends.
        /// </summary>
        public string ParseLockErrorsWOTime(DspConst.LOCK_ERROR_INFO info, ref bool alcUnlevelDectected)
        {
            string errSpecialStr = "";
            string lockErrorStr = "";
            ErrorBits.ClearField();
            ErrorBits.Mask = info.lock_err_bits;
            ErrorBits.SetToggle(BitFieldClass.Flag.AllSevenBits);
            // Used only for the "any bit besides BitSix" test, exactly as in ParseLockErrors.
            BitFieldClass errCpy = new BitFieldClass(ErrorBits.Mask);

            if (ErrorBits.AnyOn())
            {
                if (ErrorBits.AnyOn(BitFieldClass.Flag.BitSix))
                {
                    errSpecialStr += "Src1 ALC Unleveled";
                    alcUnlevelDectected = true;
                    errCpy.SetOff(BitFieldClass.Flag.BitSix);
                }
                if (errCpy.AnyOn())
                {
                    if (alcUnlevelDectected) errSpecialStr += ";";
                    errSpecialStr += "Lock Errors: ";
					//Added additional print for lock error if all 7 bits are on
                    if (ErrorBits.AllOn(BitFieldClass.Flag.AllSevenBits))
                    {
                        errSpecialStr += "ABCD";
                        errSpecialStr += "EFH";
                    }
                    else
                    {
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitZero))
                        {
                            errSpecialStr += "D";
                        }
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitOne))
                        {
                            errSpecialStr += "F";
                        }
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitTwo))
                        {
                            errSpecialStr += "C";
                        }
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitThree))
                        {
                            errSpecialStr += "E";
                        }
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitFour))
                        {
                            errSpecialStr += "B";
                        }
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitFive))
                        {
                            errSpecialStr += "A";
                        }
                        // Bit 6 has no letter here; it shows only as "Src1 ALC Unleveled".
                        // Example: bits 1 and 6 give "Src1 ALC Unleveled;Lock Errors: F".
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitSeven))
                        {
                            errSpecialStr += "H";
                        }
                    }
                }
                // lockErrorStr is a copy used only for the logged report; the value returned to
                // the caller is errSpecialStr.
                lockErrorStr += errSpecialStr;
                MtELWrapper.WriteErrorToServiceLog(GenerateLockErrorMsg(info, lockErrorStr));
            }//end of if(ErrorBits.AnyOn())
            else
            {
                errSpecialStr = "Unknown Lock Errors: ";
                lockErrorStr += errSpecialStr;
                MtELWrapper.WriteErrorToServiceLog(GenerateLockErrorMsg(info, lockErrorStr));
            }
            return errSpecialStr;
        }

        /// <summary>
        /// Legend placed in every report right after the time line; it names letters A to G only.
        /// </summary>
        private static string LCKINFO = "*Note: A:RefPhaseLock, B:PLL Src1 Lock, C:PLL LO Lock " + "\r\n"
            + "           D:IF Normalized Lock, E:PLL Src1 Post Lock " + "\r\n"
            + "           F:PLL LO Post Lock, G:IF Normalized Post Lock " + "\r\n";
    }
}
