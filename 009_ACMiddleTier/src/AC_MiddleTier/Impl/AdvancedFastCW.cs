/*
 * Holds the settings of a digitizer setup that runs in one of two modes: non-interpolated profile
 * or non-interpolated C-sweep. It keeps a synch interval and a synch frequency as reciprocals, a
 * desired capture duration, an external marking type and per-receiver measurement windows, and it
 * clamps each of these against the others. When CreationType is Define, most setters copy the
 * change onto the controller's per-channel define setup, check that setup, and then call
 * PerformDoneEditing so the controller can take the edit. Setters raise events in finally blocks
 * so the UI is refreshed even when validation fails. State is saved through GetObjectData and read
 * back by the protected constructor, matched by string key names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using System.Xml.Serialization;
using AC_MiddleTier.Impl.Validation;
using System.Windows.Forms;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The class is both [Serializable] and ISerializable, so its state goes only through
    /// GetObjectData and the protected constructor. A key name used in one must be matched exactly
    /// in the other.
    /// </summary>
    [Serializable]
    class AdvancedFastCW :
        AbstractIFDigitizerSetup,
        IAdvancedFastCWSetup,
        ISerializable
    {
        #region Data Member
        /// <summary>
        /// Picks the processing branch used everywhere below. GetProcessingMode maps
        /// NonInterpolatedProfile to Profile and every other value to CSweep.
        /// </summary>
        MTEnum.AdvancedFastCWMode advancedFastCWMode;
        /// <summary>
        /// Assigned only in SetExternalMarkingDependencies in the shown code, which keeps syncType
        /// and isExternalTriggerMarkingOn consistent with it.
        /// </summary>
        MTEnum.AdvancedFastCWExternalMarkingType externalSynchMarkingType;
        /// <summary>
        /// Synch interval in seconds. The two private SetSynch*WithoutValidation helpers keep it
        /// the reciprocal of synchFrequency: 0.001 s pairs with 1000 Hz.
        /// </summary>
        private double synchInterval = 0.001;
        private double synchFrequency = 1000d;
        /// <summary>
        /// Capture duration chosen by the user, in seconds. GetCaptureDuration returns it, and
        /// CalculateCaptureDuration(ifbw, avg) copies it into captureDuration.
        /// </summary>
        private double desiredCaptureDuration = 0.01;
        #endregion

        #region Event
        /// <summary>
        /// Raised from the Mode setter's finally block with the stored mode, so listeners are told
        /// even when validation threw.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<MTEnum.AdvancedFastCWMode>> AdvancedFastCWModeChangeEvent;
        /// <summary>
        /// Raised with null args after the SynchInterval and SynchFrequency setters. The ADCFreq
        /// setter also raises it when a clock change forces the synch interval to be re-copied.
        /// </summary>
        public event EventHandler SynchIntervalOrFrequencyChangeEvent;
        #endregion

        /// <summary>
        /// Does nothing, so no pulse generators are added by this setup when this is called.
        /// </summary>
        public override void AllocatePulseGenerators()
        {
        }

        #region Constructor
        /// <summary>
        /// All construction work is done by the base constructor; the fields here keep their
        /// initializer defaults (1 ms, 1 kHz, 10 ms).
        /// </summary>
        public AdvancedFastCW(MTEnum.CreationType type, MTEnum.ChannelEnum chanNum, bool is4Port)
            : base(type, chanNum, is4Port)
        {
          
        }

        /// <summary>
        /// Runs after the base class has restored its own part. Entries are matched by name and
        /// unknown names are ignored. Any bad cast jumps out of the whole loop to the outer catch,
        /// so entries after it stay at their defaults.
        /// </summary>
        protected AdvancedFastCW(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                // Walking every entry, instead of asking for keys by name, means an absent key
                // leaves the field untouched instead of throwing.
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {     
                        case "AdvancedFastCWMode":
                            this.advancedFastCWMode = (MTEnum.AdvancedFastCWMode)entry.Value;
                            break;

                        case "SynchInterval":
                            this.synchInterval = (double)entry.Value;
                            break;

                        case "SynchFrequency":
                            this.synchFrequency = (double)entry.Value;
                                break;

                        // The key is spelled "DesireCaptureDuration", the same as in
                        // GetObjectData. Both must change together or saved values stop loading.
                        case "DesireCaptureDuration":
                            this.desiredCaptureDuration = (double)entry.Value;
                            break;

                        case "ADCFreq":
                            this.adcClock = (UInt64)entry.Value;
                            break;

                        case "CoupleRcvrInfo":
                            this.coupleRcvrInfo = (bool)entry.Value;
                            break;

                        case "ActiveRcvrSel":
                            this.activeRcvrSel = (MTEnum.PulseReceiverType)entry.Value;
                            break;

                        case "PulseGenerators":
                            this.pulseGeneratorsList = (IDictionary<MTEnum.PulseGeneratorName, IPulseGenerator>)entry.Value;
                            break;

                        case "PulseMeasurements":
                            this.pulseMeasurementsList = (IDictionary<MTEnum.PulseReceiverType, IPulseMeasurementParameters>)entry.Value;
                            break;

                        case "CwFreq":
                            this.cwFreq = (double)entry.Value;
                            break;

                        case "PulseAxis":
                            this.axisInfo = (IPulseAxis)entry.Value;
                            break;

                        case "PGOnOnlyDuringMeasurementProfile":
                            this.pGOnOnlyDuringMeasurementForProfile = (bool)entry.Value;
                            break;

                        // Both spellings are accepted on load. GetObjectData writes only
                        // "ContinuousAcquisitionForPIP", so data saved with either name still
                        // restores this flag.
                        case "ContinousAcquisitionForPIP":
                        case "ContinuousAcquisitionForPIP":
                            this.continuousAcquistionForPIP = (bool)entry.Value;
                            break;

                        case "ContinuousAcquistionControlType":
                            this.continuousAcquisitionControlType = (MTEnum.ContinuousAcquisitionControlType)entry.Value;
                            break;

                        case "CProfilingNumPoints":
                            this.cProfilingNumPoints = (UInt32)entry.Value;
                            break;

                        case "ExternalSynchMarkingType":
                            // Has its own try so a bad marking value is skipped without stopping
                            // the loop. It goes through SetExternalMarkingDependencies so that
                            // syncType and the trigger flag follow the loaded value.
                            try
                            {
                                MTEnum.AdvancedFastCWExternalMarkingType type = (MTEnum.AdvancedFastCWExternalMarkingType)entry.Value;
                                this.SetExternalMarkingDependencies(type);
                            }
                            catch (Exception)
                            {
                            }
                            break;

                        case "RawDataExportType":
                            this.rawDataSavingType = (MTEnum.IFDigitizerDataExportType)entry.Value;
                            break;

                        case "BinaryFilePath":
                            this.binaryFilePath = (string)entry.Value;
                            break;
                        case "MatLabFileName":
                            this.matLabFileName = (string)entry.Value;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged and swallowed, so the caller gets an object that may be only
                // partly restored.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of Advanced FastCW", e);
            }
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Writes the base state first, then the keys read back by the protected constructor. Any
        /// exception is swallowed, which can leave info holding only part of the keys.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("AdvancedFastCWMode", this.advancedFastCWMode);
                info.AddValue("SynchInterval", this.synchInterval);
                info.AddValue("SynchFrequency", this.synchFrequency);
                info.AddValue("DesireCaptureDuration", this.desiredCaptureDuration);
                info.AddValue("ADCFreq", this.adcClock);
                info.AddValue("CoupleRcvrInfo", this.coupleRcvrInfo);
                info.AddValue("ActiveRcvrSel", this.activeRcvrSel);
                info.AddValue("PulseGenerators", this.pulseGeneratorsList);
                info.AddValue("PulseMeasurements", this.pulseMeasurementsList);
                info.AddValue("CwFreq", this.cwFreq);
                info.AddValue("PulseAxis", this.axisInfo);
                info.AddValue("PGOnOnlyDuringMeasurementProfile", this.pGOnOnlyDuringMeasurementForProfile);
                info.AddValue("ContinuousAcquisitionForPIP", this.continuousAcquistionForPIP);
                info.AddValue("ContinuousAcquistionControlType", this.continuousAcquisitionControlType);
                info.AddValue("CProfilingNumPoints", this.cProfilingNumPoints);
                info.AddValue("ExternalSynchMarkingType", this.externalSynchMarkingType);
                info.AddValue("RawDataExportType", this.rawDataSavingType);
                info.AddValue("BinaryFilePath", this.binaryFilePath);
                info.AddValue("MatLabFileName", this.matLabFileName);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Private Support
        /// <summary>
        /// Walks every trace on the channel. It switches time domain off and turns GroupDelay and
        /// AMptPM graphs into LogMagnitude, then sends one info message if anything changed.
        /// </summary>
        private void TurnOffGroupDelayAndTDIfNeedTo(MTEnum.AdvancedFastCWMode pMode)
        {
            bool disableTD = false;
            bool disableGD = false;
            bool disableAMPM = false;

            foreach (ITrace t in ChannelAccess.TraceCollection)
            {
                if (t.TimeDomainIsApply)
                {
                    disableTD = true;
                    t.TimeDomain.DomainType = MTEnum.TDModeEnum.Off;
                }

                if (t.GraphType == MTEnum.GraphTypeEnum.GroupDelay)
                {
                    disableGD = true;
                    t.GraphType = MTEnum.GraphTypeEnum.LogMagnitude;
                }

                if (t.GraphType == MTEnum.GraphTypeEnum.AMptPM)
                {
                    disableAMPM = true;
                    t.GraphType = MTEnum.GraphTypeEnum.LogMagnitude;
                }
            }

            // Only one message is chosen, by priority: time domain with group delay, then time
            // domain, then group delay, then AM-PM. So when several kinds change, the text names
            // only the first match.
            string msg = ""; 
            if (disableTD && disableGD)
                msg = "Time domain and group delay traces are turned off when in advanced fastcw.";            
            else if(disableTD)
                msg = "Time domain traces are turned off when in advanced fastcw..";                
            else if (disableGD)
                msg = "Group Delay traces are turned off when in advanced fastcw..";
            else if (disableAMPM)
                msg = "Differential AM-PM traces are turned off when in advanced fastcw.";

            if (disableGD || disableTD || disableAMPM)
                SystemControl.Instance.InformClientOfDisplayMessage(msg, MTEnum.DisplayInfoType.Info);
        }
        #endregion

        #region Internal Interface
        /// <summary>
        /// When this setup is on, it clears the blocked trace types, forces a discrete sweep with
        /// CW on, and takes the channel's CW frequency into this setup. The action flags are set
        /// whether it is on or not. Exceptions are logged, not thrown.
        /// </summary>
        internal void SetModeChangeSetCWAppropriately()
        {
            try
            {
                if (IsOn)
                {
                    TurnOffGroupDelayAndTDIfNeedTo(advancedFastCWMode);

                    // Make sure we are in DISCRETE sweep mode
                    if (CChannel.CurrentApplication.SweepType != MTEnum.SweepTypeEnum.Discrete)
                        CChannel.CurrentApplication.SweepType = MTEnum.SweepTypeEnum.Discrete;

                    // Make sure we ar ein cw frequency mode
                    if (!CChannel.CurrentApplication.LinearFrequencySweep.CwMode.IsCwOn)
                        CChannel.CurrentApplication.LinearFrequencySweep.CwMode.IsCwOn = true;

                    // sync up cw 
                    this.CwFreq = CChannel.CurrentApplication.LinearFrequencySweep.CwMode.CwFrequency;
                }

                // Set even when IsOn is false, so the pulse configuration is resent on the next
                // action pass in either case.
                ActionClass.PulseActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.PulseActionBitField.Flag.SendPulseConfig);

                // The combined flags ask for a frequency list rebuild and resend, a sweep stop and
                // restart, measurement and generator config resends, a cleared and reconfigured
                // data buffer, and an averaging reset.
                ActionClass.ActionFlag.SetOn(
                       AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.UpdateFreqList |
                       AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendFreqList |
                       AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStopSweep |
                       AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStartSweep |
                       AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendMeasConfig |
                       AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendFreqIndex |
                       AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ClearDataBuffer |
                       AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ReconfigureDataBuffer |
                       AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ResetAvgCount |
                       AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.UpdateRcvrFreqList |
                       AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendGenChannelConfig |
                       AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendPulseConfig);

                // Channel and DSP sync is reset before SettingChanges runs, so the flags raised
                // above are handled against a fresh sync state.
                ActionClass.ResetChannelInSyncWithDSP();
                ActionClass.SettingChanges();
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetPulseModeChangeSetCWAppropriately.", e);
            }
        }

        /// <summary>
        /// Copies settings from another IAdvancedFastCWSetup; a null clone resets to defaults
        /// instead. Errors are swallowed, so a failure part way leaves only the fields before it
        /// copied.
        /// </summary>
        internal void InitializeFromClone(IAdvancedFastCWSetup clone)
        {
            try
            {
                if (clone != null)
                {
                    isInDefineMode = false;
                    this.synchFrequency = clone.SynchFrequency;
                    this.synchInterval = clone.SynchInterval;
                    this.adcClock = clone.ADCFreq;
                    this.activeRcvrSel = clone.ActiveRcvrSelection;
                    this.coupleRcvrInfo = clone.CoupleRcvrInfo;
                    // Assigned to the field directly, so the Mode setter's define-setup copy,
                    // validation and change event do not run here.
                    this.advancedFastCWMode = clone.Mode;

                    // Indexed by the clone's receiver keys. A key this setup lacks throws, and the
                    // silent catch then stops every copy that follows.
                    foreach (KeyValuePair<MTEnum.PulseReceiverType, IPulseMeasurementParameters> kvp in clone.Measurements)
                        ((PulseMeasurements)this.pulseMeasurementsList[kvp.Key]).InitializeFromClone(kvp.Value);

                    this.cwFreq = clone.CwFreq;
                    CalculateCaptureDuration();
                    // When this setup is on, this call replaces the clone's CwFreq, copied just
                    // above, with the channel's CW frequency.
                    SetModeChangeSetCWAppropriately();
                    ((PulseAxis)axisInfo).InitializeFromClone(clone.PulseAxis);
                    // Copied after SetModeChangeSetCWAppropriately, so the clone's value is what
                    // stays in desiredCaptureDuration.
                    this.desiredCaptureDuration = clone.DesireCaptureDuration;
                    SetExternalMarkingDependencies(clone.ExternalMarkingType);
                    this.binaryFilePath = clone.BinaryDataPath;
                    this.rawDataSavingType = clone.RawDataSavingType;
                    // Passed by ref, so GetAppropriateDataExportType can replace the copied export
                    // type in place.
                    GetAppropriateDataExportType(ref rawDataSavingType);
                }
                else
                    this.SetToDefault();
            }
            catch (Exception) 
            {
            }
            finally
            {
                // Runs even after a failed copy. UI markers and limits are refreshed only when on,
                // and any error from that refresh is dropped.
                try
                {
                    if (IsOn)
                        InformUIMarkersAndLimits();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Copies calibration settings into this setup and into the define setup together, using
        /// chained assignments. When this is not a Define setup, cSetup is this same object.
        /// </summary>
        internal void InitializeFromCloneForCal(IDigitizerAppCalSetup clone)
        {
            try
            {
                if (clone != null)
                {
                    AdvancedFastCW cSetup = GetDefineAdvancedFastCWSetup();
                    // Goes through the validated SynchInterval setter, so an out-of-range interval
                    // throws, and the silent catch then skips the rest of the copy.
                    this.SetRepetitionInterval(clone.RepetitionInterval);
                    cSetup.adcClock = this.adcClock = clone.ADCFreq;
                    cSetup.coupleRcvrInfo = this.coupleRcvrInfo = clone.CoupleRcvrInfo;

                    // Set through the Mode property, so the mode's validation, define copy and
                    // change event all run. Only a Profile processing mode gives
                    // NonInterpolatedProfile.
                    if (clone.ProcessingMode == MTEnum.DigitizerProcessingMode.Profile)
                        this.Mode = MTEnum.AdvancedFastCWMode.NonInterpolatedProfile;
                    else
                        this.Mode = MTEnum.AdvancedFastCWMode.NonInterpolatedCSweep;

                    cSetup.syncType = this.syncType = clone.SyncType;
                    // Walks this setup's receivers and indexes the clone by each key, the reverse
                    // of InitializeFromClone.
                    foreach (KeyValuePair<MTEnum.PulseReceiverType, IPulseMeasurementParameters> kvp in this.pulseMeasurementsList)
                        ((PulseMeasurements)kvp.Value).InitializeFromClone(clone.Measurements[kvp.Key]);

                    this.cwFreq = cSetup.cwFreq = clone.CwFreq;
                    this.captureDuration = cSetup.captureDuration = clone.CaptureDuration;
                    this.cProfilingNumPoints = cSetup.cProfilingNumPoints = clone.NumPoints;
                }
            }
            catch (Exception) 
            {
            }
        }
       
        /// <summary>
        /// Resets every setting. The point count is set before Mode, because the Mode setter copies
        /// NumberOfPointsOrPulsesInNonPIP into cProfilingNumPoints on Define setups.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                isInDefineMode = false;
                this.synchInterval = 0.001;
                this.synchFrequency = 1000d;
                this.adcClock = 396000000;
                this.activeRcvrSel = MTEnum.PulseReceiverType.ReflectionA;
                this.coupleRcvrInfo = true;
                // 51 points, matching the cProfilingNumPoints default set further down.
                this.NumberOfPointsOrPulsesInNonPIP = 51;
                this.Mode = MTEnum.AdvancedFastCWMode.NonInterpolatedProfile;

                foreach (KeyValuePair<MTEnum.PulseReceiverType, IPulseMeasurementParameters> kvp in this.pulseMeasurementsList)
                    ((PulseMeasurements)kvp.Value).SetToDefault();

                // gets a hold of validator which limits are based on sys conf.
                this.SetCwFreqValidator(((SystemConfiguration)SystemControl.Instance.Configuration).GetLowSrcFreq(),
                  ((SystemConfiguration)SystemControl.Instance.Configuration).GetHighSrcFreq());

                // then:
                this.cwFreq = 70000d;
                // When on, this replaces the 70000 just assigned with the channel's CW frequency.
                SetModeChangeSetCWAppropriately();
                ((PulseAxis)axisInfo).SetToDefault();
                this.pGOnOnlyDuringMeasurementForProfile = false;
                this.continuousAcquistionForPIP = false;

                this.cProfilingNumPoints = 51;
                // A 10 ms capture with a 1 ms synch interval gives room for about 9 profile points
                // according to GetMaxPointsAllowed.
                this.desiredCaptureDuration = 0.01;
                this.SetExternalMarkingDependencies(MTEnum.AdvancedFastCWExternalMarkingType.None);
                this.rawDataSavingType = MTEnum.IFDigitizerDataExportType.MatLabBinary;
                this.binaryFilePath = IntMTConstants.DJDataFilePath;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region IDigitizer
        /// <summary>
        /// Getter returns adcClock. The setter checks the clock against its limits and, on Define
        /// setups, tries the change on the define setup. If that setup is still invalid after
        /// adjusting, it reverts and throws. The finally block always stores the resulting value
        /// here and fires the change event.
        /// </summary>
        public override ulong ADCFreq
        {
            get
            {
                return this.adcClock;
            }
            set
            {
                ulong val = ValidateMinMaxADCFreq(value);
                ulong original = this.ADCFreq;
                Exception ex = null;
                try
                {
                    if ((val != original) && (this.CreationType == MTEnum.CreationType.Define))
                    {
                        AdvancedFastCW defSetup = this.GetDefineAdvancedFastCWSetup();

                        ulong origDefVal = defSetup.ADCFreq;
                        defSetup.SetADCFreqWithoutValidation(val);
                        // False means the current synch interval breaks the PRI limits for the new
                        // clock. The interval is then re-copied to the define setup and the UI is
                        // told.
                        if(!ValidateMinMaxPRI(val))
                        {
                            // The synch interval is copied to the define setup, which also
                            // derives its frequency from it.
                            defSetup.SetSynchIntervalWithoutValidation(synchInterval);
                            SystemControl.Instance.InformClientOfDisplayMessage("Synch Interval adjusted due to resolution change.",
                            MTEnum.DisplayInfoType.Info);

                            // fire the event for UI
                            if (this.SynchIntervalOrFrequencyChangeEvent != null)
                                this.SynchIntervalOrFrequencyChangeEvent(this, null);
                        }

                        // test out an intial val:
                        IPulseStatus stat = ValidateSetup(defSetup);
                        // First check of the define setup at the new clock, before anything is
                        // adjusted.
                        if (stat.OveralStat != MTEnum.PulseValidStatus.Valid)
                        {
                            // attempt to fix other invalids:
                            this.ValidateAndAdjustSetup();

                            // revalidate...if valid, then allow this for setting
                            // otherwise throw filtering exception
                            stat = ValidateSetup(defSetup);
                        }

                        if (stat.OveralStat == MTEnum.PulseValidStatus.Valid)
                        {
                            this.PerformDoneEditing();
                        }
                        else
                        {
                            // reset my value
                            val = original;

                            // and back out changes also from define
                            defSetup.SetADCFreqWithoutValidation(origDefVal);

                            ex = new VNAArgumentException(ExceptionEnum.InvalidFilteringL4,
                                                          "PRI changes causes some invalid parameters.",
                                                          "Invalid Setup.");
                        }
                    }
                    // Thrown after the try body so the finally block still runs: it stores val and
                    // fires the event before the exception reaches the caller.
                    if (ex != null)
                        throw ex;
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    // Runs on success and failure. After a rejected change val equals the original
                    // clock.
                    SetADCFreqWithoutValidation(val);

                    // fire the event for UI
                    this.FireADCFreqChangeEvent();
                }
            }
        }
        #endregion

        #region IPulseDigitizer
        #region public properties
        /// <summary>
        /// True only when a channel is attached and its application measurement type is
        /// AdvancedFAsTCW. Many setters check this before touching the channel.
        /// </summary>
        public override bool IsOn
        {
            get
            {
                bool isOn = false;

                if ((this.CChannel != null) &&
                    (this.CChannel.ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.AdvancedFAsTCW))
                    isOn = true;

                return isOn;
            }
        }

        /// <summary>
        /// Turns the calibration off, with a message, when an active calibration taken in this
        /// application used a processing mode that maps to a different mode than cMode. Autosense
        /// is switched off whenever a calibrator exists.
        /// </summary>
        private void CheckIfNeedToTurnOffRFCal(MTEnum.AdvancedFastCWMode cMode)
        {
            if ((ChannelAccess.TrCalibrator.CalStatus) &&
                (ChannelAccess.TrCalibrator.ExistingCal.AppMeasurementType == MTEnum.ApplicationMeasurementEnum.AdvancedFAsTCW))
            {
                if (HelperFunctions.GetAppropriateAdvancedFastCWModeGivenDigitizerProcessMode(
                    ChannelAccess.TrCalibrator.ExistingCal.AdvancedFastCWCalSetup.ProcessingMode) != cMode)
                {
                    SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress("Calibration will also be turned off.",
                        MTEnum.DisplayInfoType.Info);
                    ChannelAccess.TrCalibrator.CalStatus = false;
                }
            }

            // disable autosense as well
            if ((ChannelAccess.TrCalibrator != null) &&
                (ChannelAccess.TrCalibrator.ACParams.useAutoSense))
                ChannelAccess.TrCalibrator.ACParams.useAutoSense = false;
        }

        /// <summary>
        /// Returns the desired, user-set duration, not the captureDuration field.
        /// </summary>
        public override double GetCaptureDuration()
        {
            return this.desiredCaptureDuration;
        }

        /// <summary>
        /// Builds a fresh status each time. Coupled receivers check only ReflectionA and report
        /// under AllReceivers. Otherwise each receiver is checked, and a NegativeStartDelay warning
        /// is added whenever ValidateStartDelay returns true. A LargePRI warning is added when the
        /// PRI fails its limits at the current clock.
        /// </summary>
        protected override void ValidateSetup(bool configure, ref IPulseStatus lastValidateStatus)
        {
            try
            {
                lastValidateStatus = new PulseStatus();

                // Check if any measurement is in invalid state
                if (this.CoupleRcvrInfo)
                {
                    if (!this.PulseMeasurements[MTEnum.PulseReceiverType.ReflectionA].IsValid)
                        lastValidateStatus.MeasurementStat.Add(MTEnum.PulseReceiverType.AllReceivers,
                            MTEnum.PulseValidStatus.InvalidMeasParams);
                }

                else
                {
                    foreach (KeyValuePair<MTEnum.PulseReceiverType, IPulseMeasurementParameters> kvp in this.PulseMeasurements)
                    {
                        if (this.PulseMeasurements[kvp.Key].ValidateStartDelay(this.ProcessingMode))
                            lastValidateStatus.Warnings.Add(MTEnum.PulseWarningStatus.NegativeStartDelay);

                        if (!this.PulseMeasurements[kvp.Key].IsValid)
                            lastValidateStatus.MeasurementStat.Add(kvp.Key, MTEnum.PulseValidStatus.InvalidMeasParams);
                    }
                }

                if (!this.ValidateMinMaxPRI(adcClock))
                    lastValidateStatus.Warnings.Add(MTEnum.PulseWarningStatus.LargePRI);
            }
            catch (Exception)
            {
                // throw to outer layer
                throw;
            }
        }

        /// <summary>
        /// Profile mode lowers the point count when the points do not fit in the maximum capture
        /// duration. C-sweep mode raises the capture duration to the widest stop delay plus width.
        /// Both modes then fix each receiver's window.
        /// </summary>
        private void ValidateAndAdjustMeasurement()
        {
            // get the max pri as well as capture duration to validate widths
            double maxPRI = GetMaxPRI();
            double maxCaptDuration = this.GetMaxCaptureDuration();
            const double minSampleSpace = 5e-9;
            // The minimum measurement width is 5 ns, rounded to 15 decimals to remove floating
            // noise.
            double minMeasWidth = Math.Round((minSampleSpace), 15);

            // Make sure (in NonInterpolatedProfile mode):
            // duration is enough to allow points duration + start measurement + measurement width
            // if that fails, change number of points
            // (in non interpolated cswp mode)
            // make sure the pri+stop delay is less or equal to capture duration...otherwise, increase cd
            if (this.Mode == MTEnum.AdvancedFastCWMode.NonInterpolatedProfile)
            {
                double minPeriod = this.LargestStartDelay + this.LargestMeasurementWidth;

                // test out if the duration can handle the number of points and largest start delay
                // and largest measurement width, otherwise adjust point as needed
                if (((this.ModeSelectedNumberOfPointsOrPulses + 1) * this.synchInterval) + minPeriod >
                     maxCaptDuration + 5e-16)
                    this.ModeSelectedNumberOfPointsOrPulses = (uint)((maxCaptDuration - minPeriod) / this.SynchInterval) - 1;

            }
            else if (this.Mode == MTEnum.AdvancedFastCWMode.NonInterpolatedCSweep)
            {
                // Assigned through the DesireCaptureDuration setter, which clamps the value, calls
                // PerformDoneEditing and fires the capture-duration event.
                double minPeriod = this.LargestStopDelay + this.LargestMeasurementWidth;
                // ok, need to simply increase my capture duration setting
                if (minPeriod > this.GetAppropriateCaptureDurationWithOverride() + 5e-16)
                    this.DesireCaptureDuration = minPeriod;
            }


            // ok, if we increase the capture duration in the above calculation we would not need this
            // since stop delay + meas width will never be > capture duration.  
            // but we still need to validate measurement widths, so:

            // validate measurement width
            if (this.CoupleRcvrInfo)
            {
                PulseMeasurements val = (PulseMeasurements)this.PulseMeasurements[MTEnum.PulseReceiverType.ReflectionA];
                this.AdjustMeasurementParamsPerReceiver(minMeasWidth, val);
            }
            else
            {
                foreach (KeyValuePair<MTEnum.PulseReceiverType, IPulseMeasurementParameters> kvp in this.PulseMeasurements)
                {
                    MTEnum.PulseReceiverType type = kvp.Key;
                    PulseMeasurements val = (PulseMeasurements)kvp.Value;
                    this.AdjustMeasurementParamsPerReceiver(minMeasWidth, val);
                }
            }
        }

        /// <summary>
        /// Profile mode raises the width to the minimum. When Total reaches the synch interval, it
        /// shrinks the width if the width is larger than the start delay, otherwise the start
        /// delay, to fit the interval minus 5e-16. C-sweep mode caps the width at the capture
        /// duration minus the stop delay. Each new value is passed through the validator's
        /// EnsureStepSize.
        /// </summary>
        private void AdjustMeasurementParamsPerReceiver(double minMeasWidth, PulseMeasurements measParam)
        {
            if (this.Mode == MTEnum.AdvancedFastCWMode.NonInterpolatedProfile)
            {
                if (measParam.MeasurementWidth < minMeasWidth)
                    measParam.MeasurementWidth = ((PulseTimeValidator)measParam.WidthValidator).EnsureStepSize(minMeasWidth);

                if (measParam.Total >= this.SynchInterval)
                {
                    // Example: interval 1e-3, start delay 0.2e-3, width 0.9e-3. The width is the
                    // larger value, so it is shrunk toward 1e-3 − 0.2e-3 − 5e-16 ≈ 0.8e-3.
                    if (measParam.MeasurementWidth > measParam.StartDelay)
                        measParam.MeasurementWidth = ((PulseTimeValidator)measParam.WidthValidator).EnsureStepSize(this.SynchInterval -
                            measParam.StartDelay - 5e-16);
                    else
                        measParam.StartDelay = ((PulseTimeValidator)measParam.StartDelayValidator).EnsureStepSize(this.SynchInterval -
                            measParam.MeasurementWidth - 5e-16);
                }
            }

            else if (this.Mode == MTEnum.AdvancedFastCWMode.NonInterpolatedCSweep)
            {
                // Example: capture 0.01 and stop delay 0.002 give a width ceiling of 0.008.
                if (measParam.MeasurementWidth > (this.desiredCaptureDuration - measParam.StopDelay))
                {
                    double maxMeasWidth = this.desiredCaptureDuration - measParam.StopDelay;
                    measParam.MeasurementWidth = ((PulseTimeValidator)measParam.WidthValidator).EnsureStepSize(maxMeasWidth);
                }
            }
        }

        /// <summary>
        /// The order matters: the capture-duration limits depend on the synch interval, and the
        /// measurement checks depend on the capture duration. The capture duration is set directly
        /// here, so neither PerformDoneEditing nor its event runs for it.
        /// </summary>
        protected void ValidateAndAdjustSetup()
        {
            try
            {
                // Validate PRI First and Re-calculate Capture Duration Accordingly
                this.ValidateMinMaxPRI(this.adcClock);

                // Validate Capture Duration after PRI has been validated
                this.ValidateAndSetCaptureDuration(this.desiredCaptureDuration);

                this.ValidateAndAdjustMeasurement();
            }
            catch (Exception)
            {
                // throw to outer layer
                throw;
            }
        }
        #endregion
        #endregion

        #region IAdvancedFastCWSetup
        #region advanced fastcw
        /// <summary>
        /// The setter stores the mode first. On Define setups it then copies the point count and
        /// the mode to the define setup and checks the calibration. After that it validates and
        /// adjusts, and calls PerformDoneEditing. Errors are swallowed, and the mode event and UI
        /// refresh always run.
        /// </summary>
        public MTEnum.AdvancedFastCWMode Mode
        {
            get
            {
                return this.advancedFastCWMode;
            }
            set
            {
                try
                {
                    this.advancedFastCWMode = value;

                    if (this.CreationType == MTEnum.CreationType.Define)
                    {
                        AdvancedFastCW defSetup = this.GetDefineAdvancedFastCWSetup();
                        // Makes the C-profiling count equal to the non-PIP count on both setups
                        // before validation.
                        if (this.cProfilingNumPoints != this.NumberOfPointsOrPulsesInNonPIP)
                        {
                            this.cProfilingNumPoints = this.NumberOfPointsOrPulsesInNonPIP;
                            defSetup.cProfilingNumPoints = this.cProfilingNumPoints;
                        }

                        this.CheckIfNeedToTurnOffRFCal(this.advancedFastCWMode);
                        defSetup.advancedFastCWMode = this.advancedFastCWMode;
                    }
   
                    this.ValidateAndAdjustSetup();
                    this.PerformDoneEditing();
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (this.AdvancedFastCWModeChangeEvent != null)
                        this.AdvancedFastCWModeChangeEvent(this,
                        new ThreeParamEventArgs<MTEnum.AdvancedFastCWMode>(this.advancedFastCWMode));
                    this.InformUIMarkersAndLimits();
                }
            }
        }

        /// <summary>
        /// Hands the edit to the controller only for Define setups. The flag blocks nested calls
        /// while DoneEditing is still running.
        /// </summary>
        internal override void PerformDoneEditing()
        {
            if ((this.CreationType == MTEnum.CreationType.Define) && !performingDoneEditing)
            {
                performingDoneEditing = true;
                ((AdvancedFasctCWController)SystemControl.Instance.AdvancedFastCWController).DoneEditing(chanNum);
                performingDoneEditing = false;
            }
        }
                
        /// <summary>
        /// Sets the frequency and derives the interval: 500 Hz gives 0.002 s. No range check is
        /// done here.
        /// </summary>
        private void SetSynchFrequencyWithoutValidation(double val)
        {
            this.synchFrequency = val;
            this.synchInterval = 1.0d / this.synchFrequency;
        }

        /// <summary>
        /// Sets the interval and derives the frequency: 0.002 s gives 500 Hz. The public setter's
        /// 15 ns floor keeps it away from zero.
        /// </summary>
        private void SetSynchIntervalWithoutValidation(double val)
        {
            this.synchInterval = val;
            this.synchFrequency = 1.0d / this.synchInterval;
        }

        /// <summary>
        /// Upper limit for the synch interval. It is the clock-based maximum PRI, lowered in
        /// profile mode so that all points fit. Example: 0.01 s capture with 51 points gives 0.01 /
        /// 52 ≈ 1.92e-4 s.
        /// </summary>
        private double GetMaxSynchIntervalAllowed()
        {
            double maxInterval = PulseHelperFunctions.MaxPRIAllowed(this.adcClock);

            // if we are outside and not in cw, we need to make sure
            // we can still fit ND number of points in our capture duration
            if (this.Mode == MTEnum.AdvancedFastCWMode.NonInterpolatedProfile)
            {
                double maxAllowInterval = this.desiredCaptureDuration /
                    (this.ModeSelectedNumberOfPointsOrPulses + 1);

                if (maxAllowInterval < maxInterval)
                    maxInterval = maxAllowInterval;
            }

            return maxInterval;
        }

        /// <summary>
        /// Lower limit for the synch interval. It starts at 15 ns. In profile mode it is raised to
        /// the net width plus the net start delay, and it is raised to 55 ns when the CW frequency
        /// is below the threshold.
        /// </summary>
        private double GetMinSynchIntervalAllowed()
        {
            double val = 1.5e-8;

            if (this.Mode == MTEnum.AdvancedFastCWMode.NonInterpolatedProfile)
            {
                double allowedMinBW = this.PulseNetMeasWidth + this.PulseNetStartDelay;
                if (allowedMinBW > val)
                    val = allowedMinBW;
            }

            // this has to go last, if we go outside into pulsed and fs, minmeasttime changes
            if (IsCwFreqLessThenThresholdFreq())
            {
                double allowedMinBW = 5.5e-8;
                if (allowedMinBW > val)
                    val = allowedMinBW;
            }

            return val;
        }

        /// <summary>
        /// The setter checks the value against limits recomputed on every call. On Define setups it
        /// then tries the change on the define setup and reverts and throws if that setup turns
        /// invalid. The finally block always stores the result here and fires the event.
        /// </summary>
        public double SynchInterval
        {
            get
            {
                return this.synchInterval;
            }

            set
            {
                // Starts at the current interval, so a rejected value from Validate leaves the
                // interval unchanged unless Validate wrote into val.
                double val = this.synchInterval; // default val
                double original = this.synchInterval;
                VNAArgumentException ex = null;

                // do all validation...including verifying everying inside the range
                try
                {
                    // The limits are recomputed on each set because they depend on the mode, the
                    // capture duration, the point count, the clock and the CW frequency.
                    this.RepetitionIntervalValidator.ValidationSpec.Max = this.GetMaxSynchIntervalAllowed();
                    this.RepetitionIntervalValidator.ValidationSpec.Min = this.GetMinSynchIntervalAllowed();
                    this.RepetitionIntervalValidator.Validate(value, ref val);
                }
                catch (VNAArgumentException e)
                {
                    ex = e;
                }
                
                try
                {
                    // Only a Define setup that actually changed goes through the define check.
                    if ((val != original) && (this.CreationType == MTEnum.CreationType.Define))
                    {
                        AdvancedFastCW defSetup = this.GetDefineAdvancedFastCWSetup();
                        double origDefVal = defSetup.synchInterval;
                        defSetup.SetSynchIntervalWithoutValidation(val);

                        // test out an intial val:
                        IPulseStatus stat = ValidateSetup(defSetup);
                        if (stat.OveralStat == MTEnum.PulseValidStatus.Valid)
                            this.PerformDoneEditing();
                        else
                        {
                            // reset my value
                            val = original;

                            // and back out changes also from define
                            defSetup.SetSynchIntervalWithoutValidation(origDefVal);

                            ex = new VNAArgumentException(ExceptionEnum.InvalidFilteringL4,
                                                          "PRI changes causes some invalid parameters.",
                                                          "Invalid Setup.");
                        }
                    }
                    // Thrown inside the try so the finally block still stores val, which is the
                    // original value after a rejection, and fires the event.
                    if (ex != null)
                        throw ex;
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    SetSynchIntervalWithoutValidation(val);

                    // fire the event for UI
                    if (this.SynchIntervalOrFrequencyChangeEvent != null)
                        this.SynchIntervalOrFrequencyChangeEvent(this, null);
                }
            }
        }

        /// <summary>
        /// The setter's limits are 1/15 ns ≈ 6.67e7 Hz at the top and 1 / max PRI at the bottom.
        /// Unlike SynchInterval, it does not check the define setup. It calls PerformDoneEditing
        /// when the value changed and always stores the value and fires the event in finally.
        /// </summary>
        public double SynchFrequency
        {
            get
            {
                return this.synchFrequency;
            }

            set
            {
                double val = this.synchFrequency; // default val
                double original = this.synchFrequency;
                VNAArgumentException ex = null;
                // do all validation...including verifying everying inside the range
                try
                {
                    this.RepetitionFrequencyValidator.ValidationSpec.Max = 
                        1.0d / 1.5e-8;

                    this.RepetitionFrequencyValidator.ValidationSpec.Min = 
                        1.0d / PulseHelperFunctions.MaxPRIAllowed(this.adcClock);

                    this.RepetitionFrequencyValidator.Validate(value, ref val);
                }
                catch (VNAArgumentException e)
                {
                    ex = e;
                }

                try
                {
                    if (val != original)
                        this.PerformDoneEditing();
                    if (ex != null)
                        throw ex;
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }
                finally
                {
                    this.SetSynchFrequencyWithoutValidation(val);

                    // fire the event for UI
                    if (this.SynchIntervalOrFrequencyChangeEvent != null)
                        this.SynchIntervalOrFrequencyChangeEvent(this, null);
                }

            }
        }
        #endregion

        #region Readback-Only
        /// <summary>
        /// Returns the same dictionary the base PulseMeasurements property gives, not a separate
        /// one.
        /// </summary>
        public IDictionary<MTEnum.PulseReceiverType, IPulseMeasurementParameters> Measurements
        {
            get
            {
                return this.PulseMeasurements;
            }
        }
        #endregion

        /// <summary>
        /// The setter goes through the base DataExportType property, which holds the set logic; the
        /// getter reads the field.
        /// </summary>
        public MTEnum.IFDigitizerDataExportType RawDataSavingType
        {
            get
            {
                return rawDataSavingType;
            }

            set
            {
                this.DataExportType = value;
            }
        }
        #endregion

        #region internal
        /// <summary>
        /// Define setups resolve to the controller's define setup for their channel; other setups
        /// return themselves.
        /// </summary>
        internal override AbstractIFDigitizerSetup GetDefineSetup()
        {
            if(this.CreationType == MTEnum.CreationType.Define)        
                return (AbstractIFDigitizerSetup)SystemControl.Instance.AdvancedFastCWController.DefineAdvancedFastCWSetups[this.chanNum];
            
            return this;
        }

        /// <summary>
        /// Same lookup, typed as AdvancedFastCW, but returns null when no controller exists yet.
        /// </summary>
        internal AdvancedFastCW GetDefineAdvancedFastCWSetup()
        {
            if (this.CreationType == MTEnum.CreationType.Define)
            {
                if (SystemControl.Instance.AdvancedFastCWController == null)
                    return null;
                return (AdvancedFastCW)SystemControl.Instance.AdvancedFastCWController.DefineAdvancedFastCWSetups[this.chanNum];
            }
            return this;
        }

        protected override MTEnum.DigitizerProcessingMode GetProcessingMode()
        {
            MTEnum.DigitizerProcessingMode mode = MTEnum.DigitizerProcessingMode.Profile;

            if (advancedFastCWMode == MTEnum.AdvancedFastCWMode.NonInterpolatedProfile)
                mode = MTEnum.DigitizerProcessingMode.Profile;
            else
                mode = MTEnum.DigitizerProcessingMode.CSweep;

            return mode;
        }

        /// <summary>
        /// The C-profiling count follows the mode-selected count, which in turn reads
        /// NumberOfPointsOrPulsesInNonPIP.
        /// </summary>
        protected override UInt32 GetCProfilingNumPoints()
        {
            return this.ModeSelectedNumberOfPointsOrPulses;
        }

        protected override UInt32 GetModeSelectedNumberOfPointsOrPulses()
        {
            return NumberOfPointsOrPulsesInNonPIP;
        }

        /// <summary>
        /// The minimum is 1 point and the maximum comes from GetMaxPointsAllowed, which depends on
        /// the mode.
        /// </summary>
        public override void GetMinMaxNumPointsAllowed(ref int min, ref int max)
        {
            max = (int)GetMaxPointsAllowed();
            min = 1;
        }

        // Calculate an appropriate latest max based on the mode; in non-interpolated profile
        // the points have to fit in the capture duration.
        // due to the points having a fuzz factor, there will be times where the points 
        // just won't fit by a fuzz factor that is immaterial to the user,
        // so the max points is reduced by 1.
        private UInt32 GetMaxPointsAllowed()
        {
            UInt32 maxPoints = (UInt32)SystemControl.Instance.Configuration.MaxNumPointAvailable;
            if (this.Mode == MTEnum.AdvancedFastCWMode.NonInterpolatedProfile)
            {
                // Convert.ToUInt32 rounds to the nearest whole number. Example: 0.01 / 0.001
                // rounds to 10, and the line below takes it to 9.
                maxPoints = Convert.ToUInt32(this.desiredCaptureDuration / this.synchInterval);
                maxPoints -= 1;
            }
            return maxPoints;
        }

        // In pulsed, we want to ensure the number of pulses fits in the capture if interpolated profile
        protected override void SetNumberOfPointsOrPulsesInNonPIP(UInt32 value)
 	    {
            // An int is used so it can be compared with the channel's CW NumPoints.
            Int32 val = (int)value; // careful about assigning to be capped...
            UInt32 maxPoints = this.GetMaxPointsAllowed();

            if (value > maxPoints)
                val = (int)maxPoints;

            // The channel is updated only when the count differs and the application uses the IF
            // digitizer. The count is then read back from the channel.
            if ((val != CChannel.CurrentApplication.LinearFrequencySweep.CwMode.NumPoints) &&
                HelperFunctions.IsApplicationUsingIFDigitizer(CChannel.ApplicationMeasurementType))
            {
                CChannel.CurrentApplication.LinearFrequencySweep.CwMode.NumPoints = val;
            }

            val = CChannel.CurrentApplication.LinearFrequencySweep.CwMode.NumPoints;

            // done on the event, but just in case...sync up to cProfilingVal
            if (val != (Int64)this.cProfilingNumPoints)
                this.cProfilingNumPoints = value;
        }

        /// <summary>
        /// On a Define setup that is on, the count is also copied to the define setup.
        /// </summary>
        protected override void SetCProfilingNumPoints(UInt32 pts)
        {
            this.cProfilingNumPoints = pts;
            //set it on define setup..
            if ((this.CreationType == MTEnum.CreationType.Define) && this.IsOn)
            {
                AdvancedFastCW defSetup = GetDefineAdvancedFastCWSetup();
                defSetup.cProfilingNumPoints = this.cProfilingNumPoints;
            }
        }

        /// <summary>
        /// A VNAArgumentException is passed on only while GPIB is in remote and no recall is in
        /// progress. During local use or a recall it is swallowed.
        /// </summary>
        protected override void SetModeSelectedNumberOfPointsOrPulses(UInt32 val)
        {
            try
            {
                this.NumberOfPointsOrPulsesInNonPIP = val;
                this.CProfilingNumPoints = val;
            }
            catch (VNAArgumentException e)
            {
                // If it was locally executed from the UI then continue
                if (SystemControl.Instance.GpibInRemote && !SystemControl.Instance.InRecallState)
                    throw e;   // Pass it to the remote

                // Otherwise swallow this exception
            }
        }

        /// <summary>
        /// The base repetition calls map onto the synch properties, so they go through the same
        /// validation and events.
        /// </summary>
        protected override double GetRepetitionInterval()
        {
            return this.SynchInterval;
        }

        protected override void SetRepetitionInterval(double value)
        {
            this.SynchInterval = value;
        }

        protected override double GetRepetitionFrequency()
        {
            return this.SynchFrequency;
        }

        protected override void SetRepetitionFrequency(double value)
        {
            this.SynchFrequency = value;
        }

        /// <summary>
        /// ifbw and avg are ignored; the capture duration is always the user's desired value.
        /// </summary>
        internal override void CalculateCaptureDuration(double ifbw, int avg)
        {
            this.captureDuration = this.desiredCaptureDuration;
        }

        #region Max Measurement Width
        /// <summary>
        /// With coupled receivers this is ReflectionA's width. Otherwise it is the largest width of
        /// all receivers, starting from ReflectionA's, and the result is returned as a float.
        /// </summary>
        internal float LargestMeasurementWidth
        {
            get
            {
                float val = 0.0f;
                if (this.CoupleRcvrInfo)
                    val = (float)this.PulseMeasurements[MTEnum.PulseReceiverType.ReflectionA].MeasurementWidth;

                else
                {
                    double d = this.PulseMeasurements[MTEnum.PulseReceiverType.ReflectionA].MeasurementWidth;
                    foreach (KeyValuePair<MTEnum.PulseReceiverType, IPulseMeasurementParameters> kvp in this.PulseMeasurements)
                    {
                        if ((float)kvp.Value.MeasurementWidth > d)
                            d = kvp.Value.MeasurementWidth;
                    }

                    val = (float)d;
                }
                return val;
            }
        }

        /// <summary>
        /// Largest stop delay, found the same way as the largest width. GetMinCaptureDuration and
        /// ValidateAndAdjustMeasurement use it in C-sweep mode.
        /// </summary>
        internal float LargestStopDelay
        {
            get
            {
                float val = 0.0f;
                if (this.CoupleRcvrInfo)
                    val = (float)this.PulseMeasurements[MTEnum.PulseReceiverType.ReflectionA].StopDelay;
                else
                {
                    double d = this.PulseMeasurements[MTEnum.PulseReceiverType.ReflectionA].StopDelay;
                    foreach (KeyValuePair<MTEnum.PulseReceiverType, IPulseMeasurementParameters> kvp in this.PulseMeasurements)
                    {
                        if ((float)kvp.Value.StopDelay > d)
                            d = kvp.Value.StopDelay;
                    }

                    val = (float)d;
                }
                return val;
            }
        }

        /// <summary>
        /// Largest start delay; profile-mode adjustment adds it to the largest width to get the
        /// minimum period.
        /// </summary>
        internal float LargestStartDelay
        {
            get
            {
                float val = 0.0f;
                if (this.CoupleRcvrInfo)
                    val = (float)this.PulseMeasurements[MTEnum.PulseReceiverType.ReflectionA].StartDelay;
                else
                {
                    double d = this.PulseMeasurements[MTEnum.PulseReceiverType.ReflectionA].StartDelay;
                    foreach (KeyValuePair<MTEnum.PulseReceiverType, IPulseMeasurementParameters> kvp in this.PulseMeasurements)
                    {
                        if ((float)kvp.Value.StartDelay > d)
                            d = kvp.Value.StartDelay;
                    }

                    val = (float)d;
                }
                return val;
            }
        }

        /// <summary>
        /// Returns the smallest start delay of all receivers, not the largest.
        /// GetMinSynchIntervalAllowed adds it to PulseNetMeasWidth.
        /// </summary>
        internal float PulseNetStartDelay
        {
            get
            {
                float val = 0.0f;

                if (this.CoupleRcvrInfo)
                    val = (float)this.PulseMeasurements[MTEnum.PulseReceiverType.ReflectionA].StartDelay;

                else
                {
                    double d = this.PulseMeasurements[MTEnum.PulseReceiverType.ReflectionA].StartDelay;
                    foreach (KeyValuePair<MTEnum.PulseReceiverType, IPulseMeasurementParameters> kvp in this.PulseMeasurements)
                    {
                        if ((float)kvp.Value.StartDelay < d)
                            d = kvp.Value.StartDelay;
                    }
                    val = (float)d;
                }
                return val;
            }
        }
        #endregion

        /// <summary>
        /// Profile mode needs (points + 1) intervals: 51 points at 0.001 s gives 0.052 s. C-sweep
        /// mode needs the largest width plus the largest stop delay.
        /// </summary>
        private double GetMinCaptureDuration()
        {
            double minDuration = 0.0d;

            // if n.i cswp, the capture duration is simply
            // set by the user
            if (this.Mode == MTEnum.AdvancedFastCWMode.NonInterpolatedProfile)
                minDuration = (this.ModeSelectedNumberOfPointsOrPulses + 1) * this.SynchInterval;
            else
            {
                // for PRI cswp mode, always have a set capture duration
                minDuration = LargestMeasurementWidth + this.LargestStopDelay;
            }

            return minDuration;
        }

        #region AdC Based Properties
        /// <summary>
        /// The setter clamps and stores the value, then calls PerformDoneEditing. The
        /// capture-duration event fires in finally even when that throws.
        /// </summary>
        public double DesireCaptureDuration
        {
            get
            {
                return this.desiredCaptureDuration;
            }
            set
            {
                try
                {
                    this.ValidateAndSetCaptureDuration(value);
                    this.PerformDoneEditing();
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    this.FireCaptureDurationRelatedEvent();
                }
            }
        }

        /// <summary>
        /// The value is raised to the minimum first and then capped at the maximum, so the maximum
        /// wins when they conflict. Example: asking for 0.005 with a minimum of 0.052 and a maximum
        /// of 0.04 gives 0.04.
        /// </summary>
        private void ValidateAndSetCaptureDuration(double value)
        {
            double calcedVal = value;
            double maxDuration = this.GetMaxCaptureDuration();
            double minDuration = this.GetMinCaptureDuration();

            // make sure in range:
            if (calcedVal < minDuration)
                calcedVal = minDuration;

            if (calcedVal > maxDuration)
                calcedVal = maxDuration;

            // set it
            this.desiredCaptureDuration = calcedVal;

            // check if I'm on, if I am, I have to change my define setup
            if ((CreationType == MTEnum.CreationType.Define) &&
                SystemControl.Instance.ChannelCollection[this.chanNum].ApplicationMeasurementType ==
                MTEnum.ApplicationMeasurementEnum.AdvancedFAsTCW)
            {
                // Setting the capture duration on a define will allow it to set the actual
                // capture duration setting as well:
                AdvancedFastCW defSetup = this.GetDefineAdvancedFastCWSetup();
                // Copied to the define setup only when this is a Define setup and the channel is
                // running this application.
                defSetup.desiredCaptureDuration = this.desiredCaptureDuration;
            }
        }
        #endregion

        public override MTEnum.DigitzerAppType AppType
        {
            get
            {
                return MTEnum.DigitzerAppType.AdvancedFastCW;
            }
        }

        /// <summary>
        /// Always reports non-PIP, so the point count this setup works with is
        /// NumberOfPointsOrPulsesInNonPIP.
        /// </summary>
        protected override bool getIsNotPIP()
        {
            return true;
        }
        #endregion

        #region External Sync Marking
        /// <summary>
        /// Raised after every set, with the stored marking type, even when nothing changed or
        /// setting failed.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<MTEnum.AdvancedFastCWExternalMarkingType>> ExternalSynchMarkingChangeEvent;

        /// <summary>
        /// The setter applies the value and calls PerformDoneEditing only when it differs from the
        /// current one. Errors are logged, not thrown.
        /// </summary>
        public MTEnum.AdvancedFastCWExternalMarkingType ExternalMarkingType
        {
            get
            {
                return this.externalSynchMarkingType;
            }

            set
            {
                try
                {
                    if (value != this.externalSynchMarkingType)
                    {
                        this.SetExternalMarkingDependencies(value);
                        this.PerformDoneEditing();
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Issue encounter when setting ExternalMarkingType.", e);
                }
                finally
                {
                    // fire the event for UI
                    if (this.ExternalSynchMarkingChangeEvent != null)
                        this.ExternalSynchMarkingChangeEvent(this,
                        new ThreeParamEventArgs<MTEnum.AdvancedFastCWExternalMarkingType>(this.externalSynchMarkingType));
                }    
            }
        }

        /// <summary>
        /// None selects internal system sync with marking off. HPIB selects the mode-controller
        /// trigger and AnalogMarkerOut the IF-digitizer trigger, both with marking on. Any other
        /// value changes only the stored type. On Define setups the change is then repeated on the
        /// define setup, which may be null.
        /// </summary>
        private void SetExternalMarkingDependencies(MTEnum.AdvancedFastCWExternalMarkingType value)
        {
            this.externalSynchMarkingType = value;
            switch(value)
            {
                case MTEnum.AdvancedFastCWExternalMarkingType.None:
                    this.syncType = MTEnum.PulseSyncType.InternalSystemSync;
                    this.isExternalTriggerMarkingOn = false;
                    break;
                case MTEnum.AdvancedFastCWExternalMarkingType.HPIB:
                    this.isExternalTriggerMarkingOn = true;
                    this.syncType = MTEnum.PulseSyncType.ExternalModeControllerTrigger;
                    break;
                case MTEnum.AdvancedFastCWExternalMarkingType.AnalogMarkerOut:
                    this.isExternalTriggerMarkingOn = true;
                    this.syncType = MTEnum.PulseSyncType.ExternalIFDigitizerTrigger;
                    break;
            }

            if (this.CreationType == MTEnum.CreationType.Define)
            {
                AdvancedFastCW defSetup = GetDefineAdvancedFastCWSetup();
                if (defSetup != null)
                    defSetup.SetExternalMarkingDependencies(value);
            }

        }
        #endregion
    }
}
