/*
 * Turns hardware lock-error reports into readable text and writes a detailed record of each one to
 * the service log through MtELWrapper. The two parse methods that take a DspConst.LOCK_ERROR_INFO
 * load its lock_err_bits into the shared ErrorBits field, map the set bits to letters, return a
 * short summary and log a full field dump built by GenerateLockErrorMsg under that summary. The
 * Vesuvius methods take an IVesuviusLockedError instead; they return nothing and log only when it
 * reports an error. Every logged message carries the LCKINFO letter legend under its header.
 * ErrorBits is cleared at the start of each bit-parsing call, so no bits carry over between calls.
 */
using System;
using AC_MiddleTier.Impl.ActionClass;
using RalleRa;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
namespace AC_MiddleTier.Impl
{
    class LockErrorHandlerKrakatoa
    {
        /// <summary>
        /// Appended in order only when every bit in AllSevenBits is on, giving the "ABCD" start of
        /// the all-errors string.
        /// </summary>
        const string  RefPhaseLock = "A";
        const string PLLSrc1Locked = "B"; 
        const string PLLLoLocked = "C"; 
        const string IFNormalLocked ="D";

        /// <summary>
        /// Stored and returned through LockErrorInfo only; the parse methods take their
        /// LOCK_ERROR_INFO as a parameter and do not read this field.
        /// </summary>
        DspConst.LOCK_ERROR_INFO lockErrorInfo;

        /// <summary>
        /// Scratch bit field reused by both LOCK_ERROR_INFO parse methods: each one clears it and
        /// reloads it from lock_err_bits, so after a call it holds that call's bits only.
        /// </summary>
        BitFieldClass errorBits;

        internal BitFieldClass ErrorBits
        {
          get
          {
              return errorBits;
          }
          set
          {
              errorBits = value;
          }

        }

        public DspConst.LOCK_ERROR_INFO LockErrorInfo
        {
          get
          {
              return lockErrorInfo;
          }
          set
          {
              lockErrorInfo = value;
          }
      }

        public LockErrorHandlerKrakatoa()
        {
          // Created here so the parse methods can call ClearField on it on their first use.
          ErrorBits = new BitFieldClass(BitFieldClass.Flag.Clear);
        }

        /// <summary>
        /// Builds a log message from an IVesuviusLockedError: its message, its time, the LCKINFO
        /// legend, a separator, the point number and the frequency. The frequency line has no
        /// terminator after it.
        /// </summary>
        string GenerateLockErrorMsg(IVesuviusLockedError info, double freq)
        {
          // Terminator for data lines; the lines after the message header and after the legend end
          // with a bare \r\n instead.
          string returnStr = ";\r\n";
          string LogStr = info.Message + ": \r\n";
          LogStr = LogStr + "Time Occured: " + info.Time.ToString() + returnStr;
          LogStr = LogStr + LCKINFO + "\r\n";
          LogStr = LogStr + "-------------------------------------------" + returnStr;

          LogStr = LogStr + "PointNumber: " + info.PointNumber.ToString() + returnStr;
          double tfreq;
          tfreq = freq;
          LogStr = LogStr + "Frequency:   " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(tfreq, Terminator.TerminatorType.Hz);
       
          return LogStr;
        }

        /// <summary>
        /// Same layout as the two-argument overload, but it starts with the identifier line and
        /// adds power in dB and temperature in degrees C, with every data line ending in ";\r\n".
        /// </summary>
        string GenerateLockErrorMsg(IVesuviusLockedError info, 
            double freq, string identifier, float pwr, float temperature)
        {
          string returnStr = ";\r\n";
          string LogStr = identifier + "\r\n" + info.Message + ": \r\n";
          LogStr = LogStr + "Time Occured: " + info.Time.ToString() + returnStr;
          LogStr = LogStr + LCKINFO + "\r\n";
          LogStr = LogStr + "-------------------------------------------" + returnStr;
          LogStr = LogStr + "PointNumber: " + info.PointNumber.ToString() + returnStr;
          double tfreq;
          tfreq = freq;
          LogStr = LogStr + "Frequency:   " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(tfreq, Terminator.TerminatorType.Hz) + returnStr;
          LogStr = LogStr + "PwrLevel:    " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(pwr, Terminator.TerminatorType.dB) + returnStr;
          LogStr = LogStr + "Temperature[In Celcius]: "+UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(temperature, Terminator.TerminatorType.DegreeC) + returnStr;
          return LogStr;
        }

