/*
 * Holds one channel's device-under-test data for noise figure work: user S-parameter and gain
 * offset data, the losses before and after the device, receiver calibration offsets per receiver
 * channel, and the embed/deembed switches. Callers look up gain, S-parameters and receiver offsets
 * by sweep index. Each lookup first rebuilds stale data against the current sweep when the
 * reinterpolation flags are set, then clamps the index into the interpolated list, or returns
 * fixed defaults when no list exists. Receiver offset state lives in NFRcvrCalOffset objects taken
 * from a channel-keyed dictionary, and changing it flags the action class so calibration
 * coefficients are sent to the DSP. Setters raise change events, loaded files are copied into the
 * noise figure folder under channel-numbered names, and derived classes supply the S-parameter
 * loading and interpolation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using CenterSpace.NMath.Core;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;


namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Defines an abstract Noise Figure Device Characterization class.
    /// </summary>    
    [Serializable()]
    internal abstract class AbstractNoiseFigureDeviceChar : IAbstractNoiseFigureDeviceChar, ISerializable
    {
        #region Member Variables

        /// <summary>
        /// Occurs when rcvr cal offset is turned on/off.
        /// </summary>
        [NonSerialized]
        private EventHandler<TwoParamEventArgs<bool, AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum>> rcvrOffsetChangeEvent;

        /// <summary>
        /// Occurs when is network deembed is turned on/off.
        /// </summary>
        private EventHandler<OneParamEventArg<bool>> isNetworkDeembedOnChangeEvent;

        /// <summary>
        /// Occurs when is network embed is turned on/off.
        /// </summary>
        private EventHandler<OneParamEventArg<bool>> isNetworkEmbedOnChangeEvent;

        /// <summary>
        /// Occurs when receiver channel is changed.
        /// </summary>
        private EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum>> receiverChannelEvent;

        /// <summary>
        /// Stored receiver channel, starting at VNAB2. The ReceiverChannel getter can report VNAB2
        /// whatever this holds, when the NoiseFigure_041 option is available.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum receiverChannel = AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum.VNAB2;

        /// <summary>
        /// Receiver offset state per channel, set at construction or through RcvrCalOffsets.
        /// RcvrOffsetB1 and RcvrOffsetB2 cast entries to NFRcvrCalOffset, so values must be of that
        /// type. The VNAB1 accessor has no null guard and needs the dictionary set with a VNAB1
        /// entry.
        /// </summary>
        private IDictionary<AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum, AC_MiddleTierPublic.INFRcvrCalOffset> rcvrCalOffsets;

        /// <summary>
        /// Channel components this instance belongs to.
        /// </summary>
        public IIApplicationAccessPoint ChannelComponents;

        /// <summary>
        /// Action class used to send changes to DSP.
        /// </summary>
        public IIActionClass ActionClass;

        /// <summary>
        /// Raises the deembed change event with this instance as sender, and does nothing when no
        /// handler is attached. Being internal, it lets code in this assembly raise the event
        /// without going through the IsNetworkDeembedOn setter and its mode checks.
        /// </summary>
        internal void FireIsNetworkDeembedOnChangeEvent(bool newVal)
        {
            if (isNetworkDeembedOnChangeEvent != null)
            {
                isNetworkDeembedOnChangeEvent(this, new OneParamEventArg<bool>(newVal));
            }
        }

        /// <summary>
        /// Embed counterpart of the method above. The IsNetworkEmbedOn setter raises its event
        /// inline rather than through this method.
        /// </summary>
        internal void FireIsNetworkEmbedOnChangeEvent(bool newVal)
        {
            if (isNetworkEmbedOnChangeEvent != null)
            {
                isNetworkEmbedOnChangeEvent(this, new OneParamEventArg<bool>(newVal));
            }
        }
        #endregion


        #region IAbstractNoiseFigureDeviceChar Members

        /// <summary>
        /// Occurs when is rcvr offset on is set using VNA app.
        /// </summary>
        public event EventHandler<TwoParamEventArgs<bool, AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum>> IsRcvrCalOffsetOnChangeEvent
        {
            // The public event wraps the private delegate field, so the class can test it for null
            // and invoke it directly.
            add
            {
                this.rcvrOffsetChangeEvent += value;
            }
            remove
            {
                this.rcvrOffsetChangeEvent -= value;
            }
        }

        /// <summary>
        /// Occurs when is network deembed on is set using VNA app.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> IsNetworkDeembedOnChangeEvent
        {
            add
            {
                this.isNetworkDeembedOnChangeEvent += value;
            }
            remove
            {
                this.isNetworkDeembedOnChangeEvent -= value;
            }
        }


        /// <summary>
        /// Occurs when is network embed on is set using VNA app.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> IsNetworkEmbedOnChangeEvent
        {
            add
            {
                this.isNetworkEmbedOnChangeEvent += value;
            }
            remove
            {
                this.isNetworkEmbedOnChangeEvent -= value;
            }
        }


        #endregion IAbstractNoiseFigureDeviceChar Members

        #region Constructor
        /// <summary>
        /// Instantiates a new instance of an AbstractNoiseFigureDeviceChar class.
        /// </summary>
        public AbstractNoiseFigureDeviceChar(IDictionary<AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum, AC_MiddleTierPublic.INFRcvrCalOffset> rcvrCalOffsets)
        {
            // Losses start at 1.0 and the device as non-frequency-converting, the same values
            // SetToDefault restores.
            lossBeforeDut_mW = 1.0;
            lossAfterDut_mW = 1.0;
            userDeviceType = NoiseFigure.DeviceType.NonFrequencyConverting;
            needToReInterpolateUserData = false;
            // Network data starts flagged stale, so the first gain or S-parameter lookup calls
            // ReCalcSnP_Handler on the active noise figure before reading.
            needToReInterpolateNetwork = true;

            // Flags are written as fields here, so no change events fire and no noise figure mode
            // checks run during construction.
            isRcvrCalOffsetOn = false;
            isNetworkDeembedOn = false;
            isNetworkEmbedOn = false;
            // The dictionary is held by reference, not copied, so entries changed by other holders
            // are seen here.
            this.rcvrCalOffsets = rcvrCalOffsets;
        }

        #endregion Constructor

        #region Property        

        /// <summary>
        /// Get or Set the gain offset data used in creating the normalized and gain list.
        /// </summary>
        public NoiseFigureDUTGainOffsetData UserGainOffsetData 
        { 
            get
            {
                return userGainOffsetData;
            }
            set 
            { 
                // Assigning does not mark anything for reinterpolation;
                // NeedToReInterpolateUserData has to be set separately when the sweep data must be
                // rebuilt.
                userGainOffsetData = value;
            } 
        }

        /// <summary>
        /// Get or Set the userSParameterData.
        /// </summary>
        public MTS2PDoubleData UserSParameterData 
        {
            get
            {
                return userSParameterData;
            }
            set 
            {
                userSParameterData = value;
            }
        }        

        #endregion Property

        #region Serialize, Deserialize

        /// <summary>
        /// Instantiate a new instance of this class with serialized data and current context.
        /// </summary>
        /// <param name="info">Serialized data holder.</param>
        /// <param name="context">Context in which serialized data would be deserialized.</param>
        public AbstractNoiseFigureDeviceChar(SerializationInfo info, StreamingContext context)
        {
            // An exception from any cast or property setter below is caught and logged, which ends
            // the loop; entries not yet read keep the defaults set first.
            try
            {
                // Defaults are set before reading so that names absent from the stream keep them.
                userDeviceType = NoiseFigure.DeviceType.NonFrequencyConverting;
                // Both reinterpolation flags are raised so restored data is matched to the current
                // sweep on the first lookup.
                needToReInterpolateUserData = true;
                NeedToReInterpolateNetwork = true;

                SerializationEntry entry;
                // Entries are matched by name rather than fetched with GetValue, so a missing name
                // does not throw and the order of entries does not matter.
                SerializationInfoEnumerator infoEnumerator = info.GetEnumerator();
                while (infoEnumerator.MoveNext())
                {
                    entry = infoEnumerator.Current;
                    switch (entry.Name)
                    {
                        case "UserSParameterData":
                            userSParameterData = (MTS2PDoubleData)entry.Value;
                            break;
                        case "LossBeforeDut":
                            lossBeforeDut_mW = (double)entry.Value;
                            break;
                        case "LossAfterDut":
                            lossAfterDut_mW = (double)entry.Value;
                            break;
                        case "UserDeviceType":
                            userDeviceType = (NoiseFigure.DeviceType)entry.Value;
                            break;
                        case "UserRcvrCalOffsetData":
                            // This is the only assignment of the readonly userRcvrCalOffsetData,
                            // which the language allows only inside a constructor.
                            userRcvrCalOffsetData=(NoiseFigureRcvrCalOffset)entry.Value;
                            break;
                        case "isRcvrCalOffsetOn":
                            // Goes through the property setter, which throws when turning on
                            // without VNAB2 offset data loaded and raises the offset change event
                            // in its finally block.
                            IsRcvrCalOffsetOn = (bool)entry.Value;
                            break;
                        case "ReceiverChannel":
                            // Goes through the ReceiverChannel setter, which acts only when the
                            // value differs from the stored channel.
                            ReceiverChannel = (AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum)(entry.Value);
                            break;
                        // Other names are ignored, including the embed and deembed entries written
                        // by GetObjectData, so both flags remain at their default false after
                        // deserialization.
                        default:
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialize NoiseFigureDeviceCharacterization",e);
            }
        }


        /// <summary>
        /// Serialize Noise Figure Device Charaterization object.
        /// </summary>
        /// <param name="info">>Serialized data holder.</param>
        /// <param name="context">Context in which serialized data would be retrieved.</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Keys written here must match the cases in the deserialization constructor for a
            // value to round-trip.
            try
            {
                // The inner handler drops any exception from AddValue, keeping the values added
                // before it in info and skipping the rest.
                try
                {
                    info.AddValue("UserSParameterData", userSParameterData);
                    info.AddValue("LossBeforeDut", lossBeforeDut_mW);
                    info.AddValue("LossAfterDut", lossAfterDut_mW);
                    info.AddValue("UserDeviceType", userDeviceType);

                    // The key is stored exactly as spelled here; a reader must use the same
                    // spelling.
                    info.AddValue("isNetwrokDeembedOn", isNetworkDeembedOn);
                    info.AddValue("isNetworkEmbedOn", isNetworkEmbedOn);
                    // The stored field is written, not the ReceiverChannel getter, so the
                    // NoiseFigure_041 override is not persisted.
                    info.AddValue("ReceiverChannel", receiverChannel);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialize NoiseFigureDeviceCharacterization", ex);
            }
        }

        #endregion Serialize, Deserialize       

        /// <summary>
        /// Initialize this instance from another instance of Noise Figure Device Characterization instance.
        /// </summary>
        /// <param name="clone"></param>
        internal virtual void InitializeFromClone(AbstractNoiseFigureDeviceChar clone)
        {
            try
            {
                // A null source resets this instance instead of copying.
                if (clone == null)
                {
                    SetToDefault();
                }
                else
                {
                    // These fields are assigned directly, so no events fire and no reinterpolation
                    // flag is set for the copied data.
                    userSParameterData = clone.userSParameterData;
                    lossAfterDut_mW = clone.lossAfterDut_mW;
                    lossBeforeDut_mW = clone.lossBeforeDut_mW;
                    userDeviceType = clone.userDeviceType;
                    
					// Receiver offset data is copied only for VNAB2, and only when the source has
					// data and this instance has a VNAB2 entry; VNAB1 state is not copied.
					if((clone.userRcvrCalOffsetData != null) && (RcvrOffsetB2 != null))
                    {
                        RcvrOffsetB2.UserRcvrCalOffsetData = clone.userRcvrCalOffsetData;
                        RcvrOffsetB2.IsRcvrCalOffsetOn = clone.isRcvrCalOffsetOn;
                    }

                    // These go through the setters, so turning a flag on needs noise figure mode,
                    // a 4-port device and a valid extraction. A throw here is logged by the catch
                    // and skips the ReceiverChannel copy.
                    IsNetworkDeembedOn = clone.IsNetworkDeembedOn;
                    IsNetworkEmbedOn = clone.IsNetworkEmbedOn;

                    // Copied last from the source's stored field, not its getter; the setter
                    // raises the channel event and flags the DSP only when the channel actually
                    // changes.
                    ReceiverChannel = clone.receiverChannel;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(NoiseFigureDeviceCharacterization)",ex);
            }
        }

        /// <summary>
        /// Set to default instance of a Noise Figure Device Characteristics.
        /// </summary>
        internal virtual void SetToDefault()
        {
            // Clears the user gain offset data and its interpolated list first.
            ResetGainOffsetData();

            if (userSParameterData != null)
            {
                userSParameterData.SetToDefault();
            }
            if (InterpolatedSParameterList != null)
            {
                InterpolatedSParameterList.Clear();
            }
			
            if (interpolatedGainOffsetList != null)
            {
                interpolatedGainOffsetList.Clear();
            }

            if(InterpolatedGainDataList != null)
            {
                InterpolatedGainDataList.Clear();
            }
				
            if(userRcvrCalOffsetData != null)
            {
                userRcvrCalOffsetData.SetToDefault();
            }
            lossBeforeDut_mW = 1.0;
            lossAfterDut_mW = 1.0;
            userDeviceType = NoiseFigure.DeviceType.NonFrequencyConverting;
            // Both flags are cleared because the interpolated lists were just emptied, leaving
            // nothing to rebuild; lookups then return their fixed fallback values.
            needToReInterpolateUserData = false;
            NeedToReInterpolateNetwork = false;

            // Turning off through the property never throws and raises the offset change event.
            // The network flags below are written as fields, so their events do not fire.
            IsRcvrCalOffsetOn = false;
            isNetworkDeembedOn = false;
            isNetworkEmbedOn = false;

        }


        /// <summary>
        /// Checked by each gain and S-parameter lookup, which calls ReinterpolateUserSParameterList
        /// while it is true.
        /// </summary>
        public bool NeedToReInterpolateUserData 
        {
            get 
            {
                return needToReInterpolateUserData;
            }
            set 
            {
                needToReInterpolateUserData = value;
            }
        }

        /// <summary>
        /// Checked by the same lookups, which then call ReCalcSnP_Handler(false) on the active
        /// noise figure. The embed and deembed setters set it true on a valid turn-on and false on
        /// turn-off.
        /// </summary>
        public bool NeedToReInterpolateNetwork
        {
            get
            {
                return needToReInterpolateNetwork;
            }
            set
            {
                needToReInterpolateNetwork = value;
            }
        }

        /// <summary>
        /// Forwards to the VNAB2 offset object; no separate field backs it here.
        /// </summary>
        public bool NeedToReInterpolateUserRcvrCalOffsetVNAB2Data
        {
            get
            {
                return RcvrOffsetB2.NeedToReInterpolateUserRcvrCalOffset;
            }
            set
            {
                RcvrOffsetB2.NeedToReInterpolateUserRcvrCalOffset = value;
            }
        }

        /// <summary>
        /// Same for VNAB1, through RcvrOffsetB1, which needs the dictionary set.
        /// </summary>
        public bool NeedToReInterpolateUserRcvrCalOffsetVNAB1Data
        {
            get
            {
                return RcvrOffsetB1.NeedToReInterpolateUserRcvrCalOffset;
            }
            set
            {
                RcvrOffsetB1.NeedToReInterpolateUserRcvrCalOffset = value;
            }
        }

        /// <summary>
        /// Casts the VNAB1 entry to the concrete NFRcvrCalOffset type; an entry of another
        /// INFRcvrCalOffset type raises an InvalidCastException.
        /// </summary>
        private NFRcvrCalOffset RcvrOffsetB1
        {
            get
            {
                return (NFRcvrCalOffset)rcvrCalOffsets[AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum.VNAB1];
            }
        }

        /// <summary>
        /// Returns null when no dictionary is set, which InitializeFromClone and the
        /// IsRcvrCalOffsetOn setter test for.
        /// </summary>
        private NFRcvrCalOffset RcvrOffsetB2
        {
            get
            {
                return rcvrCalOffsets == null ? null : (NFRcvrCalOffset)rcvrCalOffsets[AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum.VNAB2];
            }
        }
        #region Protected Function

        /// <summary>
        /// Check if current application is in Noise Figure mode.
        /// </summary>
        /// <returns>returns if current app is in Noise Figure mode.</returns>
        protected bool CheckIfCurrentAppIsNoiseFigure()
        {
            // True only when this instance is attached to channel components, the noise figure
            // option is available, and that channel's measurement type is noise figure. The
            // ChannelComponents test runs first, so the channel lookup never runs on a null
            // reference.
            if (ChannelComponents != null && SystemControl.Instance.Configuration.OptionsAvailable.NoiseFigureOptions && 
                SystemControl.Instance.ChannelCollection[ChannelComponents.ChanNum].ApplicationMeasurementType == AC_MiddleTierPublic.MTEnum.ApplicationMeasurementEnum.NoiseFigure)
            {                
                return true;
            }
            
            return false;
        }
        
        /// <summary>
        /// Reset gain offset data.
        /// </summary>
        protected void ResetGainOffsetData()
        {
            // The user data is reset only when it actually holds points; an empty object is left
            // as it is.
            if (userGainOffsetData != null && userGainOffsetData.NumPoints != 0)
            {
                userGainOffsetData.SetToDefault();
            }

            if (interpolatedGainOffsetList != null)
            {
                interpolatedGainOffsetList.Clear();
            }

        }
        /// <summary>
        /// Copy file to Noise Figure folder and delete all files (with same extension as the file to be copied) in that folder.
        /// </summary>
        /// <param name="fileToSave">File name to be copied (with entire path).</param>
        /// <param name="nameExtension">Name extension to be used while renaming file.</param>
        protected void CopyFileToNoiseFigureFolder(string fileToSave, string nameExtension)
        {
            // The extension is lowercased, e.g. a source ending in .S2P on channel 3 with
            // nameExtension "_X" is saved as "3_X.s2p".
            string extension = Path.GetExtension(fileToSave).ToLowerInvariant();
            string fileName = ChannelComponents.ChanNum + nameExtension + extension;
            // Files in the noise figure folder are deleted using nameExtension as the selector
            // before the new copy is written.
            SerializerDeserializerFilesHandler.DeleteAllFilesInDirectory(NoiseFigureHelperClass.NoiseFigurePath, nameExtension);
            // NoiseFigurePath is concatenated directly, so it must end with a separator; an
            // existing target file is overwritten.
            File.Copy(fileToSave, NoiseFigureHelperClass.NoiseFigurePath + fileName, true);
        }

        /// <summary>
        /// Save loaded DUTs np file as chanNum_DUT.extension.
        /// </summary>
        /// <param name="filename"></param>
        protected void SaveLoadedDUTsNpFile(string filename)
        {
            // Lowercased so the comparisons below match ".S2P" as well as ".s2p".
            string extension = Path.GetExtension(filename).ToLowerInvariant();
            string fileNameMain = ChannelComponents.ChanNum + "_DUT";
            string fileName = fileNameMain + extension;

            // Both folders are created if absent before any file is deleted or copied.
            SerializerDeserializerFilesHandler.MakeSurePathExists(NoiseFigureHelperClass.DependencyPath);
            SerializerDeserializerFilesHandler.MakeSurePathExists(NoiseFigureHelperClass.NoiseFigurePath);
            // In single-DUT configuration a .s2p and a .txt file are alternatives: saving one
            // deletes the other, so only one DUT file exists for the channel.
            if(ChannelComponents.NoiseFigureCollection.DiffNFDUTConfig== MTEnum.DiffNoiseFigureDUTConfig.Single)
            {
                if(extension.Equals(".s2p"))
                {
                   if (File.Exists(NoiseFigureHelperClass.NoiseFigurePath + fileNameMain + ".txt")) //if file already exists.
                    {
                        File.Delete(NoiseFigureHelperClass.NoiseFigurePath + fileNameMain + ".txt");
                    }
                }
                else if (extension.Equals(".txt"))
                {
                   if (File.Exists(NoiseFigureHelperClass.NoiseFigurePath + fileNameMain + ".s2p")) //if file already exists.
                    {
                        File.Delete(NoiseFigureHelperClass.NoiseFigurePath + fileNameMain + ".s2p");
                    }
                }
            }
            else
            {
                // Otherwise .s3p and .s4p are alternatives, and either one also removes the
                // per-receiver B1 and B2 text files. Any other extension, including .txt in this
                // configuration, deletes nothing before the copy.
                if (extension.Equals(".s3p")) 
                {
                    if (File.Exists(NoiseFigureHelperClass.NoiseFigurePath + fileNameMain + ".s4p")) //if file already exists.
                    {
                        File.Delete(NoiseFigureHelperClass.NoiseFigurePath + fileNameMain + ".s4p");
                    }
                    if (File.Exists(NoiseFigureHelperClass.NoiseFigurePath + fileNameMain + "B1.txt"))
                    {
                        File.Delete(NoiseFigureHelperClass.NoiseFigurePath + fileNameMain + "B1.txt");
                    }
                    if (File.Exists(NoiseFigureHelperClass.NoiseFigurePath + fileNameMain + "B2.txt"))
                    {
                        File.Delete(NoiseFigureHelperClass.NoiseFigurePath + fileNameMain + "B2.txt");
                    }
                }
                else if (extension.Equals(".s4p"))
                {
                    if (File.Exists(NoiseFigureHelperClass.NoiseFigurePath + fileNameMain + ".s3p")) //if file already exists.
                    {
                        File.Delete(NoiseFigureHelperClass.NoiseFigurePath + fileNameMain + ".s3p");
                    }
                    if (File.Exists(NoiseFigureHelperClass.NoiseFigurePath + fileNameMain + "B1.txt"))
                    {
                        File.Delete(NoiseFigureHelperClass.NoiseFigurePath + fileNameMain + "B1.txt");
                    }
                    if (File.Exists(NoiseFigureHelperClass.NoiseFigurePath + fileNameMain + "B2.txt"))
                    {
                        File.Delete(NoiseFigureHelperClass.NoiseFigurePath + fileNameMain + "B2.txt");
                    }
                }
            }
            // The copy overwrites an existing file of the same name, e.g. channel 2 loading
            // dut.S4P yields 2_DUT.s4p.
            File.Copy(filename, NoiseFigureHelperClass.NoiseFigurePath + fileName, true);
        }


        /// <summary>
        /// Load user data from file and interpolate it according to current sweep list.
        /// </summary>
        /// <param name="filename">File from which user data is to be load (with entire path).</param>
        /// <param name="needToSave">Whether the loaded file is copied to the Noise Figure folder.</param>
        public void LoadSParameterUserData(string filename,bool needToSave)
        {

            // Placeholder values passed by ref; GetCurrentSweepParameters replaces them with the
            // channel's sweep point count and frequencies.
            int numSweepPoints = 1;
            List<double> sweepFrequencyList = null;

            NoiseFigureHelperClass.GetCurrentSweepParameters(this.ChannelComponents, ref numSweepPoints, ref sweepFrequencyList);
            // The virtual overload does the load and interpolation; the base version is empty, so
            // a derived override does the real work.
            LoadSParameterUserData(filename, numSweepPoints, ref sweepFrequencyList);
            // The file is copied only after the load returns, so a load that throws leaves the
            // noise figure folder unchanged.
            if (needToSave)
            {
                SaveLoadedDUTsNpFile(filename);
            }
            // Displayed S-parameter traces are refreshed last, once the new data is in place.
            UpdateSParameterTraces();
        }

        /// <summary>
        /// Update the S parameter traces.
        /// </summary>
        protected void UpdateSParameterTraces()
        {
            // Update 2D Traces we changed
            foreach (ITrace tr in ChannelComponents.TraceCollection)
            {
                // Only traces that are both displayed and driven by an SParameter response are
                // touched.
                if (tr.IsDisplay && tr.Response is SParameter)
                {
                    tr.ViewTraceMode = AC_MiddleTierPublic.MTEnum.ViewTraceEnum.Normal;  // Toggle 2D trace
                }
            }
        }

        #endregion Protected Function




        #region IAbstractNoiseFigureDeviceChar Members


        public abstract void SaveLoadedNWExtractionsNpFiles(AC_MiddleTierPublic.MTEnum.EmbedType embedType);

        #endregion

        #region IAbstractNoiseFigureDeviceChar Members


        /// <summary>
        /// Empty in the base class; LoadSParameterUserData(string, bool) relies on a derived
        /// override to read the file.
        /// </summary>
        public virtual void LoadSParameterUserData(string filename, int numSweepPoints, ref List<double> sweepFrequencyList)
        {
        }

        #endregion          



        #region IAbstractNoiseFigureDeviceChar Members


        /// <summary>
        /// Does nothing when neither S-parameter nor gain offset data has points. Otherwise the
        /// S-parameter list is rebuilt before the gain offset list, against the same sweep.
        /// </summary>
        public virtual void ReinterpolateUserSParameterList()
        {
                if (SParameterUserDataIsLoaded)
                {
                    int numSweepPoints = 1;
                    List<double> sweepFrequencyList = null;

                    NoiseFigureHelperClass.GetCurrentSweepParameters(this.ChannelComponents, ref numSweepPoints,
                                                                     ref sweepFrequencyList);
                    InterpolateUserSParameterList(numSweepPoints, ref sweepFrequencyList);
                    InterpolateDUTGainOffsetList(numSweepPoints, ref sweepFrequencyList);
                }
        }


        /// <summary>
        /// Empty in the base; a derived class fills InterpolatedSParameterList.
        /// </summary>
        public virtual void InterpolateUserSParameterList(int numSweepPoints, ref List<double> sweepFrequencyList)
        {
        }
        #endregion


        /// <summary>
        /// Returns the available gain for one sweep point from InterpolatedGainDataList; respCfg is
        /// not read by this implementation.
        /// </summary>
        public virtual double LookupAvailableGain(int sweepIndex, AC_MiddleTierPublic.MTEnum.NoiseFigureResponseConfigurationEnum respCfg)
        {
            double gain = 1;
            bool usingInterpolatedGainDataList = true;

            // Stale user data, then stale network data, is rebuilt before the list is read.
            if (NeedToReInterpolateUserData)
            {
                ReinterpolateUserSParameterList();
            }
            if (NeedToReInterpolateNetwork)
            {
                ChannelComponents.NoiseFigureCollection.ActiveNoiseFigure.ReCalcSnP_Handler(false);
            }

            // Without an interpolated list the gain comes from the losses alone. For a
            // non-frequency-converting device AvailableGain is called with fixed complex arguments
            // 1 and 0; for any other device type the result stays 1.
            if (InterpolatedGainDataList == null || InterpolatedGainDataList.Count == 0)
            {
                usingInterpolatedGainDataList = false;

                if (userDeviceType == NoiseFigure.DeviceType.NonFrequencyConverting)
                {
                    gain = NoiseFigureCalculations.AvailableGain(new DoubleComplex(1, 0), new DoubleComplex(0, 0), lossBeforeDut_mW, lossAfterDut_mW);
                }
            }

            if (usingInterpolatedGainDataList)
            {
                // Out-of-range indexes are clamped rather than rejected: with 201 points, index -3
                // reads entry 0 and index 250 reads entry 200.
                int index = sweepIndex;
                if (index < 0)
                {
                    index = 0;
                }
                else if (index >= InterpolatedGainDataList.Count)
                {
                    index = InterpolatedGainDataList.Count - 1;
                }
                gain = InterpolatedGainDataList[index].availableGain;
            }

            return gain;
        }

        /// <summary>
        /// Same flow as LookupAvailableGain, but it reads insertionGain, and its no-list fallback
        /// covers both device types.
        /// </summary>
        public virtual double LookupInsertionGain(int sweepIndex, AC_MiddleTierPublic.MTEnum.NoiseFigureResponseConfigurationEnum respCfg)
        {
            double gain = 1;
            bool usingInterpolatedGainDataList = true;

            if (NeedToReInterpolateUserData)
            {
                ReinterpolateUserSParameterList();
            }
            if (NeedToReInterpolateNetwork)
            {
                ChannelComponents.NoiseFigureCollection.ActiveNoiseFigure.ReCalcSnP_Handler(false);
            }

            if (InterpolatedGainDataList == null || InterpolatedGainDataList.Count == 0)
            {
                usingInterpolatedGainDataList = false;

                // Non-frequency-converting devices pass a complex unit value; frequency-converting
                // devices use the overload that takes a real 1. Any other type keeps 1.
                if (userDeviceType == NoiseFigure.DeviceType.NonFrequencyConverting)
                {
                    gain = NoiseFigureCalculations.InsertionGain(new DoubleComplex(1, 0), lossBeforeDut_mW, lossAfterDut_mW);
                }
                else if (userDeviceType == NoiseFigure.DeviceType.FrequencyConverting)
                {
                    gain = NoiseFigureCalculations.InsertionGain(1, lossBeforeDut_mW, lossAfterDut_mW);
                }
            }

            if (usingInterpolatedGainDataList)
            {
                // Same clamping as in LookupAvailableGain.
                int index = sweepIndex;
                if (index < 0)
                {
                    index = 0;
                }
                else if (index >= InterpolatedGainDataList.Count)
                {
                    index = InterpolatedGainDataList.Count - 1;
                }
                gain = InterpolatedGainDataList[index].insertionGain;
            }

            return gain;
        }

        /// <summary>
        /// Rebuilds stale data as the gain lookups do, then defers to GetSParameter; the initial
        /// value is always replaced.
        /// </summary>
        public virtual FloatComplex LookupSParameter(int sweepIndex, AC_MiddleTierPublic.MTEnum.SparamSXPEnum sParam)
        {
            FloatComplex s_paramValue = new FloatComplex(1, 0);

            if (NeedToReInterpolateUserData)
            {
                ReinterpolateUserSParameterList();
            }
            if (NeedToReInterpolateNetwork)
            {
                ChannelComponents.NoiseFigureCollection.ActiveNoiseFigure.ReCalcSnP_Handler(false);
            }

            s_paramValue = GetSParameter(sweepIndex, sParam);

            return s_paramValue;
        }


        /// <summary>
        /// Gets S parameter at given frequency.
        /// </summary>
        /// <param name="sweepIndex">Index for accessing array of values / Sweep Index.</param>
        /// <param name="sParam">S parameter to be found.</param>
        /// <returns>Value of S parameter at given index.</returns>
        public FloatComplex GetSParameter(int sweepIndex, AC_MiddleTierPublic.MTEnum.SparamSXPEnum sParam)
        {
            FloatComplex s_paramValue = new FloatComplex(1, 0);

            bool usingInterpolatedSParameterList = true;
            // With no interpolated list, the reflection terms S11, S22, S33 and S44 return 0.0001
            // + 0j and every other term returns 1 + 0j.
            if (InterpolatedSParameterList == null || InterpolatedSParameterList.Count == 0)
            {
                usingInterpolatedSParameterList = false;

                switch (sParam)
                {
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S11:
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S22:
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S33:
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S44:
                        s_paramValue = new FloatComplex(0.0001f, 0);
                        break;
                    default:
                        s_paramValue = new FloatComplex(1, 0);
                        break;
                }
            }

            if (usingInterpolatedSParameterList)
            {
                // Clamped as in the gain lookups, e.g. index 500 on a 401-entry list reads entry
                // 400.
                int index = sweepIndex;
                if (index < 0)
                {
                    index = 0;
                }
                else if (index >= InterpolatedSParameterList.Count)
                {
                    index = InterpolatedSParameterList.Count - 1;
                }

                switch (sParam)
                {
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S11:
                        // Each case copies the real and imaginary parts of the requested term into
                        // a new FloatComplex.
                        s_paramValue = new FloatComplex(InterpolatedSParameterList[index].s11.Real, InterpolatedSParameterList[index].s11.Imag);
                        break;
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S12:
                        s_paramValue = new FloatComplex(InterpolatedSParameterList[index].s12.Real, InterpolatedSParameterList[index].s12.Imag);
                        break;
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S21:
                        s_paramValue = new FloatComplex(InterpolatedSParameterList[index].s21.Real, InterpolatedSParameterList[index].s21.Imag);
                        break;
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S22:
                        s_paramValue = new FloatComplex(InterpolatedSParameterList[index].s22.Real, InterpolatedSParameterList[index].s22.Imag);
                        break;
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S13:
                        s_paramValue = new FloatComplex(InterpolatedSParameterList[index].s13.Real, InterpolatedSParameterList[index].s13.Imag);
                        break;
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S14:
                        s_paramValue = new FloatComplex(InterpolatedSParameterList[index].s14.Real, InterpolatedSParameterList[index].s14.Imag);
                        break;
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S23:
                        s_paramValue = new FloatComplex(InterpolatedSParameterList[index].s23.Real, InterpolatedSParameterList[index].s23.Imag);
                        break;
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S24:
                        s_paramValue = new FloatComplex(InterpolatedSParameterList[index].s24.Real, InterpolatedSParameterList[index].s24.Imag);
                        break;
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S31:
                        s_paramValue = new FloatComplex(InterpolatedSParameterList[index].s31.Real, InterpolatedSParameterList[index].s31.Imag);
                        break;
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S32:
                        s_paramValue = new FloatComplex(InterpolatedSParameterList[index].s32.Real, InterpolatedSParameterList[index].s32.Imag);
                        break;
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S33:
                        s_paramValue = new FloatComplex(InterpolatedSParameterList[index].s33.Real, InterpolatedSParameterList[index].s33.Imag);
                        break;
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S34:
                        s_paramValue = new FloatComplex(InterpolatedSParameterList[index].s34.Real, InterpolatedSParameterList[index].s34.Imag);
                        break;
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S41:
                        s_paramValue = new FloatComplex(InterpolatedSParameterList[index].s41.Real, InterpolatedSParameterList[index].s41.Imag);
                        break;
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S42:
                        s_paramValue = new FloatComplex(InterpolatedSParameterList[index].s42.Real, InterpolatedSParameterList[index].s42.Imag);
                        break;
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S43:
                        s_paramValue = new FloatComplex(InterpolatedSParameterList[index].s43.Real, InterpolatedSParameterList[index].s43.Imag);
                        break;
                    case AC_MiddleTierPublic.MTEnum.SparamSXPEnum.S44:
                        s_paramValue = new FloatComplex(InterpolatedSParameterList[index].s44.Real, InterpolatedSParameterList[index].s44.Imag);
                        break;
                    // An SparamSXPEnum value not listed here falls back to 1 + 0j.
                    default:
                        s_paramValue = new FloatComplex(1, 0);
                        break;
                }
            }
            return s_paramValue;
        }



        #region IAbstractNoiseFigureDeviceChar Members

        /// <summary>
        /// Loaded means the VNAB2 offset data exists and has at least one point. RcvrOffsetB2 is
        /// dereferenced directly, so the dictionary must be set.
        /// </summary>
        public bool RcvrCalOffsetDataVNAB2IsLoaded
        {
            get
            {
                if (RcvrOffsetB2.UserRcvrCalOffsetData != null && RcvrOffsetB2.UserRcvrCalOffsetData.NumPoints != 0)
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsRcvrCalOffsetOn
        {
            get
            {
                return isRcvrCalOffsetOn;
            }
            set
            {
                try
                {
                    // Turning on without VNAB2 data throws; turning off is always accepted.
                    if (value && (!RcvrCalOffsetDataVNAB2IsLoaded))
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidRcvrOffsetModelFile, "Invalid Rcvr Offset file.");
                    }
                    // The local flag and the VNAB2 object are kept in step; when no dictionary is
                    // set only the local flag changes.
                    isRcvrCalOffsetOn = value;
                    if (RcvrOffsetB2 != null)
                    {
                        RcvrOffsetB2.IsRcvrCalOffsetOn = value;
                    }
                }
                finally
                {
                    // The finally block raises the event even after the throw above and reports
                    // the flag's current value. Unlike IsRcvrCalOffsetVNAB2On, this setter does
                    // not notify the DSP.
                    if (rcvrOffsetChangeEvent != null)
                    {
                        rcvrOffsetChangeEvent(this, new TwoParamEventArgs<bool, AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum>(isRcvrCalOffsetOn, AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum.VNAB2));
                    }
                }
            }
        }

        /// <summary>
        /// Reads the VNAB2 object, not the local isRcvrCalOffsetOn field; both setters keep the two
        /// equal.
        /// </summary>
        public bool IsRcvrCalOffsetVNAB2On
        {
            get
            {
                return RcvrOffsetB2.IsRcvrCalOffsetOn;
            }
            set
            {
                try
                {
                    if (value == true && (!RcvrCalOffsetDataVNAB2IsLoaded))
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidRcvrOffsetModelFile, "Invalid Rcvr Offset file.");
                    }
                    // Writes the VNAB2 object and mirrors the value into the local flag.
                    RcvrOffsetB2.IsRcvrCalOffsetOn = value;
                    isRcvrCalOffsetOn = value;
                }
                finally
                {
                    // The DSP is flagged and the event raised in finally, so both happen even when
                    // turning on was refused; the event carries the VNAB2 object's actual state.
                    NotifyDSPAboutTheChange(AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum.VNAB2);
                    if (rcvrOffsetChangeEvent != null)
                    {
                        rcvrOffsetChangeEvent(this, new TwoParamEventArgs<bool, AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum>(RcvrOffsetB2.IsRcvrCalOffsetOn, AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum.VNAB2));
                    }
                }
            }
        }
        /// <summary>
        /// Same test as RcvrCalOffsetDataVNAB2IsLoaded, applied to the VNAB1 entry.
        /// </summary>
        public bool RcvrCalOffsetVNAB1DataIsLoaded
        {
            get
            {
                if (RcvrOffsetB1.UserRcvrCalOffsetData != null && RcvrOffsetB1.UserRcvrCalOffsetData.NumPoints != 0)
                {
                    return true;
                }

                return false;
            }
        }
        public bool IsRcvrCalOffsetVNAB1On
        {
            get
            {
                return RcvrOffsetB1.IsRcvrCalOffsetOn;
            }
            set
            {
                try
                {
                    if (value == true && (!RcvrCalOffsetVNAB1DataIsLoaded))
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidRcvrOffsetModelFile, "Invalid Rcvr Offset file.");
                    }
                    // Only the VNAB1 object changes; the local isRcvrCalOffsetOn flag tracks VNAB2
                    // alone.
                    RcvrOffsetB1.IsRcvrCalOffsetOn = value;
                }
                finally
                {
                    NotifyDSPAboutTheChange(AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum.VNAB1);
                    if (rcvrOffsetChangeEvent != null)
                    {
                        rcvrOffsetChangeEvent(this, new TwoParamEventArgs<bool, AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum>(RcvrOffsetB1.IsRcvrCalOffsetOn, AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum.VNAB1));
                    }
                }
            }
        }
        /// <summary>
        /// The single-argument form loads into the VNAB2 channel.
        /// </summary>
        public void LoadRcvrCalOffsetData(string filename)
        {
            LoadRcvrCalOffsetData(filename, MTEnum.DiffNoiseFigureRcvrChannelEnum.VNAB2);
        }
        public void LoadRcvrCalOffsetData(string filename, AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan)
        {

            int numSweepPoints = 1;
            List<double> sweepFrequencyList = null;

            // Reads the current sweep so the offsets are interpolated onto the channel's present
            // frequency points.
            NoiseFigureHelperClass.GetCurrentSweepParameters(this.ChannelComponents, ref numSweepPoints, ref sweepFrequencyList);
            LoadRcvrCalOffsetData(filename, numSweepPoints, ref sweepFrequencyList, rcvrChan);
        }

        /// <summary>
        /// Marks the per-channel coefficient flag and the action bit before calling SettingChanges,
        /// so both are in place when the change is processed. Any channel other than VNAB1 sets the
        /// VNAB2 flag.
        /// </summary>
        void NotifyDSPAboutTheChange(AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan)
        {
            // set the Noise Figure Corrections flag to indicate to Middletier that it's time to send Noise Figure calibration coefficients to DSP.
            if (rcvrChan == AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum.VNAB1)
                ChannelComponents.NoiseFigureCollection.NeedToSendDSPRcvrCalVNAB1CalCoef = true;
            else 
                ChannelComponents.NoiseFigureCollection.NeedToSendDSPRcvrCalVNAB2CalCoef = true;
            

            // set action class bit to send Noise Figure calibration coefficients to DSP
            ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendNoiseFigureCalCoef);
            //raise action class bit

            ActionClass.SettingChanges();
        }

        private void LoadRcvrCalOffsetData(string filename, int numSweepPoints, ref List<double> sweepFrequencyList, AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan)
        {
            // A new helper is made for the requested channel on each call, tying that channel's
            // offset state to this instance.
            NFRcvrOffsetHelper offsetHelper = new NFRcvrOffsetHelper(rcvrChan, this);
            // The file is parsed by the NoiseFigureRcvrCalOffset constructor; if that throws, no
            // flag or DSP state is changed.
            offsetHelper.UserRcvrCalOffsetData = new NoiseFigureRcvrCalOffset(filename);

            InterpolateUserRcvrCalOffsetList(offsetHelper, numSweepPoints, ref sweepFrequencyList);
      
            // The offset is switched on only when the helper reports it loaded after
            // interpolation, and switched off otherwise.
            if (offsetHelper.RcvrCalOffsetIsLoaded)
            {
                offsetHelper.IsRcvrCalOffsetOn = true;
            }
            else
            {
                offsetHelper.IsRcvrCalOffsetOn = false;
            }

            // The DSP is notified whether the offset ended up on or off.
            NotifyDSPAboutTheChange(rcvrChan);
        }

        /// <summary>
        /// Does nothing when the channel has no user offset data; otherwise rebuilds its
        /// interpolated list against the current sweep.
        /// </summary>
        public void ReinterpolateUserRcvrCalOffsetList(AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan)
        {
            NFRcvrOffsetHelper offsetHelper = new NFRcvrOffsetHelper(rcvrChan, this);
            NoiseFigureRcvrCalOffset userRcvrCalOffsetData = offsetHelper.UserRcvrCalOffsetData;
            if (userRcvrCalOffsetData != null)
            {
                int numSweepPoints = 1;
                List<double> sweepFrequencyList = null;

                NoiseFigureHelperClass.GetCurrentSweepParameters(this.ChannelComponents, ref numSweepPoints, ref sweepFrequencyList);
                InterpolateUserRcvrCalOffsetList(offsetHelper, numSweepPoints, ref sweepFrequencyList);
            }
        }
        /// <summary>
        /// Forwards to the VNAB1 offset object.
        /// </summary>
        public List<double> InterpolatedRcvrCalOffsetVNAB1List
        {
            get
            {
                return RcvrOffsetB1.InterpolatedRcvrCalOffsetList;
            }
            set
            {
                RcvrOffsetB1.InterpolatedRcvrCalOffsetList = value;
            }
        }
        /// <summary>
        /// Forwards to the VNAB2 offset object.
        /// </summary>
        public List<double> InterpolatedRcvrCalOffsetVNAB2List
        {
            get
            {
                return RcvrOffsetB2.InterpolatedRcvrCalOffsetList;
            }
            set
            {
                RcvrOffsetB2.InterpolatedRcvrCalOffsetList = value;
            }
        }

        public NoiseFigureRcvrCalOffset UserRcvrCalOffsetVNAB1Data
        {
            get
            {
                return RcvrOffsetB1.UserRcvrCalOffsetData;
            }
            set
            {
                RcvrOffsetB1.UserRcvrCalOffsetData = value;
            }
        }

        public NoiseFigureRcvrCalOffset UserRcvrCalOffsetVNAB2Data
        {
            get
            {
                return RcvrOffsetB2.UserRcvrCalOffsetData;
            }
            set
            {
                RcvrOffsetB2.UserRcvrCalOffsetData = value;
            }
        }


        /// <summary>
        /// Writes one tab-separated frequency and value line per data entry to a text file named
        /// after param, only when Write_DEBUG is set. freqList must hold at least as many entries
        /// as data.
        /// </summary>
        internal void WriteCoefficient(String param, List<double> data, List<double> freqList)
        {
            try
            {
                String name = param;
                if (Write_DEBUG)
                {
                    String dir = "C:\\";
                    if (!(System.IO.Directory.Exists(dir + "DJData")))
                        System.IO.Directory.CreateDirectory(dir + "DJData");
                    String path = dir + "\\DJData\\";

                    System.IO.StreamWriter file = new System.IO.StreamWriter(path + name + ".txt");

                    int dataCount = data.Count;

                    for (int i = 0; i < dataCount; i++)
                    {
                        file.WriteLine("{0}\t{1}", freqList[i], data[i]);
                    }
                    file.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The reinterpolation flag is cleared before the empty check, so a missing or empty offset
        /// is also treated as up to date.
        /// </summary>
        public void InterpolateUserRcvrCalOffsetList(NFRcvrOffsetHelper offsetHelper, int numSweepPoints, ref List<double> sweepFrequencyList)
        {
            NoiseFigureRcvrCalOffset offset = offsetHelper.UserRcvrCalOffsetData;
            List<double> interpRcvrCalOffsetList = offsetHelper.InterpolatedRcvrCalOffsetList;
            offsetHelper.NeedToReInterpolateUserRcvrCalOffsetData = false;
            if (offset == null || offset.NumPoints == 0)
            {
                return;
            }

            // Interpolates the file's OffsetList from its FreqList onto the sweep frequencies. The
            // list goes by ref through the helper shared with DUT gain interpolation and is stored
            // back through the offset helper.
            NoiseFigureHelperClass.InterpolateDUTGainOrRcvrCalOffsetList(numSweepPoints, ref sweepFrequencyList, ref interpRcvrCalOffsetList,
                                                          offset.NumPoints, offset.FreqList, offset.OffsetList);

            offsetHelper.InterpolatedRcvrCalOffsetList = interpRcvrCalOffsetList;

            // Writes the interpolated offsets only when Write_DEBUG is set. The stop frequency in
            // the file name is taken from the last sweep point, as for the original data. The
            // sweep list is indexed only when debug writing is on and the list is not empty.
            if (Write_DEBUG && sweepFrequencyList.Count > 0)
            {
                WriteRcvrOffsetCoeff("InterRcvrOffset", sweepFrequencyList[0], sweepFrequencyList[sweepFrequencyList.Count - 1],
                                         sweepFrequencyList, interpRcvrCalOffsetList);
            }
            // The original file data is written too, named by its first and last file frequency;
            // WriteRcvrOffsetCoeff does nothing unless Write_DEBUG is set.
            WriteRcvrOffsetCoeff("OrigRcvrOffset", offset.FreqList[0], offset.FreqList[offset.FreqList.Count - 1],
                                     offset.FreqList, offset.OffsetList);


        }
        /// <summary>
        /// Builds the file name from param and both frequencies in the invariant culture, e.g.
        /// "InterRcvrOffset" with 1000000 and 3000000000 gives "InterRcvrOffset1000000to3000000000"
        /// whatever the machine's decimal separator.
        /// </summary>
        private void WriteRcvrOffsetCoeff(String param, double startFreq, double stopFreq, List<double> freqList, List<double> rcvrCalOffsetList)
        {
            if (Write_DEBUG)
            {
                String start = startFreq.ToString(CultureInfo.InvariantCulture);
                String stop = stopFreq.ToString(CultureInfo.InvariantCulture);

                WriteCoefficient(param + start + "to" + stop, rcvrCalOffsetList, freqList);
            }
        }

        /// <summary>
        /// Returns the interpolated offset for a sweep point, or 1 when the channel's offset is off
        /// or has no interpolated values.
        /// </summary>
        public double LookupRcvrCalOffset(int sweepIndex, AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrChan)
        {
            double offset = 1;
            bool isRcvrCalOffsetOn;
            List<double> interpolatedRcvrCalOffsetList = new List<double>();
            NFRcvrOffsetHelper offsetHelper = new NFRcvrOffsetHelper(rcvrChan,this);
            // Stale data is rebuilt before the on flag and the list are read, so the reads below
            // see the new list.
            if (offsetHelper.NeedToReInterpolateUserRcvrCalOffsetData)
            {
                ReinterpolateUserRcvrCalOffsetList(rcvrChan);
            }
            isRcvrCalOffsetOn = offsetHelper.IsRcvrCalOffsetOn;
            interpolatedRcvrCalOffsetList = offsetHelper.InterpolatedRcvrCalOffsetList;
            if (!isRcvrCalOffsetOn || interpolatedRcvrCalOffsetList == null || interpolatedRcvrCalOffsetList.Count == 0)
            {
                return offset;
            }

            // Clamped as in the gain lookups.
            int index = sweepIndex;
            if (index < 0)
            {
                index = 0;
            }
            else if (index >= interpolatedRcvrCalOffsetList.Count)
            {
                index = interpolatedRcvrCalOffsetList.Count - 1;
            }

            offset = interpolatedRcvrCalOffsetList[index];
            return offset;
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// Public get with internal set; replacing the dictionary changes what RcvrOffsetB1 and
        /// RcvrOffsetB2 resolve to on their next access.
        /// </summary>
        public IDictionary<AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum, AC_MiddleTierPublic.INFRcvrCalOffset> RcvrCalOffsets
        {
            get
            {
                return rcvrCalOffsets;
            }
            internal set
            {
                rcvrCalOffsets = value;
            }
        }
        #endregion


        /// <summary>
        /// Occurs when Receiver is changed.
        /// </summary>        
        public event EventHandler<OneParamEventArg<AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum>> ReceiverChannelEvent
        {
            add
            {
                this.receiverChannelEvent += value;
            }
            remove
            {
                this.receiverChannelEvent -= value;
            }
        }

		public AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum ReceiverChannel
        {
            get
            {
                // With the NoiseFigure_041 option available, the getter reports VNAB2 whatever was
                // stored.
                if (SystemControl.Instance.Configuration.OptionsAvailable.NoiseFigure_041)
                    return AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum.VNAB2;
                return receiverChannel;
            }
            set
            {
                // The comparison uses the stored field, so assigning the same value does nothing:
                // no event and no DSP update.
                if (receiverChannel != value)
                {
                    receiverChannel = value;

                    if (receiverChannelEvent != null)
                    {
                        receiverChannelEvent(this, new OneParamEventArg<AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum>(receiverChannel));
                    }              

                    // The DSP measurement-configuration bit is set before SettingChanges, then the
                    // receiver calibration module refreshes its noise figure status; each step is
                    // skipped when its object is null.
                    if (ActionClass != null)
                    {
                        ActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasConfig);

                        ActionClass.SettingChanges();
                        if (ActionClass.ChannelComponents != null)
                        {
                            if (ActionClass.ChannelComponents.RcvrCalModule != null)
                            {
                                ActionClass.ChannelComponents.RcvrCalModule.SetNoiseFigureCalStatus();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get and Set if network deembed is turned on or off.
        /// </summary>
        public virtual bool IsNetworkDeembedOn
        {
            get
            {
                return isNetworkDeembedOn;
            }
            set
            {
                try
                {
                    // Kept so the change event fires only when the flag actually changes.
                    bool oldValue = isNetworkDeembedOn;
                    if (value == true) // coming from GUI
                    {
                        // Turning on needs noise figure mode and a 4-port DUT object;
                        // CheckIfRecallNWExtractionValid(false) checks the deembed extraction.
                        if (CheckIfCurrentAppIsNoiseFigure() && ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT != null) // in NF Mode
                        {
                            // check if nw extraction is valid. method also checks for error. no need to check for return value, simply ignored.
                            if (ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT.CheckIfRecallNWExtractionValid(false))
                            {
                                // When the extraction is not valid the flag keeps its previous
                                // value and no exception is thrown.
                                isNetworkDeembedOn = value;
                                NeedToReInterpolateNetwork = true;
                            }
                        }
                        else
                        {
                            // Outside noise figure mode the flag is forced off before throwing;
                            // the throw exits before the change check, so no event is raised on
                            // this path.
                            isNetworkDeembedOn = false;
                            NeedToReInterpolateNetwork = false;
                            throw new VNAArgumentException(ExceptionEnum.CannotAccess4PortSParameterInNonNoiseFigure, "Not in Noise Figure mode", "Not Allowed.");
                        }
                    }
                    else
                    {
                        // Turning off never throws and clears NeedToReInterpolateNetwork.
                        isNetworkDeembedOn = false;
                        NeedToReInterpolateNetwork = false;
                    }
                    if (isNetworkDeembedOn != oldValue)
                    {
                        FireIsNetworkDeembedOnChangeEvent(isNetworkDeembedOn);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Get and Set if network embed is turned on or off.
        /// </summary>
        public virtual bool IsNetworkEmbedOn
        {
            get
            {
                return isNetworkEmbedOn;
            }
            set
            {
                try
                {
                    bool oldValue = isNetworkEmbedOn;
                    if (value == true) // coming from GUI
                    {
                        // Same rules as IsNetworkDeembedOn, but the embed extraction is checked
                        // with the argument true, and the event is raised inline.
                        if (CheckIfCurrentAppIsNoiseFigure() && ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT!=null) // in NF Mode
                        {
                            // check if nw extraction is valid. method also checks for error. no need to check for return value, simply ignored.
                            if (ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT.CheckIfRecallNWExtractionValid(true))
                            {
                                isNetworkEmbedOn = value;
                                NeedToReInterpolateNetwork = true;
                            }
                        }
                        else
                        {
                            isNetworkEmbedOn = false;
                            NeedToReInterpolateNetwork = false;
                            throw new VNAArgumentException(ExceptionEnum.CannotAccess4PortSParameterInNonNoiseFigure, "Not in Noise Figure mode", "Not Allowed.");
                        }
                    }
                    else
                    {
                        isNetworkEmbedOn = false;
                        NeedToReInterpolateNetwork = false;
                    }
                    if (isNetworkEmbedOn != oldValue)
                    {
                        if (isNetworkEmbedOnChangeEvent != null)
                        {
                            isNetworkEmbedOnChangeEvent(this, new OneParamEventArg<bool>(isNetworkEmbedOn));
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
        /// Get if user loaded data is loaded or not.
        /// </summary>
        public virtual bool SParameterUserDataIsLoaded
        {
            // True when either the user S-parameter data or the user gain offset data has points;
            // either one alone counts as loaded.
            get
            {
                if ((userSParameterData != null) && (userSParameterData.NumPoints != 0))
                {
                    return true;
                }
                else if ((userGainOffsetData != null) && (userGainOffsetData.NumPoints != 0))
                {
                    return true;
                }
                return false;
            }
            set
            {
                // Assigning true is ignored. Only false acts, clearing the user S-parameter data,
                // the gain offset data and the interpolated S-parameter, gain offset and gain
                // lists.
                if (value == true)
                {
                    return;
                }
                if (userSParameterData != null && userSParameterData.NumPoints != 0)
                {
                  userSParameterData.SetToDefault();
                }
                if (InterpolatedSParameterList != null)
                {
                    InterpolatedSParameterList.Clear();
                }
                ResetGainOffsetData();
                if (InterpolatedGainDataList != null)
                {
                    InterpolatedGainDataList.Clear();
                }

            }
        }

        /// <summary>
        /// Update the noise figure calibration status of the receiver calibration module.
        /// </summary>
        protected void UpdateNoiseFigureCalStatus()
        {
            // RcvrCalModule is used without a null check, so the channel components must have one.
            IRcvrCalModule rcvrCalModule = ChannelComponents.RcvrCalModule;
            rcvrCalModule.SetNoiseFigureCalStatus();
        }

        /// <summary>
        /// Converts one stored offset by OffsetDataFormat: Magnitude, Real and Imaginary return the
        /// value unchanged, Log_Magnitude returns 20·log10 of it, e.g. 0.5 gives about -6.02, and
        /// any other format returns 1.
        /// </summary>
        protected double CalculateOffsetdBValuesBasedOnDataFormat(int index, AC_MiddleTier.Impl.NoiseFigureDUTGainOffsetData offsetData)
        {
            double result = offsetData.OffsetList[index];

            switch (offsetData.OffsetDataFormat)
            {
                case MTEnum.GraphTypeEnum.Magnitude:
                case MTEnum.GraphTypeEnum.Real:
                case MTEnum.GraphTypeEnum.Imaginary:
                    {
                        result = offsetData.OffsetList[index];
                    }
                    break;
                case MTEnum.GraphTypeEnum.Log_Magnitude:
                    {
                        result = 20 * NMathFunctions.Log10(offsetData.OffsetList[index]);
                    }
                    break;
                case MTEnum.GraphTypeEnum.Magnitude_And_Phase:
                    {
                        // With a second list in Angle format that is long enough for index, the
                        // two values are combined as sqrt(a² + b²) before the dB conversion, e.g.
                        // 3 and 4 give 5, about 13.98. Otherwise only the first value is
                        // converted.
                        if (offsetData.Offset2DataFormat == MTEnum.GraphTypeEnum.Angle && offsetData.Offset2List.Count > index)
                        {
                            result = 20 * NMathFunctions.Log10(NMathFunctions.Sqrt(NMathFunctions.Pow(offsetData.OffsetList[index], 2) + NMathFunctions.Pow(offsetData.Offset2List[index], 2)));
                        }
                        else
                        {
                            result = 20 * NMathFunctions.Log10(offsetData.OffsetList[index]);
                        }
                    }
                    break;
                default:
                    result = 1;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Called by ReinterpolateUserSParameterList right after InterpolateUserSParameterList,
        /// with the same sweep.
        /// </summary>
        public abstract void InterpolateDUTGainOffsetList(int numSweepPoints, ref List<double> sweepFrequencyList);

        #region Private Members
        /// <summary>
        /// Raised by the deserialization constructor and cleared by SetToDefault; the regular
        /// constructor starts it false.
        /// </summary>
        private bool needToReInterpolateUserData;
        private bool needToReInterpolateNetwork;

        private MTS2PDoubleData userSParameterData;

        /// <summary>
        /// Interpolated lists indexed by sweep point; when null or empty, the lookups return fixed
        /// fallback values.
        /// </summary>
        protected List<NoiseFigureSParameters> InterpolatedSParameterList;
        protected List<NoiseFigureGain> InterpolatedGainDataList;

        /// <summary>
        /// Loss before DUT in milliwatts.
        /// </summary>
        protected double lossBeforeDut_mW;

        /// <summary>
        /// Loss after DUT in milliwatts.
        /// </summary>
        protected double lossAfterDut_mW;

        /// <summary>
        /// DUT Type.
        /// </summary>
        protected NoiseFigure.DeviceType userDeviceType;

        /// <summary>
        /// Mirrors the VNAB2 offset on flag; VNAB1 on state lives only in its offset object.
        /// </summary>
        private bool isRcvrCalOffsetOn;

  
        /// <summary>
        /// Assigned only by the deserialization constructor; InitializeFromClone copies it into the
        /// VNAB2 object, and SetToDefault resets it.
        /// </summary>
        private readonly NoiseFigureRcvrCalOffset userRcvrCalOffsetData;

        /// <summary>
        /// Used to decided if deembedding is to be done or not.
        /// </summary>
        protected bool isNetworkDeembedOn;
        /// <summary>
        /// Embed counterpart of isNetworkDeembedOn, written by IsNetworkEmbedOn and directly by the
        /// constructor and SetToDefault.
        /// </summary>
        protected bool isNetworkEmbedOn;


        /// <summary>
        /// Counts toward SParameterUserDataIsLoaded and is reset by ResetGainOffsetData.
        /// </summary>
        private NoiseFigureDUTGainOffsetData userGainOffsetData;
        protected List<double> interpolatedGainOffsetList;

        /// <summary>
        /// Gates every debug file write, in WriteCoefficient and in the receiver offset
        /// interpolation.
        /// </summary>
        protected readonly bool Write_DEBUG;
        #endregion Private Members

               
    }
}
