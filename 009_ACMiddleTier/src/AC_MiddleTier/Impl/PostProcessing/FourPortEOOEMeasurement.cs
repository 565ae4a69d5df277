/*
 * Holds the settings for a four-port EO/OE measurement and uses them to update the channel's RF
 * calibration error terms. The settings are a configuration, the EO and OE port choices, a CHX
 * calibration archive path, an SnP data file path, a port remap and a swap flag.
 * CalculateErrorTerm drives the work. It checks the external test set and the channel's
 * calibration state, then validates the ports against the configuration and against the
 * calibration unzipped from the CHX archive, and checks the SnP file's existence, type and
 * frequency span. It then hands the file data and the CHX calibration to the channel's calibrator
 * and commits the application. Every check reports an EOMeasurementErrorEnum, and the first one
 * that fails decides the result, which callers receive wrapped in an IEOOEMeasurementMsg. A system
 * control and a MeasureEO must be in place before measuring: the ISystemControl constructor
 * supplies both, while the action constructor leaves them to SetSystemControl.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Rendalor.Calibration;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Persisted only through GetObjectData and the (SerializationInfo, StreamingContext)
    /// constructor, so a field added to one must be added to the other under the same entry name.
    /// </summary>
    [Serializable()]
    internal class FourPortEOOEMeasurement : PostProcessingControlBase, IFourPortEOOEMeasurement, ISerializable
    {
        /// <summary>
        /// The "Select File" placeholder is both the initial and the default value; until a real
        /// path replaces it, File.Exists fails in PerformValidations and the result is
        /// SnPFileNotFound.
        /// </summary>
        private string snpFile = "Select File";
        /// <summary>
        /// Path of the zip archive that GetRfCalibrator unpacks to reach ChRFCalibrator.xml; it
        /// starts with the same placeholder as snpFile.
        /// </summary>
        private string chxFile = "Select File";
        /// <summary>
        /// May hold a single port or a combination value; GetPortCollectionAsSet expands it into
        /// single ports for the overlap and file checks.
        /// </summary>
        private CalPortBit eoPortSelection;
        private CalPortBit oePortSelection;
        /// <summary>
        /// Key into m_sysCtrl.ChannelCollection for every channel lookup, and passed to each
        /// MeasureEO this class creates.
        /// </summary>
        internal ChannelEnum chanNum;
        /// <summary>
        /// Not among the serialized entries, so a deserialized instance keeps this initializer;
        /// GetAppropriateOpticalType combines it with the CHX calibration's own optical type.
        /// </summary>
        private OpticalCalType opticalType = OpticalCalType.DirectModulated;
        /// <summary>
        /// Decides the allowed port ranges in IsValidPortSelection, the accepted calibration types
        /// in CheckIfValidCal and the accepted SnP types in IsValidSnPFileType.
        /// </summary>
        private FourPortEOOEConfig configSelection;
        /// <summary>
        /// Remap that ReassignPorts applies to every S3P and S4P file loaded here; both
        /// constructors start it as the identity map.
        /// </summary>
        private IDictionary<PortNumberEnum, PortNumberEnum> s4pPortAssignment;
        /// <summary>
        /// Only S2P loading reads this: when true the parsed data goes through SwapS2PData. S3P and
        /// S4P data use the remap instead.
        /// </summary>
        private bool isSwap;
        private IMeasureEO measureEO;
        /// <summary>
        /// Null until the ISystemControl constructor or SetSystemControl sets it; the test-set
        /// check, channel lookups and the unzip folder path all go through it.
        /// </summary>
        private ISystemControl m_sysCtrl;

        #region Deserialization Constructor

        public FourPortEOOEMeasurement(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Entries are matched by name, so their order does not matter, unknown names are
                // skipped and a missing entry leaves its field at the initializer or default
                // value.
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "ChannelNumber":
                            this.chanNum = (ChannelEnum)entry.Value;
                            break;

                        case "ConfigSelection":
                            this.configSelection = (FourPortEOOEConfig)entry.Value;
                            break;

                        case "EOPortSelection":
                            this.eoPortSelection = (CalPortBit)entry.Value;
                            break;

                        case "OEPortSelection":
                            this.oePortSelection = (CalPortBit)entry.Value;
                            break;

                        case "CHXFilePath":
                            this.chxFile = (string)entry.Value;
                            break;

                        case "SnPFilePath":
                            this.snpFile = (string)entry.Value;
                            break;

                        case "S4PPortsAssignment":
                            // The stored dictionary object becomes the live remap, so later
                            // SetToDefault calls write into it.
                            this.s4pPortAssignment = (IDictionary<PortNumberEnum, PortNumberEnum>)entry.Value;
                            break;

                        case "IsSwapPort":
                            this.isSwap = (bool)entry.Value;
                            break;

                        case "MeasureEO":
                            this.measureEO = (IMeasureEO)entry.Value;
                            break;
                    }
                }

                // No system control is restored from the entries, so m_sysCtrl is still null here;
                // SetSystemControl later builds a MeasureEO bound to the base class's system
                // control and copies this one's state into it.
                if (this.measureEO == null)
                    this.measureEO = new MeasureEO(m_sysCtrl, this.chanNum);
            }
            catch (Exception ex)
            {
                // A bad cast or other failure is logged and rethrown, so deserialization fails
                // instead of yielding a half-filled object.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of Four port EOOEMeasurement", ex);
                throw ex;
            }
        }
        #endregion

        #region IConnectionFilter Members

        public override void PerformProcessing()
        {
        }
        #endregion

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // These nine keys must match the case labels in the deserialization constructor
                // exactly; a renamed key would be silently ignored on load.
                info.AddValue("ChannelNumber", chanNum);
                info.AddValue("ConfigSelection", configSelection);
                info.AddValue("EOPortSelection", eoPortSelection);
                info.AddValue("OEPortSelection", oePortSelection);
                info.AddValue("CHXFilePath", chxFile);
                info.AddValue("SnPFilePath", snpFile);
                info.AddValue("S4PPortsAssignment", s4pPortAssignment);
                info.AddValue("IsSwapPort", isSwap);
                info.AddValue("MeasureEO", measureEO);
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so the serializer keeps whatever entries
                // were added before the failure.
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of Four port EOOEMeasurement.", ex);
            }
        }
        #endregion

        #region IFourPortEOOEMeasurement Members

        /// <summary>
        /// Copies every setting from another measurement; a null clone resets to defaults instead.
        /// </summary>
        public void InitializeFromClone(IFourPortEOOEMeasurement clone)
        {
            try
            {
                if (clone != null)
                {
                    // If reading a clone property throws, the catch below only logs it, and the
                    // fields already assigned keep their new values.
                    configSelection = clone.ConfigSelection;
                    eoPortSelection = clone.EOPortSelection;
                    oePortSelection = clone.OEPortSelection;
                    chxFile = clone.CHXFilePath;
                    snpFile = clone.SnPFilePath;
                    // Takes the clone's dictionary object as the remap, so a later SetToDefault
                    // here writes into that same object.
                    s4pPortAssignment = clone.S4PPortsAssignment;
                    isSwap = clone.IsSwapPort;
                    // measureEO must already exist; after the action constructor that means
                    // SetSystemControl has run. Its state is copied in, and the clone's MeasureEO
                    // object is not adopted.
                    measureEO.InitializeFromClone(clone.MeasureEO);
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception ex)
            {
                // Logged only, so callers get no signal that the copy stopped part way.
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of Four port EOOEMeasurement", ex);
            }
        }

        /// <summary>
        /// Restores EO on PortOne, OE on PortTwo, the identity remap, no swap, placeholder paths
        /// and the EOOFourPort configuration. Both port defaults are at most 8, which
        /// IsValidPortSelection requires for EOOFourPort.
        /// </summary>
        public void SetToDefault()
        {
            configSelection = FourPortEOOEConfig.EOOFourPort;
            eoPortSelection = CalPortBit.PortOne;
            oePortSelection = CalPortBit.PortTwo;
            chxFile = "Select File";
            snpFile = "Select File";
            // Writes through the indexer into the existing dictionary, adding or replacing the
            // four entries in place, so s4pPortAssignment must be non-null.
            s4pPortAssignment[PortNumberEnum.Port1] = PortNumberEnum.Port1;
            s4pPortAssignment[PortNumberEnum.Port2] = PortNumberEnum.Port2;
            s4pPortAssignment[PortNumberEnum.Port3] = PortNumberEnum.Port3;
            s4pPortAssignment[PortNumberEnum.Port4] = PortNumberEnum.Port4;
            isSwap = false;
            // Throws if measureEO is null, as after the action constructor before
            // SetSystemControl.
            measureEO.SetToDefault();
        }

        #endregion

        /// <summary>
        /// The identity port map, Port1-&gt;Port1 through Port4-&gt;Port4, that both constructors
        /// start with. The loop relies on Port1..Port4 being consecutive enum values.
        /// </summary>
        private static IDictionary<PortNumberEnum, PortNumberEnum> CreateIdentityPortAssignment()
        {
            IDictionary<PortNumberEnum, PortNumberEnum> portAssignment = new Dictionary<PortNumberEnum, PortNumberEnum>();
            for (PortNumberEnum portNum = PortNumberEnum.Port1; portNum <= PortNumberEnum.Port4; portNum++)
            {
                portAssignment.Add(portNum, portNum);
            }
            return portAssignment;
        }

        /// <summary>
        /// Leaves m_sysCtrl and measureEO unset; SetSystemControl must run before
        /// CalculateErrorTerm, InitializeFromClone, SetToDefault or any property that checks the
        /// test set.
        /// </summary>
        public FourPortEOOEMeasurement(IIActionClass action, ChannelEnum chanNum, OpticalCalType opticalType)
            : base(action)
        {
            this.chanNum = chanNum;
            s4pPortAssignment = CreateIdentityPortAssignment();
            this.opticalType = opticalType;
        }

        /// <summary>
        /// Ready for measurement at once: the system control and a MeasureEO for this channel are
        /// both set here.
        /// </summary>
        public FourPortEOOEMeasurement(ISystemControl systemControl, ChannelEnum chanNum, OpticalCalType opticalType)
        {
            this.chanNum = chanNum;
            s4pPortAssignment = CreateIdentityPortAssignment();
            m_sysCtrl = systemControl;
            measureEO = new MeasureEO(m_sysCtrl, this.chanNum);
            this.opticalType = opticalType;
        }
        /// <summary>
        /// Rebinds to the base class's system control and replaces measureEO, keeping the state
        /// the previous instance held.
        /// </summary>
        public void SetSystemControl()
        {
            m_sysCtrl = this.SysCtrl;
            IMeasureEO savedMeasureEO = measureEO;
            measureEO = new MeasureEO(m_sysCtrl, this.chanNum);
            // After the action constructor there is no earlier MeasureEO, so nothing is carried
            // over.
            if (savedMeasureEO != null)
                measureEO.InitializeFromClone(savedMeasureEO);
        }

        private OpticalCalType OpticalType
        {
            get
            {
                return opticalType;
            }
            set
            {
                opticalType = value;
            }
        }

        public void BlockifIsIMDView()
        {
        }

        #region IFourPortEOOEMeasurement Members

        /// <summary>
        /// Checks the given CHX path, ports and configuration without storing them. Port rules run
        /// first, and the archive is unzipped only when they pass.
        /// </summary>
        public IEOOEMeasurementMsg ValidatePortandCHXFile(string chxFilePath, CalPortBit eoPort, CalPortBit oePort, FourPortEOOEConfig selectedConfig)
        {
            BlockifIsIMDView();
            return this.GenerateErrorMsg(this.PerformPortandCHXValidations(chxFilePath, eoPort, oePort, selectedConfig));
        }

        /// <summary>
        /// Returns a message for validation and update outcomes, but a missing external test set
        /// escapes as a VNAArgumentException because that check runs before the try block.
        /// </summary>
        public IEOOEMeasurementMsg CalculateErrorTerm(FourPortMeasurementType measType)
        {
            BlockifIsIMDView();
            ValidateAvailableSystemPorts();
            EOMeasurementErrorEnum result = EOMeasurementErrorEnum.MessageOK;
            try
            {
                // While the channel's RF calibrator is in a calibration, the update is refused
                // with GenericError and nothing is changed or committed.
                if (m_sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.RFCalibrator.InRFCalState == true)
                {
                    return GenerateErrorMsg(EOMeasurementErrorEnum.GenericError);
                }

                // PerformValidations turns a NotValid type into InvalidSnPFile, because
                // IsValidSnPFileType accepts it for no configuration. So when the switch below is
                // reached it always matches one of its three cases.
                SXPFileType fileType = GetFileType(SnPFilePath);

                // Uses the stored ports and configuration, so the CHX archive is unzipped once
                // here for checking and again on the next step for the calibrator that gets
                // applied.
                result = PerformValidations(measType, EOPortSelection, OEPortSelection, ConfigSelection);
                if (result == EOMeasurementErrorEnum.MessageOK)
                {
                    RFCalibrator rfCalTemp = GetRfCalibrator(CHXFilePath);

                    switch (fileType)
                    {
                        case SXPFileType.S2P:
                            result = PerformS2PUpdation(rfCalTemp);
                            break;

                        case SXPFileType.S3P:
                            result = PerformS3PUpdation(rfCalTemp);
                            break;

                        case SXPFileType.S4P:
                            result = PerformS4PUpdation(rfCalTemp);
                            break;
                    }
                    // Commit follows the update step whatever it returned; a FreqNotMatching
                    // result leaves the calibrator unchanged before this call.
                    m_sysCtrl.ChannelCollection[this.chanNum].CurrentApplication.Commit();
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as from unzipping, parsing or applying the update, ends as
                // GenericError after being logged.
                MtELWrapper.WriteErrorToEventLog("Error in Four port EO-OE Measurement.", ex);
                result = EOMeasurementErrorEnum.GenericError;
            }
            return GenerateErrorMsg(result);
        }

        /// <summary>
        /// Runs the checks in order: port rules, CHX calibration, SnP file existence, then SnP
        /// type. The first failure is returned.
        /// </summary>
        public EOMeasurementErrorEnum PerformValidations(FourPortMeasurementType measType ,CalPortBit eoPort, CalPortBit oePort, FourPortEOOEConfig selectedConfig)
        {
            EOMeasurementErrorEnum result = EOMeasurementErrorEnum.MessageOK;
            SXPFileType fileType = SXPFileType.NotValid;

            // The CHX path comes from the stored CHXFilePath, while the ports and configuration
            // come from the arguments.
            result = this.PerformPortandCHXValidations(CHXFilePath, eoPort, oePort,selectedConfig);

            if (result == EOMeasurementErrorEnum.MessageOK)
            {
                if (File.Exists(SnPFilePath))
                {
                    fileType = GetFileType(System.IO.Path.GetExtension(SnPFilePath));
                    // IsValidSnPFileType reads the stored ConfigSelection, not selectedConfig, so
                    // this check always follows the current stored setting.
                    if (this.IsValidSnPFileType(fileType, measType) == false)
                        result = EOMeasurementErrorEnum.InvalidSnPFile;
                }
                else
                {
                    result = EOMeasurementErrorEnum.SnPFileNotFound;
                }
            }
            return result;
        }

        /// <summary>
        /// HelperFunctions picks the optical type from the configured one and the CHX
        /// calibration's; existingCal must be non-null or this throws.
        /// </summary>
        private OpticalCalType GetAppropriateOpticalType(ICommonRFCalParams existingCal)
        {
            return HelperFunctions.GetAppropriateEOOEOType(opticalType, existingCal.OpticalCalType);
        }
        #region "Update Error terms functions"

        /// <summary>
        /// Applies the CHX calibration to the channel and updates its error terms from a four-port
        /// file between the EO and OE ports.
        /// </summary>
        private EOMeasurementErrorEnum PerformS4PUpdation(RFCalibrator rfCalTemp)
        {
            EOMeasurementErrorEnum result = EOMeasurementErrorEnum.MessageOK;
            // Built from the CHX calibration's frequency list and the channel's SnP setups; it
            // supplies the calibration span and the target grid for UpdateErrorTerm.
            MTS4PData rfCalS4P = new MTS4PData(rfCalTemp.CoefficientsCollection.FrequencyList, m_sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.SnPSetups);
            // The first and last list entries form the calibration span; an empty frequency list
            // makes the index throw, which CalculateErrorTerm reports as GenericError.
            result = IsValidS4PFile(SnPFilePath, rfCalS4P.FreqList[0], rfCalS4P.FreqList[rfCalS4P.FreqList.Count - 1]);

            // Part2PortFormat means the spans overlap but the calibration extends beyond the file.
            // The update still runs, and the caller receives Part2PortFormat instead of MessageOK.
            if (result == EOMeasurementErrorEnum.MessageOK || result == EOMeasurementErrorEnum.Part2PortFormat)
            {
                RFCalibrator cal = (RFCalibrator)m_sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.RFCalibrator;
                // The CHX calibration replaces the channel's existing calibration first, so the
                // error-term update below is applied on top of it.
                cal.ApplyExistingCalFromOEEO(rfCalTemp, GetAppropriateOpticalType(rfCalTemp.ExistingCal));
                // Parses the file a second time (IsValidS4PFile parsed it once) with
                // S4PPortsAssignment applied again.
                Calibration.MTS4PData s4pData = GetS4PData(this.SnPFilePath);
                // EO and OE selections are converted to calibration ports; a combination value
                // goes to the helper as it stands.
                cal.ChannelComponents.BaseCalModule.UpdateErrorTerm(s4pData, rfCalS4P, HelperFunctions.GetCalPortFromCalPortBit(EOPortSelection), HelperFunctions.GetCalPortFromCalPortBit(OEPortSelection));
            }
            return result;
        }

        /// <summary>
        /// Same sequence as PerformS4PUpdation, for three-port files; the loaded data is remapped
        /// with S4PPortsAssignment as well.
        /// </summary>
        private EOMeasurementErrorEnum PerformS3PUpdation(RFCalibrator rfCalTemp)
        {
            EOMeasurementErrorEnum result = EOMeasurementErrorEnum.MessageOK;
            MTS3PData rfCalS3P = new MTS3PData(rfCalTemp.CoefficientsCollection.FrequencyList, m_sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.SnPSetups);
            result = IsValidS3PFile(SnPFilePath, rfCalS3P.FreqList[0], rfCalS3P.FreqList[rfCalS3P.FreqList.Count - 1]);
            if (result == EOMeasurementErrorEnum.MessageOK || result == EOMeasurementErrorEnum.Part2PortFormat)
            {
                RFCalibrator cal = (RFCalibrator)m_sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.RFCalibrator;
                cal.ApplyExistingCalFromOEEO(rfCalTemp, GetAppropriateOpticalType(rfCalTemp.ExistingCal));
                Calibration.MTS3PData s3pData = GetS3PData(this.SnPFilePath);
                cal.ChannelComponents.BaseCalModule.UpdateErrorTerm(s3pData, rfCalS3P, HelperFunctions.GetCalPortFromCalPortBit(EOPortSelection), HelperFunctions.GetCalPortFromCalPortBit(OEPortSelection));
            }
            return result;
        }

        /// <summary>
        /// Same sequence as PerformS4PUpdation, for two-port files; here the data is swapped when
        /// IsSwapPort is set instead of remapped.
        /// </summary>
        private EOMeasurementErrorEnum PerformS2PUpdation(RFCalibrator rfCalTemp)
        {
            EOMeasurementErrorEnum result = EOMeasurementErrorEnum.MessageOK;
            MTS2PData rfCalS2P = new MTS2PData(rfCalTemp.CoefficientsCollection.FrequencyList, m_sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.SnPSetups);
            result = IsValidS2PFile(SnPFilePath, rfCalS2P.FreqList[0], rfCalS2P.FreqList[rfCalS2P.FreqList.Count - 1]);
            if (result == EOMeasurementErrorEnum.MessageOK || result == EOMeasurementErrorEnum.Part2PortFormat)
            {
                RFCalibrator cal = (RFCalibrator)m_sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.RFCalibrator;
                cal.ApplyExistingCalFromOEEO(rfCalTemp, GetAppropriateOpticalType(rfCalTemp.ExistingCal));
                MTS2PData s2pData = GetS2PData(this.SnPFilePath);
                cal.ChannelComponents.BaseCalModule.UpdateErrorTerm(s2pData, rfCalS2P, HelperFunctions.GetCalPortFromCalPortBit(EOPortSelection), HelperFunctions.GetCalPortFromCalPortBit(OEPortSelection));
            }
            return result;
        }

        /// <summary>
        /// Port rules run before the CHX check so that a bad selection is reported without
        /// unzipping the archive.
        /// </summary>
        private EOMeasurementErrorEnum PerformPortandCHXValidations(string chxFilePath, CalPortBit eoPort, CalPortBit oePort, FourPortEOOEConfig selectedConfig)
        {
            EOMeasurementErrorEnum result = EOMeasurementErrorEnum.MessageOK;

            result = IsValidPortSelection(eoPort, oePort, selectedConfig);

            if (result == EOMeasurementErrorEnum.MessageOK)
            {
                result = IsValidCHXFile(chxFilePath, eoPort, oePort, selectedConfig);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Accepted types by configuration: EOOFourPort accepts S2P only; EOOFourPort2Port accepts
        /// S2P for OTA and S3P or S4P otherwise. EOOFourPort3Port is the reverse, and EOOTwoPort
        /// accepts S3P or S4P. NotValid or an unlisted configuration gives false.
        /// </summary>
        public bool IsValidSnPFileType(SXPFileType fileType, FourPortMeasurementType measType)
        {
            bool result = false;
            // Reading ConfigSelection runs the test-set check, so this throws VNAArgumentException
            // when the external test set is off.
            switch (this.ConfigSelection)
            {
                case FourPortEOOEConfig.EOOFourPort:
                    if (fileType == SXPFileType.S2P)
                    {
                        result = true;
                    }
                    break;

                case FourPortEOOEConfig.EOOFourPort2Port:
                    if (measType == FourPortMeasurementType.OTA)
                    {
                        if (fileType == SXPFileType.S2P)
                        {
                            result = true;
                        }
                    }
                    else
                    {
                        if (fileType == SXPFileType.S3P || fileType == SXPFileType.S4P)
                        {
                            result = true;
                        }
                    }
                    break;

                case FourPortEOOEConfig.EOOFourPort3Port:
                    if (measType == FourPortMeasurementType.OTA)
                    {
                        if (fileType == SXPFileType.S3P || fileType == SXPFileType.S4P)
                        {
                            result = true;
                        }
                    }
                    else
                    {
                        if (fileType == SXPFileType.S2P)
                        {
                            result = true;
                        }
                    }
                    break;

                case FourPortEOOEConfig.EOOTwoPort:

                    if (fileType == SXPFileType.S3P || fileType == SXPFileType.S4P)
                    {
                        result = true;
                    }
                    break;

                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Matching is case sensitive, so "a.S2P" gives NotValid. A bare extension works too,
        /// because Path.GetExtension(".s2p") returns ".s2p".
        /// </summary>
        public SXPFileType GetFileType(string filePath)
        {
            string fileExtn = System.IO.Path.GetExtension(filePath);
            SXPFileType fileType = SXPFileType.NotValid;

            switch (fileExtn)
            {
                case ".s2p":
                    fileType = SXPFileType.S2P;
                    break;

                case ".s3p":
                    fileType = SXPFileType.S3P;
                    break;

                case ".s4p":
                    fileType = SXPFileType.S4P;
                    break;
            }
            return fileType;
        }

        /// <summary>
        /// Unzips the archive into a work folder, loads ChRFCalibrator.xml from it and deletes the
        /// folder afterwards. It returns null when the archive has no such file.
        /// </summary>
        private RFCalibrator GetRfCalibrator(string chxFilePath)
        {
            // A fixed folder is reused on every call, and the recursive delete in finally removes
            // everything in it, not only the unzipped files.
            string dirName = m_sysCtrl.SystemPath.SerializationPath + "File";
            string chxFilePathNew = dirName + "\\" + "ChRFCalibrator.xml";

            RFCalibrator rfCalTemp = null;

            try
            {
                SerializerDeserializerFilesHandler.UnzipToPredefineFolder(chxFilePath, dirName);
                if (File.Exists(chxFilePathNew))
                {
                    rfCalTemp = RFCalibratorHelper.GetRFCalibrator(chxFilePathNew);
                }
            }
            catch (VNAArgumentException)
            {
                throw;
            }
            finally
            {
                if (Directory.Exists(dirName))
                {
                    Directory.Delete(dirName, true);
                }
            }

            return rfCalTemp;
        }


        private IEOOEMeasurementMsg GenerateErrorMsg(EOMeasurementErrorEnum error)
        {
            IEOOEMeasurementMsg msg = new EOOEMeasurementMsg(error);

            return msg;
        }

        /// <summary>
        /// A null calibrator, from an archive without ChRFCalibrator.xml, gives CHXFileInvalid;
        /// otherwise CheckIfValidCal decides the result.
        /// </summary>
        public EOMeasurementErrorEnum IsValidCHXFile(string chxFilePath,
                                                                         CalPortBit eoPort, CalPortBit oePort,
                                                                         FourPortEOOEConfig selectedConfig)
        {
            RFCalibrator cal = GetRfCalibrator(chxFilePath);
            if (cal == null)
                return EOMeasurementErrorEnum.CHXFileInvalid;

            EOMeasurementErrorEnum res = CheckIfValidCal(cal, eoPort, oePort, selectedConfig);
            return res;
        }

        /// <summary>
        /// Checks in order: a calibration must exist (else CalNotPresent), and every EO and OE port
        /// must be in its port selection (else IncorrectPortInFile). Last, the calibration type
        /// must suit the configuration, else IncorrectCallType. Example: EO PortF1F2 and OE
        /// PortThree give ports 1, 2 and 3; a calibration on PortF1F2F4 lacks port 3 and gives
        /// IncorrectPortInFile.
        /// </summary>
        private EOMeasurementErrorEnum CheckIfValidCal(RFCalibrator cal, CalPortBit eoPort,
                                                                        CalPortBit oePort,
                                                                        FourPortEOOEConfig selectedConfig)
        {
            EOMeasurementErrorEnum res = EOMeasurementErrorEnum.IncorrectCallType;

            if (cal.CalExist)
            {
                List<CalPortBit> eoPortSet = GetPortCollectionAsSet(eoPort);
                List<CalPortBit> oePortSet = GetPortCollectionAsSet(oePort);
                List<CalPortBit> eoOEPortSet = new List<CalPortBit>(eoPortSet);
                eoOEPortSet.AddRange(oePortSet);
                if (this.IsValidPortsInFile(cal, eoOEPortSet))
                {
                    switch (selectedConfig)
                    {
                        // Only EOOFourPort looks at the two-port subsets and the forward or
                        // reverse port order; the other configurations check the calibration type
                        // alone.
                        case FourPortEOOEConfig.EOOFourPort:
                            res = CheckIfValid2PortCal(cal, eoPort, oePort, selectedConfig);
                            break;

                        case FourPortEOOEConfig.EOOFourPort2Port:
                        case FourPortEOOEConfig.EOOFourPort3Port:

                            // The mixed configurations accept either relative receiver calibration
                            // type.
                            if (cal.CalType == CalType.RelativeReceiverCalibration || cal.CalType == CalType.FullNPortRelativeReceiverCalibration)
                                res = EOMeasurementErrorEnum.MessageOK;
                            break;

                        case FourPortEOOEConfig.EOOTwoPort:
                            // EOOTwoPort accepts only the full N-port relative receiver
                            // calibration.
                            if (cal.CalType == CalType.FullNPortRelativeReceiverCalibration)
                                res = EOMeasurementErrorEnum.MessageOK;
                            break;
                    }
                }
                else
                {
                    res = EOMeasurementErrorEnum.IncorrectPortInFile;
                }
            }
            else
            {
                res = EOMeasurementErrorEnum.CalNotPresent;
            }

            return res;
        }

        /// <summary>
        /// True when every requested port is in the calibration's port selection; an empty request
        /// is true. A selection GetPortCollectionAsSet does not recognize expands to an empty list,
        /// so any port then fails.
        /// </summary>
        private bool IsValidPortsInFile(RFCalibrator rfCal, List<CalPortBit> eooePortSet)
        {
            bool result = true;
            List<CalPortBit> portCombination = GetPortCollectionAsSet(Calibration.RFCalACCharDataExtensions.ToCalPortBit(rfCal.PortSelection));
            foreach (CalPortBit port in eooePortSet)
            {
                if (portCombination.Contains(port) == false)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Maps the calibration type to a result; types not listed in the switch keep
        /// IncorrectCallType.
        /// </summary>
        private EOMeasurementErrorEnum CheckIfValid2PortCal(RFCalibrator cal, CalPortBit eoPort, CalPortBit oePort, FourPortEOOEConfig selectedConfig)
        {
            EOMeasurementErrorEnum res = EOMeasurementErrorEnum.IncorrectCallType;
            CalPortBit setUpPortSelected = Calibration.RFCalACCharDataExtensions.ToCalPortBit(cal.ExistingCal.PortSelection);

            switch (cal.CalType)
            {
                case CalType.SOLT2:
                case CalType.SOLT3:
                case CalType.SOLR2:
                    // Subset 2 is tried only when subset 1 fails and subset 2 is in use, so either
                    // subset can make the calibration acceptable.
                    res = CheckAppropriateTwoPortCaltypeAndPorts(cal.ExistingCal.TwoPortSubSets[CalNum.CalNum1], eoPort, oePort, selectedConfig);
                    if (res != EOMeasurementErrorEnum.MessageOK && cal.ExistingCal.TwoPortSubSets[CalNum.CalNum2].IsUsed == true)
                    {
                        res = CheckAppropriateTwoPortCaltypeAndPorts(cal.ExistingCal.TwoPortSubSets[CalNum.CalNum2], eoPort, oePort, selectedConfig);
                    }
                    break;

                // A normalization passes with no port-order check.
                case CalType.Normalization:
                    res = EOMeasurementErrorEnum.MessageOK;
                    break;

                case CalType.ForwardReceiverCalibration:
                    // Forward and reverse receiver calibrations are checked against the whole
                    // calibration's port selection, not a subset's.
                    res = ValidateFwdRevPortSelection(setUpPortSelected, true, eoPort, oePort);
                    break;

                case CalType.ReverseReceiverCalibration:
                    res = ValidateFwdRevPortSelection(setUpPortSelected, false, eoPort, oePort);
                    break;
            }
            return res;
        }

        /// <summary>
        /// A SOLT2 subset passes outright, and forward or reverse subsets are checked for port
        /// order. Any other subset type gives IncorrectCallType.
        /// </summary>
        private EOMeasurementErrorEnum CheckAppropriateTwoPortCaltypeAndPorts(ITwoPortCalSubSet twoPortCalSubSet, CalPortBit eoPort, CalPortBit oePort, FourPortEOOEConfig selectedConfig)
        {
            EOMeasurementErrorEnum res = EOMeasurementErrorEnum.IncorrectCallType;

            switch (twoPortCalSubSet.CalType)
            {
                case TwoPortCalType.SOLT2:
                    res = EOMeasurementErrorEnum.MessageOK;
                    break;

                case TwoPortCalType.ForwardReceiverCalibration:
                    // The subset's port selection is cast through ushort to CalPortBit, so its
                    // numeric value must mean the same in both enums.
                    res = ValidateFwdRevPortSelection((CalPortBit)((ushort)twoPortCalSubSet.PortSelection), true, eoPort, oePort);
                    break;

                case TwoPortCalType.ReverseReceiverCalibration:
                    res = ValidateFwdRevPortSelection((CalPortBit)((ushort)twoPortCalSubSet.PortSelection), false, eoPort, oePort);
                    break;
            }
            return res;
        }

        /// <summary>
        /// Walks the expanded port list: the first port passes if it equals the input port, and any
        /// later port passes if it equals the output port. A single match is enough, so MessageOK
        /// means at least one end lines up.
        /// </summary>
        private EOMeasurementErrorEnum ValidateFwdRevPortSelection(CalPortBit selectedPortCombn,
                                                                                         bool isForward,
                                                                                         CalPortBit eoPort,
                                                                                         CalPortBit oePort)
        {
            EOMeasurementErrorEnum res = EOMeasurementErrorEnum.IncorrectCallType;
            List<CalPortBit> portCombination = GetPortCollectionAsSet(selectedPortCombn);
            CalPortBit inputPort, outputPort;
            // Forward makes EO the input and OE the output; reverse swaps them.
            if (isForward)
            {
                inputPort = eoPort;
                outputPort = oePort;
            }
            else
            {
                inputPort = oePort;
                outputPort = eoPort;
            }
            bool isInputPort = true;
            // Ordering matters here: GetPortCollectionAsSet lists ports in ascending order, so the
            // lowest port is the one compared with the input. Example: PortF1F2 with forward, EO
            // PortOne and OE PortThree gives MessageOK from the first port even though PortTwo is
            // not PortThree.
            foreach (CalPortBit port in portCombination)
            {
                if (isInputPort) //First pass check input port
                {
                    isInputPort = false;
                    // eoPort and oePort are compared whole, so a combination value never equals a
                    // single list entry and cannot match.
                    if (port == inputPort)
                    {
                        res = EOMeasurementErrorEnum.MessageOK;
                    }
                }
                else //check output port
                {
                    if (port == outputPort)
                    {
                        res = EOMeasurementErrorEnum.MessageOK;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Rejects any overlap between the EO and OE ports, then applies per-configuration bounds
        /// on the integer values of the two selections.
        /// </summary>
        private EOMeasurementErrorEnum IsValidPortSelection(CalPortBit eoPort, CalPortBit oePort, FourPortEOOEConfig selectedConfig)
        {
            List<CalPortBit> eoPortSet = GetPortCollectionAsSet(eoPort);
            List<CalPortBit> oePortSet = GetPortCollectionAsSet(oePort);
            bool isPresent = false;
            foreach (CalPortBit port in eoPortSet)
            {
                if (oePortSet.Contains(port))
                {
                    isPresent = true;
                    break;
                }
            }
            // Example: EO PortF1F2 and OE PortTwo both contain PortTwo, so the result is
            // IncorrectPortSelection before the configuration is looked at.
            if (isPresent) return EOMeasurementErrorEnum.IncorrectPortSelection;

            switch (selectedConfig)
            {
                case FourPortEOOEConfig.EOOFourPort:
                    // EOOFourPort: both values must be at most 8.
                    if ((int)eoPort > 8 || (int)oePort > 8)
                    {
                        return EOMeasurementErrorEnum.IncorrectPortSelection;
                    }
                    break;

                case FourPortEOOEConfig.EOOFourPort2Port:
                    // EOOFourPort2Port: the EO value must be from 3 to 12 and the OE value at most
                    // 8.
                    if ((int)eoPort < 3 || (int)eoPort > 12 || (int)oePort > 8)
                    {
                        return EOMeasurementErrorEnum.IncorrectPortSelection;
                    }
                    break;

                case FourPortEOOEConfig.EOOFourPort3Port:
                    // EOOFourPort3Port: the mirror of the case above, with the EO value at most 8
                    // and the OE value from 3 to 12.
                    if ((int)eoPort > 8 || (int)oePort < 3 || (int)oePort > 12)
                    {
                        return EOMeasurementErrorEnum.IncorrectPortSelection;
                    }
                    break;

                case FourPortEOOEConfig.EOOTwoPort:
                    // EOOTwoPort: both values from 3 to 12. A configuration not listed passes once
                    // the overlap check has passed.
                    if ((int)eoPort < 3 || (int)eoPort > 12 || (int)oePort < 3 || (int)oePort > 12)
                    {
                        return EOMeasurementErrorEnum.IncorrectPortSelection;
                    }
                    break;
            }
            return EOMeasurementErrorEnum.MessageOK;
        }
        #region Check File Freq Range

        /// <summary>
        /// No overlap gives FreqNotMatching, and a calibration reaching past either file end gives
        /// Part2PortFormat. Otherwise the result is MessageOK. Example with a file from 1 to 10: a
        /// calibration from 2 to 8 gives MessageOK, from 0.5 to 8 gives Part2PortFormat, and from
        /// 11 to 20 gives FreqNotMatching. Equal endpoints count as inside.
        /// </summary>
        private EOMeasurementErrorEnum CheckFreqMatch(double snpStartFreq, double snpStopFreq, double calStartFreq, double calStopFreq)
        {
            EOMeasurementErrorEnum result = EOMeasurementErrorEnum.MessageOK;
            if (calStopFreq < snpStartFreq || calStartFreq > snpStopFreq)
            {
                result = EOMeasurementErrorEnum.FreqNotMatching;
            }
            else if (calStartFreq < snpStartFreq || calStopFreq > snpStopFreq)
            {
                result = EOMeasurementErrorEnum.Part2PortFormat;
            }
            return result;
        }

        /// <summary>
        /// A file that fails to load gives SnPFileNotFound here, while the S3P and S4P checks give
        /// InvalidSnPFile for the same case.
        /// </summary>
        public EOMeasurementErrorEnum IsValidS2PFile(string s2pFilePath, double calStartFreq, double calStopFreq)
        {
            MTS2PData s2pData = this.GetS2PData(s2pFilePath);

            if (s2pData == null)
                return EOMeasurementErrorEnum.SnPFileNotFound;

            // The first and last file frequencies are taken as its span, so an empty list throws.
            return CheckFreqMatch(s2pData.FreqList[0], s2pData.FreqList[s2pData.FreqList.Count - 1], calStartFreq, calStopFreq);
        }

        public EOMeasurementErrorEnum IsValidS3PFile(string s3pFilePath, double calStartFreq, double calStopFreq)
        {
            Calibration.MTS3PData s3pData = GetS3PData(s3pFilePath);

            if (s3pData == null)
                return EOMeasurementErrorEnum.InvalidSnPFile;
            return CheckFreqMatch(s3pData.FreqList[0], s3pData.FreqList[s3pData.FreqList.Count - 1], calStartFreq, calStopFreq);
        }

        public EOMeasurementErrorEnum IsValidS4PFile(string s4pFilePath, double calStartFreq, double calStopFreq)
        {
            Calibration.MTS4PData s4pData = GetS4PData(s4pFilePath);

            if (s4pData == null)
                return EOMeasurementErrorEnum.InvalidSnPFile;
            return CheckFreqMatch(s4pData.FreqList[0], s4pData.FreqList[s4pData.FreqList.Count - 1], calStartFreq, calStopFreq);
        }
        #endregion
        /// <summary>
        /// Expands a port value into single ports, always in ascending order, which
        /// ValidateFwdRevPortSelection relies on. Values not listed give an empty list.
        /// </summary>
        public List<CalPortBit> GetPortCollectionAsSet(CalPortBit calPort)
        {
            List<CalPortBit> portColl = new List<CalPortBit>();

            if (calPort == CalPortBit.PortOne || calPort == CalPortBit.PortTwo ||
                calPort == CalPortBit.PortThree || calPort == CalPortBit.PortFour)
            {
                portColl.Add(calPort);
            }
            else
            {
                switch (calPort)
                {
                    case CalPortBit.PortF1F2:
                        portColl.Add(CalPortBit.PortOne);
                        portColl.Add(CalPortBit.PortTwo);
                        break;

                    case CalPortBit.PortF1F3:
                        portColl.Add(CalPortBit.PortOne);
                        portColl.Add(CalPortBit.PortThree);
                        break;

                    case CalPortBit.PortF1F4:
                        portColl.Add(CalPortBit.PortOne);
                        portColl.Add(CalPortBit.PortFour);
                        break;

                    // The ports added are what count, not the names: PortF3F2 yields PortTwo and
                    // PortThree, PortF4F3 yields PortTwo and PortFour, and PortF4F2 yields
                    // PortThree and PortFour.
                    case CalPortBit.PortF3F2:
                        portColl.Add(CalPortBit.PortTwo);
                        portColl.Add(CalPortBit.PortThree);
                        break;

                    case CalPortBit.PortF4F3:
                        portColl.Add(CalPortBit.PortTwo);
                        portColl.Add(CalPortBit.PortFour);
                        break;

                    case CalPortBit.PortF4F2:
                        portColl.Add(CalPortBit.PortThree);
                        portColl.Add(CalPortBit.PortFour);
                        break;

                    case CalPortBit.PortF1F2F3:
                        portColl.Add(CalPortBit.PortOne);
                        portColl.Add(CalPortBit.PortTwo);
                        portColl.Add(CalPortBit.PortThree);
                        break;

                    case CalPortBit.PortF1F2F4:
                        portColl.Add(CalPortBit.PortOne);
                        portColl.Add(CalPortBit.PortTwo);
                        portColl.Add(CalPortBit.PortFour);
                        break;

                    case CalPortBit.PortF1F3F4:
                        portColl.Add(CalPortBit.PortOne);
                        portColl.Add(CalPortBit.PortThree);
                        portColl.Add(CalPortBit.PortFour);
                        break;

                    case CalPortBit.PortF3F2F4:
                        portColl.Add(CalPortBit.PortTwo);
                        portColl.Add(CalPortBit.PortThree);
                        portColl.Add(CalPortBit.PortFour);
                        break;

                    case CalPortBit.PortF1F2F3F4:
                        portColl.Add(CalPortBit.PortOne);
                        portColl.Add(CalPortBit.PortTwo);
                        portColl.Add(CalPortBit.PortThree);
                        portColl.Add(CalPortBit.PortFour);
                        break;
                }
            }
            return portColl;
        }

        /// <summary>
        /// Any parse failure is swallowed without logging and gives null, which IsValidS2PFile
        /// reports as SnPFileNotFound.
        /// </summary>
        private MTS2PData GetS2PData(string s2pFilePath)
        {
            MTS2PData s2pData = null;
            try
            {
                s2pData = new MTS2PData(s2pFilePath, m_sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.SnPSetups);
                if (s2pData != null)
                {
                    // IsSwapPort runs the test-set check, and a failure there is also swallowed,
                    // leaving the returned data unswapped.
                    if (this.IsSwapPort == true)
                        s2pData.SwapS2PData();
                }
            }
            catch (Exception)
            {
            }
            return s2pData;
        }

        /// <summary>
        /// A parse or remap failure is logged at info level and gives null, which IsValidS3PFile
        /// reports as InvalidSnPFile.
        /// </summary>
        private Calibration.MTS3PData GetS3PData(string s3pFilePath)
        {
            Calibration.MTS3PData s3pData = null;
            try
            {
                s3pData = new Calibration.MTS3PData(s3pFilePath);
                if (s3pData != null)
                {
                    // Remapping happens on every load, so the file's port order seen by
                    // UpdateErrorTerm follows S4PPortsAssignment.
                    s3pData.ReassignPorts(S4PPortsAssignment);
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteInfoToEventLog(MTConstants.GetS3PDataError, e);
            }
            return s3pData;
        }

        /// <summary>
        /// Same as GetS3PData for four-port files: remapped on load, with failures logged and
        /// returned as null.
        /// </summary>
        private Calibration.MTS4PData GetS4PData(string s4pFilePath)
        {
            Calibration.MTS4PData s4pData = null;
            try
            {
                s4pData = new Calibration.MTS4PData(s4pFilePath);
                if (s4pData != null)
                {
                    s4pData.ReassignPorts(S4PPortsAssignment);
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteInfoToEventLog(MTConstants.GetS4PDataError, e);
            }
            return s4pData;
        }
        #endregion

        /// <summary>
        /// Throws VNAArgumentException unless the external port test set is on; the checked
        /// property accessors and CalculateErrorTerm call this first.
        /// </summary>
        private void ValidateAvailableSystemPorts()
        {            
            if (!m_sysCtrl.Configuration.IsExternalPortsTestSetOn)
                throw new VNAArgumentException(ExceptionEnum.OnboardmmWaveForEOOEMsg, "4 port EOOE commands not available with 2 port setup. Need external test set.", "Not Available");
        }

        #region IFourPortEOOEMeasurement Members

        public event EventHandler ConfigSelectionChangeEvent;
        /// <summary>
        /// Both reading and writing throw without the external test set. The change event is raised
        /// after the field is set, and an exception from a handler reaches the setter's caller with
        /// the new value already kept.
        /// </summary>
        public FourPortEOOEConfig ConfigSelection
        {
            get
            {
                ValidateAvailableSystemPorts();

                return configSelection;
            }
            set
            {
                ValidateAvailableSystemPorts();
                try
                {
                    configSelection = value;
                    if (ConfigSelectionChangeEvent != null)
                        ConfigSelectionChangeEvent(this, new EventArgs());
                }
                catch (Exception err)
                {
                    throw err;
                }

            }
        }
        public event EventHandler EOPortSelectionChangeEvent;
        /// <summary>
        /// Same test-set check and event rule as ConfigSelection; the value may be a single port or
        /// a combination.
        /// </summary>
        public CalPortBit EOPortSelection
        {
            get
            {
                ValidateAvailableSystemPorts();

                return eoPortSelection;
            }
            set
            {
                ValidateAvailableSystemPorts();
                try
                {
                    eoPortSelection = value;
                    if (EOPortSelectionChangeEvent != null)
                        EOPortSelectionChangeEvent(this, new EventArgs());
                }
                catch (Exception err)
                {
                    throw err;
                }

            }
        }
        public event EventHandler OEPortSelectionChangeEvent;
        /// <summary>
        /// Same test-set check and event rule as ConfigSelection, for the OE side.
        /// </summary>
        public CalPortBit OEPortSelection
        {
            get
            {
                ValidateAvailableSystemPorts();

                return oePortSelection;
            }
            set
            {
                ValidateAvailableSystemPorts();
                try
                {
                    oePortSelection = value;
                    if (OEPortSelectionChangeEvent != null)
                        OEPortSelectionChangeEvent(this, new EventArgs());
                }
                catch (Exception err)
                {
                    throw err;
                }

            }
        }
        public event EventHandler CHXFilePathChangeEvent;
        /// <summary>
        /// Same test-set check and event rule as ConfigSelection; the path is only stored here and
        /// is read when validation unzips it.
        /// </summary>
        public string CHXFilePath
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
                    chxFile = value;
                    if (CHXFilePathChangeEvent != null)
                        CHXFilePathChangeEvent(this, new EventArgs());
                }
                catch (Exception err)
                {
                    throw err;
                }

            }
        }
        public event EventHandler SnPFilePathChangeEvent;
        /// <summary>
        /// Same test-set check and event rule as ConfigSelection; the extension of this path picks
        /// the S2P, S3P or S4P route.
        /// </summary>
        public string SnPFilePath
        {
            get
            {
                ValidateAvailableSystemPorts();

                return snpFile;
            }
            set
            {
                ValidateAvailableSystemPorts();
                try
                {
                    snpFile = value;
                    if (SnPFilePathChangeEvent != null)
                        SnPFilePathChangeEvent(this, new EventArgs());
                }
                catch (Exception err)
                {
                    throw err;
                }
            }
        }
        /// <summary>
        /// Unlike the other settings, this has no test-set check and raises no event. A null value
        /// makes SetToDefault throw and is passed on to ReassignPorts.
        /// </summary>
        public IDictionary<PortNumberEnum, PortNumberEnum> S4PPortsAssignment
        {
            get
            {
                return s4pPortAssignment;
            }
            set
            {
                try
                {
                    s4pPortAssignment = value;
                }
                catch (Exception err)
                {
                    throw err;
                }

            }
        }
        public event EventHandler SwapPortSettingChangeEvent;
        /// <summary>
        /// Same test-set check and event rule as ConfigSelection; only S2P loading reads it.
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
                catch (Exception err)
                {
                    throw err;
                }

            }
        }
        /// <summary>
        /// No test-set check; replacing the object here skips the state copy that SetSystemControl
        /// performs.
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

        private bool useCurrentCal;
        public event EventHandler UseCurrentCalValueChangeEvent;

        /// <summary>
        /// When true the measurement uses the channel's current calibration instead of the one in
        /// the CHX file.
        /// </summary>
        public bool UseCurrentCal
        {
            // Reading is not checked against the test set, while writing is, and the setter raises
            // its event with EventArgs.Empty.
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
    }
}
