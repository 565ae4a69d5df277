/*
 * Holds the pulse-timing, receiver-measurement and capture-duration state of an IF digitizer setup
 * for one channel. Subclasses supply the processing mode, app type and the storage behind
 * repetition interval, repetition frequency and point count through the abstract hooks. The
 * constructor seeds the ADC clock from the shared board parameters, builds the validators, fills
 * the pulse generator and receiver measurement dictionaries, then creates the CW validator and
 * axis, each given a back-reference to this object. Most setters store the value and then raise a
 * change event. Several setters, when the setup was created on the fly and pulse measurement is
 * active, copy the new value into the define-mode setup from GetDefineSetup and then call
 * PerformDoneEditing. Capture duration is derived per processing mode and clamped to the maximum
 * allowed for the ADC clock.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTier.Impl.ActionClass;
using System.Runtime.Serialization;
using System.IO;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// At this level the serialization constructor reads nothing and GetObjectData writes nothing,
    /// so any state that must persist has to be written and read by a subclass.
    /// </summary>
    [Serializable]
    abstract class AbstractIFDigitizerSetup : IDigitizerProcessingSetup, ISerializable
    {
        #region Protected Variables

        /// <summary>
        /// Read by CaptureDurProfPIP, where SoftTrigger makes the capture duration exactly one
        /// repetition interval, and by IsExternalTriggerMarkingUsed, where only External or Manual
        /// count.
        /// </summary>
        protected PulseSyncType syncType;
        
        /// <summary>
        /// When true, a range change on one receiver is copied to every other receiver in
        /// InformClientOfMeasurementChange, and PulseNetMeasWidth uses receiver B's width instead
        /// of the smallest width.
        /// </summary>
        protected bool coupleRcvrInfo = true;

        /// <summary>
        /// Receiver shown on the pulse axis; the ActiveRcvrSelection setter pushes each new value
        /// to PulseAxis.DisplayAxis.
        /// </summary>
        protected PulseReceiverType activeRcvrSel = PulseReceiverType.B;

        //list of PG
        protected IDictionary<PulseGeneratorName, IPulseGenerator> pulseGeneratorsList;
        /// <summary>
        /// Keyed by receiver. The constructor always adds A, R1, R2 and B, and adds C, D, R3 and R4
        /// only for a 4-port setup. PulseNetMeasWidth indexes B directly, so B must stay present.
        /// </summary>
        protected IDictionary<PulseReceiverType, IPulseMeasurementParameters> pulseMeasurementsList;
        /// <summary>
        /// Built in the constructor for 0.015e-6 to 0.25 s, with 2.5e-9 passed as a second
        /// argument, and exposed to subclasses through RepetitionIntervalValidator.
        /// </summary>
        protected PulseTimeValidator repetitionIntervalValidator;
        /// <summary>
        /// Range 4 Hz to about 66.67 MHz, the reciprocals of the interval bounds: 1e3/250 = 4 =
        /// 1/0.25 and 1e9/15 = 1/15e-9.
        /// </summary>
        protected Validator<double> repetitionFrequencyValidator;
        /// <summary>
        /// OnTheFly enables UI refreshes in InformUIMarkersAndLimits and the copy-to-define-setup
        /// step in several setters.
        /// </summary>
        protected CreationType creationType;
        protected ChannelEnum chanNum;

        /// <summary>
        /// Default point count for profiling; reached through the virtual
        /// GetCProfilingNumPoints/SetCProfilingNumPoints pair, so subclasses can redirect it.
        /// </summary>
        protected uint cProfilingNumPoints = 51;
        /// <summary>
        /// Written through the CaptureDuration setter, which raises an event on change, and
        /// directly by CalculateCaptureDuration(ifbw, avg), which raises none.
        /// </summary>
        protected double captureDuration;

        /// <summary>
        /// Default CW frequency in Hz. CwFreq assigns it after validation, while SetCWFreq assigns
        /// it with no validation and no action flags.
        /// </summary>
        protected double cwFreq = 70e3;

        /// <summary>
        /// Created in the constructor from the configured low and high source frequencies.
        /// SetCwFreqValidator changes its bounds in place, and CwFreq raises its ActionNeeded flag
        /// whenever the frequency changes.
        /// </summary>
        protected Validator<double> cwFreqValidator;
        protected IPulseAxis axisInfo;
        protected bool isInDefineMode = false;
        /// <summary>
        /// Replaced by a new status on every ValidateSetup(definePulse) call and then filled by
        /// reference from the define setup.
        /// </summary>
        private IPulseStatus lastValidateStatus = null;
        protected bool isExternalTriggerMarkingOn = false;
        protected bool pGOnOnlyDuringMeasurementForProfile = false;
        protected bool continuousAcquistionForPIP = false;
        protected bool performingDoneEditing;

        /// <summary>
        /// Initial value only; the constructor overwrites it with the board sampling frequency.
        /// Feeds GetMaxPRI, GetMaxCaptureDuration and the ADC change event.
        /// </summary>
        protected ulong adcClock = 396000000;

        /// <summary>
        /// WithoutGo adds one point in the continuous-acquisition capture duration, and the value
        /// is also passed to the minimum-PRI lookup.
        /// </summary>
        protected ContinuousAcquisitionControlType continuousAcquisitionControlType = ContinuousAcquisitionControlType.WithoutGo;
        protected String binaryFilePath = IntMTConstants.DJDataFilePath;
        protected String matLabFileName = " ";
        /// <summary>
        /// None means no raw data export; changes go through DataExportType, which may force the
        /// value back to None.
        /// </summary>
        protected IFDigitizerDataExportType rawDataSavingType = IFDigitizerDataExportType.None;

        /// <summary>
        /// Overwritten by CaptureDurProfPIP for each receiver in turn, so after that loop it holds
        /// the K of the last receiver enumerated.
        /// </summary>
        uint scaleFactorK;

        #endregion Protected Variables

        #region Abstract Members

        /// <summary>
        /// Chooses the warning text and one of the rejection rules in ValidateFreqChangeAndPRI.
        /// </summary>
        public abstract DigitzerAppType AppType
        {
            get;
        }

        /// <summary>
        /// Returns the define-mode counterpart that setters copy values into before calling
        /// PerformDoneEditing.
        /// </summary>
        internal abstract AbstractIFDigitizerSetup GetDefineSetup();

        /// <summary>
        /// Called right after a value has been copied into the setup from GetDefineSetup.
        /// </summary>
        internal abstract void PerformDoneEditing();

        /// <summary>
        /// Backs ProcessingMode, which every capture-duration branch and the continuous-acquisition
        /// tests evaluate on each access.
        /// </summary>
        protected abstract DigitizerProcessingMode GetProcessingMode();

        /// <summary>
        /// Backs RepetitionInterval; SetPRIWithoutValidation and SetPRFWithoutValidation write both
        /// interval and frequency through these four hooks.
        /// </summary>
        protected abstract double GetRepetitionInterval();

        protected abstract void SetRepetitionInterval(double value);

        protected abstract double GetRepetitionFrequency();

        protected abstract void SetRepetitionFrequency(double value);

        /// <summary>
        /// Backs ModeSelectedNumberOfPointsOrPulses, the point count used for point-to-point
        /// durations and the PIP overflow check.
        /// </summary>
        protected abstract uint GetModeSelectedNumberOfPointsOrPulses();

        protected abstract void SetModeSelectedNumberOfPointsOrPulses(uint val);

        /// <summary>
        /// Backs IsNotPIPMode.
        /// </summary>
        protected abstract bool getIsNotPIP();

        public abstract void GetMinMaxNumPointsAllowed(ref int min, ref int max);

        #endregion Abstract Members

        #region Events
        /// <summary>
        /// Raised by FireADCFreqChangeEvent with the adcClock field value.
        /// </summary>
        public event EventHandler<OneParamEventArg<ulong>> ADCFreqChangeEvent;
        /// <summary>
        /// Built in the constructor with the same 14285714 to 400000000 range that
        /// ValidateMinMaxADCFreq clamps to.
        /// </summary>
        protected Validator<ulong> adcClockValidator;
        /// <summary>
        /// Raised only through ShootUsingTwoPointFiveNanoEvent, always with a true argument.
        /// </summary>
        public event EventHandler<OneParamEventArg<bool>> UsingTwoPointFiveNanoEvent;
        public event EventHandler<ThreeParamEventArgs<PulseSyncType>> SyncChangeEvent;
        public event EventHandler<ThreeParamEventArgs<PulseReceiverType>> ActiveRcvrChangeEvent;
        public event EventHandler<ThreeParamEventArgs<bool>> CoupleRcvrChangeEvent;
        public event EventHandler<ThreeParamEventArgs<uint>> NumberOfPointsOrPulsesChangeEvent;

        /// <summary>
        /// Raised with null event args from InformClientOfMeasurementChange, so handlers must not
        /// read the args.
        /// </summary>
        public event EventHandler MeasurementRangeChangeEvent;
        /// <summary>
        /// Raised with null args both by FireCaptureDurationRelatedEvent and by the CaptureDuration
        /// setter.
        /// </summary>
        public event EventHandler<OneParamEventArg<double>> CaptureDurationRelatedChangeEvents;
        public event EventHandler<ThreeParamEventArgs<bool>> ExternalSynchMarkingChangeEvent;
        public event EventHandler<ThreeParamEventArgs<IFDigitizerDataExportType>> DataExportTypeChangeEvents;

        /// <summary>
        /// Passes the frequency, the constraint and a tolerance of 0.01 to
        /// HelperFunctions.AddTwiddleFactorIfInteger and returns its result unchanged.
        /// </summary>
        protected ulong ValidateADCAgains1GHzMultiplicity(ulong NewADCFreq, ulong FreqConstraint)
        {
            return HelperFunctions.AddTwiddleFactorIfInteger(NewADCFreq, FreqConstraint, 0.01);
        }

        /// <summary>
        /// Applies that helper to the current ADCFreq with a constraint of 1000000000.
        /// </summary>
        internal ulong GetAppropriateADCFreqWithTwiddleFactor()
        {
            ulong adcFreq = this.ValidateADCAgains1GHzMultiplicity(this.ADCFreq, 1000000000);
            return adcFreq;
        }

        /// <summary>
        /// The base setter stores the value with no validation and no event. The constructor
        /// assigns through this virtual property, so an override runs before the derived
        /// constructor body.
        /// </summary>
        public virtual ulong ADCFreq
        {
            get { return this.adcClock; }
            set { this.adcClock = value; }
        }

        /// <summary>
        /// Clamps to the inclusive range 14285714 to 400000000: for example 500000000 becomes
        /// 400000000 and 10000000 becomes 14285714, while 200000000 is returned unchanged.
        /// </summary>
        protected ulong ValidateMinMaxADCFreq(ulong value)
        {
            if (value > 400000000)
            {
                value = 400000000;
            }
            if (value < 14285714)
            {
                value = 14285714;
            }
            return value;
        }

        /// <summary>
        /// Sends the adcClock field rather than the ADCFreq property, so an overridden getter does
        /// not affect the value carried by the event.
        /// </summary>
        protected void FireADCFreqChangeEvent()
        {
            if (this.ADCFreqChangeEvent != null)
            {
                OneParamEventArg<ulong> pulseEvent = new OneParamEventArg<ulong>(this.adcClock);
                this.ADCFreqChangeEvent(this, pulseEvent);
            }
        }

        /// <summary>
        /// Set in the constructor to accept 2 through 25000.
        /// </summary>
        private Validator<uint> numPointsValidator;

        
        /// <summary>
        /// Sends the caller's point value as given, without reading it back from the setup.
        /// </summary>
        protected void FireNumPointsChangeEvent(uint point)
        {
            if (this.NumberOfPointsOrPulsesChangeEvent != null)
            {
                ThreeParamEventArgs<uint> threeParam = new ThreeParamEventArgs<uint>(point);
                this.NumberOfPointsOrPulsesChangeEvent(this, threeParam);
            }
        }

        /// <summary>
        /// Raises the event unconditionally, unlike the CaptureDuration setter, which raises it
        /// only when the value changes.
        /// </summary>
        protected void FireCaptureDurationRelatedEvent()
        {
            if (this.CaptureDurationRelatedChangeEvents != null)
            {
                CaptureDurationRelatedChangeEvents(this, null);
            }
        }
        #endregion Events

        #region Public Properties

        public IPulseStatus LastValidateStatus
        {
            get { return lastValidateStatus; }
            set { lastValidateStatus = value; }
        }

        #endregion Public Properties

        #region Protected Properties

        public CreationType CreationType
        {
            get { return this.creationType; }
        }

        protected PulseTimeValidator RepetitionIntervalValidator
        {
            get { return this.repetitionIntervalValidator; }
            set { this.repetitionIntervalValidator = value; }
        }

        protected Validator<double> RepetitionFrequencyValidator
        {
            get { return this.repetitionFrequencyValidator; }
            set { this.repetitionFrequencyValidator = value; }
        }

        protected Validator<ulong> ADCCLOCKValidator
        {
            get { return this.adcClockValidator; }
            set { this.adcClockValidator = value; }
        }
        #endregion Protected Properties

        #region Constructors

        /// <summary>
        /// Adds one PulseGenerators entry per enum value from PG1 through PG4, each given this
        /// setup. It needs pulseGeneratorsList to exist already, and a second call throws because
        /// Dictionary.Add rejects duplicate keys.
        /// </summary>
        public virtual void AllocatePulseGenerators()
        {
            for (PulseGeneratorName pgName = PulseGeneratorName.PG1; pgName <= PulseGeneratorName.PG4; pgName++)
            {
                PulseGenerators pg = new PulseGenerators(pgName, this);
                pulseGeneratorsList.Add(pgName, pg);
            }
        }

        /// <summary>
        /// The order of steps matters. The dictionaries must exist before AllocatePulseGenerators
        /// and the measurement adds run, and the measurements and axis are given this object while
        /// it is still being built.
        /// </summary>
        public AbstractIFDigitizerSetup(CreationType type, ChannelEnum chanNum, bool is4Port)
        {
            // Casting the board's sampling frequency to ulong drops any fractional hertz before
            // the value reaches the virtual ADCFreq setter.
            this.ADCFreq = (ulong)SystemControl.Instance.IFDigitizerSetups.IFBoardParameters.SamplingFrequency;
            this.creationType = type;           
            this.chanNum = chanNum;
           
            // Validators are created before any generator or measurement object is built, so those
            // objects can already find them through the setup.
            this.NumPointsValidator = new RangeValidator<uint>(new ValidationSpec<uint>(2, 25000));
            this.RepetitionFrequencyValidator = new RangeValidator<double>(new ValidationSpec<double>(1e3 / 250, 1e9 / 15));
            this.RepetitionIntervalValidator = new PulseTimeValidator(new ValidationSpec<double>(0.015e-6, 0.25), 2.5e-9);
            this.ADCCLOCKValidator = new RangeValidator<ulong>(new ValidationSpec<ulong>(14285714, 400000000));

            // Both dictionaries are created here, so a subclass override of
            // AllocatePulseGenerators sees an empty generator dictionary.
            this.pulseGeneratorsList = new Dictionary<PulseGeneratorName, IPulseGenerator>();
            this.pulseMeasurementsList = new Dictionary<PulseReceiverType, IPulseMeasurementParameters>();

            this.AllocatePulseGenerators();

            // The four base receivers always exist; the 4-port branch below raises the total to
            // eight.
            this.pulseMeasurementsList.Add(PulseReceiverType.A, new PulseMeasurements(PulseReceiverType.A, this));
            this.pulseMeasurementsList.Add(PulseReceiverType.R1, new PulseMeasurements(PulseReceiverType.R1, this));
            this.pulseMeasurementsList.Add(PulseReceiverType.R2, new PulseMeasurements(PulseReceiverType.R2, this));
            this.pulseMeasurementsList.Add(PulseReceiverType.B, new PulseMeasurements(PulseReceiverType.B, this));

            if (is4Port)
            {
                this.pulseMeasurementsList.Add(PulseReceiverType.C, new PulseMeasurements(PulseReceiverType.C, this));
                this.pulseMeasurementsList.Add(PulseReceiverType.D, new PulseMeasurements(PulseReceiverType.D, this));
                this.pulseMeasurementsList.Add(PulseReceiverType.R3, new PulseMeasurements(PulseReceiverType.R3, this));
                this.pulseMeasurementsList.Add(PulseReceiverType.R4, new PulseMeasurements(PulseReceiverType.R4, this));
            }

            // The spec records SegSweepFreqAction, and CwFreq raises that flag when the frequency
            // changes. The bounds come from the configured source range until SetCwFreqValidator
            // changes them.
            this.cwFreqValidator = new CwFrequencyValidator(new FreqValidationSpec(SystemControl.Instance.Configuration.LowSrcFreq, SystemControl.Instance.Configuration.HighSrcFreq, ActionBitField.Flag.SegSweepFreqAction));
            axisInfo = new PulseAxis(this);


        }

        /// <summary>
        /// Runs only the field initializers, so the dictionaries, validators and axis stay null
        /// unless a subclass constructor assigns them.
        /// </summary>
        protected AbstractIFDigitizerSetup(SerializationInfo info, StreamingContext context)
            : base()
        {
            
        } 

        #endregion Constructors

        #region ISerializable Implementation

        /// <summary>
        /// Adds nothing to the serialization info; overrides supply the values.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {

        }

        #endregion ISerializable Implementation

        #region Protected Properties
        /// <summary>
        /// Looked up in the channel collection on every access, so it follows later changes to
        /// chanNum.
        /// </summary>
        protected IChannel CChannel
        {
            get { return SystemControl.Instance.ChannelCollection[this.chanNum]; }
        }

        /// <summary>
        /// Looked up on every access. IsInPowerSweep, the sweep checks and SetToResetAvgCnt test it
        /// for null before use.
        /// </summary>
        protected IIActionClass ActionClass
        {
            get
            {
                return ActionsCollection.Instance[this.chanNum].ActiveAppActionObj;
            }
        }

        #endregion

        #region Public Properties

        internal Boolean IsMixer
        {
            get
            {
                return this.CChannel.InMixer;
            }
        }

        internal XAxisDisplayEnum XAxisDisplay
        {
            get
            {
                return this.CChannel.XAxisDisplaySelection;
            }
        }

        /// <summary>
        /// Scans every trace of the channel. Time-domain traces are switched off in any mode.
        /// Group-delay traces become log magnitude only in Profile or Pip. Differential AM-PM
        /// traces become log magnitude in every mode except PipDiffAMPhase and Off. A warning is
        /// shown if any of these changed.
        /// </summary>
        private void TurnOffGroupDelayAndTDIfNeedTo(PulseMode pMode)
        {
            bool turnOffTimeDomain = false;
            bool turnOffGrpDelay = false;
            bool turnOffAddModulation = false;

            foreach (ITrace traceObj in ChannelAccess.TraceCollection)
            {
                // This test ignores pMode, so time domain is turned off whenever this method runs.
                if (traceObj.TimeDomainIsApply)
                {
                    turnOffTimeDomain = true;
                    traceObj.TimeDomain.DomainType = TDModeEnum.Off;
                }
                if (traceObj.GraphType == GraphTypeEnum.GropuDelay)
                {
                    if (pMode == PulseMode.Profile || pMode == PulseMode.Pip)
                    {
                        turnOffGrpDelay = true;
                        traceObj.GraphType = GraphTypeEnum.LogMagnitude;
                    }
                }
                // This runs after the group-delay check, so a trace already switched to
                // LogMagnitude in this pass cannot match here.
                if (traceObj.GraphType == GraphTypeEnum.DiffAMPhase)
                {
                    bool isInPip = pMode == PulseMode.PipDiffAMPhase;
                    bool isPipOff = pMode == PulseMode.Off;
                    if (!isInPip && !isPipOff)
                    {
                        turnOffAddModulation = true;
                        traceObj.GraphType = GraphTypeEnum.LogMagnitude;
                    }
                }
            }

            // Only one message is chosen, in priority order. For example, time domain together
            // with differential AM-PM changes shows only the time-domain text.
            string infoTx = "";

            if (turnOffTimeDomain && turnOffGrpDelay)
            {
                infoTx = "Time domain and group delay traces are turned off in PIP and Profile mode.";
            }
            else if (turnOffTimeDomain)
            {
                infoTx = "Time domain traces are turned off in PIP and Profile mode.";
            }
            else if (turnOffGrpDelay)
            {
                infoTx = "Group Delay traces are turned off in PIP and Profile mode.";
            }else if(turnOffAddModulation)
            {
                infoTx = "Differential AM-PM traces are turned off in non PIP modes";
            }

            // No warning is sent when nothing was changed.
            if (turnOffGrpDelay || turnOffTimeDomain || turnOffAddModulation)
                SystemControl.Instance.InformClientOfDisplayMessage(infoTx, DisplayInfoType.Warning);
        }
       
        /// <summary>
        /// Returns false when there is no active action object, as do the two sweep-type checks
        /// below.
        /// </summary>
        protected Boolean IsInPowerSweep()
        {
            Boolean powSweep = false;

            if ((this.ActionClass != null) && (this.ActionClass.ChannelComponents.ApplicationConfiguration.IsPowerSweepMode))
            {
                powSweep = true;
            }

            return powSweep;
        }

        protected Boolean IsInFreqBaseSegmentedSweep()
        {
            Boolean freqBaseSweep = false;

            if ((this.ActionClass != null) && (this.ActionClass.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.Frequency))
            {
                freqBaseSweep = true;
            }

            return freqBaseSweep;
        }

        protected Boolean IsInIndexBaseSegmentedSweep()
        {
            Boolean indexBaseSweep = false;

            if ((this.ActionClass != null) && (this.ActionClass.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.Index))
            {
                indexBaseSweep = true;
            }

            return indexBaseSweep;
        }

        /// <summary>
        /// Only on-the-fly setups refresh the channel info and the marker and limit modes. This
        /// step also clears every limit in the channel.
        /// </summary>
        protected void InformUIMarkersAndLimits()
        {
            if (this.CreationType == CreationType.OnTheFly)
            {
                ((Channel)SystemControl.Instance.ChannelCollection[this.chanNum]).InformUIToUpdateChannelInfo();
                ((ApplicationBase)SystemControl.Instance.ChannelCollection[this.chanNum].CurrentApplication).InformMarkerModeChange();
                ((ApplicationBase)SystemControl.Instance.ChannelCollection[this.chanNum].CurrentApplication).InformLimitModeChange();
                ((ApplicationBase)SystemControl.Instance.ChannelCollection[this.chanNum].CurrentApplication).ChannelLimitController.ClearAllLimitsInChannel();
            }
        }

        /// <summary>
        /// Only sets the flag, and does nothing without an action object. The averaging reset
        /// itself happens when the action object processes its flags.
        /// </summary>
        internal void SetToResetAvgCnt()
        {
            if (this.ActionClass != null)
            {
                this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.ResetAvgCount);
            }
        }

        /// <summary>
        /// Requests a full pulse, frequency and measurement reconfiguration. It raises the pulse
        /// config flag and the action flags, resyncs with the DSP, then calls SettingChanges to act
        /// on them. ActionClass must be non-null here.
        /// </summary>
        internal void SetActions()
        {
            //To update cw, repetitionInterval freq.
            this.ActionClass.PulseActionFlag.SetOn(PulseActionBitField.Flag.SendPulseConfig);
            this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.UpdateFreqList |
                                               ActionBitField.Flag.SendFreqList |
                                               ActionBitField.Flag.SendStopSweep |
                                               ActionBitField.Flag.SendStartSweep |
                                               ActionBitField.Flag.SendMeasConfig |
                                               ActionBitField.Flag.SendFreqIndex |
                                               ActionBitField.Flag.ClearDataBuffer |
                                               ActionBitField.Flag.ReconfigureDataBuffer |
                                               ActionBitField.Flag.ResetAvgCount | 
                                               ActionBitField.Flag.UpdateRcvrFreqList|
                                               ActionBitField.Flag.SendGenChannelConfig | 
                                               ActionBitField.Flag.SendPulseConfig);

            this.ActionClass.ResetChannelInSyncWithDSP();
            this.ActionClass.SettingChanges();
        }
       
        /// <summary>
        /// Channel of the pulse setup this object is associatd with.
        /// </summary>
        public ChannelEnum ChannelNum
        {
            get { return this.chanNum; }
            internal set { this.chanNum = value; }
        }

        /// <summary>
        /// True only when the channel exists and its measurement type is Pulse; the other checks
        /// use this to apply pulse rules only while pulse measurement is active.
        /// </summary>
        public virtual Boolean IsOn
        {
            get
            {
                bool isOn = false;

                if (this.CChannel != null)
                {
                    if (this.CChannel.ApplicationMeasurementType == ApplicationMeasurementEnum.Pulse)
                    {
                        isOn = true;
                    }
                }

                return isOn;
            }
        }

        internal void SetCWFreq(double freq)
        {
            this.cwFreq = freq;
        }

        /// <summary>
        /// Maps a source frequency to the receiver frequency through the user equation of the
        /// channel's multiple-source control.
        /// </summary>
        public double GetRcvrFreq(double freq)
        {
            return HelperFunctions.GetFreqBaseOnUserEq(freq, ChannelAccess.MultipleSourceControl);
        }

        /// <summary>
        /// Compares the mapped receiver frequency, not the entered one, against 110e6 Hz. A value
        /// that maps to 100e6 returns true, and one that maps to 110e6 returns false.
        /// </summary>
        protected Boolean IsRcvrFreqLessThenPulseThresholdFreqToUse(double newFreq)
        {
            bool result = false;
            double newRcvrFreq = this.GetRcvrFreq(newFreq);

            if (newRcvrFreq < 110e6)
            {
                result = true;
            }

            return result;
        }

        internal Boolean IsCwFreqLessThenThresholdFreq()
        {
            return this.IsRcvrFreqLessThenPulseThresholdFreqToUse(this.cwFreq);
        }

        
        #region FreqValidation


        /// <summary>
        /// Returns true during preset or initialization, or when pulse measurement is off.
        /// Otherwise a frequency whose receiver frequency is below 110 MHz is rejected in two
        /// cases: when the PRI or the net measurement width is under 55 ns, or in the continuous
        /// modes named below. For example, a 50 ns PRI with a frequency that maps to 100 MHz
        /// returns false.
        /// </summary>
        internal Boolean ValidateFreqChangeAndPRI(double newFreq)
        {
            bool isValidFreq = true;

            bool isLessThenThreshold = false;
                      
            //PIP/Profile mode validation
            if (!SystemControl.Instance.IsInPresetState && !SystemControl.Instance.InitializationPhase )
            {
                if (this.IsOn)
                {
                    isLessThenThreshold = this.IsRcvrFreqLessThenPulseThresholdFreqToUse(newFreq);
                    // PulseNetMeasWidth is a float, so it is widened to double for this
                    // comparison.
                    if (this.RepetitionInterval < 55e-9 || this.PulseNetMeasWidth
                        < 55e-9)
                    {
                        // App types other than the two named below are still rejected here, just
                        // without a warning message.
                        if(isLessThenThreshold)
                        {
                            isValidFreq = false;
                            if (this.AppType == DigitzerAppType.PulseProfilingOTFApp)
                            {
                                SystemControl.Instance.InformClientOfDisplayMessage("Freq. entered not allowed when PRI/Meas. Width < 55ns.", DisplayInfoType.Warning);
                            }
                            else if (this.AppType == DigitzerAppType.IFDigitizerContinuousAcquisitionOTFApp)
                            {
                                SystemControl.Instance.InformClientOfDisplayMessage("Freq. entered not allowed when Synch Interval/Meas. Width < 55ns.", DisplayInfoType.Warning);
                            }
                        }
                    }

                    //Withgo-without add 1 per second. It is not solid combination esp with OTA. So thres freq selection is not allowed
                    if (((this.AppType == DigitzerAppType.PulseProfilingOTFApp) && 
                        (this.ProcessingMode == DigitizerProcessingMode.CIPWithoutGo)) || (this.ProcessingMode == DigitizerProcessingMode.CIPWithGo))
                    {
                        // The enclosing condition applies to PulseProfilingOTFApp in CIPWithoutGo,
                        // or to any app type in CIPWithGo, because the || sits outside the &&
                        // group. Both warnings can be shown for one entry.
                        if (isLessThenThreshold)
                        {
                            isValidFreq = false;
                            SystemControl.Instance.InformClientOfDisplayMessage("Freq. entered not allowed with current mode.", DisplayInfoType.Warning);
                        }
                    }
                }
            }

            return isValidFreq;
        }

       
        #endregion FreqValidation

        #endregion Public Properties


        #region Public Methods
                
        public double CwFreq
        {
            get
            {
                return this.cwFreq;
            }
            set
            {
                double valToSet = 0;

                try
                {
                    // When pulse measurement is off, only the range validator applies; when it is
                    // on, the value must also pass the PRI and threshold rules.
                    if (!this.IsOn || this.ValidateFreqChangeAndPRI(value))
                    {
                        this.cwFreqValidator.Validate(value, ref valToSet);
                    }
                    else
                    {
                        // Keeping the current value here means the finally block sees no change
                        // and applies nothing while the exception propagates.
                        valToSet = this.cwFreq;

                        throw new VNAArgumentException(ExceptionEnum.InvalidArgumentValue,
                        "Not allowed with current PRI or current freq is not valid with current pulse mode.",
                        "Not Allowed.");
                    }
                }
                catch (VNAArgumentException exp)
                {
                    throw exp;
                }
                finally
                {
                    // Flags and SettingChanges are triggered only when the stored frequency
                    // actually changes; the flag raised is whatever ActionNeeded the validator
                    // spec currently holds.
                    if (valToSet != this.cwFreq)
                    {
                        this.cwFreq = valToSet;
                        this.ActionClass.ActionFlag.SetOn(this.cwFreqValidator.ValidationSpec.ActionNeeded);

                        this.ActionClass.SettingChanges();
                    }
                }
            }
        }

        public IPulseAxis PulseAxis
        {
            get { return axisInfo; }
            set { this.axisInfo = value; }
        }

        /// <summary>
        /// Stores the receiver, moves the axis display to it, raises the event and refreshes the
        /// channel UI. It does not check that the receiver is a key in PulseMeasurements.
        /// </summary>
        public PulseReceiverType ActiveRcvrSelection
        {
            get { return this.activeRcvrSel; }
            set
            {
                this.activeRcvrSel = value;
                this.PulseAxis.DisplayAxis = value;

                if (this.ActiveRcvrChangeEvent != null)
                {
                    ThreeParamEventArgs<PulseReceiverType> threeParam = new ThreeParamEventArgs<PulseReceiverType>(this.activeRcvrSel);
                    this.ActiveRcvrChangeEvent(this, threeParam);
                }

                ((Channel)SystemControl.Instance.ChannelCollection[this.chanNum]).InformUIToUpdateChannelInfo();
            }
        }

        /// <summary>
        /// When receivers are coupled, the changed receiver's range is copied to each other entry
        /// through SetRange, and each entry is cast to PulseMeasurements. The type must be a key in
        /// PulseMeasurements. The range event and the marker/limit refresh follow in every case.
        /// </summary>
        public virtual void InformClientOfMeasurementChange(PulseReceiverType type, PulseMeasurementParam param)
        {
            if (this.CoupleRcvrInfo)
            {
                IPulseMeasurementParameters inMeasurement = this.PulseMeasurements[type];

                foreach (KeyValuePair<PulseReceiverType, IPulseMeasurementParameters> item in this.PulseMeasurements)
                {
                    if (item.Key != type)
                    {
                        PulseMeasurements meas = (PulseMeasurements)item.Value;
                        meas.SetRange(inMeasurement);
                    }
                }
            }

            if (this.MeasurementRangeChangeEvent != null)
            {
                this.MeasurementRangeChangeEvent(this, null);
            }

            InformUIMarkersAndLimits();
        }

        /// <summary>
        /// Called on one setup with the define setup. The fresh status is passed by reference into
        /// the define setup's ValidateSetup with configure false, so the result lands in this
        /// object's lastValidateStatus.
        /// </summary>
        internal IPulseStatus ValidateSetup(AbstractIFDigitizerSetup definePulse)
        {
            this.lastValidateStatus = new PulseStatus();

            definePulse.ValidateSetup(false, ref this.lastValidateStatus);
            IPulseStatus status = this.lastValidateStatus;
            return status;
        }

        /// <summary>
        /// The base implementation does nothing, so the status stays the empty PulseStatus created
        /// by the caller.
        /// </summary>
        protected virtual void ValidateSetup(Boolean configure, ref IPulseStatus lastValidateStatus){}

        /// <summary>
        /// The interval is the reciprocal of the frequency read back through the getter, so a
        /// subclass adjustment is kept. For example, 1e6 gives 1e-6. A value of 0 gives a double
        /// infinity rather than an exception.
        /// </summary>
        private void SetPRFWithoutValidation(double val)
        {
            this.RepetitionFrequency = val;
            this.RepetitionInterval = 1 / this.RepetitionFrequency;
        }

        /// <summary>
        /// Mirror of SetPRFWithoutValidation: a 2e-6 interval gives a 500e3 frequency.
        /// </summary>
        private void SetPRIWithoutValidation(double val)
        {
            this.RepetitionInterval = val;
            this.RepetitionFrequency = 1 / this.RepetitionInterval;
        }

        /// <summary>
        /// Writes the field directly, bypassing the ADCFreq setter and raising no event.
        /// </summary>
        protected void SetADCFreqWithoutValidation(ulong val)
        {
            this.adcClock = val;
        }

        /// <summary>
        /// Rounds the PRI down to a whole number of board samples. With a 2.5e-9 sampling interval,
        /// a 1.001e-6 PRI gives 400.4, truncated by the int cast to 400, so the result is 1.0e-6.
        /// </summary>
        internal double PulseDSPPRI
        {
            get
            {
                double priDSP = 0.0;

                IHardwareIFBoardParameters bParam = SystemControl.Instance.IFDigitizerSetups.IFBoardParameters;

                int priInSamples = (int)(this.RepetitionInterval / bParam.SamplingInterval);


                priDSP = priInSamples * bParam.SamplingInterval;

                return priDSP;
            }
        }

        /// <summary>
        /// With coupling on, this is receiver B's width. Otherwise it is the smallest width over
        /// all receivers, starting from B, so B must be present.
        /// </summary>
        internal float PulseNetMeasWidth
        {
            get
            {
                float netMeasWidthDSP = 0.0f;

                if (this.CoupleRcvrInfo)
                {
                    netMeasWidthDSP = (float)((PulseMeasurements)this.PulseMeasurements[PulseReceiverType.B]).MeasurementWidth;
                }
                else
                {
                    //Out of all the measuremnt, pick the smallest width.

                    double measwidth = ((PulseMeasurements)this.PulseMeasurements[PulseReceiverType.B]).MeasurementWidth;

                    foreach (KeyValuePair<PulseReceiverType, IPulseMeasurementParameters> item in this.PulseMeasurements)
                    {
                        if ((float)item.Value.MeasurementWidth < measwidth)
                        {
                            measwidth = item.Value.MeasurementWidth;
                        }
                    }

                    netMeasWidthDSP = (float)measwidth;
                }

                return netMeasWidthDSP;
            }
        }

        /// <summary>
        /// Returns the dictionary itself, so changes made by callers change this setup.
        /// </summary>
        public IDictionary<PulseGeneratorName, IPulseGenerator> PulseGenerators
        {
            get
            {
                return this.pulseGeneratorsList;
            }
        }

        public IDictionary<PulseReceiverType, IPulseMeasurementParameters> PulseMeasurements
        {
            get
            {
                return this.pulseMeasurementsList;
            }
        }

        internal Validator<uint> NumPointsValidator
        {
            get { return this.numPointsValidator; }
            set { this.numPointsValidator = value; }
        }

        /// <summary>
        /// Raises the change event even when the value is unchanged. It does not resync receiver
        /// ranges by itself; that happens on the next InformClientOfMeasurementChange.
        /// </summary>
        public Boolean CoupleRcvrInfo
        {
            get
            {
                return this.coupleRcvrInfo;
            }
            set
            {
                try
                {
                    this.coupleRcvrInfo = value;
                }
                catch (VNAArgumentException exp)
                {
                    throw exp;
                }
                finally
                {
                    if (this.CoupleRcvrChangeEvent != null)
                    {
                        ThreeParamEventArgs<Boolean> threeParam = new ThreeParamEventArgs<Boolean>(this.coupleRcvrInfo);
                        this.CoupleRcvrChangeEvent(this, threeParam);
                    }
                }
            }
        }

        /// <summary>
        /// Reached through the channel's current application on every access, so it follows
        /// application changes.
        /// </summary>
        protected IChannelAccessPoint ChannelAccess
        {
            get { return SystemControl.Instance.ChannelCollection[this.chanNum].CurrentApplication.AppAccessPoint; }
        }

        protected double IFBWVal
        {
            get
            {
                return this.ChannelAccess.AveragingControl.IFBWVal;
            }
        }

        /// <summary>
        /// Only point averaging counts. For example, sweep averaging with factor 10 gives 1, and a
        /// point-averaging factor of 0 is raised to 1.
        /// </summary>
        protected int Avg
        {
            get
            {
                int avgFactor = 1;

                if (this.ChannelAccess.AveragingControl.AveragingIsOn &&
                    this.ChannelAccess.AveragingControl.Type == AveragingTypeEnum.PointAveraging)
                {
                    avgFactor = this.ChannelAccess.AveragingControl.AveragingFactor;
                }

                if (avgFactor < 1)
                {
                    avgFactor = 1;
                }

                return avgFactor;
            }
        }

        protected int getAppNPoints()
        {
            return this.ChannelAccess.PostProcessingParam.ApplicationNumPoints;
        }

        /// <summary>
        /// Gets the number of points on which the processing is done.
        /// For v-profiling-cip-without-go-with-PRF, DSP is fed with preset app number of points and
        /// not the ModeSelectedNumberOfPulses value.
        /// </summary>
        /// <returns></returns>
        public int GetProcessingNumPoints()
        {
            // Continuous acquisition processes the application's point count instead of the
            // mode-selected count.
            if (this.IsContinuousAcquistionUsed)
            {
                return this.getAppNPoints();
            }

            return (int)this.ModeSelectedNumberOfPointsOrPulses;
        }
        #endregion Public Methods

        
        #region Validate Methods

        /// <summary>
        /// Get allowed max capture duration for current avg factor or if app num is
        /// less then adjusted app num.
        /// </summary>
        /// <returns></returns>
        internal double GetMaxCaptureDuration()
        {
            // Uses MaxCaptureDurationAllowed from the pulse helper, while
            // ValidateMaxCaptureDuration clamps with GetMaxCaptureDurationAllowedGivenClockFreq.
            double max = PulseHelperFunctions.MaxCaptureDurationAllowed(this.adcClock);
            return max;
        }

        /// <summary>
        /// Application does not allow PRI value from showing. This check is
        /// needed.
        /// </summary>
        /// <returns></returns>
        internal double GetMaxPRI()
        {
            double max = PulseHelperFunctions.MaxPRIAllowed(this.adcClock);
            return max;
        }

        /// <summary>
        /// Clamps to a maximum set by the ADC clock and a minimum set by the processing mode and
        /// control type. The minimum is applied last, so it wins if it exceeds the maximum.
        /// </summary>
        protected double ValidateMinMaxPRI(double value, ulong adcFreq)
        {
            double max = PulseHelperFunctions.MaxPRIAllowed(adcFreq);
            double min = PulseHelperFunctions.GetMinPRIAllowed(this.ProcessingMode, this.continuousAcquisitionControlType);

            if (value > max)
            {
                value = max;
            }
            if (value < min)
            {
                value = min;
            }
            return value;
        }

        /// <summary>
        /// Returns false when the current PRI had to be moved into range, or when the check threw
        /// (the exception is logged). The comparison is exact, so any clamping counts as an
        /// adjustment.
        /// </summary>
        protected Boolean ValidateMinMaxPRI(ulong adcFreq)
        {
            Boolean isPRIValueValid = true;

            try
            {
                double valueAdjByDSP = ValidateMinMaxPRI(RepetitionInterval, adcFreq);
                if (this.RepetitionInterval != valueAdjByDSP)
                {
                    // SetPRIWithoutValidation then rewrites the interval and recomputes the
                    // frequency as its reciprocal, keeping the pair consistent.
                    this.RepetitionInterval = valueAdjByDSP;
                    SetPRIWithoutValidation(this.RepetitionInterval);
                    isPRIValueValid = false;
                }
            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in ValidateMaxPRI.", exp);
                isPRIValueValid = false;
            }
            return isPRIValueValid;

        }

        public double MaxCaptureDurationAllowed(ulong adcFreq)
        {
            return PulseHelperFunctions.GetMaxCaptureDurationAllowedGivenClockFreq(adcFreq);
        }

        /// <summary>
        /// Only an upper limit is applied; values at or below the maximum, including 0, pass
        /// unchanged.
        /// </summary>
        protected double ValidateMaxCaptureDuration(double value, ulong adcFreq)
        {
            double max = MaxCaptureDurationAllowed(adcFreq);

            if (value > max)
            {
                value = max;
            }

            return value;
        }

        /// <summary>
        /// This is needed to inform save and recall, best capture duration to use.
        /// So System will retain this value even if application and pulse object is not active.
        /// Currently no one is inforimg about APP Capture duration so those value are lost.
        /// </summary>
        /// <returns></returns>
        public virtual double GetAppropriateCaptureDurationWithOverride()
        {
            // The base version returns the computed duration; subclasses can override it to report
            // a different value.
            return GetCaptureDuration();
        }


        #endregion

        #region Measurements basic defn.

        public DigitizerProcessingMode ProcessingMode
        {
            get { return this.GetProcessingMode(); }
        }

        /// <summary>
        /// Raises the change event even when the value is unchanged.
        /// </summary>
        public PulseSyncType SyncType
        {
            get
            {
                return this.syncType;
            }
            set
            {
                try
                {
                    this.syncType = value;
                }
                catch (VNAArgumentException exp)
                {
                    throw exp;
                }
                finally
                {
                    if (this.SyncChangeEvent != null)
                    {
                        ThreeParamEventArgs<PulseSyncType> threeParam = new ThreeParamEventArgs<PulseSyncType>(this.syncType);
                        this.SyncChangeEvent(this, threeParam);
                    }
                }
            }
        }

        public double RepetitionInterval
        {
            get
            {
                return this.GetRepetitionInterval();
            }
            set
            {
                this.SetRepetitionInterval(value);
            }
        }

        public double RepetitionFrequency
        {
            get
            {
                return this.GetRepetitionFrequency();
            }
            set
            {
                this.SetRepetitionFrequency(value);
            }
        }

        public uint ModeSelectedNumberOfPointsOrPulses
        {
            get
            {
                return this.GetModeSelectedNumberOfPointsOrPulses();
            }
            set
            {
                this.SetModeSelectedNumberOfPointsOrPulses(value);
            }
        }

        /// <summary>
        /// Updates the bounds, then assigns the value through the validating CwFreq setter. Any
        /// rejection is logged and swallowed, so cwFreq stays as the bound update left it.
        /// </summary>
        public void SetCwFreqValidator(double min, double max, double val)
        {
            try
            {
                this.SetCwFreqValidator(min, max);
                //Intentionally Used, to override validate adjubments
                this.CwFreq = val;
            }
            catch(Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurs with SetCwFreqValidator in pulse.", exp);
            }
            
        }

        public Boolean IsNotPIPMode
        {
            get
            {
                return this.getIsNotPIP();
            }
        }
        /// <summary>
        /// Changes the bounds in place and then pulls the current frequency into range through
        /// CwFreq. For example, with bounds 1e6 to 2e9 a 70e3 frequency becomes 1e6. If that
        /// assignment is rejected, the new bounds remain and the error is only logged.
        /// </summary>
        public void SetCwFreqValidator(double min, double max)
        {
            try
            {
                this.cwFreqValidator.ValidationSpec.Min = min;
                this.cwFreqValidator.ValidationSpec.Max = max;

                if (this.cwFreq < min)
                {
                    this.CwFreq = min;
                }
                else if (this.cwFreq > max)
                {
                    this.CwFreq = max;
                }
            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurs with SetCwFreqValidator in pulse.", exp);
            }
        }

        public uint NumberOfPointsOrPulsesInNonPIP
        {
            get
            {
                // Reads the CW-mode point count of the current application's linear frequency
                // sweep rather than any field of this class.
                return (uint)this.CChannel.CurrentApplication.LinearFrequencySweep.CwMode.NumPoints;
            }
            set
            {
                try
                {
                    // Failures are logged, and the finally block still raises the event with the
                    // count read back, so listeners see the value actually in effect.
                    SetNumberOfPointsOrPulsesInNonPIP(value);
                }
                catch (Exception exp)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting NumberOfPointsOrPulsesInNonPIP.", exp);
                }
                finally
                {
                    if (this.NumberOfPointsOrPulsesChangeEvent != null)
                    {
                        ThreeParamEventArgs<uint> threeParam = new ThreeParamEventArgs<uint>(this.NumberOfPointsOrPulsesInNonPIP);
                        this.NumberOfPointsOrPulsesChangeEvent(this, threeParam);
                    }
                }
            }
        }

        protected virtual void SetNumberOfPointsOrPulsesInNonPIP(uint value)
        {
            int nPoints = (int)value;
            // The point count is written only when it differs, the application uses the IF
            // digitizer, and continuous acquisition is not in use; otherwise the request is
            // ignored.
            if (nPoints!= this.CChannel.CurrentApplication.LinearFrequencySweep.CwMode.NumPoints &&
                HelperFunctions.IsApplicationUsingIFDigitizer(this.CChannel.ApplicationMeasurementType) &&
                !this.IsContinuousAcquistionUsed )
            {
                this.CChannel.CurrentApplication.LinearFrequencySweep.CwMode.NumPoints = nPoints;
            }
        }
        /// <summary>
        /// Both PIP and Profile Mode.
        /// - Set npoints in calibration object.
        /// - We don't want user to perfrom OTF calibartion but does not allow them to use cal done
        ///   with other points.
        /// </summary>
        /// <param name="pts"></param>
        protected virtual void SetCProfilingNumPoints(uint pts)
        {
            this.cProfilingNumPoints = pts;
        }

        /// <summary>
        /// Gets number points used for profiling.
        /// </summary>
        /// <returns></returns>
        protected virtual uint GetCProfilingNumPoints()
        {
            return this.cProfilingNumPoints;
        }

        /// <summary>
        /// Profiling use this property if not user this property.
        /// </summary>
        public uint CProfilingNumPoints
        {
            get { return this.GetCProfilingNumPoints(); }
            set { this.SetCProfilingNumPoints(value); }
        }

        public double CaptureDuration
        {
            get { return captureDuration; }
            set 
            {
                // The event is raised only when the stored duration actually changes.
                double oldvalue = this.captureDuration;
                try
                {
                    this.captureDuration = value;
                }catch(Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    if (oldvalue != this.captureDuration)
                    {
                        if (this.CaptureDurationRelatedChangeEvents != null)
                        {
                            CaptureDurationRelatedChangeEvents(this, null);
                        }
                    }
                }
            }
        }

        public uint ScaleFactorK
        {
            get { return scaleFactorK; }
            set { scaleFactorK = value; }
        }

        public Boolean IsExternalTriggerMarking
        {
            get
            {
                return this.isExternalTriggerMarkingOn;
            }
            set
            {
                this.isExternalTriggerMarkingOn = value;

                // For an active on-the-fly setup, the flag is copied into the define setup and
                // editing is completed so it takes effect. The event is raised in every case.
                if (this.CreationType == CreationType.OnTheFly && this.IsOn)
                {
                    AbstractIFDigitizerSetup newPulseObj = this.GetDefineSetup();
                    newPulseObj.isExternalTriggerMarkingOn = this.isExternalTriggerMarkingOn;
                    this.PerformDoneEditing();
                }

                if (this.ExternalSynchMarkingChangeEvent != null)
                {
                    ThreeParamEventArgs<Boolean> threeArg = new ThreeParamEventArgs<bool>(value);
                    this.ExternalSynchMarkingChangeEvent(this, threeArg);
                }
            }
        }

        public Boolean IsExternalTriggerMarkingUsed
        {
            get
            {
                Boolean externalTrigUsed = false;

                // Marking counts only when it is on and the sync type is External or Manual.
                if (this.IsExternalTriggerMarking)
                {
                    if (this.SyncType == PulseSyncType.External ||
                        this.SyncType == PulseSyncType.Manual)
                    {
                        //Consider only PGs otherwise could cause incorrect time domain trace wideth,
                        //as calculation uses width as PsChannelTime difference.
                        externalTrigUsed = true;
                    }
                }

                return externalTrigUsed;
            }
        }

        protected virtual Boolean GetPGTurnedOffInNonMeasurement()
        {
            // The base answer is always true; subclasses decide otherwise.
            return true;
        }


        public Boolean PGTurnedOffInNonMeasurement
        {
            get
            {
                return this.GetPGTurnedOffInNonMeasurement();
            }
        }

        public Boolean IsContinuousAcquistionUsed
        {
            get
            {
                Boolean continuousAppUsed = false;

                // True for both continuous modes, CIPWithGo and CIPWithoutGo.
                if (this.ProcessingMode == DigitizerProcessingMode.CIPWithGo
                    || this.ProcessingMode == DigitizerProcessingMode.CIPWithoutGo)
                {
                    continuousAppUsed = true;
                }
                else
                {
                    continuousAppUsed = false;
                }

                return continuousAppUsed;
            }
        }

        protected Boolean IsP2P_or_CPIP()
        {
            bool p2pUsed = false;

            // Point-to-point or CIPWithGo; CIPWithGo is also covered by
            // IsContinuousAcquistionUsed, so callers test both.
            if (this.ProcessingMode == DigitizerProcessingMode.PointToPoint
                || this.ProcessingMode == DigitizerProcessingMode.CIPWithGo)
            {
                p2pUsed = true;
            }

            return p2pUsed;
        }

        //This property calculator is actually valid only in view mode unlike other pramters..
        internal void CalculateCaptureDuration()
        {
            try
            {
                // Starting from the current value means a mode not listed below keeps the old
                // duration, which is then clamped.
                double dur = this.CaptureDuration;

                if (this.ProcessingMode == DigitizerProcessingMode.PointToPoint)
                {
                    // For example, a 1e-6 s PRI with 1000 points gives 1e-3 s.
                    dur = this.RepetitionInterval * this.ModeSelectedNumberOfPointsOrPulses;
                }
                else if (this.ProcessingMode == DigitizerProcessingMode.Profiling || this.ProcessingMode == DigitizerProcessingMode.PIP)
                {
                    dur = this.CaptureDurProfPIP(this.IFBWVal, this.Avg, this.ProcessingMode);
                }
                else if (this.ProcessingMode == DigitizerProcessingMode.CIPWithGo || this.ProcessingMode == DigitizerProcessingMode.CIPWithoutGo)
                {
                    dur = this.calculateCaptureDurationForContinuousAcquisition();
                }

                dur = this.ValidateMaxCaptureDuration(dur, this.ADCFreq);
                // Assigns through the property, so the capture-duration event fires if the value
                // changed.
                this.CaptureDuration = dur;
            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in CalculateCaptureDuration.", exp);
            }
        }


        /// <summary>
        /// Uses the given IF bandwidth and averaging instead of the channel's. It writes the field
        /// directly, so no event fires, and a mode not listed keeps the previous value before
        /// clamping.
        /// </summary>
        internal virtual void CalculateCaptureDuration(double ifbw, int avg)
        {
            if (this.IsP2P_or_CPIP() || this.IsContinuousAcquistionUsed)
            {
                if (this.ProcessingMode == DigitizerProcessingMode.PointToPoint)
                {
                    this.captureDuration = this.RepetitionInterval * this.ModeSelectedNumberOfPointsOrPulses;
                }
                else
                {
                    this.captureDuration = this.calculateCaptureDurationForContinuousAcquisition();
                }
            }
            else if (this.ProcessingMode == DigitizerProcessingMode.Profiling)
            {
                this.captureDuration = this.CaptureDurProfPIP(ifbw, avg, this.ProcessingMode);
            }
            else if (this.ProcessingMode == DigitizerProcessingMode.PIP)
            {
                this.captureDuration = this.CaptureDurProfPIP(ifbw, avg, this.ProcessingMode);
            }

            this.captureDuration = this.ValidateMaxCaptureDuration(captureDuration, this.ADCFreq);
        }

        private double calculateCaptureDurationForContinuousAcquisition()
        {
            double dur = 0;
            //does not check for trigger. Assume periodic with extenral or softtrig
            double pri = this.RepetitionInterval;

            // The PRI is floored at 200e-6 s, and the trigger source is not considered.
            if (this.RepetitionInterval < 200e-6)
            {
                pri = 200e-6;
            }
            
            int numPoints = this.getAppNPoints();
            if(this.ContinuousAcquisitionControlType == ContinuousAcquisitionControlType.WithoutGo)
            {
                // WithoutGo captures one extra point. For example, a 50e-6 s PRI floored to 200e-6
                // with 201 application points gives 200e-6 * 202 = 40.4e-3 s.
                numPoints = numPoints + 1;
            }

            dur = pri * numPoints;
            return dur;
        }
       
        /// <summary>
        /// Use Avg factor and If BW depened on PIP or profiling. PIP Used avg = 1 to calc min pri so that
        /// will give Zero padding. So change to this value in capture duration.
        /// </summary>
        /// <returns></returns>
        public virtual double GetCaptureDuration()
        {
            // Starts at 0, so a mode not listed below yields 0. If an exception is thrown, the
            // partly computed value is returned after logging.
            double dur = 0;
            try
            {
                if(this.IsP2P_or_CPIP() || this.IsContinuousAcquistionUsed)
                {
                    if (this.ProcessingMode == DigitizerProcessingMode.PointToPoint)
                    {
                        dur = this.RepetitionInterval * this.ModeSelectedNumberOfPointsOrPulses;
                    }
                    else
                    {
                        dur = this.calculateCaptureDurationForContinuousAcquisition();
                    }
                }
                else if(this.ProcessingMode == DigitizerProcessingMode.Profiling || this.ProcessingMode == DigitizerProcessingMode.PIP)
                {
                    dur = this.CaptureDurProfPIP(this.IFBWVal, this.Avg, this.ProcessingMode);
                }
             
                dur = this.ValidateMaxCaptureDuration(dur, this.ADCFreq);
            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in GetCaptureDuration.", exp);
                return dur;
            }

            return dur;
        }

        /// <summary>
        /// Lets the caller choose the mode, but the interval, point counts and control type still
        /// come from the current setup. In the continuous branch, whether one extra point is added
        /// depends on ContinuousAcquisitionControlType, not on the mode passed in.
        /// </summary>
        public double GetCaptureDuration(DigitizerProcessingMode mode)
        {
            double dur = 0;
            try
            {
                if (mode == DigitizerProcessingMode.PointToPoint || mode == DigitizerProcessingMode.CIPWithGo
                    || mode == DigitizerProcessingMode.CIPWithoutGo)
                {
                    if (mode == DigitizerProcessingMode.PointToPoint)
                    {
                        dur = this.RepetitionInterval * this.ModeSelectedNumberOfPointsOrPulses;
                    }
                    else
                    {
                        dur = this.calculateCaptureDurationForContinuousAcquisition();
                    }
                }
                else if (mode == DigitizerProcessingMode.Profiling || mode == DigitizerProcessingMode.PIP)
                {
                    dur = this.CaptureDurProfPIP(this.IFBWVal, this.Avg, mode);
                }

                dur = this.ValidateMaxCaptureDuration(dur, this.ADCFreq);
            }
            catch (Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in GetCaptureDuration.", exp);
                return dur;
            }

            return dur;
        }

        /// <summary>
        /// With SoftTrigger, the duration is one PRI. Otherwise each receiver gets a factor in PRI
        /// units: samples per bandwidth divided by window samples, rounded up, or 1 if the window
        /// is already wide enough, then multiplied by K. The largest factor, plus 0.1, is
        /// multiplied by the PRI.
        /// </summary>
        private double CaptureDurProfPIP(double ifbw, int avg, DigitizerProcessingMode mode)
        {
            double durMax = this.RepetitionInterval;

            if (this.SyncType == PulseSyncType.SoftTrigger)
            {
                durMax = this.RepetitionInterval;
            }
            else
            {
                // For example, with a 400e6 Hz sampling frequency, a 1e6 Hz IF bandwidth and an
                // averaging factor of 1, there are 400 samples per bandwidth. A 100e-9 s width at
                // 2.5e-9 s per sample gives 40 window samples, so ceil(400/40) = 10. With K = 1
                // the maximum becomes 10.1, and a 1e-6 s PRI gives 10.1e-6 s.
                double Bw = ifbw;
                double widthNominal = Bw;

                widthNominal = Bw / avg;

                IHardwareIFBoardParameters bParam = SystemControl.Instance.PulseController.IFBoardParameters;

                double recfreq = SystemControl.Instance.PulseSchedular.CurrentProgrammedConfig.RcvrFreq;
                //For 1MHz this is 250
                double NumSamplesPerBW = bParam.SamplingFrequency / widthNominal;
                double durationFactor = 0;
                double durPip = 0;
                double maxDurPip = 0;
                double pipDurationFactor = 0;
                double maxDarationFactor = 0;

                double measWidth;
                double WindowSamples = 0;
                double addParam = 0;

                foreach (PulseReceiverType type in this.PulseMeasurements.Keys)
                {
                    measWidth = this.PulseMeasurements[type].MeasurementWidth;
                    WindowSamples = measWidth / bParam.SamplingInterval;

                    // K is computed from the unadjusted window, before the four-sample floor
                    // below, so it reflects the real width.
                    this.ScaleFactorK = calcK(this.RepetitionInterval, recfreq, WindowSamples);

                    //in case it comes 1 in taking round
                    if (Math.Round(measWidth / bParam.SamplingInterval) <= 1)
                    {
                        // A width that rounds to one sample or less is replaced by four sampling
                        // intervals for the window calculation.
                        measWidth = 4 * bParam.SamplingInterval;
                        WindowSamples = measWidth / bParam.SamplingInterval;

                    }
                    
                    if (WindowSamples >= NumSamplesPerBW)
                    {
                        durationFactor = 1;
                    }
                    else
                    {
                        durationFactor = Math.Ceiling(NumSamplesPerBW/ WindowSamples);
                    }

                    durationFactor *= this.ScaleFactorK;

                    //To prevent DSP from entering into deadlock if PRI > appNumpoints is greater than 125ms.
                    durationFactor = this.checkForOverFlow(this.ScaleFactorK ,durationFactor, this.ModeSelectedNumberOfPointsOrPulses, mode);

                    addParam = 1.1;
                    if (mode == DigitizerProcessingMode.PIP)
                    {
                        // The 20 ns floor applies only to the first term; the 1.1 term uses the
                        // receiver's original width. For example, a 10e-9 width with a 5e-9 stop
                        // delay gives 20e-9 + 5e-9 + 11e-9 = 36e-9.
                        if (measWidth < 20e-9)
                        {
                            measWidth = 20e-9;
                        }

                        durPip = measWidth +  this.PulseMeasurements[type].StopDelay + (addParam * this.PulseMeasurements[type].MeasurementWidth);

                        if (durPip > maxDurPip)
                        {
                            maxDurPip = durPip;
                        }

                        // Uses the running maximum across receivers, so a long PIP window found
                        // earlier still counts for later receivers.
                        pipDurationFactor = maxDurPip / this.RepetitionInterval;
                        //Bug:- If mutiple scale factors are there then its duration should
                        //not be compared with other mode scale   factor. Thats  why this 
                        //calc of new maxdurfactor is done here.
                        pipDurationFactor *= this.ScaleFactorK;

                        //To prevent DSP from entering into deadlock if PRI > appNumpoints is greater than 125ms.
                        pipDurationFactor = this.checkForOverFlow(this.ScaleFactorK ,pipDurationFactor, this.ModeSelectedNumberOfPointsOrPulses, mode);
                    }
                    //Don't add extra pulse if addParam is used. Becasue it may go above 55ns threshold value.
                    //if source in bw not equal to BW then source BW is 3/2*ifbw. Because we dont want this pulse 
                    //to enter in center of window but near start of window. Beacause of bufferoverflow loss possibility.
                    //No need to add extrax per sec as cip does.
                    if (durationFactor > maxDarationFactor)
                    {
                        // Because the new maximum is set to the factor plus 0.1, a later receiver
                        // with the same factor does not replace it; a factor of 11 would make it
                        // 11.1.
                        maxDarationFactor = durationFactor + 0.1; //This will add extra current pulse. There will be less off pulses
                    }
                    if (pipDurationFactor > maxDarationFactor)
                    {
                        maxDarationFactor = pipDurationFactor;
                    }
                }
                durMax = maxDarationFactor * this.RepetitionInterval;
            }

            return durMax;
        }

        /// <summary>
        /// Acts only when K is above 1 in PIP mode. It steps the factor down by 16 until factor
        /// times points is at most 12500000. For example, 130 with 100000 points gives 13000000,
        /// then 114 gives 11400000, so 114 is returned.
        /// </summary>
        private double checkForOverFlow(uint K, double captureD, uint points, DigitizerProcessingMode pulseMode)
        {
            double captureduration = captureD;

            double MaxValue = 12500000;

            if ((K > 1) && (pulseMode == DigitizerProcessingMode.PIP))
            {
                while ((captureduration * points) > MaxValue)
                {
                    captureduration -= 16;
                }
            }

            return captureduration;
        }

        /// <summary>
        /// K stays 1 unless the window rounds to one sample or less. In that case a PRI of at least
        /// 100 ns gives 4, from 50 up to 100 ns gives 8, and from 20 up to 50 ns gives 16. The
        /// result is doubled when the receiver frequency is below 110e6; for example, a 60 ns PRI
        /// at 50e6 Hz gives 16.
        /// </summary>
        private uint calcK(double pri, double RecvFreq, double WindowSamples)
        {
            uint K = 1;

            //in case it comes 1 in taking round
            if (Math.Round(WindowSamples) <= 1)
            {
                if (pri >= 1e-7)
                {
                    K = 4;
                }
                else if (pri >= 5e-8 && pri < 1e-7)
                {
                    K = 8;
                }
                else if (pri >= 2e-8 && pri < 5e-8)
                {
                    K = 16;
                }

                if (RecvFreq < 110e6)
                {
                    K = K * 2;
                }
            }

            return K;
        }

        public bool WithGo
        {
            get
            {
                // True only for WithGo; any other control type reads as false.
                if (this.continuousAcquisitionControlType == ContinuousAcquisitionControlType.WithGo)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Virtual, so a subclass can validate or react to the change; the base only stores it.
        /// </summary>
        protected virtual void SetContinuousAcquisitionControlType(ContinuousAcquisitionControlType type)
        {
            this.continuousAcquisitionControlType = type;
        }

        public ContinuousAcquisitionControlType ContinuousAcquisitionControlType
        {
            get
            {
                return this.continuousAcquisitionControlType;
            }
            set
            {
                this.SetContinuousAcquisitionControlType(value);
            }
        }

        public Boolean AnyPGEnabled
        {
            get
            {
                bool anyPgEnabled = false;

                // False when the dictionary is null or empty; the loop stops at the first enabled
                // generator.
                if (this.pulseGeneratorsList != null)
                {
                    foreach (KeyValuePair<PulseGeneratorName, IPulseGenerator> item in this.pulseGeneratorsList)
                    {
                        if (item.Value.IsEnable)
                        {
                            anyPgEnabled = true;
                            break;
                        }
                    }
                }

                return anyPgEnabled;
            }
        }

        public void ShootUsingTwoPointFiveNanoEvent()
        {
            if(this.UsingTwoPointFiveNanoEvent != null)
            {
                this.UsingTwoPointFiveNanoEvent(this, new OneParamEventArg<bool>(true));
            }
        }
        public String BinaryDataPath
        {
            get
            {
                return binaryFilePath;
            }
            set
            {
                // The path is not checked or created here; GetAppropriateDataExportType creates it
                // only when the combined raw-and-formatted export type is chosen.
                binaryFilePath  = value;

                if (this.CreationType == CreationType.OnTheFly && this.IsOn)
                {
                    AbstractIFDigitizerSetup newPulseObj = this.GetDefineSetup();
                    newPulseObj.binaryFilePath = this.binaryFilePath;
                    this.PerformDoneEditing();
                }
            }
        }

        public String MatLabFilePath
        {
            get
            {
                return matLabFileName;
            }
            set
            {
                // Stored without forwarding to the define setup, unlike BinaryDataPath.
                matLabFileName = value;
            }
        }

        public IFDigitizerDataExportType DataExportType
        {
            get
            {
                return rawDataSavingType;
            }
            set
            {
                try
                {
                    IFDigitizerDataExportType oldValue = rawDataSavingType;
                    // Setting the current value again skips all work, but the finally block still
                    // raises the event.
                    if(oldValue != value)
                    {
                        // May change value to None and throw. In that case the stored type stays
                        // unchanged, but the event in the finally block carries None.
                        GetAppropriateDataExportType(ref value);
                        //Even after user given path in Set, the value can not be applied
                        if (value != this.rawDataSavingType)
                        {
                            this.rawDataSavingType = value;

                            if ((this.CreationType == CreationType.OnTheFly))
                            {
                                if (this.IsOn)
                                {
                                    AbstractIFDigitizerSetup newPulseObj = this.GetDefineSetup();
                                    newPulseObj.rawDataSavingType = this.rawDataSavingType; 
                                    this.PerformDoneEditing();
                                }
                            }  
                        }
                    }
                }
                finally
                {
                    if (this.DataExportTypeChangeEvents != null)
                    {
                        // Carries the value as adjusted, which can differ from what the caller
                        // passed.
                        ThreeParamEventArgs<IFDigitizerDataExportType> threeParam = new ThreeParamEventArgs<IFDigitizerDataExportType>(value);
                        this.DataExportTypeChangeEvents(this, threeParam);
                    }
                }
            }
        }

        protected void GetAppropriateDataExportType(ref IFDigitizerDataExportType value)
        {
            // Only the combined raw-and-formatted type needs a folder, which is created when
            // missing. Other non-None types pass through unchanged.
            if (value != IFDigitizerDataExportType.None)
            {
                try
                {
                    if (value == IFDigitizerDataExportType.RawDataIn_C_And_VNA_FormattDataInMatlabFile)
                    {
                        //During recall state we dont alter the path..user gave the path he wants to save it
                        if (!Directory.Exists(this.binaryFilePath))
                        {
                            Directory.CreateDirectory(this.binaryFilePath);
                        }
                    }
                }
                catch (DirectoryNotFoundException)
                {
                    //safer to make it zero in return value
                    value = IFDigitizerDataExportType.None;
                    // A missing path degrades the value to None. The exception is raised only
                    // outside recall and initialization, so a recalled state with a bad path
                    // quietly turns export off.
                    if(!SystemControl.Instance.InRecallState && !SystemControl.Instance.InitializationPhase)
                        throw new VNAArgumentException(ExceptionEnum.InvalidDataExportPath, "Path provided is invalid.  Please set appropriate path.", "Invalid Path.");
                }
                catch (Exception exp)
                {
                    // Any other failure is logged and the requested value is kept.
                    MtELWrapper.WriteErrorToEventLog("Exception caught in trying to set DataExportType.", exp);
                }
            }
        }
        #endregion
    }


}
