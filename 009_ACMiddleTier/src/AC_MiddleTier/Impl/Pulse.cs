using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;
using MtELWrapper = AC_MiddleTier.Impl.MtELWrapper;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// spec ref: Pulse_DD.doc version 1.5
    /// </summary>
    [Serializable()]
    internal class Pulse : AbstractIFDigitizerSetup, IIPulse, AC_MiddleTierPublic.IPulse, ISerializable
    {
        #region IPulse ISerializable Members

        /// <summary>
        /// Exposes the power-cal object built around this setup in the constructor, or the one read
        /// back from the stream. There is no setter, so the reference only changes through
        /// deserialization, while InitializeFromClone and SetToDefault update its contents in
        /// place.
        /// </summary>
        public AC_MiddleTierPublic.IPulsePowerCal PulsePowerCal
        {
            get
            {
                return pulsePowerCal;
            }
        }

        /// <summary>
        /// NewSave and NewRestore form the two-flag state used by
        /// CheckForSaveRestoreSpecialParameters. NewSave true means the trigger-related settings
        /// still need backing up; NewRestore true means a backup is held and waits to be restored.
        /// They start as true and false.
        /// </summary>
        public bool NewSave
        {
            get { return newSave; }
            set { newSave = value; }
        }

        public bool NewRestore
        {
            get { return newRestore; }
            set { newRestore = value; }
        }

        /// <summary>
        /// Reading returns adcClock directly. Writing first passes the value through
        /// ValidateMinMaxADCFreq. On an Apply instance with a changed value, it stages the value in
        /// the define copy, rechecks the PRI range, validates the define setup, and commits or
        /// rolls back. Whatever value survives is written to this instance in the finally block.
        /// </summary>
        public override ulong ADCFreq
        {
            get
            {
                return adcClock;
            }
            set
            {
                // The value returned by the range check, not the raw argument, is what gets staged
                // and stored. The current value is captured next so a failed setup check can fall
                // back to it.
                ulong adcVal = ValidateMinMaxADCFreq(value);

                ulong currentADCFreqVal = this.ADCFreq;

                Exception appropriateException = null;

                try
                {

                    // Staging happens only for an Apply instance and only when the value changes.
                    // A Define instance, or an unchanged value, goes straight to the finally
                    // block, which stores adcVal and raises the ADC change event.
                    if (adcVal != currentADCFreqVal
                        && this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply)
                    {
                        // The instance variable holds the Validated Value.

                        Impl.Pulse definePulse = GetDefinePulseSetup();

                        // Kept so the define copy can be put back if the staged setup fails
                        // validation, leaving define and apply at the same rate.
                        ulong undoDefADCFreqVal = definePulse.ADCFreq;

                        // Set the ADC Value without Validation
                        definePulse.SetADCFreqWithoutValidation(adcVal);

                        // ADC Freq change implies maximum value of pri/prf range may 
                        // have been changed so perform validation of PRI/PRF.
                        // Do not use the PRI/PRF property because that results in redundant validation.
                        // However, we need to revalidate as the adc freq property invokes the validation which checks the min and max
                        if (!ValidateMinMaxPRI(adcVal))
                        {
                            // Reached when the PRI range check against the new ADC rate reports
                            // false. This instance's pri is pushed into the define copy so both
                            // copies carry the same interval before the define copy is validated.
                            // The user and any PriOrPrfRangeChangeEvent listeners are told of the
                            // adjustment.
                            definePulse.SetPRIWithoutValidation(this.pri);

                            SystemControl.Instance.InformClientOfDisplayMessage("PRI/PRF adjusted due to resolution change.", AC_MiddleTierPublic.MTEnum.DisplayInfoType.NoGpibControllerInvolved);

                            //Fire PRI/PRF event to update user interface
                            if (PriOrPrfRangeChangeEvent != null)
                                PriOrPrfRangeChangeEvent(this, null);
                        }

                        // Runs the define copy's validation but leaves the result in this
                        // instance's lastValidateStatus, which LastConfigureAndValidateSetupResult
                        // later reads.
                        AC_MiddleTierPublic.IPulseStatus statusValue = ValidateSetup(definePulse);

                        // Any overall status other than SetupIsValid counts as a failure here,
                        // including a status that only carries errors from other checks.
                        if (statusValue.OveralStat == AC_MiddleTierPublic.MTEnum.PulseValidStatus.SetupIsValid)
                        {
                            // Inform VNA to update its setup
                            PerformDoneEditing();
                        }
                        else
                        {
                            // Ony applies. 
                            adcVal = currentADCFreqVal;

                            // Keep Define mode same as apply
                            definePulse.SetADCFreqWithoutValidation(undoDefADCFreqVal);

                            // The exception is held rather than thrown at once so the rollback
                            // above completes first. It is thrown just below and rethrown by the
                            // catch, and the finally block still stores the reverted adcVal. For
                            // example, a new rate that makes the setup invalid leaves both copies
                            // at the old rate while the caller gets SetupCorrectionFailed.
                            appropriateException = new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.SetupCorrectionFailed, "PRI changes causes some invalid parameters.", "Invalid Setup.");

                        }
                    }
                    if (appropriateException != null)
                        throw appropriateException;
                }

                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vaex)
                {
                    // Only VNAArgumentException is caught and rethrown; any other exception type
                    // also leaves the setter. The finally block runs in both cases.
                    throw vaex;
                }
                finally
                {
                    // Assign true value to the core because the validation of the other setup may causes change.
                    SetADCFreqWithoutValidation(adcVal);

                    // Do not fire event here when errored.
                    FireADCFreqChangeEvent();
                }
            }
        }

        /// <summary>
        /// Several of these events are raised from finally blocks of the matching setters.
        /// Listeners therefore hear about a set even when the set throws, and each event carries
        /// the value stored after the attempt.
        /// </summary>
        public event EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PulseMode>> PulseModeChangeEvent;

        public event EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PulseTimingReference>> TimingReferenceChangeEvent;

        /// <summary>
        /// Raised with null event args whenever PRI or PRF is set or adjusted, so handlers must
        /// read the new values from the sender rather than from the args.
        /// </summary>
        public event EventHandler PriOrPrfRangeChangeEvent;

        public event EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>> ZoomMarkerIsOnChangeEvent;

        public event EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>> PGOnOnlyDuringMeasurementProfileChangeEvent;

        public event EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>> ContinuousAcquisitionForPIPChangeEvent;

        public event EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ContinuousAcquisitionControlType>> ContinuousAcquisitionControlTypeChangeEvent;

        public event EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.PulseLevelingMode>> PulseLevelingModeChangeEvent;

        public event EventHandler<AC_MiddleTierPublic.OneParamEventArg<float>> PerPointLevelingToleranceChangeEvent;

        #endregion

        #region IPulse ISerializable Members

        /// <summary>
        /// Timing reference, changed only by the TimingReference setter or by deserialization.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.PulseTimingReference timingReference = AC_MiddleTierPublic.MTEnum.PulseTimingReference.Sync;

        /// <summary>
        /// pri (seconds) and prf (Hz) are kept reciprocal by SetPRIWithoutValidation and
        /// SetPRFWithoutValidation, and the defaults match: 1 / 0.00001 = 100000. Clone, cal-recall
        /// and deserialization paths write both fields directly, so after those the pairing depends
        /// on the source.
        /// </summary>
        double pri = 0.00001;
        double prf = 100000;

        bool provideSync = false;

        /// <summary>
        /// Capture duration used in place of the computed one while the override is in effect.
        /// ValidateDesireCaptureDuration and the DesiredCaptureDuration setter may shrink it to the
        /// allowed maximum.
        /// </summary>
        private double desiredCaptureDurationForContinuousAcq = 200e-6;
        /// <summary>
        /// Read and written through PcToTolerance without any range check.
        /// </summary>
        private double pcTToTolerance = 0.95; // point classifier

        /// <summary>
        /// Holds the enum's zero member until SetToDefault sets PIP or a clone or stream supplies a
        /// mode.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.PulseMode pulseMode;

        bool zoomMarkerIsOn;
        bool newSave = true;
        /// <summary>
        /// Stays null until a validation runs, and the result text properties report that case.
        /// Apply instances receive the define copy's result here through ValidateSetup(Pulse).
        /// </summary>
        AC_MiddleTierPublic.IPulseStatus lastValidateStatus;

        /// <summary>
        /// Exposed only through ModulationControl and PAEAndSynchControl; neither object is written
        /// to or read from the serialization stream.
        /// </summary>
        AC_MiddleTierPublic.ITSModulationControl modCtrl;
        AC_MiddleTierPublic.ITSPAEAndSynchControl paeAndSynchCtrl;

        /// <summary>
        /// Raw override flag. The OverrideCaptureDuration property also requires continuous
        /// acquisition, while GetAppropriateCaptureDurationWithOverride reads this field alone.
        /// </summary>
        bool overrideCaptureDuration;

        /// <summary>
        /// Backups of sync type, external trigger marking and trigger-out, taken by
        /// SaveSpecialParameters before sweep-trigger continuous acquisition forces those settings,
        /// and written back by RestoreSpecialParameters.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.PulseSyncType backupSyncType;
        bool backupIsExternalTriggerMarkingOn;
        bool backupTriggerOut;
        private bool newRestore;

        /// <summary>
        /// Leveling mode and per-point tolerance. Both start at Off and 1, and the tolerance setter
        /// keeps the tolerance within 0.05 to 10.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.PulseLevelingMode levelingMode;
        private float perPointLevelingTolerance = 1f;

        /// <summary>
        /// Assigned in the constructor, or replaced by the serialization constructor when a
        /// PulsePowerCal entry is present.
        /// </summary>
        readonly AC_MiddleTierPublic.IPulsePowerCal pulsePowerCal;

        /// <summary>
        /// Builds a fresh setup for one channel. Creation type, channel and port flag are passed to
        /// the base, then the modulation and PAE controls and a power-cal object tied to this
        /// instance are created, with leveling off at tolerance 1. Other fields keep their
        /// initializer values until SetToDefault or a clone fills them.
        /// </summary>
        public Pulse(AC_MiddleTierPublic.MTEnum.CreationType type
            , AC_MiddleTierPublic.MTEnum.ChannelEnum chanNum
            , bool is4Port
            )
            : base(type, chanNum, is4Port)
        {
            modCtrl = new TSModulationControl(false, false);
            paeAndSynchCtrl = new PAESynchControl();

            pulsePowerCal = new PulsePowerCal(this);
            levelingMode = AC_MiddleTierPublic.MTEnum.PulseLevelingMode.Off;
            perPointLevelingTolerance = 1f;
        }
        #endregion

        #region ISerializable methods

        /// <summary>
        /// Field initializers have already run, so every field starts at its default before entries
        /// are read. Each entry whose name matches a case overwrites one field, and unknown names
        /// are skipped, so streams without newer entries still load. A failed cast leaves the loop,
        /// is logged, and leaves the fields not yet read at their defaults.
        /// </summary>
        protected Pulse(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // serialization constructor
            try
            {
                // SerializationInfo yields the entries in stored order; the switch lets them
                // arrive in any order.
                foreach (SerializationEntry se in info)
                {
                    switch (se.Name)
                    {
                        case "PulseMode":
                            pulseMode = (AC_MiddleTierPublic.MTEnum.PulseMode)se.Value;
                            break;

                        case "SyncType":
                            syncType = (AC_MiddleTierPublic.MTEnum.PulseSyncType)se.Value;
                            break;

                        case "TimingReference":
                            timingReference = (AC_MiddleTierPublic.MTEnum.PulseTimingReference)se.Value;
                            break;

                        case "PRI":
                            pri = (double)se.Value;
                            break;

                        case "PRF":
                            prf = (double)se.Value;
                            break;

                        case "ProvideSync":
                            provideSync = (bool)se.Value;
                            break;

                        case "ZoomMarkerIsOn":
                            zoomMarkerIsOn = (bool)se.Value;
                            break;

                        case "DesiredCaptureDurationForContinuousAcquisition":
                            desiredCaptureDurationForContinuousAcq = (double)se.Value;
                            break;

                        case "OverrideCaptureDuration":
                            overrideCaptureDuration = (bool)se.Value;
                            break;

                        case "BackupSyncType":
                            backupSyncType = (AC_MiddleTierPublic.MTEnum.PulseSyncType)se.Value;
                            break;

                        case "BackupIsExternalTriggerMarkingOn":
                            backupIsExternalTriggerMarkingOn = (bool)se.Value;
                            break;

                        case "BackupTriggerOut":
                            backupTriggerOut = (bool)se.Value;
                            break;

                        case "ADCFreq":
                            adcClock = (ulong)se.Value;
                            break;

                        case "CoupleRcvrInfo":
                            coupleRcvrInfo = (bool)se.Value;
                            break;

                        case "ActiveRcvrSel":
                            activeRcvrSel = (AC_MiddleTierPublic.MTEnum.PulseReceiverType)se.Value;
                            break;

                        case "PulseGenerators":

                            // The generator and measurement dictionaries are taken as the stored
                            // objects, replacing whatever the fields held after the base part was
                            // read.
                            pulseGeneratorsList = (IDictionary<AC_MiddleTierPublic.MTEnum.PulseGeneratorName, AC_MiddleTierPublic.IPulseGenerator>)se.Value;

                            break;

                        case "PulseMeasurements":
                            pulseMeasurementsList = (IDictionary<AC_MiddleTierPublic.MTEnum.PulseReceiverType, AC_MiddleTierPublic.IPulseMeasurementParameters>)se.Value;
                            break;

                        case "PulsePowerCal":
                            // Allowed even though the field is readonly, because this assignment
                            // is inside a constructor.
                            pulsePowerCal = (AC_MiddleTierPublic.IPulsePowerCal)se.Value;
                            break;

                        case "CwFreq":
                            cwFreq = (double)se.Value;
                            break;

                        case "PulseAxis":
                            axisInfo = (AC_MiddleTierPublic.IPulseAxis)se.Value;
                            break;

                        case "IsExternalTriggerMarkingOn":
                            isExternalTriggerMarkingOn = (bool)se.Value;
                            break;

                        case "PGOnOnlyDuringMeasurementProfile":
                            pGOnOnlyDuringMeasurementForProfile = (bool)se.Value;
                            break;
                        // Both spellings map to the same field, so streams written under either
                        // name load; GetObjectData writes only the first spelling.
                        case "ContinuousAcquisitionForPIP":
                        case "ContinousAcquisitionForPIP":
                            continuousAcquistionForPIP = (bool)se.Value;
                            break;

                        // The key must stay spelled exactly as it is, because GetObjectData writes
                        // the same string.
                        case "ContinuousAcquistionControlType": // typo 
                            continuousAcquisitionControlType = (AC_MiddleTierPublic.MTEnum.ContinuousAcquisitionControlType)se.Value;
                            break;

                        case "CProfilingNumPoints":
                            cProfilingNumPoints = (uint)se.Value;
                            break;

                        case "LevelingMode":
                            levelingMode = (AC_MiddleTierPublic.MTEnum.PulseLevelingMode)se.Value;
                            break;

                        case "PtByPtLevelingTolerance":
                            perPointLevelingTolerance = (float)se.Value;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of Pulse", ex);
            }
        }

        /// <summary>
        /// Writes the base data and then this class's fields under the names the serialization
        /// constructor reads. A name changed on one side only will be skipped on load, and that
        /// field will come back at its default.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);

                info.AddValue("PulseMode", pulseMode);
                info.AddValue("SyncType", syncType);
                info.AddValue("TimingReference", timingReference);
                info.AddValue("PRI", pri);
                info.AddValue("PRF", prf);
                info.AddValue("ProvideSync", provideSync);

                info.AddValue("ADCFreq", adcClock);
                info.AddValue("CoupleRcvrInfo", coupleRcvrInfo);
                info.AddValue("ActiveRcvrSel", activeRcvrSel);

                info.AddValue("PulseGenerators", pulseGeneratorsList);
                info.AddValue("PulseMeasurements", pulseMeasurementsList);
                info.AddValue("ZoomMarkerIsOn", zoomMarkerIsOn);

                info.AddValue("CwFreq", cwFreq);
                info.AddValue("PulseAxis", axisInfo);

                info.AddValue("IsExternalTriggerMarkingOn", isExternalTriggerMarkingOn);
                info.AddValue("PGOnOnlyDuringMeasurementProfile", pGOnOnlyDuringMeasurementForProfile);
                // Written with the spelling the constructor lists first; the other spelling is
                // only ever read.
                info.AddValue("ContinuousAcquisitionForPIP", continuousAcquistionForPIP);

                info.AddValue("ContinuousAcquistionControlType", continuousAcquisitionControlType);
                info.AddValue("DesiredCaptureDurationForContinuousAcquisition", desiredCaptureDurationForContinuousAcq);
                info.AddValue("OverrideCaptureDuration", overrideCaptureDuration);
                info.AddValue("CProfilingNumPoints", cProfilingNumPoints);

                info.AddValue("BackupSyncType", backupSyncType);
                info.AddValue("BackupIsExternalTriggerMarkingOn", backupIsExternalTriggerMarkingOn);
                info.AddValue("BackupTriggerOut", backupTriggerOut);

                info.AddValue("PulsePowerCal", pulsePowerCal);

                info.AddValue("LevelingMode", levelingMode);
                info.AddValue("PtByPtLevelingTolerance", perPointLevelingTolerance);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region IVNAApp members

        #region Internal Methods

        /// <summary>
        /// Walks every trace of the channel and drops formats the given mode cannot show. Any trace
        /// with time domain applied goes back to frequency domain whatever the mode. Group-delay
        /// traces become magnitude in Profile and Loopback, and differential AM-PM traces become
        /// magnitude in every mode except PIP and continuous point-in-pulse.
        /// </summary>
        void TurnOffGroupDelayAndTDIfNeedTo(AC_MiddleTierPublic.MTEnum.PulseMode pMode)
        {
            bool tdTurnedOff = false;
            bool gdTurnOff = false;
            bool demodAMPM = false;

            foreach (AC_MiddleTierPublic.ITrace trace in ChannelAccess.TraceCollection)
            {
                if (trace.TimeDomainIsApply)
                {
                    tdTurnedOff = true;

                    trace.TimeDomain.DomainType = AC_MiddleTierPublic.MTEnum.TDModeEnum.FD;
                }

                // Checked after the time-domain step on the same trace. A delay trace switched to
                // Magnitude here no longer matches the AM-PM check below.
                if (trace.GraphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Delay)
                {
                    if (pMode == AC_MiddleTierPublic.MTEnum.PulseMode.Profile
                        || pMode == AC_MiddleTierPublic.MTEnum.PulseMode.Loopback)
                    {
                        gdTurnOff = true;
                        // Change to Magnitude trace format.
                        trace.GraphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Magnitude;
                    }
                }

                if (trace.GraphType == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.DifferentialAMPM)
                {
                    if (!(pMode == AC_MiddleTierPublic.MTEnum.PulseMode.ContinuousPointInPulse
                        || pMode == AC_MiddleTierPublic.MTEnum.PulseMode.PIP))
                    {
                        demodAMPM = true;
                        trace.GraphType = AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Magnitude;
                    }
                }
            }

            // Only one message is shown, chosen in this order: time domain with group delay, then
            // time domain, then group delay, then AM-PM. Example: in Profile mode with one
            // time-domain trace and one differential AM-PM trace, only the time-domain message
            // appears.
            string sMsg = "";

            if (tdTurnedOff && gdTurnOff)
            {
                sMsg = "Time domain and group delay traces are turned off in PIP and Profile mode.";
            }
            else if (tdTurnedOff)
            {
                sMsg = "Time domain traces are turned off in PIP and Profile mode.";
            }
            else if (gdTurnOff)
            {
                sMsg = "Group Delay traces are turned off in PIP and Profile mode.";
            }
            else if (demodAMPM)
            {
                sMsg = "Differential AM-PM traces are turned off in non PIP modes";
            }
            // The empty default message is never shown, since this needs at least one of the flags
            // set.
            if (gdTurnOff || tdTurnedOff || demodAMPM)
            {
                SystemControl.Instance.InformClientOfDisplayMessage(sMsg, AC_MiddleTierPublic.MTEnum.DisplayInfoType.NoGpibControllerInvolved);
            }
        }

        /// <summary>
        /// Brings the channel's sweep in line with the current pulse mode, then queues a full
        /// resend to the instrument. It does nothing unless the channel's measurement type is
        /// Pulse. Any exception is logged and not passed to the caller, so callers cannot tell
        /// whether the sweep changes were made.
        /// </summary>
        internal void SetPulseModeChangeSetCWAppropriately()
        {
            try
            {
                // Only if pulse app is on
                if (this.IsOn)
                {
                    // Profile and Loopback need a linear sweep in CW mode, so the sweep type is
                    // forced to Linear and CW is switched on before the point count is checked.
                    if (this.pulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.Profile
                        || this.pulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.Loopback)
                    {
                        TurnOffGroupDelayAndTDIfNeedTo(this.pulseMode);

                        if (CChannel.CurrentApplication.SweepType != AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Linear)
                        {
                            CChannel.CurrentApplication.SweepType = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Linear;
                        }

                        if (CChannel.CurrentApplication.LinearFrequencySweep.CwMode.IsCwOn == false)
                        {
                            CChannel.CurrentApplication.LinearFrequencySweep.CwMode.IsCwOn = true;
                        }

                        // Loopback mode should only have 1 points
                        if (this.pulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.Loopback
                            && this.SyncType == AC_MiddleTierPublic.MTEnum.PulseSyncType.Synthesizer // Our center frequency is always on here.
                            && this.NumberOfPointsOrPulsesInNonPIP != 1)
                        {
                            // Loopback with Synthesizer sync runs on one point, matching
                            // GetModeSelectedNumberOfPointsOrPulses, which reports 1 for that
                            // pair.
                            this.NumberOfPointsOrPulsesInNonPIP = 1;
                        }
                    }
                    else if (pulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.ContinuousProfile)
                    {
                        // Continuous profiling only needs the trace clean-up; sweep type and CW
                        // mode are left as they are.
                        TurnOffGroupDelayAndTDIfNeedTo(this.pulseMode);
                    }
                    else // attempt to fix A2-00NCHDE  & A6-C2CK2E
                    {
                        // Other modes keep the sweep but copy the CW frequency of a linear sweep
                        // into this setup's CwFreq, so the pulse setup follows the channel's CW
                        // setting.
                        if (CChannel.CurrentApplication.SweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Linear)
                        {
                            this.CwFreq = CChannel.CurrentApplication.LinearFrequencySweep.CwMode.CwFrequency;
                        }
                    }

                    // Every pulse mode that reaches this point gets a periodic start delay sweep.
                    if (CChannel.CurrentApplication.SweepTime.SweepDelayType != AC_MiddleTierPublic.MTEnum.SweepDelayType.PeriodicStartDelay)
                    {
                        CChannel.CurrentApplication.SweepTime.SweepDelayType = AC_MiddleTierPublic.MTEnum.SweepDelayType.PeriodicStartDelay;
                    }

                    // 2 Aug 2007
                    // SR A-00M7UC
                    this.ActionClass.PulseActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.PulseActionBitField.Flag.SendPulseConfig);

                    // Marks the frequency lists, measurement, generator channel and pulse
                    // configuration, data buffers and averaging for resend. The same flag group is
                    // set in RefreshPulsePowerCalBuffers and in the leveling setters, so a change
                    // to the list should be made in all of them.
                    this.ActionClass.ActionFlag.SetOn(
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
                        AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendPulseConfig
                        );

                    // 2 Aug 2007
                    // SR A-00M7UC
                    this.ActionClass.ResetChannelInSyncWithDSP();

                    // settings changes is always needed because some validation on the setup may proceed.
                    // Even if there are no change at all.
                    this.ActionClass.SettingChanges();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetPulseModeChangeSetCWAppropriately.", e);
            }
        }

        #region Constructor/Initialization/Reset

        /// <summary>
        /// Copies a whole pulse setup from clone, or resets to defaults when clone is null. CW
        /// frequency and capture duration are set before SetPulseModeChangeSetCWAppropriately
        /// adjusts the sweep, and the backup and continuous-acquisition steps come after the mode
        /// is copied. Groups that may throw on older clones sit in their own try blocks so later
        /// groups still run. The finally block refreshes the UI for this channel when pulse
        /// measurement is active.
        /// </summary>
        internal void InitializeFromClone(AC_MiddleTierPublic.IPulse clone)
        {
            try
            {
                if (clone == null)
                {
                    SetToDefault();
                }
                else
                {
                    // Leaves define mode. Fields are written directly, so none of the staging or
                    // validation in the PRI, PRF, ADCFreq or PulseMode setters runs here.
                    this.isInDefineMode = false;
                    this.pri = clone.PRI;
                    this.prf = clone.PRF;
                    this.adcClock = clone.ADCFreq;

                    this.activeRcvrSel = clone.ActiveRcvrSelection;
                    this.coupleRcvrInfo = clone.CoupleRcvrInfo;

                    this.pulseMode = clone.PulseMode;
                    this.syncType = clone.SyncType;

                    // Iterates this setup's generators and indexes clone by each key, so clone
                    // must hold every generator name present here.
                    foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.PulseGeneratorName, AC_MiddleTierPublic.IPulseGenerator> pulse in pulseGeneratorsList)
                    {
                        ((PulseGenerators)pulse.Value).InitializeFromClone(clone.PulseGenerators[pulse.Key]);
                    }

                    // This loop goes the other way: it iterates clone's measurements and indexes
                    // this setup's list, so every receiver in clone must also exist here.
                    foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.PulseReceiverType, AC_MiddleTierPublic.IPulseMeasurementParameters> pulse in clone.PulseMeasurements)
                    {
                        ((PulseMeasurements)pulseMeasurementsList[pulse.Key]).InitializeFromClone(pulse.Value);
                    }

                    this.zoomMarkerIsOn = clone.ZoomMarkerIsOn;

                    // 17Aug2007: A-00LRD
                    this.cwFreq = clone.CwFreq;
                    // Relies on cwFreq and the pulse fields above already holding the clone's
                    // values.
                    this.CalculateCaptureDuration();

                    SetPulseModeChangeSetCWAppropriately();

                    ((PulseAxis)this.axisInfo).InitializeFromClone(clone.PulseAxis);
                    this.isExternalTriggerMarkingOn = clone.IsExternalTriggerMarking;
                    this.pGOnOnlyDuringMeasurementForProfile = clone.PGOnOnlyDuringMeasurementForProfile;

                    this.continuousAcquisitionControlType = clone.ContinuousAcquisitionControlType;
                    this.overrideCaptureDuration = clone.OverrideCaptureDuration;
                    this.desiredCaptureDurationForContinuousAcq = clone.DesiredCaptureDuration;
                    this.cProfilingNumPoints = clone.CProfilingNumPoints;

                    Impl.Pulse definePulse;

                    try  // 7 March hard coded to resolve defect
                    {
                        this.backupSyncType = clone.BackupSyncType;
                        this.backupIsExternalTriggerMarkingOn = clone.BackupIsExternalTriggerMarkingOn;
                        this.backupTriggerOut = clone.BackupTriggerOut;

                        // Only acts on an Apply instance in one of the continuous modes. There it
                        // rechecks PRI and start delays and, under sweep-trigger control, forces
                        // external sync and trigger settings.
                        CheckContinuousAcquistionDependencies();

                        // For an Apply instance, the save/restore state is advanced with the
                        // clone's control type. The resulting flags are copied to the define copy
                        // so both copies agree.
                        if (this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply)
                        {
                            CheckForSaveRestoreSpecialParameters(true, continuousAcquisitionControlType);

                            definePulse = GetDefinePulseSetup();

                            definePulse.newRestore = this.newRestore;
                            definePulse.newSave = this.newSave;
                        }
                    }
                    catch (Exception)
                    {
                        // For backward compatibility
                    }

                    try  // 7 March hard coded to resolve defect
                    {
                        ((PulsePowerCal)this.PulsePowerCal).InitializeFromClone(clone.PulsePowerCal); // Define or apply always update together too.
                    }
                    catch (Exception)
                    {
                        MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone(PulsePowerCal)");
                    }

                    try  // 7 March hard coded to resolve defect
                    {
                        this.levelingMode = clone.LevelingMode;
                        this.perPointLevelingTolerance = clone.PerPointLevelingTolerance;
                    }
                    catch (Exception)
                    {
                        MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone for leveling related items.");
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                try
                {
                    // UI refresh only happens for a channel whose measurement type is Pulse. A
                    // failure here does not undo anything copied above.
                    if (this.IsOn)
                    {
                        ((Channel)SystemControl.Instance.ChannelCollection[(int)this.chanNum]).InformUIToUpdateChannelInfo();
                        ((ApplicationBase)SystemControl.Instance.ChannelCollection[(int)this.chanNum].CurrentApplication).InformMarkerModeChange();
                        ((ApplicationBase)SystemControl.Instance.ChannelCollection[(int)this.chanNum].CurrentApplication).InformLimitModeChange();
                    }
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// Loads the settings a calibration was taken with into both this setup and the channel's
        /// define copy. In a chain such as pri = definePulse.PRI = clone.PRI, pri receives
        /// clone.PRI itself, since a C# assignment expression yields its right-hand value, while
        /// the define copy goes through its PRI setter. A null clone changes nothing.
        /// </summary>
        internal void InitializeFromCloneForCal(AC_MiddleTierPublic.IPulseCalSetup clone)
        {

            try
            {
                if (clone != null)
                {
                    Impl.Pulse definePulse = GetDefinePulseSetup();
                    pri = definePulse.PRI = clone.PRI;
                    prf = definePulse.PRF = clone.PRF;
                    this.adcClock = definePulse.adcClock = clone.ADCFreq;
                    this.coupleRcvrInfo = definePulse.coupleRcvrInfo = clone.CoupleRcvrInfo;

                    pulseMode = definePulse.pulseMode = clone.PulseMode;
                    this.syncType = definePulse.syncType = clone.SyncType;

                    // Iterates this setup's measurements, so clone.PulseMeasurements must hold
                    // every receiver key present here.
                    foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.PulseReceiverType, AC_MiddleTierPublic.IPulseMeasurementParameters> pulse in pulseMeasurementsList)
                    {
                        ((PulseMeasurements)pulse.Value).InitializeFromClone(clone.PulseMeasurements[pulse.Key]);
                    }

                    // 17Aug2007: A-00LRD
                    cwFreq = definePulse.cwFreq = clone.CwFreq;

                    // The calibration's point count becomes the continuous profiling count on both
                    // copies.
                    cProfilingNumPoints = definePulse.cProfilingNumPoints = clone.NumPoints;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works like InitializeFromClone except for generators. A generator enabled in clone gets
        /// all its settings copied; a disabled one is only switched off here and keeps its other
        /// values. This method leaves isInDefineMode, the continuous-acquisition checks and the
        /// save/restore flags alone, and does no UI refresh. A null clone resets to defaults.
        /// </summary>
        internal void InitializeFromCloneOnlyIfEnabled(AC_MiddleTierPublic.IPulse clone)
        {
            try
            {
                if (clone != null)
                {
                    this.pri = clone.PRI;
                    this.prf = clone.PRF;
                    this.adcClock = clone.ADCFreq;

                    this.activeRcvrSel = clone.ActiveRcvrSelection;
                    this.coupleRcvrInfo = clone.CoupleRcvrInfo;

                    this.pulseMode = clone.PulseMode;
                    this.syncType = clone.SyncType;

                    foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.PulseGeneratorName, AC_MiddleTierPublic.IPulseGenerator> pulse in pulseGeneratorsList)
                    {
                        // clone.PulseGenerators must hold every key of this setup's list. A key it
                        // lacks throws out of the loop into the outer catch, leaving the fields
                        // after it uncopied.
                        if (clone.PulseGenerators[pulse.Key].IsEnable)
                        {
                            ((PulseGenerators)pulse.Value).InitializeFromClone(clone.PulseGenerators[pulse.Key]);
                        }
                        else
                        {
                            ((PulseGenerators)pulse.Value).IsEnable = false;
                        }
                    }

                    foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.PulseReceiverType, AC_MiddleTierPublic.IPulseMeasurementParameters> pulse in pulseMeasurementsList)
                    {
                        ((PulseMeasurements)pulse.Value).InitializeFromClone(clone.PulseMeasurements[pulse.Key]);
                    }

                    this.zoomMarkerIsOn = clone.ZoomMarkerIsOn;

                    // 17Aug2007: A-00LRD
                    this.cwFreq = clone.CwFreq;

                    this.CalculateCaptureDuration();

                    SetPulseModeChangeSetCWAppropriately();

                    ((PulseAxis)this.axisInfo).InitializeFromClone(clone.PulseAxis);
                    this.isExternalTriggerMarkingOn = clone.IsExternalTriggerMarking;
                    this.pGOnOnlyDuringMeasurementForProfile = clone.PGOnOnlyDuringMeasurementForProfile;

                    this.continuousAcquisitionControlType = clone.ContinuousAcquisitionControlType;
                    this.overrideCaptureDuration = clone.OverrideCaptureDuration;
                    this.desiredCaptureDurationForContinuousAcq = clone.DesiredCaptureDuration;
                    this.cProfilingNumPoints = clone.CProfilingNumPoints;

                    try  // 7 March hard coded to resolve defect
                    {
                        this.backupSyncType = clone.BackupSyncType;
                        this.backupIsExternalTriggerMarkingOn = clone.BackupIsExternalTriggerMarkingOn;
                        this.backupTriggerOut = clone.BackupTriggerOut;
                    }
                    catch (Exception)
                    {
                        // For backward compatibility
                    }

                    try  // 7 March hard coded to resolve defect
                    {
                        ((PulsePowerCal)this.PulsePowerCal).InitializeFromClone(clone.PulsePowerCal); // Define or apply always update together too.
                    }
                    catch (Exception)
                    {
                        MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone(PulsePowerCal)");
                    }

                    try  // 7 March hard coded to resolve defect
                    {
                        this.levelingMode = clone.LevelingMode;
                        this.perPointLevelingTolerance = clone.PerPointLevelingTolerance;
                    }
                    catch (Exception)
                    {
                        MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone for pulse leveling related items.");
                    }
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Restores fixed default values for every pulse field and nested object.
        /// SetPulseModeChangeSetCWAppropriately runs with pulseMode already PIP. On a channel in
        /// pulse measurement with a linear sweep, it therefore copies the sweep's CW frequency over
        /// the 70000 set just before.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                this.isInDefineMode = false;
                this.pri = 0.00001;
                this.prf = 100000;
                // Default ADC clock; the PRI and PRF setters derive their limits from this value
                // through MaxPRIAllowed.
                this.adcClock = 396000000;

                this.activeRcvrSel = AC_MiddleTierPublic.MTEnum.PulseReceiverType.TypeA_WideIF_OneTerminal;
                this.coupleRcvrInfo = true;  // coupled is the default 

                // Set through the base property rather than a field, unlike the values around it.
                this.NumberOfPointsOrPulsesInNonPIP = 51;

                this.pulseMode = AC_MiddleTierPublic.MTEnum.PulseMode.PIP;
                this.syncType = AC_MiddleTierPublic.MTEnum.PulseSyncType.Video;
                this.provideSync = false;

                foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.PulseGeneratorName, AC_MiddleTierPublic.IPulseGenerator> pulse in pulseGeneratorsList)
                {
                    ((PulseGenerators)pulse.Value).SetToDefault();
                }

                foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.PulseReceiverType, AC_MiddleTierPublic.IPulseMeasurementParameters> pulse in pulseMeasurementsList)
                {
                    ((PulseMeasurements)pulse.Value).SetToDefault();
                }

                this.zoomMarkerIsOn = false;

                // 17Aug2007: A-00LRD
                this.SetCwFreqValidator(((SystemConfiguration)SystemControl.Instance.Configuration).GetLowSrcFreq(), ((SystemConfiguration)SystemControl.Instance.Configuration).GetHighSrcFreq());
                // The validator range comes from the system configuration's source frequency
                // limits just above. The field itself is written directly, so that validator is
                // not applied to this value.
                this.cwFreq = 70000;

                SetPulseModeChangeSetCWAppropriately();

                ((PulseAxis)this.axisInfo).SetToDefault();
                this.isExternalTriggerMarkingOn = false;
                this.pGOnOnlyDuringMeasurementForProfile = false;

                this.continuousAcquistionForPIP = false;
                this.continuousAcquisitionControlType = AC_MiddleTierPublic.MTEnum.ContinuousAcquisitionControlType.SweepTrigger;
                this.overrideCaptureDuration = false;
                this.desiredCaptureDurationForContinuousAcq = 200e-6;

                this.cProfilingNumPoints = 51;

                this.backupSyncType = AC_MiddleTierPublic.MTEnum.PulseSyncType.Video;
                this.backupIsExternalTriggerMarkingOn = false;
                this.backupTriggerOut = false;

                ((PulsePowerCal)this.pulsePowerCal).SetToDefault();

                this.levelingMode = AC_MiddleTierPublic.MTEnum.PulseLevelingMode.Off;
                this.perPointLevelingTolerance = 1f;
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region IPulse members

        #region Pulse state and Pulse Mode

        /// <summary>
        /// True only when the channel reference exists and its measurement type is Pulse; a null
        /// channel counts as off rather than throwing.
        /// </summary>
        public override bool IsOn
        {
            get
            {
                bool valueToRtn = false;

                if(this.CChannel != null)
                {
                    if (this.CChannel.ApplicationMeasurementType == AC_MiddleTierPublic.MTEnum.ApplicationMeasurementEnum.Pulse)
                    {
                        valueToRtn = true;
                    }
                }
                return valueToRtn;
            }
        }

        #region PulseMode
        /// <summary>
        ///Sets the pulse mode of the define setup without validation.
        /// </summary>
        private void SetPulseModeInDefineState(AC_MiddleTierPublic.MTEnum.PulseMode val)
        {
            try
            {
                // Define copies take any mode without checks; the check happens later, when the
                // define setup is validated.
                this.pulseMode = val;
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vEx)
            {
                throw vEx;
            }
        }

        /// <summary>
        /// Enforces what continuous point-in-pulse and continuous profiling need, on an Apply
        /// instance only; other creation types and modes return at once. PRI and start delays are
        /// rechecked and mirrored into the define copy. Under SweepTrigger control, external sync,
        /// external trigger marking and trigger-out are switched on.
        /// </summary>
        void CheckContinuousAcquistionDependencies()
        {
            if (CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply)
            {
                if (pulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.ContinuousPointInPulse
                    || pulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.ContinuousProfile)
                {
                    // A false result from the range check against the current ADC clock leads to
                    // this instance's pri being copied into the define copy, and listeners are
                    // told of the change.
                    if (ValidateMinMaxPRI(this.adcClock) == false)
                    {
                        Impl.Pulse definePulse = GetDefinePulseSetup();
                        definePulse.SetPRIWithoutValidation(this.pri);

                        SystemControl.Instance.InformClientOfDisplayMessage("PRI/PRF adjusted due to recent changes.", AC_MiddleTierPublic.MTEnum.DisplayInfoType.NoGpibControllerInvolved);

                        if (PriOrPrfRangeChangeEvent != null)
                            PriOrPrfRangeChangeEvent(this, null);
                    }

                    // ValidateStartDelay for the current processing mode returns true when it
                    // altered a start delay. The altered value is then copied to the same receiver
                    // in the define copy.
                    foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.PulseReceiverType, AC_MiddleTierPublic.IPulseMeasurementParameters> p in this.PulseMeasurements)
                    {
                        if (p.Value.ValidateStartDelay(this.ProcessingMode))
                        {
                            Impl.Pulse definePulse = GetDefinePulseSetup();

                            definePulse.PulseMeasurements[p.Key].StartDelay = p.Value.StartDelay;
                        }
                    }

                    if (continuousAcquisitionControlType == AC_MiddleTierPublic.MTEnum.ContinuousAcquisitionControlType.SweepTrigger)
                    {
                        // Sync type and trigger marking are set through this instance's properties
                        // but as plain fields on the define copy, so the define copy skips
                        // whatever the setters do beyond storing.
                        if (this.SyncType != AC_MiddleTierPublic.MTEnum.PulseSyncType.External)
                        {
                            this.SyncType = AC_MiddleTierPublic.MTEnum.PulseSyncType.External;
                            GetDefinePulseSetup().syncType = AC_MiddleTierPublic.MTEnum.PulseSyncType.External;
                        }

                        if (this.IsExternalTriggerMarking == false)
                        {
                            this.IsExternalTriggerMarking = true;
                            GetDefinePulseSetup().isExternalTriggerMarkingOn = true;
                        }

                        // Trigger-out is switched on through the implementation class's
                        // SetEnableTriggerOut, with false as the second argument.
                        if (SystemControl.Instance.Trigger.EnableTriggerOut == false)
                        {
                            // call set method between package of classes.  Cast to an implemenation class 
                            // whereas the System Control returns an interface class
                            ((Trigger)SystemControl.Instance.Trigger).SetEnableTriggerOut(true, false);
                        }

                        if (pulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.ContinuousPointInPulse)
                        {
                            // Continuous point-in-pulse in a linear or log sweep cannot run with
                            // one CW point, so a CW count below 2 is raised to 2.
                            // GetMinMaxNumPointsAllowed gives the same minimum.
                            if (ChannelAccess.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Linear
                                || ChannelAccess.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Log)
                            {
                                // do not allow 1 points when doing CAT4 !!!
                                if (ChannelAccess.LinearFrequencySweep.CwMode.IsCwOn && ChannelAccess.LinearFrequencySweep.CwMode.NumPoints < 2)
                                {
                                    ChannelAccess.LinearFrequencySweep.CwMode.NumPoints = 2;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes PRI and PRF from a calibration setup only when the PRI differs from this
        /// instance's, so a PRF difference alone is ignored. This instance's fields are written
        /// directly, while the define side is set through RepetitionInterval and
        /// RepetitionFrequency. For a Define instance, GetDefineSetup returns itself, so both
        /// writes land on the same object.
        /// </summary>
        internal void RecallPulseCalSetup(AC_MiddleTierPublic.IPulseCalSetup calSetup)
        {
            if (calSetup.PRI != this.PRI)
            {
                this.pri = calSetup.PRI;
                this.GetDefineSetup().RepetitionInterval = calSetup.PRI;
                this.prf = calSetup.PRF;
                this.GetDefineSetup().RepetitionFrequency = calSetup.PRF;
            }
        }
        /// <summary>
        /// Still in apply mode
        /// </summary>
        /// <param name="val"></param>
        private void SetPulseModeInApplyState(AC_MiddleTierPublic.MTEnum.PulseMode val)
        {
            // Stages a mode change for an Apply instance. The new mode goes into the define copy
            // and the define copy is validated. Only on a valid result does this instance switch,
            // then adjust RF cal, save/restore state, continuous-acquisition settings and the
            // sweep. On an invalid result the define copy's mode is put back and
            // SetupCorrectionFailed is thrown; the same mode, or a non-Apply instance, does
            // nothing.
            try
            {
                if (CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply)
                {
                    AC_MiddleTierPublic.MTEnum.PulseMode prevPulseMode = this.pulseMode;
                    AC_MiddleTierPublic.MTEnum.PulseMode workingValue = this.pulseMode;

                    Exception appropriateException = null;

                    if (prevPulseMode != val)
                    {
                        Impl.Pulse definePulse = GetDefinePulseSetup();

                        // The instance variable holds the Validated Value.
                        definePulse.PulseMode = val;

                        AC_MiddleTierPublic.IPulseStatus statusValue = this.ValidateSetup(definePulse);

                        if (statusValue.OveralStat == AC_MiddleTierPublic.MTEnum.PulseValidStatus.SetupIsValid)
                        {
                            try
                            {
                                // VNA does not respond to GPIB -first time only
                                if (statusValue.Warnings.Contains(AC_MiddleTierPublic.MTEnum.PulseWarningStatus.PRI_Adjusted))
                                {
                                    // A PRI_Adjusted warning means validation moved the define
                                    // copy's interval, so both pri and prf are taken from it to
                                    // keep the copies equal.
                                    pri  = definePulse.pri;
                                    prf = definePulse.prf;
                                }

                                // The mode is committed before the follow-up steps, since each of
                                // them reads pulseMode.
                                this.pulseMode = val;

                                CheckIfNeedToTurnOffRFCal(val);

                                // Advances the save/restore state for the new mode, then copies
                                // both flags into the define copy so the two copies stay paired.
                                CheckForSaveRestoreSpecialParameters(true, continuousAcquisitionControlType);
                                definePulse.newRestore = this.newRestore;
                                definePulse.newSave = this.newSave;

                                CheckContinuousAcquistionDependencies();

                                this.SetPulseModeChangeSetCWAppropriately();
                            }
                            catch(Exception)
                            {
                            }
                            finally
                            {
                                // Raised from the finally block, so listeners and the UI are
                                // informed even when a follow-up step above fails.
                                if (PulseModeChangeEvent != null)
                                    PulseModeChangeEvent(this, new AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PulseMode>(this.pulseMode));

                                //No Pulse Mode option causes UI to update as it fires a channel event.
                                this.InformUIMarkersAndLimits();
                            }

                            // Check if trigger need to need ON/OFF due the mode change.
                            // SR 1-5KGM06
                            SystemControl.Instance.Trigger.UpdateTriggerOutState();
                        }
                        else
                        {
                            // Only applies
                            workingValue = prevPulseMode;

                            // Restore Define Mode
                            definePulse.pulseMode = prevPulseMode;

                            appropriateException = new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.SetupCorrectionFailed, "Mode change will cause some invalid parameters.", "Invalid setup.");
                        }
                        if (appropriateException != null)
                            throw appropriateException;
                    }
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vEx)
            {
                throw vEx;
            }
        }

        /// <summary>
        /// Reads return the field. Writes on an Apply instance go through staged validation in
        /// SetPulseModeInApplyState; on a Define instance the mode is stored as given.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.PulseMode PulseMode
        {
            get
            {
                return this.pulseMode;
            }
            set
            {
                if (this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply)
                {
                    this.SetPulseModeInApplyState(value);
                }
                else
                {
                    this.SetPulseModeInDefineState(value);
                }
            }
        }

        /// <summary>
        /// Turns off the channel's RF calibration when it is on, was taken in pulse measurement,
        /// and its stored pulse mode differs from cMode. The message is shown even when messages
        /// are suppressed.
        /// </summary>
        void CheckIfNeedToTurnOffRFCal(AC_MiddleTierPublic.MTEnum.PulseMode cMode)
        {
            if (SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.RFCalibrator.CalStatus == true
                && SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.RFCalibrator.ExistingCal.AppMeasurementType == AC_MiddleTierPublic.MTEnum.ApplicationMeasurementEnum.Pulse
                && SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.RFCalibrator.ExistingCal.PulseCalSetup.PulseMode != cMode)
            {
                SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress("Calibration will also be turned off.", AC_MiddleTierPublic.MTEnum.DisplayInfoType.NoGpibControllerInvolved);
                SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.RFCalibrator.CalStatus = false;
            }

            // Loopback and Profile also clear autosense in the calibrator's parameters, but only
            // when the calibrator exists and the flag is set.
            if (cMode == AC_MiddleTierPublic.MTEnum.PulseMode.Loopback || cMode == AC_MiddleTierPublic.MTEnum.PulseMode.Profile)
            {
                if (SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.RFCalibrator != null)
                {
                    if (SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.RFCalibrator.ACParams.useAutoSense == true)
                    {
                        SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection.RFCalibrator.ACParams.useAutoSense = false;
                    }
                }
            }
        }
        #endregion

        #region SyncType

        /// <summary>
        /// Only used in remote Save or Recall save to save all the relevant traces setting and trace numbers with their
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.PulseSyncType BackupSyncType
        {
            get
            {
                return backupSyncType;
            }
            set
            {
                backupSyncType = value;
            }
        }

        /// <summary>
        /// Only used in remote Save or Recall save to save all the relevant traces setting and trace numbers with their
        /// </summary>
        public bool BackupIsExternalTriggerMarkingOn
        {
            get
            {
                return backupIsExternalTriggerMarkingOn;
            }
            set
            {
                backupIsExternalTriggerMarkingOn = value;
            }
        }

        /// <summary>
        /// Only used in remote Save or Recall save to save all the relevant traces setting and trace numbers with their
        /// </summary>
        public bool BackupTriggerOut
        {
            get
            {
                return backupTriggerOut;
            }
            set
            {
                backupTriggerOut = value;
            }
        }

        #endregion

        #region Pulse Timing Attribute

        /// <summary>
        /// Stores any value and then raises TimingReferenceChangeEvent; no validation or staging to
        /// the define copy happens.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.PulseTimingReference TimingReference
        {
            get
            {
                return timingReference;
            }
            set
            {
                try
                {
                    timingReference = value;
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vEx)
                {
                    throw vEx;
                }
                finally
                {
                    if (this.TimingReferenceChangeEvent != null)
                        this.TimingReferenceChangeEvent(this, new AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PulseTimingReference>(timingReference));
                }
            }
        }
        #endregion
        #region PRI

        /// <summary>
        /// The instance does not hold the setup currently configured
        /// SR A-094GEH
        /// </summary>

        public double PRI
        {
            get
            {
                return pri;
            }
            // Validates against limits derived from the ADC clock and the current mode. On an
            // Apply instance it then stages the accepted value in the define copy and validates
            // the whole define setup. The finally block always stores priVal and raises
            // PriOrPrfRangeChangeEvent. priVal holds the accepted value, or the current one after
            // a failed range check or setup check.
            set
            {
                // Starts as the current value so a validator that throws leaves no change. A range
                // error is kept and thrown after the staging block.
                double priVal = pri;
                double currentPriVal = pri;

                Exception appropriateException = null;

                try
                {

                    // Limits are recomputed on every set because they depend on adcClock, the
                    // pulse mode and the continuous-acquisition control type, any of which may
                    // have changed. The mode enum is cast by numeric value to
                    // DigitizerProcessingMode.
                    this.RepetitionIntervalValidator.ValidationSpec.Max = PulseHelperFunctions.MaxPRIAllowed(adcClock);
                    this.RepetitionIntervalValidator.ValidationSpec.Min = PulseHelperFunctions.GetMinPRIAllowed((AC_MiddleTierPublic.MTEnum.DigitizerProcessingMode)this.pulseMode, continuousAcquisitionControlType);

                    // Validate writes the value it accepts into priVal, which may differ from the
                    // argument.
                    this.RepetitionIntervalValidator.Validate(value, ref priVal);
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vaex)
                {
                    appropriateException = vaex;
                }

                try
                {

                    // Staging runs only when the accepted value differs from the current one and
                    // this is an Apply instance; otherwise the finally block just stores priVal.
                    // Example: a value the validator rejects leaves priVal equal to currentPriVal,
                    // so this block is skipped and the range exception is thrown.
                    if (priVal != currentPriVal
                        && this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply)
                    {
                        // The instance variable holds the Validated Value.

                        Impl.Pulse definePulse = GetDefinePulseSetup();

                        // Kept to roll the define copy back if the staged setup fails validation.
                        double definePri = definePulse.PRI;

                        // Set the PRIVal without Validation
                        definePulse.SetPRIWithoutValidation(priVal);

                        AC_MiddleTierPublic.IPulseStatus statusValue = this.ValidateSetup(definePulse);

                        if (statusValue.OveralStat == AC_MiddleTierPublic.MTEnum.PulseValidStatus.SetupIsValid)
                        {
                            // Inform VNA to update its setup
                            PerformDoneEditing();
                        }
                        else
                        {
                            // Only applies. 
                            priVal = currentPriVal;

                            // Keep Define mode same as apply
                            definePulse.SetPRIWithoutValidation(definePri);

                            appropriateException = new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.SetupCorrectionFailed, "PRI changes causes some invalid parameters.", "Invalid Setup.");
                        }
                    }
                    if (appropriateException != null)
                        throw appropriateException;
                }

                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vaex)
                {
                    throw vaex;
                }
                finally
                {
                    // Assign true value to the core because the validation of the other setup may causes change.
                    this.SetPRIWithoutValidation(priVal);

                    // Do not fire event here when errored.
                    if (this.PriOrPrfRangeChangeEvent != null)
                        this.PriOrPrfRangeChangeEvent(this, null);
                }
            }
        }

        /// <summary>
        /// An Apply instance finds the define copy registered for its channel in the pulse
        /// controller. A Define instance is its own define copy, so staging code can call this in
        /// either case.
        /// </summary>
        internal override AbstractIFDigitizerSetup GetDefineSetup()
        {
            if (this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply)
            {
                return (AbstractIFDigitizerSetup)SystemControl.Instance.PulseController.DefinePulseSetups[this.chanNum];
            }
            else
            {
                return this;
            }
        }

        /// <summary>
        /// Same lookup typed as Pulse; the cast throws InvalidCastException if the controller holds
        /// another type for this channel.
        /// </summary>
        internal Pulse GetDefinePulseSetup()
        {
            if (CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply)
            {
                return (Pulse)SystemControl.Instance.PulseController.DefinePulseSetups[chanNum];
            }
            else
            {
                return this;
            }
        }

        /// <summary>
        /// Asks the pulse controller to finish editing for this channel. The flag stops nested
        /// calls: if DoneEditing leads back here while it runs, the inner call returns at once.
        /// </summary>
        internal override void PerformDoneEditing()
        {
            if (this.performingDoneEditing == false)
            {
                this.performingDoneEditing = true;
                ((PulseController)SystemControl.Instance.PulseController).DoneEditing(this.chanNum);
                this.performingDoneEditing = false;
            }
        }

        /// <summary>
        /// Runs definePulse's validation but passes this instance's lastValidateStatus by
        /// reference. The new status object is therefore stored here, not on definePulse, and is
        /// also what gets returned.
        /// </summary>
        internal AC_MiddleTierPublic.IPulseStatus ValidateSetup(Pulse definePulse)
        {
            definePulse.ValidateSetup(false, ref lastValidateStatus);
            AC_MiddleTierPublic.IPulseStatus tempValueToRtn = lastValidateStatus as AC_MiddleTierPublic.IPulseStatus;
            return tempValueToRtn;
        }

        /// <summary>
        /// prf and pri are kept reciprocal; for example, 250000 Hz gives a pri of 4e-6 s. A zero
        /// argument gives positive infinity for the other field, since double division by zero does
        /// not throw.
        /// </summary>
        private void SetPRFWithoutValidation(double val)
        {
            this.prf = val;
            this.pri = 1 / this.prf;
        }
        private void SetPRIWithoutValidation(double val)
        {
            this.pri = val;
            this.prf = 1 / this.pri;
        }
        #endregion

        #region PRF
        public double PRF
        {
            get
            {
                return prf;
            }
            // Mirror of the PRI setter in frequency terms. The limits are the reciprocals of the
            // PRI limits, so the smallest allowed PRI gives the largest allowed PRF. Example: a
            // minimum PRI of 1e-6 s becomes a maximum PRF of 1e6 Hz.
            set
            {
                double cPrfVal = prf;
                double workPrfVal = prf;

                Exception appropriateException = null;

                try
                {

                    this.RepetitionFrequencyValidator.ValidationSpec.Max = 1 / PulseHelperFunctions.GetMinPRIAllowed((AC_MiddleTierPublic.MTEnum.DigitizerProcessingMode)pulseMode, continuousAcquisitionControlType);
                    this.RepetitionFrequencyValidator.ValidationSpec.Min = 1 / PulseHelperFunctions.MaxPRIAllowed(adcClock);

                    this.RepetitionFrequencyValidator.Validate(value, ref cPrfVal);
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vaex)
                {
                    appropriateException = vaex;
                }

                try
                {
                    // Looks up the define copy directly from the controller, which requires a
                    // Pulse define setup to be registered for this channel.
                    if (cPrfVal != workPrfVal
                        && this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply)
                    {
                        // The instance variable holds the Validated Value.

                        Impl.Pulse definePulse = (Impl.Pulse)SystemControl.Instance.PulseController.DefinePulseSetups[this.chanNum];

                        double definePrf = definePulse.PRF;

                        // Set the PRFVal without Validation
                        definePulse.SetPRFWithoutValidation(cPrfVal);

                        // The define setup is validated here and again through
                        // ValidateSetup(definePulse). Both store into this instance's
                        // lastValidateStatus, so the second result is the one checked.
                        definePulse.ValidateSetup(false, ref lastValidateStatus);
                        AC_MiddleTierPublic.IPulseStatus statusValue = this.ValidateSetup(definePulse);

                        if (statusValue.OveralStat == AC_MiddleTierPublic.MTEnum.PulseValidStatus.SetupIsValid)
                        {
                            // Inform VNA to update its setup
                            PerformDoneEditing();
                        }
                        else
                        {
                            // Only applies. 
                            cPrfVal = workPrfVal;

                            // Keep Define mode same as apply
                            definePulse.SetPRFWithoutValidation(definePrf);

                            appropriateException = new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.SetupCorrectionFailed, "PRF changes causes some invalid parameters.", "Invalid Setup.");
                        }
                    }
                    if (appropriateException != null)
                        throw appropriateException;
                }

                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vaex)
                {
                    throw vaex;
                }
                finally
                {
                    // Assign true value to the core because the validation of the other setup may causes change.
                    this.SetPRFWithoutValidation(cPrfVal);

                    // Do not fire event here when errored.
                    if (this.PriOrPrfRangeChangeEvent != null)
                        this.PriOrPrfRangeChangeEvent(this, null);
                }
            }
        }
        #endregion

        #region Points or Pulses
        /// <summary>
        /// Routes a point count to the store the current mode uses. PIP and continuous
        /// point-in-pulse refuse it, continuous profiling sets CProfilingNumPoints, and every other
        /// mode sets the non-PIP count. The refusal reaches the caller only under remote GPIB
        /// control when no state is being recalled; otherwise it is ignored.
        /// </summary>
        protected override void SetModeSelectedNumberOfPointsOrPulses(uint value)
        {
            try
            {
                if (this.PulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.PIP
                    || this.PulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.ContinuousPointInPulse)
                {
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.WrongValuePassedInto, "Not Allowed. Only have 1 points in PIP", "Not Allowed.");
                }
                else if (this.PulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.ContinuousProfile)
                {
                    CProfilingNumPoints = value;
                }
                else
                {
                    NumberOfPointsOrPulsesInNonPIP = value;
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vaex)
            {
                // SR A-00SC6E
                if (SystemControl.Instance.GpibInRemote && SystemControl.Instance.InRecallState != true)
                {
                    throw vaex;
                }
            }
        }
        /// <summary>
        /// Reports the count for the current mode: the application's point count for continuous
        /// point-in-pulse, CProfilingNumPoints for continuous profiling, 1 for PIP and for Loopback
        /// with Synthesizer sync, and the non-PIP count otherwise.
        /// </summary>
        protected override uint GetModeSelectedNumberOfPointsOrPulses()
        {
            uint valueToRtn = 0;

            switch (this.pulseMode)
            {

                case AC_MiddleTierPublic.MTEnum.PulseMode.ContinuousPointInPulse:
                    valueToRtn = (uint)this.getAppNPoints();
                    break;
                case AC_MiddleTierPublic.MTEnum.PulseMode.ContinuousProfile:
                    valueToRtn = CProfilingNumPoints;
                    break;
                case AC_MiddleTierPublic.MTEnum.PulseMode.PIP:
                    valueToRtn = 1;
                    break;
                case AC_MiddleTierPublic.MTEnum.PulseMode.Loopback:
                    if (this.SyncType == AC_MiddleTierPublic.MTEnum.PulseSyncType.Synthesizer)
                    {
                        valueToRtn = 1;
                    }
                    else
                    {
                        valueToRtn = NumberOfPointsOrPulsesInNonPIP;
                    }
                    break;
                default:
                    valueToRtn = NumberOfPointsOrPulsesInNonPIP;
                    break;
            }

            return valueToRtn;
        }
        #endregion

        #region Validation

        /// <summary>
        /// Checks the pulse definitions that a generator's mode uses and records each invalid one
        /// under the generator's name in rtn. Single checks one pulse, Double two, Staggered three
        /// and Stagger_Double four; Burst checks the burst setup instead, and other modes add
        /// nothing. A status entry for the generator is created only on its first failure.
        /// </summary>
        protected void ValidateMode(AC_MiddleTierPublic.IPulseGenerator p
            , AC_MiddleTierPublic.IPulseStatus rtn
            )
        {
            AC_MiddleTierPublic.MTEnum.PulseGeneratorName name = p.GeneratorAssignedName;

            switch (p.Mode)
            {
                case AC_MiddleTierPublic.MTEnum.PulseGeneratorMode.Burst:
                    if (!p.BurstSetup.IsValid)
                    {
                        if (!rtn.GeneratorStat.ContainsKey(name))
                        {
                            rtn.GeneratorStat.Add(name, new PulseGeneratorStat() as AC_MiddleTierPublic.IPulseGeneratorStat);
                        }
                        rtn.GeneratorStat[name].Stat.Add(AC_MiddleTierPublic.MTEnum.PulseValidStatus.BurstInfoInvalid);
                    }
                    break;

                case AC_MiddleTierPublic.MTEnum.PulseGeneratorMode.Single:

                    // PulseInfo is indexed from zero, while the status codes count from 1.
                    if (!p.PulseInfo[0].IsValid)
                    {
                        if (!rtn.GeneratorStat.ContainsKey(name))
                        {
                            rtn.GeneratorStat.Add(name, new PulseGeneratorStat());
                        }
                        rtn.GeneratorStat[name].Stat.Add(AC_MiddleTierPublic.MTEnum.PulseValidStatus.PulseInfo1Invalid);
                    }
                    break;

                case AC_MiddleTierPublic.MTEnum.PulseGeneratorMode.Double:

                    if (!p.PulseInfo[0].IsValid)
                    {
                        if (!rtn.GeneratorStat.ContainsKey(name))
                        {
                            rtn.GeneratorStat.Add(name, new PulseGeneratorStat());
                        }
                        rtn.GeneratorStat[name].Stat.Add(AC_MiddleTierPublic.MTEnum.PulseValidStatus.PulseInfo1Invalid);
                    }
                    if (!p.PulseInfo[1].IsValid)
                    {
                        if (!rtn.GeneratorStat.ContainsKey(name))
                        {
                            rtn.GeneratorStat.Add(name, new PulseGeneratorStat());
                        }
                        rtn.GeneratorStat[name].Stat.Add(AC_MiddleTierPublic.MTEnum.PulseValidStatus.PulseInfo2Invalid);
                    }

                    break;

                case AC_MiddleTierPublic.MTEnum.PulseGeneratorMode.Staggered:

                    if (!p.PulseInfo[0].IsValid)
                    {
                        if (!rtn.GeneratorStat.ContainsKey(name))
                        {
                            rtn.GeneratorStat.Add(name, new PulseGeneratorStat());
                        }
                        rtn.GeneratorStat[name].Stat.Add(AC_MiddleTierPublic.MTEnum.PulseValidStatus.PulseInfo1Invalid);
                    }
                    if (!p.PulseInfo[1].IsValid)
                    {
                        if (!rtn.GeneratorStat.ContainsKey(name))
                        {
                            rtn.GeneratorStat.Add(name, new PulseGeneratorStat());
                        }
                        rtn.GeneratorStat[name].Stat.Add(AC_MiddleTierPublic.MTEnum.PulseValidStatus.PulseInfo2Invalid);
                    }
                    if (!p.PulseInfo[2].IsValid)
                    {
                        if (!rtn.GeneratorStat.ContainsKey(name))
                        {
                            rtn.GeneratorStat.Add(name, new PulseGeneratorStat());
                        }
                        rtn.GeneratorStat[name].Stat.Add(AC_MiddleTierPublic.MTEnum.PulseValidStatus.PulseInfo3Invalid);
                    }
                    break;

                case AC_MiddleTierPublic.MTEnum.PulseGeneratorMode.Stagger_Double:

                    if (!p.PulseInfo[0].IsValid)
                    {
                        if (!rtn.GeneratorStat.ContainsKey(name))
                        {
                            rtn.GeneratorStat.Add(name, new PulseGeneratorStat());
                        }
                        rtn.GeneratorStat[name].Stat.Add(AC_MiddleTierPublic.MTEnum.PulseValidStatus.PulseInfo1Invalid);
                    }
                    if (!p.PulseInfo[1].IsValid)
                    {
                        if (!rtn.GeneratorStat.ContainsKey(name))
                        {
                            rtn.GeneratorStat.Add(name, new PulseGeneratorStat());
                        }
                        rtn.GeneratorStat[name].Stat.Add(AC_MiddleTierPublic.MTEnum.PulseValidStatus.PulseInfo2Invalid);
                    }
                    if (!p.PulseInfo[2].IsValid)
                    {
                        if (!rtn.GeneratorStat.ContainsKey(name))
                        {
                            rtn.GeneratorStat.Add(name, new PulseGeneratorStat());
                        }
                        rtn.GeneratorStat[name].Stat.Add(AC_MiddleTierPublic.MTEnum.PulseValidStatus.PulseInfo3Invalid);
                    }
                    if (!p.PulseInfo[3].IsValid)
                    {
                        if (!rtn.GeneratorStat.ContainsKey(name))
                        {
                            rtn.GeneratorStat.Add(name, new PulseGeneratorStat());
                        }
                        rtn.GeneratorStat[name].Stat.Add(AC_MiddleTierPublic.MTEnum.PulseValidStatus.PulseInfo4Invalid);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps a status code to its display text. Codes without a case, such as the
        /// frequency-related ones worded in LastConfigureAndValidateSetupResult, give an empty
        /// string.
        /// </summary>
        private string GetAppropriateErrorString(AC_MiddleTierPublic.MTEnum.PulseValidStatus v)
        {
            string rtnStr = "";

            switch (v)
            {
                case AC_MiddleTierPublic.MTEnum.PulseValidStatus.BadPulseState:
                    rtnStr = "Bad state";
                    break;

                case AC_MiddleTierPublic.MTEnum.PulseValidStatus.BurstInfoInvalid:
                    rtnStr = "Burst setup is invalid";
                    break;

                case AC_MiddleTierPublic.MTEnum.PulseValidStatus.MeasInfoInvalid:
                    rtnStr = "Measurement setup is invalid";
                    break;

                case AC_MiddleTierPublic.MTEnum.PulseValidStatus.NumberOfPointsTooLarge:
                    rtnStr = "Points exceed maximum allowed";
                    break;

                case AC_MiddleTierPublic.MTEnum.PulseValidStatus.NumberOfPointsTooSmall:
                    rtnStr = "Points less than minimum allowed";
                    break;

                case AC_MiddleTierPublic.MTEnum.PulseValidStatus.PRFSetToOutOfRange:
                    rtnStr = "PRF out of range";
                    break;

                case AC_MiddleTierPublic.MTEnum.PulseValidStatus.PRISetToOutOfRange:
                    rtnStr = "PRI out of range";
                    break;

                case AC_MiddleTierPublic.MTEnum.PulseValidStatus.PulseInfo1Invalid:
                    rtnStr = "Pulse info #1 is invalid.";
                    break;

                case AC_MiddleTierPublic.MTEnum.PulseValidStatus.PulseInfo2Invalid:
                    rtnStr = "Pulse info #2 is invalid.";
                    break;

                case AC_MiddleTierPublic.MTEnum.PulseValidStatus.PulseInfo3Invalid:
                    rtnStr = "Pulse info #3 is invalid.";
                    break;

                case AC_MiddleTierPublic.MTEnum.PulseValidStatus.PulseInfo4Invalid:
                    rtnStr = "Pulse info #4 is invalid.";
                    break;

                case AC_MiddleTierPublic.MTEnum.PulseValidStatus.PulseInfoInvalid:
                    rtnStr = "Pulse info is invalid.";
                    break;

                case AC_MiddleTierPublic.MTEnum.PulseValidStatus.SetupNotSupported:
                    rtnStr = "Setup not supported.";
                    break;

                case AC_MiddleTierPublic.MTEnum.PulseValidStatus.SetupIsValid:
                    rtnStr = "Setup is valid.";
                    break;
                default:
                    break;
            }
            return rtnStr;
        }

        /// <summary>
        /// Builds only the warning text of the last validation. The leading single space stays when
        /// there are no warnings or no validation has run.
        /// </summary>
        public string LastConfigureAndValidateWarningSetupResult
        {
            get
            {
                String rtnstr = " ";
                AC_MiddleTierPublic.IPulseStatus stat = lastValidateStatus;

                rtnstr = AppendWarningMessages(rtnstr, stat);
                return rtnstr;
            }
        }

        /// <summary>
        /// Appends the warning messages of the given status to the message.
        /// </summary>
        private static string AppendWarningMessages(String msg, AC_MiddleTierPublic.IPulseStatus status)
        {         
            if (status != null && status.Warnings.Count > 0)
            {
                const string delayChange = "Warning: Delay was adjusted.";
                bool delayWarned = false;
                foreach (AC_MiddleTierPublic.MTEnum.PulseWarningStatus warning in status.Warnings)
                {
                    switch (warning)
                    {
                        case AC_MiddleTierPublic.MTEnum.PulseWarningStatus.DesiredCaptureDurationChanged:
                            {
                                msg += "Warning: Desired Capture Duration has been adjusted. " + System.Environment.NewLine;
                            }
                            break;

                        case AC_MiddleTierPublic.MTEnum.PulseWarningStatus.StartDelayChanged:
                            {
                                if (delayWarned == false)
                                {
                                    msg += delayChange + System.Environment.NewLine;
                                    delayWarned = true;
                                }
                            }
                            break;

                        case AC_MiddleTierPublic.MTEnum.PulseWarningStatus.PRI_Adjusted:
                            {
                                msg += "Warning: PRI was adjusted." + System.Environment.NewLine;
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
            return msg;
        }


        /// <summary>
        /// Composes the full report of the last validation. It gives a note if none has run;
        /// otherwise either the valid line or the errors by generator, by receiver and for
        /// frequency limits. In both of those cases the warnings follow.
        /// </summary>
        public string LastConfigureAndValidateSetupResult
        {
            get
            {
                String rtnstr = "Setup is valid." + System.Environment.NewLine;
                AC_MiddleTierPublic.IPulseStatus stat = lastValidateStatus;
                if (stat == null)
                {
                    rtnstr = "Configure and validate setup has not been called. No info available." + System.Environment.NewLine;
                }
                else
                {
                    if (stat.OveralStat != AC_MiddleTierPublic.MTEnum.PulseValidStatus.SetupIsValid)
                    {
                        rtnstr = "There is an invalid setup. " + System.Environment.NewLine;

                        foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.PulseGeneratorName, AC_MiddleTierPublic.IPulseGeneratorStat> p in stat.GeneratorStat)
                        {
                            rtnstr = rtnstr + p.Key.ToString() + " : " + System.Environment.NewLine;
                            for (int i = 0; i < p.Value.Stat.Count; i++)
                            {
                                rtnstr = rtnstr + "\t" + GetAppropriateErrorString(p.Value.Stat[i]) + System.Environment.NewLine;
                            }
                        }
                        {
                            // Coupled receivers share one measurement setup, so one line covers
                            // them; uncoupled ones are listed by name.
                            if (stat.MeasurementStat.Count > 0)
                            {
                                if (CoupleRcvrInfo)
                                {
                                    rtnstr = rtnstr + "Measurement setup for receivers is invalid." + System.Environment.NewLine;
                                }
                                else
                                {
                                    String rcvrsWithInvalidMeasurement = "";

                                    rtnstr += "Check measurement on receiver(s): ";
                                    int count = 0;
                                    // Receiver names are joined with a comma after every name
                                    // except the last. Example: two receivers give " A, B", where
                                    // A and B are the enum names.
                                    foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.PulseReceiverType, AC_MiddleTierPublic.MTEnum.PulseValidStatus> p in stat.MeasurementStat)
                                    {
                                        rcvrsWithInvalidMeasurement += " " + p.Key.ToString();
                                        if (++count < stat.MeasurementStat.Count)
                                        {
                                            rcvrsWithInvalidMeasurement += ",";
                                        }

                                    }
                                    // Coverity 10.3 Version 5.3
                                    // Possible problem(unused value)
                                    rcvrsWithInvalidMeasurement.Remove(rcvrsWithInvalidMeasurement.Length - 1);
                                    rtnstr += rcvrsWithInvalidMeasurement + System.Environment.NewLine;

                                }
                            }
                            // Frequency-limit errors get their own explanations here; other codes
                            // in OtherErrors add no text.
                            if (stat.OtherErrors.Count > 0)
                            {
                                foreach (AC_MiddleTierPublic.MTEnum.PulseValidStatus p in stat.OtherErrors)
                                {
                                    switch (p)
                                    {
                                        case AC_MiddleTierPublic.MTEnum.PulseValidStatus.PriMeasWidthInvalidForSysFreq:
                                            rtnstr += "PRI/PRF/Measurement Width entered is invalid for current system frequency.  System frequency must be > 110Mhz to use PRI/Width < 55ns." + System.Environment.NewLine;
                                            break;
                                        case AC_MiddleTierPublic.MTEnum.PulseValidStatus.ModeInvalidForSysFreq:
                                            rtnstr += "Pulse mode selected is invalid for current system frequency. System frequency must be > 110Mhz to select Continuous Point-in-Pulse or Continuous Profiling." + System.Environment.NewLine;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    rtnstr = AppendWarningMessages(rtnstr, stat);
                }
                return rtnstr;
            }
        }

        /// <summary>
        /// Public validation, available only on a Define instance; an Apply instance throws. It
        /// runs the checks without configuring and returns the new status, which is also kept in
        /// lastValidateStatus.
        /// </summary>
        public AC_MiddleTierPublic.IPulseStatus ValidateSetup()
        {
            try
            {
                if (this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply)
                {
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.WrongValuePassedInto, "Function not available in non-defined mode", "Not Available.");
                }
                ValidateSetup(false, ref lastValidateStatus);

                return lastValidateStatus;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Validates the setup:
        /// 1. Pulse generators setup
        /// 2. Pulse measurements setup
        /// 3. PRI / measurement width and pulse mode against the receiver frequencies
        /// 4. PRI range and desired capture duration (warnings)
        /// When configure is set and the setup is valid, the define setup is applied.
        /// </summary>
        /// <param name="configure"></param>
        /// <param name="lastValidateStatus"></param>
        protected override void ValidateSetup(bool configure, ref AC_MiddleTierPublic.IPulseStatus lastValidateStatus)
        {
            try
            {
                // A new status is made on each call, so nothing from a previous run carries over.
                // The ref parameter hides the field, and callers pass whichever instance's field
                // should receive the result.
                lastValidateStatus = new PulseStatus();

                // 1. Pulse generators setup
                foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.PulseGeneratorName, AC_MiddleTierPublic.IPulseGenerator> p in this.PulseGenerators)
                {
                    // Disabled generators are skipped entirely.
                    if (p.Value.IsEnable == true)
                    {
                        ValidateMode(p.Value, lastValidateStatus);
                    }
                }

                // With coupled receiver info, only the TypeA measurement is checked, and a failure
                // is recorded under the WideIF_One_Terminal_Pair_A_Apply key rather than the TypeA
                // key.
                if (CoupleRcvrInfo)
                {
                    if (!this.PulseMeasurements[AC_MiddleTierPublic.MTEnum.PulseReceiverType.TypeA_WideIF_OneTerminal].IsValid)
                    {
                        lastValidateStatus.MeasurementStat.Add(AC_MiddleTierPublic.MTEnum.PulseReceiverType.WideIF_One_Terminal_Pair_A_Apply, AC_MiddleTierPublic.MTEnum.PulseValidStatus.MeasInfoInvalid);
                    }
                }
                else
                {
                    foreach (KeyValuePair<AC_MiddleTierPublic.MTEnum.PulseReceiverType, AC_MiddleTierPublic.IPulseMeasurementParameters> p in this.PulseMeasurements)
                    {
                        // ValidateStartDelay can change the delay and returns true when it does;
                        // that only adds a warning. The validity check after it sees the adjusted
                        // delay.
                        if (this.PulseMeasurements[p.Key].ValidateStartDelay(this.ProcessingMode))
                        {
                            lastValidateStatus.Warnings.Add(AC_MiddleTierPublic.MTEnum.PulseWarningStatus.StartDelayChanged);
                        }

                        if (!this.PulseMeasurements[p.Key].IsValid)
                        {
                            lastValidateStatus.MeasurementStat.Add(p.Key, AC_MiddleTierPublic.MTEnum.PulseValidStatus.MeasInfoInvalid);
                        }
                    }
                }

                if (!ValidatePRIWithRcvrFreq())
                {
                    lastValidateStatus.OtherErrors.Add(AC_MiddleTierPublic.MTEnum.PulseValidStatus.PriMeasWidthInvalidForSysFreq);
                }

                if (!ValidateModeWithRcvrFreq())
                {
                    lastValidateStatus.OtherErrors.Add(AC_MiddleTierPublic.MTEnum.PulseValidStatus.ModeInvalidForSysFreq);
                }
                // This check may adjust PRI and is reported only as a warning, so the setup can
                // still be valid. SetPulseModeInApplyState reads this warning to copy the adjusted
                // PRI.
                if (ValidateMinMaxPRI(this.adcClock) == false)
                {
                    lastValidateStatus.Warnings.Add(AC_MiddleTierPublic.MTEnum.PulseWarningStatus.PRI_Adjusted);
                }
                // A clamped desired capture duration is likewise only a warning.
                if (ValidateDesireCaptureDuration() == false)
                {
                    lastValidateStatus.Warnings.Add(AC_MiddleTierPublic.MTEnum.PulseWarningStatus.DesiredCaptureDurationChanged);
                }

                // Only a valid Define copy (no errors: PulseStatus gives PULSE_VALID_NO_ERROR) is
                // pushed to the instrument. Pushing it also ends define mode.
                if (configure)
                {
                    if (lastValidateStatus.OveralStat == AC_MiddleTierPublic.MTEnum.PulseValidStatus.SetupIsValid || lastValidateStatus.OveralStat == AC_MiddleTierPublic.MTEnum.PulseValidStatus.PULSE_VALID_NO_ERROR)
                    {
                        // Configuring pushes only a Define instance: loopback with Synthesizer
                        // sync is pinned to one point, the controller finishes editing for the
                        // channel, and define mode ends. An Apply instance, or a status with
                        // errors, changes nothing.
                        if (creationType == AC_MiddleTierPublic.MTEnum.CreationType.Define)
                        {
                            this.CheckIfNeedToTurnOffRFCal(this.pulseMode);

                            if (this.PulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.Loopback
                                && this.SyncType == AC_MiddleTierPublic.MTEnum.PulseSyncType.Synthesizer)
                            {
                                //just to be safe
                                this.NumberOfPointsOrPulsesInNonPIP = 1;
                            }

                            ((PulseController)SystemControl.Instance.PulseController).DoneEditing(chanNum);
                            isInDefineMode = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// PRI or net measurement width below 55ns is only valid when the receiver frequencies are above 110MHz.
        /// </summary>
        /// <returns></returns>
        private bool ValidatePRIWithRcvrFreq()
        {

            bool valueToReturn = true;

            // Only checked when PRI or net measurement width is under 55 ns. The first entry of
            // the receiver frequency list and the entry before the last are compared with 110 MHz,
            // and either one below fails. Example: a PRI of 40 ns with the first entry at 50 MHz
            // returns false.
            if (this.PRI < 0.000000055 || this.PulseNetMeasWidth < 0.000000055)
            {
                double highFreq = this.ChannelAccess.RcvrFreqList[0];
                int indexVal = ChannelAccess.RcvrFreqList.Count - 1;
                double lowFreq = this.ChannelAccess.RcvrFreqList[indexVal - 1];

                if (highFreq < 110000000 || lowFreq < 110000000)
                {
                    valueToReturn = false;
                }

            }
            return valueToReturn;
        }
        
        /// <summary>
        /// Accomodate low band A.09.30.00 : for CAT1 & CAT4, sys freq > 110Mhz
        /// </summary>
        /// <returns></returns>
        private bool ValidateModeWithRcvrFreq()
        {
            bool valueToReturn = true;
            // Only continuous point-in-pulse and continuous profiling are limited. The first list
            // entry is the starting low value; in an index-based segmented sweep it is replaced by
            // the smallest entry not equal to -1. That value and the entry before the last must
            // both reach 110 MHz.
            if (this.pulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.ContinuousPointInPulse
                || this.pulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.ContinuousProfile)
            {
                double lowFreq = this.ChannelAccess.RcvrFreqList[0];
                double Freq;
                if (this.IsInIndexBaseSegmentedSweep())
                {
                    foreach (double s in ChannelAccess.RcvrFreqList)  // Actually for High freq 
                    {
                        Freq = (double)s;
                        if (lowFreq > Freq && Freq != -1)
                            lowFreq = Freq;

                    }
                }

                int indexVal = ChannelAccess.RcvrFreqList.Count - 1;
                double highFreq = this.ChannelAccess.RcvrFreqList[indexVal - 1];

                if (lowFreq < 110000000 || highFreq < 110000000)
                {
                    valueToReturn = false;
                }

            }
            return valueToReturn;
        }

        /// <summary>
        /// Calls setup and validates
        /// </summary>
        /// <returns></returns>
        public AC_MiddleTierPublic.IPulseStatus ConfigureAndValidateSetup()
        {
            try
            {
                // Same guard as ValidateSetup(): only a Define instance may configure, and on a
                // valid result the inner call ends define mode.
                if (this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply)
                {
                    throw new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.WrongValuePassedInto, "Function not available in non-defined mode", "Not Available.");
                }
                ValidateSetup(true, ref lastValidateStatus);

                return lastValidateStatus;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion

        #region Sync

        public bool ProvideSync
        {
            get
            {
                return provideSync;
            }
            set
            {
                provideSync = value;
            }
        }

        #endregion

        public override void InformClientOfMeasurementChange(AC_MiddleTierPublic.MTEnum.PulseReceiverType type, AC_MiddleTierPublic.MTEnum.PulseMeasurementParam param)
        {
            base.InformClientOfMeasurementChange(type, param);
        }

        /// <summary>
        /// Asks the pulse controller to revert this channel's define state; any failure is not
        /// reported to the caller.
        /// </summary>
        public void ConfigureDefineToValidSetup()
        {
            try
            {
                ((PulseController)SystemControl.Instance.PulseController).RevertBack(this.chanNum);
            }
            catch (Exception)
            {
            }
        }


        #region Handling Touchstone as Log and Zoom

        /// <summary>
        /// Stores the flag and raises the change event outside any try block, so an exception from
        /// a handler reaches the caller after the value is stored.
        /// </summary>
        public bool ZoomMarkerIsOn
        {
            get
            {
                return zoomMarkerIsOn;
            }
            set
            {
                zoomMarkerIsOn = value;
                if (ZoomMarkerIsOnChangeEvent != null)
                    ZoomMarkerIsOnChangeEvent(this, new AC_MiddleTierPublic.ThreeParamEventArgs<bool>(zoomMarkerIsOn));
            }
        }

        #endregion

        #endregion

        #endregion

        #region IPulseValidator
        /// <summary>
        /// With the override in effect (per the OverrideCaptureDuration property, which also needs
        /// continuous acquisition), the desired duration is used as is. Otherwise the base computes
        /// the duration from ifbw and avg.
        /// </summary>
        internal override void CalculateCaptureDuration(double ifbw, int avg)
        {
            if (this.OverrideCaptureDuration)
            {
                captureDuration = this.DesiredCaptureDuration;
            }
            else
            {
                base.CalculateCaptureDuration(ifbw, avg);
            }
        }

        protected override bool getIsNotPIP()
        {
            return IsNotPIP;
        }

        /// <summary>
        /// False for PIP and continuous point-in-pulse, true for every other mode; getIsNotPIP
        /// hands this result to the base.
        /// </summary>
        public bool IsNotPIP
        {
            get
            {
                if (this.PulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.PIP
                    || this.PulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.ContinuousPointInPulse)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        #endregion

        #region IPulse

        /// <summary>
        /// An Apply instance always reports false and ignores writes. A Define instance leaving
        /// define mode while IsNiDeviceCtrl is true configures and validates first; if that throws,
        /// the flag stays unchanged and the error is not passed on. A real change also updates the
        /// trigger-out state.
        /// </summary>
        public bool IsInDefineMode
        {
            get
            {
                if (this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply)
                {
                    return false;
                }
                else
                {
                    return this.isInDefineMode;
                }
            }
            set
            {
                if (this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Define)
                {
                    try
                    {
                        if (this.isInDefineMode != value)
                        {
                            if (value == false
                                && SystemControl.Instance.IsNiDeviceCtrl == true)
                            {
                                this.ConfigureAndValidateSetup();
                            }
                            this.isInDefineMode = value;

                            SystemControl.Instance.Trigger.UpdateTriggerOutState();
                        }
                    }
                    catch (Exception)
                    {

                    }

                }
            }
        }

        /// <summary>
        /// Status from the last validation stored in this instance; null before any has run.
        /// </summary>
        public AC_MiddleTierPublic.IPulseStatus LastConfigureAndValidateStatus
        {
            get
            {
                return lastValidateStatus;
            }
        }


        #region Profiling, PIP Related:


        /// <summary>
        /// Plain store followed by the change event. GetPGTurnedOffInNonMeasurement reads this flag
        /// for Profile mode.
        /// </summary>
        public bool PGOnOnlyDuringMeasurementForProfile
        {
            get
            {
                return pGOnOnlyDuringMeasurementForProfile;

            }
            set
            {
                try
                {
                    pGOnOnlyDuringMeasurementForProfile = value;


                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vEx)
                {
                    throw vEx;
                }
                finally
                {
                    if (this.PGOnOnlyDuringMeasurementProfileChangeEvent != null)
                        this.PGOnOnlyDuringMeasurementProfileChangeEvent(this, new AC_MiddleTierPublic.ThreeParamEventArgs<bool>(pGOnOnlyDuringMeasurementForProfile));
                }


            }
        }

        /// <summary>
        /// Pulse generators are turned off outside measurement in non-PIP modes or when continuous
        /// acquisition is used, except in Profile mode with PGOnOnlyDuringMeasurementForProfile
        /// false. Plain PIP without continuous acquisition returns false.
        /// </summary>
        protected override bool GetPGTurnedOffInNonMeasurement()
        {
            bool valueToRtn = false;

            if (this.IsNotPIP
                || this.IsContinuousAcquistionUsed)
            {
                if (this.PulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.Profile && this.PGOnOnlyDuringMeasurementForProfile == false)
                {
                    valueToRtn = false;
                }
                else
                {
                    valueToRtn = true;
                }
            }

            return valueToRtn;
        }

        // 21 Serp 2007
        /// <summary>
        /// Made a property for remoting, optimization
        /// </summary>
        public bool ContinuousAcquisitionForPIP
        {
            // The getter derives the answer from the mode alone. The setter stores the serialized
            // field and raises the event but does not change the mode.
            get
            {
                if (this.PulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.ContinuousPointInPulse)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {

                try
                {
                    continuousAcquistionForPIP = value;

                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vEx)
                {
                    throw vEx;
                }
                finally
                {
                    if (this.ContinuousAcquisitionForPIPChangeEvent != null)
                        this.ContinuousAcquisitionForPIPChangeEvent(this, new AC_MiddleTierPublic.ThreeParamEventArgs<bool>(continuousAcquistionForPIP));
                }
            }
        }

        #endregion

        #region ITSModulationControl
        /// <summary>
        /// ModulationControl and PAEAndSynchControl are plain holders; their setters replace the
        /// objects made in the constructor without any staging.
        /// </summary>
        public AC_MiddleTierPublic.ITSModulationControl ModulationControl
        {
            get
            {
                return modCtrl;
            }
            set
            {
                modCtrl = value;
            }
        }
        #endregion

        #region ITSModulationControl

        public AC_MiddleTierPublic.ITSPAEAndSynchControl PAEAndSynchControl
        {
            get
            {
                return paeAndSynchCtrl;
            }
            set
            {
                paeAndSynchCtrl = value;
            }
        }
        #endregion

        #region ITSPulseUI
        /// <summary>
        /// Uses the raw override field, not the OverrideCaptureDuration property, so here the
        /// desired duration wins even when continuous acquisition is not in use. Otherwise the base
        /// supplies the duration for the current mode.
        /// </summary>
        public override double GetAppropriateCaptureDurationWithOverride()
        {
            if (this.overrideCaptureDuration)
            {
                return this.desiredCaptureDurationForContinuousAcq;
            }
            else
            {
                return this.GetCaptureDuration();
            }
        }
        /// <summary>
        /// Same choice, but the computed duration is for the given mode, cast by numeric value to
        /// the processing mode.
        /// </summary>
        public double GetAppropriateCaptureDurationWithOverride(AC_MiddleTierPublic.MTEnum.PulseMode mode)
        {
            if (this.overrideCaptureDuration)
            {
                return this.desiredCaptureDurationForContinuousAcq;
            }
            else
            {
                return this.GetCaptureDuration((AC_MiddleTierPublic.MTEnum.DigitizerProcessingMode)mode);
            }
        }

        /// <summary>
        /// Reads true only when continuous acquisition is in use and the override flag is set.
        /// Writes store the flag and clamp the desired duration when enabling; disabling leaves the
        /// duration as it is. On an Apply instance of a pulse channel the flag is mirrored into the
        /// define copy and editing is finished. The capture-duration event fires in every case.
        /// </summary>
        public bool OverrideCaptureDuration
        {
            get
            {
                return this.IsContinuousAcquistionUsed && overrideCaptureDuration;
            }
            set
            {
                try
                {
                    overrideCaptureDuration = value;

                    if (value)
                    {
                        ValidateDesireCaptureDuration();
                    }

                    if (this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply
                            && SystemControl.Instance.ChannelCollection[chanNum].ApplicationMeasurementType == AC_MiddleTierPublic.MTEnum.ApplicationMeasurementEnum.Pulse)
                    {
                        Impl.Pulse definePulse = this.GetDefinePulseSetup();

                        // On the define copy the same setter runs with Define creation type, so it
                        // stores, clamps and fires its own event without staging further.
                        definePulse.OverrideCaptureDuration = overrideCaptureDuration;

                        PerformDoneEditing();
                    }
                }
                catch (Exception vaex)
                {
                    throw vaex;
                }
                finally
                {
                    FireCaptureDurationRelatedEvent();
                }
            }
        }

        public double DesiredCaptureDuration
        {
            get
            {
                return desiredCaptureDurationForContinuousAcq;
            }
            set
            {
                try
                {
                    // The duration is limited by ValidateMaxCaptureDuration for the current ADC
                    // rate before it is stored.
                    value = ValidateMaxCaptureDuration(value, this.ADCFreq);  // duel validation, should be ok.
                    desiredCaptureDurationForContinuousAcq = value;

                    // Staging happens only for an Apply instance whose channel measurement type is
                    // Pulse; the define copy's field is written directly. Otherwise the value is
                    // stored here alone.
                    if (this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply
                            && SystemControl.Instance.ChannelCollection[chanNum].ApplicationMeasurementType == AC_MiddleTierPublic.MTEnum.ApplicationMeasurementEnum.Pulse)
                    {
                        Impl.Pulse definePulse = this.GetDefinePulseSetup();

                        // also updats the instance variable
                        definePulse.desiredCaptureDurationForContinuousAcq = desiredCaptureDurationForContinuousAcq;

                        PerformDoneEditing();
                    }
                }
                catch (Exception vaex)
                {
                    throw vaex;
                }
                finally
                {
                    FireCaptureDurationRelatedEvent();
                }
            }
        }

        /// <summary>
        /// ContinuousAcquisition : Max capture duration is 1/PRF * maxNumber pulse allowed.
        /// </summary>
        /// <returns></returns>
        private bool ValidateDesireCaptureDuration()
        {

            bool valueToReturn = true;

            try
            {
                // Only applies with the override in effect and continuous acquisition in use. The
                // desired duration is replaced by its limited value, and false is returned when
                // the two differ. An exception is logged and also gives false, which ValidateSetup
                // reports as a DesiredCaptureDurationChanged warning.
                if (this.OverrideCaptureDuration && this.IsContinuousAcquistionUsed)
                {
                    double tempValueHolder;

                    tempValueHolder = ValidateMaxCaptureDuration(this.desiredCaptureDurationForContinuousAcq, this.adcClock);

                    if (this.DesiredCaptureDuration != tempValueHolder)
                    {
                        this.desiredCaptureDurationForContinuousAcq = tempValueHolder;
                        valueToReturn = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in ValidateDesireCaptureDuration.", ex);
                valueToReturn = false;
            }
            return valueToReturn;
        }

        /// <summary>
        /// No range check. On an Apply instance of a pulse channel the controller is asked to
        /// finish editing, but the value is not copied into the define copy.
        /// </summary>
        public double PcToTolerance
        {
            get
            {
                return (this.pcTToTolerance);
            }
            set
            {
                pcTToTolerance = value;
                if (this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply
                        && SystemControl.Instance.ChannelCollection[chanNum].ApplicationMeasurementType == AC_MiddleTierPublic.MTEnum.ApplicationMeasurementEnum.Pulse)
                {
                    PerformDoneEditing();
                }
            }
        }

        /// <summary>
        /// Two-flag state machine around sweep-trigger continuous acquisition. In a continuous
        /// mode, SweepTrigger with NewSave set backs up sync, trigger marking and trigger-out, and
        /// ExternalTrigger with NewRestore set puts them back; leaving the continuous modes also
        /// restores. Example: from NewSave true, continuous point-in-pulse with SweepTrigger saves
        /// and flips to NewRestore, then a switch to PIP restores and flips back. The parameter
        /// hides the field of the same name.
        /// </summary>
        public void CheckForSaveRestoreSpecialParameters(bool useDefineMode, AC_MiddleTierPublic.MTEnum.ContinuousAcquisitionControlType continuousAcquisitionControlType)
        {
            if (pulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.ContinuousPointInPulse
                || pulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.ContinuousProfile)
            {
                if (newSave && continuousAcquisitionControlType == AC_MiddleTierPublic.MTEnum.ContinuousAcquisitionControlType.SweepTrigger)
                {
                    newSave = false;
                    newRestore = true;

                    SaveSpecialParameters(useDefineMode);
                }
                else if (newRestore && AC_MiddleTierPublic.MTEnum.ContinuousAcquisitionControlType.ExternalTrigger == continuousAcquisitionControlType)
                {
                    newSave = true;
                    newRestore = false;
                    RestoreSpecialParameters();
                }
            }
            else if (newRestore)
            {
                newSave = true;
                newRestore = false;
                RestoreSpecialParameters();
            }
        }

        /// <summary>
        /// With useDefineMode true the values come from this instance; with false they are read
        /// from the channel's apply setup. Trigger-out always comes from the global trigger. The
        /// backups are then written into the other copy, so both copies hold the same backups.
        /// </summary>
        public void SaveSpecialParameters(bool useDefineMode)
        {
            if (useDefineMode)
            {
                backupSyncType = this.syncType; // current value
                backupIsExternalTriggerMarkingOn = this.isExternalTriggerMarkingOn;
            }
            else
            {
                backupSyncType = SystemControl.Instance.PulseController.PulseSetups[chanNum].SyncType;
                backupIsExternalTriggerMarkingOn = SystemControl.Instance.PulseController.PulseSetups[chanNum].IsExternalTriggerMarking;
            }

            backupTriggerOut = SystemControl.Instance.Trigger.EnableTriggerOut;

            // also save into define
            if (this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply)
            {
                SystemControl.Instance.PulseController.DefinePulseSetups[chanNum].BackupIsExternalTriggerMarkingOn = backupIsExternalTriggerMarkingOn;
                SystemControl.Instance.PulseController.DefinePulseSetups[chanNum].BackupTriggerOut = backupTriggerOut;
                SystemControl.Instance.PulseController.DefinePulseSetups[chanNum].BackupSyncType = backupSyncType;
            }
            else
            {
                SystemControl.Instance.PulseController.PulseSetups[chanNum].BackupIsExternalTriggerMarkingOn = backupIsExternalTriggerMarkingOn;
                SystemControl.Instance.PulseController.PulseSetups[chanNum].BackupTriggerOut = backupTriggerOut;
                SystemControl.Instance.PulseController.PulseSetups[chanNum].BackupSyncType = backupSyncType;
            }

        }

        /// <summary>
        /// Sync type and trigger marking are restored as fields rather than through their
        /// properties; trigger-out goes through the global trigger's property.
        /// </summary>
        public void RestoreSpecialParameters()
        {
            this.syncType = backupSyncType; // direct assignment so sweep will not abort!
            this.isExternalTriggerMarkingOn = backupIsExternalTriggerMarkingOn;
            SystemControl.Instance.Trigger.EnableTriggerOut = backupTriggerOut;
        }



        // *Many fires event
        // SR A-00M4C5
        // A.08.28
        // A.08.30.00.08
        // Clone to apply 
        protected override void SetContinuousAcquisitionControlType(AC_MiddleTierPublic.MTEnum.ContinuousAcquisitionControlType value)
        {
            // Stores the control type; the rest runs only for a pulse channel. An Apply instance
            // copies the type into the define copy, rechecks continuous-acquisition needs and
            // finishes editing. A Define instance advances the save/restore state, copies its
            // flags to the apply copy and updates trigger-out. Errors are logged, and only an
            // Apply instance raises the change event.
            try
            {
                this.continuousAcquisitionControlType = value;

                if (SystemControl.Instance.ChannelCollection[chanNum].ApplicationMeasurementType == AC_MiddleTierPublic.MTEnum.ApplicationMeasurementEnum.Pulse)
                {
                    if (CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply)
                    {
                        Pulse definePulse = GetDefinePulseSetup();
                        definePulse.ContinuousAcquisitionControlType = this.continuousAcquisitionControlType;

                        CheckContinuousAcquistionDependencies();

                        PerformDoneEditing();
                    }
                    else
                    {
                        CheckForSaveRestoreSpecialParameters(true, value);

                        SystemControl.Instance.PulseController.PulseSetups[chanNum].NewSave = this.newSave;
                        SystemControl.Instance.PulseController.PulseSetups[chanNum].NewRestore = this.newRestore;

                        SystemControl.Instance.Trigger.UpdateTriggerOutState();
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in ContinuousAcquisitionControllType.", ex);
            }
            finally
            {
                if (this.ContinuousAcquisitionControlTypeChangeEvent != null && CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply)
                    this.ContinuousAcquisitionControlTypeChangeEvent(this, new AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ContinuousAcquisitionControlType>(this.continuousAcquisitionControlType));
            }
        }
        /// <summary>
        /// spec Ref A-00MA6X
        /// </summary>
        protected override void SetCProfilingNumPoints(uint value)
        {
            // Same staged pattern as PRI, for the continuous profiling point count.
            // NumPointsValidator picks the accepted value; an Apply instance tests it in the
            // define copy and commits or rolls back, while a Define instance stores it directly.
            // An equal value returns at once with no event; otherwise the event carries the count
            // held after the attempt.
            uint appNPt = this.cProfilingNumPoints; // current set
            Exception appropriateException = null;

            if (value != cProfilingNumPoints)
            {
                uint validatingVal = appNPt;

                try
                {
                    // A validator exception of either kind leaves validatingVal at the current
                    // count, so nothing is staged, and the exception is thrown after the finally
                    // event.
                    this.NumPointsValidator.Validate(value, ref validatingVal);
                }
                catch (AC_MiddleTierPublic.VNAException.VNASystemException vaex)
                {
                    appropriateException = vaex;
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vaex)
                {
                    appropriateException = vaex;
                }
                try
                {
                    if (validatingVal != appNPt)
                    {
                        if (this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply)
                        {
                            Impl.Pulse definePulse = (Impl.Pulse)SystemControl.Instance.PulseController.DefinePulseSetups[this.chanNum];

                            definePulse.cProfilingNumPoints = validatingVal;
                            definePulse.ValidateSetup(false, ref lastValidateStatus);
                            AC_MiddleTierPublic.IPulseStatus statusValue = this.ValidateSetup(definePulse);

                            if (statusValue.OveralStat == AC_MiddleTierPublic.MTEnum.PulseValidStatus.SetupIsValid)
                            {
                                // Committed to this instance only after the define copy validates.
                                cProfilingNumPoints = validatingVal;

                                this.PerformDoneEditing();
                            }
                            else
                            {
                                definePulse.cProfilingNumPoints = appNPt;
                                appropriateException = new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.SetupCorrectionFailed, "Profiling NumPoint changes causes some invalid parameters.", "Invalid Setup.");
                            }
                        }
                        else
                        {
                            cProfilingNumPoints = validatingVal;
                        }
                    }
                    if (appropriateException != null)
                        throw appropriateException;
                }
                catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vaex)
                {
                    throw vaex;
                }
                finally
                {
                    FireNumPointsChangeEvent(cProfilingNumPoints);
                }
            }
        }
        #endregion

        #region IPulseModeInfo

        /// <summary>
        /// Returns the processsing mode the current instance is in
        /// </summary>
        /// <returns></returns>
        protected override AC_MiddleTierPublic.MTEnum.DigitizerProcessingMode GetProcessingMode()
        {
            // The pulse mode is cast by numeric value, so each PulseMode value maps to the
            // DigitizerProcessingMode with the same number.
            return (AC_MiddleTierPublic.MTEnum.DigitizerProcessingMode)pulseMode;
        }

        /// <summary>
        /// Rerturns repeition interval in seconds
        /// </summary>
        /// <returns></returns>
        protected override double GetRepetitionInterval()
        {
            return PRI;
        }

        /// <summary>
        /// sets repeition interval in Seconds
        /// </summary>
        protected override void SetRepetitionInterval(double value)
        {
            // Goes through the PRI setter, so base-class writes get the same validation and
            // staging as direct ones.
            PRI = value;
        }

        /// <summary>
        /// Returns repeition frequency in HZ
        /// </summary>
        /// <returns></returns>
        protected override double GetRepetitionFrequency()
        {
            return PRF;
        }

        /// <summary>
        /// Sets the repeition frequency in HZ
        /// </summary>
        protected override void SetRepetitionFrequency(double value)
        {
            // Goes through the PRF setter for the same reason.
            PRF = value;
        }

        public override AC_MiddleTierPublic.MTEnum.DigitzerAppType AppType
        {
            get
            {
                return AC_MiddleTierPublic.MTEnum.DigitzerAppType.PulseApp;
            }
        }

        /// <summary>
        /// The minimum is 1 and the maximum is the configured limit. Continuous point-in-pulse
        /// under SweepTrigger raises the minimum to 2, matching the CW point rule in
        /// CheckContinuousAcquistionDependencies.
        /// </summary>
        public override void GetMinMaxNumPointsAllowed(ref int min, ref int max)
        {
            min = 1;
            max = SystemControl.Instance.Configuration.MaxNumPointAvailable; // Perhaps can be find from core

            if (this.pulseMode == AC_MiddleTierPublic.MTEnum.PulseMode.ContinuousPointInPulse
                && this.continuousAcquisitionControlType == AC_MiddleTierPublic.MTEnum.ContinuousAcquisitionControlType.SweepTrigger)
            {
                min = 2; // External trigger may work okay
            }
        }

        #endregion

        /// <summary>
        /// For an Apply instance with an action class, leveling on and pulse measurement active,
        /// re-interpolates the channel's pulse power-cal buffers. It uses the linear set for a
        /// power sweep and the flatness set otherwise, then queues the same full resend as a mode
        /// change.
        /// </summary>
        public void RefreshPulsePowerCalBuffers()
        {
            if (this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply
                && this.ActionClass != null)
            {
                if (this.LevelingMode != AC_MiddleTierPublic.MTEnum.PulseLevelingMode.Off)
                {
                    if (this.IsOn)
                    {
                        // The cast requires the collection entry to be the Channel implementation
                        // class.
                        Channel thisChannel = (Channel)SystemControl.Instance.ChannelCollection[(int)this.chanNum];

                        if (ChannelAccess.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Power)
                        {
                            thisChannel.InterpolateAllPortsPulseLinearPowerCalBuffers();
                        }
                        else
                        {
                            thisChannel.InterpolateAllPortsPulseFlatnessPowerCalBuffers();
                        }

                        // 2 Aug 2007
                        // SR A-00M7UC
                        this.ActionClass.PulseActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.PulseActionBitField.Flag.SendPulseConfig);

                        this.ActionClass.ActionFlag.SetOn(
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
                            AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendPulseConfig
                            );

                        // 2 Aug 2007
                        // SR A-00M7UC
                        this.ActionClass.ResetChannelInSyncWithDSP();

                        // settings changes is always needed because some validation on the setup may proceed.
                        // Even if there are no change at all.
                        this.ActionClass.SettingChanges();
                    }
                }
            }
        }


        /// <summary>
        /// Stores any mode. On an Apply instance with an action class and pulse active, the full
        /// resend is queued whatever the value, and then the change event fires; both steps run in
        /// the finally block after the store.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.PulseLevelingMode LevelingMode
        {
            get
            {
                return levelingMode;
            }
            set
            {
                try
                {
                    levelingMode = value;
                }
                finally
                {
                    if (this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply
                        && this.ActionClass != null)
                    {
                        if (this.IsOn)
                        {
                            this.ActionClass.PulseActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.PulseActionBitField.Flag.SendPulseConfig);

                            this.ActionClass.ActionFlag.SetOn(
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
                                AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendPulseConfig
                                );

                            this.ActionClass.ResetChannelInSyncWithDSP();

                            // settings changes is always needed because some validation on the setup may proceed.
                            // Even if there are no change at all.
                            this.ActionClass.SettingChanges();
                        }
                    }

                    if (this.PulseLevelingModeChangeEvent != null)
                        this.PulseLevelingModeChangeEvent(this, new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.PulseLevelingMode>(levelingMode));
                }
            }
        }

        /// <summary>
        /// Rounds with RoundFloatToDigit at 4, then clamps to 0.05..10, testing the unrounded
        /// argument. Examples: 12 becomes 10, 0.01 becomes 0.05, 2.5 stays 2.5. A resend is queued
        /// only when this Apply instance is active and leveling is PerPoint; the change event
        /// always fires.
        /// </summary>
        public float PerPointLevelingTolerance
        {
            get
            {
                return perPointLevelingTolerance;
            }
            set
            {
                try
                {
                    float val = AC_MiddleTierPublic.Utilities.UnitConversion.RoundFloatToDigit(value, 4);

                    if (value > 10.0f)
                    {
                        val = 10.0f;
                    }
                    else if (value < 0.05f)
                    {
                        val = 0.05f;
                    }

                    perPointLevelingTolerance = val;
                }
                finally
                {
                    if (this.CreationType == AC_MiddleTierPublic.MTEnum.CreationType.Apply
                        && this.ActionClass != null
                        && this.IsOn
                        && this.levelingMode == AC_MiddleTierPublic.MTEnum.PulseLevelingMode.PerPoint
                        )
                    {
                        this.ActionClass.PulseActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.PulseActionBitField.Flag.SendPulseConfig);

                        this.ActionClass.ActionFlag.SetOn(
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
                            AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendPulseConfig
                            );

                        this.ActionClass.ResetChannelInSyncWithDSP();

                        // settings changes is always needed because some validation on the setup may proceed.
                        // Even if there are no change at all.
                        this.ActionClass.SettingChanges();
                    }

                    if (this.PerPointLevelingToleranceChangeEvent != null)
                        this.PerPointLevelingToleranceChangeEvent(this, new AC_MiddleTierPublic.OneParamEventArg<float>(perPointLevelingTolerance));
                }
            }
        }


        #endregion

        #endregion
    }

    #endregion
}