        /// <summary>
        /// Same message as the identifier overload, with a device label line in front of it.
        /// </summary>
        string GenerateLockErrorMsg(uint deviceIdx,
          IVesuviusLockedError info, double freq, string identifier, float pwr, float temperature)
      {
          string returnStr = ";\r\n";
          // Maps the device index to the printed label: 0 gives "M2", and any other value, such as
          // 1 or 7, gives "M1".
          int deviceNumber = deviceIdx == 0 ? 2 : 1;
          string LogStr = "M" + deviceNumber.ToString() + "\r\n";
          LogStr = LogStr +identifier + "\r\n" + info.Message + ": \r\n";
          LogStr = LogStr + "Time Occured: " + info.Time.ToString() + returnStr;
          LogStr = LogStr + LCKINFO + "\r\n";
          LogStr = LogStr + "-------------------------------------------" + returnStr;
          LogStr = LogStr + "PointNumber: " + info.PointNumber.ToString() + returnStr;
          double tfreq;
          tfreq = freq;
          LogStr = LogStr + "Frequency:   " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(tfreq, Terminator.TerminatorType.Hz) + returnStr;
          LogStr = LogStr + "PwrLevel:    " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(pwr, Terminator.TerminatorType.dB) + returnStr;
          LogStr = LogStr + "Temperature[In Celcius]: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(temperature, Terminator.TerminatorType.DegreeC) + returnStr;
          return LogStr;
      }

      /// <summary>
      /// Dumps the fields of a LOCK_ERROR_INFO under the errorStr header, which both parse methods
      /// pass as their summary text. Frequencies and source power are scaled to display units by
      /// UnitConversion; DAC values, the driving port and the common offset are printed with plain
      /// ToString.
      /// </summary>
      string GenerateLockErrorMsg( DspConst.LOCK_ERROR_INFO info,
          string errorStr)
          
