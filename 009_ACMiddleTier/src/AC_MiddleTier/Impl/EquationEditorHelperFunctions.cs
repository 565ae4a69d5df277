/*
 * Turns equation-editor operand text into middle-tier enum values, checks operand text against
 * regular expressions, and keeps per-channel lists of channels that an equation may not reference.
 * The parsing helpers take the token by ref and strip the prefix they recognise, so each one
 * called in a chain sees what the previous one left: for example GetChannelNum, then
 * GetTraceDataType or GetMemoryDataType, then GetTraceDataUsageType.
 * UpdateEqEditorInvalidChannelsListBasedOnNumPoints fills the EquationEditorInvalidChannels
 * dictionaries that ValidateChannelNumber and the revalidation pass read. That pass can reset
 * trace equations and switch intra-trace math off, and then publishes one warning. Shared state is
 * reached through SystemControl.Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;
using System.Text.RegularExpressions;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Stateless helpers, all static; the only state they touch belongs to the
    /// SystemControl.Instance singleton and the channels and traces it holds.
    /// </summary>
    internal static class EquationEditorHelperFunctions
    {
        /// <summary>
        /// Passes straight through to HelperFunctions.GetTraceName and adds no mapping of its own.
        /// </summary>
        public static MTEnum.TraceEnum GetTraceName(string name)
        {
            return HelperFunctions.GetTraceName(name);
        }
        /// <summary>
        /// Expects only the number left after the memory prefix has been stripped. Matching is
        /// exact and ordinal, so "01", " 5", "21" and null all fall to None (a switch on a null
        /// string takes the default branch).
        /// </summary>
        public static MTEnum.MemoryTraceEnum GetMemoryLocation(string name)
        {
            switch (name)
            {
                case "1":
                    return MTEnum.MemoryTraceEnum.memory1;
                case "2":
                    return MTEnum.MemoryTraceEnum.memory2;
                case "3":
                    return MTEnum.MemoryTraceEnum.memory3;
                case "4":
                    return MTEnum.MemoryTraceEnum.memory4;
                case "5":
                    return MTEnum.MemoryTraceEnum.memory5;
                case "6":
                    return MTEnum.MemoryTraceEnum.memory6;
                case "7":
                    return MTEnum.MemoryTraceEnum.memory7;
                case "8":
                    return MTEnum.MemoryTraceEnum.memory8;
                case "9":
                    return MTEnum.MemoryTraceEnum.memory9;
                case "10":
                    return MTEnum.MemoryTraceEnum.memory10;
                case "11":
                    return MTEnum.MemoryTraceEnum.memory11;
                case "12":
                    return MTEnum.MemoryTraceEnum.memory12;
                case "13":
                    return MTEnum.MemoryTraceEnum.memory13;
                case "14":
                    return MTEnum.MemoryTraceEnum.memory14;
                case "15":
                    return MTEnum.MemoryTraceEnum.memory15;
                case "16":
                    return MTEnum.MemoryTraceEnum.memory16;
                case "17":
                    return MTEnum.MemoryTraceEnum.memory17;
                case "18":
                    return MTEnum.MemoryTraceEnum.memory18;
                case "19":
                    return MTEnum.MemoryTraceEnum.memory19;
                case "20":
                    return MTEnum.MemoryTraceEnum.memory20;
                default:
                    return MTEnum.MemoryTraceEnum.None;
            }
        }
        /// <summary>
        /// Any "mem" anywhere marks the token as memory. TrimStart drops every leading 'm' or 'e'
        /// character, not the literal text "me", so "mem5" becomes "5", ready for
        /// GetMemoryLocation. A leading 'c' stops the trim, so "cmem5" comes back unchanged and its
        /// 'c' has to be removed first, as GetMemoryDataType does.
        /// </summary>
        public static MTEnum.IntraTraceDataUsageTypeEquationEditorEnum GetTraceDataUsageType(ref string name)
        {
            if (name.Contains("mem"))
            {
                name = name.TrimStart(new char[] { 'm', 'e' });
                return MTEnum.IntraTraceDataUsageTypeEquationEditorEnum.Memory;
            }
            return MTEnum.IntraTraceDataUsageTypeEquationEditorEnum.CurrentTrace;
        }
        /// <summary>
        /// A channel prefix has to be removed before this is called, because "ch1.tr1" starts with
        /// 'c' and would be read as Complex. TrimStart removes every leading copy of the letter:
        /// "ctr3" becomes "tr3" (Complex), "rtr12" becomes "tr12" (Raw), and "tr3" is left as it is
        /// (Corrected).
        /// </summary>
        public static MTEnum.InternalBufferDataType GetTraceDataType(ref string name)
        {
            if (name.StartsWith("c"))
            {
                name = name.TrimStart(new char[] { 'c' });
                return MTEnum.InternalBufferDataType.Complex;
            }
            else if (name.StartsWith("r"))
            {
                name = name.TrimStart(new char[] { 'r' });
                return MTEnum.InternalBufferDataType.Raw;
            }
            else
            {
                return MTEnum.InternalBufferDataType.Corrected;
            }
        }

        /// <summary>
        /// Memory has only Complex or Corrected data, so unlike GetTraceDataType a leading 'r' is
        /// kept and Corrected is returned. For example, "cmem4" becomes "mem4" with Complex.
        /// </summary>
        public static MTEnum.InternalBufferDataType GetMemoryDataType(ref string name)
        {
            if (name.StartsWith("c"))
            {
                name = name.TrimStart(new char[] { 'c' });
                return MTEnum.InternalBufferDataType.Complex;
            }
            else
            {
                return MTEnum.InternalBufferDataType.Corrected;
            }
        }
        /// <summary>
        /// Accepts only lower-case names from s11 to s44, the set that IsSParameterPattern allows.
        /// "S11" or "s55" returns SparamCTableNone.
        /// </summary>
        public static MTEnum.SparamCTableEnum GetSParameter(string name)
        {
            switch (name)
            {
                case "s12":
                    return MTEnum.SparamCTableEnum.SparamCTable_S12;
                case "s13":
                    return MTEnum.SparamCTableEnum.SparamCTable_S13;
                case "s14":
                    return MTEnum.SparamCTableEnum.SparamCTable_S14;
                case "s21":
                    return MTEnum.SparamCTableEnum.SparamCTable_S21;
                case "s22":
                    return MTEnum.SparamCTableEnum.SparamCTable_S22;
                case "s23":
                    return MTEnum.SparamCTableEnum.SparamCTable_S23;
                case "s24":
                    return MTEnum.SparamCTableEnum.SparamCTable_S24;
                case "s31":
                    return MTEnum.SparamCTableEnum.SparamCTable_S31;
                case "s32":
                    return MTEnum.SparamCTableEnum.SparamCTable_S32;
                case "s33":
                    return MTEnum.SparamCTableEnum.SparamCTable_S33;
                case "s34":
                    return MTEnum.SparamCTableEnum.SparamCTable_S34;
                case "s41":
                    return MTEnum.SparamCTableEnum.SparamCTable_S41;
                case "s42":
                    return MTEnum.SparamCTableEnum.SparamCTable_S42;
                case "s43":
                    return MTEnum.SparamCTableEnum.SparamCTable_S43;
                case "s44":
                    return MTEnum.SparamCTableEnum.SparamCTable_S44;
                case "s11":
                    return MTEnum.SparamCTableEnum.SparamCTable_S11;
                default:
                    return MTEnum.SparamCTableEnum.SparamCTableNone;
            }
        }

        /// <summary>
        /// Gives the upper-case label. SparamCTableNone and any unlisted value also give "S11", so
        /// GetSParameterString(GetSParameter("s55")) yields "S11".
        /// </summary>
        public static string GetSParameterString(AC_MiddleTierPublic.MTEnum.SparamCTableEnum param)
        {
            switch (param)
            {
                case MTEnum.SparamCTableEnum.SparamCTable_S12:
                    return "S12";
                case MTEnum.SparamCTableEnum.SparamCTable_S13:
                    return "S13";
                case MTEnum.SparamCTableEnum.SparamCTable_S14:
                    return "S14";
                case MTEnum.SparamCTableEnum.SparamCTable_S21:
                    return "S21";
                case MTEnum.SparamCTableEnum.SparamCTable_S22:
                    return "S22";
                case MTEnum.SparamCTableEnum.SparamCTable_S23:
                    return "S23";
                case MTEnum.SparamCTableEnum.SparamCTable_S24:
                    return "S24";
                case MTEnum.SparamCTableEnum.SparamCTable_S31:
                    return "S31";
                case MTEnum.SparamCTableEnum.SparamCTable_S32:
                    return "S32";
                case MTEnum.SparamCTableEnum.SparamCTable_S33:
                    return "S33";
                case MTEnum.SparamCTableEnum.SparamCTable_S34:
                    return "S34";
                case MTEnum.SparamCTableEnum.SparamCTable_S41:
                    return "S41";
                case MTEnum.SparamCTableEnum.SparamCTable_S42:
                    return "S42";
                case MTEnum.SparamCTableEnum.SparamCTable_S43:
                    return "S43";
                case MTEnum.SparamCTableEnum.SparamCTable_S44:
                    return "S44";
                default:
                    return "S11";
            }
        }
        /// <summary>
        /// S11, SparamCTableNone and any unmatched value all map to SparamSXP_S11, the same
        /// fallback GetSParameterString uses.
        /// </summary>
        public static MTEnum.SparamSXPEnum GetSXParameter(MTEnum.SparamCTableEnum param)
        {
            switch (param)
            {
                case MTEnum.SparamCTableEnum.SparamCTable_S12:
                    return MTEnum.SparamSXPEnum.SparamSXP_S12;
                case MTEnum.SparamCTableEnum.SparamCTable_S13:
                    return MTEnum.SparamSXPEnum.SparamSXP_S13;
                case MTEnum.SparamCTableEnum.SparamCTable_S14:
                    return MTEnum.SparamSXPEnum.SparamSXP_S14;
                case MTEnum.SparamCTableEnum.SparamCTable_S21:
                    return MTEnum.SparamSXPEnum.SparamSXP_S21;
                case MTEnum.SparamCTableEnum.SparamCTable_S22:
                    return MTEnum.SparamSXPEnum.SparamSXP_S22;
                case MTEnum.SparamCTableEnum.SparamCTable_S23:
                    return MTEnum.SparamSXPEnum.SparamSXP_S23;
                case MTEnum.SparamCTableEnum.SparamCTable_S24:
                    return MTEnum.SparamSXPEnum.SparamSXP_S24;
                case MTEnum.SparamCTableEnum.SparamCTable_S31:
                    return MTEnum.SparamSXPEnum.SparamSXP_S31;
                case MTEnum.SparamCTableEnum.SparamCTable_S32:
                    return MTEnum.SparamSXPEnum.SparamSXP_S32;
                case MTEnum.SparamCTableEnum.SparamCTable_S33:
                    return MTEnum.SparamSXPEnum.SparamSXP_S33;
                case MTEnum.SparamCTableEnum.SparamCTable_S34:
                    return MTEnum.SparamSXPEnum.SparamSXP_S34;
                case MTEnum.SparamCTableEnum.SparamCTable_S41:
                    return MTEnum.SparamSXPEnum.SparamSXP_S41;
                case MTEnum.SparamCTableEnum.SparamCTable_S42:
                    return MTEnum.SparamSXPEnum.SparamSXP_S42;
                case MTEnum.SparamCTableEnum.SparamCTable_S43:
                    return MTEnum.SparamSXPEnum.SparamSXP_S43;
                case MTEnum.SparamCTableEnum.SparamCTable_S44:
                    return MTEnum.SparamSXPEnum.SparamSXP_S44;
                case AC_MiddleTierPublic.MTEnum.SparamCTableEnum.SparamCTable_S11:
                default:
                    return MTEnum.SparamSXPEnum.SparamSXP_S11;
            }
        }

        /// <summary>
        /// The tests run in order and the first hit wins, so the order matters. Any name containing
        /// "tr" is Array, including "ch1.tr2" and even "str", which the Sparam test would otherwise
        /// catch. "snp1.s12" reaches the SnpSparam test, "s12" is Sparam, and both "mem5" and
        /// "cmem5" are Memory. "pi" and "sdev" fall through to Scalar. Comparisons are
        /// case-sensitive, and a null name throws at the first Equals.
        /// </summary>
        public static MTEnum.EquationOperandType GetOperandType(string name)
        {
            if (name.Equals("freq"))
            {
                return MTEnum.EquationOperandType.Freq;
            }
            else if (name.Equals("num_points"))
            {
                return MTEnum.EquationOperandType.NumPoints;
            }
            else if (name.Contains("tr"))
            {
                return MTEnum.EquationOperandType.Array;
            }
            else if (name.Contains("result"))
            {
                return MTEnum.EquationOperandType.Result;
            }
            else if (name.StartsWith("snp") && name.Contains(".s"))
            {
                return MTEnum.EquationOperandType.SnpSparam;
            }
            else if (name.StartsWith("s") && name.Length == 3)
            {
                return MTEnum.EquationOperandType.Sparam;
            }
            else if (name.Contains("mem"))
            {
                return MTEnum.EquationOperandType.Memory;
            }
            else
            {
                return MTEnum.EquationOperandType.Scalar;
            }
        }

        #region Pattern matching methods
        /// <summary>
        /// Only one prefix letter is allowed, so "crtr1" fails, and the range 1–16 rejects "tr0"
        /// and "tr17". For "tr16" the regex first tries the single digit "1", the end anchor fails,
        /// and it backtracks to the 1[0-6] alternative.
        /// </summary>
        public static bool IsTraceNamePattern(string item)
        {
            //Matches either tr or r or c pattern as first parameter. Second parameter must be a number between 1 to 16.
            Regex reg = new Regex(@"^(c|(r))?(tr)([1-9]|1[0-6])$");
            if (reg.IsMatch(item))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The memory range is 1–20, wider than the 1–16 used for traces and channels. "mem0",
        /// "mem21" and "rmem1" do not match.
        /// </summary>
        public static bool IsMemoryLocationPattern(string item)
        {
            //eg matches mem10 or cmem15 etc. First parameter is an optional 'c', Second parameter must be "mem"
            //and the third parameter must be between 1 to 20.
            Regex reg = new Regex(@"^(c)?(mem)([1-9]|1[0-9]|20)$");
            return reg.IsMatch(item);
        }
        /// <summary>
        /// Whole-string, case-sensitive match, so "Freq" or "pi " do not match.
        /// </summary>
        public static bool IsFreqOrPiOrPointsPattern(string item)
        {
            //matches pi, freq,num_points
            Regex reg = new Regex(@"^pi$|^freq$|^num_points$");
            if (reg.IsMatch(item))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Accepts exactly the names GetSParameter maps, so a match here never yields
        /// SparamCTableNone.
        /// </summary>
        public static bool IsSParameterPattern(string item)
        {
            //matches s11 to s44
            Regex reg = new Regex(@"^s[1-4][1-4]$");
            if (reg.IsMatch(item))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// After the plain-digits alternative, group 1 is an optional leading j. A point (group 2)
        /// must be followed by one to five digits, and an e (group 3) must be followed by an
        /// optional sign and digits. A trailing j is allowed only when there was no leading j. So
        /// "1.2e-3j" and ".5" match, while "1.234567" (six fractional digits), "1.", "1e" and
        /// "j1.2j" do not.
        /// </summary>
        public static bool IsScalarNumberPattern(string item)
        {
            //matches patterns like 0123,1.2e34,1.2,1.2e34j,1.2j,j1.2e10
            Regex reg = new Regex(@"^\d+$|^(j)?\d*(\.)?(?(2)\d{1,5})(e)?(?(3)(\+|-)?\d+)(?(1)|j?)$");
            if (reg.IsMatch(item))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Standalone pattern matching routine for pattern "0" , "00" , "0.0" , ".0"
        /// </summary>
        public static bool IsZeroPattern(string item)
        {
            //matches patterns like 0,0.0.,.0.00
            Regex reg = new Regex(@"^0$|^0\.0+$|^\.0+$|^0+$");
            // Only the listed forms match. The dotted form allows a single leading zero and needs
            // at least one zero after the point, so "00.0" and "0." do not match.
            if (reg.IsMatch(item))
            {
                return true;
            }
            return false;
        }
        public static bool IsArithmeticOperatorPattern(string item)
        {
            //matches pattern like + - *  / 
            Regex reg = new Regex(@"^\+$|^-$|^\*$|^\/$");
            // The whole string must be a single operator character, so "+-" or " +" fail.
            if (reg.IsMatch(item))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Stricter than the SnpSparam test in GetOperandType, which needs only an "snp" start and
        /// ".s" somewhere. This one limits the file index to 1–16 and the parameter to s11–s44, so
        /// "snp17.s11" fails here but is still classed SnpSparam there.
        /// </summary>
        public static bool IsSnpParameterPattern(string item)
        {
            //matches pattern like  snp1.s12 , snp10.s33 etc
            Regex reg = new Regex(@"^snp([1-9]|1[0-6])\.s[1-4][1-4]$");
            if (reg.IsMatch(item))
            {
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Goes through GetSParameter, so only lower-case names count. "S12" maps to None and
        /// returns false, as does any parameter that uses port 3 or 4.
        /// </summary>
        public static bool IsSParameterValidFor2PortSystem(string sparamName)
        {
            MTEnum.SparamCTableEnum param = EquationEditorHelperFunctions.GetSParameter(sparamName);
            if ((param == MTEnum.SparamCTableEnum.SparamCTable_S11) ||
                (param == MTEnum.SparamCTableEnum.SparamCTable_S12) ||
                (param == MTEnum.SparamCTableEnum.SparamCTable_S21) ||
                (param == MTEnum.SparamCTableEnum.SparamCTable_S22))
            {
                return true;
            }
            return false;
        }
        #region Channel number related routines
        /// <summary>
        /// Channel numbers run from 1 to 16 with no leading zero, so "ch01" and "ch17" fail.
        /// </summary>
        public static bool IsChannelNumPattern(string item)
        {
            Regex reg;
            //matches pattern like  ch1 , ch2 and so on
            reg = new Regex(@"^ch([1-9]|1[0-6])$");
            if (reg.IsMatch(item))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The grammar after "chN." is the same as IsTraceNamePattern, so after GetChannelNum
        /// strips the prefix the rest passes that check.
        /// </summary>
        public static bool IsChannelNumWithTracePattern(string item)
        {
            //matches pattern like ch1.tr1 , ch2.r5 , ch3.c10
            Regex reg = new Regex(@"^ch([1-9]|1[0-6])\.(c|(r))?(tr)([1-9]|1[0-6])$");
            if (reg.IsMatch(item))
            {
                return true;
            }
            return false;
        }
        public static bool IsChannelNumWithMemoryLocationPattern(string item)
        {
            //matches pattern like ch1.mem2 , ch5.cmem11
            Regex reg = new Regex(@"^ch([1-9]|1[0-6])\.(c)?(mem)([1-9]|1[0-9]|20)$"); // for memory we allow 'c' and mem prefix to be automatically parsed.
            if (reg.IsMatch(item))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The channel must be 1–16 and the parameter s11 to s44, written in lower case.
        /// </summary>
        public static bool IsChannelNumWithSParameterPattern(string item)
        {
            //matches pattern ch1.s11 - ch16.s44
            Regex reg = new Regex(@"^ch([1-9]|1[0-6])\.s[1-4][1-4]$");
            if (reg.IsMatch(item))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only "freq" is allowed after the channel; "ch2.num_points" does not match.
        /// </summary>
        public static bool IsChannelNumWithFreqPattern(string item)
        {
            //matches pattern like  ch2.freq
            Regex reg = new Regex(@"^ch([1-9]|1[0-6])\.freq$");
            if (reg.IsMatch(item))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads at most two channel digits and removes them together with one separator character,
        /// so item is expected to be in a "chN." form checked by the IsChannelNumWith… patterns.
        /// The code reads item[2] and item[3], so there must be a character after the digits. When
        /// the lookup yields ChannelNone, currentChannelNumber is returned; a token with no prefix
        /// is left unchanged.
        /// </summary>
        public static MTEnum.ChannelEnum GetChannelNum(ref string item, MTEnum.ChannelEnum currentChannelNumber)
        {
            string str = string.Empty;
            if (item.StartsWith("ch") && (char.IsDigit(item[2])))
            {
                // Worked example: for "ch12.tr3", str grows from "ch1" to "ch12" and five
                // characters are removed, leaving "tr3". For "ch1.tr3", item[3] is '.', so str
                // stays "ch1", four characters are removed, and "tr3" is left again.
                str = item.Substring(0, 3);
                if (char.IsDigit(item[3]))
                {
                    str = item.Substring(0, 4);
                }
                item = item.Remove(0, str.Length + 1);//to remove the prefix channel part so that remaining trace nmber patterns can be understood.
            }

            MTEnum.ChannelEnum channel = HelperClass.GetChannelNumber(str);
            if (channel == MTEnum.ChannelEnum.ChannelNone) //if no prefix for channelnumber was specified , take the currently selected one by default
            {
                channel = currentChannelNumber;
            }

            return channel;
        }
        /// <summary>
        /// An operand on the current channel always passes. Otherwise the current channel's invalid
        /// list is searched by value, and errMsg is written only on a hit. errMsg keeps whatever
        /// the caller passed in when no clash is found, so the caller must clear it first.
        /// </summary>
        public static void ValidateChannelNumber(AC_MiddleTierPublic.MTEnum.ChannelEnum operandChannelNum,
            ref string errMsg, MTEnum.ChannelEnum currentChannelNum)
        {
            if (operandChannelNum != currentChannelNum)
            {
                foreach (KeyValuePair<int, string> list in SystemControl.Instance.ChannelCollection[currentChannelNum].EquationEditorInvalidChannels)
                {
                    if (HelperClass.GetChannelNumber(list.Value) == operandChannelNum)
                    {
                        errMsg = operandChannelNum.ToString() + " cannot be used as ";
                        // The reason is picked from the setup rather than from why the entry was
                        // added. In a 100K setup every other channel is in the list, as
                        // UpdateEqEditorInvalidChannelsListBasedOnNumPoints shows.
                        if (SystemControl.Instance.Configuration.Is100KSetup)
                        {
                            errMsg += "only 1 channel is available in 100K mode.";
                        }
                        else
                        {
                            errMsg += "its number of points are different from Current Channel.";
                        }
                        // Stops at the first matching entry, so the message is built only once.
                        break;
                    }
                }
            }
        }
        #endregion
        #region Equation Editor Warning Message
        /// <summary>
        /// A trace whose equation is just its own name is skipped. Otherwise the equation is set to
        /// the trace name and then back to the original, and the read-back is compared with the
        /// trace name.
        /// </summary>
        public static void ValidateEqEditorTraceEquation(ITrace trace, ref bool displayWarning)
        {
            string originalEquation = trace.EquationEditorParser.Equation;
            string traceName = trace.TraceNum.ToString();

            if (!(originalEquation.Equals(traceName)))
            {
                trace.EquationEditorParser.Equation = traceName;
                trace.EquationEditorParser.Equation = originalEquation;

                // A read-back equal to the trace name means the original equation was not kept
                // after being reassigned. Only when intra-trace math is also on and uses Formatted
                // data is the warning flagged and the math switched off. The flag is only ever set
                // to true, so it gathers results across calls.
                if (((trace.EquationEditorParser.Equation.Equals(traceName)) &&
                    (trace.IntraTrace.IntraTraceIsOn)) &&
                    (trace.IntraTrace.CalculationToUse == MTEnum.TraceMathSourceCalculation.Formatted))
                {
                    displayWarning = true;
                    trace.IntraTrace.IntraTraceIsOn = false;
                }
            }
        }

        /// <summary>
        /// A false flag leaves any earlier warning text in place; this method never clears it.
        /// </summary>
        public static void UpdateEqEditorWarningMessage(bool displayWarning)
        {
            if (displayWarning)
            {
                SystemControl.Instance.EquationEditorWarning =
                    "Inter-trace Math Equations on some channels may have become invalid. " +
                    "Resetting to default equations.";
            }
        }

        /// <summary>
        /// Keeps the invalid-channel lists symmetric. For example, if channel 1 has 201 points and
        /// channel 2 has 401, a call for Channel1 adds Channel1 to channel 2's list and Channel2 to
        /// channel 1's list. Once the point counts match again, a call for either channel removes
        /// both entries.
        /// </summary>
        public static void UpdateEqEditorInvalidChannelsListBasedOnNumPoints(MTEnum.ChannelEnum channelNum)
        {
            IChannel currentchannel = SystemControl.Instance.ChannelCollection[channelNum];

            foreach (IChannel chan in SystemControl.Instance.ChannelCollection)
            {
                MTEnum.ChannelEnum invalidNum = chan.ChannelNumber;
                // The loop also visits channelNum itself. That case goes to the else branch and
                // only removes the channel from its own list.
                if ((invalidNum != channelNum) && (chan.TransmisionReflection.GetActiveSweepNumPoints() !=
                    currentchannel.TransmisionReflection.GetActiveSweepNumPoints()))
                {
                    // Entries are keyed by the channel's integer value, so the key is checked
                    // first; Dictionary.Add throws on a duplicate key.
                    if (!chan.EquationEditorInvalidChannels.ContainsKey((int)channelNum))
                    {
                        chan.EquationEditorInvalidChannels.Add((int)channelNum, channelNum.ToString());
                    }

                    if (!(currentchannel.EquationEditorInvalidChannels.ContainsKey((int)invalidNum)))
                    {
                        currentchannel.EquationEditorInvalidChannels.Add((int)invalidNum, invalidNum.ToString());
                    }
                }
                else
                {
                    // Removal goes by the name stored as the value, which is why the helper below
                    // searches by value instead of calling Remove with a key.
                    if (chan.EquationEditorInvalidChannels.Values.Contains(channelNum.ToString()))
                    {
                        RemoveElementFromDictionary(chan.EquationEditorInvalidChannels, channelNum.ToString());
                    }

                    if (currentchannel.EquationEditorInvalidChannels.Values.Contains(invalidNum.ToString()))
                    {
                        RemoveElementFromDictionary(currentchannel.EquationEditorInvalidChannels, invalidNum.ToString());
                    }
                    
                }
            }

            // Runs after the loop, so these entries survive this call even where point counts
            // match. They are added only to the channel being updated, not the other way round.
            if (SystemControl.Instance.Configuration.Is100KSetup)
            {
                for (int i = (int)MTEnum.ChannelEnum.Channel2; i <= (int)MTEnum.ChannelEnum.Channel16; i++)
                {
                    if (!(currentchannel.EquationEditorInvalidChannels.ContainsKey(i)))
                    {
                        currentchannel.EquationEditorInvalidChannels.Add(i, ((MTEnum.ChannelEnum)i).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Removes only the first entry whose value matches. The break right after Remove matters,
        /// because on a standard Dictionary the next MoveNext after a change throws
        /// InvalidOperationException.
        /// </summary>
        private static void RemoveElementFromDictionary(IDictionary<int, string> dic, string itemToRemove)
        {
            foreach (KeyValuePair<int, string> keys in dic)
            {
                if (keys.Value.Equals(itemToRemove))
                {
                    dic.Remove(keys.Key);
                    break;
                }
            }
        }

        /// <summary>
        /// Skips the check during initialization or preset, when actionClass is null, or when the
        /// changed sweep type is not the active channel's sweep type. The channel that gets checked
        /// is actionClass.ChannelNumber, not the active channel.
        /// </summary>
        public static void ValidateEqEditorEquationsForNumPointsChange(IIActionClass actionClass,
            MTEnum.SweepTypeEnum sweepType)
        {
            // actionClass will be null only in case of Channel add delete monitor
            if ((!SystemControl.Instance.InitializationPhase) && (!SystemControl.Instance.IsInPresetState)
                && ((actionClass != null) && (sweepType == SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection.SweepType)))
            {
                EquationEditorHelperFunctions.ValidateEqEditorEquationsForActiveSweepTypeNumPointsChange(actionClass.ChannelNumber);
            }
        }

        /// <summary>
        /// The invalid lists are always rebuilt first, even while a recall is in progress, so later
        /// ValidateChannelNumber calls see current data. Only the trace revalidation and the
        /// warning are skipped during recall.
        /// </summary>
        public static void ValidateEqEditorEquationsForActiveSweepTypeNumPointsChange(MTEnum.ChannelEnum channelNum)
        {
            bool displayWarning = false;

            EquationEditorHelperFunctions.UpdateEqEditorInvalidChannelsListBasedOnNumPoints(channelNum);
            if (!SystemControl.Instance.InRecallState)
            {
                foreach (IChannel ch in SystemControl.Instance.ChannelCollection)
                {
                    // Every channel's current application is cast to ApplicationBase to reach its
                    // traces, and traces 1 to 16 are all checked.
                    ITraceCollection currTraceCollection = ((ApplicationBase)ch.CurrentApplication).TraceCollection;
                    for (MTEnum.TraceEnum trNum = MTEnum.TraceEnum.traceEnumTrace1; trNum <= MTEnum.TraceEnum.traceEnumTrace16; trNum++)
                    {
                        // Equations containing "subset", in any case, are always revalidated.
                        // Other equations are revalidated only if their lower-cased text contains
                        // the name of a channel in this channel's invalid list. The loop breaks
                        // after the first hit, so a trace is revalidated at most once per pass.
                        if (currTraceCollection[trNum].EquationEditorParser.Equation.ToLowerInvariant().Contains("subset"))
                        {
                            EquationEditorHelperFunctions.ValidateEqEditorTraceEquation(currTraceCollection[trNum], ref displayWarning);
                        }
                        else
                        {
                            foreach (KeyValuePair<int, string> list in SystemControl.Instance.ChannelCollection[ch.ChannelNumber].EquationEditorInvalidChannels)
                            {
                                if (currTraceCollection[trNum].EquationEditorParser.Equation.ToLowerInvariant().Contains(list.Value.ToLowerInvariant()))
                                {
                                    EquationEditorHelperFunctions.ValidateEqEditorTraceEquation(currTraceCollection[trNum], ref displayWarning);
                                    break;
                                }
                            }
                        }
                    }
                }
                // Called once after all channels, so several reset traces still produce a single
                // warning.
                EquationEditorHelperFunctions.UpdateEqEditorWarningMessage(displayWarning);
            }
        }

        /// <summary>
        /// Forwards straight to the shared routine, without the initialization, preset and
        /// sweep-type filters that ValidateEqEditorEquationsForNumPointsChange applies.
        /// </summary>
        public static void ValidateEqEditorEquationsForSweepTypeChange(MTEnum.ChannelEnum channelNum)
        {
            EquationEditorHelperFunctions.ValidateEqEditorEquationsForActiveSweepTypeNumPointsChange(channelNum);
        }
        #endregion

        /// <summary>
        /// Fallback order: the action's own channel first, then the active channel, and Channel1
        /// when there is no channel collection yet.
        /// </summary>
        public static MTEnum.ChannelEnum GetCurrentChannelNum(IIActionClass actionClass)
        {
            if (actionClass != null)
            {
                return actionClass.ChannelNumber;
            }
            else if (SystemControl.Instance.ChannelCollection != null)
            {
                return SystemControl.Instance.ChannelCollection.ActiveChannelNumber;
            }
            else
            {
                return MTEnum.ChannelEnum.Channel1;
            }
        }

        /// <summary>
        /// Ordinal, case-sensitive, exact comparison: "Mean" or " mean" returns false, and null
        /// returns false instead of throwing.
        /// </summary>
        public static bool IsWholeSweepNeeded(string operation)
        {
            #region Input validation
            if (operation == null)
            {
                return false;
            }
            #endregion

            if ((string.CompareOrdinal(operation, "mean") == 0) ||
                (string.CompareOrdinal(operation, "median") == 0) ||
                (string.CompareOrdinal(operation, "min") == 0) ||
                (string.CompareOrdinal(operation, "max") == 0) ||
                (string.CompareOrdinal(operation, "sdev") == 0) ||
                (string.CompareOrdinal(operation, "rewrap") == 0))
            {
                return true;
            }
            return false;
        }

    }
}
