/*
 * Holds the embed and deembed two-port network settings for a power meter calibration: the file
 * paths, the on/off flags, the parsed S2P file data, and the S21 values resampled onto the
 * calibration's frequency list. Setting a file path first checks its frequency span against the
 * calibration's. It then parses the file, resamples both networks with the calibration module's
 * spline routine, and asks the BasePowerMeterCal to apply the correction; the on/off setters
 * resample and reapply the same way. When the calibration reports a Compute status, the resampling
 * is redone and both flags are cleared. Custom serialization stores paths, flags and raw file
 * data, and the deserializing constructor reparses a file when its stored data is null.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using System.Runtime.Serialization;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{    
    /// <summary>
    /// Serialized through GetObjectData and the SerializationInfo constructor rather than field by
    /// field, so only the six values written there are restored; PowerCal and the resampled
    /// S-parameters are left unset by the deserializing constructor.
    /// </summary>
    [Serializable]
    internal class NetworkExtractPowerCal : AC_MiddleTierPublic.INetworkExtractPowerCal, ISerializable
    {
        /// <summary>
        /// Raised in the EmbedFilePath setter's finally block, so listeners hear of every
        /// assignment, including empty values and ones rejected by validation.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler UpdateEmbedFilePathChangeEvent;

        /// <summary>
        /// Raised from the DeembedFilePath setter's finally block, whether or not the new path was
        /// accepted.
        /// </summary>
        public event EventHandler UpdateDeembedFilePathChangeEvent;

        /// <summary>
        /// Carries the resulting embed flag, which can be false even when true was requested;
        /// raised by the IsEmbedOn setter and by InformClientOfStatusChange.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> UpdateNetExtEmbedOnChangeEvent;

        /// <summary>
        /// Carries the resulting deembed flag; raised by the IsDeembedOn setter and by
        /// InformClientOfStatusChange.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> UpdateNetExtDeembedOnChangeEvent;

        /// <summary>
        /// Also written directly by deserialization, cloning, SetToDefault, PerformEmbedDeEmbed and
        /// TurnOffEmbedDeEmbed, all of which bypass the IsEmbedOn setter.
        /// </summary>
        private bool isEmbedOn;

        private bool isDeembedOn;

        /// <summary>
        /// Empty means no embed file; the setter ignores empty values, so this is cleared only by
        /// SetToDefault, cloning or deserialization.
        /// </summary>
        private string embedFilePath = string.Empty;

        private string deembedFilePath = string.Empty;

        /// <summary>
        /// Parsed file contents at the file's own frequency points; whenever non-null it is the
        /// source used to rebuild embedSParams.
        /// </summary>
        private MTS2PDoubleData embedS2PFileData;

        /// <summary>
        /// S21 resampled onto the calibration frequency list, rebuilt by
        /// GetEmbDeembedInterpolateData and read through EmbedSParams.
        /// </summary>
        private MTS2PData embedSParams;

        /// <summary>
        /// Deembed counterpart of embedS2PFileData; whenever non-null it is the source for
        /// deEmbedSParams.
        /// </summary>
        private MTS2PDoubleData deEmbedS2PFileData;

        private MTS2PData deEmbedSParams;

        /// <summary>
        /// Supplies the calibration frequency list, the spline routine, and the accept and apply
        /// steps; it is set only by the BasePowerMeterCal constructor.
        /// </summary>
        private BasePowerMeterCal PowerCal { get; set; }

        /// <summary>
        /// Entries are read in the order GetObjectData added them, so the path fields are already
        /// filled when the file-data cases need them for reparsing.
        /// </summary>
        public NetworkExtractPowerCal(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "EmbedFilePath":
                            this.embedFilePath = (string)entry.Value;
                            break;

                        case "DeEmbedFilePath":
                            this.deembedFilePath = (string)entry.Value;
                            break;

                        case "IsEmbedOn":
                            this.isEmbedOn = (bool)entry.Value;
                            break;

                        case "IsDeEmbedOn":
                            this.isDeembedOn = (bool)entry.Value;
                            break;

                        case "EmbedS2pFileData":
                            this.embedS2PFileData = (MTS2PDoubleData)entry.Value;
                            try
                            {
                                // Null stored data with a saved path means the file is parsed
                                // again; with no path there is nothing to apply, so embedding is
                                // switched off.
                                if (this.embedS2PFileData == null)
                                {
                                    if (!string.IsNullOrEmpty(this.embedFilePath))
                                    {
                                        this.embedS2PFileData = GetS2PData(this.embedFilePath);
                                    }
                                    else
                                    {
                                        this.isEmbedOn = false;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                this.isEmbedOn = false;
                            }

                            break;

                        case "DeEmbedS2pFileData":
                            this.deEmbedS2PFileData = (MTS2PDoubleData)entry.Value;
                            try
                            {
                                if (this.deEmbedS2PFileData == null)
                                {
                                    // GetS2PData returns null for an empty path or an unreadable
                                    // file, so the deembed data can remain null here.
                                    this.deEmbedS2PFileData = GetS2PData(this.deembedFilePath);
                                }
                            }
                            catch (Exception)
                            {
                                this.isDeembedOn = false;
                            }

                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                // A failure is logged rather than thrown, leaving any entries not yet read at
                // their field defaults.
                MtELWrapper.WriteErrorToEventLog("Error in deserializing NetworkExtractPowerCal", exc);
            }
        }

        public string EmbedFilePath
        {
            get
            {
                return this.embedFilePath;
            }

            set
            {
                try
                {
                    // A null or empty value is ignored and the path and data stay as they were,
                    // but the finally block still raises the change event.
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Throws before any field changes when the file lies wholly outside the
                        // calibration range, cannot be parsed, or the calibration has no
                        // frequencies; partial overlap (InsufficientData) is let through.
                        this.CheckForErrorsInCalandS2PFile(value);                        
                        this.embedFilePath = value;
                        this.embedS2PFileData = this.GetS2PData(this.embedFilePath);
                        // Both networks are resampled before PerformEmbedDeEmbed so the
                        // calibration sees S-parameters from the new file.
                        this.GetEmbDeembedInterpolateData();
                        // True only if the calibration accepts the combination; on refusal
                        // PerformEmbedDeEmbed has already cleared both flags and raised their
                        // events.
                        this.isEmbedOn = this.PerformEmbedDeEmbed(true, this.IsDeembedOn);
                    }
                }
                catch (VNAException.VNAArgumentException exc)
                {
                    throw exc;
                }
                catch (VNAException.VNASystemException exc)
                {
                    throw exc;
                }
                catch (Exception exc)
                {
                    throw exc;
                }
                finally
                {
                    if (this.UpdateEmbedFilePathChangeEvent != null)
                    {
                        this.UpdateEmbedFilePathChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        public string DeembedFilePath
        {
            get
            {
                return this.deembedFilePath;
            }

            set
            {
                try
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Same checks as the embed path: it throws before the path or data change.
                        this.CheckForErrorsInCalandS2PFile(value);
                        this.deembedFilePath = value;
                        this.deEmbedS2PFileData = this.GetS2PData(this.deembedFilePath);
                        this.GetEmbDeembedInterpolateData();
                        // Keeps the current embed flag and requests deembedding, so the
                        // calibration gets both networks together.
                        this.isDeembedOn = this.PerformEmbedDeEmbed(this.IsEmbedOn, true);
                    }  
                }
                catch (VNAException.VNAArgumentException exc)
                {
                    throw exc;
                }
                catch (VNAException.VNASystemException exc)
                {
                    throw exc;
                }
                finally
                {
                    if (this.UpdateDeembedFilePathChangeEvent != null)
                    {
                        this.UpdateDeembedFilePathChangeEvent(this, new EventArgs());
                    }
                }
            }
        }

        public bool IsEmbedOn
        {
            get
            {
                return this.isEmbedOn;
            }

            set
            {
                try
                {
                    // Resampling first makes sure the calibration uses S-parameters that match its
                    // current frequency grid.
                    this.GetEmbDeembedInterpolateData();
                    // A requested true is kept only if the calibration accepts it. A requested
                    // false still goes through PerformEmbedDeEmbed, so the correction is reapplied
                    // without the embed network. A refusal clears both flags, and the flag here
                    // becomes false.
                    this.isEmbedOn = this.PerformEmbedDeEmbed(value, this.IsDeembedOn) ? value : false;                  
                }
                finally
                {
                    if (this.UpdateNetExtEmbedOnChangeEvent != null)
                    {
                        this.UpdateNetExtEmbedOnChangeEvent(this, new OneParamEventArg<bool>(this.isEmbedOn));
                    }
                }
            }
        }

        public bool IsDeembedOn
        {
            get
            {
                return this.isDeembedOn;
            }

            set
            {
                try
                {
                    this.GetEmbDeembedInterpolateData();
                    // Same rule as IsEmbedOn: deembed stays on only when the calibration accepts
                    // the pair, and a refusal also turns embedding off.
                    this.isDeembedOn = this.PerformEmbedDeEmbed(this.IsEmbedOn, value) ? value : false;                   
                }
                finally
                {
                    if (this.UpdateNetExtDeembedOnChangeEvent != null)
                    {
                        this.UpdateNetExtDeembedOnChangeEvent(this, new OneParamEventArg<bool>(this.isDeembedOn));
                    }
                }
            }
        }
        /// <summary>
        /// The setter casts to MTS2PData, so an IMTS2PData of another type raises
        /// InvalidCastException.
        /// </summary>
        public AC_MiddleTierPublic.PostProcessing.Calibration.IMTS2PData EmbedSParams
        {
            get { return embedSParams; }
            set
            {
                embedSParams = (MTS2PData)value;
            }
        }
        public AC_MiddleTierPublic.PostProcessing.Calibration.IMTS2PData DeEmbedSParams
        {
            get { return deEmbedSParams; }
            set
            {
                deEmbedSParams = (MTS2PData)value;
            }
        }
        /// <summary>
        /// GetEmbDeembedInterpolateData uses this raw file data in preference to EmbedSParams
        /// whenever it is non-null.
        /// </summary>
        public MTS2PDoubleData EmbedS2PFileData
        {
            get { return embedS2PFileData; }
            set { embedS2PFileData = value; }
        }
        public MTS2PDoubleData DeEmbedS2PFileData
        {
            get { return deEmbedS2PFileData; }
            set { deEmbedS2PFileData = value; }
        }
        /// <summary>
        /// The constructor to retrieve the cal.
        /// </summary>
        public NetworkExtractPowerCal(BasePowerMeterCal powerCal)
        {
            // After subscribing, a Compute status from this calibration runs UpdateNWExtraction.
            PowerCal = powerCal;
            powerCal.CalStatusEvent +=
                new EventHandler<OneParamEventArg<MTEnum.CalStatus>>(BasePowerMeterCal_CalStatusEvent);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Names must match the cases in the deserializing constructor. Paths go in before
                // the data entries so they are read first on load.
                info.AddValue("EmbedFilePath", this.embedFilePath);
                info.AddValue("DeEmbedFilePath", this.deembedFilePath);
                info.AddValue("IsEmbedOn", this.isEmbedOn);
                info.AddValue("IsDeEmbedOn", this.isDeembedOn);
                info.AddValue("EmbedS2pFileData", this.embedS2PFileData);
                info.AddValue("DeEmbedS2pFileData", this.deEmbedS2PFileData);
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serializing NetworkExtractPowerCal", exc);            
            }
        }

        public MTEnum.PowCalEmbErrorEnum IsValidS2PFile(string s2pFilePath)
        {
            // Only the first and last entries of each list are compared, taken as the two ends of
            // each span. With a 1–6 GHz calibration, a file covering 7–9 GHz gives
            // WrongRangeInNWExtraction, 2–8 GHz gives InsufficientData, and 0.5–8 GHz gives
            // ValidS2P.
            List<double> calFileFreqList = GetStartStopFreqinCal();
            if (calFileFreqList.Count > 0)
            {
                double freqStartinCal = calFileFreqList[0];
                double freqStopinCal = calFileFreqList[calFileFreqList.Count - 1];

                // Get the S2P file data
                MTS2PDoubleData s2pData = this.GetS2PData(s2pFilePath);

                if (s2pData == null)
                {
                    return MTEnum.PowCalEmbErrorEnum.InvalidS2P;
                }

                int indexOfLastElement = s2pData.FreqList.Count - 1;

                if ((s2pData.FreqList[indexOfLastElement] < freqStartinCal) ||
                    (s2pData.FreqList[0] > freqStopinCal))
                {
                    return MTEnum.PowCalEmbErrorEnum.WrongRangeInNWExtraction;
                }
                else if ((s2pData.FreqList[0] > freqStartinCal) ||
                    (s2pData.FreqList[indexOfLastElement] < freqStopinCal))
                {
                    return MTEnum.PowCalEmbErrorEnum.InsufficientData;
                }
            }
            else
            {
                // A calibration with no frequency points cannot be checked against, whatever the
                // file holds.
                return MTEnum.PowCalEmbErrorEnum.WrongCalFileRangeInNWExtraction;
            }
            return MTEnum.PowCalEmbErrorEnum.ValidS2P;
        }

        /// <summary>
        /// Fields are cleared directly, so no change events fire and nothing is passed to PowerCal.
        /// </summary>
        public void SetToDefault()
        {
            try
            {
                this.embedFilePath = string.Empty;
                this.deembedFilePath = string.Empty;
                this.isEmbedOn = false;
                this.isDeembedOn = false;
                this.embedS2PFileData = null;
                this.deEmbedS2PFileData = null;
                this.embedSParams = null;
                this.deEmbedSParams = null;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault(NetworkExtractPowerCal)", e);
            }
        }

        public void InitializeFromClone(AC_MiddleTierPublic.INetworkExtractPowerCal clone)
        {
            try
            {
                if (clone == null)
                {
                    this.SetToDefault();
                }
                else
                {
                    // Parsed file data is shared by reference with the clone. The cast means a
                    // clone of another INetworkExtractPowerCal type throws, and that exception is
                    // logged by the catch below.
                    this.embedS2PFileData = ((NetworkExtractPowerCal)clone).embedS2PFileData;
                    this.deEmbedS2PFileData = ((NetworkExtractPowerCal)clone).deEmbedS2PFileData;
                    this.embedFilePath = clone.EmbedFilePath;
                    this.deembedFilePath = clone.DeembedFilePath;                    
                    // Flags are copied as stored, without calibration acceptance or change events.
                    this.isDeembedOn = clone.IsDeembedOn;
                    this.isEmbedOn = clone.IsEmbedOn;

                    // Resampling is needed only when there is file data to resample from.
                    if (this.embedS2PFileData != null || this.deEmbedS2PFileData != null)
                    {
                        this.GetEmbDeembedInterpolateData();
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(NetworkExtractPowerCal)", e);
            }
        }

        /// <summary>
        /// Get embed and deembed interpolated data
        /// at the cal file frequency
        /// </summary>
        public void GetEmbDeembedInterpolateData()
        {
            try
            {
                // With no calibration frequencies nothing is resampled and the earlier
                // S-parameters are left in place.
                List<double> calFileFreqList = GetStartStopFreqinCal();
                if (calFileFreqList.Count > 0)
                {
                    MTS2PData initializeSParamUsingCalFreqList = new MTS2PData(calFileFreqList);
                    // File data wins. Without it, S-parameters set earlier through EmbedSParams
                    // are resampled from their own frequency grid onto the current calibration
                    // grid.
                    if (EmbedS2PFileData != null)
                    {
                        this.GetNetworkSParams(ref this.embedSParams, EmbedS2PFileData, calFileFreqList);
                    }
                    else if (EmbedSParams != null)
                    {
                        // S21 is interpolated from the old grid into the fresh object's grid; the
                        // old object is then replaced, so the new grid is used from then on.
                        PowerCal.ChannelComponents.BaseCalModule.interpSpline(EmbedSParams.FreqList, initializeSParamUsingCalFreqList.FreqList, EmbedSParams.S21, initializeSParamUsingCalFreqList.S21);
                        EmbedSParams = initializeSParamUsingCalFreqList;
                    }

                    MTS2PData initializeDeEmbedSParamUsingCalFreqList = new MTS2PData(calFileFreqList);
                    // Same choice for the deembed network: file data first, else the earlier
                    // resampled S-parameters.
                    if (DeEmbedS2PFileData != null)
                    {
                        this.GetNetworkSParams(ref this.deEmbedSParams, DeEmbedS2PFileData, calFileFreqList);
                    }
                    else if (DeEmbedSParams != null)
                    {
                        PowerCal.ChannelComponents.BaseCalModule.interpSpline(DeEmbedSParams.FreqList, initializeDeEmbedSParamUsingCalFreqList.FreqList, DeEmbedSParams.S21, initializeDeEmbedSParamUsingCalFreqList.S21);
                        DeEmbedSParams = initializeDeEmbedSParamUsingCalFreqList;
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are logged and swallowed, so callers go on with whatever S-parameters
                // were there before.
                MtELWrapper.WriteErrorToEventLog("Exception occurred at GetEmbDeembedInterpolateData of NWExtractPowerCal", exc);
            }
        }

        /// <summary>
        /// Get start and stop frequency in cal snp file.
        /// </summary>
        /// <returns> List of frequency points in cal file</returns>
        private List<double> GetStartStopFreqinCal()
        {
            List<double> calFileFreqList = new List<double>();
            calFileFreqList = PowerCal.GetCalFileFreqList();
            return calFileFreqList;
        }

        /// <summary>
        /// Null is returned for an empty path or when the MTS2PDoubleData constructor throws, so
        /// callers treat null as no usable file.
        /// </summary>
        private MTS2PDoubleData GetS2PData(string s2pFilePath)
        {
            MTS2PDoubleData data = null;
            try
            {
                if (!string.IsNullOrEmpty(s2pFilePath))
                {
                    data = new MTS2PDoubleData(s2pFilePath);
                }
            }
            catch (Exception)
            {
                // if header is incorrect or some problem in the header
            }

            return data;
        }

        /// <summary>
        /// Get the S2P network samples
        /// interpolated at the cal frequencies.
        /// </summary>
        private void GetNetworkSParams(ref MTS2PData networkSParams, MTS2PDoubleData networkS2PFile, List<double> calFileFreqList)
        {
            // A null file leaves the target unchanged. Otherwise the target is replaced through
            // ref with a new object on the calibration grid, holding S21 spline-interpolated from
            // the file.
            if (networkS2PFile != null)
            {
                networkSParams = new MTS2PData(calFileFreqList);
                PowerCal.ChannelComponents.BaseCalModule.interpSpline(networkS2PFile.FreqList, networkSParams.FreqList, networkS2PFile.S21, networkSParams.S21);
            }
        }

        private MTEnum.PowCalEmbErrorEnum CheckForErrorsInCalandS2PFile(string filename)
        {           
            // Turns validation results into exceptions: range mismatch and unparseable file become
            // argument errors, and a calibration with no frequencies becomes a system error.
            // ValidS2P and InsufficientData are returned unchanged.
            MTEnum.PowCalEmbErrorEnum error = IsValidS2PFile(filename);
            if (error == MTEnum.PowCalEmbErrorEnum.WrongRangeInNWExtraction)
            {
                // S2P file range doesnt fall within cal file range.
                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.N21422_WrongStartStopNWExtraction, "", "");
            }
            else if (error == MTEnum.PowCalEmbErrorEnum.InvalidS2P)
            {
                // Invalid file type.
                throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.N21421_InvalidS2P, "", "");
            }
            else if (error == MTEnum.PowCalEmbErrorEnum.WrongCalFileRangeInNWExtraction)
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.N21421_InvalidS2P, "", "");
            }
            return error;
        }

        public void BasePowerMeterCal_CalStatusEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<MTEnum.CalStatus> arg)
        {
            // Only the Compute status triggers a refresh, and the boolean that UpdateNWExtraction
            // returns is not used.
            if (arg.Arg1 == MTEnum.CalStatus.Compute)
            {
                this.UpdateNWExtraction();
            }
        }

        public bool UpdateNWExtraction()
        {
            // If cal data changes, S-parameter interpolation needs to be redone.
            // Only need to do this method when the embed or deembed file has been selected by the user
            if (this.embedS2PFileData != null || this.deEmbedS2PFileData != null)
            {
                // Resamples onto the possibly changed calibration grid before the flags are
                // cleared.
                this.GetEmbDeembedInterpolateData();
            }

            // Both flags are switched off after a recompute; the result tells whether either was
            // on before.
            return this.TurnOffEmbedDeEmbed();
        }

        /// <summary>
        /// Enable embed and deembed if the S-params are valid, otherwise, disable.
        /// </summary>
        private bool PerformEmbedDeEmbed(bool embed, bool deEmbed)
        {
            bool retVal = false;
            try
            {
                // This object and the requested flags go to PowerCal, which decides whether the
                // combination can be used.
                if (PowerCal.PerformEmbedDeembed(this, embed, deEmbed))
                {
                    PowerCal.ApplyEmbedDeembed();
                    retVal = true;
                }
                else
                {
                    // On refusal both flags are forced off and both events raised before the
                    // calling setter writes its own flag.
                    this.isEmbedOn = false;
                    this.isDeembedOn = false; 
                    InformClientOfStatusChange();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return retVal;
        }

        private void InformClientOfStatusChange()
        {
            // Reports the current values, deembed first and then embed.
            if (this.UpdateNetExtDeembedOnChangeEvent != null)
            {
                this.UpdateNetExtDeembedOnChangeEvent(this,
                    new OneParamEventArg<bool>(this.isDeembedOn));
            }

            if (this.UpdateNetExtEmbedOnChangeEvent != null)
            {
                this.UpdateNetExtEmbedOnChangeEvent(this,
                    new OneParamEventArg<bool>(this.isEmbedOn));
            }
        }

        private bool TurnOffEmbedDeEmbed()
        {
            // Returns whether either flag was on before clearing both; no change events are
            // raised.
            bool retVal = false;
            if (this.isEmbedOn || this.isDeembedOn)
            {
                retVal = true;
            }

            this.isEmbedOn = false;
            this.isDeembedOn = false;

            return retVal;
        }
    }
}