        {
          string returnStr = ";\r\n";
          string LogStr = errorStr + ": \r\n";
          // The time printed is when this message is built, not a value taken from info.
          LogStr = LogStr + "Time Occured: " + System.DateTime.Now.ToString() + returnStr;
          LogStr = LogStr + LCKINFO + "\r\n";
          LogStr = LogStr + "-------------------------------------------" + returnStr;
          LogStr = LogStr + "Driving Port: " + info.Driving_Port.ToString() + returnStr;

          float tpwr;

          tpwr = info.src1_power;
          LogStr = LogStr + "Src 1 Internal Power: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(tpwr, Terminator.TerminatorType.dB) + returnStr;

          double tfreq;
          tfreq = info.src1_freq;
          LogStr = LogStr + "Src1 Freq: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero( tfreq, Terminator.TerminatorType.Hz) + returnStr;
          tfreq = info.src1_main_freq;
          LogStr = LogStr + "Src1 Main Freq: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(tfreq, Terminator.TerminatorType.Hz) + returnStr;
          tfreq = info.src1_ofst_freq;
            LogStr = LogStr + "Src1 Offset Freq: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(tfreq, Terminator.TerminatorType.Hz) + returnStr;
          tfreq = info.src1_dds_freq;
          LogStr = LogStr + "Src1 DDS Freq: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(tfreq, Terminator.TerminatorType.Hz) + returnStr;
          tfreq = info.src1_het_freq;
          LogStr = LogStr + "Src1 Het Freq: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(tfreq, Terminator.TerminatorType.Hz) + returnStr;
          LogStr = LogStr + "Src1 Pretune DAC: " + info.src1_pretune_dac.ToString() + returnStr; 
          LogStr = LogStr + "Src1 Level DAC: " + info.src1_level_dac.ToString() + returnStr;
          LogStr = LogStr + "Src1 Shaper DAC: " + info.src1_shaper_dac.ToString() + returnStr;
          
          
          tfreq = info.lo1_freq;
          LogStr = LogStr + "LO1 Freq: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(tfreq, Terminator.TerminatorType.Hz) + returnStr;
          tfreq = info.lo1_main_freq;
          LogStr = LogStr + "LO1 Main Freq: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(tfreq, Terminator.TerminatorType.Hz) + returnStr;
          tfreq = info.lo1_ofst_freq;
          LogStr = LogStr + "LO1 Offset Freq: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(tfreq, Terminator.TerminatorType.Hz) + returnStr;
          tfreq = info.lo1_dds_freq;
          LogStr = LogStr + "LO1 DDS Freq: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(tfreq, Terminator.TerminatorType.Hz) + returnStr;
          tfreq = info.lo1_het_freq;
          LogStr = LogStr + "LO1 Het Freq: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(tfreq, Terminator.TerminatorType.Hz) + returnStr;
          LogStr = LogStr + "LO1 Pretune DAC: " + info.lo1_pretune_dac.ToString() + returnStr;
          LogStr = LogStr + "LO1 Level DAC: " + info.lo1_level_dac.ToString() + returnStr;

          LogStr = LogStr + "Common Offset: " + info.common_offset.ToString() + returnStr;
          // Register values are printed in uppercase hex without padding, so 255 appears as
          // "0xFF".
          LogStr = LogStr+"A0_BS1 Control Bits: 0x" + info.a0_bs1_control_bits.ToString("X") + returnStr;
          tfreq = info.IF_freq;
          LogStr = LogStr+"IF Freq: " + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(tfreq, Terminator.TerminatorType.Hz) + returnStr;
          LogStr = LogStr + "A4_BS1: 0x" + info.a4_bs1.ToString("X") + returnStr;
          LogStr = LogStr + "A6_BS1: 0x" + info.a6_bs1.ToString("X") + returnStr;
          LogStr = LogStr + "A7_BS1: 0x" + info.a7_bs1.ToString("X") + returnStr;
          LogStr = LogStr + "A16_BS1: 0x" + info.a16_bs1.ToString("X") + returnStr;
          LogStr = LogStr + "A17_BS1: 0x" + info.a17_bs1.ToString("X") + returnStr;

          LogStr = LogStr + "A18_BS1: 0x" + info.a18_bs1.ToString("X") + returnStr;
      
          return LogStr;
        }

