/*
 * Drives a two-port EO/OE measurement on one channel. It holds the user's settings: the EO port, a
 * CHX calibration file, an S2P file and whether to swap that file's ports. Each setting raises its
 * own change event. CalculateErrorTerm validates both files, applies the CHX calibration to the
 * channel's RF calibrator, updates the error terms from the S2P data and commits. The system
 * control must be set, through the ISystemControl constructor or SetSystemControl, before any
 * validated accessor runs, because every such accessor dereferences it. Settings survive
 * serialization and cloning, but the optical type and UseCurrentCal are not carried.
 */
using System;

namespace AC_MiddleTier.Impl.PostProcessing
{
    using AC_MiddleTier.Impl.ActionClass;
    using AC_MiddleTierPublic;
    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.PostProcessing;
    using AC_MiddleTierPublic.PostProcessing.Calibration;
    using AC_MiddleTierPublic.VNAException;
    using Rendalor.Calibration;

    /// <summary>
    /// This Calibrator will implement two-source two ports EOOE measurement
    /// </summary>
    [Serializable]
    internal partial class EOOEMeasurement : PostProcessingControlBase, IEOOEMeasurement, System.Runtime.Serialization.ISerializable
    {
        #region private fields

        #region CalPortSelection

        /// <summary>
        /// Holds only port 1 or port 2 when written through EOPortSelection. Deserialization and
        /// InitializeFromClone write it directly without that check.
        /// </summary>
        private CalPortBit eoPortSelection;

        #endregion

        #region S2PFilepath
        /// <summary>
        /// "Select File" is the placeholder text, which SetToDefault also restores for both file
        /// paths.
        /// </summary>
        private String s2pFile = "Select File";
        #endregion

                #region CHXFilepath
        private String chxFile = "Select File";
        #endregion

                #region IsSwapPorts
        /// <summary>
        /// When true, GetS2PData swaps the ports of the loaded S2P data before it is used.
        /// </summary>
        private bool isSwap = false;
        #endregion

        #region OpticalType
        /// <summary>
        /// Set only by the two non-serialization constructors and not written by GetObjectData, so
        /// a deserialized instance keeps Unknown here.
        /// </summary>
        private OpticalCalType opticalType = OpticalCalType.Unknown;
        #endregion

        internal ChannelEnum chanNum;
        private IMeasureEO measureEO;
        /// <summary>
        /// Assigned only by the ISystemControl constructor and by SetSystemControl.
        /// ValidateAvailableSystemPorts and CalculateErrorTerm dereference it.
        /// </summary>
        private ISystemControl m_sysCtrl;

        private OpticalCalType OpticalType
        {
            get { return opticalType; }
            set { opticalType = value; }
        }

        #endregion

        #region Events

        #region EOPortSelectionChangeEvent

        public event EventHandler EOPortSelectionChangeEvent;

        #endregion

        #region CHXFilePathChangeEvent

        public event EventHandler CHXFilePathChangeEvent;

        #endregion

        #region S2PFilePathChangeEvent

        public event EventHandler S2PFilePathChangeEvent;

        #endregion

        #region SwapPortSettingChangeEvent

        public event EventHandler SwapPortSettingChangeEvent;

        #endregion
        #endregion

