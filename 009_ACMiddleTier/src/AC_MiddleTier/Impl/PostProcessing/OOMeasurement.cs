using System;
using System.Linq;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO;
using Rendalor.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Serializable version of IOOMeasurement. Has to be versioned and defined similar to IOOMeasurement.
    /// </summary>
    [Serializable]
    class OOMeasurement : EOOEMeasurement, IOOMeasurement
    {

        #region Private Data Members

        /// <summary>
        /// Port-swap flags for the EO and OE device files; both are serialized, cleared by
        /// SetToDefault and copied by InitializeFromClone.
        /// </summary>
        bool isEOPortSwap;
        bool isOEPortSwap;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OOMeasurement"/> class.
        /// For Internal MT use only. Do not create instances of this object directly. Use <see cref="IOpticalMeasurements"/> 
        /// for creating object instances.
        /// </summary>
        /// <param name="chanNum">The chan num.</param>
        /// <param name="opticalType">Type of the optical.</param>
        /// <param name="optical">The optical.</param>
        public OOMeasurement(ChannelEnum chanNum, OpticalCalType opticalType,
            IOpticalMeasurements optical)
            : base(chanNum, opticalType, optical)
        { 
           
        } // constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="OOMeasurement"/> class.
        /// </summary>
        /// <param name="chanNum">The chan num.</param>
        /// <param name="opticalType">Type of the optical.</param>
        public OOMeasurement(ChannelEnum chanNum, OpticalCalType opticalType)
            : base(chanNum, opticalType)
        {

        } // constructor

        #endregion // Private Data Members
        #region EO/OE Implementation

        /// <summary>
        /// Calculates the error term. Returns EO Error Message.
        /// </summary>
        /// <returns>EO Error Message</returns>
        public override IEOOEMeasurementMsg CalculateErrorTerm()
        {
            // Both guards run before the try block, so anything they throw reaches the caller
            // without being logged here.
            BlockifIsIMDView();
            ValidateAvailableSystemPorts();

            // Assume there were no errors until proven otherwise
            EOMeasurementErrorEnum errorCode = EOMeasurementErrorEnum.MessageNoError;
            try
            {
            // A channel still in RF calibration state is rejected before any calibrator is chosen
            // or any file is read.
            if (SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.RFCalibrator.InRFCalState)
                return GenerateErrorMsg(EOMeasurementErrorEnum.MessageUseUserCalNotRFCalibrationState);

            RFCalibrator rfCal;
            // With UseCurrentCal the channel's live calibrator is used and the CHX file path is
            // ignored, even when that file exists.
            if (base.UseCurrentCal)
            {
                rfCal = (RFCalibrator)SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.RFCalibrator;
            }
            else if (File.Exists(this.CHXFilePath))
            {
                // should have been loaded in the UI

                rfCal = GetRfCalibrator(this.CHXFilePath);
            }
            else
            {
                // Neither the current cal nor an existing CHX file is available, so there is
                // nothing to correct.
                return GenerateErrorMsg(EOMeasurementErrorEnum.MessageInvalidCHXFile);
            }

            // Only a valid calibration leads into the file checks; any other code is returned
            // unchanged at the end.
            errorCode = IsValidCal(rfCal, EOPortSelection);

            if (errorCode == EOMeasurementErrorEnum.MessageNoError)
            {

                // Create a new instance of the s2pFile Class using the rfCalData  freqList. 

                MTS2PData s2pFile = new MTS2PData(rfCal.CoefficientsCollection.FrequencyList, this.SnPSetups);

                // Check pre-existing .S2P files
                errorCode = IsValidS2PFile(OES2PFilePath, s2pFile.FreqList[0], s2pFile.FreqList[s2pFile.FreqList.Count - 1]);

                // A bad-port result on the OE file does not stop the EO check, and the EO result
                // then overwrites it, so an OE bad-port code is not kept.
                if (errorCode == EOMeasurementErrorEnum.MessageNoError || errorCode == EOMeasurementErrorEnum.MessageBadS2PPort)
                {
                    errorCode = IsValidS2PFile(EOS2PFilePath, s2pFile.FreqList[0], s2pFile.FreqList[s2pFile.FreqList.Count - 1]);
                } 

                // The correction still goes ahead when the last check reported a bad S2P port.
                if (errorCode == EOMeasurementErrorEnum.MessageNoError || errorCode == EOMeasurementErrorEnum.MessageBadS2PPort)
                {
                        if (rfCal.ExistingCal.OpticalCalType != OpticalCalType.Raw)
                    {
                        // This conflict code is recorded, but the correction below still runs and
                        // the code can be returned after the commit.
                        errorCode = EOMeasurementErrorEnum.MessageCalConflict;       // Optical already done
                    }

                        // GetS2PData passes a read error on, so no null reaches UpdateErrorTerm.
                        MTS2PData s2pData1 = GetS2PData(EOS2PFilePath, IsEOSwapPort);

                        MTS2PData s2pData2 = GetS2PData(OES2PFilePath, IsOESwapPort);

                    // Get the Transmission/Reflection calibration.
                    RFCalibrator trCal = (RFCalibrator)SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.RFCalibrator;

                        // Prevent a user to reset the Optical Cal through the MT Public API. CalibrationInProgress opCalType is not to be allowed.
                        if (parent != null)
                        {
                            // The optical type applied comes from both the requested type and the
                            // type already on the calibration.
                            OpticalCalType outCalType = this.opticalType;
                            outCalType = HelperFunctions.GetAppropriateEOOEOType(outCalType, rfCal.ExistingCal.OpticalCalType);
                            ((OpticalMeasurements)parent).RFCal.ApplyOpticalCalType(rfCal, outCalType);

                            // A calibration read from a CHX file must first be loaded so the
                            // optical type is correct when the measurement completes.
                            if (!UseCurrentCal)
                            {
                                // loading the two port cal in the 512, so we can get the apppropriate optical type when it returns
                                ((OpticalMeasurements)parent).HandlePerformOpticalMeasurementInit(this.opticalType, rfCal);                                
                            }
                            ((OpticalMeasurements)parent).GetOriginalRFCal();
                        }

                        // The EO file is applied first and the OE file second, both against the
                        // calibration's frequency list and the same port selection.
                        trCal.ChannelComponents.BaseCalModule.UpdateErrorTerm(s2pData1, s2pFile, EOPortSelection);

                        trCal.ChannelComponents.BaseCalModule.UpdateErrorTerm(s2pData2, s2pFile, EOPortSelection);
                        if (parent != null)
                        {

                            ((OpticalMeasurements)parent).HandlePerformOpticalMeasurementComplete(this.opticalType);
                        }

                    // Commit the S2P data to the cal file.
                    SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication.Commit();
                }
            }
            }
            catch (Exception e)
            {
                // The error is logged and then rethrown, so the error code assigned next is never
                // returned.
                MtELWrapper.WriteErrorToEventLog("Error in Two port EO-OE Measurement.", e);
                errorCode = EOMeasurementErrorEnum.MessageUseUserCalNotRFCalibrationState;
                throw;
            }

            
            return GenerateErrorMsg(errorCode);
        } // method
       
       /// <summary>
        /// Gets the S2P data.
        /// </summary>
        /// <param name="s2pFilePath">The s2p file path.</param>
        /// <param name="isSwap">if set to <c>true</c> [is swap].</param>
        /// <returns>MTS2P Data class</returns>
        protected MTS2PData GetS2PData(string s2pFilePath, bool isSwap)
        {
            // Load errors are passed on to the caller.
            MTS2PData s2pData = null;
            try
            {
                // Get the MTS2P Data class.
                s2pData = new MTS2PData(s2pFilePath, this.SnPSetups);
                if (s2pData != null)
                {
                    //If the user has selected the swap port feature, swap the data
                    if (isSwap)
                    {
                        // Swapping happens only after a successful read, so a swap request on an
                        // unreadable file is ignored.
                        s2pData.SwapS2PData();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return s2pData;
        }

        #endregion // EO/OE Implementation

        #region EO_OEProperties
        /// <summary>
        /// The placeholder text is the default path, so an unselected file shows up as this literal
        /// string.
        /// </summary>
        private string eos2pFile = "Select File";
        private string oes2pFile = "Select File";
       
        private OOCharacterizationType characterizationType = OOCharacterizationType.Raw;

        
        /// <summary>
        /// Entries are matched by name, so unknown names are skipped and any missing entry keeps
        /// its field initializer.
        /// </summary>
        public OOMeasurement(SerializationInfo info, StreamingContext context): base(info, context)
        {
            // Deserialization constructor for the OOMeasurement MT object.
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {                        
                        case "EOS2PFilePath":
                            eos2pFile = (string)entry.Value;
                            break;                        
                        case "IsEOSwapPort":
                            isEOPortSwap = (bool)entry.Value;
                            break;                        
                        case "OES2PFilePath":
                            oes2pFile = (string)entry.Value;
                            break;                        
                        case "IsOESwapPort":
                            isOEPortSwap = (bool)entry.Value;
                            break;
                        case "CharacterizationType":
                            characterizationType = (OOCharacterizationType)entry.Value;
                            break;
                        default:
                            break;
                    }                    
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of OOMeasurement", e);
                // Rethrowing with "throw e" resets the stack trace to this constructor.
                throw e;
            }
        }

        #region ISerializable Implementation

        /// <summary>
        /// The names written here must match the cases read in the deserialization constructor.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Add the Base Object
                base.GetObjectData(info, context);

                // Add OOMeasurement Members
                info.AddValue("EOS2PFilePath", eos2pFile);               
                info.AddValue("OES2PFilePath", oes2pFile);                               
                info.AddValue("IsEOSwapPort", isEOPortSwap);
                info.AddValue("IsOESwapPort", isOEPortSwap);
                info.AddValue("CharacterizationType", characterizationType);

            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so serialization can go on with only some of
                // the values added.
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of two port OOMeasurement.", e);
            }
        }

        #endregion ISerializable Implementation

        /// <summary>
        /// Initializes from clone.
        /// </summary>
        /// <param name="clone">The clone.</param>
        public void InitializeFromClone(IOOMeasurement clone)
        {
            try
            {
                // A null clone resets everything to defaults instead of copying.
                if (clone != null)
                {

                    #region IOpticalMeasurements Initialization
                    // predecessor initialization

                    this.eoPortSelection = clone.EOPortSelection;
                    this.chxFile = clone.CHXFilePath;                    
                    this.measureEO.InitializeFromClone(clone.MeasureEO);
                    #endregion


                    eos2pFile = clone.EOS2PFilePath;
                    isEOPortSwap = clone.IsEOSwapPort;
                    oes2pFile = clone.OES2PFilePath;
                    isOEPortSwap = clone.IsOESwapPort;
                    characterizationType = clone.CharacterizationType;
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception e)
            {
                // A failure partway through leaves the object partly copied, since the exception
                // is only logged.
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of OOMeasurement", e);
            }
        }


        /// <summary>
        /// Handles the event, in which, Resets to default.
        /// </summary>
        public override void SetToDefault()
        {
            // Base defaults are restored first, then the fields owned by this class.
            base.SetToDefault();           
            eos2pFile = "Select File";
            oes2pFile = "Select File";
            isEOPortSwap = false;
            isOEPortSwap = false;
            characterizationType = OOCharacterizationType.Raw;            
        }

        /// <summary>
        /// Gets or sets the type of the characterization.
        /// </summary>
        /// <value>
        /// The type of the characterization.
        /// </value>
        public  OOCharacterizationType CharacterizationType
        {
            get
            {
                return characterizationType;

            }
            set
            {
                characterizationType = value;

                // The event fires on every set, even when the value does not change.
                if (CharacterizationTypeChangeEvent != null)
                {
                    CharacterizationTypeChangeEvent(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Gets or sets the EOS2 PFile path.
        /// </summary>
        /// <value>
        /// The EOS2 PFile path.
        /// </value>
        public string EOS2PFilePath
        {
            get
            {
               // The port check runs on every read and write of the path and swap properties, so
               // these accessors can throw.
               ValidateAvailableSystemPorts();
               return eos2pFile;               
            }
            set
            {
                ValidateAvailableSystemPorts();
                try
                {
                    eos2pFile = value;

                    // Unlike TcpPort, there is no equality check, so setting the same path raises
                    // the event again.
                    if (EOS2PFilePathChangeEvent != null)
                    {
                        EOS2PFilePathChangeEvent(this, new EventArgs());
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Gets or sets the OES2 PFile path.
        /// </summary>
        /// <value>
        /// The OES2 PFile path.
        /// </value>
        public string OES2PFilePath
        {
            get
            {
               ValidateAvailableSystemPorts();
               return oes2pFile;               
            }
            set
            {
                ValidateAvailableSystemPorts();
                try
                {
                    oes2pFile = value;

                    if (OES2PFilePathChangeEvent != null)
                    {
                        OES2PFilePathChangeEvent(this, new EventArgs());
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// OO Measurement
        /// </summary>
        public bool IsOESwapPort
        {
            get
            {
                ValidateAvailableSystemPorts();
                return isOEPortSwap;                
            }
            set
            {
                ValidateAvailableSystemPorts();
                try
                {
                    isOEPortSwap = value;

                    if (OESwapPortSettingChangeEvent != null)
                    {
                        OESwapPortSettingChangeEvent(this, new EventArgs());
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// EO Measurement
        /// </summary>
        public bool IsEOSwapPort
        {
            get
            {
                ValidateAvailableSystemPorts();
                return isEOPortSwap;                
            }
            set
            {
                ValidateAvailableSystemPorts();
                try
                {
                    isEOPortSwap = value;

                    if (EOSwapPortSettingChangeEvent != null)
                    {
                        EOSwapPortSettingChangeEvent(this, new EventArgs());
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        public event EventHandler EOS2PFilePathChangeEvent;
        public event EventHandler OES2PFilePathChangeEvent;
        public event EventHandler EOSwapPortSettingChangeEvent;
        public event EventHandler OESwapPortSettingChangeEvent;
        public event EventHandler CharacterizationTypeChangeEvent;

       
        #endregion EO_OEProperties
    } // class


} // namespace