        /// <summary>
        /// Letter legend written into every log message so that the letters in a lock-error string
        /// can be read against it; it lists letters A to R.
        /// </summary>
        static string LCKINFO=
        "*Note: A:Src1 PLL1 Unlocked, B:Src1 PLL2 Unlocked, C:Src1 Unleveled \r\n" +
        "        D:Src2 PLL1 Unlocked, E:Src2 PLL2 Unlocked \r\n"+
        "        F:Src2 Unleveled, G:LO PLL1 Unlocked \r\n"+
        "        H:LO PLL2 Unlocked , I:External 10MHz Unlocked \r\n"+
        "        J:Src1 PLL1 Unlocked Post Measurement, K:Src1 PLL2 Unlocked Post Measurement\r\n"+ 
        "        L:Src1 Level Unlocked Post Measurement, M:Src2 PLL1 Unlocked Post Measurement\r\n"+
        "        N:Src2 PLL2 Unlocked Post Measurement,  O:Src2 Level Unlocked Post Measurement\r\n"+
        "        P:LO PLL1 Unlocked Post Measurement, Q:LO PLL2 Unlocked Post Measurement\r\n" +
        "        R:External 10MHz Unlocked Post Measurement\r\n";
/// <summary>
/// convert lock error bits to string that convey more meaning in words than characters.
/// </summary>
/// <param name="info">lock error information</param>
/// <param name="alcUnlevelDectected">true if alc unlevel</param>
        public string ParseLockErrors(DspConst.LOCK_ERROR_INFO info, ref bool alcUnlevelDectected)
      {
          // The caller's alcUnlevelDectected is only ever set to true, never reset. If it is
          // passed in as true, ";" is written before "Lock Errors: " even when BitSix is off.
          string returnStr = "";
          // ClearField runs first so no bits from an earlier call survive. The field is then
          // loaded from lock_err_bits, and SetToggle is applied over AllSevenBits before any bit
          // is tested.
          ErrorBits.ClearField();
          ErrorBits.Mask = info.lock_err_bits;
          ErrorBits.SetToggle(BitFieldClass.Flag.AllSevenBits);
          
          BitFieldClass localErrBits;
          // A separate copy used only to drop BitSix, so "Lock Errors: " is added only when some
          // bit other than the ALC one is on, while ErrorBits keeps BitSix for the letter checks
          // below.
          localErrBits = new BitFieldClass(ErrorBits.Mask);
        
          if (ErrorBits.AnyOn())
          {
              // First check for alc unlevel
              if (ErrorBits.AnyOn(BitFieldClass.Flag.BitSix))
              {
                  returnStr +="Src1 ALC Unleveled";
                  alcUnlevelDectected = true;
                  localErrBits.SetOff(BitFieldClass.Flag.BitSix);
              }
              if (localErrBits.AnyOn())
              {
                  if (alcUnlevelDectected)
                  {
                      returnStr += ";";
                  }
                  returnStr += "Lock Errors: ";
                  // When every bit of AllSevenBits is on, the fixed string "ABCD" plus "EFGH" is
                  // used instead of the per-bit letters.
                  if (ErrorBits.AllOn(BitFieldClass.Flag.AllSevenBits))
                  {
                      returnStr += RefPhaseLock;

                      returnStr += PLLSrc1Locked;
                      returnStr += PLLLoLocked;
                      returnStr += IFNormalLocked;
                      returnStr += "EFGH";
                  }
                  else
                  {// Check for errors relative to reference phase locked.
                      // Letters are not in bit order: bits zero to seven give D, F, C, E, B, A, G,
                      // H. For example, bits two and five on give "Lock Errors: CA".
                      if (ErrorBits.AnyOn(BitFieldClass.Flag.BitZero))
                      {
                          returnStr += "D";
                      }
                      if (ErrorBits.AnyOn(BitFieldClass.Flag.BitOne))
                      {
                          returnStr += "F";
                      }


                      // Check for errors relative to source phase locked.
                      if (ErrorBits.AnyOn(BitFieldClass.Flag.BitTwo))
                      {
                          returnStr += "C";
                      }
                      if (ErrorBits.AnyOn(BitFieldClass.Flag.BitThree))
                      {
                          returnStr += "E";
                      }
                      if (ErrorBits.AnyOn(BitFieldClass.Flag.BitFour))
                      {
                          returnStr += "B";
                      }
                      if (ErrorBits.AnyOn(BitFieldClass.Flag.BitFive))
                      {
                          returnStr += "A";
                      }
                      // BitSix is tested again here, so an ALC unlevel that comes with other
                      // errors also adds G. For example, bits zero and six give "Src1 ALC
                      // Unleveled;Lock Errors: DG".
                      if (ErrorBits.AnyOn(BitFieldClass.Flag.BitSix))
                      {
                          returnStr += "G";
                      }
                      if (ErrorBits.AnyOn(BitFieldClass.Flag.BitSeven))
                      {
                          returnStr += "H";
                      }
                  }
              }
              // The summary is also the header of the logged dump, so the log entry starts with
              // the same text that is returned.
              MtELWrapper.WriteErrorToServiceLog(GenerateLockErrorMsg(info, returnStr));
          }
          else
          {
              // When no bit is on after the toggle, the fixed text is returned and the full info
              // is still logged.
              returnStr += "Unknown Lock Errors: ";
              MtELWrapper.WriteErrorToServiceLog(GenerateLockErrorMsg(info, returnStr));
          }
          return returnStr;
      }

