/*
 * Builds a multiport calibration from saved calibration files and keeps the state needed to finish
 * it. An input method turns the resultant port choice into a list of ports, checks the file count
 * and hands over to PerformHybridSetup. That method checks and unpacks each file, loads each
 * file's terms into a new base cal in the ports' one-port slots, records the first file's sweep
 * and lists the thrus still to measure. Only the cal type, resultant ports, file paths and cal A
 * pair are serialized or copied by InitializeFromClone.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Hybrid calibration: a multiport calibration put together from saved calibration files
    /// (one-port cals of each port, or two two-port cals for a four-port cal). The files' error
    /// terms are loaded into the cal engine, the channel is set on the files' sweep, and the
    /// thrus between the ports are then measured (CanMeasureThru) to complete the cal. Like
    /// HybridEnhancedMatchCal, each file is extracted to its own folder under the serialization
    /// path and read back through the calibrator's deserializer.
    /// </summary>
    [Serializable]
    internal class HybridCal : IHybridCal, IHybridCalOnePortToTwoThreeFourPorts, IHybridCalTwoPortToFourPorts, ISerializable
    {
        /// <summary>
        /// Up to four files, one per port of a four-port cal.
        /// </summary>
        private const int MaxFile = 4;
        /// <summary>
        /// Placeholder for an unused file slot; being a single space it passes IsNullOrEmpty, but
        /// the Trim check in PerformHybridSetup reports EmptyFileName for it.
        /// </summary>
        private const string EmptyFile = " ";

        /// <summary>
        /// Replaced by the calibrator's access on every setup; it is not serialized, so it is null
        /// after deserialization until a setup runs.
        /// </summary>
        protected IICommonRFCalParamAccess commParam;
        private HybridCalTypes calType = HybridCalTypes.OnePortToTwoThreeFourPorts;
        private HybridCalResultantCalPorts resultantCalPort = HybridCalResultantCalPorts.Port_NULL;
        /// <summary>
        /// The port pair covered by the first file of a two-port to four-port cal, as a two-digit
        /// number such as 13 for ports 1 and 3; TX_NULL otherwise.
        /// </summary>
        private TransmissionPort calAPortFor2To4 = TransmissionPort.TX_NULL;
        private List<string> filePath = new List<string>();
        private bool canMeasureThru;
        private double lastHybridInputStartFreq;
        private double lastHybridInputStopFreq;
        private int lastHybridInputNumPoints;
        /// <summary>
        /// Copy of the first file's frequency list; it is replaced by an empty list whenever
        /// CanMeasureThru becomes false.
        /// </summary>
        private List<double> lastInputFreqList = new List<double>();
        /// <summary>
        /// Keyed by port pair with the lower port first; rebuilt by every successful pass through
        /// PerformHybridSetup.
        /// </summary>
        private IDictionary<TransmissionPort, IThruRecipModel> hybridCalTransmissionPorts =
            new Dictionary<TransmissionPort, IThruRecipModel>();

        public HybridCal(IICommonRFCalParamAccess commonParam)
        {
            this.commParam = commonParam;
            ResetAllFiles();
        }

        protected HybridCal(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The sweep, thru list and CanMeasureThru are not in the stream and keep their
                // initial values; a failed read is only logged, so fields not yet read also keep
                // their initial values.
                calType = (HybridCalTypes)info.GetValue("CalType", typeof(HybridCalTypes));
                resultantCalPort = (HybridCalResultantCalPorts)info.GetValue("ResultantCalPort", typeof(HybridCalResultantCalPorts));
                filePath = (List<string>)info.GetValue("FilePath", typeof(List<string>));
                calAPortFor2To4 = (TransmissionPort)info.GetValue("CalA2To4Port", typeof(TransmissionPort));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of HybridCal.", e);
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("CalType", calType);
            info.AddValue("ResultantCalPort", resultantCalPort);
            info.AddValue("FilePath", filePath);
            info.AddValue("CalA2To4Port", calAPortFor2To4);
        }

        internal void InitializeFromClone(IHybridCal clone)
        {
            try
            {
                if (clone == null)
                {
                    SetToDefault();
                    return;
                }
                calType = clone.CalType;
                resultantCalPort = clone.ResultantCalPort;
                calAPortFor2To4 = clone.CalAPortFor2To4Port;
                // The paths go into a new list padded with placeholders to four, so File1PathName
                // to File4PathName can be read; a longer list is kept as it is.
                filePath = new List<string>(clone.FilePaths);
                while (filePath.Count < MaxFile)
                    filePath.Add(EmptyFile);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of HybridCal.", e);
            }
        }

        internal void SetToDefault()
        {
            calType = HybridCalTypes.OnePortToTwoThreeFourPorts;
            resultantCalPort = HybridCalResultantCalPorts.Port_NULL;
            calAPortFor2To4 = TransmissionPort.TX_NULL;
            ResetAllFiles();
            // Set through the property, so the stored input frequency list is cleared as well.
            CanMeasureThru = false;
            lastHybridInputStartFreq = 0;
            lastHybridInputStopFreq = 0;
            lastHybridInputNumPoints = 0;
            hybridCalTransmissionPorts.Clear();
        }

        #region Last input sweep

        internal double LastHybridInputStartFreq { get { return lastHybridInputStartFreq; } }
        internal double LastHybridInputStopFreq { get { return lastHybridInputStopFreq; } }
        internal int LastHybridInputNumPoints { get { return lastHybridInputNumPoints; } }
        internal List<double> LastHybridInputFreqList { get { return lastInputFreqList; } }

        #endregion

        #region IHybridCal

        public HybridCalTypes CalType { get { return calType; } }

        public IDictionary<TransmissionPort, IThruRecipModel> HybridCalTransmissionPorts
        {
            get { return hybridCalTransmissionPorts; }
        }

        /// <summary>
        /// Each slot exists once ResetAllFiles or InitializeFromClone has filled the list to four
        /// entries.
        /// </summary>
        public string File1PathName { get { return filePath[0]; } }
        public string File2PathName { get { return filePath[1]; } }
        public string File3PathName { get { return filePath[2]; } }
        public string File4PathName { get { return filePath[3]; } }
        public List<string> FilePaths { get { return filePath; } }

        public void SetFile1PathName(string pathName) { filePath[0] = pathName; }
        public void SetFile2PathName(string pathName) { filePath[1] = pathName; }
        public void SetFile3PathName(string pathName) { filePath[2] = pathName; }
        public void SetFile4PathName(string pathName) { filePath[3] = pathName; }

        public void ResetAllFiles()
        {
            // A new list is made, so a list taken earlier from FilePaths keeps the old paths.
            filePath = new List<string>(MaxFile);
            for (int i = 0; i < MaxFile; i++)
                filePath.Add(EmptyFile);
        }

        public HybridCalResultantCalPorts ResultantCalPort
        {
            get { return resultantCalPort; }
            set { resultantCalPort = value; }
        }

        /// <summary>
        /// True once a setup has been input: the thrus may be measured. Clearing it drops the
        /// stored input frequency list.
        /// </summary>
        public bool CanMeasureThru
        {
            get { return canMeasureThru; }
            internal set
            {
                canMeasureThru = value;
                // The list is replaced rather than emptied, so a caller holding
                // LastHybridInputFreqList keeps the old values.
                if (!canMeasureThru)
                    lastInputFreqList = new List<double>();
            }
        }

        public TransmissionPort CalAPortFor2To4Port { get { return calAPortFor2To4; } }

        #endregion

        #region Setup input

        /// <summary>
        /// The ports of a resultant cal port, read from its digits (Port134 is ports 1, 3 and 4).
        /// </summary>
        internal static List<PortNumberEnum> GetResultantPorts(HybridCalResultantCalPorts calPort)
        {
            List<PortNumberEnum> ports = new List<PortNumberEnum>();
            int value = (int)calPort;
            // Outside 12 to 1234 no ports are read, and the empty list makes both input methods
            // report InvalidPortSelection.
            if (value < 12 || value > 1234)
                return ports;
            foreach (char digit in value.ToString())
            {
                // Digit '1' becomes port index 0; a digit of 0 or 5 to 9 (as in 120 or 125) gives
                // an empty list, and repeated digits are kept.
                int port = digit - '1';
                if (port < 0 || port > 3)
                    return new List<PortNumberEnum>();
                ports.Add((PortNumberEnum)port);
            }
            return ports;
        }

        /// <summary>The thru between two ports under the key the calibrator uses (Port12 …).</summary>
        private static TransmissionPort PairOf(PortNumberEnum a, PortNumberEnum b)
        {
            // Ports are 0-based here: ports 0 and 2 give (1 * 10) + 3 = 13, the pair of ports 1
            // and 3.
            return (TransmissionPort)(((int)a + 1) * 10 + (int)b + 1);
        }

        /// <summary>
        /// Hybrid cal from one-port cals (one file per port of the resultant ports, in their
        /// order) or from two two-port cals (HybridCalTypes.TwoPortsToFourPorts).
        /// </summary>
        internal HybridCalInputStatus InputHybridCalSetup(IRFCalibrator calibrator, HybridCalTypes type,
            HybridCalResultantCalPorts calPort, int numFiles,
            string file1Path, string file2Path, string file3Path, string file4Path)
        {
            List<string> files = new List<string> { file1Path, file2Path, file3Path, file4Path };
            List<PortNumberEnum> ports = GetResultantPorts(calPort);
            // These early returns leave every field unchanged.
            if (ports.Count < 2)
                return HybridCalInputStatus.InvalidPortSelection;
            // One file per port: Port124 gives three ports, so numFiles must be 3 and file4Path is
            // dropped.
            if (numFiles < 1 || numFiles > MaxFile || numFiles != ports.Count)
                return HybridCalInputStatus.InvalidNumFiles;
            files = files.GetRange(0, numFiles);

            // Stored before the files are checked, so these values stay changed even when the
            // setup then fails.
            this.calType = type;
            this.resultantCalPort = calPort;
            this.calAPortFor2To4 = TransmissionPort.TX_NULL;
            // The method is picked by offset from OnePortToTwoPort: two ports give
            // OnePortToTwoPort, three the member after it, four the one after that.
            return PerformHybridSetup(calibrator, files, ports, HybridCalMethod.OnePortToTwoPort + (ports.Count - 2));
        }

        /// <summary>
        /// Hybrid four-port cal from two two-port cals: the first covers calAPort, the second the
        /// other pair of ports.
        /// </summary>
        internal HybridCalInputStatus InputHybridCalSetupForTwoPortToFourPort(IRFCalibrator calibrator, HybridCalTypes type,
            HybridCalResultantCalPorts calPort, int numFiles, TransmissionPort calAPort,
            string file1Path, string file2Path)
        {
            if (numFiles != 2)
                return HybridCalInputStatus.InvalidNumFiles;
            List<PortNumberEnum> ports = GetResultantPorts(calPort);
            int pair = (int)calAPort;
            // calAPort must be a two-digit pair number, such as 13 for ports 1 and 3.
            if (ports.Count != 4 || pair < 12 || pair > 34)
                return HybridCalInputStatus.InvalidPortSelection;
            PortNumberEnum a1 = (PortNumberEnum)(pair / 10 - 1);
            PortNumberEnum a2 = (PortNumberEnum)(pair % 10 - 1);
            // calAPort's two ports come first and the other two follow; for Port1234 and pair 13
            // the list is [0, 2, 1, 3], so file 1 covers ports 1 and 3 and file 2 covers ports 2
            // and 4.
            List<PortNumberEnum> ordered = new List<PortNumberEnum> { a1, a2 };
            foreach (PortNumberEnum p in ports)
            {
                if (!ordered.Contains(p))
                    ordered.Add(p);
            }
            // A pair whose ports are equal, or not both among the resultant ports, leaves more
            // than four entries: pair 22 gives [1, 1, 0, 2, 3] and pair 15 gives [0, 4, 1, 2, 3].
            if (ordered.Count != 4)
                return HybridCalInputStatus.InvalidPortSelection;

            this.calType = type;
            this.resultantCalPort = calPort;
            this.calAPortFor2To4 = calAPort;
            return PerformHybridSetup(calibrator, new List<string> { file1Path, file2Path }, ordered, HybridCalMethod.TwoPortToFourPort);
        }

        /// <summary>
        /// Reads the files, checks them against each other, loads their terms into a new cal of
        /// the resultant type and sets the channel up for the thru measurements.
        /// </summary>
        private HybridCalInputStatus PerformHybridSetup(IRFCalibrator calibrator, List<string> files,
            List<PortNumberEnum> ports, HybridCalMethod method)
        {
            HybridCalInputStatus status = HybridCalInputStatus.Success;
            // This cast sits outside the try, so a calibrator that is not an RFCalibrator throws
            // InvalidCastException to the caller.
            this.commParam = ((RFCalibrator)calibrator).CommonRFAccess;
            try
            {
                for (int i = 0; i < files.Count; i++)
                {
                    // Also catches the single-space placeholder.
                    if (string.IsNullOrEmpty(files[i]) || files[i].Trim().Length == 0)
                        return HybridCalInputStatus.EmptyFileName;
                    if (!RFCalibratorHelper.CheckFileExist(files[i]))
                        return HybridCalInputStatus.InvalidFile;
                    // Each path is stored as soon as it passes, so an early return leaves the
                    // earlier slots changed.
                    filePath[i] = files[i];
                }

                List<RFCalibrator> calList = new List<RFCalibrator>();
                List<IRFCalCoefficientCollection> coeffList = new List<IRFCalCoefficientCollection>();
                for (int i = 0; i < files.Count; i++)
                {
                    // Each file gets its own numbered folder, so the files of one setup do not
                    // unpack over each other.
                    string dest = SystemControl.Instance.SystemPath.SerializationPath + "File" + (i + 1).ToString();
                    SerializerDeserializerFilesHandler.UnzipToPredefineFolder(files[i], dest);
                    RFCalibrator cal = RFCalibratorHelper.GetRFCalibrator(dest + "\\" + "ChRFCalibrator.xml");
                    if (RFCalibratorHelper.IsIncompatiblePortsInFile(cal))
                        return HybridCalInputStatus.IncompatiblePorts;
                    if (!cal.CalExist)
                        return HybridCalInputStatus.FileHasNoCal;
                    calList.Add(cal);
                    coeffList.Add(cal.CoefficientsCollection);
                }
                for (int i = 1; i < calList.Count; i++)
                {
                    // Every file must share the first file's application measurement type.
                    if (calList[i].ExistingCal.AppMeasurementType != calList[0].ExistingCal.AppMeasurementType)
                        return HybridCalInputStatus.IncompatibleApplicationMeasurements;
                }
                // The frequency check runs only when there is more than one file to compare.
                if (coeffList.Count > 1 && RFCalibratorHelper.IsInvalidFreq(coeffList))
                    return HybridCalInputStatus.IncompatibleFreq;

                // The channel is put on the files' sweep before the thrus are measured.
                List<double> freqs = coeffList[0].FrequencyList;
                // Copied so that the stored list does not follow later changes to the first file's
                // collection; an empty list gives a start and stop of 0.
                lastInputFreqList = new List<double>(freqs);
                lastHybridInputNumPoints = freqs.Count;
                lastHybridInputStartFreq = freqs.Count > 0 ? freqs[0] : 0;
                lastHybridInputStopFreq = freqs.Count > 0 ? freqs[freqs.Count - 1] : 0;

                // Two ports give a two-port cal, three a three-port cal, and any other count a
                // four-port cal.
                CalType resultType = ports.Count == 2 ? MTEnum.CalType.TwoPortCal
                    : ports.Count == 3 ? MTEnum.CalType.ThreePortCal : MTEnum.CalType.FourPortCal;
                // The cal method is taken from the first file only.
                CalMethod calMethod = calList[0].ExistingCal.CalMethod;
                // A new base cal replaces the channel's current one before any terms are loaded.
                this.commParam.BaseCal = this.commParam.CalFactory.orderCal(calMethod, resultType);
                this.commParam.BaseCal.ErrorModel = resultType;

                // Indexed by the 0-based port number, so port 1 goes to A_1.
                CalPort[] onePortSlots = { CalPort.A_1, CalPort.A_2, CalPort.A_3, CalPort.A_4 };
                if (method == HybridCalMethod.TwoPortToFourPort)
                {
                    // Each two-port file gives the one-port terms of its two ports.
                    for (int i = 0; i < 2; i++)
                    {
                        // With ordered ports [0, 2, 1, 3], file 1 fills A_1 and A_3 and file 2
                        // fills A_2 and A_4.
                        this.commParam.BaseCal.LoadHybridCal(coeffList[i], MTEnum.CalType.T_2FOP, onePortSlots[(int)ports[2 * i]]);
                        this.commParam.BaseCal.LoadHybridCal(coeffList[i], MTEnum.CalType.T_2FOP, onePortSlots[(int)ports[2 * i + 1]]);
                    }
                }
                else
                {
                    for (int i = 0; i < ports.Count; i++)
                        this.commParam.BaseCal.LoadHybridCal(coeffList[i], MTEnum.CalType.T_2P, onePortSlots[(int)ports[i]]);
                }

                // The thrus left to measure: every pair of the resultant ports, except the pairs
                // the two-port files already cover.
                hybridCalTransmissionPorts = new Dictionary<TransmissionPort, IThruRecipModel>();
                for (int i = 0; i < ports.Count - 1; i++)
                {
                    for (int j = i + 1; j < ports.Count; j++)
                    {
                        // Positions 0-1 and 2-3 of the ordered list are the pairs the two files
                        // already measured; for [0, 2, 1, 3] this skips 1-3 and 2-4 and keeps 12,
                        // 14, 23 and 34, while the one-port method keeps every pair, such as 12,
                        // 14 and 24 for Port124.
                        if (method == HybridCalMethod.TwoPortToFourPort && (i / 2 == j / 2) && i % 2 == 0)
                            continue;
                        // Sorting puts the lower port first (ports 3 and 2 give 23, not 32), so
                        // keys match PairOf's numbering.
                        PortNumberEnum a = ports[i] < ports[j] ? ports[i] : ports[j];
                        PortNumberEnum b = ports[i] < ports[j] ? ports[j] : ports[i];
                        TransmissionPort pair = PairOf(a, b);
                        hybridCalTransmissionPorts.Add(pair, new ThruRecipModel(pair, this.commParam));
                    }
                }

                // The channel is set up on the pair of the first two listed ports, 13 for the
                // ordered list [0, 2, 1, 3].
                CalPort portSelection = HelperFunctions.ConvertTransmissionPortToCalPort(PairOf(ports[0], ports[1]));
                ((RFCalibrator)calibrator).SetUpForHybridCal(calMethod, resultType, portSelection, method);
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException)
            {
                // The exception goes on to the caller, so no status is returned.
                status = HybridCalInputStatus.MTFailure;
                throw;
            }
            catch (Exception e)
            {
                // Any other failure is logged and reported as Failure instead of being thrown.
                MtELWrapper.WriteErrorToEventLog("Error in HybridCal.", e);
                status = HybridCalInputStatus.Failure;
            }
            finally
            {
                if (status == HybridCalInputStatus.Success)
                    CanMeasureThru = true;
            }
            return status;
        }

        #endregion
    }
}
