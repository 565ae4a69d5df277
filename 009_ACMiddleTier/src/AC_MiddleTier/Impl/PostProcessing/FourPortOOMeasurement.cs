/*
 * Holds the settings for a four-port O/O measurement and uses two characterization files, the EO
 * file and the OE file, to update a channel's RF calibration error terms. The file-path, swap-flag
 * and characterization-type setters store their value and then raise their own change event; the
 * file-path and swap-flag accessors first call ValidateAvailableSystemPorts. CalculateErrorTerm
 * drives the work. It checks both port maps and the channel state, then runs PerformValidations on
 * the setup and both files. It then picks a calibrator and sends each file through SNPUpdate,
 * which picks the S2P, S3P or S4P update by file type. State is saved and restored through
 * serialization, copied by InitializeFromClone and reset by SetToDefault.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Rendalor.Calibration;
using AC_MiddleTierPublic.PostProcessing;
using System.IO;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System.Linq;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Extends the EO/OE base class, which holds the EO port map (S4PPortsAssignment), the port and
    /// config selections and the CHX path. This class adds the second (OE) characterization file,
    /// its swap flag and its own port map.
    /// </summary>
    [Serializable]
    internal class FourPortOOMeasurement : FourPortEOOEMeasurement, IFourPortOOMeasurement
    {
        /// <summary>
        /// Initial path value; SetToDefault writes back the same text. Paths are only checked
        /// later, by ValidateSNPFile inside PerformValidations.
        /// </summary>
        private string eosNpFile = "Select File";
        private string oesNpFile = "Select File";
        private bool isEOPortSwap;
        private bool isOEPortSwap;
        /// <summary>
        /// Starts unselected; SetToDefault restores it, and the serialization constructor leaves it
        /// here when the saved data has no entry for it.
        /// </summary>
        private MTEnum.OOCharacterizationType characterizationType = MTEnum.OOCharacterizationType.Unselected_Cal;
        /// <summary>
        /// Port map for the OE file. CreateObjects and SetToDefault fill it with PORT_1 to PORT_4,
        /// each mapped to itself. The EO file's map lives in the base class's S4PPortsAssignment.
        /// </summary>
        private IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> oeS4pPortAssignment;

        public event EventHandler EOSNPFilePathChangeEvent;
        public event EventHandler OESNPFilePathChangeEvent;
        public event EventHandler EOSwapPortSettingChangeEvent;
        public event EventHandler OESwapPortSettingChangeEvent;
        public event EventHandler CharacterizationTypeChangeEvent;
        public MTEnum.OOCharacterizationType CharacterizationType
        {
            get
            {
                return this.characterizationType;
            }
            set
            {
                // Unlike the path and swap setters, this setter runs no port validation. The event
                // fires on every assignment, even when the value is unchanged.
                characterizationType = value;
                if (CharacterizationTypeChangeEvent != null)
                {
                    CharacterizationTypeChangeEvent(this, new EventArgs());
                }
            }
        }

        public string EOSNPFilePath
        {
			get
			{
				// Validation runs before both reading and writing, so any exception it throws
				// stops the access before the field is touched.
				ValidateAvailableSystemPorts();
				return this.eosNpFile;
			}
			set
			{
				ValidateAvailableSystemPorts();
				try
				{
					// The field is set before the event fires, so handlers that read EOSNPFilePath
					// see the new path. No check on the value happens here.
					this.eosNpFile = value;
					EOSNPFilePathChangeEvent?.Invoke(this, new EventArgs());
				}
				catch (Exception e)
				{
					throw e;
				}
			}
        }

        public string OESNPFilePath
        {
			get
			{
				ValidateAvailableSystemPorts();
				return this.oesNpFile;
			}
			set
			{
				ValidateAvailableSystemPorts();
				try
				{
					// Same order as the EO path: store first, then notify, so handlers read the
					// new OE path.
					this.oesNpFile = value;
					OESNPFilePathChangeEvent?.Invoke(this, new EventArgs());
				}
				catch (Exception e)
				{
					throw e;
				}
			}
        }

        public bool IsOESwapPort
        {
			get
			{
				ValidateAvailableSystemPorts();
				return this.isOEPortSwap;
			}
			set
			{
				ValidateAvailableSystemPorts();
				try
				{
					this.isOEPortSwap = value;
					OESwapPortSettingChangeEvent?.Invoke(this, new EventArgs());
				}
				catch (Exception e)
				{
					throw e;
				}
			}
        }

        public bool IsEOSwapPort
        {
			get
			{
				ValidateAvailableSystemPorts();
				return this.isEOPortSwap;
			}
			set
			{
				ValidateAvailableSystemPorts();
				try
				{
					this.isEOPortSwap = value;
					EOSwapPortSettingChangeEvent?.Invoke(this, new EventArgs());
				}
				catch (Exception e)
				{
					throw e;
				}
			}
        }

        #region Serialization 

        /// <summary>
        /// Deserialization constructor. The base restores the shared state first, then the saved
        /// entries are matched by name and unknown names are skipped. A missing entry leaves the
        /// field at its initializer value. CreateObjects is not called here, so oeS4pPortAssignment
        /// stays null if no "OES4PPortsAssignment" entry exists.
        /// </summary>
        public FourPortOOMeasurement(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "EOSNPFilePath":
                            eosNpFile = (string)entry.Value;
                            break;
                        case "IsEOSwapPort":
                            isEOPortSwap = (bool)entry.Value;
                            break;
                        case "OESNPFilePath":
                            oesNpFile = (string)entry.Value;
                            break;
                        case "IsOESwapPort":
                            isOEPortSwap = (bool)entry.Value;
                            break;
                        case "CharacterizationType":
                            // The stored value is unboxed straight to the enum; a mismatched type
                            // throws and is handled by the catch below.
                            characterizationType = (MTEnum.OOCharacterizationType)entry.Value;
                            break;                            
                        case "OES4PPortsAssignment":
                            oeS4pPortAssignment = (IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum>)entry.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the error and then rethrows it, so a failed read aborts deserialization
                // rather than yielding a half-built object.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of FourPortOOMeasurement", ex);
                throw ex;
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The base data is written first. The entry names below must match the case labels
                // the serialization constructor reads.
                base.GetObjectData(info, context);
                info.AddValue("EOSNPFilePath", eosNpFile);
                info.AddValue("OESNPFilePath", oesNpFile);
                info.AddValue("IsEOSwapPort", isEOPortSwap);
                info.AddValue("IsOESwapPort", isOEPortSwap);
                info.AddValue("CharacterizationType", characterizationType);                
                info.AddValue("OES4PPortsAssignment", oeS4pPortAssignment);
            }
            catch (Exception ex)
            {                
                // Errors are only logged, not rethrown, so info may hold just the values added
                // before the failure.
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of FourPortOOMeasurement.", ex);
            }
        }
        #endregion Serialization

        /// <summary>
        /// Copies settings from another measurement; a null clone resets this one to defaults
        /// instead. Fields are assigned directly, so no change events fire. Any exception is logged
        /// and swallowed, which leaves the fields copied before the failure in place.
        /// </summary>
        public void InitializeFromClone(IFourPortOOMeasurement clone)
        {
            try
            {
                if (clone != null)
                {
                    this.configSelection = clone.ConfigSelection;
                    this.eoPortSelection = clone.EOPortSelection;
                    this.oePortSelection = clone.OEPortSelection;
                    this.chxFile = clone.CHXFilePath;

                    // A null map on the clone keeps this instance's current map. A non-null map is
                    // assigned by reference, so both objects then share and mutate the same
                    // dictionary.
                    if (clone.EOS4PPortsAssignment != null)
                    {
                        this.s4pPortAssignment = clone.EOS4PPortsAssignment;
                    }
                    if (clone.OES4PPortsAssignment != null)
                    {
                        this.oeS4pPortAssignment = clone.OES4PPortsAssignment;
                    }

                    // The nested EO measurement copies its own state from the clone's counterpart
                    // rather than being replaced.
                    this.measureEO.InitializeFromClone(clone.MeasureEO);

                    // These values are read through the clone's public getters. When the clone is
                    // this class, each read also runs port validation on the clone.
                    this.eosNpFile = clone.EOSNPFilePath;
                    this.isEOPortSwap = clone.IsEOSwapPort;
                    this.oesNpFile = clone.OESNPFilePath;
                    this.isOEPortSwap = clone.IsOESwapPort;
                    this.characterizationType = clone.CharacterizationType;
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of OOMeasurement 4 port", ex);
            }
        }

        /// <summary>
        /// Resets the base state first, then this class's fields, matching the field initializers.
        /// </summary>
        public override void SetToDefault()
        {
            base.SetToDefault();
            this.eosNpFile = "Select File";
            this.oesNpFile = "Select File";
            this.isEOPortSwap = false;
            this.isOEPortSwap = false;
            this.characterizationType = MTEnum.OOCharacterizationType.Unselected_Cal;
#pragma warning disable S3382 // Exceptions should not be thrown from indexer methods

            // A null map, for example after deserializing data without that entry, gets a new
            // identity map. Otherwise the existing dictionary is reset in place, so any other
            // holder of the same reference sees the reset too.
            if (this.oeS4pPortAssignment == null)
            {
                oeS4pPortAssignment = new Dictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum>();
                // Walks every enum value from PORT_1 to PORT_4 inclusive and maps each port to
                // itself.
                for (MTEnum.PortNumberEnum index = MTEnum.PortNumberEnum.PORT_1; index <= MTEnum.PortNumberEnum.PORT_4; index++)
                {
                    oeS4pPortAssignment.Add(index, index);
                }
            }
            else
            {
                // The indexer adds or overwrites each key. Entries for any other keys already in
                // the dictionary are left as they are.
                oeS4pPortAssignment[MTEnum.PortNumberEnum.PORT_1] = MTEnum.PortNumberEnum.PORT_1;
                oeS4pPortAssignment[MTEnum.PortNumberEnum.PORT_2] = MTEnum.PortNumberEnum.PORT_2;
                oeS4pPortAssignment[MTEnum.PortNumberEnum.PORT_3] = MTEnum.PortNumberEnum.PORT_3;
                oeS4pPortAssignment[MTEnum.PortNumberEnum.PORT_4] = MTEnum.PortNumberEnum.PORT_4;
            }
#pragma warning restore S3382 // Exceptions should not be thrown from indexer methods
        }

        /// <summary>
        /// Both public constructors differ only in the base call, and both build the default
        /// identity OE map through CreateObjects.
        /// </summary>
        public FourPortOOMeasurement(MTEnum.ChannelEnum chanNum, MTEnum.OpticalCalType opticalType, IOpticalMeasurements optical) : base(chanNum, opticalType, optical)
        {
            CreateObjects();
        }

        public FourPortOOMeasurement(MTEnum.ChannelEnum chanNum, MTEnum.OpticalCalType opticalType) : base(chanNum, opticalType)
        {
            CreateObjects();
        }

        private void CreateObjects()
        {
            this.oeS4pPortAssignment = new Dictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum>();
            for (MTEnum.PortNumberEnum index = MTEnum.PortNumberEnum.PORT_1; index <= MTEnum.PortNumberEnum.PORT_4; index++)
            {
                oeS4pPortAssignment.Add(index, index);
            }            
        }

        #region Measure function

        /// <summary>
        /// Runs the checks in a fixed order, and the first result other than NONE stops the rest:
        /// port and calibration setup, then the EO file against the EO map, then the OE file
        /// against the OE map.
        /// </summary>
        private MTEnum.EOMeasurementErrorEnum PerformValidations(MTEnum.CalPort eoPort, MTEnum.CalPort oePort, MTEnum.FourPortEOOEConfig selectedConfig)
        {
            var result = MTEnum.EOMeasurementErrorEnum.NONE;

            result = PerformPortandCalSetupValidations(CHXFilePath, eoPort, oePort, selectedConfig);

            if (result == MTEnum.EOMeasurementErrorEnum.NONE)
            {
                result = ValidateSNPFile(MTEnum.FourPortMeasurementType.EO_FILE, EOSNPFilePath, EOS4PPortsAssignment);

                if (result == MTEnum.EOMeasurementErrorEnum.NONE)
                {
                    result = ValidateSNPFile(MTEnum.FourPortMeasurementType.OE_FILE, OESNPFilePath, OES4PPortsAssignment);
                }
            }
            return result;
        }

        /// <summary>
        /// Method performs the Calibration.
        /// </summary>
        /// <returns>The result of the EOOE calibration.</returns>
        public override IEOOEMeasurementMsg CalculateErrorTerm(MTEnum.FourPortMeasurementType measType)
        {
            // Runs before any other check, ahead of the port validation and the try block.
            BlockifIsIMDView();

            ValidateAvailableSystemPorts();
            var result = MTEnum.EOMeasurementErrorEnum.NONE;
            try
            {
                // Both maps are checked for duplicate targets before any calibration object is
                // touched, so a bad map returns an error without side effects.
                if (!HelperFunctions.ValidateOpticalPortReassignment(this.OES4PPortsAssignment)   
                    || !HelperFunctions.ValidateOpticalPortReassignment(this.EOS4PPortsAssignment))
                {
                    return GenerateErrorMsg(MTEnum.EOMeasurementErrorEnum.DUPLICATE_PORT_ASSIGNMENT);
                }

                // Refuses to run while the channel's RF calibrator reports it is in a calibration
                // state.
                if (SystemControl.Instance.ChannelCollection[this.chanNum].TransmisionReflection.RFCalibrator.InRFCalState)
                {
                    return GenerateErrorMsg(MTEnum.EOMeasurementErrorEnum.CHANNEL_IN_INVALID_CAL_STATE);
                }

                result = PerformValidations(this.EOPortSelection, this.OEPortSelection, this.ConfigSelection);

                if (result == MTEnum.EOMeasurementErrorEnum.NONE)
                {
                    // Casts to the concrete RFCalibrator; any other implementation throws
                    // InvalidCastException, which the catch logs and rethrows.
                    var currentRfCal = (RFCalibrator)SystemControl.Instance.ChannelCollection[this.chanNum].TransmisionReflection.RFCalibrator;

                    // The chosen calibrator (the active one, or one loaded from the CHX file)
                    // supplies the frequency list and the optical flag. The error terms are always
                    // written into currentRfCal, which SNPUpdate passes on as the target.
                    var rfCal = this.UseCurrentCal ? currentRfCal : GetRfCalibrator(this.CHXFilePath);
                    var isOpticalCalibration = this.IsCalFileWithOptical(rfCal.ExistingCal.OpticalCalType);

                    HandleOpticalCalInit(rfCal);

                    // OE_FILE_DEEM_EMBED_INVALID counts as non-fatal, so processing continues.
                    // Each SNPUpdate overwrites result. For example, if the EO update returns that
                    // code and the OE update returns NONE, result ends as NONE.
                    if (result == MTEnum.EOMeasurementErrorEnum.NONE || result == MTEnum.EOMeasurementErrorEnum.OE_FILE_DEEM_EMBED_INVALID)
                    {
                        SNPUpdate(ref result, this.EOSNPFilePath, rfCal, currentRfCal, EOS4PPortsAssignment, this.IsEOSwapPort);
                    }
                    if (result == MTEnum.EOMeasurementErrorEnum.NONE || result == MTEnum.EOMeasurementErrorEnum.OE_FILE_DEEM_EMBED_INVALID)
                    {
                        SNPUpdate(ref result, this.OESNPFilePath, rfCal, currentRfCal, this.OES4PPortsAssignment, this.IsOESwapPort);
                    }

                    if (result == MTEnum.EOMeasurementErrorEnum.NONE || result == MTEnum.EOMeasurementErrorEnum.OE_FILE_DEEM_EMBED_INVALID)
                    {
                        if (isOpticalCalibration)
                        {
                            // Only a calibrator whose optical type is not Uncal turns a successful
                            // or non-fatal result into OPTICAL_CAL_FROM_FILE.
                            result = MTEnum.EOMeasurementErrorEnum.OPTICAL_CAL_FROM_FILE;
                        }
                    }

                    // Both completion handling and the application commit run once the validations
                    // have passed, even when an update returned an error code.
                    HandleOpticalMeasurementComplete();

                    SystemControl.Instance.ChannelCollection[this.chanNum].CurrentApplication.Commit();
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown with its original stack, so callers see
                // the exception and no message is built.
                MtELWrapper.WriteErrorToEventLog("Error in Four port O/O Measurement.", ex);
                result = MTEnum.EOMeasurementErrorEnum.CHANNEL_IN_INVALID_CAL_STATE;
                throw;
            }
            return this.GenerateErrorMsg(result);
        }

        /// <summary>
        /// Picks the update by the file's type. S2P files use only the swap flag, while S3P and S4P
        /// files use only the port map. An unrecognized type leaves result unchanged.
        /// </summary>
        private void SNPUpdate(ref MTEnum.EOMeasurementErrorEnum result, string filePath, RFCalibrator rfCalTemp, RFCalibrator currentCal, IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> snpPortAssignments, bool isSwap)
        {
            MTEnum.SXPFileType type = GetFileType(filePath);

            switch (type)
            {
                case MTEnum.SXPFileType.S2P:
                    result = this.PerformS2PUpdate(rfCalTemp, currentCal, filePath, isSwap);
                    break;
                case MTEnum.SXPFileType.S3P:
                    result = this.PerformS3PUpdate(rfCalTemp, currentCal, filePath, snpPortAssignments);
                    break;
                case MTEnum.SXPFileType.S4P:
                    result = this.PerformS4PUpdate(rfCalTemp, currentCal, filePath, snpPortAssignments);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Any type other than Uncal counts as an optical calibration.
        /// </summary>
        private bool IsCalFileWithOptical(MTEnum.OpticalCalType type)
        {
            if (type == MTEnum.OpticalCalType.Uncal)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the S2P file with this measurement's SnP setups and swaps its ports when isSwap is
        /// set. Load errors propagate.
        /// </summary>
        protected Rendalor.Calibration.MTS2PData GetS2PData(string s2pFilePath, bool isSwap)
        {
            // Load errors are passed on to the caller.
            Rendalor.Calibration.MTS2PData s2PData = null;
            try
            {
                s2PData = new Rendalor.Calibration.MTS2PData(s2pFilePath, this.SnPSetups);

                if (s2PData != null)
                {
                    if (isSwap)
                    {
                        s2PData.SwapS2PData();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            return s2PData;
        }

        /// <summary>
        /// Loads the S3P file and then remaps its ports with the given dictionary. Exceptions from
        /// loading or remapping propagate.
        /// </summary>
        private Calibration.MTS3PData GetS3PData(string s3pFilePath, IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> snpPortAssignments)
        {
            Calibration.MTS3PData s3PData = null;
            try
            {
                s3PData = new Calibration.MTS3PData(s3pFilePath);

                if (s3PData != null)
                {
                    s3PData.ReassignPorts(snpPortAssignments);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return s3PData;
        }

        private Calibration.MTS4PData GetS4PData(string s4pFilePath, IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> snpPortAssignments)
        {
            Calibration.MTS4PData s4PData = null;
            try
            {
                s4PData = new Calibration.MTS4PData(s4pFilePath);

                if (s4PData != null)
                {
                    s4PData.ReassignPorts(snpPortAssignments);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return s4PData;
        }

        /// <summary>
        /// Unlike the overload that takes a map, a load failure here is swallowed and null is
        /// returned, so callers must handle null.
        /// </summary>
        protected override Calibration.MTS4PData GetS4PData(string s4pFilePath)
        {
            Calibration.MTS4PData s4PData = null;
            try
            {
                s4PData = new Calibration.MTS4PData(s4pFilePath);
            }
            catch (Exception)
            {
                // Do nothing presently.
            }

            return s4PData;
        }

        /// <summary>
        /// Builds S2P data on the calibrator's frequency list. It passes the first and last entries
        /// as the bounds for the file check: with 201 points, indexes 0 and 200. An empty list
        /// cannot supply index 0.
        /// </summary>
        private MTEnum.EOMeasurementErrorEnum PerformS2PUpdate(RFCalibrator rfCalTemp, RFCalibrator rfCal, string charFilePath, bool isSwap)
		{
			var result = MTEnum.EOMeasurementErrorEnum.NONE;

		    var rfCalS2PData = new Rendalor.Calibration.MTS2PData(rfCalTemp.CoefficientsCollection.FrequencyList, this.SnPSetups);
		    result = IsValidS2PFile(charFilePath, rfCalS2PData.FreqList[0], rfCalS2PData.FreqList[rfCalS2PData.FreqList.Count - 1]);
		    if (result == MTEnum.EOMeasurementErrorEnum.NONE || result == MTEnum.EOMeasurementErrorEnum.OE_FILE_DEEM_EMBED_INVALID)
		    {
		        var charFileS2PData = this.GetS2PData(charFilePath, isSwap);
		        // The same EO and OE port selections are used whether this is the EO file or the
		        // OE file, and the result is written into rfCal's base calibration module.
		        rfCal.ChannelComponents.BaseCalModule.UpdateErrorTerm(charFileS2PData, rfCalS2PData, EOPortSelection, OEPortSelection);
            }

		    return result;
		}

        private MTEnum.EOMeasurementErrorEnum PerformS3PUpdate(RFCalibrator rfCalTemp, RFCalibrator rfCal, string charFilePath, IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> snpPortAssignments)
        {
            var result = MTEnum.EOMeasurementErrorEnum.NONE;

            var rfCalS3PData = new Rendalor.Calibration.MTS3PData(rfCalTemp.CoefficientsCollection.FrequencyList, this.SnPSetups);
            result = IsValidS3PFile(charFilePath, rfCalS3PData.FreqList[0], rfCalS3PData.FreqList[rfCalS3PData.FreqList.Count - 1]);
            if (result == MTEnum.EOMeasurementErrorEnum.NONE || result == MTEnum.EOMeasurementErrorEnum.OE_FILE_DEEM_EMBED_INVALID)
            {
                var charFileS3PData = this.GetS3PData(charFilePath, snpPortAssignments);
                rfCal.ChannelComponents.BaseCalModule.UpdateErrorTerm(charFileS3PData, rfCalS3PData, EOPortSelection, OEPortSelection);
                // S3P updates also call completion handling here, so for an S3P file it runs once
                // here and once more in CalculateErrorTerm.
                HandleOpticalMeasurementComplete();
            }

            return result;
        }

        private MTEnum.EOMeasurementErrorEnum PerformS4PUpdate(RFCalibrator rfCalTemp, RFCalibrator rfCal, string charFilePath, IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> snpPortAssignments)
        {
            var result = MTEnum.EOMeasurementErrorEnum.NONE;

            // Same flow as the S2P case, but the file is loaded through the map-aware GetS4PData,
            // so its ports are reassigned before the update.
            var rfCalS4PData = new Rendalor.Calibration.MTS4PData(rfCalTemp.CoefficientsCollection.FrequencyList, this.SnPSetups);
            result = IsValidS4PFile(charFilePath, rfCalS4PData.FreqList[0], rfCalS4PData.FreqList[rfCalS4PData.FreqList.Count - 1]);
            if (result == MTEnum.EOMeasurementErrorEnum.NONE || result == MTEnum.EOMeasurementErrorEnum.OE_FILE_DEEM_EMBED_INVALID)
            {
                var charFileS4PData = this.GetS4PData(charFilePath, snpPortAssignments);
                rfCal.ChannelComponents.BaseCalModule.UpdateErrorTerm(charFileS4PData, rfCalS4PData, EOPortSelection, OEPortSelection);
            }

            return result;
        }

        #endregion Measure function

        /// <summary>
        /// Alias for the base class's S4PPortsAssignment, so the EO map and the base map are one
        /// and the same.
        /// </summary>
        public IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> EOS4PPortsAssignment
        {
			get
			{
				return this.S4PPortsAssignment;
			}
			set
			{
				this.S4PPortsAssignment = value;
			}
        }


        /// <summary>
        /// The getter returns the stored dictionary itself, so a caller that edits it changes this
        /// measurement's OE map directly.
        /// </summary>
        public IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> OES4PPortsAssignment
        {
			get
			{
				return this.oeS4pPortAssignment;
			}
			set
			{
				try
				{
					this.oeS4pPortAssignment = value;
				}
				catch (Exception ex)
				{
					MtELWrapper.WriteErrorToEventLog("Exception caught in assigning OES4PPortAssignment.", ex);
				}
			}
        }

    }
}