        /// <summary>
        /// Logs a Vesuvius lock error with its identifier, power and temperature; nothing is logged
        /// when IsAnyError is false.
        /// </summary>
        public void ParseVesuviusLockErrors(IVesuviusLockedError lockErr,
            double freq, float pwr, float temperature, string identifier)
        {
            if (lockErr.IsAnyError)
            {
                MtELWrapper.WriteErrorToServiceLog(
                      GenerateLockErrorMsg(lockErr, freq, identifier, pwr, temperature));
            }

        }

        /// <summary>
        /// Same as ParseVesuviusLockErrors, but the message starts with the device label taken from
        /// deviceIdx.
        /// </summary>
        public void ParseLockErrors(uint deviceIdx, IVesuviusLockedError lockErr,
            double freq, float pwr, float temperature, string identifier)
        {
            if (lockErr.IsAnyError)
            {
                MtELWrapper.WriteErrorToServiceLog(
                      GenerateLockErrorMsg(deviceIdx, lockErr, freq, identifier, pwr, temperature));
            }

        }

        /// <summary>
        /// Same bit handling as ParseLockErrors with two differences: BitSix adds no G letter, and
        /// the all-bits string ends in "EFH". The summary is built in returnStr2 and copied into
        /// returnStr only for the log header.
        /// </summary>
        public string ParseLockErrorsWOTime(DspConst.LOCK_ERROR_INFO info, ref bool alcUnlevelDectected)
        {
           
            string returnStr = "";
            string returnStr2 = "";
            ErrorBits.ClearField();
            ErrorBits.Mask = info.lock_err_bits;
            ErrorBits.SetToggle(BitFieldClass.Flag.AllSevenBits);

            BitFieldClass localErrBits;
            localErrBits = new BitFieldClass(ErrorBits.Mask);

            if (ErrorBits.AnyOn())
            {
                // First check for alc unlevel
                if (ErrorBits.AnyOn(BitFieldClass.Flag.BitSix))
                {
                    returnStr2 += "Src1 ALC Unleveled";
                    alcUnlevelDectected = true;
                    localErrBits.SetOff(BitFieldClass.Flag.BitSix);
                }
                if (localErrBits.AnyOn())
                {
                    if (alcUnlevelDectected)
                    {
                        returnStr2 += ";";
                    }
                    returnStr2 += "Lock Errors: ";
                    if (ErrorBits.AllOn(BitFieldClass.Flag.AllSevenBits))
                    {
                        returnStr2 += RefPhaseLock;
                        returnStr2 += PLLSrc1Locked;
                        returnStr2 += PLLLoLocked;                      
                        returnStr2 += IFNormalLocked;
                        // Without G, the all-bits string is "ABCDEFH". For example, bits zero and
                        // six on give "Src1 ALC Unleveled;Lock Errors: D".
                        returnStr2 += "EFH";
                    }
                    else
                    {// Check for errors relative to reference phase locked.
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitZero))
                        {
                            returnStr2 += "D";
                        }
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitOne))
                        {
                            returnStr2 += "F";
                        }


                        // Check for errors relative to source phase locked.
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitTwo))
                        {
                            returnStr2 += "C";
                        }
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitThree))
                        {
                            returnStr2 += "E";
                        }
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitFour))
                        {
                            returnStr2 += "B";
                        }
                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitFive))
                        {
                            returnStr2 += "A";
                        }

                        if (ErrorBits.AnyOn(BitFieldClass.Flag.BitSeven))
                        {
                            returnStr2 += "H";
                        }
                    }
                }
                returnStr += returnStr2;
                MtELWrapper.WriteErrorToServiceLog(GenerateLockErrorMsg(info, returnStr));
            }
            else
            {

                returnStr2 = "Unknown Lock Errors: ";
                returnStr += returnStr2;
                MtELWrapper.WriteErrorToServiceLog(GenerateLockErrorMsg(info, returnStr));
            }
            // Returns returnStr2, which matches the logged header because returnStr started empty.
            return returnStr2;
        }
  }
}