        #region  public propeties
        /// <summary>
        /// This property holds the EO Port selection
        /// </summary>
        public CalPortBit EOPortSelection
        {
            // The getter validates too, so even reading the port throws when an external ports
            // test set is on.
            get
            {
                ValidateAvailableSystemPorts();
                return eoPortSelection;
            }
            set
            {
                ValidateAvailableSystemPorts();
                // Starts as the current port and is passed by ref, so a rejected value leaves it
                // unchanged.
                CalPortBit oldportNumber = eoPortSelection;

                try
                {
                    ValidateEOPort(value,ref oldportNumber);
                }
                catch (Exception exception)
                {
                    throw exception;
                }
                finally
                {
                    // Runs on success and on rejection, so the field gets either the new port or
                    // its old value back, and subscribers are notified in both cases.
                    eoPortSelection = oldportNumber;

                    if (EOPortSelectionChangeEvent != null)
                        EOPortSelectionChangeEvent(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// This holds the CHX File Path
        /// </summary>
        public String CHXFilePath
        {
            get
            {
                ValidateAvailableSystemPorts();
                return chxFile;
            }
            set
            {
                ValidateAvailableSystemPorts();
                try
                {
                    // The path is stored without any check. It is only opened and validated when
                    // CalculateErrorTerm or IsValidCHXFile runs.
                    chxFile = value;

                    if (CHXFilePathChangeEvent != null)
                        CHXFilePathChangeEvent(this, new EventArgs());
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// This holds the S2P File Path
        /// </summary>
        public String S2PFilePath
        {
            get
            {
                ValidateAvailableSystemPorts();
                return s2pFile;
            }
            set
            {
                ValidateAvailableSystemPorts();
                try
                {
                    s2pFile = value;

                    if (S2PFilePathChangeEvent != null)
                        S2PFilePathChangeEvent(this, new EventArgs());
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// This indicate whether Swap port settings need to be done or not for S2P data
        /// </summary>
        public bool IsSwapPort
        {
            get
            {
                ValidateAvailableSystemPorts();
                return isSwap;
            }
            set
            {
                ValidateAvailableSystemPorts();
                try
                {
                    isSwap = value;

                    if (SwapPortSettingChangeEvent != null)
                        SwapPortSettingChangeEvent(this, new EventArgs());
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Unlike the other settings, this accessor does not call ValidateAvailableSystemPorts.
        /// </summary>
        public IMeasureEO MeasureEO 
        { 
            get 
            { 
                return measureEO; 
            }
            set
            {
                measureEO = value;
            }
        }
        #endregion

        /// <summary>
        /// Restores the fields written by GetObjectData. It does not set m_sysCtrl, so
        /// SetSystemControl is needed before the validated accessors are used.
        /// </summary>
        public EOOEMeasurement(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
                // Entries are matched by name. Unknown names are ignored, and missing ones leave
                // the field at its initializer value.
                foreach (var prop in info)
                {
                    switch (prop.Name)
                    {
                        case "ChannelNumber":
                            chanNum = (ChannelEnum)prop.Value;
                            break;
                        case "EOPortSelection":
                            eoPortSelection = (CalPortBit)prop.Value;
                            break;
                        case "CHXFilePath":
                            chxFile = (String)prop.Value;
                            break;
                        case "S2PFilePath":
                            s2pFile = (String)prop.Value;
                            break;
                        case "IsSwapPort":
                            isSwap = (bool)prop.Value;
                            break;
                        case "MeasureEO":
                            measureEO = (IMeasureEO)prop.Value;
                            break;
                    }
                }
                // A stream without a MeasureEO entry still yields a usable instance, built against
                // the base SysCtrl and the restored channel.
                if (measureEO == null)
                {
                    measureEO = new MeasureEO(SysCtrl, chanNum);
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of EOOEMeasurement", ex);
                throw ex;
            }
        }

        /// <summary>
        /// In PostProFlag based Cal state Machine, we will have to implement this func, so that we can auto-execute it, if we have to. In this case , we dont need it.
        /// So just keep a blank implementation
        /// </summary>
        public override void PerformProcessing()
        {
        }
        
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            try
            {
               // These six names must match the cases in the deserialization constructor.
               info.AddValue("ChannelNumber", chanNum);
               info.AddValue("EOPortSelection", eoPortSelection);
               info.AddValue("CHXFilePath", chxFile);
               info.AddValue("S2PFilePath", s2pFile);
               info.AddValue("IsSwapPort", isSwap);
               info.AddValue("MeasureEO", measureEO);
            }
            catch (Exception exception)
            {
                // Failures are logged and not rethrown, so the serialized data may be incomplete.
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of EOOEMeasurement.", exception);
            }
        }

        /// <summary>
        /// Initializes a new instance of the member of the class from its clone.
        /// </summary>
        public void InitializeFromClone(IEOOEMeasurement clone)
        {
            try
            {
                if (clone != null)
                {
                    // The values are read through the clone's public getters, which run the
                    // clone's own ports check and can throw.
                    eoPortSelection = clone.EOPortSelection;
                    chxFile = clone.CHXFilePath;
                    s2pFile = clone.S2PFilePath;
                    isSwap = clone.IsSwapPort;
                    // This requires measureEO to be non-null, which holds after the ISystemControl
                    // constructor, deserialization or SetSystemControl.
                    measureEO.InitializeFromClone(clone.MeasureEO);
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception exception)
            {
                // Any failure is logged and swallowed, which can leave some fields copied and
                // others not.
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of EOOEMeasurement", exception);
            }
        }

        /// <summary>
        /// Set parameters to default parameters
        /// </summary>
        public void SetToDefault()
        {
            // Port 1 is the default EO port.
            eoPortSelection = CalPortBit.Port1;
            chxFile = "Select File";
            s2pFile = "Select File";
            isSwap = false;
            // This also resets the nested measurement and needs measureEO to be non-null.
            measureEO.SetToDefault();
        }
        #region constructors

        /// <summary>
        /// Target constructor
        /// </summary>
        /// <param name="action">used to run this class' processing on a alternate thread</param>
        public EOOEMeasurement(IIActionClass action, ChannelEnum chanNum, OpticalCalType opticalType)
            : base(action)
        {
            // Neither m_sysCtrl nor measureEO is set here, so SetSystemControl must follow before
            // the settings or CalculateErrorTerm are used.
            this.chanNum = chanNum;
            this.opticalType = opticalType;
        }

        /// <summary>
        /// Set the standard calibration's and source's system controls for a deserialized object.
        /// </summary>
        public void SetSystemControl()
        {
            // The base SysCtrl becomes the control used by validation and CalculateErrorTerm.
            m_sysCtrl = SysCtrl;
            IMeasureEO savedMeasureEO = measureEO;
            // Rebuilds the nested measurement against the current system control, then copies over
            // the settings of the previous instance if there was one.
            measureEO = new MeasureEO(SysCtrl, chanNum);
            if (savedMeasureEO != null)
                measureEO.InitializeFromClone(savedMeasureEO);
        }
        
        public EOOEMeasurement(ISystemControl systemControl, ChannelEnum chanNum, OpticalCalType opticalType)
        {
            this.chanNum = chanNum;
            m_sysCtrl = systemControl;
            measureEO = new MeasureEO(m_sysCtrl, this.chanNum);
            this.opticalType = opticalType;
        }
        #endregion


        /// <summary>
        /// This function validates the CHX File
        /// </summary>
        public IEOOEMeasurementMsg ValidateCHXFile(String chxFilePath, CalPortBit eoPort)
        {
            // BlockifIsIMDView has an empty body, so this call has no effect.
            BlockifIsIMDView();
            return this.GenerateErrorMsg(this.IsValidCHXFile(chxFilePath, eoPort));
        }

        /// <summary>
        /// This function validates the CHX File
        /// </summary>
        public EOMeasurementErrorEnum IsValidCHXFile(String chxFilePath, CalPortBit eoPort)
        {
            // Unzips and loads the CHX file; null means the archive held no ChRFCalibrator.xml.
            RFCalibrator tempRFCal = GetRfCalibrator(chxFilePath);
            
            if (tempRFCal == null)
                return EOMeasurementErrorEnum.CorruptCalibration;

            return CheckIfValidCal(tempRFCal, eoPort);
        }

        /// <summary>
        /// The extension test is case-insensitive: "a.S2P" passes and "a.s4p" fails. A path with no
        /// extension yields false.
        /// </summary>
        public bool ValidateSnPFileType(string charFilePath)
        {
            bool fileType = false;
            string extension = System.IO.Path.GetExtension(charFilePath);
            if (string.Compare(extension, ".s2p", true) == 0)
            {
                fileType = true;
            }
            return fileType;
        }

        /// <summary>
        /// This function validates the S2P file
        /// </summary>
        public EOMeasurementErrorEnum IsValidS2PFile(String s2pFilePath, double calStartFreq, double calStopFreq)
        {
            // A missing file is reported as CorruptS2PFile, the same code as a file that cannot be
            // parsed.
            if (System.IO.File.Exists(s2pFilePath))
            {
                if (ValidateSnPFileType(s2pFilePath))
                {
                    MTS2PData s2pData = this.GetS2PData(s2pFilePath);
                    if (s2pData == null)
                        return EOMeasurementErrorEnum.CorruptS2PFile;

                    // Only the first and last frequencies are compared, so the file's frequency
                    // list is taken to run from lowest to highest.
                    return CheckFreqMatch(s2pData.FreqList[0], s2pData.FreqList[s2pData.FreqList.Count - 1], calStartFreq, calStopFreq);
                }
                else
                    return EOMeasurementErrorEnum.NotValidS2pFile;
            }
            else
                return EOMeasurementErrorEnum.CorruptS2PFile;

        }

        /// <summary>
        /// Reports whether the calibration range lies outside the S2P range or has to be clipped to it
        /// </summary>
        /// <param name="snpStartFreq"></param>
        /// <param name="snpStopFreq"></param>
        /// <param name="calStartFreq"></param>
        /// <param name="calStopFreq"></param>
        /// <returns></returns>
        private EOMeasurementErrorEnum CheckFreqMatch(double snpStartFreq, double snpStopFreq, double calStartFreq, double calStopFreq)
        {
            EOMeasurementErrorEnum freqErr = EOMeasurementErrorEnum.NoError;
            // For an S2P span of 1–10 GHz: a calibration span of 11–20 GHz gives
            // NoOverlapWithS2PFile, 0.5–5 GHz gives ClipToFitS2P, and 2–8 GHz gives NoError.
            // Touching ends, such as a calibration stop equal to the S2P start, count as overlap.
            if (calStopFreq < snpStartFreq || calStartFreq > snpStopFreq)
            {
                freqErr = EOMeasurementErrorEnum.NoOverlapWithS2PFile;
            }
            else if (calStartFreq < snpStartFreq || calStopFreq > snpStopFreq)
            {
                freqErr = EOMeasurementErrorEnum.ClipToFitS2P;
            }
            return freqErr;
        }

        /// <summary>
        /// To get new optical type
        /// </summary>
        /// <param name="existingCal"></param>
        /// <returns></returns>
        private OpticalCalType GetAppropriateOpticalType(ICommonRFCalParams existingCal)
        {
            // Combines this measurement's optical type with the one stored in the CHX calibration
            // to get the type passed to ApplyExistingCalFromOEEO.
            return HelperFunctions.GetAppropriateEOOEOType(opticalType, existingCal.OpticalCalType);
        }

        /// <summary>
        /// This function will calculate the Error terms of the EOOE Measurement
        /// </summary>
        public IEOOEMeasurementMsg CalculateErrorTerm()
        {
            BlockifIsIMDView();
            ValidateAvailableSystemPorts();
            EOMeasurementErrorEnum errorCode = EOMeasurementErrorEnum.NoError;
            try
            {
                // If the channel is already in an RF calibration state, nothing is applied and
                // UnknownError is returned at once.
                if (m_sysCtrl.ChannelCollection[chanNum].TransmisionReflection.RFCalibrator.InRFCalState)
                {
                    return GenerateErrorMsg(EOMeasurementErrorEnum.UnknownError);
                }
                errorCode = IsValidCHXFile(CHXFilePath, EOPortSelection);

                if (errorCode == EOMeasurementErrorEnum.NoError)
                {
                    // Unzips the CHX archive a second time, because IsValidCHXFile does not keep
                    // the calibrator it loaded.
                    RFCalibrator rfCal = GetRfCalibrator(CHXFilePath);
                    // The target frequency grid is the CHX calibration's frequency list, built
                    // with the channel's SnP setups. Its ends set the span the S2P file must
                    // cover.
                    MTS2PData s2pData = new MTS2PData(rfCal.CoefficientsCollection.FrequencyList, SysCtrl.ChannelCollection[chanNum].TransmisionReflection.SnPSetups);

                    errorCode = IsValidS2PFile(S2PFilePath, s2pData.FreqList[0], s2pData.FreqList[s2pData.FreqList.Count - 1]);
                    // A ClipToFitS2P result still goes ahead. That code stays in errorCode and is
                    // returned after a successful update.
                    if (errorCode == EOMeasurementErrorEnum.NoError || errorCode == EOMeasurementErrorEnum.ClipToFitS2P)
                    {
                        // Read again, with the port swap applied if IsSwapPort is set. A null here
                        // is caught below and ends as UnknownError.
                        MTS2PData s2pDataRealized = GetS2PData(S2PFilePath);

                        RFCalibrator CalibrateWithCHX = (RFCalibrator)m_sysCtrl.ChannelCollection[chanNum].TransmisionReflection.RFCalibrator;

                        // The CHX calibration must be applied to the channel's calibrator before
                        // UpdateErrorTerm uses that calibrator's base module.
                        CalibrateWithCHX.ApplyExistingCalFromOEEO(rfCal, GetAppropriateOpticalType(rfCal.ExistingCal));

                        // Passes the measured S2P data, the target grid and the EO port converted
                        // to a calibration port.
                        CalibrateWithCHX.ChannelComponents.BaseCalModule.UpdateErrorTerm(s2pDataRealized, s2pData, HelperFunctions.GetCalPortFromCalPortBit(EOPortSelection));

                        // The channel's application is committed only after the error terms have
                        // been updated.
                        m_sysCtrl.ChannelCollection[chanNum].CurrentApplication.Commit();
                    }
                }
            }
            catch (Exception exception)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Two port EO-OE Measurement.", exception);
                // Any exception during validation, application or commit becomes UnknownError
                // after being logged.
                errorCode = EOMeasurementErrorEnum.UnknownError;
            }
            return GenerateErrorMsg(errorCode);
        }

        private MTS2PData GetS2PData(string s2pFilePath)
        {
            MTS2PData s2pDataRealized = null;
            try
            {
                // The S2P file is parsed with the channel's SnP setups.
                s2pDataRealized = new MTS2PData(s2pFilePath, SysCtrl.ChannelCollection[chanNum].TransmisionReflection.SnPSetups);
                if (s2pDataRealized != null && IsSwapPort)
                {
                    s2pDataRealized.SwapS2PData();
                }
            }
            catch (Exception)
            {
                
            }
            // Null is returned whenever parsing throws, since the exception is swallowed above.
            return s2pDataRealized;
        }

        private RFCalibrator GetRfCalibrator(string chxFilePath)
        {
            // The temporary folder sits under the serialization path. Every call unzips into this
            // same folder and deletes it afterwards.
            string tempFolder = m_sysCtrl.SystemPath.SerializationPath + "File";
            string rfcalFile = tempFolder + @"\ChRFCalibrator.xml";
            RFCalibrator rFCal = null;
            try
            {
                // Exceptions from unzipping or loading propagate to the caller. The finally block
                // still removes the folder.
                SerializerDeserializerFilesHandler.UnzipToPredefineFolder(chxFilePath, tempFolder);

                // An archive without ChRFCalibrator.xml yields null, which IsValidCHXFile reports
                // as CorruptCalibration.
                if (System.IO.File.Exists(rfcalFile))
                {
                    rFCal = RFCalibratorHelper.GetRFCalibrator(rfcalFile);
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException)
            {
                throw;
            }
            finally
            {
                if(System.IO.Directory.Exists(tempFolder))
                    System.IO.Directory.Delete(tempFolder,true);
            }
            return rFCal;
        }

        private IEOOEMeasurementMsg GenerateErrorMsg(EOMeasurementErrorEnum error)
        {
            IEOOEMeasurementMsg tempMsg = new EOOEMeasurementMsg(error);
            return tempMsg;
        }

        private EOMeasurementErrorEnum CheckIfValidCal(RFCalibrator cal, CalPortBit eoPort)
        {
            // Starts as NotValidTwoPortCal, so any calibration type not handled below is rejected.
            EOMeasurementErrorEnum returnCode = EOMeasurementErrorEnum.NotValidTwoPortCal;

            if (cal.CalExist)
            {
                switch (cal.CalType)
                {
                    case CalType.TwoPortCal:
                    case CalType.TwoPortCalPartial:
                    case CalType.TwoPortPowerCal:
                        // Full, partial and power two-port calibrations are judged by the two-port
                        // type of their reflection-channel subset.
                        returnCode = CheckAppropriateTwoPortCaltype(cal.ExistingCal.TwoPortSubSets[CalNum.ReflChannel].CalType, eoPort);
                        break;
                    // A one-path reflection/receiver calibration is accepted for either EO port.
                    case CalType.OnePathCalReflRecv:
                        returnCode = EOMeasurementErrorEnum.NoError;
                        break;
                    case CalType.Flatness:
                        // A flatness calibration only suits port 1 as the EO port, and
                        // FlatnessPort2 only suits port 2.
                        if (eoPort == CalPortBit.Port1)
                            returnCode = EOMeasurementErrorEnum.NoError;
                        break;
                    case CalType.FlatnessPort2:
                        if (eoPort == CalPortBit.Port2)
                            returnCode = EOMeasurementErrorEnum.NoError;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // CalibrationNotFound is returned when the archive loaded but holds no
                // calibration.
                returnCode = EOMeasurementErrorEnum.CalibrationNotFound;
            }

            return returnCode;
        }

        private EOMeasurementErrorEnum CheckAppropriateTwoPortCaltype(TwoPortCalType twoPortCalType, CalPortBit eoPort)
        {
            EOMeasurementErrorEnum returnVal = EOMeasurementErrorEnum.NotValidTwoPortCal;

            // An unratioed calibration suits either port. B2OverR is accepted only with EO port 1,
            // and B1OverR only with EO port 2. Every other type gives NotValidTwoPortCal.
            switch (twoPortCalType)
            {
                case TwoPortCalType.Unratioed:
                    returnVal = EOMeasurementErrorEnum.NoError;
                    break;
                case TwoPortCalType.B2OverR:
                    if (eoPort == CalPortBit.Port1)
                        returnVal = EOMeasurementErrorEnum.NoError;
                    break;
                case TwoPortCalType.B1OverR:
                    if (eoPort == CalPortBit.Port2)
                        returnVal = EOMeasurementErrorEnum.NoError;
                    break;
                default:
                    break;
            }
            return returnVal;
        }

        public void BlockifIsIMDView()
        {
        }
        
        /// <summary>
        /// Method to validate system controls
        /// </summary>
        private void ValidateAvailableSystemPorts()
        {
            // Throws when an external ports test set is on. Every EO port, CHX, S2P and swap
            // accessor, the UseCurrentCal setter and CalculateErrorTerm call this first.
            if (m_sysCtrl.Configuration.IsExternalPortsTestSetOn)
            {
                throw new VNAArgumentException(ExceptionEnum.InvalidCmndIn4XCnfg, "2 port EOOE commands not available on a 4 port test set.", "Not Available");
            }
        }


        /// <summary>
        /// Not written by GetObjectData or copied by InitializeFromClone.
        /// </summary>
        private bool useCurrentCal;
        public event EventHandler UseCurrentCalValueChangeEvent;

        /// <summary>
        /// When true the measurement uses the channel's current calibration instead of the one in
        /// the CHX file.
        /// </summary>
        public bool UseCurrentCal
        {
            // The getter skips the ports check, but the setter below runs it.
            get { return useCurrentCal; }
            set
            {
                ValidateAvailableSystemPorts();
                useCurrentCal = value;
                if (UseCurrentCalValueChangeEvent != null)
                {
                    UseCurrentCalValueChangeEvent(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// A two-port EO/OE measurement is made on one of the two ports of the calibration
        /// (port 1 or port 2): such a port is taken into newPort; any other selection is refused
        /// and newPort keeps the port already selected.
        /// </summary>
        private void ValidateEOPort(CalPortBit port, ref CalPortBit newPort)
        {
            // Any other value throws here before newPort is written, which is how the
            // EOPortSelection setter keeps its old port.
            if (port != CalPortBit.PORT1 && port != CalPortBit.PORT2)
            {
                throw new VNAArgumentException(ExceptionEnum.InvalidPortError, "EO port must be port 1 or port 2.", "Invalid Port");
            }
            newPort = port;
        }
    }
}
