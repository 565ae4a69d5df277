/*
 * Holds the settings and measured buffers for a generalized network extraction: three fixed
 * standard slots (thru, open, unknown), the port to measure, an estimated delay, a classical
 * open/short switch, an S2P path and a quick-extract flag. A measurement runs in two steps.
 * Measure checks that a calibrated calibrator exists, records the standard and port, and hands the
 * object to the channel's NetworkExtraction. SetMeasurementComplete later copies the matching
 * S-parameter trace into that standard's buffer, marks it measured and raises
 * MeasurementStatusEvent, so Measure must come first. Settings persist through ISerializable, and
 * they can be copied from another setup or reset to defaults.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.VNAException;
using System.Windows.Forms;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Parameter changes made through NumberOfStandardsUse, EstimatedDelay and IsClassicalOSModel
    /// raise ChangeParamStatusEvent; SelectedPort, S2PFilePath, QuickExtract, cloning and resetting
    /// raise no event.
    /// </summary>
    [Serializable]
    class GeneralizedBNetworkExtractionSetup : IGeneralizedBNetworkExtractionSetup, IINetworkExtractionTypeWithMeasurement, ISerializable
    {
        // Public
        public event EventHandler<ThreeParamEventArgs<MTEnum.GeneralizedBStandardNumKey>> MeasurementStatusEvent;

        public event EventHandler ChangeParamStatusEvent;

        // Private
        readonly IDictionary<MTEnum.GeneralizedBStandardNumKey, IGeneralizedBStandards> standardCollection;      
        /// <summary>
        /// Kept between 1 and 3 by the NumberOfStandardsUse setter. The classical model writes 2
        /// directly, and deserialization restores the stored value without checking it.
        /// </summary>
        private uint numberOfStandardsUse = 1;
        private MTEnum.PortNumberEnum selectedPort;
        /// <summary>
        /// Built once by CreateMeasureData from each standard's MeasuredData, keyed like
        /// standardCollection. It is not serialized.
        /// </summary>
        private IDictionary<MTEnum.GeneralizedBStandardNumKey, IRatioData> measuredData;
        private double estimatedDelay;
        protected IICommonRFCalParamAccess commRFCalParamAccess;
        private bool isClassicalOSModel;
        /// <summary>
        /// A single space is the default here and in SetToDefault.
        /// </summary>
        private string s2pFilePath = " ";
        private bool quickExtract;

        /// <summary>
        /// Written by Measure and read by SetMeasurementComplete to choose the destination buffer
        /// and the source S-parameter table.
        /// </summary>
        private MTEnum.GeneralizedBStandardNumKey lastMeasuredStandardNum;
        private MTEnum.PortNumberEnum lastMeasuredPort;

        public GeneralizedBNetworkExtractionSetup(IICommonRFCalParamAccess commonParam)
        {
      
            // Failures are logged and not rethrown, so a caller can receive a partly built object.
            try
            {
                commRFCalParamAccess = commonParam;
                selectedPort = MTEnum.PortNumberEnum.Port1;

                standardCollection = new Dictionary<MTEnum.GeneralizedBStandardNumKey, IGeneralizedBStandards>();
                // All three keys are added here and never removed, so other methods index
                // standardCollection by key without checking that the key exists.
                standardCollection.Add(MTEnum.GeneralizedBStandardNumKey.thru, new GeneralizedBStandards(MTEnum.GeneralizedBStandardNumKey.thru));
                standardCollection.Add(MTEnum.GeneralizedBStandardNumKey.open, new GeneralizedBStandards(MTEnum.GeneralizedBStandardNumKey.open));
                standardCollection.Add(MTEnum.GeneralizedBStandardNumKey.unknown, new GeneralizedBStandards(MTEnum.GeneralizedBStandardNumKey.unknown));

                estimatedDelay = 0.0;
                isClassicalOSModel = false;
                quickExtract = false;
                // Must run after the three standards exist, because it walks standardCollection to
                // build measuredData.
                CreateMeasureData();
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in Constructor of GeneralizedBNetworkExtractionSetup.", e);
            }
        }


        /// <summary>
        /// This link is not serialized, so after deserialization it is null until it is set.
        /// Calibrator and ChanNum check it for null, but InitializeBuffer, PrepareForMeasurement
        /// and SetMeasurementComplete dereference it directly.
        /// </summary>
        internal IICommonRFCalParamAccess CommonRFStructures
        {
            get
            {
                return commRFCalParamAccess;
            }
            set
            {
                commRFCalParamAccess = value;
            }
        }

        #region Serialization and Deserialization Implementation

        /// <summary>
        /// Entries are matched by name, so their order does not matter and unknown names are
        /// ignored. A missing entry leaves its field at its initializer or default, and a missing
        /// StandardsCollection leaves standardCollection null. measuredData is not rebuilt here, so
        /// CreateMeasureData has to run before MeasuredData is used. Errors are logged and
        /// rethrown.
        /// </summary>
        public GeneralizedBNetworkExtractionSetup(SerializationInfo info, StreamingContext context)
        {
            try
            {
                SerializationEntry entry;
                SerializationInfoEnumerator infoEnumerator = info.GetEnumerator();
                while (infoEnumerator.MoveNext())
                {
                    entry = infoEnumerator.Current;
                    switch (entry.Name)
                    {
                        case "SelectedPort":
                            // Each cast unboxes the stored value, so its type must match exactly
                            // what GetObjectData wrote.
                            selectedPort = (MTEnum.PortNumberEnum)entry.Value;
                            break;

                        case "NumberOfStandardsUse":
                            numberOfStandardsUse = (uint)entry.Value;
                            break;

                        case "StandardsCollection":
                            standardCollection = (IDictionary<MTEnum.GeneralizedBStandardNumKey, IGeneralizedBStandards>)entry.Value;
                            break;

                        case "EstimatedDelay":
                            estimatedDelay = (double)entry.Value;
                            break;

                        case "IsClassicalOSModel":
                            isClassicalOSModel = (bool)entry.Value;
                            break;
                        
                        case "S2PFilePath":
                            s2pFilePath = (string)entry.Value;
                            break;
                        case "QuickExtract":
                            quickExtract = (bool)entry.Value;
                            break;

                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of GeneralizedBNetworkExtractionSetup.", e);
                throw;
            }  
        }
         

        /// <summary>
        /// The seven names written here must match the case labels in the deserialization
        /// constructor. Errors are logged and swallowed.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("NumberOfStandardsUse", numberOfStandardsUse);
                info.AddValue("StandardsCollection", standardCollection);
                info.AddValue("SelectedPort", selectedPort);
                info.AddValue("EstimatedDelay", estimatedDelay);
                info.AddValue("IsClassicalOSModel", isClassicalOSModel);
                info.AddValue("S2PFilePath", s2pFilePath);
                info.AddValue("QuickExtract", quickExtract);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of GeneralizedBNetworkExtractionSetup", e);
            }
        }
        #endregion
        #region Cloning and SetToDefault Methods
        /// <summary>
        /// The values are copied into this object's existing standard instances instead of
        /// replacing the dictionary. Port and standard count are assigned directly, bypassing the
        /// property checks, and no event is raised. A null clone resets everything to defaults
        /// instead.
        /// </summary>
        internal void InitializeFromClone(IGeneralizedBNetworkExtractionSetup clone)
        {
            try
            {
                if (clone != null)
                {
                    this.numberOfStandardsUse = clone.NumberOfStandardsUse;
                    this.selectedPort = clone.SelectedPort;
                    this.estimatedDelay = clone.EstimatedDelay;
                    // Every key in the clone is looked up in this collection. A key missing here
                    // throws inside the try block, and that exception is logged, leaving the
                    // fields already copied in place.
                    foreach (KeyValuePair<MTEnum.GeneralizedBStandardNumKey, IGeneralizedBStandards> keyPair in clone.StandardCollection)
                    {
                        ((GeneralizedBStandards)this.standardCollection[keyPair.Key]).InitializeFromClone(keyPair.Value);
                    }
                    this.isClassicalOSModel = clone.IsClassicalOSModel;
                    // If an exception stops the copy here, the port, delay, standards and model
                    // flag are already copied but quickExtract is not.
                    this.s2pFilePath = string.Copy(clone.S2PFilePath);
                    this.quickExtract = clone.QuickExtract;
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of GeneralizedBNetworkExtractionSetup", e);
            }
        }

        

        /// <summary>
        /// Restores the constructor's values and resets each standard in place. No
        /// ChangeParamStatusEvent is raised.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                numberOfStandardsUse = 1;
                selectedPort = MTEnum.PortNumberEnum.Port1;
                estimatedDelay = 0.0;
                foreach (KeyValuePair<MTEnum.GeneralizedBStandardNumKey, IGeneralizedBStandards> keyPair in StandardCollection)
                {
                    ((GeneralizedBStandards)this.standardCollection[keyPair.Key]).SetToDefault();
                }
                isClassicalOSModel = false;
                s2pFilePath = " ";
                quickExtract = false;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of GeneralizedBNetworkExtractionSetup", e);
            }
        }
        #endregion

        #region IGeneralizedBNetworkExtractionSetup implementation

        /// <summary>
        /// Values outside 1 to 3 throw and leave the count unchanged. For example, 0 or 4 throws,
        /// while 3 is stored and raises ChangeParamStatusEvent.
        /// </summary>
        public uint NumberOfStandardsUse
        {
            get {
                return numberOfStandardsUse;
            }
            set {
                try
                {
                    if (value < 1 || value > 3)
                    {
                        throw new VNAArgumentOutOfRangeException(ExceptionEnum.VNAInputArgOutOfBound, "Value must be between 1 to 3.", "Out of range.");
                    }
                    numberOfStandardsUse = value;
                    if (null != ChangeParamStatusEvent)
                    {
                        ChangeParamStatusEvent(this, new EventArgs());
                    }
                }
                catch (VNAArgumentException)
                {
                    throw;
                }
            }
        }

        public IDictionary<MTEnum.GeneralizedBStandardNumKey, IGeneralizedBStandards> StandardCollection
        {
            get
            {
                return standardCollection;
            }
        }

       
        /// <summary>
        /// Returns null when either the common parameters or their channel components are missing,
        /// so Measure reports NoCalibratorExists instead of failing.
        /// </summary>
        private IRFCalibrator Calibrator
        {
            get
            {
                
                if (CommonRFStructures != null)
                {
                    if (CommonRFStructures.ChannelComponents != null)
                    {
                        return CommonRFStructures.ChannelComponents.TrCalibrator;
                    }
                }
                return null;
            }
            
        }

        /// <summary>
        /// The checks run in order. With no calibrator the result is NoCalibratorExists. With a
        /// calibrator that is not yet calibrated the result is DoCalibrationFirst. The port is not
        /// validated here. Argument exceptions are logged and rethrown, and any other exception is
        /// logged and reported as NoCalibratorExists.
        /// </summary>
        public MTEnum.NtwkExtractionStatus Measure(MTEnum.GeneralizedBStandardNumKey StandardNum, MTEnum.PortNumberEnum port)
        {
            MTEnum.NtwkExtractionStatus status = MTEnum.NtwkExtractionStatus.InvalidOpertion;
            try
            {
                if (this.Calibrator == null)
                {
                    status = MTEnum.NtwkExtractionStatus.NoCalibratorExists;
                    return status;
                }

                if (!this.Calibrator.CalStatus)
                {
                    status = MTEnum.NtwkExtractionStatus.DoCalibrationFirst;
                    return status;
                }
                // These fields must be set before the measurement is prepared, because
                // SetMeasurementComplete reads them later to know which buffer and table to use.
                lastMeasuredStandardNum = StandardNum;
                lastMeasuredPort = port;
                PrepareForMeasurement();

            }
            catch (VNAArgumentException e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in Measure of GeneralizedBNetworkExtractionSetup.", e);
                throw;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Measure routine of GeneralizedBNetworkExtractionSetup.", e);
                status = MTEnum.NtwkExtractionStatus.NoCalibratorExists;
            }

            return status;
       }

        /// <summary>
        /// The classical open is measured into the thru slot, which the IsClassicalOSModel setter
        /// types as an open.
        /// </summary>
        public MTEnum.NtwkExtractionStatus MeasureClassicalOpen(MTEnum.PortNumberEnum port)
        {  
            return Measure(MTEnum.GeneralizedBStandardNumKey.thru, port);
        }

        /// <summary>
        /// The classical short is measured into the open slot, which the IsClassicalOSModel setter
        /// types as a short.
        /// </summary>
        public MTEnum.NtwkExtractionStatus MeasureClassicalShort(MTEnum.PortNumberEnum port)
        {
            return Measure(MTEnum.GeneralizedBStandardNumKey.open, port);
        }

        /// <summary>
        /// These overloads measure on the current SelectedPort.
        /// </summary>
        public MTEnum.NtwkExtractionStatus Measure(MTEnum.GeneralizedBStandardNumKey StandardNum)
        {
            return Measure(StandardNum, this.SelectedPort);
        }

        public MTEnum.NtwkExtractionStatus MeasureClassicalOpen()
        {
            return MeasureClassicalOpen(this.SelectedPort);
        }

        public MTEnum.NtwkExtractionStatus MeasureClassicalShort()
        {
            return MeasureClassicalShort(this.SelectedPort);
        }

        /// <summary>
        /// Runs only while measuredData is null, so later calls leave the existing dictionary
        /// untouched. Each standard first creates its own buffer, and that buffer is then
        /// registered under the same key. Errors are logged.
        /// </summary>
        public void CreateMeasureData()
        {   
            try
            {
                if (measuredData == null)
                {
                    measuredData = new Dictionary<MTEnum.GeneralizedBStandardNumKey, IRatioData>();
                    foreach (KeyValuePair<MTEnum.GeneralizedBStandardNumKey, IGeneralizedBStandards> keyPair in standardCollection)
                    {
                        GeneralizedBStandards standard = (GeneralizedBStandards)keyPair.Value;
                        standard.CreateMeasuredData();
                        measuredData.Add(keyPair.Key, standard.MeasuredData);
                    }
                }
                
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in CreateMeasureData", e);
            }

    }

        /// <summary>
        /// Falls back to ChanA when no common parameters are attached.
        /// </summary>
        private MTEnum.ChannelEnum ChanNum
        {
            get
            {
                return (CommonRFStructures != null) ? CommonRFStructures.ChanNum : MTEnum.ChannelEnum.ChanA;
            }
        }

        /// <summary>
        /// Sizes each standard's buffer to the calibrator's point count and writes only when the
        /// count differs. The cast requires the channel's calibrator to be an RFCalibrator, and any
        /// failure here is not caught.
        /// </summary>
        public void InitializeBuffer()
        {
            
            int numPoints = ((RFCalibrator)CommonRFStructures.ChannelComponents.TrCalibrator).GetAppropriateNumPoints();
            foreach (KeyValuePair<MTEnum.GeneralizedBStandardNumKey, IGeneralizedBStandards> keyPair in standardCollection)
            {
                GeneralizedBStandards standard = (GeneralizedBStandards)keyPair.Value;
                if (standard.MeasuredData.NumPoints != numPoints)
                {
                    standard.MeasuredData.NumPoints = numPoints;
                }
            }
        }

        public void PrepareForMeasurement()
        {
            PrepareForMeasurement(this);
        }

        /// <summary>
        /// Passes the given object to the channel calibrator's NetworkExtraction. The parameterless
        /// overload passes this object.
        /// </summary>
        public void PrepareForMeasurement(IINetworkExtractionTypeWithMeasurement self)
        {
            ((NetworkExtraction) this.CommonRFStructures.ChannelComponents.TrCalibrator.NtwkExtraction).PrepareForMeasurement(self);
        }

        /// <summary>
        /// Maps a port to the S-parameter table it is read from. For example, Port2 reads
        /// S22uncorTxBRev and Port1And2 reads S21uncorRxAFwdT. Port1 and any unlisted value read
        /// S11abnormRxAFwdT.
        /// </summary>
        private MTEnum.SparamTableEnum GetAppropriateSParamEnum(MTEnum.PortNumberEnum port)
        {
            MTEnum.SparamTableEnum sparamTableEnum = MTEnum.SparamTableEnum.S11abnormRxAFwdT;

            switch (port)
            {
                case MTEnum.PortNumberEnum.Port2:
                    sparamTableEnum = MTEnum.SparamTableEnum.S22uncorTxBRev;
                    break;
                case MTEnum.PortNumberEnum.Port1And2:
                    sparamTableEnum = MTEnum.SparamTableEnum.S21uncorRxAFwdT;
                    break;
                case MTEnum.PortNumberEnum.ViVf1And2:
                    sparamTableEnum = MTEnum.SparamTableEnum.S21ViVfFwdT;
                    break;
                case MTEnum.PortNumberEnum.Port1:
                default:
                    sparamTableEnum = MTEnum.SparamTableEnum.S11abnormRxAFwdT;
                    break;
            }
            return sparamTableEnum;
        }

        /// <summary>
        /// Does nothing unless the common parameters are in the network-extraction measurement
        /// state. The standard is marked measured before its data is copied, and the event fires
        /// only after the copy.
        /// </summary>
        public void SetMeasurementComplete()
        {

            if (CommonRFStructures.InNetworkExtractionMeasurementState)
            {
                ISparamDataCollection sParamData = CommonRFStructures.ChannelComponents.SparamData;
                MTEnum.SparamTableEnum sparamTableEnum = GetAppropriateSParamEnum(lastMeasuredPort);

                IRatioData dstBuffer = this.MeasuredData[lastMeasuredStandardNum];

                ((GeneralizedBStandards)StandardCollection[lastMeasuredStandardNum]).IsMeasured = true;
                // The loop runs for the destination's point count, as set by InitializeBuffer, so
                // the source table must hold at least that many points.
                for (int i = 0; i < dstBuffer.NumPoints; i++)
                {
                    dstBuffer.DataBuffer[i] = sParamData[sparamTableEnum].DataBuffer[i];
                }

                if (MeasurementStatusEvent != null)
                {
                    MeasurementStatusEvent(this, new ThreeParamEventArgs<MTEnum.GeneralizedBStandardNumKey>(lastMeasuredStandardNum));
                }
            }
        }

        /// <summary>
        /// With the external ports test set on, four port values are accepted; otherwise only Port1
        /// and Port2 are. An invalid value resets the port to Port1 and then throws. For example,
        /// ViVf1And2 without the test set leaves Port1 selected and raises
        /// VNAArgumentOutOfRangeException.
        /// </summary>
        public MTEnum.PortNumberEnum SelectedPort
        {
            get
            {
                return selectedPort;
            }
            set
            {
                try{
                    if((SystemControl.Instance).Configuration.IsExternalPortsTestSetOn){ 
                         switch (value)
                    {
                        case MTEnum.PortNumberEnum.Port1:
                        case MTEnum.PortNumberEnum.Port2:
                        case MTEnum.PortNumberEnum.Port1And2:
                        case MTEnum.PortNumberEnum.ViVf1And2:
                            selectedPort = value;
                            break;

                        default:
                            selectedPort = MTEnum.PortNumberEnum.Port1;
                            throw new VNAArgumentOutOfRangeException(ExceptionEnum.VNAInputArgOutOfRange, "Invalid port selections.", "Invalid Port.");
                    }

                    }
                    else{  
                         if ((value == MTEnum.PortNumberEnum.Port1) || (value == MTEnum.PortNumberEnum.Port2))
                         {
                               selectedPort = value;
                         }
                         else
                         {
                                selectedPort = MTEnum.PortNumberEnum.Port1;
                                throw new VNAArgumentOutOfRangeException(ExceptionEnum.VNAInputArgOutOfRange, "Invalid port selections.", "Invalid Port.");
                         } 
                  }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Any double is accepted without checks, and every assignment raises
        /// ChangeParamStatusEvent, even when the value is unchanged.
        /// </summary>
        public double EstimatedDelay
        {
            get
            {
                return estimatedDelay;
            }
            set
            {
                estimatedDelay = value;
                if (ChangeParamStatusEvent != null)
                {
                    ChangeParamStatusEvent(this, new EventArgs());
                }
            }
        }

        public IDictionary<MTEnum.GeneralizedBStandardNumKey, IRatioData> MeasuredData
        {
            get
            {
                return measuredData;
            }
        }

        /// <summary>
        /// Clears each standard's buffer, then drops both measurement flags on the common
        /// parameters. With InNetworkExtractionMeasurementState false, a later
        /// SetMeasurementComplete copies nothing. If the common parameters are null, the buffers
        /// are still cleared before the resulting exception is logged.
        /// </summary>
        public void ClearedMeasuredData()
        {
            try
            {
                foreach (KeyValuePair<MTEnum.GeneralizedBStandardNumKey, IGeneralizedBStandards> keyPair in standardCollection)
                {
                    GeneralizedBStandards standard = (GeneralizedBStandards)keyPair.Value;
                    standard.ClearDataBuffer();
                }
                
                CommonRFStructures.InNetworkExtractionMeasurementState = false;
                CommonRFStructures.NetworkExtractionMeasurementInitiated = false;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in ClearedMeasuredData of GeneralizedBNetworkExtraction.", e);
            }
        }

        public void ClearMeasurements()
        {
            ClearedMeasuredData();
        }

        /// <summary>
        /// Counts the standards whose IsMeasured flag is set and compares that count with the
        /// expected number. For example, with thru and unknown measured, an expected 2 gives true
        /// and an expected 3 gives false. An expected 0 always gives true. Errors are logged and
        /// rethrown.
        /// </summary>
        public bool IsNeededMeasurementMade(uint measurementExpected)
        {
            bool status = false;
            try
            {

                uint measurementMade = 0;
                foreach (KeyValuePair<MTEnum.GeneralizedBStandardNumKey, IGeneralizedBStandards> keyPair in standardCollection)
                {
                    if (keyPair.Value.IsMeasured == true)
                    {
                        measurementMade++;
                    }
                }

                if (measurementMade >= measurementExpected)
                {
                    status = true;
                }
            }
            catch (Exception e)
            {
                status = false;
                MtELWrapper.WriteErrorToEventLog("Exception occurred in IsNeededMeasurementMade of GeneralizedBNetworkExtractionSetup.", e);
                throw;
            }
            return status;
        }

        /// <summary>
        /// Resets only the measured flag and leaves the buffer contents untouched. A key that is
        /// not in the collection throws KeyNotFoundException.
        /// </summary>
        public void ClearMeasureFlag(MTEnum.GeneralizedBStandardNumKey StandardNum)
        {
            GeneralizedBStandards standard = (GeneralizedBStandards)this.StandardCollection[StandardNum];
            standard.IsMeasured = false;
        }

        public bool IsClassicalOSModel
        {
            get
            {
                return isClassicalOSModel;
            }
            set
            {
                isClassicalOSModel = value;
                // Turning the classical model on forces two standards, with the thru slot typed as
                // an open and the open slot as a short, the slots MeasureClassicalOpen and
                // MeasureClassicalShort measure into. Turning it off changes nothing else.
                if (value)
                {
                    // Writing the field directly skips the 1-to-3 check and the
                    // NumberOfStandardsUse event, so only the single event at the end of this
                    // setter fires.
                    numberOfStandardsUse = 2;
                    if (standardCollection[MTEnum.GeneralizedBStandardNumKey.thru].TypeSelected != MTEnum.GeneralizedBStandardType.open)
                    {
                        standardCollection[MTEnum.GeneralizedBStandardNumKey.thru].TypeSelected = MTEnum.GeneralizedBStandardType.open;
                    }
                    if (standardCollection[MTEnum.GeneralizedBStandardNumKey.open].TypeSelected != MTEnum.GeneralizedBStandardType.short_)
                    {
                        standardCollection[MTEnum.GeneralizedBStandardNumKey.open].TypeSelected = MTEnum.GeneralizedBStandardType.short_;
                    }
                }
                if (ChangeParamStatusEvent != null)
                {
                    ChangeParamStatusEvent(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Always Generalized, whatever the settings.
        /// </summary>
        public MTEnum.NtwkExtractionType Type
        {
            get { return MTEnum.NtwkExtractionType.Generalized; }
        }

        /// <summary>
        /// Stored without validation and without raising ChangeParamStatusEvent, but serialized,
        /// cloned and reset like the other settings.
        /// </summary>
        public string S2PFilePath
        {
            get { return s2pFilePath; }
            set { s2pFilePath = value; }
        }

        /// <summary>
        /// Like S2PFilePath, this is a plain flag with no event, but it is serialized, cloned and
        /// reset.
        /// </summary>
        public bool QuickExtract
        {
            get { return quickExtract; }
            set { quickExtract = value; }
        }

        #endregion
            
    }
}
