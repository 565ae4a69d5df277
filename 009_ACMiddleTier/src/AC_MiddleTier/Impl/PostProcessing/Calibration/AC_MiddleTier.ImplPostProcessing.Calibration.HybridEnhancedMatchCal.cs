/*
 * Builds a hybrid enhanced-match calibration from two saved calibration archives and a
 * reference-plane adjustment, which is either a loaded S2P file or a coaxial transmission-line
 * model. InputHybridCalSetup records the two paths and sizes the working lists. InitialValidation
 * unzips each archive into its own serialization folder, loads the RF calibrator and receiver-cal
 * module from it, and checks that the calibrations match. PerformHybridEnhancedMatch then assigns
 * driving and receiving ports from the cal type, records frequency ranges from the mixer setup,
 * orders a fresh base cal, merges receiver-cal data, loads both coefficient sets and applies the
 * S2P adjustment. commParam must be set before BaseCal or CalFactory is used, and
 * InputHybridCalSetup sets it from the calibrator.
 */
namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    using System;
    using System.Collections.Generic;
    using AC_MiddleTierPublic;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.PostProcessing;
    using AC_MiddleTier.Impl.ActionClass;
    using AC_MiddleTierPublic.VNAException;
    using System.IO;
    using System.Runtime.Serialization;
    using AC_MiddleTierPublic.PostProcessing.Calibration;

    /// <summary>
    /// Only the eight values written in GetObjectData survive serialization; frequency ranges,
    /// ports, receiver lists and commParam are not stored.
    /// </summary>
    [Serializable()]
    internal class HybridEnhancedMatchCal : ISerializable,IHybridEnhancedMatchCal
    {
        #region Const
        /// <summary>
        /// Sets the number of filePath slots, the size of the calibrator, coefficient and receiver
        /// lists built in InputHybridCalSetup, and the default count in GetNumCalNeeded.
        /// </summary>
        private const int MaxFile = 2;
        #endregion

        #region private members

        /// <summary>
        /// Shared RF calibration access that supplies BaseCal, CalFactory and the channel's
        /// receiver cal module; InputHybridCalSetup replaces it with the calibrator's own
        /// CommonRFAccess.
        /// </summary>
        protected IICommonRFCalParamAccess commParam;
        private HybridCalTypes calType;
        private bool canMeasureThru;
        /// <summary>
        /// Start of the driving-port range; PerformHybridEnhancedMatch writes it from the source
        /// signal and CombineRcvrCalList uses it to slice receiver data, while SetToDefault zeroes
        /// it.
        /// </summary>
        private double lastHybridInputStartFreq;
        private int lastHybridInputNumPoints;
        private double lastHybridInputStopFreq;
        private OutputRefPlaneDifType refPlaneDiffType;
        private ITLineCkt tLine;
        /// <summary>
        /// Chosen in PerformHybridEnhancedMatch from the cal type and used as a key into
        /// RcvrCalList when merging receiver data.
        /// </summary>
        private PortNumberEnum drivingPort;
        /// <summary>
        /// When true, GenerateS2P swaps the ports of the loaded S2P data before it is applied.
        /// </summary>
        private bool revertS2PPort; 
        /// <summary>
        /// Start of the receiving-port range, taken from the receiver signal of the mixer setup and
        /// used for the receiver port in CombineRcvrCalList.
        /// </summary>
        private double lastHybridOutputStartFreq;
        private int lastHybridOutputNumPoints;
        private double lastHybridOutputStopFreq;
        /// <summary>
        /// Rebuilt on each CombineRcvrCalList call with one entry per port from port1 to port2.
        /// </summary>
        private IDictionary<PortNumberEnum, IIConversionRcvrCalHlperList> rcvrCalList;
       
        #endregion


        #region internal properties
        /// <summary>
        /// Set to the unzip folder of the first file, but only after InitialValidation succeeds.
        /// </summary>
        internal string InputDestPath
        {
            get { return inputDestPath; }
            set { inputDestPath = value; }
        }
        /// <summary>
        /// Copied from the first loaded calibration; it decides the port assignment in
        /// PerformHybridEnhancedMatch and the error model of the ordered base cal.
        /// </summary>
        private CalType CurrentCalType
        {
            get { return currentCalType; }
            set { currentCalType = value; }
        }
      
        #endregion

      
        #region public properties
    
        /// <summary>
        /// Slot 0 backs File1InputDutPathName and slot 1 backs File2OutputDutPathName, so both
        /// slots must exist before either getter or ResetAllFiles runs.
        /// </summary>
        private List<string> filePath = new List<string>();
        private HybridCalResultantCalPorts resultantCalPort = HybridCalResultantCalPorts.Port_NULL;
        private List<double> lastInputFreqList = new List<double>();
        private TransmissionPort calAPortFor2To4 = TransmissionPort.TX_NULL;
        private string s2pFilePath = " ";
        private CalType currentCalType = MTEnum.CalType.TwoPortCal;
        /// <summary>
        /// Also selects which port's coefficients SetupRcvrList reads from each receiver cal
        /// module, whatever port is being filled.
        /// </summary>
        private PortNumberEnum rcvrPort = PortNumberEnum.port2;
        private string inputDestPath = " ";
        #endregion

        #region Constructor

        /// <summary>
        /// Fills both file slots with a single space so the indexed getters work, and starts with a
        /// fresh transmission-line model; commParam may later be replaced by InputHybridCalSetup.
        /// </summary>
        public HybridEnhancedMatchCal( IICommonRFCalParamAccess commonParam)
        {
            this.commParam = commonParam;            
            for (int i = 0; i < MaxFile; i++)
            {
                string file = " ";
                filePath.Add(file);
            }
            tLine = new TLineCkt();
        }
        #endregion

        #region ISerializable Members

        /// <summary>
        /// Reads back the same keys GetObjectData writes, so a key renamed in one place must be
        /// renamed in the other; commParam is not restored here and stays unset.
        /// </summary>
        protected HybridEnhancedMatchCal(SerializationInfo info, StreamingContext context)
        {
            try
            {
                calType = (HybridCalTypes)info.GetValue("CalType",typeof(HybridCalTypes));
                resultantCalPort = (HybridCalResultantCalPorts)info.GetValue("ResultantCalPort", typeof(HybridCalResultantCalPorts));
                filePath = (List<string>)info.GetValue("FilePath", typeof(List<string>));
                calAPortFor2To4 = (TransmissionPort)info.GetValue("CalA2To4Port", typeof(TransmissionPort));
                refPlaneDiffType = (OutputRefPlaneDifType)info.GetValue("RefPlaneDiffType", typeof(OutputRefPlaneDifType));
                s2pFilePath = info.GetString("S2PFilePath");
                tLine = (ITLineCkt)info.GetValue("TLineCkt", typeof(ITLineCkt));
                revertS2PPort = info.GetBoolean("RevertS2PPort");              
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the cal type, resultant port, file paths, 2-to-4 port, reference-plane mode, S2P
        /// path, line model and swap flag under fixed key names.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("CalType", calType);
                info.AddValue("ResultantCalPort", resultantCalPort);
                info.AddValue("FilePath", filePath);
                info.AddValue("CalA2To4Port", calAPortFor2To4);
                info.AddValue("RefPlaneDiffType", refPlaneDiffType);
                info.AddValue("S2PFilePath", s2pFilePath);
                info.AddValue("TLineCkt", tLine);
                info.AddValue("RevertS2PPort", revertS2PPort);
            }
            catch (Exception)
            {
            }
        }
        #endregion


        /// <summary>
        /// Copies settings from another instance. A null path in the clone keeps the current value,
        /// and a null clone resets everything through SetToDefault. The line model is updated in
        /// place through TLineCkt.InitializeFromClone rather than replaced, and errors are logged
        /// instead of thrown.
        /// </summary>
        internal void InitializeFromClone(IHybridEnhancedMatchCal clone)
        {
            try
            {
                if (clone != null)
                {
                    calType = clone.CalType;
                    if (clone.File1InputDutPathName != null)
                    {
                        filePath[0] = clone.File1InputDutPathName;
                    }
                    if (clone.File2OutputDutPathName != null)
                    {
                        filePath[1] = clone.File2OutputDutPathName;
                    }
                    if (clone.S2PFilePath != null)
                    {
                        s2pFilePath = clone.S2PFilePath;
                    }
                    refPlaneDiffType = clone.RefPlaneDifType;
                    ((TLineCkt)this.TLine).InitializeFromClone(clone.TLine);
                    resultantCalPort = clone.ResultantCalPort;
                    revertS2PPort = clone.RevertS2PPort;
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of HybridCal.");
            }
        }
        /// <summary>
        /// Returns to a two-port cal with no files, no thru capability, zeroed input range,
        /// cal-adaptor reference plane, a default line model and no port swap; errors are only
        /// logged.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                calType = HybridCalTypes.Cal2Port;
                // Sets both file slots and the S2P path to empty strings, unlike the constructor,
                // which uses a single space.
                ResetAllFiles();
                resultantCalPort = HybridCalResultantCalPorts.Port_NULL;
                canMeasureThru = false;
                lastHybridInputStartFreq = 0;
                lastHybridInputNumPoints = 0;
                lastHybridInputStopFreq = 0;
                calAPortFor2To4 = TransmissionPort.TX_NULL;
                refPlaneDiffType = OutputRefPlaneDifType.Set_To_Cal_Adaptors;
                ((TLineCkt)this.TLine).SetToDefault();
                revertS2PPort = false;
            }
            catch (Exception)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of HybridCal.");
            }

         }

        #region Hybrid Enhanced Match calibration calibration

        internal double LastHybridInputStopFreq
        {
            get { return lastHybridInputStopFreq; }
            set { lastHybridInputStopFreq = value; }
        }


        internal double LastHybridInputStartFreq
        {
            get { return lastHybridInputStartFreq; }
            set { lastHybridInputStartFreq = value; }
        }

     
        internal int LastHybridInputNumPoints
        {
            get { return lastHybridInputNumPoints; }
            set { lastHybridInputNumPoints = value; }
        }

        /// <summary>
        /// Can become null when CanMeasureThru is set to false, so readers should not assume a list
        /// is present.
        /// </summary>
        internal List<double> LastHybridInputFreqList
        {
            get { return lastInputFreqList; }
            set { lastInputFreqList = value; }
        }


        #endregion

        #region Private Properties

        /// <summary>
        /// Reassigned in InputHybridCalSetup, so BaseCal and CalFactory follow whichever calibrator
        /// was last set up.
        /// </summary>
        private IICommonRFCalParamAccess CommonRFStructures
        {
            get { return this.commParam; }
            set { this.commParam = value; }
        }
        /// <summary>
        /// Read through CommonRFStructures each time, so after CallMTToSetupcal it returns the
        /// newly ordered base cal.
        /// </summary>
        private Rendalor.Calibration.BaseCal BaseCal
        {
            get { return this.CommonRFStructures.BaseCal; }
        }
        private Rendalor.Calibration.CalFactory CalFactory
        {
            get { return this.CommonRFStructures.CalFactory; }
        }
        
        #endregion


        #region IHybridEnhancedMatchCal Members

        /// <summary>
        /// Public readers can't change it; InputHybridCalSetup forces Cal2Port at the start of each
        /// setup.
        /// </summary>
        public HybridCalTypes CalType
        {
            get
            {
                return calType;
            }
            internal set
            {
                calType = value;
            }
        }

        /// <summary>
        /// Indexes filePath directly, so it needs slot 0 to exist; after InputHybridCalSetup it
        /// holds the first path passed in.
        /// </summary>
        public string File1InputDutPathName
        {
            get { return filePath[0]; }
        }

        public string File2OutputDutPathName
        {
            get { return filePath[1]; }
        }

        public string S2PFilePath
        {
            get { return s2pFilePath; }
            set { s2pFilePath = value; }
        }

        /// <summary>
        /// Returns the live list, so changes made by callers change the stored paths.
        /// </summary>
        public List<string> FilePaths
        {
            get { return filePath; }
        }

        /// <summary>
        /// Needs at least MaxFile entries in filePath, which the constructor and
        /// InputHybridCalSetup both ensure.
        /// </summary>
        public void ResetAllFiles()
        {
            for (int i = 0; i < MaxFile; i++)
            {
                filePath[i] = "";
            }
            s2pFilePath = "";
        }



        /// <summary>
        /// Cleared to Port_NULL at the start of InputHybridCalSetup; other values come from a clone
        /// or deserialization.
        /// </summary>
        public HybridCalResultantCalPorts ResultantCalPort
        {
            get
            {
                return resultantCalPort;
            }
            internal set
            {
                resultantCalPort = value;
            }
        }

        /// <summary>
        /// Allocates a list with the right capacity, sizes it to the input count with zero fill,
        /// then copies the values in, so the result is a separate list of the same length.
        /// </summary>
        private void CreateFreqList(List<double> calFreq)
        {
            LastHybridInputFreqList = new List<double>(calFreq.Count);
            HelperFunctions.ComputeNewListSize<double>(calFreq.Count, LastHybridInputFreqList, 0);
            ActionHelper.CopyList<double>(LastHybridInputFreqList, calFreq);
        }

        /// <summary>
        /// Returns false at the first calibrator without a cal and true for an empty list.
        /// </summary>
        private bool CheckIfCalExist(List<RFCalibrator> calList)
        {
            for (int i = 0; i < calList.Count; i++)
            {
                if (!calList[i].CalExist)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Stops at the first calibrator whose existing cal is a mixer cal type and returns true;
        /// otherwise false.
        /// </summary>
        private bool CheckIfInMixerCalType(List<RFCalibrator> calList)
        {
            bool retStatus = false;
            for (int i = 0; i < calList.Count; i++)
            {
                if (HelperFunctions.IsMixerCalType(calList[i].ExistingCal.CalType))
                {
                    retStatus = true;
                    break;
                }
            }
            return retStatus;
        }

        /// <summary>
        /// The result depends only on the cal list: every entry must be TwoPortCal or FourPortCal,
        /// and the first two must match, so a TwoPortCal paired with a FourPortCal fails. At least
        /// two entries are needed.
        /// </summary>
        private bool CheckIfValidCalType(HybridCalMethod type, List<RFCalibrator> calList)
        {
            //Mixer is not supported !
            bool status = true;
            for (int i = 0; i < calList.Count; i++)
            {
                if (calList[i].ExistingCal.CalType != MTEnum.CalType.TwoPortCal &&
                    calList[i].ExistingCal.CalType != MTEnum.CalType.FourPortCal)
                {
                    status = false;
                    break;
                }
            }
            if (status && calList[0].ExistingCal.CalType != calList[1].ExistingCal.CalType)
            {
                status = false;
            }
            return status;
        }
        /// <summary>
        /// Maps a method to a file count, for example CalFile4To2PortA to 4; any method not listed,
        /// such as CalFile2PortB, gets MaxFile, which is 2.
        /// </summary>
        private int GetNumCalNeeded(HybridCalMethod method)
        {
            int cnt = MaxFile;
            switch (method)
            {
                case HybridCalMethod.CalFile2PortA:
                    cnt = 2;
                    break;
                case HybridCalMethod.CalFile4PortA:
                    cnt = 3;
                    break;
                case HybridCalMethod.CalFile4To2PortA:
                    cnt = 4;
                    break;
                case HybridCalMethod.CalFile2To4PortA:
                    cnt = 2;
                    break;
            }
            return cnt;
        }
        /// <summary>
        /// The order of checks sets which status is reported: a missing cal comes first, then a
        /// wrong application type, then mixed application types, then incompatible cal types.
        /// </summary>
        private HybridCalInputStatus CheckIfValid(List<RFCalibrator> calList, HybridCalMethod method, ApplicationMeasurementEnum cMeasurementType)
        {
            if (!CheckIfCalExist(calList))
            {
                return HybridCalInputStatus.FileHasNoCal;
            }

            bool status = true;
            foreach (RFCalibrator calobj in calList)
            {
                    if (calobj.ExistingCal.AppMeasurementType != cMeasurementType)
                {
                    status = false;
                    break;
                }
            }
            if (!status)
            {
                return HybridCalInputStatus.WrongApplicationType;
            }
            status = true;
            // Compares every entry with the first one's application measurement type.
            ApplicationMeasurementEnum firstConversionType = calList[0].ExistingCal.AppMeasurementType;
            foreach (RFCalibrator calobj in calList)
            {
                if (calobj.ExistingCal.AppMeasurementType != firstConversionType)
                {
                    status = false;
                    break;
                }
            }
            if (!status)
            {
                return HybridCalInputStatus.IncompatibleApplicationMeasurements;
            }

            //if method is of TwoPort then the calfile has to be couple of Twoport 
            if (!CheckIfValidCalType(method, calList))
            {
                return HybridCalInputStatus.IncompatibleCalFiles;
            }
           
            return HybridCalInputStatus.Success;
        }



        /// <summary>
        /// All three overloads pass straight to RFCalibratorHelper.IsInvalidFreq for two, three or
        /// a list of coefficient sets.
        /// </summary>
        private bool IsInvalidFreq(IRFCalCoefficientCollection calA, IRFCalCoefficientCollection calB)
        {
            return RFCalibratorHelper.IsInvalidFreq(calA, calB);
        }

        private bool IsInvalidFreq(IRFCalCoefficientCollection calA, IRFCalCoefficientCollection calB, IRFCalCoefficientCollection calC)
        {
            return RFCalibratorHelper.IsInvalidFreq(calA, calB, calC);
        }

        private bool IsInvalidFreq(List<IRFCalCoefficientCollection> coeffs)
        {
            return RFCalibratorHelper.IsInvalidFreq(coeffs);
        }
        /// <summary>
        /// fileNames file will have the file name of Cal A and Cal B 
        /// </summary>


        private HybridCalInputStatus InitialValidation(List<string> fileNames, string s2pPath,
                                                       ref List<RFCalibrator> calList,
                                                       ref List<IRFCalCoefficientCollection> coeffList,
                                                       ref List<RcvrCalModule> rcvrList,
                                                       OutputRefPlaneDifType difType, ApplicationMeasurementEnum cMeasurementType)
        {
            // Any missing calibration file returns Failure at once; the S2P file is checked only
            // when the reference plane comes from an S2P file.
            HybridCalInputStatus retStatus = HybridCalInputStatus.Success;
            int i;
            for (i = 0; i < fileNames.Count; i++)
            {
                if (!RFCalibratorHelper.CheckFileExist(fileNames[i]))
                {
                    return HybridCalInputStatus.Failure;
                }
            }
            if (difType == OutputRefPlaneDifType.S2PFile)
            {
                if (!RFCalibratorHelper.CheckFileExist(s2pPath))
                {
                    return HybridCalInputStatus.S2PFileDoesNotExist;
                }
            }
            
            List<string> destPaths = new List<string>(fileNames.Count);
            // Numbering is one-based, so two files unzip to SerializationPath plus "File1" and
            // "File2".
            for (int i1 = 1; i1 < fileNames.Count + 1; i1++)
            {
                string path = SystemControl.Instance.SystemPath.SerializationPath + "File" + i1.ToString();
                destPaths.Add(path);
            }
            try
            {
                for (int i2 = 0; i2 < fileNames.Count; i2++)
                {
                    // A VNAArgumentException from unzipping is passed up to the caller unchanged.
                    SerializerDeserializerFilesHandler.UnzipToPredefineFolder(fileNames[i2], destPaths[i2]);
                }
            }
            catch (VNAArgumentException e)
            {
                throw e;
            }
            try
            {
                // calList and rcvrList are assigned by index, so the caller must pre-fill them
                // with one slot per file.
                for (i = 0; i < fileNames.Count; i++)
                {
                    // Each unzipped folder must hold ChRFCalibrator.xml and ChRCVRCal.xml; a
                    // calibrator with incompatible ports stops the loop early.
                    calList[i] = RFCalibratorHelper.GetRFCalibrator(destPaths[i] + "\\" + "ChRFCalibrator.xml");
                    if (RFCalibratorHelper.IsIncompatiblePortsInFile(calList[i]))
                    {
                        return HybridCalInputStatus.IncompatiblePorts;
                    }
                    rcvrList[i] = RFCalibratorHelper.GetRcvrCalModule(destPaths[i] + "\\" + "ChRCVRCal.xml");
                }

                // Coefficients, CurrentCalType and InputDestPath are set only after this check
                // succeeds, so a failed validation leaves them as they were.
                retStatus = CheckIfValid(calList, HybridCalMethod.CalFile2PortB, cMeasurementType);
                if (retStatus == HybridCalInputStatus.Success)
                {
                    for (i = 0; i < calList.Count; i++)
                    {
                        coeffList[i] = calList[i].CoefficientsCollection;
                    }
                    this.CurrentCalType = calList[0].ExistingCal.CalType;
                    this.InputDestPath = destPaths[0];
                }
                else
                {
                    return retStatus;
                }
            }
            catch (VNAArgumentException e)
            {
                throw e;
            }
            return retStatus;
        }

        /// <summary>
        /// Filled by CombineRcvrCalList with one helper list per port.
        /// </summary>
        public IDictionary<PortNumberEnum, IIConversionRcvrCalHlperList> RcvrCalList
        {
            get { return rcvrCalList; }
            set { rcvrCalList = value; }
        }
        /// <summary>
        /// Taken from the current channel components; CombineRcvrCalList casts it to RcvrCalModule
        /// to load the merged data.
        /// </summary>
        private IRcvrCalModule RcvrCalModule
        {
            get
            {
                return this.commParam.ChannelComponents.RcvrCalModule;
            }
        }
         

        /// <summary>
        /// Reads the test receiver cal of rcvrPort from the file chosen by p, finds the positions
        /// nearest the start and stop frequencies, and copies that inclusive slice into the list
        /// for port p. For example, start 3 and stop 0 are swapped to 0 and 3, so four points are
        /// copied.
        /// </summary>
        void SetupRcvrList(List<RcvrCalModule> rcvrList, PortNumberEnum p, double strt, double stop)
        {
            IIConversionRcvrCalHlperList chnlRcvrList = this.RcvrCalList[p];
            IRcvrCal cal = rcvrList[(int)p].RcvrCalCoeffPorts[rcvrPort].TestRcvrCal;
            int startIndex = ActionHelper.FindClosestPositionalValue(strt, cal.CalFreqList, cal.CalFreqList.Count);
            int stopIndex = ActionHelper.FindClosestPositionalValue(stop, cal.CalFreqList, cal.CalFreqList.Count);
            if (startIndex > stopIndex)
            {
                int tempIndex = stopIndex;
                stopIndex = startIndex;
                startIndex = tempIndex;
            }
            AllocateAndCopyRcvrCoeff(ref chnlRcvrList, cal, startIndex, stopIndex);
        }
        /// <summary>
        /// Fills the driving port's list from the input range and the receiver port's list from the
        /// output range, then joins both into one list, sorts it and loads it into channel 1's
        /// receiver cal. Errors are logged and then rethrown.
        /// </summary>
        private void CombineRcvrCalList(List<RcvrCalModule> rcvrList)
        {
            try
            {
                // A new dictionary is made on every call, so receiver data from an earlier setup
                // is dropped.
                this.RcvrCalList = new System.Collections.Generic.Dictionary<PortNumberEnum, IIConversionRcvrCalHlperList>();

                for (PortNumberEnum p = PortNumberEnum.port1; p <= PortNumberEnum.port2; p++)
                {
                    IIConversionRcvrCalHlperList prRcvrList = new ConversionRcvrCalHlperList();
                    RcvrCalList.Add(p, prRcvrList);
                }

                // This depends on drivingPort and rcvrPort having been assigned in
                // PerformHybridEnhancedMatch; each port then has its own dictionary entry.
                SetupRcvrList(rcvrList, this.drivingPort, this.lastHybridInputStartFreq, this.lastHybridInputStopFreq);
                SetupRcvrList(rcvrList, this.rcvrPort, this.lastHybridOutputStartFreq, this.lastHybridOutputStopFreq);

                int numPts1 = rcvrCalList[PortNumberEnum.port1].FreqList.Count;
                int numPts2 = rcvrCalList[PortNumberEnum.port2].FreqList.Count;
                IIConversionRcvrCalHlperList drivingPortRcvrList = RcvrCalList[drivingPort];
                IIConversionRcvrCalHlperList recvPortRcvrList = RcvrCalList[rcvrPort];
                List<IIRcvrCalObject> combinedRcvrList = new List<IIRcvrCalObject>();
                numPts1 = drivingPortRcvrList.FreqList.Count;
                // Each point keeps its frequency, coefficient and effective power together, so the
                // three parallel lists must have equal lengths.
                for (int i = 0; i < numPts1; i++)
                {
                    IIRcvrCalObject f = new RcvrCalObject(drivingPortRcvrList.FreqList[i], drivingPortRcvrList.Coefficients[i], drivingPortRcvrList.EffPwrUsed[i]);
                    combinedRcvrList.Add(f);
                }
                numPts1 = recvPortRcvrList.FreqList.Count;
                for (int i = 0; i < numPts1; i++)
                {
                    IIRcvrCalObject f = new RcvrCalObject(recvPortRcvrList.FreqList[i], recvPortRcvrList.Coefficients[i], recvPortRcvrList.EffPwrUsed[i]);
                    combinedRcvrList.Add(f);
                }
                // Sorting uses RcvrCalObject's own comparison, so points from the two ports end up
                // interleaved in that order.
                combinedRcvrList.Sort();
                ((RcvrCalModule)this.RcvrCalModule).LoadMixerRcvrCal(combinedRcvrList, MeasChannelEnum.Ch_1, this.rcvrPort, this.drivingPort);
                    
            }//try
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in CombineRcvrCalList of HybridEnhancedMatchCal.", e);
                throw e;
            }
        }
        /// <summary>
        /// The count is inclusive: start index 2 and stop index 5 give 4 points. All three lists
        /// are resized before copying.
        /// </summary>
        private void AllocateAndCopyRcvrCoeff(ref IIConversionRcvrCalHlperList cList, IRcvrCal clone, int startIndex, int stopIndex)
        {
            int numPoints = stopIndex - startIndex + 1;
            HelperFunctions.ComputeNewListSize<float>(numPoints, cList.Coefficients, 0);
            HelperFunctions.ComputeNewListSize<float>(numPoints, cList.EffPwrUsed, 0);
            HelperFunctions.ComputeNewListSize<double>(numPoints, cList.FreqList, 0);

            CopyRcvrCoeff(ref cList, clone, startIndex, stopIndex);
	    }
         /// <summary>
         /// Copies coefficients, effective power and frequencies over the same index range, so the
         /// three lists stay aligned.
         /// </summary>
         private void CopyRcvrCoeff(ref IIConversionRcvrCalHlperList cList, IRcvrCal clone, int startIndex, int stopIndex)
        {
            try
            {
                ActionHelper.CopyListWithIndexFromList<float>(cList.Coefficients, clone.CalCoeffList, startIndex, stopIndex);
                ActionHelper.CopyListWithIndexFromList<float>(cList.EffPwrUsed, clone.CalEffPwrUsed, startIndex, stopIndex);
                ActionHelper.CopyListWithIndexFromList<double>(cList.FreqList, clone.CalFreqList, startIndex, stopIndex);
                
            }
            catch ( Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Set together with RcvrPort in PerformHybridEnhancedMatch: port1 for a two-port cal,
        /// otherwise port2.
        /// </summary>
        PortNumberEnum DrivingPort
        {
            get
            {
                return drivingPort;
            }
            set
            {
                drivingPort = value;
            }
        }
        PortNumberEnum RcvrPort
        {
            get { return rcvrPort; }
            set
            {
                rcvrPort = value;
            }
        }


        /// <summary>
        /// Compares only when both setups exist and the first uses a mixer port; then a different
        /// mode, start frequency or stop frequency (exact double comparison) counts as a
        /// difference, and the CW frequency is not compared.
        /// </summary>
        private bool IsMixerSignalDifferent(IMixerSignalSetup mc1, IMixerSignalSetup mc2)
        {
            bool bRet = false;
            if (mc1 != null && mc2 != null && mc1.Port != MixerPortSelection.None)
            {
                if (mc1.MixerMode != mc2.MixerMode)
                {
                    bRet = true;
                }
                if (mc1.StartFreq != mc2.StartFreq)
                {
                    bRet = true;
                }
                if (mc1.StopFreq != mc2.StopFreq)
                {
                    bRet = true;
                }
            }
            return bRet;
        }
        /// <summary>
        /// Needs two calibrators with non-null mixer setups; every check runs, and any mismatch in
        /// conversion, modular BB, up-converter, or source, receiver or external source signal
        /// returns false.
        /// </summary>
        private bool ValidateMixerSetup(List<RFCalibrator> calLists)
        {
            bool bRet = true;
            IMixerCalSetup sc1 = calLists[0].ExistingCal.MixerCalSetup;
            IMixerCalSetup sc2 = calLists[1].ExistingCal.MixerCalSetup;
            if (sc1.ConversionSel != sc2.ConversionSel)
            {
                bRet = false;
            }
            if (sc1.EnableModularBB != sc2.EnableModularBB)
            {
                bRet = false;
            }
            if (sc1.EnableUpConverter != sc2.EnableUpConverter)
            {
                bRet = false;
            }
            if (this.IsMixerSignalDifferent(sc1.SrcSignal, sc2.SrcSignal))
            {
                bRet = false;
            }
            if (this.IsMixerSignalDifferent(sc1.RcvrSignal, sc2.RcvrSignal))
            {
                bRet = false;
            }
            if (this.IsMixerSignalDifferent(sc1.ExtSrcSignal, sc2.ExtSrcSignal))
            {
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// Configures the instrument for the hybrid cal and loads both coefficient sets. On success
        /// it returns Success, or MixerSetupMismatch when the setups differ. VNAArgumentException
        /// is rethrown, and other errors are logged and reported as Failure.
        /// </summary>
        private HybridCalInputStatus PerformHybridEnhancedMatch(IRFCalibrator calibrator, List<string> files, List<RFCalibrator> calLists,
            List<IRFCalCoefficientCollection> coeffLists, List<RcvrCalModule> rcvrCalList)
        {
            HybridCalInputStatus retStatus = HybridCalInputStatus.Success;
            try
            {

                int port1 = 0;
                int port2 = 0;
                // A mismatch only sets the status; setup still goes ahead, but InputHybridCalSetup
                // then won't enable thru measurement.
                if (!ValidateMixerSetup(calLists))
                {
                    retStatus = HybridCalInputStatus.MixerSetupMismatch;
                }
                // For a two-port cal, file 0 feeds CalPort.port1 and drives port1; otherwise file
                // 1 feeds CalPort.port1 and the driving and receiving ports swap.
                if ( this.CurrentCalType == MTEnum.CalType.TwoPortCal )
                {
                    drivingPort = PortNumberEnum.port1;
                    rcvrPort = PortNumberEnum.port2;
                    port1 = 0;
                    port2 = 1;
                }
                else
                {
                    drivingPort = PortNumberEnum.port2;
                    rcvrPort = PortNumberEnum.port1;
                    port1 = 1;
                    port2 = 0;
                }
                

                // Both point counts and both ranges come from the file chosen as port1: the input
                // range from its source signal and the output range from its receiver signal.
                lastHybridInputNumPoints = calLists[port1].ExistingCal.CalPoints;
                GetAppropriateStartStop(calLists[port1].ExistingCal.MixerCalSetup.SrcSignal, ref this.lastHybridInputStartFreq, ref this.lastHybridInputStopFreq);
                lastHybridOutputNumPoints = calLists[port1].ExistingCal.CalPoints;
                GetAppropriateStartStop(calLists[port1].ExistingCal.MixerCalSetup.RcvrSignal,ref this.lastHybridOutputStartFreq,ref this.lastHybridOutputStopFreq);
                bool isCW = false;
                if (calLists[port1].ExistingCal.MixerCalSetup.SrcSignal.MixerMode == MixerMode.CW_Freq)
                {
                    isCW = true;
                }
                // Has to run before the LoadHybridCal calls, because it replaces BaseCal with a
                // freshly ordered cal and those loads act on whatever BaseCal is current.
                this.CallMTToSetupcal(calibrator, CalPort.port3, CalMethod.Method2, this.CurrentCalType, HybridCalMethod.CalFile2PortB, isCW);
                this.CombineRcvrCalList(rcvrCalList);

                // The S2P adjustment is built on the frequency list of the port1 coefficient set.
                MTS2PData s2pData = GenerateS2P(this.RefPlaneDifType, coeffLists[port1].FrequencyList);
                CommonRFStructures.BaseCal.LoadHybridCal(coeffLists[port1], this.CurrentCalType, CalPort.port1);
                CommonRFStructures.BaseCal.LoadHybridCal(coeffLists[port2], this.CurrentCalType, CalPort.port2);
                if (s2pData != null)
                {
                    this.BaseCal.PerformHybridEnhancedMatchAdjustment(this.CurrentCalType, s2pData);
                    s2pData = null;
                }
             }
            catch (VNAArgumentException e1)
            {
                // VNAArgumentException is rethrown so the caller sees it, while other exceptions
                // are logged and turned into a Failure status.
                retStatus = HybridCalInputStatus.MTFailure;
                throw e1;
            }
            catch (Exception e1)
            {
                MtELWrapper.WriteErrorToEventLog("Error in HybridCal.", e1);
                retStatus = HybridCalInputStatus.Failure;
            }
            
            return retStatus;
        }

      

        /// <summary>
        /// A swept signal gives its start and stop; any other mode uses the CW frequency for both,
        /// so start equals stop. A null signal leaves the earlier values in place.
        /// </summary>
        private void GetAppropriateStartStop(IMixerSignalSetup signal, ref double strt, ref double stp)
        {
            if (signal != null)
            {
                if (signal.MixerMode == MixerMode.SweepFreq)
                {
                    strt = signal.StartFreq;
                    stp = signal.StopFreq;
                }
                else
                {
                    strt = signal.CWFreq;
                    stp = signal.CWFreq;
                }
            }
        }
        /// <summary>
        /// Orders a new base cal for the method and cal type, sets its error model to the same cal
        /// type, and then has the calibrator set up port p, with CW mode when isCW is true.
        /// </summary>
        private void CallMTToSetupcal(IRFCalibrator calibrator, CalPort p, CalMethod method,
            CalType calType, HybridCalMethod hybridCalMethod, bool isCW)
        {
            this.CommonRFStructures.BaseCal = CalFactory.orderCal(method, calType);
            this.CommonRFStructures.BaseCal.ErrorModel = calType;
            ((RFCalibrator)calibrator).SetUpForHybridEnhancedMatchCal(method, calType, p, isCW);
        }


        /// <summary>
        /// The entry point for a hybrid cal. It records the two files, pre-sizes the working lists,
        /// validates and loads the files, then performs the match; thru measurement is enabled only
        /// on full success.
        /// </summary>
        internal HybridCalInputStatus InputHybridCalSetup(IRFCalibrator calibrator, string file1Path, string file2Path, ApplicationMeasurementEnum cMeasurementType)
        {
            HybridCalInputStatus retStatus = HybridCalInputStatus.Success;
            // The calibrator must be an RFCalibrator; this cast is outside the try, so a failure
            // here reaches the caller directly.
            this.CommonRFStructures = ((RFCalibrator)calibrator).CommonRFAccess;
            try
            {
                int numOfFiles = MaxFile;
                if (retStatus == HybridCalInputStatus.Success)
                {
                    List<string> files = new List<string>();
                    files.Add(file1Path);
                    files.Add(file2Path);
                    this.ResultantCalPort = HybridCalResultantCalPorts.Port_NULL;
                    this.CalType = HybridCalTypes.Cal2Port;

                    // The stored paths are replaced by the two given paths; the padding loop that
                    // follows adds entries only if fewer than MaxFile were added.
                    this.filePath.Clear();
                    foreach (string file in files)
                    {
                        filePath.Add(file);
                    }

                    int i;
                    string tempStr;
                    for (i = filePath.Count; i < MaxFile; i++)
                    {
                        tempStr = " ";
                        filePath.Add(tempStr);
                    }
                    List<RFCalibrator> calList = new List<RFCalibrator>();
                    List<IRFCalCoefficientCollection> coeffList = new List<IRFCalCoefficientCollection>();
                    List<RcvrCalModule> rcvrList = new List<RcvrCalModule>();
                    // Null placeholders give InitialValidation one indexed slot per file to fill.
                    for (i = 0; i < numOfFiles; i++)
                    {
                        RFCalibrator cal = null;
                        calList.Add(cal);
                        coeffList.Add(null);
                        rcvrList.Add(null);
                    }
                    retStatus = InitialValidation(files, this.s2pFilePath, ref calList, ref coeffList, ref rcvrList,
                         this.RefPlaneDifType, cMeasurementType);
                    if (retStatus == HybridCalInputStatus.Success)
                    {
                        retStatus = PerformHybridEnhancedMatch(calibrator, files, calList, coeffList, rcvrList);
                    }
                }
            }
            catch (VNAArgumentException e)
            {
                retStatus = HybridCalInputStatus.MTFailure;
                throw e;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in HybridCal.", e);
                retStatus = HybridCalInputStatus.Failure;
            }
            finally
            {
                // This runs even when an exception is rethrown, but CanMeasureThru is set only
                // when the status is still Success.
                if (retStatus == HybridCalInputStatus.Success)
                {
                    CanMeasureThru = true;
                }
            }
            return retStatus;
         }

       

        /// <summary>
        /// Setting it to false also drops the stored input frequency list when that list has
        /// entries.
        /// </summary>
        public bool CanMeasureThru
        {
            get { return canMeasureThru; }
            internal set
            {
                canMeasureThru = value;
                if (!canMeasureThru)
                {
                    if (this.LastHybridInputFreqList.Count > 0)
                    {
                        this.LastHybridInputFreqList = null;
                    }
                }
            }
        }

        /// <summary>
        /// Restored by deserialization and reset to TX_NULL by SetToDefault.
        /// </summary>
        public TransmissionPort CalAPortFor2To4Port
        {
            get { return calAPortFor2To4; }
            internal set { calAPortFor2To4 = value; }
        }

        /// <summary>
        /// In S2P-file mode it loads s2pFilePath and swaps ports if requested, turning any load
        /// error into a VNAArgumentException with IncorrectFrequency. Otherwise it builds data on
        /// freqList and passes it to a coaxial circuit model set from tLine, with the line
        /// impedance used for both the real and the base impedance, then returns that data.
        /// </summary>
        private MTS2PData GenerateS2P(OutputRefPlaneDifType type, List<double> freqList)
        {
            MTS2PData s2pData = null;
            Rendalor.Calibration.CalCircuitFactory c1 = null;
            Rendalor.Calibration.CalCircuitModel cc1 = null;
            if (type == OutputRefPlaneDifType.S2PFile)
            {
                try
                {
                    s2pData = new MTS2PData(s2pFilePath);
                    if (RevertS2PPort)
                    {
                        s2pData.SwapS2PData();
                    }
                }
                catch(Exception e )
                {
                     throw new VNAArgumentException( ExceptionEnum.IncorrectFrequency, e.Message, "InvalidFile");
                }
            }
            else
            {
                s2pData = new MTS2PData(freqList);
                c1 = new Rendalor.Calibration.CalCircuitFactory();
                cc1 = c1.orderCircuit(CircuitType.COAXIAL, s2pData);
                ITLineCkt tLine = this.tLine;
                cc1.SetParameter(CircuitParam.IMPEDANCE_REAL, tLine.LineImpedance);
                cc1.SetParameter(CircuitParam.LENGTH, tLine.Length);
                cc1.SetParameter(CircuitParam.LOSS, tLine.LineLoss);
                cc1.SetParameter(CircuitParam.REF_FREQUENCY, tLine.RefFrequency);
                cc1.SetParameter(CircuitParam.IMPEDANCE_BASE, tLine.LineImpedance);
                cc1.SetParameter(CircuitParam.RELATIVE_CONST_REAL, tLine.DielectricVal);
                cc1.createCircuit();
            }
            return s2pData;
        }




        #endregion

        /// <summary>
        /// Replacing the model here is kept by serialization, while InitializeFromClone and
        /// SetToDefault change the existing object in place.
        /// </summary>
        public ITLineCkt TLine
        {
            get
            {
                return tLine;
            }
            set
            {
                tLine = value;
            }
        }

        /// <summary>
        /// Chooses between the S2P file and the line model in GenerateS2P; the S2P file's existence
        /// is checked only in S2PFile mode.
        /// </summary>
        public OutputRefPlaneDifType RefPlaneDifType
        {
            get
            {
                return refPlaneDiffType;
            }
            set
            {
                refPlaneDiffType = value;
            }
        }

        /// <summary>
        /// Read by GenerateS2P only in S2PFile mode.
        /// </summary>
        public bool RevertS2PPort
        {
            get
            {
                return revertS2PPort;
            }
            set
            {
                revertS2PPort = value;
            }
        }
    }
}
