/*
 * Holds the spectrum analysis settings of one channel and pushes them into that channel's
 * measurement application. An object is created either as DEFINED, an editing copy that is checked
 * through ConfigureAndValidateSetup or ValidateSetup, or as UNDEFINED, the working copy that owns
 * classical-mode sweep data and may call the Configure methods. Each plain setting is a field
 * whose setter raises a change event. The Configure methods copy the settings onto the current
 * application's sweep, IFBW, internal sources, multiple-source bands and gain ranging. The
 * Set…Action methods turn on bit flags in the channel's active action object and then call
 * SettingChanges. Settings are written to and restored from named serialization entries, and
 * static helpers build per-point position lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;

using System.Drawing;
using System.Windows.Forms;

using System.Reflection;
using System.Runtime.InteropServices;

using System.Runtime.Serialization.Formatters.Binary;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Implements ISerializable, so both the special constructor and GetObjectData must use the
    /// same entry names. Most members find the live channel and action object each time through
    /// SystemControl.Instance and the chanNum field, so one object stays tied to the channel number
    /// it was built with.
    /// </summary>
    [Serializable]
    class SpectrumAnalysis : AC_MiddleTierPublic.ISpectrumAnalysis, System.Runtime.Serialization.ISerializable
    {
        protected readonly Channel parentChannel;                                               // The parent channel of this spectrum analysis.
        protected readonly MTEnum.CreationType creationType;                                    // Defined or Undefined.
        protected MTEnum.ChannelEnum chanNum;                                                   // Channel number which this spectrum analysis belongs to.
        protected bool isOn;                                                                    // On/Off. True = In spectrum analysis mode.
        protected bool imageRejection;                                                          // Image rejection On/Off.
        protected AC_MiddleTierPublic.ISpectrumAnalysisFrequencyControl frequencyControl;       // Frequency control.
        protected bool spurReduction;                                                           // Spur reduction on/off.
        protected bool automaticIFGain;                                                         // Automatic IF Gain On/Off.
        protected AC_MiddleTierPublic.ISpectrumAnalysisRBWSetup SARBWSetup;                     // RBW Setup Class.
        protected AC_MiddleTierPublic.ISpectrumAnalysisInternalSrcCollections SAInternalSrcColl;// Internal source settings.
        protected bool isModularOn;                                                             // Modular BB On/Off.        
        protected MTEnum.ModularBand modularBand;                                               // Band to use for modular BB.        
        protected MTEnum.SourceLeveling modularBandSrcLeveling;                                 // Source leveling to use for modular BB.
        /// <summary>
        /// Replaced with a fresh status object on every call of the protected ValidateSetup; the
        /// public validate methods return this field.
        /// </summary>
        private AC_MiddleTierPublic.ISpectrumAnalysisStatus lastValidateStatus;                 // Last validate status.
        private string lastConfigureAndValidateSetupResult = string.Empty;                      // Last configure/validate setup result.
        protected MTEnum.SAMode sweepMode;                                                      // Sweep mode.
        protected MTEnum.SADetectionMode detectionMode;                                         // Detection Mode.
        /// <summary>
        /// While true, InformUserOfRBWChange does nothing, so the IFBW is not recomputed in the
        /// middle of a bulk application of channel settings.
        /// </summary>
        private bool inSettingChannelSettings;                                                  // True while channel settings are being applied.
        protected bool isInDefineMode;                                                          // Define (editing) mode.
        #region --- variables used for SA concurrent mode ---
        protected AC_MiddleTierPublic.ISpectrumAnalysis counterSA;                              // Counter SA of a SA device        
        #endregion
        #region --- variables used for SA cwfreq and decimation mode ---
        /// <summary>
        /// Set only by the public constructor, and only for UNDEFINED objects, so on a DEFINED
        /// object this stays null. Every member that reads it must either be reached only for
        /// UNDEFINED objects or test the creation type first.
        /// </summary>
        protected IClassicalModeInfo classicalModeInfo;                                         
        private bool isUsingClassicalDecimation;
        internal List<ISPASweepInfo> ClassicalModeSubSweeps { get { return classicalModeInfo.SubSweeps; } }
        public bool IsUsingClassicalDecimation
        {
            // The checks run left to right and && stops at the first false one. For a DEFINED
            // object the first test fails before TotalFreqPointsForClassical can be read. The
            // stored flag is returned only when all four other conditions also hold.
            get { return (creationType == MTEnum.CreationType.UNDEFINED &&
                        sweepMode == MTEnum.SAMode.CLASSIC &&
                        !this.FrequencyControl.IsZeroSpanOn &&
                        this.TotalFreqPointsForClassical > 0 && isUsingClassicalDecimation); }
            set{isUsingClassicalDecimation = value;}
        }
        public bool IsMultipleSweepInUse
        {
            get
            {
                // The UNDEFINED test comes first, so ClassicalModeSubSweeps is only read when
                // classicalModeInfo exists. More than one sub-sweep means the classical span is
                // split into several sweeps.
                if (creationType == MTEnum.CreationType.UNDEFINED &&
                    IsOn &&
                    this.ClassicalModeSubSweeps.Count > 1)
                    return true;
                return false;
            }
        }
        public int TotalFreqPointsForClassical
        {
            get
            {
                // Outside CLASSIC mode this returns 0 without touching classicalModeInfo, and that
                // 0 in turn makes IsUsingClassicalDecimation false.
                if (this.sweepMode == MTEnum.SAMode.CLASSIC)
                    return classicalModeInfo.TotalFreqPointsForClassical;
                return 0;
            }
        }
        public List<double> ClassicalModeFreqList { get { return classicalModeInfo.FreqList; } }
        #endregion

        public AC_MiddleTierPublic.ISpectrumAnalysis CounterSA { get { return counterSA; } set { counterSA = value; } }
        #region --- SA event handling ---
        /// <summary>
        /// Each setter below raises its event every time it is assigned, even when the new value
        /// equals the old one. Listeners should not expect a real change on every call.
        /// </summary>
        public event EventHandler ModularBBParamChangeStatusEvent;
        public event EventHandler SweepModeChangeStatusEvent;
        public event EventHandler DetectionModeChangeStatusEvent;
        public event EventHandler ImageRejectionChangeStatusEvent;
        public event EventHandler SpurReductionModeChangeStatusEvent;
        public event EventHandler GainRangingModeChangeStatusEvent;
        #endregion 


        #region --- Common functions ---        
        /// <summary>
        /// Gets the channel number.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.ChannelEnum ChannelNum { get { return parentChannel.ChannelNumber; } }

        /// <summary>
        /// Gets the creation type.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.CreationType CreationType { get { return creationType; } }

        /// <summary>
        /// On/Off.
        /// </summary>
        public bool IsOn
        {
            get 
            {
                // When the channel lookup finds a channel, the answer comes from that channel's
                // application type (SPECTRUM_ANALYSIS means on), and the stored isOn flag is
                // ignored.
                if (CChannel != null)
                {
                    if (CChannel.ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.SPECTRUM_ANALYSIS)
                        return true;
                    return false;
                }
                // The stored flag is used only when no channel is found for chanNum, for example
                // when the object is read back from serialized data.
                return isOn;
            }
            internal set
            {
                isOn = value;
            }
        }

        /// <summary>
        /// Set by callers around a bulk application of channel settings, and read by
        /// InformUserOfRBWChange.
        /// </summary>
        internal bool InSettingChannelSettings { get { return inSettingChannelSettings; } set { inSettingChannelSettings = value; } }

        /// <summary>
        /// Constructor.
        /// </summary>        
        public SpectrumAnalysis(MTEnum.CreationType type, MTEnum.ChannelEnum chanNum, bool is4Port)
        {
            // Find the parent channel.
            this.parentChannel = (Channel)SystemControl.Instance.ChannelCollection[chanNum];

            // Store in creation type and channel number.
            this.creationType = type;
            // The parent channel is looked up and cast to the concrete Channel class before any
            // other field is set. ChannelNum later reads its number from that parent, while
            // CChannel and ActionClass use this stored chanNum.
            this.chanNum = chanNum;

            // Create classical mode objects if it is an undefined application object.
            if (creationType == AC_MiddleTierPublic.MTEnum.CreationType.UNDEFINED)
                classicalModeInfo = new ClassicalModeInfo();

            // Set object to default.
            SetToDefault();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected SpectrumAnalysis(System.Runtime.Serialization.SerializationInfo info,
                                    System.Runtime.Serialization.StreamingContext context)
        {
            // Every serialized entry is visited, and its name picks the field to fill. Names not
            // listed are ignored. An entry whose stored type does not match its cast throws, and
            // that stops the reading of any entries after it.
            try
            {
                // Retrieve all the values from the serialization info object.
                System.Runtime.Serialization.SerializationInfoEnumerator allValues = info.GetEnumerator();
                System.Runtime.Serialization.SerializationEntry currEntry;
                while (allValues.MoveNext())
                {
                    currEntry = allValues.Current;
                    // The order of entries does not matter here. Each case only needs the name to
                    // match the key written by GetObjectData.
                    switch (currEntry.Name)
                    {
                        case "IsOn":
                            this.isOn = (bool)currEntry.Value;
                            break;
                        case "CreationType":
                            this.creationType = (MTEnum.CreationType)currEntry.Value;
                            break;
                        case "RBWSetup":
                            this.SARBWSetup = (AC_MiddleTierPublic.ISpectrumAnalysisRBWSetup)currEntry.Value;
                            break;
                        case "FrequencyControl":
                            this.frequencyControl = (AC_MiddleTierPublic.ISpectrumAnalysisFrequencyControl)currEntry.Value;
                            break;
                        case "InternalSourceColl":
                            this.SAInternalSrcColl = (AC_MiddleTierPublic.ISpectrumAnalysisInternalSrcCollections)currEntry.Value;
                            break;
                        case "SweepMode":
                            this.sweepMode = (MTEnum.SAMode)currEntry.Value;
                            break;
                        case "DetectionMode":
                            this.detectionMode = (MTEnum.SADetectionMode)currEntry.Value;
                            break;
                        case "ImageRejection":
                            this.imageRejection = (bool)currEntry.Value;
                            break;
                        case "SpurReduction":
                            this.spurReduction = (bool)currEntry.Value;
                            break;
                        case "AutomaticIFGain":
                            this.automaticIFGain = (bool)currEntry.Value;
                            break;
                        case "ModularBBEnabled":
                            this.isModularOn = (bool)currEntry.Value;
                            break;
                        case "ModularBBBand":
                            this.modularBand = (MTEnum.ModularBand)currEntry.Value;
                            break;                            
                        case "ModularBBSrcLeveling":
                            this.modularBandSrcLeveling = (MTEnum.SourceLeveling)currEntry.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (System.Exception sEx)
            {
                // Deserialization failures are only logged, so the object can come back partly
                // restored, with unread fields at their type defaults.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of SpectrumAnalysis", sEx);
            }
        }

        /// <summary>
        /// Gets the serialize object.
        /// </summary>
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
                                            System.Runtime.Serialization.StreamingContext context)
        {
            // Store all the spectrum analysis property values into the serialization info object.
            try
            {
                // Nested objects such as the RBW setup, frequency control and internal source
                // collection are added as whole objects, so their types must also be serializable
                // for this to succeed.
                info.AddValue("IsOn", this.isOn);
                info.AddValue("RBWSetup", this.SARBWSetup);
                info.AddValue("FrequencyControl", this.frequencyControl);
                info.AddValue("InternalSourceColl", this.SAInternalSrcColl);
                info.AddValue("SweepMode", this.sweepMode);
                info.AddValue("DetectionMode", this.detectionMode);
                info.AddValue("ImageRejection", this.imageRejection);
                info.AddValue("SpurReduction", this.spurReduction);
                info.AddValue("AutomaticIFGain", this.automaticIFGain);
                info.AddValue("ModularBBEnabled", this.isModularOn);
                info.AddValue("ModularBBBand", this.modularBand);
                info.AddValue("ModularBBSrcLeveling", this.modularBandSrcLeveling);
                
            }
            catch (System.Exception sEx)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SpectrumAnalysis", sEx);
            }
        }

        /// <summary>
        /// Initializes the spectrum analysis from a another spectrum analysis object.
        /// Copies all the values from the cloned (other) spectrum analysis.
        /// </summary>        
        internal virtual void InitializeFromClone(AC_MiddleTierPublic.ISpectrumAnalysis clone)
        {
            try
            {
                if (clone != null)
                {                    
                    // Copying always leaves define mode off, whatever the source object's editing
                    // state was.
                    this.isInDefineMode = false;
                    this.isOn = clone.IsOn;
                    ((SpectrumAnalysisRBWSetup)this.SARBWSetup).InitializeFromClone(clone.RBWSetup);
                    ((SpectrumAnalysisFrequencyControl)this.frequencyControl).InitializeFromClone(clone.FrequencyControl);
                    ((SpectrumAnalysisInternalSrcCollection)this.SAInternalSrcColl).InitializeFromClone(clone.InternalSrcSettings);
                    this.sweepMode = clone.SweepMode;
                    this.detectionMode = clone.ClassicalDetectionMode;
                    this.imageRejection = clone.IsImageRejectionOn;
                    this.spurReduction = clone.IsSpurReductionOn;
                    this.automaticIFGain = clone.IsAutomaticIFGainOn;
                    this.isModularOn = clone.IsModularBBOn;
                    this.modularBand = clone.ModularBandType;                    
                    this.modularBandSrcLeveling = clone.ModBBSourceLevelingType;
                }
                else
                {
                    // A null source resets the plain settings to their defaults instead of
                    // copying.
                    SetToDefault();
                }
                
            }
            catch (System.Exception cEx)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of SpectrumAnalysis", cEx);
            }
        }

        /// <summary>
        /// Set the spectrum analysis back to default.
        /// </summary>
        internal virtual void SetToDefault()
        {
            try
            {
                // Only the plain fields are reset. The RBW setup, frequency control and internal
                // source objects are not created or reset here.
                isInDefineMode = false;
                
                this.isOn = false;

                // Defaults: REALTIME sweep, CLASSIC detection, image rejection on, spur reduction
                // and automatic IF gain off, modular BB off on the 208 MHz band with internal
                // leveling.
                this.sweepMode = MTEnum.SAMode.REALTIME;
                this.detectionMode = MTEnum.SADetectionMode.CLASSIC;
                this.imageRejection = true;
                this.spurReduction = false;
                this.automaticIFGain = false;
                
                this.isModularOn = false;
                this.modularBand = MTEnum.ModularBand.BAND_208_MHz;                
                this.modularBandSrcLeveling = MTEnum.SourceLeveling.INTERNAL;
            }
            catch (System.Exception dEx)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of SpectrumAnalysis", dEx);
            }
        }
        #endregion

        #region--- Public Properties ---

        #region --- SA specific properties ---
        /// <summary>
        /// Gets the SA frequency control object.
        /// </summary>
        public AC_MiddleTierPublic.ISpectrumAnalysisFrequencyControl FrequencyControl { get { return this.frequencyControl; } }

        /// <summary>
        /// Image rejection on/off.
        /// </summary>
        public bool IsImageRejectionOn
        {
            get { return imageRejection; }
            set   
            {
                imageRejection = value;

                // The handler is called directly, on the thread that sets the property.
                if (ImageRejectionChangeStatusEvent != null)
                    ImageRejectionChangeStatusEvent(this, new System.EventArgs());
            }
        }

        public virtual bool IsSpurReductionOn
        {
            get { return spurReduction; }
            set
            {
                spurReduction = value;

                if (SpurReductionModeChangeStatusEvent != null)
                    SpurReductionModeChangeStatusEvent(this, new System.EventArgs());
            }
        }
        
        public virtual bool IsAutomaticIFGainOn
        {
            get { return automaticIFGain; }
            set
            {
                automaticIFGain = value;

                if (GainRangingModeChangeStatusEvent != null)
                    GainRangingModeChangeStatusEvent(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Gets the RBW setup class.
        /// </summary>
        public AC_MiddleTierPublic.ISpectrumAnalysisRBWSetup RBWSetup { get { return this.SARBWSetup; } }

        /// <summary>
        /// Gets the internal source settings.
        /// </summary>
        public AC_MiddleTierPublic.ISpectrumAnalysisInternalSrcCollections InternalSrcSettings { get { return this.SAInternalSrcColl; } }

        #endregion

        #region --- Miscellaneous ---
        /// <summary>
        /// Modular BB On/Off
        /// </summary>                
        public virtual bool IsModularBBOn
        {
            get { return this.isModularOn; }
            set
            {
                this.isModularOn = value;
                // since this is not a validated setting, we need to actively inform user that setting has changed.
                if (this.ModularBBParamChangeStatusEvent != null)
                    this.ModularBBParamChangeStatusEvent(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Module to use for modular BB.
        /// 208 / 625 Mhz, etc
        /// </summary>
        public virtual MTEnum.ModularBand ModularBandType
        {
            get { return this.modularBand; }
            set
            {
                this.modularBand = value;
                // since this is not a validated setting, we need to actively inform user that setting has changed.
                if (this.ModularBBParamChangeStatusEvent != null)
                    this.ModularBBParamChangeStatusEvent(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Source leveling to use for modular BB.
        /// Internal leveling, External 1->4.
        /// May not be all available levelings. Use application information object for all available levelings.
        /// </summary>
        public virtual MTEnum.SourceLeveling ModBBSourceLevelingType
        {
            get { return this.modularBandSrcLeveling; }
            set
            {
                this.modularBandSrcLeveling = value;
                // since this is not a validated setting, we need to actively inform user that setting has changed.
                if (this.ModularBBParamChangeStatusEvent != null)
                    this.ModularBBParamChangeStatusEvent(this, new System.EventArgs());
            }
        }
        #endregion
        #endregion

        #region --- ISpectrumAnalysis - Common Functions ---
        /// <summary>
        /// Sweep Mode
        /// </summary>
        public virtual MTEnum.SAMode SweepMode
        {
            get { return sweepMode; }
            set 
            {                
                sweepMode = value;
                
                // since this is not a validated setting, we need to actively inform user that setting has changed.
                if (this.SweepModeChangeStatusEvent != null)
                    this.SweepModeChangeStatusEvent(this, new System.EventArgs());
            }
        }

        public virtual MTEnum.SADetectionMode ClassicalDetectionMode
        {
            get { return detectionMode; }
            set
            {
                detectionMode = value;

                // since this is not a validated setting, we need to actively inform user that setting has changed.
                if (this.DetectionModeChangeStatusEvent != null)
                    this.DetectionModeChangeStatusEvent(this, new System.EventArgs());
            }
        }

        public string LastConfigureAndValidateSetupResult { get { return this.lastConfigureAndValidateSetupResult; } set { this.lastConfigureAndValidateSetupResult = value; } }

        public AC_MiddleTierPublic.ISpectrumAnalysisStatus ConfigureAndValidateSetup()
        {
            try
            {
                #region check on invalid creation type
                // Only DEFINED objects may be validated. An UNDEFINED object gets a
                // METHOD_NOT_SUPPORTED argument exception, which the catch below lets through
                // unchanged.
                if (this.CreationType == MTEnum.CreationType.UNDEFINED)
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.METHOD_NOT_SUPPORTED,
                                                                                    "Function not available in non-defined mode", 
                                                                                    "Not Available.");
                #endregion
                // With configure set to true, a VALID result also commits the edit through the
                // controller and ends define mode.
                ValidateSetup(true, ref this.lastValidateStatus);

                return this.lastValidateStatus;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public AC_MiddleTierPublic.ISpectrumAnalysisStatus ValidateSetup()
        {
            try
            {
                #region check on invalid creation type
                if (this.CreationType == MTEnum.CreationType.UNDEFINED)
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.METHOD_NOT_SUPPORTED,
                                                                                    "Function not available in non-defined mode",
                                                                                    "Not Available.");
                #endregion

                // With configure set to false, a new status is produced but nothing is committed
                // and define mode is left as it is.
                ValidateSetup(false, ref this.lastValidateStatus);

                return this.lastValidateStatus;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        #region --- Define mode functions ---
        #region --- IsInDefineMode ---

        public bool IsInDefineMode
        {
            get
            {
                // An UNDEFINED object always reports false, whatever is stored in isInDefineMode.
                if (this.CreationType != MTEnum.CreationType.DEFINED)
                    return false;

                return this.isInDefineMode;
            }
            // Assigning on an UNDEFINED object has no effect. Assigning the current value also
            // does nothing, so an editing flag that is already set stays on.
            set
            {
                // If it is undefined, we should not change the editing mode.
                if (this.CreationType != MTEnum.CreationType.UNDEFINED)
                {
                    // If it is defined, carry on.
                    try
                    {
                        // This careful check is to allow the editing flag to stay on when switching from power cal to spectrum analysis application.
                        if (this.isInDefineMode != value)
                        {
                            // When turning off define mode, need to call configure and validate to reset channel.
                            if (!value && SystemControl.Instance.IsNiDeviceCtrl)
                            {
                                // Turning define mode off first runs configure-and-validate. This
                                // can itself clear isInDefineMode through DoneEditing. If it
                                // throws, the empty catch skips the assignment below and the flag
                                // keeps its old value.
                                this.ConfigureAndValidateSetup();
                            }
                            this.isInDefineMode = value;
                        }
                    }
                    catch (System.Exception) { }
                }
            }
        }

        /// <summary>
        /// The ref parameter is bound to the lastValidateStatus field by both public callers, so
        /// the new status object is stored directly in that field.
        /// </summary>
        protected void ValidateSetup(bool configure, ref AC_MiddleTierPublic.ISpectrumAnalysisStatus lastValidateStatus)
        {
            try
            {
                // Step 1: Always create new spectrum analysis validate status and work with it.
                lastValidateStatus = new SpectrumAnalysisStatus();

                // Step 2: Configure.
                if (configure && lastValidateStatus.OverallStatus == MTEnum.SAValidStatus.VALID && this.creationType == MTEnum.CreationType.DEFINED)
                {
                    // The commit happens only when all three hold: configure was asked for, the
                    // new status reports VALID, and the object is DEFINED. The controller gets
                    // this object's channel number.
                    SystemControl.Instance.SpectrumAnalysisController.DoneEditing(this.chanNum);
                    this.isInDefineMode = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Asks the controller to restore this channel's previous valid setup. Any exception is
        /// logged and not passed to the caller.
        /// </summary>
        public void ConfigureDefineToValidSetup()
        {
            try
            {
                // if trying to revert back to previous in non-valid case, will throw exception. exception should be displayed by GUI
                SystemControl.Instance.SpectrumAnalysisController.RevertBack(this.chanNum);
            }
            catch (System.Exception sEx)
            {
                // Write to event log.
                MtELWrapper.WriteErrorToEventLog("Exception caught in ConfigureDefineToValidSetup of SpectrumAnalysis.", sEx);
            }
        }
        #endregion
        #endregion        
        #endregion
        #region SA action handling
        internal void SetAppropriateActionWhenSwitching()
        {
            // Sets the full set of thirteen flags, the same set as SetChangingSweepModeAction:
            // rebuild and resend the frequency list, restart the sweep, resend the measurement, IF
            // gain, translation and generator settings, and reset the data buffer and averaging.
            this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.UpdateFreqList
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendFreqList
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStopSweep
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStartSweep
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendMeasConfig
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendFreqIndex
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ClearDataBuffer
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ReconfigureDataBuffer
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendIFGainRangingConfig
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ResetAvgCount
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.UpdateRcvrFreqList
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendMeasTranslationConfig
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendGenChannelConfig);
            // Called after the flags are set. ResetChannelInSyncWithDSP comes first and
            // SettingChanges last, the same order used by every action method in this class.
            this.ActionClass.ResetChannelInSyncWithDSP();
            this.ActionClass.SettingChanges();
        }

        internal void SetRestartSweepAction()
        {
            // A lighter set of four flags, used when only the point count changed: stop and start
            // the sweep, clear the data buffer and reset the averaging count.
            this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStopSweep
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStartSweep
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ClearDataBuffer
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ResetAvgCount);
            this.ActionClass.ResetChannelInSyncWithDSP();
            this.ActionClass.SettingChanges();
        }

        internal void SetChangingSweepModeAction()
        {
            this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.UpdateFreqList
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendFreqList
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStopSweep
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStartSweep
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendMeasConfig
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendFreqIndex
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ClearDataBuffer
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ReconfigureDataBuffer
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendIFGainRangingConfig
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ResetAvgCount
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.UpdateRcvrFreqList
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendMeasTranslationConfig
                                            | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendGenChannelConfig);
            this.ActionClass.ResetChannelInSyncWithDSP();
            this.ActionClass.SettingChanges();
        }
        #endregion
        #region C-Side settings

        internal void InformUIToUpdateChannelInfo()
        {
            // The UI is told to refresh only while spectrum analysis is the channel's active
            // application, as decided by IsOn.
            if (this.IsOn)
            {
                ((Channel)SystemControl.Instance.ChannelCollection[this.chanNum]).InformUIToUpdateChannelInfo();
            }
        }

        /// <summary>
        /// Call this after setting frequency
        /// </summary>
        internal void SetUpdateFreqListAction()
        {
            // Only the UNDEFINED working object in CLASSIC mode needs this, because only classical
            // mode keeps its own frequency list in classicalModeInfo.
            if (this.CreationType == MTEnum.CreationType.UNDEFINED &&
                this.sweepMode == MTEnum.SAMode.CLASSIC)
            {
                // Eight flags. Unlike the switching set, it leaves out the measurement, IF gain,
                // receiver list, translation and generator configuration flags.
                this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.UpdateFreqList
                                                | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendFreqList
                                                | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStopSweep
                                                | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStartSweep
                                                | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendFreqIndex
                                                | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ClearDataBuffer
                                                | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ReconfigureDataBuffer
                                                | AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ResetAvgCount);
                this.ActionClass.ResetChannelInSyncWithDSP();
                this.ActionClass.SettingChanges();
            }
        }
        /// <summary>
        /// Looked up again on every access, so it always reflects the collection's current entry
        /// for chanNum.
        /// </summary>
        protected AC_MiddleTierPublic.IChannel CChannel { get { return SystemControl.Instance.ChannelCollection[this.chanNum]; } }
        protected AC_MiddleTierPublic.IMultipleSourceControl MSControl { get { return this.CChannel.CurrentApplication.MultipleSource; } }
        /// <summary>
        /// The action object of the channel's currently active application, taken from the action
        /// collection for chanNum.
        /// </summary>
        protected ActionClass.IIActionClass ActionClass { get { return AC_MiddleTier.Impl.ActionClass.ActionsCollection.Instance[this.chanNum].ActiveAppActionObj; } }

        internal void ConfigureFrequencyControl()
        {
            try
            {
                // The point count is written before the start and stop range. Errors from either
                // step are already logged inside that step.
                this.ConfigureNumPoints();
                this.ConfigureFrequencyRange();
            }
            catch (Exception fcEx)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ConfigureFrequencyControl of SpectrumAnalysis.", fcEx);
            }
        }
        private void ConfigureFrequencyRange()
        {
            try
            {
                if (CChannel != null && CChannel.CurrentApplication.LinearFrequencySweep != null)
                {
                    // Stop is written before start. Zero span is mapped to the sweep's CW mode,
                    // and the zero-span frequency becomes the CW frequency.
                    CChannel.CurrentApplication.LinearFrequencySweep.Frequency.StopFreq = FrequencyControl.StopFrequency;
                    CChannel.CurrentApplication.LinearFrequencySweep.Frequency.StartFreq = FrequencyControl.StartFrequency;
                    CChannel.CurrentApplication.LinearFrequencySweep.CwMode.IsCwOn = FrequencyControl.IsZeroSpanOn;
                    CChannel.CurrentApplication.LinearFrequencySweep.CwMode.CwFrequency = FrequencyControl.ZeroSpanFreq;
                }
            }
            catch (Exception fcEx)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ConfigureFrequencyRange of SpectrumAnalysis.", fcEx);
            }
        }
        private void ConfigureNumPoints()
        {
            try
            {
                // NumberOfPoints is cast to int, so any fraction is dropped.
                int newNumPts = (int)FrequencyControl.NumberOfPoints;
                if (CChannel != null && CChannel.CurrentApplication.LinearFrequencySweep != null &&
                    CChannel.CurrentApplication.LinearFrequencySweep.Frequency.NumPoints != newNumPts)
                {
                    CChannel.CurrentApplication.LinearFrequencySweep.Frequency.NumPoints = newNumPts;
                    // The sweep is restarted only when the count really changed and spectrum
                    // analysis is the active application.
                    if (IsOn)
                    {
                        SetRestartSweepAction();
                    }
                }
            }
            catch (Exception fcEx)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ConfigureNumPoints of SpectrumAnalysis.", fcEx);
            }
        }
        internal void InformUserOfRBWChange()
        {
            try
            {
                // Only the UNDEFINED working object applies RBW, and never during
                // InSettingChannelSettings. Failures are logged at info level.
                if (CreationType == MTEnum.CreationType.UNDEFINED && !this.inSettingChannelSettings)
                {
                    this.ConfigureRBWSetup();
                }
            }
            catch (Exception rbwEx)
            {
                MtELWrapper.WriteInfoToEventLog("exception caught in InformUserOfRBWChange of SpectrumAnalysis. ", rbwEx);
            }
        }
        /// <summary>
        /// Sets the application IFBW straight from the RBW setup for the current span, which is
        /// cast to long, so fractional hertz are dropped.
        /// </summary>
        internal void ConfigureRBWSetup()
        {
            try
            {
                // Spectrum analysis frequency control start/stop also sets IFBW. need to do here because need to set directly by IFBW provided,
                // not by start/stop normalized algorithm
                CChannel.CurrentApplication.IFBWVal = ((SpectrumAnalysisRBWSetup)this.RBWSetup).GetActualIFBW((long)this.FrequencyControl.SpanFrequency);
            }
            catch (Exception rbwEx)
            {
                MtELWrapper.WriteInfoToEventLog("exception caught in ConfigureRBWSetup of SpectrumAnalysis. ", rbwEx);
            }
        }
        private void SetMSModularBB(AC_MiddleTierPublic.IMultipleSrcBand msBand)
        {
            try
            {
                #region Setup Define Band - always delete all bands and set the app bit in define band and the whole source band
                AC_MiddleTierPublic.IMultipleSourceControl defMS = CChannel.CurrentApplication.MultipleSource;
                
                ((AC_MiddleTierPublic.IModularExtModuleCtrl)defMS[0].ModularBBExtModuleCtrl).SourceLevelingType = this.ModBBSourceLevelingType;
                ((AC_MiddleTierPublic.IModularExtModuleCtrl)defMS[0].ModularBBExtModuleCtrl).ExtModularCtrlBitEn = this.IsModularBBOn;

                // When modular BB is off, the band covers the full source range from the
                // configuration, and the module control type is NONE.
                MTEnum.ExtModuleCtrlType extModType = MTEnum.ExtModuleCtrlType.NONE;
                double startFreq = SystemControl.Instance.Configuration.LowSrcFreq;
                double stopFreq = SystemControl.Instance.Configuration.HighSrcFreq;
                if (IsModularBBOn)
                {
                    extModType = HelperFunctions.GetAppropriateExtModuleCntrlType(this.ModularBandType);
                    stopFreq = SystemControl.Instance.Configuration.CondorHighFreq;
                    startFreq = SystemControl.Instance.Configuration.CondorLowFreq;
                    // When modular BB is on, the range starts as the Condor low and high limits,
                    // and the helper may narrow them for the chosen band. Note that its arguments
                    // are passed as stop first, then start.
                    HelperFunctions.GetModularBandHighLowFreq(this.ModularBandType, ref stopFreq, ref startFreq);
                }

                #region Setup Blank/Multiple Source Equations band
                    // Setup the multiple source equations band
                    msBand.ExtModuleCtrlBitEn = this.IsModularBBOn;
                    ((AC_MiddleTierPublic.IModularExtModuleCtrl)msBand.ModularBBExtModuleCtrl).ExtModularCtrlBitEn = this.IsModularBBOn;
                    // The blank band receives the final range. Its equations must already hold the
                    // CW offsets written by SetMSCWMode, because SetEntireBand below copies them
                    // into the define band.
                    msBand.StartFreq = startFreq;
                    msBand.StopFreq = stopFreq;                    
                #endregion

                #region Setup Define Ms equations
                // setup the define band
                defMS.DefineBands.ExtModuleCtrlType = extModType;
                // The module control type is set on both the define bands and the multiple-source
                // object. Then band 0 gets its start and stop and the whole band definition built
                // from the blank band.
                defMS.ExtModuleCtrlType = extModType;
                defMS[0].SetStartStop(startFreq, stopFreq);
                defMS[0].SetEntireBand(msBand.StartFreq, msBand.StopFreq, msBand.MSEquations, extModType,
                                                                            defMS[0].ModularBBExtModuleCtrl, 
                                                                            defMS[0].ModularMMExtModuleCtrl);
                #endregion

                #endregion
            }
            catch (Exception msEx)
            {
                MtELWrapper.WriteInfoToEventLog("exception caught in SetMSModularBB of SpectrumAnalysis. ", msEx);
            }
        }
        private void SetMSCWMode(AC_MiddleTierPublic.MTEnum.SrcEnum srcNum, AC_MiddleTierPublic.MTEnum.IntSrcEnum intSrcNum, AC_MiddleTierPublic.IMultipleSrcBand msBand)
        {
            try
            {
                // A source with CW mode off gets a cleared CW flag and a 0 offset. This overwrites
                // any value already in that equation slot.
                bool set = false;
                double offset = 0.0;
                if (this.InternalSrcSettings[intSrcNum].IsCWModeOn)
                {
                    set = true;
                    offset = this.InternalSrcSettings[intSrcNum].CWFrequency;
                }
                // Only the OFFSET equation row for the given source is changed.
                msBand.MSEquations[MTEnum.MSEqnSrc.OFFSET][srcNum].CwFlag = set;
                msBand.MSEquations[MTEnum.MSEqnSrc.OFFSET][srcNum].Offset = offset;
            }
            catch (System.Exception)
            {
                MtELWrapper.WriteInfoToEventLog("exception caught in SetMSCWMode for srcNum :" + srcNum.ToString());
            }
        }
        internal void ConfigureInternalSourceAndModularBBSetup()
        {
            try
            {                
                ((MultipleSourceControl)CChannel.CurrentApplication.MultipleSource).SetEditMode(true);
                // The blank band collects the CW offsets of each source and the modular BB range.
                // It is applied only at the end, in SetMSModularBB.
                AC_MiddleTierPublic.IMultipleSrcBand msBand = CChannel.CurrentApplication.MultipleSource.GetBlankBand();

                // Internal Source 1
                CChannel.InternalSrcControl[AC_MiddleTierPublic.MTEnum.IntSrcEnum.SOURCE1].IntSrcState = this.InternalSrcSettings[AC_MiddleTierPublic.MTEnum.IntSrcEnum.SOURCE1].IntSrcState;
                // Source 1 is always configured. Its state is copied to the channel before its CW
                // offset is recorded in the blank band.
                SetMSCWMode(AC_MiddleTierPublic.MTEnum.SrcEnum.SOURCE1, AC_MiddleTierPublic.MTEnum.IntSrcEnum.SOURCE1, msBand);
                // The second-source settings are applied only when the SecondSource_031 option is
                // present. Without it, the common offset, phase sync, spur check, phase offset and
                // dual driving ports are left as they are.
                if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031 == true)
                {                       
                    #region Setup Internal source 2
                    // Internal Source 2
                    CChannel.InternalSrcControl[AC_MiddleTierPublic.MTEnum.IntSrcEnum.SOURCE2].IntSrcState = this.InternalSrcSettings[AC_MiddleTierPublic.MTEnum.IntSrcEnum.SOURCE2].IntSrcState;

                    CChannel.InternalSrcControl.CommonOffsetEnabled = this.InternalSrcSettings.IsCommonOffsetOn;
                    CChannel.InternalSrcControl.PhaseSyncEnabled = this.InternalSrcSettings.IsPhaseSynchronizationOn;
                    // The channel's spur check follows this object's spur reduction setting.
                    CChannel.InternalSrcControl.SpurCheckEnabled = this.IsSpurReductionOn;
                    CChannel.CurrentApplication.PhaseOffset = this.InternalSrcSettings.PhaseOffsetValue;

                    // Dual driving ports are copied only when the external ports test set is on.
                    if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                    {
                        CChannel.DualDrivingPorts = this.InternalSrcSettings.DualDrivingPortIgnoringActiveSrc;
                    }
                    SetMSCWMode(AC_MiddleTierPublic.MTEnum.SrcEnum.SOURCE2, AC_MiddleTierPublic.MTEnum.IntSrcEnum.SOURCE2, msBand);
                    #endregion
                }

                // Must run after every SetMSCWMode call so that the blank band holds all the
                // offsets before it is copied.
                SetMSModularBB(msBand);

                // Ends the edit session opened by SetEditMode(true) at the start of this method.
                CChannel.CurrentApplication.MultipleSource.DoneEditing();
            }
            catch (System.Exception isEx)
            {
                MtELWrapper.WriteInfoToEventLog("exception caught in ConfigureInternalSourceAndModularBBSetup of SpectrumAnalysis", isEx);
            }
        }
        /// <summary>
        /// Currently copies only the automatic IF gain flag into the application's automatic gain
        /// ranging.
        /// </summary>
        internal void ConfigureAdvancedAndOtherSetup()
        {
            try
            {
                // Auto ranging setting
                CChannel.CurrentApplication.GainRanging.AutoGainRangingEnabled = IsAutomaticIFGainOn;

            }
            catch (System.Exception aEx)
            {
                MtELWrapper.WriteInfoToEventLog("exception caught in ConfigureAdvancedAndOtherSetup of SpectrumAnalysis", aEx);
            }
        }

        /// <summary>
        /// A public entry point for span changes. It is subject to the same UNDEFINED and
        /// InSettingChannelSettings checks as InformUserOfRBWChange.
        /// </summary>
        public void UpdateRBWDueToSpanChange()
        {
            InformUserOfRBWChange();
        }
        /// <summary>
        /// Appends values to dataList. When totalPoints is more than numPoints, the points are
        /// spread in equal blocks that repeat one value, which advances by stepSize after each
        /// block. The index used in the last step assumes dataList starts empty. numPoints is
        /// expected to be positive.
        /// </summary>
        public static void CalculatePositionalList(int numPoints, int totalPoints, double strtRange, double stpRange, double stepSize, List<double> dataList)
        {
            double currDrawData = strtRange;
            // Example: numPoints 4 and totalPoints 10 give perPoint 2.5, so steps is 3 points for
            // each value.
            double perPoint = (double)totalPoints / (double)numPoints;
            int steps = (int)Math.Ceiling(perPoint);
            // totalPoints is not more than numPoints: one value per entry, numPoints entries in
            // all. Example: start 0, stop 1, step 0.25, numPoints 5 gives 0, 0.25, 0.5, 0.75, 1.
            if (steps <= 1)
            {
                for (int i = 0; i < numPoints; i++)
                {
                    dataList.Add(currDrawData);
                    currDrawData += stepSize;
                    // A value is clamped to the stop only when it passes stop plus 0.1. A value
                    // overshooting by 0.1 or less is kept as computed.
                    if (currDrawData > stpRange + 0.1)
                        currDrawData = stpRange;
                }
            }
            else
            {
                // Example continued: ceil(10 / 3) is 4 blocks, covering points 0–3, 3–6, 6–9 and
                // 9–10.
                int totalBlock = (int)Math.Ceiling((double)totalPoints / ((double)steps));
                int dataToInsert = 0;
                for (int i = 0; i < totalBlock; i++)
                {
                    if (dataToInsert > totalPoints)
                        break;
                    int startPt = i * steps;
                    int stopPt = (i + 1) * steps;
                    // The last block is cut off at totalPoints. In the example, the fourth block
                    // adds one point, and the list becomes 0,0,0,1,1,1,2,2,2,3 for start 0, stop
                    // 3, step 1.
                    if (stopPt > totalPoints)
                        stopPt = totalPoints;
                    for (int j = startPt; j < stopPt; j++)
                    {
                        dataList.Add(currDrawData);
                        dataToInsert++;
                    }
                    currDrawData += stepSize;
                    if (currDrawData > stpRange + 0.1)
                        currDrawData = stpRange;
                }
            }
            // The entry at index totalPoints − 1 is set exactly to the stop, so any drift from
            // adding stepSize many times does not change the last point. With one or zero points,
            // nothing is replaced.
            if (totalPoints > 1)
            {
                // replace the last point with the stop value
                dataList.RemoveAt(totalPoints - 1);
                dataList.Insert(totalPoints - 1, stpRange);
            }
        }

        /// <summary>
        /// Same algorithm as the double overload, for integer values such as frequencies in hertz.
        /// </summary>
        public static void CalculatePositionalList(int numPoints, int totalPoints, long strtRange, long stpRange, long stepSize, List<long> dataList)
        {
            long currDrawData = strtRange;
            double perPoint = (double)totalPoints / (double)numPoints;
            int steps = (int)Math.Ceiling(perPoint);
            if (steps <= 1)
            {
                for (int i = 0; i < numPoints; i++)
                {
                    dataList.Add(currDrawData);
                    currDrawData += stepSize;
                    // stpRange + 0.1 makes this a double comparison. For whole numbers it works
                    // out the same as currDrawData > stpRange, so any overshoot is clamped.
                    if (currDrawData > stpRange + 0.1)
                        currDrawData = stpRange;
                }
            }
            else
            {
                int totalBlock = (int)Math.Ceiling((double)totalPoints / ((double)steps));
                int dataToInsert = 0;
                for (int i = 0; i < totalBlock; i++)
                {
                    if (dataToInsert > totalPoints)
                        break;
                    int startPt = i * steps;
                    int stopPt = (i + 1) * steps;
                    if (stopPt > totalPoints)
                        stopPt = totalPoints;
                    for (int j = startPt; j < stopPt; j++)
                    {
                        dataList.Add(currDrawData);
                        dataToInsert++;
                    }
                    currDrawData += stepSize;
                    if (currDrawData > stpRange + 0.1)
                        currDrawData = stpRange;
                }
            }
            if (totalPoints > 1)
            {
                // replace the last point with the stop value
                dataList.RemoveAt(totalPoints - 1);
                dataList.Insert(totalPoints - 1, stpRange);
            }
        }
        #endregion
        /// <summary>
        /// Uses ChannelNum, which comes from the parent channel, while CChannel uses the stored
        /// chanNum.
        /// </summary>
        protected AC_MiddleTierPublic.IChannel WorkingChan { get { return SystemControl.Instance.ChannelCollection[ChannelNum]; } }
        /// <summary>
        /// The base version does nothing and leaves dataFreq unchanged. An override must supply the
        /// frequency list.
        /// </summary>
        public virtual void GenerateFreqList(List<double> dataFreq, double stepSize) {}
    }
}
