using System;
using System.Globalization;
using System.IO;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTierPublic.Utilities
{
    /// <summary>
    /// Helpers shared by the middle tier, calibration, PAL, the remote commands and the GUI: file
    /// path checks, port pair and LRX band conversions, line length representations and the
    /// masked display strings of frequency and time values.
    /// </summary>
    public static partial class HelperClass
    {
        #region Digitizer

        /// <summary>
        /// True when the digitizer runs point-in-pulse or pulse profiling and the pulses are
        /// synchronised from outside (external trigger or trigger marking); the pulse generators are
        /// then driven externally and only their polarity is written.
        /// </summary>
        public static bool IsPIPOrProfWithExternalSynch(MTEnum.PulseSyncType syncType, MTEnum.DigitizerProcessingMode mode)
        {
            bool pipOrProfiling = false;
            switch (mode)
            {
                case MTEnum.DigitizerProcessingMode.PIP:
                case MTEnum.DigitizerProcessingMode.PipByPip:
                case MTEnum.DigitizerProcessingMode.PointInPulse:
                case MTEnum.DigitizerProcessingMode.Profiling:
                case MTEnum.DigitizerProcessingMode.Profile:
                case MTEnum.DigitizerProcessingMode.PulseProfile:
                case MTEnum.DigitizerProcessingMode.CProfiling:
                    pipOrProfiling = true;
                    break;
            }
            bool external = false;
            switch (syncType)
            {
                case MTEnum.PulseSyncType.EXTERNAL:
                case MTEnum.PulseSyncType.EXT_TRIGGER:
                case MTEnum.PulseSyncType.EXT_FALLING:
                case MTEnum.PulseSyncType.EXT_RISING:
                case MTEnum.PulseSyncType.TrigMark:
                case MTEnum.PulseSyncType.Outside:
                case MTEnum.PulseSyncType.ExternalIFDigitizerTrigger:
                case MTEnum.PulseSyncType.ExternalModeControllerTrigger:
                    external = true;
                    break;
            }
            return pipOrProfiling && external;
        }

        #endregion

        #region Frequency range

        /// <summary>
        /// The highest frequency allowed, raised by extendBy (Hz) when the system frequency is
        /// extended.
        /// </summary>
        public static double UpdateCondorMaxFrequency(double maxFreq, bool extendSystemFrequency, double extendBy)
        {
            return extendSystemFrequency ? maxFreq + extendBy : maxFreq;
        }

        #endregion

        #region Files

        /// <summary>
        /// True when no file is named: null, empty or blanks only.
        /// </summary>
        public static bool CheckIfFilePathIsEmpty(string filePath)
        {
            return string.IsNullOrEmpty(filePath) || filePath.Trim().Length == 0;
        }

        /// <summary>
        /// True when the text is a well formed file path (a file name, no characters a path may not
        /// hold). Whether the file exists is not checked.
        /// </summary>
        public static bool IsFilePathValid(string filePath)
        {
            if (CheckIfFilePathIsEmpty(filePath))
                return false;
            if (filePath.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                return false;
            try
            {
                string fileName = Path.GetFileName(filePath);
                if (string.IsNullOrEmpty(fileName) || fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                    return false;
                Path.GetFullPath(filePath);
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (NotSupportedException)
            {
                return false;
            }
            catch (PathTooLongException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes the file if it exists.
        /// </summary>
        public static void DeleteFile(string fileNameFullPath)
        {
            if (File.Exists(fileNameFullPath))
            {
                File.Delete(fileNameFullPath);
            }
        }

        #endregion

        #region Ports

        /// <summary>
        /// The two ports of a transmission path. For unlisted paths pX and pY keep what the caller
        /// passed in.
        /// </summary>
        public static void GetPortEnumPairFromTransmissionPort(ref MTEnum.PortNumberEnum pX, ref MTEnum.PortNumberEnum pY, MTEnum.TransmissionPort p)
        {
            switch (p)
            {
                case MTEnum.TransmissionPort.Port12:
                    pX = MTEnum.PortNumberEnum.Port1;
                    pY = MTEnum.PortNumberEnum.Port2;
                    break;
                case MTEnum.TransmissionPort.Port13:
                    pX = MTEnum.PortNumberEnum.Port1;
                    pY = MTEnum.PortNumberEnum.Port3;
                    break;
                case MTEnum.TransmissionPort.Port14:
                    pX = MTEnum.PortNumberEnum.Port1;
                    pY = MTEnum.PortNumberEnum.Port4;
                    break;
                case MTEnum.TransmissionPort.Port23:
                    pX = MTEnum.PortNumberEnum.Port2;
                    pY = MTEnum.PortNumberEnum.Port3;
                    break;
                case MTEnum.TransmissionPort.Port24:
                    pX = MTEnum.PortNumberEnum.Port2;
                    pY = MTEnum.PortNumberEnum.Port4;
                    break;
                case MTEnum.TransmissionPort.Port34:
                    pX = MTEnum.PortNumberEnum.Port3;
                    pY = MTEnum.PortNumberEnum.Port4;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The two single-ended ports that make up a mixed-mode (balanced) port pair, in the order
        /// the pair names them. For unlisted pairs port1 and port2 keep what the caller passed in.
        /// </summary>
        public static void GetIndividualPortPair(ref MTEnum.PortNumberEnum port1, ref MTEnum.PortNumberEnum port2, MTEnum.MixedModePortPairEnum pair)
        {
            switch (pair)
            {
                case MTEnum.MixedModePortPairEnum.OneTwo: port1 = MTEnum.PortNumberEnum.Port1; port2 = MTEnum.PortNumberEnum.Port2; break;
                case MTEnum.MixedModePortPairEnum.TwoOne: port1 = MTEnum.PortNumberEnum.Port2; port2 = MTEnum.PortNumberEnum.Port1; break;
                case MTEnum.MixedModePortPairEnum.OneThree: port1 = MTEnum.PortNumberEnum.Port1; port2 = MTEnum.PortNumberEnum.Port3; break;
                case MTEnum.MixedModePortPairEnum.ThreeOne: port1 = MTEnum.PortNumberEnum.Port3; port2 = MTEnum.PortNumberEnum.Port1; break;
                case MTEnum.MixedModePortPairEnum.TwoThree: port1 = MTEnum.PortNumberEnum.Port2; port2 = MTEnum.PortNumberEnum.Port3; break;
                case MTEnum.MixedModePortPairEnum.ThreeTwo: port1 = MTEnum.PortNumberEnum.Port3; port2 = MTEnum.PortNumberEnum.Port2; break;
                case MTEnum.MixedModePortPairEnum.OneFour: port1 = MTEnum.PortNumberEnum.Port1; port2 = MTEnum.PortNumberEnum.Port4; break;
                case MTEnum.MixedModePortPairEnum.FourOne: port1 = MTEnum.PortNumberEnum.Port4; port2 = MTEnum.PortNumberEnum.Port1; break;
                case MTEnum.MixedModePortPairEnum.TwoFour: port1 = MTEnum.PortNumberEnum.Port2; port2 = MTEnum.PortNumberEnum.Port4; break;
                case MTEnum.MixedModePortPairEnum.FourTwo: port1 = MTEnum.PortNumberEnum.Port4; port2 = MTEnum.PortNumberEnum.Port2; break;
                case MTEnum.MixedModePortPairEnum.ThreeFour: port1 = MTEnum.PortNumberEnum.Port3; port2 = MTEnum.PortNumberEnum.Port4; break;
                case MTEnum.MixedModePortPairEnum.FourThree: port1 = MTEnum.PortNumberEnum.Port4; port2 = MTEnum.PortNumberEnum.Port3; break;
                default: break;
            }
        }

        /// <summary>
        /// The port of a single-ended port selection. For NotUsed and unlisted values port keeps what
        /// the caller passed in.
        /// </summary>
        public static void GetSingletonPortPair(ref MTEnum.PortNumberEnum port, MTEnum.MixedModeSingleEndedPortEnum singleEndedPort)
        {
            switch (singleEndedPort)
            {
                case MTEnum.MixedModeSingleEndedPortEnum.Port1: port = MTEnum.PortNumberEnum.Port1; break;
                case MTEnum.MixedModeSingleEndedPortEnum.Port2: port = MTEnum.PortNumberEnum.Port2; break;
                case MTEnum.MixedModeSingleEndedPortEnum.Port3: port = MTEnum.PortNumberEnum.Port3; break;
                case MTEnum.MixedModeSingleEndedPortEnum.Port4: port = MTEnum.PortNumberEnum.Port4; break;
                default: break;
            }
        }

        /// <summary>
        /// The mixed-mode (balanced) pair made of two single-ended ports, in that order; the inverse
        /// of GetIndividualPortPair. NotUse when the ports are the same or not ports 1 to 4.
        /// </summary>
        public static MTEnum.MixedModePortPairEnum GetMixedPortPair(MTEnum.PortNumberEnum port1, MTEnum.PortNumberEnum port2)
        {
            foreach (MTEnum.MixedModePortPairEnum pair in MixedModePairs)
            {
                MTEnum.PortNumberEnum p1 = MTEnum.PortNumberEnum.None, p2 = MTEnum.PortNumberEnum.None;
                GetIndividualPortPair(ref p1, ref p2, pair);
                if (p1 == port1 && p2 == port2)
                    return pair;
            }
            return MTEnum.MixedModePortPairEnum.NotUse;
        }

        private static readonly MTEnum.MixedModePortPairEnum[] MixedModePairs =
        {
            MTEnum.MixedModePortPairEnum.OneTwo, MTEnum.MixedModePortPairEnum.TwoOne, MTEnum.MixedModePortPairEnum.OneThree,
            MTEnum.MixedModePortPairEnum.ThreeOne, MTEnum.MixedModePortPairEnum.TwoThree, MTEnum.MixedModePortPairEnum.ThreeTwo,
            MTEnum.MixedModePortPairEnum.OneFour, MTEnum.MixedModePortPairEnum.FourOne, MTEnum.MixedModePortPairEnum.TwoFour,
            MTEnum.MixedModePortPairEnum.FourTwo, MTEnum.MixedModePortPairEnum.ThreeFour, MTEnum.MixedModePortPairEnum.FourThree,
        };

        /// <summary>
        /// The single-ended port selection of a port; the inverse of GetSingletonPortPair. NotUsed
        /// for anything but ports 1 to 4.
        /// </summary>
        public static MTEnum.MixedModeSingleEndedPortEnum GetSingleEndedPort(MTEnum.PortNumberEnum port)
        {
            switch (port)
            {
                case MTEnum.PortNumberEnum.Port1: return MTEnum.MixedModeSingleEndedPortEnum.Port1;
                case MTEnum.PortNumberEnum.Port2: return MTEnum.MixedModeSingleEndedPortEnum.Port2;
                case MTEnum.PortNumberEnum.Port3: return MTEnum.MixedModeSingleEndedPortEnum.Port3;
                case MTEnum.PortNumberEnum.Port4: return MTEnum.MixedModeSingleEndedPortEnum.Port4;
                default: return MTEnum.MixedModeSingleEndedPortEnum.NotUsed;
            }
        }

        /// <summary>
        /// The legacy (zero-based) port number of a single cal port bit: Port1 gives 0, Port4 gives
        /// 3. With several bits set, the lowest port counts; with none, -1.
        /// </summary>
        public static int ConvertCalPortToLegacyCalPort(MTEnum.CalPortBit port)
        {
            ushort bits = (ushort)port;
            for (int i = 0; i < 16; i++)
            {
                if ((bits & (1 << i)) != 0)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The cal port bit of a legacy (zero-based) port number; the inverse of
        /// ConvertCalPortToLegacyCalPort.
        /// </summary>
        public static MTEnum.CalPortBit ConvertLegacyCalPortToCalPort(int legacyPort)
        {
            if (legacyPort < 0 || legacyPort > 15)
                throw new ArgumentOutOfRangeException("legacyPort");
            return (MTEnum.CalPortBit)(1 << legacyPort);
        }

        /// <summary>
        /// The channel an equation editor prefix names ("ch1" .. "ch16", any case); ChannelNone for
        /// an empty or unknown prefix.
        /// </summary>
        public static MTEnum.ChannelEnum GetChannelNumber(string prefix)
        {
            int n;
            if (prefix != null && prefix.Length > 2 && prefix.StartsWith("ch", StringComparison.OrdinalIgnoreCase)
                && int.TryParse(prefix.Substring(2), NumberStyles.None, CultureInfo.InvariantCulture, out n) && n >= 1 && n <= 16)
                return (MTEnum.ChannelEnum)(n - 1);
            return MTEnum.ChannelEnum.ChannelNone;
        }

        /// <summary>
        /// The raw S-parameter table entry of a response (S21 gives S21R). Throws for a response
        /// that has no raw table entry.
        /// </summary>
        public static MTEnum.SparamTableEnum ConvertResponseEnumToSparamTableEnumR(MTEnum.ResponseEnum response)
        {
            MTEnum.SparamTableEnum key;
            if (TryConvertByName(response, "R", out key))
                return key;
            throw new ArgumentException("No raw S-parameter for response " + response);
        }

        /// <summary>
        /// The MFGC sweep-buffer key of an S-parameter table key: the S-parameter it names, whichever
        /// of the raw, corrected or post-processed blocks holds it (S21R, S21C and S21P give S21);
        /// its switched-terms entry when switched terms are present (the four-port test set).
        /// Throws for a key that names no S-parameter.
        /// </summary>
        public static MTEnum.SparamSXPWithSwitchedTermsEnum ConvertSParamTableToSparamSXPWithSwitchedTerms(MTEnum.SparamTableEnum key, bool switchedTermPresent)
        {
            long number = Convert.ToInt64(key, CultureInfo.InvariantCulture);
            foreach (string name in Enum.GetNames(typeof(MTEnum.SparamTableEnum)))
            {
                if (Convert.ToInt64(Enum.Parse(typeof(MTEnum.SparamTableEnum), name), CultureInfo.InvariantCulture) != number
                    || name.Length < 3 || name.Length > 4 || name[0] != 'S' || (name.Length == 4 && "RCP".IndexOf(name[3]) < 0))
                    continue;
                string sparam = name.Substring(0, 3) + (switchedTermPresent ? "_SwitchedTerms" : "");
                if (Enum.IsDefined(typeof(MTEnum.SparamSXPWithSwitchedTermsEnum), sparam))
                    return (MTEnum.SparamSXPWithSwitchedTermsEnum)Enum.Parse(typeof(MTEnum.SparamSXPWithSwitchedTermsEnum), sparam);
            }
            throw new ArgumentException("No S-parameter for table key " + key);
        }

        /// <summary>
        /// The port pair a remote command's pair number names: 1 is ports 1-2, 2 is ports 3-4; NA
        /// for pair numbers whose ports the impedance transformation has no pair for.
        /// </summary>
        public static MTEnum.ImpedancePortPair ConvertLegacyCalPortToImpedancePortPair(int port)
        {
            switch (port)
            {
                case 1: return MTEnum.ImpedancePortPair.PAIR_1_2;
                case 2: return MTEnum.ImpedancePortPair.PAIR_3_4;
                default: return MTEnum.ImpedancePortPair.NA;
            }
        }

        #endregion

        #region Cal kit connectors

        /// <summary>
        /// The coaxial kit of a connector: the coaxial connector id of the same name (the user
        /// defined and factory kits are named alike in both lists).
        /// </summary>
        public static CalKitConst.SSSTCoaxialConnectorId GetAppropriateConnectorId(this CalKitConst.SSSTConnectorId id)
        {
            return ConvertByName<CalKitConst.SSSTConnectorId, CalKitConst.SSSTCoaxialConnectorId>(id);
        }

        public static CalKitConst.SSLTCoaxialConnectorId GetAppropriateConnectorId(this CalKitConst.SSLTConnectorId id)
        {
            return ConvertByName<CalKitConst.SSLTConnectorId, CalKitConst.SSLTCoaxialConnectorId>(id);
        }

        public static CalKitConst.SOLXCoaxialConnectorId GetAppropriateConnectorId(this CalKitConst.SOLXConnectorId id)
        {
            return ConvertByName<CalKitConst.SOLXConnectorId, CalKitConst.SOLXCoaxialConnectorId>(id);
        }

        public static CalKitConst.BroadbandCalCoaxialConnectorId GetAppropriateConnectorId(this CalKitConst.BroadbandCalConnectorId id)
        {
            return ConvertByName<CalKitConst.BroadbandCalConnectorId, CalKitConst.BroadbandCalCoaxialConnectorId>(id);
        }

        /// <summary>
        /// The member of TTo named as value is (any of value's names); else TTo with value's number.
        /// </summary>
        private static TTo ConvertByName<TFrom, TTo>(TFrom value) where TFrom : struct where TTo : struct
        {
            TTo result;
            if (TryConvertByName(value, "", out result))
                return result;
            return (TTo)Enum.ToObject(typeof(TTo), Convert.ToInt64(value, CultureInfo.InvariantCulture));
        }

        private static bool TryConvertByName<TFrom, TTo>(TFrom value, string suffix, out TTo result) where TTo : struct
        {
            long number = Convert.ToInt64(value, CultureInfo.InvariantCulture);
            foreach (string name in Enum.GetNames(typeof(TFrom)))
            {
                if (Convert.ToInt64(Enum.Parse(typeof(TFrom), name), CultureInfo.InvariantCulture) == number
                    && Enum.IsDefined(typeof(TTo), name + suffix))
                {
                    result = (TTo)Enum.Parse(typeof(TTo), name + suffix);
                    return true;
                }
            }
            result = default(TTo);
            return false;
        }

        #endregion

        #region LRX bands and lines

        /// <summary>
        /// The 1-based number of an LRX band (its spellings Band1, BAND_NUM_1, B1 ... count alike);
        /// BAND0 is the first band of the zero-based spelling.
        /// </summary>
        public static int ConvertBandNumToIntVal(MTEnum.BandNum band)
        {
            switch (band)
            {
                case MTEnum.BandNum.BandNum1:
                case MTEnum.BandNum.Band1:
                case MTEnum.BandNum.myBandNum1:
                case MTEnum.BandNum.one:
                case MTEnum.BandNum.B1:
                case MTEnum.BandNum.BAND0:
                    return 1;
                case MTEnum.BandNum.BandNum2:
                case MTEnum.BandNum.Band2:
                case MTEnum.BandNum.B2:
                    return 2;
                case MTEnum.BandNum.BAND3:
                case MTEnum.BandNum.B3:
                case MTEnum.BandNum.BAND_NUM_3:
                    return 3;
                case MTEnum.BandNum.BAND4:
                case MTEnum.BandNum.B4:
                case MTEnum.BandNum.BAND_NUM_4:
                    return 4;
                case MTEnum.BandNum.Band_5:
                case MTEnum.BandNum.B5:
                case MTEnum.BandNum.BAND_NUM_5:
                    return 5;
                default:
                    throw new ArgumentException("Invalid LRX band: " + band);
            }
        }

        /// <summary>
        /// Each LRX band is measured with two devices: band n uses devices 2n-1 and 2n. This is the
        /// first of them; the second is the next LRXDevicesNum.
        /// </summary>
        public static MTEnum.LRXDevicesNum GetFirstDeviceBasedOnBandNum(MTEnum.BandNum band)
        {
            return (MTEnum.LRXDevicesNum)(2 * ConvertBandNumToIntVal(band) - 2);
        }

        /// <summary>
        /// The breakpoint at the lower edge of a band: band 2 starts at the first breakpoint (between
        /// bands 1 and 2), band 5 at the fourth.
        /// </summary>
        public static MTEnum.LRXBreakPointBand GetLRXBandBreakpointKey(MTEnum.BandNum band)
        {
            int n = ConvertBandNumToIntVal(band);
            if (n < 2)
                throw new ArgumentException("The first LRX band has no lower breakpoint");
            return (MTEnum.LRXBreakPointBand)(n - 2);
        }

        private static bool IsDelayRepresentation(MTEnum.LRXLineRepresentation rep)
        {
            return rep == MTEnum.LRXLineRepresentation.Delay || rep == MTEnum.LRXLineRepresentation.Equivalent_Delay
                || rep == MTEnum.LRXLineRepresentation.RelativeDelay;
        }

        private static bool IsEffectiveRepresentation(MTEnum.LRXLineRepresentation rep)
        {
            return rep == MTEnum.LRXLineRepresentation.EFFECTIVE_LENGTH || rep == MTEnum.LRXLineRepresentation.Effective
                || rep == MTEnum.LRXLineRepresentation.effLength || rep == MTEnum.LRXLineRepresentation.LineLength;
        }

        /// <summary>
        /// A line's stored length is its effective (electrical) length in metres. Shown as a delay
        /// it is that length over c (seconds); as a physical length it is divided by the square root
        /// of the dielectric (metres); as an effective length it is shown as it is.
        /// </summary>
        public static double GetLRXLineValue(double length, MTEnum.LRXLineRepresentation rep, double dielectric)
        {
            if (IsDelayRepresentation(rep))
                return UnitConversion.ConvertDistanceToTimeMKS(length, 1.0);
            if (IsEffectiveRepresentation(rep))
                return length;
            return length / Math.Sqrt(dielectric);
        }

        /// <summary>
        /// Stores a value entered in the given representation as the line's effective length; the
        /// inverse of GetLRXLineValue.
        /// </summary>
        public static void SetLRXLineValue(ref double length, double value, MTEnum.LRXLineRepresentation rep, double dielectric)
        {
            if (IsDelayRepresentation(rep))
                length = UnitConversion.ConvertTimeToDistanceMKS(value, 1.0);
            else if (IsEffectiveRepresentation(rep))
                length = value;
            else
                length = value * Math.Sqrt(dielectric);
        }

        /// <summary>
        /// True when two match (load) definitions differ in any model value or in their S1P data use.
        /// </summary>
        public static bool CheckIfMatchInfoChanged(ILoadModel source, ILoadModel destination)
        {
            if (ReferenceEquals(source, destination))
                return false;
            if (source == null || destination == null)
                return true;
            return source.LineImped != destination.LineImped
                || source.Resistance != destination.Resistance
                || source.Capacitance != destination.Capacitance
                || source.Capacitance1 != destination.Capacitance1
                || source.Capacitance2 != destination.Capacitance2
                || source.Capacitance3 != destination.Capacitance3
                || source.Inductance0 != destination.Inductance0
                || source.Inductance1 != destination.Inductance1
                || source.Inductance2 != destination.Inductance2
                || source.Inductance3 != destination.Inductance3
                || source.Length != destination.Length
                || source.Length1 != destination.Length1
                || source.Length2 != destination.Length2
                || source.Length3 != destination.Length3
                || source.UseS1PData != destination.UseS1PData
                || source.IsLoadS1P != destination.IsLoadS1P
                || !string.Equals(source.S1PFilePath, destination.S1PFilePath);
        }

        #endregion

        #region Marker search domains

        /// <summary>
        /// The banded marker search domain of a marker type (the x axis its positions are in) and
        /// the unit of that axis.
        /// </summary>
        public static MTEnum.BandedSearchRangeDomainEnum ConvertMarkerTypeToBandedSearchDomain(MTEnum.MarkerTypeEnum markerType,
            out Terminator.TerminatorType terminator)
        {
            switch (markerType)
            {
                case MTEnum.MarkerTypeEnum.Frequency:
                case MTEnum.MarkerTypeEnum.CWFreq:
                case MTEnum.MarkerTypeEnum.ScalarCWFrequency:
                    terminator = Terminator.TerminatorType.FreqUnit;
                    return MTEnum.BandedSearchRangeDomainEnum.FREQ;
                case MTEnum.MarkerTypeEnum.SegmentedFrequency:
                    terminator = Terminator.TerminatorType.FreqUnit;
                    return MTEnum.BandedSearchRangeDomainEnum.SEGMENTED;
                case MTEnum.MarkerTypeEnum.Power:
                case MTEnum.MarkerTypeEnum.SinglePower:
                case MTEnum.MarkerTypeEnum.MagVsPower:
                case MTEnum.MarkerTypeEnum.Cwpow:
                    terminator = Terminator.TerminatorType.AbsolutePowerUnit;
                    return MTEnum.BandedSearchRangeDomainEnum.POWER;
                case MTEnum.MarkerTypeEnum.Time:
                case MTEnum.MarkerTypeEnum.MagVsTime:
                case MTEnum.MarkerTypeEnum.PhaseVsTime:
                case MTEnum.MarkerTypeEnum.mtPhaseTime:
                    terminator = Terminator.TerminatorType.TimeUnit;
                    return MTEnum.BandedSearchRangeDomainEnum.TIME;
                case MTEnum.MarkerTypeEnum.Distance:
                    terminator = Terminator.TerminatorType.DistanceUnit;
                    return MTEnum.BandedSearchRangeDomainEnum.DIST;
                case MTEnum.MarkerTypeEnum.Index:
                case MTEnum.MarkerTypeEnum.IndexBase:
                case MTEnum.MarkerTypeEnum.IndexBased:
                case MTEnum.MarkerTypeEnum.CwMode:
                case MTEnum.MarkerTypeEnum.Cw:
                    terminator = Terminator.TerminatorType.None;
                    return MTEnum.BandedSearchRangeDomainEnum.POINT;
                default:
                    terminator = Terminator.TerminatorType.UnitLessUnit;
                    return MTEnum.BandedSearchRangeDomainEnum.UnitLess;
            }
        }

        /// <summary>
        /// The marker type whose positions lie in a banded search domain; the inverse of
        /// ConvertMarkerTypeToBandedSearchDomain for its main marker types.
        /// </summary>
        public static MTEnum.MarkerTypeEnum ConvertBandedSearchDomainToMarkerType(MTEnum.BandedSearchRangeDomainEnum domain)
        {
            switch (domain)
            {
                case MTEnum.BandedSearchRangeDomainEnum.POWER: return MTEnum.MarkerTypeEnum.Power;
                case MTEnum.BandedSearchRangeDomainEnum.TIME: return MTEnum.MarkerTypeEnum.Time;
                case MTEnum.BandedSearchRangeDomainEnum.DIST: return MTEnum.MarkerTypeEnum.Distance;
                case MTEnum.BandedSearchRangeDomainEnum.POINT: return MTEnum.MarkerTypeEnum.Index;
                case MTEnum.BandedSearchRangeDomainEnum.SEGMENTED: return MTEnum.MarkerTypeEnum.SegmentedFrequency;
                default: return MTEnum.MarkerTypeEnum.Frequency;
            }
        }

        #endregion

        #region Display strings

        /// <summary>
        /// A frequency scaled to its unit prefix (returned through prefix), with the prefix's number
        /// of decimals and no trailing zeros. With frequency blanking on, or frequency labels off,
        /// the digits are masked; the prefix still reflects the real value.
        /// </summary>
        public static string GetFreqString(double val, Terminator.TerminatorType tmType, out Terminator.TerminatorPrefix prefix,
            bool isDisplayFreq, bool isFrequencyBlanking)
        {
            double converted = UnitConversion.ConvertToCurrentUnit(val, tmType, out prefix);
            if (isFrequencyBlanking || !isDisplayFreq)
                return "XXXXXX";
            string freqStr = converted.ToString(CultureInfo.InvariantCulture);
            if (freqStr.Contains("."))
            {
                NumberFormatInfo nfi = new NumberFormatInfo();
                nfi.NumberDecimalDigits = UnitConversion.GetCorrectFreqDecimals(prefix);
                nfi.NumberGroupSeparator = "";
                freqStr = converted.ToString("N", nfi);
                if (freqStr.Contains("."))
                    freqStr = freqStr.TrimEnd('0').TrimEnd('.');
            }
            return freqStr;
        }

        /// <summary>
        /// A time (or distance) value with its prefixed unit and no trailing zeros. Frequency
        /// blanking does not mask times.
        /// </summary>
        public static string GetTimeRangeString(double val, Terminator.TerminatorType tmType, bool isDisplayFreq, bool isFrequencyBlanking)
        {
            return UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(val, tmType);
        }

        /// <summary>
        /// A DAC setting as its plain count.
        /// </summary>
        public static string GetDacRangeString(uint val, bool isDisplayFreq, bool isFrequencyBlanking)
        {
            return val.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        /// <summary>
        /// The text of the warning the IMD view raises when a setup change undid some of its
        /// settings.
        /// </summary>
        public static string GetIMDSetupConflictWarningMessage(MTEnum.IMDDisplayWarningMessageType warningType)
        {
            switch (warningType)
            {
                case MTEnum.IMDDisplayWarningMessageType.TriggerTypeSwitched:
                    return "The trigger type was switched to one the IMD setup supports.";
                case MTEnum.IMDDisplayWarningMessageType.NonModularLostPowerLevelingSettings:
                    return "The setup is no longer modular: its power leveling settings were lost.";
                case MTEnum.IMDDisplayWarningMessageType.NonModularOrDifferentExtModuleLostPowerLevelingSettings:
                    return "The setup is no longer modular or uses another external module: its power leveling settings were lost.";
                case MTEnum.IMDDisplayWarningMessageType.NonModularOrDifferentExtModuleLostPowerLevelingSettingsAndReferencedLocation:
                    return "The setup is no longer modular or uses another external module: its power leveling settings and referenced location were lost.";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Stores the swap mode of the mTRL/LRX ports chosen in the cal setup.
        /// </summary>
        public static void SetSwapPortConfig(MTEnum.LRXmTRLSwapCalPorts swapCal, ref MTEnum.LRXmTRLSwapCalPorts swapPortConfig)
        {
            swapPortConfig = swapCal;
        }

        /// <summary>
        /// The label of a test port, "Port 1" to "Port 4"; empty for any other value.
        /// </summary>
        public static string GetAppropriatePortString(MTEnum.PortNumberEnum port)
        {
            switch (port)
            {
                case MTEnum.PortNumberEnum.Port1: return "Port 1";
                case MTEnum.PortNumberEnum.Port2: return "Port 2";
                case MTEnum.PortNumberEnum.Port3: return "Port 3";
                case MTEnum.PortNumberEnum.Port4: return "Port 4";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The label of a thru path, "Port 1-2" to "Port 3-4"; empty for any other value.
        /// </summary>
        public static string GetAppropriateThruInfoString(MTEnum.TransmissionPort path)
        {
            switch (path)
            {
                case MTEnum.TransmissionPort.Port12: return "Port 1-2";
                case MTEnum.TransmissionPort.Port13: return "Port 1-3";
                case MTEnum.TransmissionPort.Port14: return "Port 1-4";
                case MTEnum.TransmissionPort.Port23: return "Port 2-3";
                case MTEnum.TransmissionPort.Port24: return "Port 2-4";
                case MTEnum.TransmissionPort.Port34: return "Port 3-4";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The band (as its row in the band table, from 0) that an LRX device belongs to, band n
        /// using devices 2n and 2n+1 as GetFirstDeviceBasedOnBandNum counts them; deviceType is
        /// set to the device's place in its band (DevX for the first, DevY for the second).
        /// </summary>
        public static MTEnum.BandNum GetBandandDevbyDeviceNum(MTEnum.LRXDevicesNum deviceNum, ref MTEnum.LRXBandDeviceType deviceType)
        {
            deviceType = ((int)deviceNum % 2 == 0) ? MTEnum.LRXBandDeviceType.DevX : MTEnum.LRXBandDeviceType.DevY;
            return (MTEnum.BandNum)((int)deviceNum / 2);
        }

        /// <summary>
        /// The source that drives an IMD tone: external source 1 to 4 (SCA to SCD), the second
        /// internal source, the modular BB source, or else the first internal source.
        /// </summary>
        public static MTEnum.IMDSource GetIMDSourceOfTone(MTEnum.IMDToneSource toneSrc)
        {
            switch (toneSrc)
            {
                case MTEnum.IMDToneSource.ExtSource1:
                case MTEnum.IMDToneSource.ExtSrc1:
                case MTEnum.IMDToneSource.ExtSrc1Port1:
                case MTEnum.IMDToneSource.ExtSrc1Port2:
                    return MTEnum.IMDSource.SCA;
                case MTEnum.IMDToneSource.ExtSource2:
                case MTEnum.IMDToneSource.ExtSrc2:
                case MTEnum.IMDToneSource.ExtSrc2Port1:
                case MTEnum.IMDToneSource.ExtSrc2Port2:
                    return MTEnum.IMDSource.SCB;
                case MTEnum.IMDToneSource.ExtSource3:
                case MTEnum.IMDToneSource.ExtSrc3:
                case MTEnum.IMDToneSource.ExtSrc3Port1:
                case MTEnum.IMDToneSource.ExtSrc3Port2:
                    return MTEnum.IMDSource.SCC;
                case MTEnum.IMDToneSource.ExtSource4:
                case MTEnum.IMDToneSource.ExtSrc4:
                case MTEnum.IMDToneSource.ExtSrc4Port1:
                case MTEnum.IMDToneSource.ExtSrc4Port2:
                    return MTEnum.IMDSource.SCD;
                case MTEnum.IMDToneSource.IntSrc2SingleF:
                case MTEnum.IMDToneSource.Src2:
                case MTEnum.IMDToneSource.Src2Port2:
                case MTEnum.IMDToneSource.Src2Port3:
                case MTEnum.IMDToneSource.Src2Port4:
                case MTEnum.IMDToneSource.DualAMIntSrc2LeftF:
                case MTEnum.IMDToneSource.DualAMIntSrc2RightF:
                    return MTEnum.IMDSource.INTSRCB;
                case MTEnum.IMDToneSource.Source1_ModBB1:
                case MTEnum.IMDToneSource.Source1_ModBB2:
                case MTEnum.IMDToneSource.Source1_ModBB3:
                case MTEnum.IMDToneSource.Source1_ModBB4:
                    return MTEnum.IMDSource.MODBB;
                default:
                    return MTEnum.IMDSource.INTSRCA;
            }
        }

        /// <summary>
        /// Smallest step of a banded marker search range in its domain: the frequency step in
        /// frequency domains, one point in the point domain, the unitless step otherwise.
        /// </summary>
        public static double GetAppropriateMinStepSize(MTEnum.BandedSearchRangeDomainEnum domain)
        {
            switch (domain)
            {
                case MTEnum.BandedSearchRangeDomainEnum.FREQ:
                case MTEnum.BandedSearchRangeDomainEnum.SEGMENTED:
                case MTEnum.BandedSearchRangeDomainEnum.X_AXIS_FREQ:
                    return MTConstants.MinStepSize;
                case MTEnum.BandedSearchRangeDomainEnum.POINT:
                    return 1;
                default:
                    return MTConstants.MinUnitLessValueStepSize;
            }
        }

        /// <summary>
        /// The name of an IMD response's type, preceded by its reference plane when it has one
        /// (the response order is appended by the caller).
        /// </summary>
        public static string GetIMTypeString(MTEnum.IMDResponseIMTypeEnum type, MTEnum.IMDResponseRefPlaneEnum? refPlane)
        {
            if (!refPlane.HasValue)
            {
                return type.ToString();
            }
            string plane;
            switch (refPlane.Value)
            {
                case MTEnum.IMDResponseRefPlaneEnum.Input: plane = "In"; break;
                case MTEnum.IMDResponseRefPlaneEnum.OUTPUT: plane = "Out"; break;
                case MTEnum.IMDResponseRefPlaneEnum.PortOne: plane = "Port1"; break;
                default: plane = refPlane.Value.ToString(); break;
            }
            return plane + type.ToString();
        }

        /// <summary>
        /// The IMD sweep mode and sweep type pairs that belong together, with their combined value
        /// (the pairs that IMDHelperFunctions.GetIMDSweepModeAndSweepType unpacks).
        /// </summary>
        private static readonly object[][] imdSweepModeTypePairs = new object[][]
        {
            new object[] { MTEnum.IMDSweepModeWithSweepTypeEnum.ControlledPowerSweep, MTEnum.IMDSweepModeEnum.FrequencySweep, MTEnum.SweepTypeEnum.ControlledPower },
            new object[] { MTEnum.IMDSweepModeWithSweepTypeEnum.LinearCwFrequencySweep, MTEnum.IMDSweepModeEnum.FrequencySweep, MTEnum.SweepTypeEnum.LinearCwFrequency },
            new object[] { MTEnum.IMDSweepModeWithSweepTypeEnum.LinearControlledPowerSweep, MTEnum.IMDSweepModeEnum.PowerSweep, MTEnum.SweepTypeEnum.ControlledPower },
            new object[] { MTEnum.IMDSweepModeWithSweepTypeEnum.LinearModifiedFrequencySweep, MTEnum.IMDSweepModeEnum.PowerSweep, MTEnum.SweepTypeEnum.Linear },
            new object[] { MTEnum.IMDSweepModeWithSweepTypeEnum.LinearPowerSweep, MTEnum.IMDSweepModeEnum.SwitchFrequencyAndPowerSimultaneously, MTEnum.SweepTypeEnum.Linear },
            new object[] { MTEnum.IMDSweepModeWithSweepTypeEnum.PowerSweep, MTEnum.IMDSweepModeEnum.SwitchFrequencyAndPowerSimultaneously, MTEnum.SweepTypeEnum.ControlledPower },
            new object[] { MTEnum.IMDSweepModeWithSweepTypeEnum.SwitchPowerOffsetSweep, MTEnum.IMDSweepModeEnum.SwitchFrequencyAndPowerSimultaneously, MTEnum.SweepTypeEnum.PowerOffset },
            new object[] { MTEnum.IMDSweepModeWithSweepTypeEnum.ControlledLinearFrequencySweep, MTEnum.IMDSweepModeEnum.FrequencySweep, MTEnum.SweepTypeEnum.Linear },
            new object[] { MTEnum.IMDSweepModeWithSweepTypeEnum.LinearFrequencySweep, MTEnum.IMDSweepModeEnum.SwitchFrequencyAndPowerSimultaneously, MTEnum.SweepTypeEnum.LinearCwFrequency },
            new object[] { MTEnum.IMDSweepModeWithSweepTypeEnum.FrequencySweep, MTEnum.IMDSweepModeEnum.FrequencySweep, MTEnum.SweepTypeEnum.PowerOffset },
            new object[] { MTEnum.IMDSweepModeWithSweepTypeEnum.SpectrumView, MTEnum.IMDSweepModeEnum.SpectrumView, MTEnum.SweepTypeEnum.SpectrumView },
            new object[] { MTEnum.IMDSweepModeWithSweepTypeEnum.SweptDelta, MTEnum.IMDSweepModeEnum.SweptDelta, MTEnum.SweepTypeEnum.SpectrumView },
        };

        /// <summary>
        /// Packs an IMD sweep mode and sweep type into the combined value. A pair that does not
        /// belong together gives the first combined value of its sweep mode (FrequencySweep when
        /// the mode has none).
        /// </summary>
        public static MTEnum.IMDSweepModeWithSweepTypeEnum GetIMDSweepModeWithSweepType(MTEnum.IMDSweepModeEnum sweepMode, MTEnum.SweepTypeEnum sweepType)
        {
            object[] firstOfMode = null;
            foreach (object[] pair in imdSweepModeTypePairs)
            {
                if ((MTEnum.IMDSweepModeEnum)pair[1] != sweepMode)
                    continue;
                if ((MTEnum.SweepTypeEnum)pair[2] == sweepType)
                    return (MTEnum.IMDSweepModeWithSweepTypeEnum)pair[0];
                if (firstOfMode == null)
                    firstOfMode = pair;
            }
            return firstOfMode != null ? (MTEnum.IMDSweepModeWithSweepTypeEnum)firstOfMode[0] : MTEnum.IMDSweepModeWithSweepTypeEnum.FrequencySweep;
        }

        /// <summary>
        /// Whether the requested sweep type goes with the IMD sweep mode. When it does not, value
        /// is replaced with the current sweep type if that one goes with the mode, else with the
        /// first sweep type of the mode.
        /// </summary>
        public static bool IsSweepTypeAppropriate(MTEnum.IMDSweepModeEnum sweepMode, MTEnum.SweepTypeEnum currentSweepType, ref MTEnum.SweepTypeEnum value)
        {
            bool currentFits = false;
            object[] firstOfMode = null;
            foreach (object[] pair in imdSweepModeTypePairs)
            {
                if ((MTEnum.IMDSweepModeEnum)pair[1] != sweepMode)
                    continue;
                if ((MTEnum.SweepTypeEnum)pair[2] == value)
                    return true;
                if ((MTEnum.SweepTypeEnum)pair[2] == currentSweepType)
                    currentFits = true;
                if (firstOfMode == null)
                    firstOfMode = pair;
            }
            if (currentFits)
                value = currentSweepType;
            else if (firstOfMode != null)
                value = (MTEnum.SweepTypeEnum)firstOfMode[2];
            return false;
        }
    }
}
