/*
 * Runs a measurement that applies a calibration taken from a CHX archive, waits for one full sweep
 * and writes the channel's S-parameters to the EO characterization file. Each written row is
 * corrected by dividing chosen columns by data interpolated from the OE characterization file.
 * GoMeasureEO (two ports) and GoMeasureEO4Port (external test set) check the calibration state and
 * validate the files, then call SaveSetup, UpdatePortNumberMap and SaveSnPFile in that order, and
 * always call RecallSetup in a finally block. UpdatePortNumberMap must run before SaveSnPFile
 * because GetAppropriateSParameter reads portNumMap when it picks each data buffer. The port
 * selections, configuration and the three file paths also survive serialization through
 * GetObjectData and the SerializationInfo constructor.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Windows.Forms;

using CenterSpace.NMath.Core;
using AC_DspTypes;
using Rendalor.Calibration;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using MTS2PData = AC_MiddleTier.Impl.PostProcessing.Calibration.MTS2PData;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// MeasureEO class is used to measure EOOE of all application.
    /// </summary>
    [Serializable]
    internal class MeasureEO : IMeasureEO, ISerializable
    {
        #region Variables declaration
        /// <summary>
        /// In the differential configurations this holds two port bits OR-ed together, which
        /// UpdateForDifferentialEOConfig matches against its six pair cases.
        /// </summary>
        private CalPortBit eoPortSelection; //variable to store Eo Port selection
        /// <summary>
        /// In the differential configurations this holds two port bits OR-ed together, which
        /// UpdateForDifferentialOEConfig matches against its six pair cases.
        /// </summary>
        private CalPortBit oePortSelection; // Variable to store oe port selection
        /// <summary>
        /// Chooses the branch UpdatePortNumberMap takes and which logical port
        /// UpdateForDifferentialOEConfig fills as the third entry.
        /// </summary>
        private FourPortEOOEConfig selectedConfig; // variable to store Selected EOOE config.
        /// <summary>
        /// GetRfCalibrator unpacks this archive into a scratch folder to load the calibration that
        /// is applied during the measurement.
        /// </summary>
        private string chxFilePath = string.Empty; //variable to store Chx file path.
        /// <summary>
        /// The same text that SetToDefault restores. The path is both validated as an input and
        /// later opened with FileMode.Create by SaveSnPFile to receive the result.
        /// </summary>
        private string eoCharFile = "Select File";// variable to store Eo char file path.
        private string oeCharFile = "Select File"; // variable to store oe char file path.

        /// <summary>
        /// Every hardware call indexes sysCtrl.ChannelCollection with this value. It is set by both
        /// constructors and is written by GetObjectData.
        /// </summary>
        internal ChannelEnum chanNum; // variable to store channel number   

        /// <summary>
        /// Maps a logical port of the written file (key) to a physical port (value).
        /// UpdatePortNumberMap fills it and GetAppropriateSParameter reads it. Entries are
        /// overwritten through the indexer and never removed, so keys set by an earlier run stay
        /// until replaced.
        /// </summary>
        private Dictionary<PortNumberEnum, PortNumberEnum> portNumMap;
        /// <summary>
        /// Set by SaveSetup and cleared by RecallSetup, so a restore runs only after a save. This
        /// is why calling RecallSetup from a finally block changes nothing when validation failed
        /// before SaveSetup.
        /// </summary>
        private bool setupSaved;
        /// <summary>
        /// Entry point for channels, configuration, paths and file-format settings. It is supplied
        /// by the ISystemControl constructor.
        /// </summary>
        private ISystemControl sysCtrl;
        #endregion variables declaration
        #region Events declaration
        /// <summary>
        /// Handlers are stored in eh and called by the OECharFilePath setter after the new path is
        /// stored.
        /// </summary>
        public event EventHandler OECharFilePathChangeEvent
        {
            // Synchronized on an instance accessor locks this object, so concurrent subscribe and
            // unsubscribe calls cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                eh += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                eh -= value;
            }
        }
        /// <summary>
        /// Handlers are stored in ei and called by the EOCharFilePath setter after the new path is
        /// stored.
        /// </summary>
        public event EventHandler EOCharFilePathChangeEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ei += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ei -= value;
            }
        }
        #endregion events Declaration

        /// <summary>
        /// Delegate behind OECharFilePathChangeEvent. It is null while no handler is attached,
        /// which the setter checks.
        /// </summary>
        private EventHandler eh;
        /// <summary>
        /// Delegate behind EOCharFilePathChangeEvent. It is null while no handler is attached,
        /// which the setter checks.
        /// </summary>
        private EventHandler ei;

        #region Public Properties
        /// <summary>
        /// Get/Set EoPortSelection
        /// </summary>
        public CalPortBit EOPortSelection
        {
            get
            {
                return eoPortSelection;
            }
            set
            {
                eoPortSelection = value;
            }
        }

        /// <summary>
        /// Set by GoMeasureEO4Port from the EO file. ProcessSnPFile reads it to decide whether the
        /// s32 or s34 column is divided.
        /// </summary>
        private SXPFileType EOFileType;
        /// <summary>
        /// Set by GoMeasureEO4Port from the OE file. It selects the validator in ValidateOECharFile
        /// and the reader in GetSParamData.
        /// </summary>
        private SXPFileType OEFileType;

        /// <summary>
        /// Get/Set OEPortSelection
        /// </summary>
        public CalPortBit OEPortSelection
        {
            get
            {
                return oePortSelection;
            }
            set
            {
                oePortSelection = value;
            }
        }
        /// <summary>
        /// Get/Set CHXFilePath
        /// </summary>
        public string CHXFilePath
        {
            get
            {
                return chxFilePath;
            }
            set
            {
                // No check happens here; the path is tested later by IsValidCHXFile or
                // PerformValidations.
                chxFilePath = value;
            }
        }
        /// <summary>
        /// Get/Set OECharFilePath
        /// </summary>
        public string OECharFilePath
        {
            get
            {
                return oeCharFile;
            }
            set
            {
                // The field is assigned before handlers run, so a handler that reads the property
                // sees the new path. The event fires even when the value does not change. If a
                // handler throws, the exception reaches the caller but the new path stays stored.
                try
                {
                    oeCharFile = value;
                    if (eh != null)
                    {
                        eh(this, new System.EventArgs());
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Get/Set EOCharFilePath
        /// </summary>
        public string EOCharFilePath
        {
            get
            {
                return eoCharFile;
            }
            set
            {
                try
                {
                    // Assigned before the event fires, so handlers see the new path. This same
                    // path later becomes the output file that SaveSnPFile overwrites.
                    eoCharFile = value;
                    if (ei != null)
                    {
                        ei(this, new System.EventArgs());
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Get/Set ConfigSelection
        /// </summary>
        public FourPortEOOEConfig ConfigSelection
        {
            // Read while the map is built, so change it before a measurement, not during one.
            get { return selectedConfig; }
            set { selectedConfig = value; }
        }
        #endregion Public properties
        #region Constructor
        /// <summary>
        /// Create a new instance of the MeasureEO class.
        /// </summary>        
        public MeasureEO(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Entries are matched by name, so their order does not matter and unknown names
                // are ignored. A name that is missing leaves the field at its initializer, for
                // example an empty CHX path.
                SerializationInfoEnumerator serEnum = info.GetEnumerator();
                while (serEnum.MoveNext())
                {
                    SerializationEntry entry = serEnum.Current;
                    switch (entry.Name)
                    {
                        case "ChannelNumber":
                            // The stored value is a boxed enum. A value of another type throws
                            // InvalidCastException, which the catch below logs.
                            this.chanNum = (ChannelEnum) entry.Value;
                            break;
                        case "ConfigSelection":
                            this.selectedConfig = (FourPortEOOEConfig) entry.Value;
                            break;
                        case "EOPortSelection":
                            this.eoPortSelection = (CalPortBit)entry.Value;
                            break;
                        case "OEPortSelection":
                            this.oePortSelection = (CalPortBit)entry.Value;
                            break;
                        case "CHXFilePath":
                            this.chxFilePath = (string)entry.Value;
                            break;
                        case "OECharFilePath":
                            this.oeCharFile = (string)entry.Value;
                            break;
                        case "EOCharFilePath":
                            this.eoCharFile = (string)entry.Value;
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                // The error is logged and not rethrown, so the object keeps every field assigned
                // before the failing entry.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of Measure EO", exp);
            }
        }
        #endregion Constructor
        #region Private methods
        /// <summary>
        /// Implements GetObjectData method of ISerializable interface.
        /// Serializes the object data.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // These seven names must match the cases in the SerializationInfo constructor.
                // Renaming one side silently drops that value on the round trip.
                info.AddValue("ChannelNumber", this.chanNum);
                info.AddValue("ConfigSelection", this.selectedConfig);
                info.AddValue("EOPortSelection", this.eoPortSelection);
                info.AddValue("OEPortSelection", this.oePortSelection);
                info.AddValue("CHXFilePath", (object)this.chxFilePath);
                info.AddValue("OECharFilePath", (object)this.oeCharFile);
                info.AddValue("EOCharFilePath", (object)this.eoCharFile);
            }
            catch (Exception exp)
            {
                // Failures are logged and swallowed, so the serializer can receive an incomplete
                // set of values.
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of Measure EO.", exp);                
            }
        }
        /// <summary>
        /// Initializes the Object from a clone.
        /// </summary>
        /// <param name="clone"></param>
        public void InitializeFromClone(IMeasureEO clone)
        {
            // A null source resets this object to defaults instead of failing.
            if (null == clone)
            {
                SetToDefault();
                return;
            }

            // Copies the six user settings only. The channel, system control and port map of this
            // instance are left as they are.
            this.selectedConfig = clone.ConfigSelection;
            this.eoPortSelection = clone.EOPortSelection;
            this.oePortSelection = clone.OEPortSelection;
            this.chxFilePath = clone.CHXFilePath;
            this.oeCharFile = clone.OECharFilePath;
            this.eoCharFile = clone.EOCharFilePath;
        }
        /// <summary>
        /// Sets the object to default values.
        /// </summary>
        public void SetToDefault()
        {
            // Standard configuration, EO on the port-one bit and OE on the port-two bit, with no
            // CHX path.
            ConfigSelection = FourPortEOOEConfig.StandardConfig;

            this.eoPortSelection = CalPortBit.PortOneCalResult;
            this.oePortSelection = CalPortBit.PortTwoCalResult;
            this.chxFilePath = string.Empty;

            this.oeCharFile = "Select File";
            this.eoCharFile = "Select File";
        }
        #endregion Private methods
        /// <summary>
        /// Create a new instance of the MeasureEO class.
        /// </summary>
        /// <param name="systemCtrl"></param>
        public MeasureEO(ISystemControl systemCtrl, ChannelEnum chanNum)
        {
            // set the system control to channel access.          
            this.sysCtrl = systemCtrl;
            this.chanNum = chanNum;
            // Starts empty; entries are added only when a measurement builds the map.
            this.portNumMap = new Dictionary<PortNumberEnum, PortNumberEnum>();
        }

        ///<summary>
        ///This routine is used for saving the setup.    
        ///</summary> 
        private void SaveSetup()
        {
            // The display setup is saved first so that RecallSetup can restore it alongside the
            // calibration.
            sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.RFCalibrator.AcSaveDisplaySetup();
            string fileName = GetTempFilePath();

            // The calibration is written only if no temp file exists yet. A file left from an
            // earlier run is therefore kept and is what RecallSetup recalls.
            if (!System.IO.File.Exists(fileName))
            {
                RFCalibrator rfCal = (RFCalibrator)sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.RFCalibrator;
                rfCal.SaveCal(fileName);
            }
            // Marks that RecallSetup has something to restore.
            this.setupSaved = true;
        }
        ///<summary>
        ///This routine is used for recalling the setup.    
        ///</summary> 
        private void RecallSetup()
        {
            // Does nothing unless SaveSetup ran, which keeps early failures from touching the
            // channel.
            if (this.setupSaved)
            {
                // The argument false is passed through to AcRestoreDisplaySetup unchanged.
                sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.RFCalibrator.AcRestoreDisplaySetup(false);
                string fileName = GetTempFilePath();

                if (System.IO.File.Exists(fileName))
                {
                    RFCalibrator rfCal = (RFCalibrator)sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.RFCalibrator;
                    // Puts back the calibration saved before the CHX calibration was applied. The
                    // file is then deleted so the next SaveSetup writes a fresh one.
                    rfCal.RecallCal(fileName);
                    System.IO.File.Delete(fileName);
                }
                IChannel chan = sysCtrl.ChannelCollection[this.chanNum];
                // Resumes the channel through its Hold after the restore.
                chan.Hold.ContinueChannel();
                // Cleared so a second call without a new save does nothing.
                this.setupSaved = false;
            }
        }
        /// <summary>
        /// GetTempFilePath
        /// </summary>
        /// <returns></returns>
        private string GetTempFilePath()
        {
            // Plain concatenation, so SerializationPath must already end with a path separator.
            // SaveSetup and RecallSetup use this same name to find each other's file.
            string tempFileName = sysCtrl.SystemPath.SerializationPath + "TempRFCalibrator.xml";
            return tempFileName;
        }
        
        /// <summary>
        /// Perform the 2-port S-Param Eo measurement.
        /// </summary>
        /// <returns></returns>
        public IEOOEMeasurementMsg GoMeasureEO()
        {
            // Runs before the try, so a failure here reaches the caller instead of being turned
            // into an error code.
            TransmisionReflection transRef = sysCtrl.ChannelCollection[chanNum].TransmisionReflection as TransmisionReflection;
            IIApplicationAccessPoint appAccessPoint = transRef.ChannelComponents;
            // Returns without touching the setup, so no restore is needed on this path.
            if (!appAccessPoint.TrCalibrator.CalStatus)
            {
                return GenerateErrorMsg(EOMeasurementErrorEnum.CalMustBeEnabled); 
            }
            
            // Thrown before the try, so the caller receives the exception, not a message.
            if (sysCtrl.Configuration.IsExternalPortsTestSetOn)
            {
                throw new VNAArgumentException(ExceptionEnum.InValidCommandFor4PortSetup, "2 port EOOE commands not available on a 4 port test set.", "Not Available");
            }
            // Starts at success; each later stage overwrites it, and the last value decides the
            // returned message.
            EOMeasurementErrorEnum errorStatus = EOMeasurementErrorEnum.ValidationSuccessful;
            try
            {
                // Create the Oe and Eo measurement.
                EOOEMeasurement eoMeasure = new EOOEMeasurement(this.sysCtrl, this.chanNum, OpticalCalType.EOOEMeasurement);

                // Validate the SnP file.
                if (eoMeasure.ValidateSnPFileType(this.EOCharFilePath))
                {
                    // Validate the CHX file.
                    errorStatus = eoMeasure.IsValidCHXFile(this.CHXFilePath, this.EOPortSelection);

                    // The OE file is checked only after the CHX file passes, because the CHX
                    // calibration supplies the frequency range.
                    if (errorStatus == EOMeasurementErrorEnum.ValidationSuccessful)
                    {
                        // If the archive holds no calibrator file this is null. The next line then
                        // throws, and the catch turns that into OtherErrors.
                        RFCalibrator rfCalTemp = GetRfCalibrator(this.CHXFilePath);
                        // The first and last calibration frequencies bound the range that the OE
                        // file must cover.
                        MTS2PData data = new MTS2PData(rfCalTemp.CoefficientsCollection.FrequencyList);
                        // validate the S2P file. Chx should be validated before s2p.
                        errorStatus = eoMeasure.IsValidS2PFile(this.OECharFilePath, data.FreqList[0], data.FreqList[data.FreqList.Count - 1]);
                        // An OE file outside the CHX range still proceeds. The status keeps
                        // OECalFileNotWithinRange and is returned unless the save later fails.
                        if (errorStatus == EOMeasurementErrorEnum.ValidationSuccessful 
                            || errorStatus == EOMeasurementErrorEnum.OECalFileNotWithinRange)
                        {                            
                            // The current setup is stored before the CHX calibration replaces it,
                            // so the finally block can undo the change.
                            SaveSetup();
                            // Must precede SaveSnPFile, since every data buffer is picked through
                            // the map built here.
                            UpdatePortNumberMap();

                            RFCalibrator rfCal = (RFCalibrator)sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.RFCalibrator;
                            // The calibration loaded from the CHX archive becomes the channel's
                            // active calibration for this sweep.
                            rfCal.ApplyExistingCal(rfCalTemp);

                            IChannel chan = sysCtrl.ChannelCollection[this.chanNum];
                            // Starts a full sweep and notifies listeners. The wait on FinalDataEOS
                            // below blocks until the final data is ready, so the file is written
                            // from that sweep.
                            chan.WaitFullSweepAndInformListener();
                            // wait until sweep is done
                            chan.FinalDataEOS.WaitOne();
                            // The two-port path always writes the s2p layout whatever the EO
                            // file's extension.
                            if (!SaveSnPFile(SXPFileType.s2pFile))
                            {
                                errorStatus = EOMeasurementErrorEnum.OtherErrors;
                            }
                        }
                    }
                }
                else
                {
                    // The EO file type was rejected, so nothing is measured or written.
                    errorStatus = EOMeasurementErrorEnum.InvalidS2PFile;
                }
            }
            catch (Exception exp)
            {
                // Any exception, including a null calibrator or a failed sweep, is logged and
                // reported as OtherErrors.
                MtELWrapper.WriteErrorToEventLog("Error in Measure EO.", exp);                
                errorStatus = EOMeasurementErrorEnum.OtherErrors;
            }
            finally
            {
                // Restores the display and calibration even after an exception. This is harmless
                // when SaveSetup never ran, because setupSaved is still false.
                this.RecallSetup();
            }
            return GenerateErrorMsg(errorStatus);
        }

        /// <summary>
        /// Perform the 4-port S-Param Eo measurement.
        /// </summary>
        /// <returns></returns>
        public IEOOEMeasurementMsg GoMeasureEO4Port()
        {
            // The four-port path requires the external test set, the reverse of GoMeasureEO. It
            // throws before the try.
            if (!sysCtrl.Configuration.IsExternalPortsTestSetOn)
            {
                throw new VNAArgumentException(ExceptionEnum.InValidCommandFor4PortSetup, "4 port EOOE commands not available with 2 port setup. Need external test set.", "Not Available");
            }

            EOMeasurementErrorEnum errorStatus = EOMeasurementErrorEnum.ValidationSuccessful;
            try
            {
                TransmisionReflection transRef = sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection as TransmisionReflection;
                IIApplicationAccessPoint appAccessPoint = transRef.ChannelComponents;
                // This check sits inside the try, so the finally still runs, but RecallSetup does
                // nothing because no setup was saved.
                if (!appAccessPoint.TrCalibrator.CalStatus)
                {
                    return GenerateErrorMsg(EOMeasurementErrorEnum.CalMustBeEnabled);
                }
                // Create the Oe and Eo measurement.
                FourPortEOOEMeasurement eoMeasure = new FourPortEOOEMeasurement(this.sysCtrl, this.chanNum, OpticalCalType.EOOEMeasurement);
                // The measurement object gets a copy of the settings that its validation methods
                // read. Note that SnPFilePath receives the OE path.
                eoMeasure.CHXFilePath = this.CHXFilePath;
                eoMeasure.EOPortSelection = this.EOPortSelection;
                eoMeasure.OEPortSelection = this.OEPortSelection;
                eoMeasure.SnPFilePath = this.OECharFilePath;
                eoMeasure.ConfigSelection = this.ConfigSelection;

                // The EO file's own type (s2p, s3p or s4p) later decides the layout of the written
                // file.
                this.EOFileType = eoMeasure.GetFileType(this.EOCharFilePath);
                if (eoMeasure.IsValidSnPFileType(this.EOFileType, FourPortMeasurementType.EO))
                {
                    // Stored before validation so that ValidateOECharFile and GetSParamData both
                    // use the same OE file type.
                    this.OEFileType = eoMeasure.GetFileType(this.OECharFilePath);
                    // Checks the CHX file, port selections and configuration together for an OE
                    // measurement.
                    errorStatus = eoMeasure.PerformValidations(FourPortMeasurementType.OE, this.EOPortSelection, this.OEPortSelection, this.ConfigSelection);
                    if (errorStatus == EOMeasurementErrorEnum.ValidationSuccessful)
                    {
                        RFCalibrator rfCalTemp = GetRfCalibrator(this.CHXFilePath);
                        // Checks the OE file against the CHX frequency range, using the validator
                        // that matches the OE file type.
                        errorStatus = ValidateOECharFile(rfCalTemp, eoMeasure);
                        // As in the two-port path, an OE file outside the range is accepted and
                        // its status is kept for the returned message.
                        if (errorStatus == EOMeasurementErrorEnum.ValidationSuccessful
                            || errorStatus == EOMeasurementErrorEnum.OECalFileNotWithinRange)
                        {
                            SaveSetup();
                            UpdatePortNumberMap();

                            RFCalibrator rfCal = (RFCalibrator)sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.RFCalibrator;
                            rfCal.ApplyExistingCal(rfCalTemp);

                            IChannel chan = sysCtrl.ChannelCollection[this.chanNum];
                            chan.WaitFullSweepAndInformListener();
                            // wait until sweep is done
                            chan.FinalDataEOS.WaitOne();
                            // Writes in the EO file's format, so an s4p EO file yields a four-port
                            // output.
                            if (!SaveSnPFile(this.EOFileType))
                            {
                                errorStatus = EOMeasurementErrorEnum.OtherErrors;
                            }
                        }
                    }
                }
                else
                {
                    // The EO file type is not accepted for an EO measurement on four ports.
                    errorStatus = EOMeasurementErrorEnum.InvalidS4PFileForEO;
                }
            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Measure EO.", exp);
                errorStatus = EOMeasurementErrorEnum.OtherErrors;
            }
            finally
            {
                // Restores the saved setup on success and on failure.
                this.RecallSetup();
            }
            return GenerateErrorMsg(errorStatus);
        }

        /// <summary>
        /// Validates the OEcharacterisation file
        /// </summary>
        /// <param name="rfCalTemp"></param>
        /// <param name="eoMeasure"></param>
        /// <returns></returns>
        private EOMeasurementErrorEnum ValidateOECharFile(RFCalibrator rfCalTemp, FourPortEOOEMeasurement eoMeasure)
        {
            EOMeasurementErrorEnum errorStatus = EOMeasurementErrorEnum.ValidationSuccessful;
            // An OE type outside the three cases leaves the status at success.
            switch (this.OEFileType)
            {
                case SXPFileType.s2pFile:
                    // The lowest and highest CHX calibration frequencies become the bounds for the
                    // two-port OE file.
                    MTS2PData data = new MTS2PData(rfCalTemp.CoefficientsCollection.FrequencyList);
                    errorStatus = eoMeasure.IsValidS2PFile(this.OECharFilePath, data.FreqList[0], data.FreqList[data.FreqList.Count - 1]);
                    break;
                case SXPFileType.s3pFile:
                    // The three-port data object also takes the channel's SnPSetups. Its FreqList
                    // is read through the MTSXPData base type to get the bounds.
                    Rendalor.Calibration.MTS3PData data3P = new Rendalor.Calibration.MTS3PData(rfCalTemp.CoefficientsCollection.FrequencyList, this.sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.SnPSetups);
                    errorStatus = eoMeasure.IsValidS3PFile(this.OECharFilePath, ((Rendalor.Calibration.MTSXPData)data3P).FreqList[0], ((Rendalor.Calibration.MTSXPData)data3P).FreqList[((Rendalor.Calibration.MTSXPData)data3P).FreqList.Count - 1]);
                    break;
                case SXPFileType.s4pFile:
                    // Same bounds check as the three-port case, using four-port data built from
                    // the CHX frequencies.
                    Rendalor.Calibration.MTS4PData data4P = new Rendalor.Calibration.MTS4PData(rfCalTemp.CoefficientsCollection.FrequencyList, this.sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.SnPSetups);
                    errorStatus = eoMeasure.IsValidS4PFile(this.OECharFilePath, ((Rendalor.Calibration.MTSXPData)data4P).FreqList[0], ((Rendalor.Calibration.MTSXPData)data4P).FreqList[((Rendalor.Calibration.MTSXPData)data4P).FreqList.Count - 1]);
                    break;
            }
            return errorStatus;
        }

        /// <summary>
        /// Builds the port number for the different eo isolation workflow
        /// </summary>
        private void UpdatePortNumberMap()
        {
            // Used here only for GetPortCollectionAsSet, which splits a combined selection into
            // its single ports.
            FourPortEOOEMeasurement eoMeasure = new FourPortEOOEMeasurement(this.sysCtrl, this.chanNum, OpticalCalType.EOOEMeasurement);
            List<CalPortBit> ports = new List<CalPortBit>();

            // With the external test set all four logical ports can be mapped. Otherwise only
            // port1 and port2 are filled, which is all the s2p layout needs.
            if (sysCtrl.Configuration.IsExternalPortsTestSetOn)
            {
                switch (this.ConfigSelection)
                {
                    case FourPortEOOEConfig.StandardConfig:
                        // Standard layout: logical port1 is the EO port and port2 is the OE port.
                        // Ports 3 and 4 take the remaining physical ports in ascending order.
                        this.portNumMap[PortNumberEnum.port1] = (PortNumberEnum)HelperClass.ConvertCalPortToLegacyCalPort(this.EOPortSelection);
                        this.portNumMap[PortNumberEnum.port2] = (PortNumberEnum)HelperClass.ConvertCalPortToLegacyCalPort(this.OEPortSelection);
                        
                        ports.Add(this.EOPortSelection);
                        ports.Add(this.OEPortSelection);
                        // For example, if EO is PortThreeInputData and OE is PortOneInputData, the
                        // first free candidate is PortTwoInputData, so port3 gets its converted
                        // number.
                        this.portNumMap[PortNumberEnum.port3] = GetUnusedPort(ports);

                        // The port just chosen is converted back and marked as used, so port4
                        // receives the next free port, PortFourInputData in the example above.
                        ports.Add(HelperClass.ConvertLegacyCalPortToCalPort((int)this.portNumMap[PortNumberEnum.port3]));
                        this.portNumMap[PortNumberEnum.port4] = GetUnusedPort(ports);
                        break;
                    case FourPortEOOEConfig.DifferentialEOConfig:
                        // The EO pair fills port1 and port3, and the single OE port becomes port2.
                        this.UpdateForDifferentialEOConfig();
                        this.portNumMap[PortNumberEnum.port2] = (PortNumberEnum)HelperClass.ConvertCalPortToLegacyCalPort(this.OEPortSelection);
                        ports.AddRange((IEnumerable<CalPortBit>)eoMeasure.GetPortCollectionAsSet(this.EOPortSelection));
                        // The port set may repeat entries, and duplicates are dropped before the
                        // OE port is added. Port4 then gets the one physical port not yet used.
                        ports = this.RemoveDuplicatePorts(ports);
                        ports.Add(this.OEPortSelection);
                        this.portNumMap[PortNumberEnum.port4] = GetUnusedPort(ports);
                        break;
                    case FourPortEOOEConfig.DifferentialOEConfig:
                        this.portNumMap[PortNumberEnum.port1] = (PortNumberEnum)HelperClass.ConvertCalPortToLegacyCalPort(this.EOPortSelection);
                        // The single EO port is port1, and the OE pair fills port2 and port3
                        // because thirdPort resolves to port3 in this configuration.
                        this.UpdateForDifferentialOEConfig();
                        ports.AddRange((IEnumerable<CalPortBit>)eoMeasure.GetPortCollectionAsSet(this.OEPortSelection));
                        ports = this.RemoveDuplicatePorts(ports);
                        ports.Add(this.EOPortSelection);
                        this.portNumMap[PortNumberEnum.port4] = GetUnusedPort(ports);
                        break;
                    case FourPortEOOEConfig.DifferentialEOOEConfig:
                        // Both sides are pairs: the EO pair fills port1 and port3, and the OE pair
                        // fills port2 and port4. No port is left to search for.
                        this.UpdateForDifferentialEOConfig();
                        this.UpdateForDifferentialOEConfig();
                        break;
                }
            }
            else
            {
                this.portNumMap[PortNumberEnum.port1] = (PortNumberEnum)HelperClass.ConvertCalPortToLegacyCalPort(this.EOPortSelection);
                this.portNumMap[PortNumberEnum.port2] = (PortNumberEnum)HelperClass.ConvertCalPortToLegacyCalPort(this.OEPortSelection);
            }
        }

        /// <summary>
        /// Remove the duplicate calports in a list
        /// </summary>
        /// <param name="InputList"></param>
        /// <returns></returns>
        private List<CalPortBit> RemoveDuplicatePorts(List<CalPortBit> InputList)
        {
            // Keeps the first occurrence of each port in input order; for example [A, B, A]
            // becomes [A, B].
            List<CalPortBit> tempList = new List<CalPortBit>();
            foreach (CalPortBit port in InputList)
            {
                if (!tempList.Contains(port))
                {
                    tempList.Add(port);
                }
            }
            return tempList;
        }

        /// <summary>
        /// Gives back a port that is unused
        /// </summary>
        /// <param name="usedPorts"></param>
        /// <returns></returns>
        private PortNumberEnum GetUnusedPort(List<CalPortBit> usedPorts)
        {
            // Candidates are listed in ascending order, so the lowest-numbered free port wins.
            // List.Remove ignores values that are not present.
            List<CalPortBit> ports = new List<CalPortBit>();
            ports.Add(CalPortBit.PortOneInputData);
            ports.Add(CalPortBit.PortTwoInputData);
            ports.Add(CalPortBit.PortThreeInputData);
            ports.Add(CalPortBit.PortFourInputData);
            foreach (CalPortBit port in usedPorts)
            {
                ports.Remove(port);
            }
            // If every candidate was removed, the list is empty and indexing it throws
            // ArgumentOutOfRangeException.
            return (PortNumberEnum)HelperClass.ConvertCalPortToLegacyCalPort(ports[0]);
        }

        /// <summary>
        /// Updates the Port Number Map if the configuration is a DifferentialEOConfig
        /// </summary>
        private void UpdateForDifferentialEOConfig()
        {
            // Only the six two-port combinations are handled; any other value leaves the map
            // unchanged. The lower physical port goes to logical port1 and the higher to port3, so
            // One|Four gives port1→port1 and port3→port4.
            switch (this.EOPortSelection)
            {
                case CalPortBit.PortOneInputData | CalPortBit.PortTwoInputData: //1 & 2
                    portNumMap[PortNumberEnum.port1] = PortNumberEnum.port1;
                    portNumMap[PortNumberEnum.port3] = PortNumberEnum.port2; ;
                    break;
                case CalPortBit.PortOneInputData | CalPortBit.PortThreeInputData: //1 & 3
                    portNumMap[PortNumberEnum.port1] = PortNumberEnum.port1;
                    portNumMap[PortNumberEnum.port3] = PortNumberEnum.port3; 
                    break;
                case CalPortBit.PortOneInputData | CalPortBit.PortFourInputData: //1 & 4
                    portNumMap[PortNumberEnum.port1] = PortNumberEnum.port1;
                    portNumMap[PortNumberEnum.port3] = PortNumberEnum.port4; 
                    break;
                case CalPortBit.PortTwoInputData | CalPortBit.PortThreeInputData: //2 & 3
                    portNumMap[PortNumberEnum.port1] = PortNumberEnum.port2;
                    portNumMap[PortNumberEnum.port3] = PortNumberEnum.port3; 
                    break;
                case CalPortBit.PortTwoInputData | CalPortBit.PortFourInputData: //2 & 4
                    portNumMap[PortNumberEnum.port1] = PortNumberEnum.port2;
                    portNumMap[PortNumberEnum.port3] = PortNumberEnum.port4; 
                    break;
                case CalPortBit.PortThreeInputData | CalPortBit.PortFourInputData: //3 & 4
                    portNumMap[PortNumberEnum.port1] = PortNumberEnum.port3;
                    portNumMap[PortNumberEnum.port3] = PortNumberEnum.port4; 
                    break;
            }
        }

        /// <summary>
        /// Updates the Port Number Map if the configuration is a DifferentialOEConfig
        /// </summary>
        private void UpdateForDifferentialOEConfig()
        {
            // In DifferentialOEConfig the second OE port is logical port3. In
            // DifferentialEOOEConfig port3 already belongs to the EO pair, so it moves to port4.
            PortNumberEnum thirdPort = (ConfigSelection == FourPortEOOEConfig.DifferentialOEConfig)? PortNumberEnum.port3 : PortNumberEnum.port4;
            // The lower physical port becomes logical port2 and the higher one thirdPort. For
            // example, Three|Four under DifferentialEOOEConfig gives port2→port3 and port4→port4.
            switch (this.OEPortSelection)
            {
                case CalPortBit.PortOneInputData | CalPortBit.PortTwoInputData: //1 & 2
                    portNumMap[PortNumberEnum.port2] = PortNumberEnum.port1;
                    portNumMap[thirdPort] = PortNumberEnum.port2; 
                    break;
                case CalPortBit.PortOneInputData | CalPortBit.PortThreeInputData: //1 & 3
                    portNumMap[PortNumberEnum.port2] = PortNumberEnum.port1;
                    portNumMap[thirdPort] = PortNumberEnum.port3; 
                    break;
                case CalPortBit.PortOneInputData | CalPortBit.PortFourInputData: //1 & 4
                    portNumMap[PortNumberEnum.port2] = PortNumberEnum.port1;
                    portNumMap[thirdPort] = PortNumberEnum.port4; 
                    break;
                case CalPortBit.PortTwoInputData | CalPortBit.PortThreeInputData: //2 & 3
                    portNumMap[PortNumberEnum.port2] = PortNumberEnum.port2;
                    portNumMap[thirdPort] = PortNumberEnum.port3; 
                    break;
                case CalPortBit.PortTwoInputData | CalPortBit.PortFourInputData: //2 & 4
                    portNumMap[PortNumberEnum.port2] = PortNumberEnum.port2;
                    portNumMap[thirdPort] = PortNumberEnum.port4; 
                    break;
                case CalPortBit.PortThreeInputData | CalPortBit.PortFourInputData: //3 & 4
                    portNumMap[PortNumberEnum.port2] = PortNumberEnum.port3;
                    portNumMap[thirdPort] = PortNumberEnum.port4; 
                    break;
            }
        }
        /// <summary>
        /// Returns the Calibrator
        /// </summary>
        /// <param name="chxFilePath"></param>
        /// <returns></returns>
        private RFCalibrator GetRfCalibrator(string chxFilePath)
        {
            // Scratch folder for the unpacked archive. It is removed in the finally block, so each
            // call starts without leftovers.
            string OldpathName = sysCtrl.SystemPath.SerializationPath + "File";
            string fileName = OldpathName + "\\ChRFCalibrator.xml";
            RFCalibrator rfCal = null;
            try
            {
                // Unzip the folder.
                SerializerDeserializerFilesHandler.UnzipToPredefineFolder(chxFilePath, OldpathName);
                // Returns null when the archive does not contain ChRFCalibrator.xml; callers then
                // fail on the null.
                if (System.IO.File.Exists(fileName))
                {
                    rfCal = RFCalibratorHelper.GetRFCalibrator(fileName);
                }
            }
            catch (VNAArgumentException)
            {
                // Argument exceptions are rethrown unchanged. Other exceptions also propagate,
                // because there is no other catch; the folder is deleted in both cases.
                throw;
            }
            finally
            {
                if (System.IO.Directory.Exists(OldpathName))
                {
                    // Deleted recursively after the calibrator has been loaded from it.
                    System.IO.Directory.Delete(OldpathName, true);
                }
            }
            return rfCal;
        }



        /// <summary>
        /// Returns the MTS2P data
        /// </summary>
        /// <returns></returns>
        private MTS2PData GetS2PData()
        {
            MTS2PData getData = null;
            try
            {
                // Reads the OE characterization file. Any read or parse failure gives null, which
                // GetSParamData treats as no reference data.
                getData = new MTS2PData(this.OECharFilePath);
            }
            catch (Exception)
            {
                
            }
            return getData;
        }

        /// <summary>
        /// Returns the MTS3P data
        /// </summary>
        /// <returns></returns>
        private AC_MiddleTier.Impl.PostProcessing.Calibration.MTS3PData GetS3PData()
        {
            AC_MiddleTier.Impl.PostProcessing.Calibration.MTS3PData getData = null;
            try
            {
                // Three-port reader for the OE file. A failure yields null and then an empty
                // reference list.
                getData = new AC_MiddleTier.Impl.PostProcessing.Calibration.MTS3PData(this.OECharFilePath);                
            }
            catch (Exception)
            {
               
            }
            return getData;
        }

        /// <summary>
        /// Returns the MTS4P data
        /// </summary>
        /// <returns></returns>
        private AC_MiddleTier.Impl.PostProcessing.Calibration.MTS4PData GetS4PData()
        {
            AC_MiddleTier.Impl.PostProcessing.Calibration.MTS4PData getData = null;
            try
            {
                // Four-port reader for the OE file. A failure yields null and then an empty
                // reference list.
                getData = new AC_MiddleTier.Impl.PostProcessing.Calibration.MTS4PData(this.OECharFilePath);
            }
            catch (Exception)
            {
               
            }
            return getData;
        }

        /// <summary>
        /// In a frequency sweep the display list and indexes come from the application. In a power
        /// sweep every point is at the same frequency, so the list repeats the display frequency at
        /// PwrSwpFreqIndex numpts times with indexes 0..numpts-1.
        /// </summary>
        public void GetFreqList(ref List<double> freqlist, ref List<int> freqindex)
        {
            TransmisionReflection transref = this.sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection as TransmisionReflection;
            IIApplicationAccessPoint aap = transref.ChannelComponents;
            // Point count of the channel; in power-sweep mode it sets how many copies of the one
            // frequency are produced.
            int numpts = (int)aap.ChannelData.NumPoints;
            freqindex = new List<int>();
            freqlist = new List<double>();
            if (!aap.ApplicationConfiguration.IsPowerSweepSweptFreq)
            {
                // The application's own index and display-frequency lists are handed back through
                // the ref parameters.
                freqindex = aap.FrequencyIndexes;
                freqlist = aap.FrequencySweep.FreqListDisplay;
                return;
            }

            IPostProcessingParam pp = aap.PostProcessingParam;

            for (int i = 0; i < numpts; i++)
            {
                freqindex.Add(i);
                // For example, with numpts 3 and PwrSwpFreqIndex 5 this gives freqlist [f5, f5,
                // f5] and freqindex [0, 1, 2].
                freqlist.Add(aap.FrequencySweep.FreqListDisplay[pp.PwrSwpFreqIndex]);
            }
        }
        
        /// <summary>
        /// Process the Data and write it into the file.
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="fname"></param>
        /// <param name="eoFileType"></param>
        /// <returns></returns>
        private bool ProcessSnPFile(StreamWriter sw, string fname, SXPFileType eoFileType)
        {
            // Returns false, without throwing, when no reference data exists or when any step
            // fails. SaveSnPFile passes that result on.
            bool returnValue = true;
            try
            {
                TransmisionReflection transref = this.sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection as TransmisionReflection;
                IIApplicationAccessPoint appaccesspoint = transref.ChannelComponents;
                ChannelEnum chan = appaccesspoint.ChanNum;
                int numpts = (int)appaccesspoint.ChannelData.NumPoints;
                ApplicationEnum currentApp = appaccesspoint.ApplicationConfiguration.AppName;

                List<int> freqindex = new List<int>();
                List<double> freqlist = new List<double>();
                this.GetFreqList(ref freqlist, ref freqindex);

                // OE data interpolated onto the frequencies being written. An s2p OE file gives
                // one list (S21); s3p gives two (S21, S23) and s4p gives two (S21, S43).
                List<List<FloatComplex>> getSParamColl = this.GetSParamData(freqlist);
                // Without reference data nothing is written, although SaveSnPFile has already
                // created or truncated the file.
                if (getSParamColl.Count > 0)
                {
                    IRFCalibrator rfCalibrator = appaccesspoint.TrCalibrator;
                    bool calstatus = rfCalibrator.CalStatus;
                    ISparamDataCollection SparamData = appaccesspoint.SparamData;
                    int i;
                    String freqLabel, attBar;

                    IDictionary<SparamSXPEnum, List<FloatComplex>> dataBufferColl = new Dictionary<SparamSXPEnum, List<FloatComplex>>();
                    FreqMode freqDispMode = this.sysCtrl.FreqDispMode;
                    ConvMode convMode = this.sysCtrl.SparamConvMode;
                    bool includeOptHeader = this.sysCtrl.IncludeOptionalHeaderForDataFile;
                    string portSelectionString = string.Empty;
                    // Fixes which labels are written, in which order, and the text for the
                    // PortSelection line.
                    IDictionary<int, SparamSXPEnum> sVarList = this.GetSVariableList(ref portSelectionString, eoFileType);
                    foreach (KeyValuePair<int, SparamSXPEnum> pair in sVarList)
                    {
                        // Each output label goes through portNumMap to a physical S-parameter and
                        // then to its data buffer. If port1 maps to port3 and port2 to port1,
                        // label s21 reads the s13 buffer.
                        dataBufferColl.Add(pair.Value, SparamData[transref.GetAppropriatePostProcessParam(this.GetAppropriateSParameter(pair.Value))].DataBuffer);
                    }
                    
                    //Save current newline set and set newline as CRLF
                    string prevNewLine = sw.NewLine;
                    // Rows are ended with the platform newline. The previous setting is put back
                    // after the last row.
                    sw.NewLine = System.Environment.NewLine;

                    // Optional comment header: time, file name in upper case, channel,
                    // application, and whether the data is corrected or raw, depending on the
                    // calibration state.
                    if (includeOptHeader)
                    {
                        sw.WriteLine("! {0}", System.DateTime.Now.ToString());
                        if (fname != "")
                            sw.WriteLine("! {0}", fname.ToUpper());
                        sw.WriteLine("! {0}", transref.buildchannel(chan));
                        sw.WriteLine("! {0}", transref.buildapp(currentApp));
                        if (calstatus)
                            sw.WriteLine("! CORRECTED.DATA");
                        else
                            sw.WriteLine("! RAW.DATA");
                    }

                    // Only the hertz case gets an extra space, which pads the shorter "HZ" unit in
                    // the header's frequency label.
                    string freqUnitLabel = "";
                    string freqUnitAttBar = "";
                    switch (freqDispMode)
                    {
                        case FreqMode.GigaHertz:
                            freqUnitLabel = "GHZ";
                            break;
                        case FreqMode.MegaHertz:
                            freqUnitLabel = "MHZ";
                            break;
                        case FreqMode.KiloHertz:
                            freqUnitLabel = "KHZ";
                            break;
                        default: //In Hertz
                            freqUnitLabel = "HZ";
                            freqUnitAttBar = " ";
                            break;
                    }

                    // Label suffixes used by WriteSParamHeader. The padded forms below are picked
                    // per format so the header columns line up.
                    attBar = "M";
                    freqLabel = "A";
                    // Writes the Touchstone option line with the unit, the format (MA, DB or RI)
                    // and a reference resistance of 50.0. Unknown conversion modes fall back to
                    // RI.
                    switch (convMode)
                    {
                        case ConvMode.MagLin:
                            sw.WriteLine("# " + freqUnitLabel + " S MA R 50.0");
                            if (includeOptHeader)
                            {
                                attBar = "M" + "            "; //12 spaces
                                freqLabel = "A" + "       "; // 7 spaces
                            }
                            break;
                        case ConvMode.MagLog:
                            sw.WriteLine("# " + freqUnitLabel + " S DB R 50.0");
                            if (includeOptHeader)
                            {
                                attBar = "DB" + "            "; //12 spaces
                                freqLabel = "A" + "          "; // 10 spaces
                            }
                            break;
                        case ConvMode.RealImg:
                        default:
                            sw.WriteLine("# " + freqUnitLabel + " S RI R 50.0");
                            if (includeOptHeader)
                            {
                                attBar = "RE" + "         "; //9 spaces
                                freqLabel = "IM" + "         "; //9 spaces
                            }
                            break;
                    }

                    if (includeOptHeader)
                    {
                        WriteSParamHeader(ref sw, eoFileType, freqUnitLabel + freqUnitAttBar, sVarList, attBar, freqLabel);
                    }
                    // This comment line naming the ports is written whether or not the optional
                    // header is on.
                    sw.WriteLine("!; PortSelection: " + portSelectionString);	
                    // Writes one row group per point. freqlist, every data buffer and every
                    // reference list must hold at least numpts entries.
                    for (i = 0; i < numpts; i++)
                    {
                        FloatComplex fLinear1 = new FloatComplex();
                        FloatComplex fLinear2 = new FloatComplex();
                        int sParamCount = getSParamColl.Count;
                        // One reference list gives the same divisor for both slots; two lists give
                        // S21 in the first slot and S23 or S43 in the second.
                        switch (sParamCount)
                        {
                            case 1:
                                fLinear1 = fLinear2 = getSParamColl[0][i];
                                break;
                            case 2:
                                fLinear1 = getSParamColl[0][i];
                                fLinear2 = getSParamColl[1][i];
                                break;
                        }
                        string fstring = "";
                        //Build frequency string.
                        switch (freqDispMode)
                        {
                            case FreqMode.GigaHertz:
                                {
                                    // For example, 2.5e9 Hz in gigahertz mode becomes
                                    // "2.500000000" with nine decimals, padded to 13 characters by
                                    // padsize.
                                    fstring = transref.padsize(13, string.Format("{0,0:F9}", freqlist[i] / 1e9));
                                }
                                break;
                            case FreqMode.MegaHertz:
                                {
                                    // Megahertz with six decimals, so 2.5e9 Hz becomes
                                    // "2500.000000" before padding.
                                    fstring = transref.padsize(13, string.Format("{0,0:F6}", freqlist[i] / 1e6));
                                }
                                break;
                            case FreqMode.KiloHertz:
                                {
                                    // Kilohertz with three decimals, so the resolution stays one
                                    // hertz, as in the hertz and megahertz cases.
                                    fstring = transref.padsize(13, string.Format("{0,0:F3}", (freqlist[i] / 1e3)));
                                }
                                break;
                            default:
                                {//In Hertz
                                    fstring = transref.padsize(13, string.Format("{0,0:F0}", freqlist[i])); // valid up to 9.999999999E+12
                                }
                                break;
                        }

                        // Keys follow the sVarList keys 0..n-1, which WriteSParamValues indexes
                        // directly.
                        IDictionary<int, string> stringColl = new Dictionary<int, string>();
                        foreach (KeyValuePair<int, SparamSXPEnum> pair in sVarList)
                        {
                            FloatComplex raw = dataBufferColl[pair.Value][i];
                            // The switch uses the file label, not the mapped physical parameter.
                            // s12 is divided by the first reference on every row; s32 and s34 are
                            // divided by the second reference only for s3p and s4p EO files.
                            switch (pair.Value)
                            {
                                case SparamSXPEnum.s12:
                                    raw = raw / fLinear1;
                                    break;
                                case SparamSXPEnum.s32:
                                    if (this.EOFileType == SXPFileType.s3pFile)
                                    {
                                        raw = raw / fLinear2;
                                    }
                                    break;
                                case SparamSXPEnum.s34:
                                    if (this.EOFileType == SXPFileType.s4pFile)
                                    {
                                        raw = raw / fLinear2;
                                    }
                                    break;                                
                            }
                            // Formats the complex value in the current conversion mode.
                            stringColl.Add(pair.Key, transref.buildsxx(raw, convMode));
                        }
                        // Writes this point's row group in the layout of the output file type.
                        this.WriteSParamValues(ref sw, eoFileType, fstring, stringColl);
                    }
                    // Restores the writer's previous newline on the success path.
                    sw.NewLine = prevNewLine;
                }
                else
                {
                    // Reports failure because there was no reference data to divide by.
                    returnValue = false;
                }
            }
            catch (Exception exp)
            {
                // Any exception during formatting is logged and turned into a false result.
                returnValue = false;
                MtELWrapper.WriteErrorToEventLog("Exception caught in trying to save snp file.", exp);
            }
            return returnValue;
        }

        /// <summary>
        /// Writes the values in the file
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="eoFileType"></param>
        /// <param name="fstring"></param>
        /// <param name="stringColl"></param>
        private void WriteSParamValues(ref StreamWriter sw, SXPFileType eoFileType, string fstring, IDictionary<int, string> stringColl)
        {            
            // s2p rows put the frequency and four values on one line. s3p and s4p put the
            // frequency and the first three or four values first, then continuation lines with the
            // rest. A missing key throws KeyNotFoundException.
            switch (eoFileType)
            {
                case SXPFileType.s2pFile:
                    sw.WriteLine(" {0} {1} {2} {3} {4} ", fstring, stringColl[0], stringColl[1], stringColl[2], stringColl[3]);           
                    break;
                case SXPFileType.s3pFile:
                    sw.WriteLine(" {0} {1} {2} {3} ", fstring, stringColl[0], stringColl[1], stringColl[2]);                
                    sw.WriteLine(" \t\t   {0} {1} {2}", stringColl[3], stringColl[4], stringColl[5]);
                    sw.WriteLine(" \t\t   {0} {1} {2}", stringColl[6], stringColl[7], stringColl[8]);
                    break;
                case SXPFileType.s4pFile:
                    sw.WriteLine(" {0} {1} {2} {3} {4} ", fstring, stringColl[0], stringColl[1], stringColl[2], stringColl[3]);
                    sw.WriteLine(" \t\t   {0} {1} {2} {3}", stringColl[4], stringColl[5], stringColl[6], stringColl[7]);
                    sw.WriteLine(" \t\t   {0} {1} {2} {3}", stringColl[8], stringColl[9], stringColl[10], stringColl[11]);
                    sw.WriteLine(" \t\t   {0} {1} {2} {3}", stringColl[12], stringColl[13], stringColl[14], stringColl[15]);
                    break;
            }
        }
        
        /// <summary>
        /// Writes the header for a s-param snp file
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="eoFileType"></param>
        /// <param name="freq"></param>
        /// <param name="sVarList"></param>
        /// <param name="a1"></param>
        /// <param name="a2"></param>
        private void WriteSParamHeader(ref StreamWriter sw, SXPFileType eoFileType, string freq, IDictionary<int, SparamSXPEnum> sVarList, string a1, string a2)
        {
            // Each label appears twice, once followed by a1 and once by a2. With MagLog this gives
            // "s11DB" plus 12 spaces, then "s11A" plus 10 spaces. The line breaks match
            // WriteSParamValues.
            switch (eoFileType)
            {
                case SXPFileType.s2pFile:
                    sw.WriteLine("! FREQ." + freq + "         " + sVarList[0].ToString() + a1 + sVarList[0].ToString() + a2 + sVarList[1].ToString() + a1 + sVarList[1].ToString() + a2 + sVarList[2].ToString() + a1 + sVarList[2].ToString() + a2 + sVarList[3].ToString() + a1 + sVarList[3].ToString() + a2);
                    break;
                case SXPFileType.s3pFile:
                    sw.WriteLine("! FREQ." + freq + "         " + sVarList[0].ToString() + a1 + sVarList[0].ToString() + a2 + sVarList[1].ToString() + a1 + sVarList[1].ToString() + a2 + sVarList[2].ToString() + a1 + sVarList[2].ToString() + a2);
                    sw.WriteLine("!\t\t       " + sVarList[3].ToString() + a1 + sVarList[3].ToString() + a2 + sVarList[4].ToString() + a1 + sVarList[4].ToString() + a2 + sVarList[5].ToString() + a1 + sVarList[5].ToString() + a2);
                    sw.WriteLine("!\t\t       " + sVarList[6].ToString() + a1 + sVarList[6].ToString() + a2 + sVarList[7].ToString() + a1 + sVarList[7].ToString() + a2 + sVarList[8].ToString() + a1 + sVarList[8].ToString() + a2);
                    break;
                case SXPFileType.s4pFile:
                    sw.WriteLine("! FREQ." + freq + "         " + sVarList[0].ToString() + a1 + sVarList[0].ToString() + a2 + sVarList[1].ToString() + a1 + sVarList[1].ToString() + a2 + sVarList[2].ToString() + a1 + sVarList[2].ToString() + a2 + sVarList[3].ToString() + a1 + sVarList[3].ToString() + a2);
                    sw.WriteLine("!\t\t       " + sVarList[4].ToString() + a1 + sVarList[4].ToString() + a2 + sVarList[5].ToString() + a1 + sVarList[5].ToString() + a2 + sVarList[6].ToString() + a1 + sVarList[6].ToString() + a2 + sVarList[7].ToString() + a1 + sVarList[7].ToString() + a2);
                    sw.WriteLine("!\t\t       " + sVarList[8].ToString() + a1 + sVarList[8].ToString() + a2 + sVarList[9].ToString() + a1 + sVarList[9].ToString() + a2 + sVarList[10].ToString() + a1 + sVarList[10].ToString() + a2 + sVarList[11].ToString() + a1 + sVarList[11].ToString() + a2);
                    sw.WriteLine("!\t\t       " + sVarList[12].ToString() + a1 + sVarList[12].ToString() + a2 + sVarList[13].ToString() + a1 + sVarList[13].ToString() + a2 + sVarList[14].ToString() + a1 + sVarList[14].ToString() + a2 + sVarList[15].ToString() + a1 + sVarList[15].ToString() + a2);
                    break;
            }
        }

        /// <summary>
        /// Return the List of SVariable which have to be stored
        /// </summary>
        /// <param name="portSelectionStr"></param>
        /// <param name="eoFileType"></param>
        /// <returns></returns>
        private IDictionary<int, SparamSXPEnum> GetSVariableList(ref string portSelectionStr, SXPFileType eoFileType)
        {
            // The key is the column position in the written row. For s3p and s4p the labels run
            // down each column first (s11, s21, s31, …). Any other file type returns an empty
            // dictionary and leaves the port string unchanged.
            IDictionary<int, SparamSXPEnum> returnValue = new Dictionary<int, SparamSXPEnum>();
            switch (eoFileType)
            {
                case SXPFileType.s2pFile:
                    // Text written on the PortSelection comment line of the file.
                    portSelectionStr = "Port_12";
                    returnValue.Add(0, SparamSXPEnum.s11);                    
                    returnValue.Add(1, SparamSXPEnum.s12);
                    returnValue.Add(2, SparamSXPEnum.s21);
                    returnValue.Add(3, SparamSXPEnum.s22);
                    break;
                case SXPFileType.s3pFile:
                    portSelectionStr = "Port_123";
                    returnValue.Add(0, SparamSXPEnum.s11);
                    returnValue.Add(1, SparamSXPEnum.s21);
                    returnValue.Add(2, SparamSXPEnum.s31);
                    returnValue.Add(3, SparamSXPEnum.s12);
                    returnValue.Add(4, SparamSXPEnum.s22);
                    returnValue.Add(5, SparamSXPEnum.s32);
                    returnValue.Add(6, SparamSXPEnum.s13);
                    returnValue.Add(7, SparamSXPEnum.s23);
                    returnValue.Add(8, SparamSXPEnum.s33);
                    break;
                case SXPFileType.s4pFile:
                    portSelectionStr = "Port_1234";
                    returnValue.Add(0, SparamSXPEnum.s11);
                    returnValue.Add(1, SparamSXPEnum.s21);
                    returnValue.Add(2, SparamSXPEnum.s31);
                    returnValue.Add(3, SparamSXPEnum.s41);                    
                    returnValue.Add(4, SparamSXPEnum.s12);
                    returnValue.Add(5, SparamSXPEnum.s22);
                    returnValue.Add(6, SparamSXPEnum.s32);
                    returnValue.Add(7, SparamSXPEnum.s42);
                    returnValue.Add(8, SparamSXPEnum.s13);
                    returnValue.Add(9, SparamSXPEnum.s23);
                    returnValue.Add(10, SparamSXPEnum.s33);
                    returnValue.Add(11, SparamSXPEnum.s43);
                    returnValue.Add(12, SparamSXPEnum.s14);
                    returnValue.Add(13, SparamSXPEnum.s24);
                    returnValue.Add(14, SparamSXPEnum.s34);
                    returnValue.Add(15, SparamSXPEnum.s44);
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Save the S-Parameter Data to the file.
        /// </summary>
        /// <returns></returns>
        public bool SaveSnPFile(SXPFileType eoFileType)
        {
            // Stays false unless ProcessSnPFile reports success.
            bool returnValue = false;
            try
            {
                // FileMode.Create replaces any existing EO characterization file, and
                // FileShare.None blocks other access while it is written.
                using (FileStream fs = new FileStream(this.EOCharFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    // Disposing the writer at the end of this block flushes the buffered text to
                    // the stream.
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        returnValue = ProcessSnPFile(sw, this.EOCharFilePath, eoFileType);
                    }
                    fs.Close();
                }
            }
            catch (VNAArgumentException exp)
            {
                // Argument exceptions reach the caller. Other failures come from opening or
                // closing the file, since ProcessSnPFile catches its own; they are logged and give
                // false.
                throw exp;
            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occur at SaveSnPFile.", exp);
            }
            return returnValue;
        }

        /// <summary>
        /// Return the S-Parameter Data back to the caller
        /// </summary>
        /// <param name="freqlist"></param>
        /// <returns></returns>
        private List<List<FloatComplex>> GetSParamData(List<double> freqlist)
        {
            // The list stays empty when the OE file cannot be read or its type is unhandled, which
            // makes ProcessSnPFile return false.
            List<List<FloatComplex>> returnValue = new List<List<FloatComplex>>();

            TransmisionReflection transref = this.sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection as TransmisionReflection;

            switch (this.OEFileType)
            {

                case SXPFileType.s2pFile:
                    MTS2PData data2P = this.GetS2PData();                    
                    // Interpolation target built on the output frequencies. This MTS2PData is the
                    // type from the other calibration namespace, constructed with the channel's
                    // SnPSetups.
                    Rendalor.Calibration.MTS2PData interp2P = new Rendalor.Calibration.MTS2PData(freqlist, this.sysCtrl.ChannelCollection[this.chanNum].TransmisionReflection.SnPSetups);
                    if (null != data2P)
                    {
                        ((RFCalibrator)transref.RFCalibrator).CommonRFAccess.BaseCal.s2PInterp(
                            data2P, interp2P);
                        returnValue.Add(interp2P.S21);
                    }
                    break;
                case SXPFileType.s3pFile:
                    AC_MiddleTier.Impl.PostProcessing.Calibration.MTS3PData data3P = this.GetS3PData();
                    AC_MiddleTier.Impl.PostProcessing.Calibration.MTS3PData interp3P = new AC_MiddleTier.Impl.PostProcessing.Calibration.MTS3PData(freqlist);
                    if (null != data3P)
                    {
                        ((RFCalibrator)transref.RFCalibrator).CommonRFAccess.BaseCal.sxPInterp(data3P, interp3P);
                        returnValue.Add(interp3P.S21);
                        returnValue.Add(interp3P.S23);
                    }
                    break;
                case SXPFileType.s4pFile:
                    AC_MiddleTier.Impl.PostProcessing.Calibration.MTS4PData data4P = this.GetS4PData();
                    AC_MiddleTier.Impl.PostProcessing.Calibration.MTS4PData interp4P = new AC_MiddleTier.Impl.PostProcessing.Calibration.MTS4PData(freqlist);
                    if (null != data4P)
                    {
                        ((RFCalibrator)transref.RFCalibrator).CommonRFAccess.BaseCal.sxPInterp(data4P, interp4P);
                        returnValue.Add(interp4P.S21);
                        returnValue.Add(interp4P.S43);
                    }
                    break;
            }            
            return returnValue;
        }

        /// <summary>
        /// Convert the port number to the physical port number based on test setup.
        /// </summary>
        /// <param name="sSparam"></param>
        /// <returns></returns>            
        private SparamSXPEnum GetAppropriateSParameter(SparamSXPEnum sSparam)
        {
            // A label sXY becomes the physical parameter s(map[portX])(map[portY]). With an
            // identity map each label returns itself; unlisted labels give 0.
            SparamSXPEnum ret = 0;
            switch (sSparam)
            {
                case SparamSXPEnum.s11:
                    // Every case needs map entries for both ports it names; a missing key throws
                    // KeyNotFoundException.
                    ret = GetSParameterForEOOEPorts(portNumMap[PortNumberEnum.port1], portNumMap[PortNumberEnum.port1]);
                    break;
                case SparamSXPEnum.s21:
                    ret = GetSParameterForEOOEPorts(portNumMap[PortNumberEnum.port1], portNumMap[PortNumberEnum.port2]);
                    break;
                case SparamSXPEnum.s31:
                    ret = GetSParameterForEOOEPorts(portNumMap[PortNumberEnum.port1], portNumMap[PortNumberEnum.port3]);
                    break;
                case SparamSXPEnum.s41:
                    ret = GetSParameterForEOOEPorts(portNumMap[PortNumberEnum.port1], portNumMap[PortNumberEnum.port4]);
                    break;
                case SparamSXPEnum.s12:
                    ret = GetSParameterForEOOEPorts(portNumMap[PortNumberEnum.port2], portNumMap[PortNumberEnum.port1]);
                    break;
                case SparamSXPEnum.s22:
                    ret = GetSParameterForEOOEPorts(portNumMap[PortNumberEnum.port2], portNumMap[PortNumberEnum.port2]);
                    break;
                case SparamSXPEnum.s32:
                    ret = GetSParameterForEOOEPorts(portNumMap[PortNumberEnum.port2], portNumMap[PortNumberEnum.port3]);
                    break;
                case SparamSXPEnum.s42:
                    ret = GetSParameterForEOOEPorts(portNumMap[PortNumberEnum.port2], portNumMap[PortNumberEnum.port4]);
                    break;
                case SparamSXPEnum.s13:
                    ret = GetSParameterForEOOEPorts(portNumMap[PortNumberEnum.port3], portNumMap[PortNumberEnum.port1]);
                    break;
                case SparamSXPEnum.s23:
                    ret = GetSParameterForEOOEPorts(portNumMap[PortNumberEnum.port3], portNumMap[PortNumberEnum.port2]);
                    break;
                case SparamSXPEnum.s33:
                    ret = GetSParameterForEOOEPorts(portNumMap[PortNumberEnum.port3], portNumMap[PortNumberEnum.port3]);
                    break;
                case SparamSXPEnum.s43:
                    ret = GetSParameterForEOOEPorts(portNumMap[PortNumberEnum.port3], portNumMap[PortNumberEnum.port4]);
                    break;
                case SparamSXPEnum.s14:
                    ret = GetSParameterForEOOEPorts(portNumMap[PortNumberEnum.port4], portNumMap[PortNumberEnum.port1]);
                    break;
                case SparamSXPEnum.s24:
                    ret = GetSParameterForEOOEPorts(portNumMap[PortNumberEnum.port4], portNumMap[PortNumberEnum.port2]);
                    break;
                case SparamSXPEnum.s34:
                    ret = GetSParameterForEOOEPorts(portNumMap[PortNumberEnum.port4], portNumMap[PortNumberEnum.port3]);
                    break;
                case SparamSXPEnum.s44:
                    ret = GetSParameterForEOOEPorts(portNumMap[PortNumberEnum.port4], portNumMap[PortNumberEnum.port4]);
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Maps the specified port numbers to a SParameter based on the test setup.
        /// </summary>
        /// <param name="portNumberOne"></param>
        /// <param name="portNumberTwo"></param>
        /// <returns></returns>
        private SparamSXPEnum GetSParameterForEOOEPorts(PortNumberEnum portNumberOne, PortNumberEnum portNumberTwo)
        {
            // The first argument is the column (second digit) and the second is the row, so
            // (port3, port1) gives s13. Unknown ports leave 0.
            SparamSXPEnum sParam = 0;

            switch (portNumberOne)
            {
                case PortNumberEnum.port1:
                    if (portNumberTwo == PortNumberEnum.port1)
                    {
                        sParam = SparamSXPEnum.s11;
                    }
                    else if (portNumberTwo == PortNumberEnum.port2)
                    {
                        sParam = SparamSXPEnum.s21;
                    }
                    else if (portNumberTwo == PortNumberEnum.port3)
                    {
                        sParam = SparamSXPEnum.s31;
                    }
                    else if (portNumberTwo == PortNumberEnum.port4)
                    {
                        sParam = SparamSXPEnum.s41;
                    }
                    break;
                case PortNumberEnum.port2:
                    if (portNumberTwo == PortNumberEnum.port1)
                    {
                        sParam = SparamSXPEnum.s12;

                    }
                    else if (portNumberTwo == PortNumberEnum.port2)
                    {
                        sParam = SparamSXPEnum.s22;
                    }
                    else if (portNumberTwo == PortNumberEnum.port3)
                    {
                        sParam = SparamSXPEnum.s32;
                    }
                    else if (portNumberTwo == PortNumberEnum.port4)
                    {
                        sParam = SparamSXPEnum.s42;
                    }
                    break;
                case PortNumberEnum.port3:
                    if (portNumberTwo == PortNumberEnum.port1)
                    {
                        sParam = SparamSXPEnum.s13;

                    }
                    else if (portNumberTwo == PortNumberEnum.port2)
                    {
                        sParam = SparamSXPEnum.s23;
                    }
                    else if (portNumberTwo == PortNumberEnum.port3)
                    {
                        sParam = SparamSXPEnum.s33;
                    }
                    else if (portNumberTwo == PortNumberEnum.port4)
                    {
                        sParam = SparamSXPEnum.s43;
                    }
                    break;
                case PortNumberEnum.port4:
                    if (portNumberTwo == PortNumberEnum.port1)
                    {
                        sParam = SparamSXPEnum.s14;

                    }
                    else if (portNumberTwo == PortNumberEnum.port2)
                    {
                        sParam = SparamSXPEnum.s24;
                    }
                    else if (portNumberTwo == PortNumberEnum.port3)
                    {
                        sParam = SparamSXPEnum.s34;
                    }
                    else if (portNumberTwo == PortNumberEnum.port4)
                    {
                        sParam = SparamSXPEnum.s44;
                    }
                    break;
            }
            return sParam;
        }
        

        /// <summary>
        /// Generates the error Msg object.
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        private IEOOEMeasurementMsg GenerateErrorMsg(EOMeasurementErrorEnum error)
        {
            // Wraps the status code in a new message object for the caller.
            IEOOEMeasurementMsg errorMsg = new EOOEMeasurementMsg(error);
            return errorMsg;
        }
    }
}
