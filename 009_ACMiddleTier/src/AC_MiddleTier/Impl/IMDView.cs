using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Utilities;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTier.Properties;
using CenterSpace.NMath.Core;

using AC_MiddleTier.Impl.PostProcessing;
using MTEnum = AC_MiddleTierPublic.MTEnum;


namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Instances work in pairs through CounterIMDView. For a UserDefined view,
    /// ConfigureAndValidateSetup reads the counterpart's IsOn and writes coerced center start/stop
    /// frequencies into the counterpart's swept-frequency setup, so the counterpart must be
    /// assigned before configuring. A NonUserDefined view is configured from the IsOn setter, and
    /// the parameterless ConfigureAndValidateSetup and ValidateSetup refuse it with a
    /// VNAArgumentException.
    /// </summary>
    [SerializableAttribute()]
    internal class IMDView : IIMDView , ISerializable
    {
        #region Constructors

        /// <summary>
        /// Builds the swept-frequency and spectrum-view setups bound to this view, one response per
        /// trace, the validators and the gain-ranging settings. Only two of the five mode setups
        /// are built here; SweptDelta, SweptPower and SweptLOPower stay null until set through
        /// their internal setters or restored by deserialization. The channel must already exist in
        /// SystemControl's channel collection, because the normalization cal module and the power
        /// limits are read from it and from the system configuration during construction.
        /// </summary>
        public IMDView(CreationType type, ChannelEnum chanNum, bool is4Port)
        {
            this.creationType = type;
            this.chanNum = chanNum;
            this.SweptFrequency = new SweptFrequencySetup(this);
            this.SpectrumView = new SpectrumViewSetup(this);
            this.ResponseSetups = new Dictionary<AC_MiddleTierPublic.MTEnum.TraceEnum, IIMDViewResponse>();
            IsInConfigureandValidate = false;

            #region Create the responses and add them to the dictionary

            // The upper bound is inclusive, so every TraceEnum value from TRACE1 through SPECTRUM
            // gets a response; this relies on those enum values being contiguous.
            for (TraceEnum i = TraceEnum.TRACE1; i <= TraceEnum.SPECTRUM; i++)
            {
                IMDViewResponse response = new IMDViewResponse(i, this);
                ResponseSetups.Add(i, response);
            }

            for (TraceEnum i = TraceEnum.TRACE1; i < TraceEnum.TRACE5; i++)
            {
                ResponseSetups[i].IsDisplay = true; //first four responses start displayed on construction
            }

            #endregion

            // Main-tone and product IFBW requests are checked against the range 1.0 to 1e6 by
            // SetIFBW; the defaults of 1000 for both fields fall inside it.
            this.ifbwValValidator = new IFBWNumValidator(new ValidationSpec<double>(1.0, 1e6));
            gainRangingSettings = new GainRangingSettings(chanNum);

            // The cast to ApplicationBase means the channel's current application must be of that
            // type when the view is constructed, otherwise the constructor throws an
            // InvalidCastException.
            this.NormalizationCalModule = ((ApplicationBase)SystemControl.Instance.ChannelCollection[this.chanNum].CurrentApplication).NormalizationCALModule;

            // SetNumPoints checks requested point counts against 2 to 25000 through this
            // validator; the internal NumPointsValidator setter can replace it with another range.
            this.NumPointsValidator = new RangeValidator<uint>(new ValidationSpec<uint>(2, 25000));
            // Tone powers are checked against the instrument's configured minimum and maximum
            // source power; ValidatePower runs every tone power of the active mode through this
            // validator.
            this.PowerValidator = new RangeValidator<float>(
                                    new ValidationSpec<float>(SystemControl.Instance.Configuration.MinSrcPower,
                                                              SystemControl.Instance.Configuration.MaxSrcPower));
            // Both Condor flags start true, so the first straddling start/stop pair seen by
            // ForceStartStopCenterFrequencyForCondorMode gets the one-off first-time coercion.
            SetFirstTimeCondorFlags(true);
        }

        #endregion

        #region IIMDView Members

        /// <summary>
        /// Raised by FireIsOnEvent, not by the IsOn setter, so callers that change IsOn must fire
        /// it themselves if listeners need to know.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<bool>> IsOnChangedEvent;
        /// <summary>
        /// Raised by the SweepMode setter on every assignment, even when the mode does not change;
        /// SweepModeAndType does not raise it.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<MTEnum.IMDSweepModeEnum>> IMDViewModeChangedEvent;

        #endregion

        /// <summary>
        /// Backing field for bSmallDeltaAnalysisDFT; copied by InitializeFromClone but not
        /// serialized.
        /// </summary>
        protected bool bsmallDeltaAnalysisDFT;
        /// <summary>
        /// Only stored and returned through IsIMDRcvrCalInProcess; nothing in this class reads it
        /// to change behavior.
        /// </summary>
        private bool isIMDRcvrCalInProcess;
        /// <summary>
        /// While true, the next swept-frequency start/stop pair that straddles the Condor switch
        /// frequency gets the first-time coercion in ForceStartStopCenterFrequencyForCondorMode,
        /// which then clears it. The spectrum flag is only set here and in SetToDefault.
        /// </summary>
        protected bool firstTimeInCondorSpectrum;
        protected bool firstTimeInCondorSweptFrequency;

        /// <summary>
        /// Sets both first-time Condor flags together; called with true from the constructor and
        /// from SetToDefault so a fresh or reset setup coerces once more.
        /// </summary>
        public void SetFirstTimeCondorFlags(bool value)
        {
            this.firstTimeInCondorSpectrum = value;
            this.firstTimeInCondorSweptFrequency = value;
        }

        #region IIMDView members

        //_CreationType
        private CreationType creationType;

        //_ChannelNum
        protected ChannelEnum chanNum;

        //_IsOn
        protected bool isOn;

        //_IsInDefineMode
        protected bool isInDefineMode;

        //_CombinedMSEquationsValid
        protected bool combinedMSEquationsValid;

        //_SweepMode
        protected IMDSweepModeEnum sweepMode = IMDSweepModeEnum.swept_frequency;

        //_SweepType
        protected SweepTypeEnum sweepType;

        //_Tone1Source
        protected IMDToneSource tone1Source;

        //_Tone2Source
        protected IMDToneSource tone2Source = IMDToneSource.embL;

        //_MainToneIFBW
        protected Int64 mainToneIFBW = 1000;

        //_ProductIFBW
        protected Int64 productIFBW = 1000;

        //_SpectrumView
        protected ISpectrumViewSetup spectrumView;

        //_SweptFrequency
        protected ISweptFrequencySetup sweptFrequency;

        //_SweptDelta
        protected ISweptDeltaFreqSetup sweptDelta;

        //_SweptPower
        protected ISweptPowerSetup sweptPower;

        //_SweptLOPower
        protected ISweptLOPowerSetup sweptLoPower;

        //_LastValidateStatus
        protected IIMDStatus lastValidateStatus;

        //_ExtModuleType
        protected ExtModuleCtrlType extModuleType;

        //_ResponseSetups
        protected IDictionary<TraceEnum, IIMDViewResponse> responseSetups; // of IIMDViewResponse

        /// <summary>
        /// Checks IFBW requests in SetIFBW; created only by the normal constructor, so it is null
        /// on a deserialized instance.
        /// </summary>
        protected IFBWNumValidator ifbwValValidator;

        //_GainRangingSettings
        protected IGainRangingSettings gainRangingSettings;

        //_NormalizationCalModule
        protected INormalizationCALModule normalizationCalModule;

        // use for set GUISmallDeltaSampleSize to configured GUIsmallDeltaSampleSize state
        protected bool userDefinedsmallDeltaSampleSize;

        // to enable or disable data logging in the Ctlr system
        private bool logSamples;

        /// <summary>
        /// Only stored and returned through EstimatedSamplingFrequency; no method here computes it.
        /// </summary>
        private double estimatedSamplingFrequency;

        //_CounterIMDView
        protected IIMDView counterIMDView;

        //_EnableSpurReduction
        protected Boolean enableSpurReduction = true;

        //_CoupledInternalSrcPower
        protected Boolean coupledInternalSrcPower = true;

        //_GUISmallDeltaSampleSize
        protected int GUIsmallDeltaSampleSize = 25000;

        //Cached the driving port number for tone 1.
        protected DrivingPortNumberEnum tone1DrivingPort = DrivingPortNumberEnum.unspecified;
        //Cached the driving port number for tone 2.
        protected DrivingPortNumberEnum tone2DrivingPort = DrivingPortNumberEnum.unspecified;

        /// <summary>
        /// Validator of center frequency sweep number of points.
        /// </summary>
        private Validator<uint> numPointsValidator;

        /// <summary>
        /// Validator of power.
        /// </summary>
        private Validator<float> powerValidator;

        /// <summary>
        /// Text collected by the validation steps during a configure run. The parameterless
        /// ConfigureAndValidateSetup empties it first; the other overloads append to whatever is
        /// already there. ValidateSetupIFBWAgainstDelta returns a setup-generation error whenever
        /// it is non-empty, so messages from earlier steps in the same run affect that status.
        /// </summary>
        protected string lastConfigureAndValidateSetupResult = string.Empty;

        /// <summary>
        /// Set only by the normal constructor; the deserialization constructor leaves the default
        /// enum value.
        /// </summary>
        public CreationType CreationType
        {
            get
            {
                return this.creationType;
            }
        }

        /// <summary>
        /// Every singleton lookup in this class (CChannel, ActionClass, CurrentApp, collection
        /// indexing) uses this value, so changing it points all of them at another channel; the
        /// normalization cal module taken in the constructor is not refreshed.
        /// </summary>
        public ChannelEnum ChannelNum
        {
            get
            {
                return this.chanNum;
            }
            internal set
            {
                this.chanNum = value;
            }
        }

        // IMD modification made
        public bool IsInModBB
        {
            // Read live from the channel's current application on each access; used by
            // SetToDefault and the Condor tone check.
            get
            {
                return CurrentApp.IsInModBB;
            }
        }

        /// <summary>
        /// Changes the stored state without the checks, configuration, cal updates or trigger
        /// update that the IsOn setter performs, and without raising IsOnChangedEvent.
        /// </summary>
        internal void SetIsOnInternally(bool val)
        {
            if (this.isOn != val)
            {
                this.isOn = val;
            }
        }

        /// <summary>
        /// The paired view used by ConfigureAndValidateSetup; null until assigned, and a
        /// UserDefined view must have it set before configuring.
        /// </summary>
        public IIMDView CounterIMDView
        {
            get
            {
                return this.counterIMDView;
            }
            set
            {
                this.counterIMDView = value;
            }
        }

        public INormalizationCALModule NormalizationCalModule
        {
            get
            {
                // Taken from the channel's application in the constructor;
                // PerformIMDNormalizationCAL calls through it.
                return this.normalizationCalModule;
            }
            set
            {
                this.normalizationCalModule = value;
            }
        }

        public string LastConfigureAndValidateSetupResult
        {
            get
            {
                // Appended to by the validation steps; see the field for when it is cleared.
                return this.lastConfigureAndValidateSetupResult;
            }
            set
            {
                this.lastConfigureAndValidateSetupResult = value;
            }
        }

        public bool IsIMDRcvrCalInProcess
        {
            get
            {
                return this.isIMDRcvrCalInProcess;
            }
            set
            {
                this.isIMDRcvrCalInProcess = value;
            }
        }

        /// <summary>
        /// Gets or sets a validator of center frequency sweep number of points.
        /// </summary>
        internal Validator<uint> NumPointsValidator
        {
            // Replacing this validator changes the point-count range that SetNumPoints enforces.
            get { return this.numPointsValidator; }
            set { this.numPointsValidator = value; }
        }

        /// <summary>
        /// Gets or sets a validator of power.
        /// </summary>
        internal Validator<float> PowerValidator
        {
            // Replacing this validator changes the power range ValidatePower coerces tone powers
            // into.
            get { return this.powerValidator; }
            set { this.powerValidator = value; }
        }

        #endregion

        /// <summary>
        /// Updates the minimum and maximum center frequency bounds for the IMD setup.
        /// </summary>
        /// <param name="newMin">a requested minimum frequency.</param>
        /// <param name="newMax">a requested maximum frequency.</param>
        public void UpdateStartStopCenterFrequencyValidator(ref long newMin, ref long newMax)
        {
            // Min is worked out before max; each call uses the channel's allowed range narrowed by
            // external tone sources and widened by the span of the selected responses. A ref
            // argument keeps its incoming value when no branch assigns it, for example newMin
            // outside swept-frequency mode.
            GetMinCenterFrequencyValidator(ref newMin);
            GetMaxCenterFrequencyValidator(ref newMax);
        }

        /// <summary>
        /// Fills the pair with the channel's allowed range narrowed by any external synthesizer
        /// used for tone 1 or tone 2.
        /// </summary>
        public void UpdateMinMaxFrequency(ref long minFreq, ref long maxFreq)
        {
            GetMinFrequency(ref minFreq);
            GetMaxFrequency(ref maxFreq);
        }

        /// <summary>
        /// Keeps a swept-frequency start/stop pair on one side of the Condor source switch
        /// frequency. A pair already wholly above it, or wholly at or below it, is left alone; a
        /// straddling pair is pulled to one side with at least 2 Hz between start and stop.
        /// shiftStart chooses which end moves. Other sweep modes return without changes.
        /// </summary>
        public void ForceStartStopCenterFrequencyForCondorMode(ref long startFreq, ref long stopFreq, bool shiftStart)
        {
            long switchFreq = (long)SystemControl.Instance.CondorSrcSwitchedFreq;
            //if fast IMD, need not perform any of this.
            IMDSweepModeEnum sweepMode = this.SweepMode;
            switch(sweepMode)
            {
                case IMDSweepModeEnum.swept_frequency:
                    {
                        // A value equal to switchFreq counts as the lower side, so start =
                        // switchFreq with stop = switchFreq - 10 needs no coercion.
                        if ((startFreq > switchFreq && stopFreq > switchFreq) || (startFreq <= switchFreq && stopFreq <= switchFreq))
                        {
                            //No coercion required.
                        }
                        else
                        {
                            // On the first straddling pair only the start is raised to switchFreq
                            // + 1 and the stop is not checked; the flag is then cleared so later
                            // pairs use the shiftStart rules.
                            if (this.firstTimeInCondorSweptFrequency)
                            {
                                this.firstTimeInCondorSweptFrequency = false;
                                if (startFreq < switchFreq + 1)
                                {
                                    startFreq = switchFreq + 1;
                                }
                            }
                            else
                            {
                                //Based on coercion only 1 of the start or stop can be different from switch freq.
                                //So move one value the full 'delta' they are apart.
                                if (shiftStart)
                                {
                                    // Example with switch frequency S, start S-5 and stop S+10:
                                    // start becomes S+1 and stop stays, since S+10 is at least
                                    // S+3. If stop were S+2 it would be raised to S+3. A stop at
                                    // or below S with start above it instead drops start to
                                    // stop-2.
                                    if (stopFreq > switchFreq)
                                    {
                                        startFreq = switchFreq + 1;
                                        if (stopFreq < startFreq + 2)
                                        {
                                            stopFreq = startFreq + 2;
                                        }
                                    }
                                    else
                                    {
                                        startFreq = stopFreq - 2;
                                    }
                                }
                                else
                                {
                                    // Example with start S-10 and stop S+5: stop becomes S and
                                    // start stays, since S-10 is at most S-2. A start at or above
                                    // S with a lower stop instead raises stop to start+2.
                                    if (startFreq < switchFreq)
                                    {
                                        stopFreq = switchFreq;
                                        if (startFreq > stopFreq - 2)
                                        {
                                            startFreq = stopFreq - 2;
                                        }
                                    }
                                    else
                                    {
                                        stopFreq = startFreq + 2;
                                    }
                                }
                            }
                        }
                        return;
                    }
                case IMDSweepModeEnum.swept_power:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// Replaces minFreq with the low limit of the external source when the tone uses ext1 to
        /// ext4; for any other source minFreq keeps its incoming value.
        /// </summary>
        private void GetMinFreqForExtSynth(IMDSource toneSource, ref long minFreq)
        {
            switch (toneSource)
            {
                case IMDSource.ext1:
                    minFreq = (long)SystemControl.Instance.ExternalSrcs[ExtSrcEnum.Ext1].LowFreq;
                    break;
                case IMDSource.ext2:
                    minFreq = (long)SystemControl.Instance.ExternalSrcs[ExtSrcEnum.Ext2].LowFreq;
                    break;
                case IMDSource.ext3:
                    minFreq = (long)SystemControl.Instance.ExternalSrcs[ExtSrcEnum.Ext3].LowFreq;
                    break;
                case IMDSource.ext4:
                    minFreq = (long)SystemControl.Instance.ExternalSrcs[ExtSrcEnum.Ext4].LowFreq;
                    break;
            }
        }

        /// <summary>
        /// Picks a frequency multiplier for the external module type from the requested maximum.
        /// Below the Condor switch frequency it is 1; below 80e9 it is 2; below 120e9 (26/40 GHz
        /// modules) or 110e9 (40 GHz SOLT and ARQ types) it is 3; above that 4 or 6. Example: a
        /// Module26T with a 100e9 maximum above the switch gets 3, a ModuleARQ4 gets 3, and at
        /// 115e9 the ARQ4 gets 6. Unlisted module types, including Invalid, get 1.
        /// </summary>
        private int GetAppropriateDivisor(double maxFreq, ExtModuleCtrlType type)
        {
            int divisor = 1;
            Int64 maxFrequency = (Int64)maxFreq;
            Int64 CondorSwitch = (long)SystemControl.Instance.CondorSrcSwitchedFreq;
            switch (type)
            {
                case ExtModuleCtrlType.Module26SOLT:
                case ExtModuleCtrlType.Module26T:
                case ExtModuleCtrlType.Module40T:
                    {
                        if (maxFrequency < CondorSwitch)
                        {
                            divisor = 1;
                        }
                        else if (maxFrequency < 80e9)
                        {
                            divisor = 2;
                        }
                        else if (maxFrequency < 120e9)
                        {
                            divisor = 3;
                        }
                        else
                        {
                            divisor = 4;
                        }
                        break;
                    }
                case ExtModuleCtrlType.Module40SOLT:
                case ExtModuleCtrlType.ModuleARQ3:
                    {
                        if (maxFrequency < CondorSwitch)
                        {
                            divisor = 1;
                        }
                        else if (maxFrequency < 80e9)
                        {
                            divisor = 2;
                        }
                        else if (maxFrequency < 110e9)
                        {
                            divisor = 3;
                        }
                        else
                        {
                            divisor = 6;
                        }
                        break;
                    }
                case ExtModuleCtrlType.ModuleARQ4:
                case ExtModuleCtrlType.ModuleARQ5:
                    {
                        if (maxFrequency < CondorSwitch)
                        {
                            divisor = 1;
                        }
                        else if (maxFrequency < 80e9)
                        {
                            divisor = 2;
                        }
                        else if (maxFrequency < 110e9)
                        {
                            divisor = 3;
                        }
                        else
                        {
                            divisor = 6;
                        }
                        break;
                    }
                default:
                    divisor = 1;
                    break;
            }
            
            return divisor;
        }

        /// <summary>
        /// The divisor is chosen from the incoming maxFreq, which GetMaxFrequency sets to the
        /// channel maximum. For ext1 to ext4 the source's high limit is multiplied by it; example:
        /// a 20e9 high limit with divisor 3 gives 60e9. Other sources leave maxFreq as passed in.
        /// </summary>
        private void GetMaxFreqForExtSynth(IMDSource toneSource, ref long maxFreq)
        {
            int divisor = GetAppropriateDivisor(maxFreq, this.ExtModuleType);
            switch (toneSource)
            {
                case IMDSource.ext1:
                    maxFreq = (long)SystemControl.Instance.ExternalSrcs[ExtSrcEnum.Ext1].HighFreq;
                    maxFreq *= divisor;
                    break;
                case IMDSource.ext2:
                    maxFreq = (long)SystemControl.Instance.ExternalSrcs[ExtSrcEnum.Ext2].HighFreq;
                    maxFreq *= divisor;
                    break;
                case IMDSource.ext3:
                    maxFreq = (long)SystemControl.Instance.ExternalSrcs[ExtSrcEnum.Ext3].HighFreq;
                    maxFreq *= divisor;
                    break;
                case IMDSource.ext4:
                    maxFreq = (long)SystemControl.Instance.ExternalSrcs[ExtSrcEnum.Ext4].HighFreq;
                    maxFreq *= divisor;
                    break;
            }
        }

        /// <summary>
        /// Result is the largest of the channel minimum and the low limits of any external tone
        /// sources. Example: channel minimum 10e6 and tone 2 on an external source starting at
        /// 250e3 gives 10e6; a source starting at 50e6 gives 50e6.
        /// </summary>
        private void GetMinFrequency(ref long minFreq)
        {
            minFreq = (long)CChannel.MinFreqAllow;

            long tonesMin = minFreq;
            long tone2Min = minFreq;

            GetMinFreqForExtSynth(Tone1IMDSource, ref tonesMin);
            GetMinFreqForExtSynth(Tone2IMDSource, ref tone2Min);
            minFreq = minFreq > tonesMin ? minFreq : tonesMin;
            minFreq = minFreq > tone2Min ? minFreq : tone2Min;
        }

        /// <summary>
        /// Result is the smallest of the channel maximum and the multiplied high limits of any
        /// external tone sources, so an external source can only narrow the range.
        /// </summary>
        private void GetMaxFrequency(ref long maxFreq)
        {
            maxFreq = (long)CChannel.MaxFreqAllow;

            long tonesMax = maxFreq;
            long tone2Max = maxFreq;
            GetMaxFreqForExtSynth(Tone1IMDSource, ref tonesMax);
            GetMaxFreqForExtSynth(Tone2IMDSource, ref tone2Max);
            maxFreq = maxFreq < tonesMax ? maxFreq : tonesMax;
            maxFreq = maxFreq < tone2Max ? maxFreq : tone2Max;
        }

        /// <summary>
        /// Raises the lowest allowed center frequency so the lowest selected response stays at or
        /// above the threshold, which is the smaller of the low source fudge value and the minimum
        /// frequency.
        /// </summary>
        private void GetMinCenterFrequencyValidator(ref long newMin)
        {
            float receiverLocation = 0;
            Int64 minFreq = (long)CChannel.MinFreqAllow;
            IMDTonesFreqIdx mostLowFreqSweepIdx;
            int cntr = 0;

            double lowSrcFreqFudge = ((SystemConfiguration)SystemControl.Instance.Configuration).GetLowSrcFreqFudge();
            GetMinFrequency(ref minFreq);

            double freqThreshhold = lowSrcFreqFudge < minFreq ? lowSrcFreqFudge : minFreq;

            SortedSet<ReceiverSweepLocation> sweepLocations = IMDHelperFunctions.GetReceiverLocationsForResponsesConfiguration(this.ResponseSetups);

            // Min is the response location with the smallest receiver array index. When that is
            // IntOrder_minus4, the loop takes the second location in sorted order instead; with a
            // single location the index stays IntOrder_minus4.
            mostLowFreqSweepIdx = sweepLocations.Min.ReceiverFrequencyArrayIndex;//arrays are indexed from 0
            if (mostLowFreqSweepIdx == IMDTonesFreqIdx.IntOrder_minus4)
            {
                foreach (ReceiverSweepLocation location in sweepLocations)
                {
                    if (cntr++ == 1)
                    {
                        mostLowFreqSweepIdx = location.ReceiverFrequencyArrayIndex;
                        break;
                    }
                }
            }
            // The distance is used as an absolute value in tone deltas. Example with a distance of
            // 3.5, a 1 MHz main tone delta, minFreq 10 MHz and a threshold of 10 MHz: the edge is
            // 6.5 MHz, not above the threshold, so newMin becomes 13.5 MHz. An edge above the
            // threshold keeps newMin at minFreq.
            receiverLocation = IMDHelperFunctions.ConvertToneFreqToDistance(mostLowFreqSweepIdx);

            switch (this.SweepMode)
            {
                case IMDSweepModeEnum.swept_frequency:
                    {
                        long edgeOfSpectrumViewSpan = minFreq - (long)(NMathFunctions.Abs(receiverLocation) * this.SweptFrequency.MainToneDelta);
                        if (edgeOfSpectrumViewSpan > (long)freqThreshhold)
                        {
                            newMin = minFreq;
                        }
                        else
                        {
                            newMin = (long)freqThreshhold + (long)(NMathFunctions.Abs(receiverLocation) * this.SweptFrequency.MainToneDelta);
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the highest allowed center frequency. With the highest second-order product
        /// selected it is simply half the maximum frequency, in any sweep mode. Otherwise, in
        /// swept-frequency mode, it is pulled down so the highest selected response stays at or
        /// below the threshold, the larger of the high source fudge value and the maximum
        /// frequency.
        /// </summary>
        private void GetMaxCenterFrequencyValidator(ref long newMax)
        {
            float receiverLocation = 0;
            Int64 maxFreq = (long)CChannel.MaxFreqAllow;
            SortedSet<ReceiverSweepLocation> sweepLocations = IMDHelperFunctions.GetReceiverLocationsForResponsesConfiguration(this.ResponseSetups);

            //coericing to the max frequency
            double highSrcFreqFudge = ((SystemConfiguration)SystemControl.Instance.Configuration).GetHighSrcFreqFudge();
            GetMaxFrequency(ref maxFreq);
            
            double freqThreshhold = highSrcFreqFudge > maxFreq ? highSrcFreqFudge : maxFreq;
            
            if (IMDHelperFunctions.IsHghestSecondOrderIncluded(sweepLocations))
            {
                newMax = maxFreq / 2;
            }
            else
            {
                receiverLocation = IMDHelperFunctions.ConvertToneFreqToDistance(sweepLocations.Max.ReceiverFrequencyArrayIndex);
                switch (this.SweepMode)
                {
                    case IMDSweepModeEnum.swept_frequency:
                        {
                            // Example with maxFreq and threshold both 26.5e9, a distance of 2.5
                            // and a 1e6 delta: the edge 26.5025e9 exceeds the threshold, so newMax
                            // becomes 26.4975e9. Outside swept-frequency mode newMax keeps its
                            // incoming value.
                            long edgeOfSpectrumViewSpan = maxFreq + (long)(NMathFunctions.Abs(receiverLocation) * this.SweptFrequency.MainToneDelta);
                            if ((edgeOfSpectrumViewSpan) <= (long)freqThreshhold)
                            {
                                newMax = maxFreq;
                            }
                            else
                            {
                                newMax = (long)freqThreshhold - (long)(NMathFunctions.Abs(receiverLocation) * this.SweptFrequency.MainToneDelta);
                            }


                            break;
                        }
                    default:
                        break;
                }
            }
        }

        #region Serialization

        /// <summary>
        /// Restores fields by entry name, so names missing from the stream keep their field
        /// initializer values, such as swept_frequency mode, embL for tone 2 and 1000 for both
        /// IFBWs. The normal constructor body does not run here: creationType, chanNum, the
        /// validators and the normalization cal module stay at their defaults.
        /// </summary>
        protected IMDView(SerializationInfo info, StreamingContext context)
        {
            try
            {
                SerializationEntry entry;
                SerializationInfoEnumerator infoEnumerator = info.GetEnumerator();

                while (infoEnumerator.MoveNext())
                {
                    entry = infoEnumerator.Current;
                    // These names must match GetObjectData exactly, including the "IMDSWeepMode"
                    // spelling; renaming either side breaks restoring older streams.
                    switch (entry.Name)
                    {
                        case "IsOn":
                            this.isOn = ((bool)entry.Value);
                            break;
                        case "IMDSWeepMode":
                            this.sweepMode = ((IMDSweepModeEnum)entry.Value);
                            break;
                        case "SweepType":
                            this.sweepType = ((SweepTypeEnum)entry.Value);
                            break;
                        case "Tone1Source":
                            this.tone1Source = ((IMDToneSource)entry.Value);
                            break;
                        case "Tone2Source":
                            this.tone2Source = ((IMDToneSource)entry.Value);
                            break;
                        case "MainToneIFBW":
                            this.mainToneIFBW = ((System.Int64)entry.Value);
                            break;
                        case "ProductIFBW":
                            this.productIFBW = ((System.Int64)entry.Value);
                            break;
                        case "ExtModuleCtrlType":
                            this.extModuleType = ((ExtModuleCtrlType)entry.Value);
                            break;
                        case "ResponseSetups":
                            this.responseSetups = ((IDictionary<TraceEnum, IIMDViewResponse>)entry.Value);
                            break;
                        case "SpectrumView":
                            this.spectrumView = ((ISpectrumViewSetup)entry.Value);
                            break;
                        case "SweptFrequency":
                            this.sweptFrequency = ((ISweptFrequencySetup)entry.Value);
                            break;
                        case "SweptDelta":
                            this.sweptDelta = ((ISweptDeltaFreqSetup)entry.Value);
                            break;
                        case "SweptPower":
                            this.sweptPower = ((ISweptPowerSetup)entry.Value);
                            break;
                        case "SweptLOPower":
                            this.sweptLoPower = ((ISweptLOPowerSetup)entry.Value);
                            break;
                        case "GainRangingSettings":
                            this.gainRangingSettings = ((IGainRangingSettings)entry.Value);
                            break;
                        case "EnableSpurReduction":
                            this.enableSpurReduction = (bool)entry.Value;
                            break;
                        case "CoupledInternalSrcPower":
                            this.coupledInternalSrcPower = (bool)entry.Value;
                            break;
                       case "Tone1DrivingPort":
                            this.tone1DrivingPort = (DrivingPortNumberEnum)entry.Value;
                            break;
                       case "Tone2DrivingPort":
                            this.tone2DrivingPort = (DrivingPortNumberEnum)entry.Value;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed; fields restored before the failing entry
                // keep their values and the rest stay at their defaults.
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of IMDView", ex);
            }
        }

        // ISerializable :
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes nineteen values that the deserialization constructor reads back by the same
            // names. Fields such as the GUI sample size, logSamples and define mode are not saved.
            // Any exception is swallowed, so a failing AddValue leaves the stream with only the
            // values written before it.
            try
            {
                info.AddValue("IsOn", this.isOn);
                info.AddValue("IMDSWeepMode", this.sweepMode);
                info.AddValue("SweepType", this.sweepType);
                info.AddValue("Tone1Source", this.tone1Source);
                info.AddValue("Tone2Source", this.tone2Source);
                info.AddValue("MainToneIFBW", this.mainToneIFBW);
                info.AddValue("ProductIFBW", this.productIFBW);
                info.AddValue("ExtModuleCtrlType", this.extModuleType);
                info.AddValue("ResponseSetups", this.responseSetups);
                info.AddValue("SpectrumView", this.spectrumView);
                info.AddValue("SweptFrequency", this.sweptFrequency);
                info.AddValue("SweptDelta", this.sweptDelta);
                info.AddValue("SweptPower", this.sweptPower);
                info.AddValue("SweptLOPower", this.sweptLoPower);
                info.AddValue("GainRangingSettings", this.gainRangingSettings);
                info.AddValue("EnableSpurReduction", enableSpurReduction);
                info.AddValue("CoupledInternalSrcPower", this.coupledInternalSrcPower);
                info.AddValue("Tone1DrivingPort", tone1DrivingPort);
                info.AddValue("Tone2DrivingPort", tone2DrivingPort);
            }
            catch (Exception)
            {
            }
        }

        #endregion Serialization

        /// <summary>
        /// Resolved from the global channel collection on every access, so it always reflects the
        /// current channel number.
        /// </summary>
        protected IChannel CChannel
        {
            get
            {
                return SystemControl.Instance.ChannelCollection[this.chanNum];
            }
        }

        /// <summary>
        /// The active application's action object for this channel, looked up on each access; may
        /// be null, which the sweep-type queries and ChannelComponents check for.
        /// </summary>
        protected IIActionClass ActionClass
        {
            get
            {
                return ActionsCollection.Instance[this.chanNum].ActiveAppActionObj;
            }
        }

        /// <summary>
        /// IMDView will be initialized from clone when created.
        /// </summary>
        /// <param name="clone"></param>
        internal virtual void InitializeFromClone(IIMDView clone)
        {
            // Copies a setup from another view. Fields are assigned directly, so setters do not
            // run: no mode-changed event, no response IsSpectrum update and no sweep-type check.
            // Each inner try isolates one group, so a failure in the setup copies does not stop
            // the tone copy, but a failure inside a group skips the rest of that group.
            try
            {
                // A null clone resets to defaults rather than leaving the current state.
                if (clone == null)
                {
                    this.SetToDefault();
                    return;
                }

                this.isInDefineMode = false;
                if (clone.ResponseSetups != null)
                {
                    // Walks this view's trace keys and indexes the clone's dictionary with each
                    // one; a key the clone lacks throws inside the outer try, which skips
                    // everything after the response copy.
                    foreach (KeyValuePair<TraceEnum, IIMDViewResponse> response in this.responseSetups)
                    {
                        ((IMDViewResponse)response.Value).InitializeFromClone(clone.ResponseSetups[response.Key]);
                    }
                }
                this.extModuleType = clone.ExtModuleType;
                this.isOn = clone.IsOn;
                try
                {
                    ((SpectrumViewSetup)this.spectrumView).InitializeFromClone(clone.SpectrumView);
                    ((SweptFrequencySetup)this.sweptFrequency).InitializeFromClone(clone.SweptFrequency);
                }
                catch (System.Exception)
                {
                }
                try
                {
                    this.tone1Source = clone.Tone1Source;
                    this.tone2Source = clone.Tone2Source;
                    this.sweepType = clone.SweepType;
                    this.sweepMode = clone.SweepMode;
                    this.enableSpurReduction = clone.EnableSpurReduction;
                    // The clone must be an IMDView; any other implementation throws here and skips
                    // the remaining copies in this group, including the IFBWs, gain ranging and
                    // driving ports.
                    this.coupledInternalSrcPower = ((IMDView)clone).ActualCoupledInternalSrcPower;
                    this.GUIsmallDeltaSampleSize = clone.GUISmallDeltaSampleSize;
                    this.bsmallDeltaAnalysisDFT = clone.bSmallDeltaAnalysisDFT;
                    this.userDefinedsmallDeltaSampleSize = clone.UserDefinedSmallDeltaSampleSize;
                    this.logSamples = clone.LogSamples;

                    this.mainToneIFBW = clone.MainToneIFBW;
                    this.productIFBW = clone.ProductIFBW;
                    if (clone.GainRangingSettings != null)
                    {
                        ((GainRangingSettings)this.gainRangingSettings).InitializeFromClone(clone.GainRangingSettings);
                    }

                    lastConfigureAndValidateSetupResult = clone.LastConfigureAndValidateSetupResult;

                    try
                    {
                        /* Because introducing the member 'IMDView.SecondSource_031'   
                         * whose value can not directly be copied between IIMDView objects,
                         * the value of member IMDView object is acquired by computing.
                        */
                        this.tone1DrivingPort = IMDHelperFunctions.GetDrivingPortNumberBasedOnToneSrc(this.tone1Source,
                                                      SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031,
                                                      SystemControl.Instance.Configuration.IsExternalPortsTestSetOn);

                        this.tone2DrivingPort = IMDHelperFunctions.GetDrivingPortNumberBasedOnToneSrc(this.tone2Source,
                                                      SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031,
                                                      SystemControl.Instance.Configuration.IsExternalPortsTestSetOn);
                    }
                    catch (System.Exception)
                    {
                    }
                }
                catch (System.Exception)
                {
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Any tone value other than one returns tone 2's source.
        /// </summary>
        internal IMDToneSource GetToneSrcByToneNum(ToneEnum toneNum)
        {
            if (toneNum == ToneEnum.one)
            {
                return this.Tone1Source;
            }
            return this.Tone2Source;
        }

        /// <summary>
        /// Puts the setup back to its defaults. Responses, sweep type and mode, IFBWs and the mode
        /// setups are reset before the tone sources. The order matters because the tone 2 choice
        /// reads IsActiveModeAboveCondorSwitchBandWhenInModBB, which by then reads the freshly
        /// reset swept-frequency setup. Exceptions are swallowed, so a failure leaves later fields
        /// unreset.
        /// </summary>
        internal virtual void SetToDefault()
        {
            try
            {
                this.isInDefineMode = false;
                //we will not touch trace source and use the default as there is no default except for PNA-X which the profile will overwrite
                //we will not touch driving ports either (this will be left to calling function)
                //we will leave the display state of the trace as it is because the default will just get it were it is - which will be off
                foreach (KeyValuePair<TraceEnum, IIMDViewResponse> response in this.responseSetups)
                {
                    ((IMDViewResponse)response.Value).SetToDefault();
                }
                // Mode and type are written to the fields directly, so IMDViewModeChangedEvent is
                // not raised and the responses' IsSpectrum flags are not updated here.
                this.sweepType = SweepTypeEnum.stepped;
                this.sweepMode = IMDSweepModeEnum.swept_frequency;
                this.extModuleType = ExtModuleCtrlType.Invalid;
                this.isOn = false;
                this.mainToneIFBW = 1000;
                this.productIFBW = 1000;
                ((SweptFrequencySetup)this.sweptFrequency).SetToDefault();
                ((SpectrumViewSetup)this.spectrumView).SetToDefault();

                this.tone1Source = IMDToneSource.intL;

                // Tone 2 default: with a second source, ComR when an RF combiner is also present,
                // otherwise embL. Without a second source, embLCondor when in ModBB and the active
                // mode is above the Condor switch band, otherwise intH. With no configuration tone
                // 2 keeps its value, and the driving-port lines below then throw into the
                // swallowing catch.
                if (SystemControl.Instance.Configuration != null)
                {
                    if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031)
                    {
                        if (SystemControl.Instance.Configuration.OptionsAvailable.RFCombiner_032)
                        {
                            this.tone2Source = IMDToneSource.ComR;
                        }
                        else
                        {
                            this.tone2Source = IMDToneSource.embL;
                        }
                    }
                    else
                    {
                        if (IsInModBB && IsActiveModeAboveCondorSwitchBandWhenInModBB)
                        {
                            this.tone2Source = IMDToneSource.embLCondor;
                        }
                        else
                        {
                            this.tone2Source = IMDToneSource.intH;
                        }
                    }
                }
                
                ((GainRangingSettings)this.gainRangingSettings).SetToDefault();
                this.enableSpurReduction = true;
                this.coupledInternalSrcPower = true;

                // Driving ports are recomputed from the new tone sources so they stay in step with
                // them.
                tone1DrivingPort = IMDHelperFunctions.GetDrivingPortNumberBasedOnToneSrc(this.tone1Source,
                                                        SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031,
                                                        SystemControl.Instance.Configuration.IsExternalPortsTestSetOn);

                tone2DrivingPort = IMDHelperFunctions.GetDrivingPortNumberBasedOnToneSrc(this.tone2Source,
                                                        SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031,
                                                        SystemControl.Instance.Configuration.IsExternalPortsTestSetOn);

                // Re-arms the first-time Condor coercion for the reset setup.
                SetFirstTimeCondorFlags(true);
            }
            catch (System.Exception)
            {
            }

        }

        /// <summary>
        /// True only when an active action object exists and its application configuration is in
        /// power-sweep mode; false when there is no action object.
        /// </summary>
        private bool IsInPowerSweep()
        {
            bool onPowerSweep = false;

            if (this.ActionClass != null)
            {
                if (this.ActionClass.ChannelComponents.ApplicationConfiguration.IsPowerSweepMode)
                {
                    onPowerSweep = true;
                }
            }

            return onPowerSweep;
        }

        /// <summary>
        /// True only when an action object exists and its active sweep type is segmented.
        /// </summary>
        private bool IsInFreqBaseSegmentedSweep()
        {
            bool OnFreqBase = false;

            if (this.ActionClass != null)
            {
                if (this.ActionClass.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.segmented)
                {
                    OnFreqBase = true;
                }
            }

            return OnFreqBase;
        }

        /// <summary>
        /// True only when an action object exists and its active sweep type is indexbase.
        /// </summary>
        private bool IsInIndexBaseSegmentedSweep()
        {
            bool OnIndexBase = false;

            if (this.ActionClass != null)
            {
                if (this.ActionClass.ChannelComponents.ApplicationConfiguration.ActiveSweepType == SweepTypeEnum.indexbase)
                {
                    OnIndexBase = true;
                }
            }

            return OnIndexBase;
        }

        /// <summary>
        /// Sets the ResetAvgCount action flag; does nothing when the channel has no active action
        /// object.
        /// </summary>
        internal void SetToResetAvgCnt()
        {
            if (this.ActionClass != null)
            {
                this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.ResetAvgCount);
            }
        }

        public virtual bool IsOn
        {
            get
            {
                return this.isOn;
            }

            // Turning on is refused with VNAArgumentException in 100K setups, with True Mode
            // Stimulus, PulseView, Advanced FastCW, or a non two-port measurement type. Turning
            // off skips these checks. The other exceptions are logged and swallowed, which also
            // leaves isOn unchanged. IsOnChangedEvent is not raised here.
            set
            {
                try
                {
                    if (value == true)
                    {
                        if (SystemControl.Instance.Is100KSetup)
                        {
                            throw new VNAArgumentException(ExceptionEnum.VNA_InvalidUserInput, "Not available in 100K mode! IMDView™ is presently available for 25K mode only.", "Not  allowed.");
                        }

                        if (ChannelComponents.TrueModeStimulus.TMSMode != TMSState.NoControl)
                        {
                            throw new VNAArgumentException(ExceptionEnum.VNA_InvalidUserInput, "IMDView™ is not available with True Mode Stimulus", "Not allowed.");
                        }

                        if (ChannelComponents.ApplicationConfiguration.IsPulseApp == true)
                        {
                            throw new VNAArgumentException(ExceptionEnum.VNA_InvalidUserInput, "IMDView™ is not available with PulseView", "Not allowed.");
                        }
                        if (ChannelComponents.ApplicationConfiguration.IsAdvancedFastCWApp == true)
                        {
                            throw new VNAArgumentException(ExceptionEnum.VNA_InvalidUserInput, "IMDView™ is not available in Advanced FastCW", "Not allowed.");
                        }

                        // Any application measurement type other than TwoPort is refused, although
                        // the message only names Noise Figure.
                        if (SystemControl.Instance.ChannelCollection[(int)this.chanNum].ApplicationMeasurementType != ApplicationMeasurementEnum.TwoPort)
                        {
                            throw new VNAArgumentException(ExceptionEnum.VNA_InvalidUserInput, "IMDView™ is not available with Noise Figure", "Not allowed.");
                        }
                    }

                    // Only NonUserDefined views configure on switching. ConfigureAndValidateSetup
                    // runs before isOn is assigned, so inside it IsOn still returns the old value;
                    // a view turned on from off takes the IMD-off branch that saves the backup
                    // setup.
                    if (this.CreationType == CreationType.NonUserDefined)
                    {
                        if (value)
                        {
                            MTEnum.IMDStatus result = MTEnum.IMDStatus.NONE;
                            result = this.ConfigureAndValidateSetup(true, true);
                            // Any bit of ImdViewValidationError in the result blocks turning on;
                            // coercion-only statuses do not.
                            if ((result & MTEnum.IMDStatus.ImdViewValidationError) != MTEnum.IMDStatus.NONE)
                            {
                                throw new VNAArgumentException(ExceptionEnum.VNA_InvalidParameter, "Invalid Tones Configuration.", "Not allowed.");
                            }
                        }
                        else
                        {
                            // Turning a NonUserDefined view off sets the receiver and
                            // normalization cal modules back to their non-IMD settings.
                            this.UpdateIMDCalsSetting(false);
                        }
                        SystemControl.Instance.Trigger.UpdateTriggerOutState();
                    }
                    this.isOn = value;
                    // Turning on forces the multiple-source power cal reference plane to the main
                    // ports, switches off CW mode on the linear frequency sweep, and marks the RF
                    // calibration as invalid.
                    if (this.isOn)
                    {
                        ((MultipleSourceControl)this.ActionClass.ChannelComponents.MultipleSourceControl).PowerCalRefPlane = PowerCalRefPlane.MainPorts;
                        ((AC_MiddleTierPublic.IApplication)SystemControl.Instance.ChannelCollection[chanNum].TransmisionReflection).LinearFrequencySweep.CwMode.IsCwOn = false;
                        SystemControl.Instance.ChannelCollection[this.chanNum].TransmisionReflection.RFCalibrator.CalStatus = false;
                    }
                }
                catch (VNAArgumentException vEx)
                {
                    throw vEx;
                }
                catch (System.Exception e1)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting IsOn in IMDView.cs", e1);
                }
            }
        }

        /// <summary>
        /// Raises IsOnChangedEvent with the stored isOn value, then asks the channel to refresh its
        /// channel info display; the channel must be an AC_MiddleTier.Impl.Channel.
        /// </summary>
        internal void FireIsOnEvent()
        {
            if (this.IsOnChangedEvent != null)
            {
                this.IsOnChangedEvent(this, new ThreeParamEventArgs<bool>(this.isOn));
            }

            //Call to update the IMD setting on the channelInfo userControl.
            (SystemControl.Instance.ChannelCollection[this.chanNum] as AC_MiddleTier.Impl.Channel).InformUIToUpdateChannelInfo();
        }

        public virtual bool IsInDefineMode
        {
            get
            {
                return this.isInDefineMode;
            }
            // Acts only on a change. Leaving define mode under NI device control runs the
            // parameterless ConfigureAndValidateSetup first, which throws for NonUserDefined
            // views. A validation error throws with the numeric status in the message and keeps
            // the view in define mode.
            set
            {
                try
                {
                    if (this.isInDefineMode != value)
                    {
                        if ((false == value) && (SystemControl.Instance.IsNiDeviceCtrl))
                        {
                            MTEnum.IMDStatus result = ConfigureAndValidateSetup();
                            if ((result & MTEnum.IMDStatus.ImdViewValidationError) != MTEnum.IMDStatus.NONE)
                            {
                                throw new System.Exception("Configuring the IMD setup resulted in an unstable configuration returned the following error code: " + (int)result + "  ");
                            }
                        }
                        this.isInDefineMode = value;
                    }
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Fast mode marks every response as a spectrum response; every other mode clears the flag
        /// on all of them.
        /// </summary>
        private void SetIsSpectrumInResponse(IMDSweepModeEnum mode)
        {
            bool isSpectrum = false;
            if (mode == IMDSweepModeEnum.fast)
            {
                isSpectrum = true;
            }
            foreach (KeyValuePair<TraceEnum, IIMDViewResponse> response in this.responseSetups)
            {
                ((IMDViewResponse)response.Value).IsSpectrum = isSpectrum;
            }
        }

        public bool CombinedMSEquationsValid
        {
            get
            {
                // Reports false whenever the application is not a two-source single-receiver
                // configuration, whatever was stored; the setter stores without that check.
                if (SystemControl.Instance.ChannelCollection[this.chanNum].CurrentApplication.AppConfigType != AppConfigType.TwoSourceSingleReceiver)
                {
                    return false;
                }
                return combinedMSEquationsValid;
            }
            set
            {
                combinedMSEquationsValid = value;
            }
        }

        public virtual IMDSweepModeEnum SweepMode
        {
            get
            {
                return this.sweepMode;
            }
            // Not guarded by equality, so every assignment reruns the steps below and raises the
            // event. Swept-frequency mode forces the stepped sweep type without calling the
            // SweepType setter's mode check.
            set
            {
                this.sweepMode = value;

                if (this.sweepMode == IMDSweepModeEnum.swept_frequency)
                {
                    if (this.sweepType != SweepTypeEnum.stepped)
                    {
                        this.sweepType = SweepTypeEnum.stepped;
                    }
                }
                this.SetIsSpectrumInResponse(value);
                if (this.IMDViewModeChangedEvent != null)
                {
                    this.IMDViewModeChangedEvent(this, new ThreeParamEventArgs<IMDSweepModeEnum>(this.sweepMode));
                }
            }
        }

        /// <summary>
        /// Which tone's power the user changed last in the active mode; fast mode keeps it in the
        /// spectrum-view setup, every other mode in the swept-frequency setup.
        /// ConfigureAndValidateSetup uses it to pick the coupling direction and resets it to tone
        /// one.
        /// </summary>
        protected ToneEnum ActiveSweepModeLastUpdatedTonePower
        {
            get
            {
                switch (this.sweepMode)
                {
                    case IMDSweepModeEnum.swept_frequency:
                        return ((SweptFrequencySetup)this.SweptFrequency).LastUserConfiguredTonePower;
                    case IMDSweepModeEnum.fast:
                        return ((SpectrumViewSetup)this.SpectrumView).LastUserConfiguredTonePower;
                    case IMDSweepModeEnum.swept_power:
                        return ((SweptFrequencySetup)this.SweptFrequency).LastUserConfiguredTonePower;
                }
                return ((SweptFrequencySetup)this.SweptFrequency).LastUserConfiguredTonePower;
            }
            set
            {
                switch (this.sweepMode)
                {
                    case IMDSweepModeEnum.swept_frequency:
                        ((SweptFrequencySetup)this.SweptFrequency).LastUserConfiguredTonePower = value;
                        break;
                    case IMDSweepModeEnum.fast:
                        ((SpectrumViewSetup)this.SpectrumView).LastUserConfiguredTonePower = value;
                        break;
                    case IMDSweepModeEnum.swept_power:
                        ((SweptFrequencySetup)this.SweptFrequency).LastUserConfiguredTonePower = value;
                        break;
                    default:
                        ((SweptFrequencySetup)this.SweptFrequency).LastUserConfiguredTonePower = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Tone 1 is ToneSetup index 0 and tone 2 is index 1 in both setups. Fast mode reads the
        /// spectrum-view tone and every other mode the swept-frequency tone. The casts require the
        /// concrete tone classes.
        /// </summary>
        public float ActiveSweepModeTone1Power
        {
            get
            {
                float retVal = 0.0F;
                switch (this.sweepMode)
                {
                    case IMDSweepModeEnum.swept_frequency:
                        retVal = ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[0]).ActualPower;
                        break;
                    case IMDSweepModeEnum.fast:
                        retVal = ((SpectrumViewTone)this.SpectrumView.ToneSetup[0]).ActualPower;
                        break;
                    default:
                        retVal = ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[0]).ActualPower;
                        break;
                }
                return retVal;
            }
        }

        /// <summary>
        /// The getter and setter read or write the power in use for tone 1 in the active mode's
        /// setup; ConfigureAndValidateSetup writes it when coupling the two tone powers.
        /// </summary>
        public float ActiveSweepModeActiveTone1Power
        {
            get
            {
                float retVal = 0.0F;
                switch (this.sweepMode)
                {
                    case IMDSweepModeEnum.swept_frequency:
                        retVal = ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[0]).ActivePowerUsed;
                        break;
                    case IMDSweepModeEnum.fast:
                        retVal = ((SpectrumViewTone)this.SpectrumView.ToneSetup[0]).ActivePowerUsed;
                        break;
                    default:
                        retVal = ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[0]).ActivePowerUsed;
                        break;
                }
                return retVal;
            }
            set
            {
                switch (this.sweepMode)
                {
                    case IMDSweepModeEnum.swept_frequency:
                        ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[0]).ActivePowerUsed = value;
                        break;
                    case IMDSweepModeEnum.fast:
                        ((SpectrumViewTone)this.SpectrumView.ToneSetup[0]).ActivePowerUsed = value;
                        break;
                    default:
                        ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[0]).ActivePowerUsed = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Same as the tone 1 property but on ToneSetup index 1.
        /// </summary>
        public float ActiveSweepModeActiveTone2Power
        {
            get
            {
                float retVal = 0.0F;
                switch (this.sweepMode)
                {
                    case IMDSweepModeEnum.swept_frequency:
                        retVal = ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[1]).ActivePowerUsed;
                        break;
                    case IMDSweepModeEnum.fast:
                        retVal = ((SpectrumViewTone)this.SpectrumView.ToneSetup[1]).ActivePowerUsed;
                        break;
                    default:
                        retVal = ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[1]).ActivePowerUsed;
                        break;
                }
                return retVal;
            }
            set
            {
                switch (this.sweepMode)
                {
                    case IMDSweepModeEnum.swept_frequency:
                        ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[1]).ActivePowerUsed = value;
                        break;
                    case IMDSweepModeEnum.fast:
                        ((SpectrumViewTone)this.SpectrumView.ToneSetup[1]).ActivePowerUsed = value;
                        break;
                    default:
                        ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[1]).ActivePowerUsed = value;
                        break;
                }
            }
        }

        public float ActiveSweepModeTone2Power
        {
            get
            {
                float retVal = 0.0F;
                switch (this.sweepMode)
                {
                    case IMDSweepModeEnum.swept_frequency:
                        retVal = ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[1]).ActualPower;
                        break;
                    case IMDSweepModeEnum.fast:
                        retVal = ((SpectrumViewTone)this.SpectrumView.ToneSetup[1]).ActualPower;
                        break;
                    default:
                        retVal = ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[1]).ActualPower;
                        break;
                }
                return retVal;
            }
        }

        /// <summary>
        /// Returns tone 1's separate above-54 GHz power from the active mode's setup; ValidatePower
        /// coerces this value with the same validator as the normal power.
        /// </summary>
        public float ActiveSweepModeTone1PowerAbove54G
        {
            get
            {
                float retVal = 0.0F;
                switch (this.sweepMode)
                {
                    case IMDSweepModeEnum.swept_frequency:
                        retVal = ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[0]).ActualPowerAbove54G;
                        break;
                    case IMDSweepModeEnum.fast:
                        retVal = ((SpectrumViewTone)this.SpectrumView.ToneSetup[0]).ActualPowerAbove54G;
                        break;
                    default:
                        retVal = ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[0]).ActualPowerAbove54G;
                        break;
                }
                return retVal;
            }
        }

        public float ActiveSweepModeTone2PowerAbove54G
        {
            get
            {
                float retVal = 0.0F;
                switch (this.sweepMode)
                {
                    case IMDSweepModeEnum.swept_frequency:
                        retVal = ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[1]).ActualPowerAbove54G;
                        break;
                    case IMDSweepModeEnum.fast:
                        retVal = ((SpectrumViewTone)this.SpectrumView.ToneSetup[1]).ActualPowerAbove54G;
                        break;
                    default:
                        retVal = ((SweptFrequencyTone)this.SweptFrequency.ToneSetup[1]).ActualPowerAbove54G;
                        break;
                }
                return retVal;
            }
        }

        /// <summary>
        /// The working tone spacing of the active mode; every mode except fast reads the
        /// swept-frequency setup.
        /// </summary>
        public Int64 ActiveSweepModeToneOffset
        {
            get
            {
                Int64 retVal = 0;
                switch (this.sweepMode)
                {
                    case IMDSweepModeEnum.swept_frequency:
                        retVal = this.SweptFrequency.MainToneDelta;
                        break;
                    case IMDSweepModeEnum.fast:
                        retVal = this.SpectrumView.MainToneDelta;
                        break;
                    default:
                        retVal = this.SweptFrequency.MainToneDelta;
                        break;
                }

                return retVal;
            }
        }

        /// <summary>
        /// The display tone spacing, which ConfigureAndValidateSetup reads as its delta and writes
        /// back after coercion.
        /// </summary>
        public Int64 ActiveSweepModeDisplayToneOffset
        {
            get
            {
                Int64 retVal = 0;
                switch (this.sweepMode)
                {
                    case IMDSweepModeEnum.swept_frequency:
                        retVal = this.SweptFrequency.MainToneDeltaOnDisplay;
                        break;
                    case IMDSweepModeEnum.fast:
                        retVal = this.SpectrumView.MainToneDeltaOnDisplay;
                        break;
                    default:
                        retVal = this.SweptFrequency.MainToneDeltaOnDisplay;
                        break;
                }
                return retVal;
            }
        }

        public IMDSweepModeWithSweepTypeEnum SweepModeAndType
        {
            get
            {
                return IMDHelperFunctions.GetIMDSweepModeWithSweepType(this.sweepMode, this.sweepType);
            }
            // Splits the combined value into both fields through the helper and updates the
            // responses' IsSpectrum flags. It bypasses the SweepMode and SweepType setters, so no
            // stepped forcing, no allowed-type check and no mode-changed event.
            set
            {
                IMDHelperFunctions.GetIMDSweepModeAndSweepType(ref this.sweepMode, ref this.sweepType, value);
                this.SetIsSpectrumInResponse(this.sweepMode);
            }
        }

        public virtual SweepTypeEnum SweepType
        {
            get
            {
                return this.sweepType;
            }
            // Assigning the current value does nothing. A new type is kept only if the helper
            // allows it in the current sweep mode; otherwise a VNAArgumentException is thrown and
            // the old type stays.
            set
            {
                if (this.sweepType != value)
                {
                    if (IMDHelperFunctions.CheckIfSweepTypeAllowedInCurrentIMDMode(value, this.sweepMode))
                    {
                        this.sweepType = value;
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNA_InvalidParameter, "This sweep type is not allowed in the current IMD mode", "Not Allowed");
                    }
                }
            }
        }

        public IMDToneSource Tone1Source
        {
            get
            {
                return this.tone1Source;
            }
            // Every assignment recomputes tone 1's driving port from the new source, the
            // second-source option and the external-ports test set, so the system configuration
            // must be loaded.
            set
            {
                this.tone1Source = value;
                /* Because introducing the member 'IMDView.SecondSource_031'   
                 * whose value can not directly be copied between IIMDView objects,
                 * the value of member IMDView object is acquired by computing.
                 */
                this.tone1DrivingPort = IMDHelperFunctions.GetDrivingPortNumberBasedOnToneSrc(this.tone1Source,
                                                        SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031,
                                                        SystemControl.Instance.Configuration.IsExternalPortsTestSetOn
                                                        );
            }
        }

        public IMDToneSource Tone2Source
        {
            get
            {
                return this.tone2Source;
            }
            set
            {
                this.tone2Source = value;

                /* Because introducing the member 'IMDView.SecondSource_031'   
                 * whose value can not directly be copied between IIMDView objects,
                 * the value of member IMDView object is acquired by computing.
                 */
                this.tone2DrivingPort = IMDHelperFunctions.GetDrivingPortNumberBasedOnToneSrc(this.tone2Source,
                                                        SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031,
                                                        SystemControl.Instance.Configuration.IsExternalPortsTestSetOn);
            }
        }

        /// <summary>
        /// Mapped from the stored tone source on each read; the min/max frequency limits and the
        /// Condor tone check use this mapped source.
        /// </summary>
        public IMDSource Tone1IMDSource
        {
            get
            {
                return IMDHelperFunctions.GetIMDSourceOfTone(this.tone1Source);
            }
        }
        /// <summary>
        /// Cached by the tone-source setters, SetToDefault, InitializeFromClone and
        /// ConfigureAndValidateSetup; not recomputed on read.
        /// </summary>
        public DrivingPortNumberEnum Tone1DrivingPort
        {
            get
            {
                return tone1DrivingPort;
            }
        }
        public DrivingPortNumberEnum Tone2DrivingPort
        {
            get
            {
                return tone2DrivingPort;
            }
        }

        public IMDSource Tone2IMDSource
        {
            get
            {
                return IMDHelperFunctions.GetIMDSourceOfTone(this.tone2Source);
            }
        }

        /// <summary>
        /// Created by the constructor and bound to this view; the internal setter replaces it
        /// without rebinding, and SetToDefault and InitializeFromClone cast it to
        /// SpectrumViewSetup.
        /// </summary>
        public ISpectrumViewSetup SpectrumView
        {
            get
            {
                return this.spectrumView;
            }
            internal set
            {
                this.spectrumView = value;
            }
        }

        public ISweptFrequencySetup SweptFrequency
        {
            get
            {
                return this.sweptFrequency;
            }
            internal set
            {
                this.sweptFrequency = value;
            }
        }

        /// <summary>
        /// Not created by the constructor; null unless set here or restored by deserialization.
        /// </summary>
        public ISweptDeltaFreqSetup SweptDelta
        {
            get
            {
                return this.sweptDelta;
            }
            internal set
            {
                this.sweptDelta = value;
            }
        }

        public ISweptPowerSetup SweptPower
        {
            get
            {
                return this.sweptPower;
            }
            internal set
            {
                this.sweptPower = value;
            }
        }

        public ISweptLOPowerSetup SweptLOPower
        {
            get
            {
                return this.sweptLoPower;
            }
            internal set
            {
                this.sweptLoPower = value;
            }
        }

        /// <summary>
        /// Points of the active mode's setup, read from the spectrum view in fast mode and from the
        /// swept-frequency setup in every other mode. The setter swallows every exception, so an
        /// out-of-range count is dropped silently and the old count stays.
        /// </summary>
        public virtual uint ModeSelectedNumberOfPoints
        {
            get
            {
                uint retVal = 0;
                switch (this.SweepMode)
                {
                    case IMDSweepModeEnum.fast:
                        retVal = ((SpectrumViewSetup)this.SpectrumView).NumberOfPoints;
                        break;
                    case IMDSweepModeEnum.swept_frequency:
                        retVal = ((SweptFrequencySetup)this.SweptFrequency).NumberOfPoints;
                        break;
                    default:
                        retVal = ((SweptFrequencySetup)this.SweptFrequency).NumberOfPoints;
                        break;
                }
                return retVal;
            }
            set
            {
                try
                {
                    SetNumPoints(value);
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// Runs the point-count validator; with the constructor's validator the allowed range is 2
        /// to 25000. Exceptions propagate to the caller.
        /// </summary>
        internal void ValidateNumPoints(uint value, out uint result)
        {
            try
            {
                this.NumPointsValidator.Validate(value, out result);
            }
            catch (VNASystemException vnaSystemEx)
            {
                throw vnaSystemEx;
            }
            catch (VNAArgumentException vnaArgEx)
            {
                throw vnaArgEx;
            }
        }

        /// <summary>
        /// Writes the validated count to the active mode's setup. The finally block writes only
        /// when the validated value differs from the old count. On a refused value newValue is
        /// reset to the old count, so nothing is written, and the exception is rethrown. Example in
        /// swept-frequency mode: old 201, request 401 accepted as 401, and the swept-frequency
        /// setup gets 401.
        /// </summary>
        protected virtual void SetNumPoints(uint value)
        {
            uint oldValue = this.ModeSelectedNumberOfPoints;

            if (value != oldValue)
            {
                uint newValue = 0;
                try
                {
                    // First try to set the number of points to the new valid value.
                    ValidateNumPoints(value, out newValue);
                }
                catch (System.Exception ex)
                {
                    // A refused count keeps the old one.
                    newValue = oldValue;
                    throw ex;
                }
                finally
                {
                    // Only update the number of points if a different value was returned; ie. new = old.
                    // Otherwise, there is no change to the number of points.
                    if (oldValue != newValue)
                    {
                        switch (this.SweepMode)
                        {
                            case IMDSweepModeEnum.fast:
                                ((SpectrumViewSetup)this.SpectrumView).NumberOfPoints = newValue;
                                break;
                            case IMDSweepModeEnum.swept_frequency:
                                ((SweptFrequencySetup)this.SweptFrequency).NumberOfPoints = newValue;
                                break;
                            default:
                                ((SweptFrequencySetup)this.SweptFrequency).NumberOfPoints = newValue;
                                break;
                        }
                    }
                }
            }
        }

        private MTEnum.IMDStatus ValidateSetupIFBWAgainstDelta(IIMDView imdCh, ref long MainToneIFBW, ref long ProductToneIFBW, long Delta, ref string ErrorString, bool CorrectErrors)
        {
            this.LastConfigureAndValidateSetupResult += IMDHelperFunctions.ValidateIFBWsAgainstDelta(imdCh, ref MainToneIFBW, ref ProductToneIFBW, Delta, CorrectErrors);
            // The status comes from the whole accumulated text, not just this check's part, so any
            // message from an earlier step in the same run also makes this return
            // ImdViewSetupGenerationError.
            return (this.LastConfigureAndValidateSetupResult == "") ? MTEnum.IMDStatus.NONE : MTEnum.IMDStatus.ImdViewSetupGenerationError;
        }

        /// <summary>
        /// Clamps the tone delta to 1 Hz to 1e9 Hz, reporting IMD_DELTA_COERCED and adding two text
        /// lines for each bound hit. Example: 0 becomes 1 and 2e9 becomes 1e9; a value already in
        /// range is untouched and returns NONE.
        /// </summary>
        private MTEnum.IMDStatus ValidateDelta(ref long Delta)
        {
            MTEnum.IMDStatus retVal = MTEnum.IMDStatus.NONE;
            if (Delta < 1)
            {
                Delta = 1;
                retVal = MTEnum.IMDStatus.IMD_DELTA_COERCED;
                this.LastConfigureAndValidateSetupResult += "Delta" + Resources.DeltaMin + 1L + "Hz." + Environment.NewLine;
                this.LastConfigureAndValidateSetupResult += "Delta was coerced to " + Convert.ToString(1L) + "Hz" + Environment.NewLine + Environment.NewLine;
            }
            if (Delta > 1000000000L)
            {
                Delta = 1000000000L;
                retVal = MTEnum.IMDStatus.IMD_DELTA_COERCED;
                this.LastConfigureAndValidateSetupResult += "Delta" + Resources.DeltaMax + 1000000000L + "Hz." + Environment.NewLine;
                this.LastConfigureAndValidateSetupResult += "Delta was coerced to " + Convert.ToString(1.0) + "GHz." + Environment.NewLine + Environment.NewLine;
            }
            return retVal;
        }

        /// <summary>
        /// Reads the instrument's usable range from the helper and runs the check for the active
        /// mode. Fast mode has a single center, so MaxFc is set equal to the coerced MinFc; modes
        /// other than swept frequency and fast return NONE with nothing changed.
        /// </summary>
        private MTEnum.IMDStatus ValidateSetupIMDOrders(IIMDView imdCh, ref long MinFc, ref long MaxFc, long MainToneIFBW, long ProductToneIFBW, ref long Delta, bool CorrectErrors)
        {
            double minInstrumentFreq = 0;
            double maxInstrumentFreq = 0;
            IMDHelperFunctions.GetIMDMinMaxInstrumentFreq(imdCh, ref minInstrumentFreq, ref maxInstrumentFreq);

            MTEnum.IMDStatus retVal = MTEnum.IMDStatus.NONE;
            switch (this.SweepMode)
            {
                case IMDSweepModeEnum.swept_frequency:
                    MTEnum.IMDStatus retVal1 = ValidateSetupIMDOrdersForSweptFreq(imdCh, ref MinFc, ref MaxFc, minInstrumentFreq, maxInstrumentFreq, MainToneIFBW, ProductToneIFBW, ref Delta, CorrectErrors);
                    retVal = retVal1;
                    break;
                case IMDSweepModeEnum.fast:
                    MTEnum.IMDStatus retVal2 = ValidateSetupIMDOrdersForSpectView(imdCh, ref MinFc, minInstrumentFreq, maxInstrumentFreq, MainToneIFBW, ProductToneIFBW, ref Delta, CorrectErrors);
                    MaxFc = MinFc;
                    retVal = retVal2;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Function finds if 3 fundamental tones are too close for second order (2 f1 - f2).
        /// Then it bounds the delta to be lower than an upper bound if this condition is met.
        /// </summary>
        /// <param name="Delta"></param>
        /// <param name="minInstrumentFreq"></param>
        private MTEnum.IMDStatus BoundLowestDeltaForL2(ref long Delta, double minInstrumentFreq)
        {
            // Treats Delta itself as the frequency that must stay at or above the instrument
            // minimum. Example: minimum 10e6 and delta 1e6 raise delta to 10e6, store it as the
            // active mode's display delta, and report it as 10000 KHz.
            MTEnum.IMDStatus retVal = MTEnum.IMDStatus.NONE;
            if (Delta < minInstrumentFreq)
            {
                Delta = (Int64)minInstrumentFreq;

                IMDSweepModeEnum sweepMode = this.SweepMode;
                switch(sweepMode)
                {
                    case IMDSweepModeEnum.swept_frequency:
                        this.SweptFrequency.MainToneDeltaOnDisplay = Delta;
                        break;
                    case IMDSweepModeEnum.fast:
                        this.SpectrumView.MainToneDeltaOnDisplay = Delta;
                        break;
                }
                retVal = MTEnum.IMDStatus.IMD_DELTA_COERCED;
                this.LastConfigureAndValidateSetupResult += "Delta was coerced to " + Convert.ToString(Delta / 1e3) + "KHz" + Environment.NewLine + Environment.NewLine;
            }
            return retVal;
        }

        /// <summary>
        /// Function finds if 3 fundamental tones are too close to the maximum band for second order (2 f3)
        /// Then it bounds the Fc to be in a value where the sides can be included
        /// </summary>
        /// <param name="MaxFc"></param>
        /// <param name="maxInstrumentFreq"></param>
        private MTEnum.IMDStatus BoundHighestFcForH2(ref long MaxFc, double maxInstrumentFreq)
        {
            // Example: maximum 26.5e9 and MaxFc 15e9 give 30e9 above the maximum, so MaxFc becomes
            // 13.25e9; MaxFc at or below half the maximum is untouched.
            MTEnum.IMDStatus retVal = MTEnum.IMDStatus.NONE;
            if (2 * MaxFc > maxInstrumentFreq)
            {
                MaxFc = (Int64)(maxInstrumentFreq / 2.0D);
                retVal = MTEnum.IMDStatus.IMD_FC_COERCED;
                this.LastConfigureAndValidateSetupResult += "Fc was coerced to " + Convert.ToString(MaxFc / 1e9) + "GHz" + Environment.NewLine + Environment.NewLine;
            }
            return retVal;
        }

        /// <summary>
        /// Finds the lowest and highest frequencies the spectrum-view span reaches around Fc and
        /// shifts Fc so both fit the instrument range. Segmented sweeps with second order included
        /// also bound delta and Fc for the second-order products and then move Fc away from any
        /// overlap between them and the main-order segments.
        /// </summary>
        private MTEnum.IMDStatus ValidateSetupIMDOrdersForSpectView(IIMDView imdCh, ref long Fc, double minInstrumentFreq, double maxInstrumentFreq, long MainToneIFBW, long ProductToneIFBW, ref long Delta, bool CorrectErrors)
        {
            MTEnum.IMDStatus retVal = MTEnum.IMDStatus.NONE;
            Int64 FirstPenetratingFreq = 0;
            Int64 LastPenetratingFreq = 0;
            switch (imdCh.SweepType)
            {
                case SweepTypeEnum.stepped:
                    // Integer division: if MaxOrder cast to 5, the span is Fc plus or minus 3
                    // deltas (5/2 = 2, plus 1). Example: Fc 1e9 and delta 1e6 give 997e6 to
                    // 1003e6.
                    FirstPenetratingFreq = Fc - (((int)this.spectrumView.MaxOrder / 2) + 1) * Delta;
                    LastPenetratingFreq = Fc + (((int)this.spectrumView.MaxOrder / 2) + 1) * Delta;
                    break;
                case SweepTypeEnum.segmented:
                    Int64 start1 = 0;
                    Int64 stop1 = 0;
                    Int64 start2 = 0;
                    Int64 stop2 = 0;
                    Int64 start3 = 0;
                    Int64 stop3 = 0;
                    // The order-2 segment bounds worked out here are overwritten by the max-order
                    // calls below; the lasting effect of this block is the delta and Fc bounding.
                    if (imdCh.SpectrumView.IncludeSecondOrder)
                    {
                        IMDHelperFunctions.GetSegmentStartStop(out start1, out stop1, 2, IMDProductType.Lower, Fc, Delta);
                        IMDHelperFunctions.GetSegmentStartStop(out start2, out stop2, 2, IMDProductType.Upper, Fc, Delta);
                        retVal |= this.BoundLowestDeltaForL2(ref Delta, minInstrumentFreq);
                        retVal |= this.BoundHighestFcForH2(ref Fc, maxInstrumentFreq);
                    }
                    IMDHelperFunctions.GetSegmentStartStop(out start1, out stop1, (int)this.spectrumView.MaxOrder, IMDProductType.Lower, Fc, Delta);
                    IMDHelperFunctions.GetSegmentStartStop(out start3, out stop3, (int)this.spectrumView.MaxOrder, IMDProductType.Upper, Fc, Delta);
                    FirstPenetratingFreq = start1;
                    LastPenetratingFreq = stop3;
                    break;
            }


            // Fc moves up by the shortfall. Example: span starting at 7e6 with a 10e6 minimum
            // moves Fc up by 3e6. If the span is wider than the instrument range, the downward
            // shift below is applied afterwards.
            if (FirstPenetratingFreq < minInstrumentFreq)
            {
                Fc = Fc + (Int64)(minInstrumentFreq - FirstPenetratingFreq);
                retVal |= MTEnum.IMDStatus.IMD_FC_COERCED;
                this.LastConfigureAndValidateSetupResult += "Fc was coerced to " + Convert.ToString(Fc / 1e3) + "KHz" + Environment.NewLine + Environment.NewLine;
            }
            if (LastPenetratingFreq > maxInstrumentFreq)
            {
                Fc = Fc - (Int64)(LastPenetratingFreq - maxInstrumentFreq);
                retVal |= MTEnum.IMDStatus.IMD_FC_COERCED;
                this.LastConfigureAndValidateSetupResult += "Fc was coerced to " + Convert.ToString(Fc / 1e9) + "GHz" + Environment.NewLine + Environment.NewLine;
            }

            if (imdCh.SweepType == SweepTypeEnum.segmented)
            {
                if (imdCh.SpectrumView.IncludeSecondOrder)
                {
                    bool overlap = false;
                    Int64 lowOverlap = 0;
                    Int64 highOverlap = 0;
                    Int64 lowestDesiredFreq = 0;
                    Int64 highestDesiredFreq = 0;

                    //Piggyback on the bounds of Fc here. Check upper&lower order IMD for overlap with second order (2f,3f).
                    //State this has changed: Apply to current range, then back-off to find next until no iterations required
                    int checkCounter = 0;
                    // Each pass repeats the overlap check at the new Fc, and the counter stops the
                    // loop after 100 passes even if overlap remains. Every move adds a message, so
                    // many passes add many lines.
                    while (checkCounter < 100 && (overlap = this.CheckSecondOrderOverlapWithMaxOrder(Delta, this.spectrumView.MaxOrder, ref Fc, ref lowOverlap, ref highOverlap, ref lowestDesiredFreq, ref highestDesiredFreq)) == true)
                    {
                        if (overlap)
                        {
                            // Fc moves toward the side with more room: with more headroom above
                            // the highest wanted frequency than below the lowest, Fc rises past
                            // the low overlap by one; otherwise it drops past the high overlap by
                            // one.
                            if ((maxInstrumentFreq - highestDesiredFreq) >= (lowestDesiredFreq - minInstrumentFreq))
                            {
                                Fc = Fc + (lowOverlap + 1);
                            }
                            else
                            {
                                Fc = Fc - (highOverlap + 1);
                            }

                            retVal |= MTEnum.IMDStatus.IMD_FC_COERCED;
                            this.LastConfigureAndValidateSetupResult += "Fc was coerced to " + Convert.ToString(Fc / 1e6) + "MHz" + Environment.NewLine + Environment.NewLine;
                        }
                        checkCounter++;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Compares the outer edges of the main-order segments with the inner edges of the two
        /// second-order segments at the given Fc. The out values are written only for the side that
        /// overlaps and keep their incoming values otherwise; Fc is not changed.
        /// </summary>
        private bool CheckSecondOrderOverlapWithMaxOrder(Int64 Delta, IMDResponseIMOrderEnum MaxOrder, ref Int64 Fc, ref long LowOverlap, ref long HighOverlap, ref long LowestDesiredFreq, ref long HighestDesiredFreq)
        {
            bool retVal = false;


            Int64 LowestMainOrdersFreq, HighestMainOrdersFreq, LowestSecondOrderFreq, HighSecondOrderFreq;
            Int64 start, stop;

            // The lower max-order segment's start and the upper one's stop give the outer edges of
            // the main products.
            IMDHelperFunctions.GetSegmentStartStop(out start, out stop, (int)MaxOrder, IMDProductType.Lower, Fc, Delta);

            LowestMainOrdersFreq = start;

            IMDHelperFunctions.GetSegmentStartStop(out start, out stop, (int)MaxOrder, IMDProductType.Upper, Fc, Delta);

            HighestMainOrdersFreq = stop;

            // The lower order-2 segment's stop and the upper one's start give the edges the main
            // products must not reach; equality counts as overlap.
            IMDHelperFunctions.GetSegmentStartStop(out start, out stop, 2, IMDProductType.Lower, Fc, Delta);

            LowestSecondOrderFreq = stop;

            IMDHelperFunctions.GetSegmentStartStop(out start, out stop, 2, IMDProductType.Upper, Fc, Delta);

            HighSecondOrderFreq = start;

            //Based on lowest/highest Fc calculated above, determine if second order products are overlapped.
            //Determine this overlap.

            if (LowestMainOrdersFreq <= LowestSecondOrderFreq)
            {
                retVal = true;
                LowOverlap = LowestSecondOrderFreq - LowestMainOrdersFreq;
                LowestDesiredFreq = LowestMainOrdersFreq;
            }

            if (HighestMainOrdersFreq >= HighSecondOrderFreq)
            {
                retVal = true;
                HighOverlap = HighestMainOrdersFreq - HighSecondOrderFreq;
                HighestDesiredFreq = HighestMainOrdersFreq;
            }
            return retVal;
        }

        /// <summary>
        /// Swept-frequency coercion: bounds delta when L2 is selected and MaxFc when H2 is
        /// selected, then uses the outermost non-second-order responses to pull MinFc and MaxFc
        /// inside the instrument range, and finally handles the single-acquisition case.
        /// </summary>
        private MTEnum.IMDStatus ValidateSetupIMDOrdersForSweptFreq(IIMDView imdCh, ref long MinFc, ref long MaxFc, double minInstrumentFreq, double maxInstrumentFreq, long MainToneIFBW, long ProductToneIFBW, ref long Delta, bool CorrectErrors)
        {
            SortedSet<ReceiverSweepLocation> responseLocations = IMDHelperFunctions.GetReceiverLocationsForResponsesConfiguration(this.responseSetups);
            ReceiverSweepLocation minReceiverLocationWithoutL2;
            ReceiverSweepLocation maxReceiverLocationWithoutH2;
            MTEnum.IMDStatus retVal = MTEnum.IMDStatus.NONE;
            if (responseLocations.Count == 0)
            {
                this.LastConfigureAndValidateSetupResult += Resources.NoResponsesSelected + Environment.NewLine + Environment.NewLine;
                retVal |= MTEnum.IMDStatus.noresponsesselected;
                return retVal; //there is nothing more to check, any further checks could lead to an exception being thrown,
                //since no responses are configured
            }

            // Second-order responses get their own bounds here, which is why the outer locations
            // below are chosen without L2 and H2.
            bool hasL2 = IMDHelperFunctions.HasL2(responseLocations);
            bool hasH2 = IMDHelperFunctions.HasH2(responseLocations);
            if (hasL2)
            {
                retVal |= this.BoundLowestDeltaForL2(ref Delta, minInstrumentFreq);
            }

            if (hasH2)
            {
                retVal |= this.BoundHighestFcForH2(ref MaxFc, maxInstrumentFreq);
            }

            minReceiverLocationWithoutL2 = IMDHelperFunctions.GetMinReceiverLocationWithoutL2(responseLocations);
            maxReceiverLocationWithoutH2 = IMDHelperFunctions.GetMaxReceiverLocationWithoutH2(responseLocations);
            retVal |= CoerceMinFc(ref MinFc, Delta, minInstrumentFreq, responseLocations, minReceiverLocationWithoutL2);
            retVal |= CoerceMaxFc(ref MaxFc, Delta, maxInstrumentFreq, responseLocations, maxReceiverLocationWithoutH2);

            //We need at least one acquisition to have adequate measurements for calculations
            //Here we ensure that cases where Fc is valid but no acquisition is possible are corrected
            int receiverDistance = (int)maxReceiverLocationWithoutH2.ReceiverFrequencyArrayIndex - (int)minReceiverLocationWithoutL2.ReceiverFrequencyArrayIndex;
            // Span between the outermost non-second-order locations in deltas; example: indexes 3
            // apart with a 1e6 delta give 3e6.
            Int64 entireSweepSpan = receiverDistance * Delta;
            if (this.SweepMode == IMDSweepModeEnum.swept_frequency &&
                IMDHelperFunctions.OneAcquisitionIsAllowed(Delta, responseLocations, entireSweepSpan))
            {
                // When one acquisition is allowed and MinFc is below 3001000, it is raised to
                // 3001000 plus 5 deltas; example: a 1e6 delta gives 8001000.
                if (MinFc < 3001000)
                {
                    MinFc = (Int64)(3001000.0 + 5.0 * Delta); // Index for single acquisition
                    retVal |= MTEnum.IMDStatus.IMD_FC_COERCED;
                    this.LastConfigureAndValidateSetupResult += "Fc was coerced to " + Convert.ToString(MinFc / 1e3) + "KHz" + Environment.NewLine + Environment.NewLine;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Upper edge of the highest non-H2 response is MaxFc plus (index - 6 + 0.5) deltas.
        /// Example: index cast 9, 1e6 delta, MaxFc 26.499e9 and maximum 26.5e9 give an edge of
        /// 26.5025e9, so MaxFc drops by 2.5e6 to 26.4965e9.
        /// </summary>
        private MTEnum.IMDStatus CoerceMaxFc(ref long MaxFc, long Delta, double maxInstrumentFreq, SortedSet<ReceiverSweepLocation> ReceiverLocations, ReceiverSweepLocation MaxReceiverLocationWithoutH2)
        {
            MTEnum.IMDStatus retVal = MTEnum.IMDStatus.NONE;
            int offset = ((int)MaxReceiverLocationWithoutH2.ReceiverFrequencyArrayIndex) - 6;
            double highestUpperDistance = ((double)(offset) + 0.5) * Delta; //an extra 1/2 factor is added because (for example) H2 is 5.5 deltas away and we want to  include
            Int64 Fh = MaxFc + (Int64)highestUpperDistance;
            if (Fh > maxInstrumentFreq)
            {
                long difference = Fh - (Int64)maxInstrumentFreq;
                MaxFc = MaxFc - difference;
                retVal |= MTEnum.IMDStatus.IMD_FC_COERCED;
                this.LastConfigureAndValidateSetupResult += "Fc was coerced to " + Convert.ToString(MaxFc / 1e9) + "GHz" + Environment.NewLine + Environment.NewLine;
            }
            return retVal;
        }

        /// <summary>
        /// Lower edge of the lowest non-L2 response is MinFc minus (5 - index + 0.5) deltas.
        /// Example: index cast 2, 1e6 delta, MinFc 12e6 and minimum 10e6 give an edge of 8.5e6, so
        /// MinFc rises by 1.5e6 to 13.5e6.
        /// </summary>
        private MTEnum.IMDStatus CoerceMinFc(ref long MinFc, long Delta, double minInstrumentFreq, SortedSet<ReceiverSweepLocation> ReceiverLocations, ReceiverSweepLocation MinReceiverLocationWithoutL2)
        {
            MTEnum.IMDStatus retVal = MTEnum.IMDStatus.NONE;
            int offset = 5 - ((int)MinReceiverLocationWithoutL2.ReceiverFrequencyArrayIndex);
            double highestBottomDistance = ((double)(offset) + 0.5) * Delta; //an extra 1/2 factor is added because (for example) L2 is 5.5 deltas away and we want to include
            Int64 Fh = MinFc - (Int64)highestBottomDistance;
            if (Fh < minInstrumentFreq)
            {
                long difference = (Int64)minInstrumentFreq - Fh;
                MinFc = MinFc + difference;
                retVal |= MTEnum.IMDStatus.IMD_FC_COERCED;
                this.LastConfigureAndValidateSetupResult += "Fc was coerced to " + Convert.ToString(MinFc/ 1e3) + "KHz" + Environment.NewLine + Environment.NewLine;
            }

            return retVal;
        }

        /// <summary>
        /// Coerces the active mode's tone powers into the power validator's range. Always returns
        /// NONE, so power coercion never shows in the status; modes other than fast and swept
        /// frequency are skipped.
        /// </summary>
        private MTEnum.IMDStatus ValidatePower()
        {
            MTEnum.IMDStatus retVal = MTEnum.IMDStatus.NONE;
            switch (this.SweepMode)
            {
                case IMDSweepModeEnum.fast:
                    this.ValidateSpectrumViewTonePowers();
                    break;
                case IMDSweepModeEnum.swept_frequency:
                    this.ValidateSweptFreqTonePowers();
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Only swept-frequency mode adjusts responses. Displayed non-gain responses have order or
        /// side corrected and a line added to the text. The status stays NONE, but the added text
        /// still makes ValidateSetupIFBWAgainstDelta report an error in the same run.
        /// </summary>
        private MTEnum.IMDStatus ValidateResponses()
        {
            MTEnum.IMDStatus retVal = MTEnum.IMDStatus.NONE;
            switch (this.SweepMode)
            {
                case IMDSweepModeEnum.swept_frequency:
                    foreach (IIMDViewResponse response in this.ResponseSetups.Values)
                    {
                        //Filter out responses that are disabled or are gain.
                        if (response.IsDisplay == true && response.ResponseType != IMDResponseIMTypeEnum.Gain)
                        {
                            switch (response.ResponseType)
                            {
                                case IMDResponseIMTypeEnum.Fund:
                                case IMDResponseIMTypeEnum.IP2:
                                    {
                                        //must be straightforward responses
                                        break;
                                    }
                                // PAE responses are forced to the fundamental order and the lower
                                // side.
                                case IMDResponseIMTypeEnum.PAE:
                                    {
                                        if (response.Order != IMDResponseIMOrderEnum.fd)
                                        {
                                            response.Order = IMDResponseIMOrderEnum.fd;
                                            this.LastConfigureAndValidateSetupResult += Resources.FirstOrderCoercion + " " + response.Name + Environment.NewLine;
                                        }

                                        if (response.Side != IMDResponseIMSideEnum.Low)
                                        {
                                            response.Side = IMDResponseIMSideEnum.Low;
                                            this.LastConfigureAndValidateSetupResult += Resources.LowerSideCoercion + " " + response.Name + Environment.NewLine;
                                        }
                                        break;
                                    }
                                // A HOTOI response set to the fundamental order is moved to IP3;
                                // higher orders are kept.
                                case IMDResponseIMTypeEnum.HOTOI:
                                    {
                                        //Only higher orders will be relevant to this response
                                        if (response.Order == IMDResponseIMOrderEnum.fd)
                                        {
                                            response.Order = IMDResponseIMOrderEnum.IP3;
                                            this.LastConfigureAndValidateSetupResult += Resources.InterceptPointOrderCoercion + " " + response.Name + Environment.NewLine;
                                        }
                                        break;
                                    }
                                // An IP3 response on the middle side is moved to the lower side;
                                // low and high sides are kept.
                                case IMDResponseIMTypeEnum.IP3:
                                    {
                                        //Bringing the Middle side selection back to Lower.
                                        if (response.Side == IMDResponseIMSideEnum.Middle)
                                        {
                                            response.Side = IMDResponseIMSideEnum.Low;
                                            this.LastConfigureAndValidateSetupResult += Resources.LowerSideCoercion + " " + response.Name + Environment.NewLine;
                                        }
                                        break;
                                    }
                            }
                        }
                    }
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Forces a gain response to the fundamental order and lower side, setting Bit5 in the
        /// result for each correction; a response already fd and Low returns NONE.
        /// </summary>
        private MTEnum.IMDStatus ValidateToneGainResponse(ref IIMDViewResponse response)
        {
            MTEnum.IMDStatus retVal = MTEnum.IMDStatus.NONE;
            if (response.Order != IMDResponseIMOrderEnum.fd)
            {
                response.Order = IMDResponseIMOrderEnum.fd;
                retVal |= MTEnum.IMDStatus.Bit5;
            }

            if (response.Side != IMDResponseIMSideEnum.Low)
            {
                response.Side = IMDResponseIMSideEnum.Low;
                retVal |= MTEnum.IMDStatus.Bit5;
            }

            return retVal;
        }

        /// <summary>
        /// Two passes over the spectrum-view tones: the first writes the validated normal power
        /// back into each tone, the second the validated above-54 GHz power.
        /// </summary>
        private void ValidateSpectrumViewTonePowers()
        {
            float powerT = 0.0F;

            //SpectrumViewSetup
            foreach (ISpectrumViewTone tone in this.SpectrumView.ToneSetup)
            {
                try
                {
                    this.PowerValidator.Validate(tone.Power, out powerT);
                }
                catch
                {
                }
                finally
                {
                    tone.Power = powerT;
                }
            }

            foreach (ISpectrumViewTone tone in this.SpectrumView.ToneSetup)
            {
                try
                {
                    this.PowerValidator.Validate(tone.PowerAbove54GHz, out powerT);
                }
                catch
                {
                }
                finally
                {
                    tone.PowerAbove54GHz = powerT;
                }
            }
        }

        /// <summary>
        /// Same two passes as the spectrum-view version, over the swept-frequency tones.
        /// </summary>
        private void ValidateSweptFreqTonePowers()
        {
            float powerT = 0.0F;

            foreach (ISweptFrequencyTone tone in this.SweptFrequency.ToneSetup)
            {
                try
                {
                    this.PowerValidator.Validate(tone.Power, out powerT);
                }
                catch
                {
                }
                finally
                {
                    tone.Power = powerT;
                }
            }

            foreach (ISweptFrequencyTone tone in this.SweptFrequency.ToneSetup)
            {
                try
                {
                    this.PowerValidator.Validate(tone.PowerAbove54GHz, out powerT);
                }
                catch
                {
                }
                finally
                {
                    tone.PowerAbove54GHz = powerT;
                }
            }
        }

        /// <summary>
        /// Sampling rate from the tone delta: above 800 it is 15000; strictly between 200 and 800
        /// it is interpolated; exactly 800, or 200 and below, gives 25000. Example: delta 500 gives
        /// 15000 + (300/600)*10000 = 20000; delta 201 rounds to 24983.
        /// </summary>
        internal int ModerateSamplingRate(long Delta)
        {
            if (Delta > 800)
            {
                return 15000;
            }

            if (Delta > 200 && Delta < 800)
            {
                return (int)Math.Round((15000.0 + ((800.0 - Delta) / 600.0) * 10000.0));
            }
            return 25000;
        }

        /// <summary>
        /// User-facing entry point: clears the collected text, refuses NonUserDefined views, and
        /// runs the full configure with turnIMDOn false and error correction on. A result
        /// containing any validation-error bit is reduced to just ImdViewValidationError.
        /// </summary>
        public MTEnum.IMDStatus ConfigureAndValidateSetup()
        {
            this.IsInConfigureandValidate = true;

            MTEnum.IMDStatus result = MTEnum.IMDStatus.NONE;
            this.LastConfigureAndValidateSetupResult = "";

            try
            {
                if (this.CreationType == CreationType.NonUserDefined)
                {
                    throw new VNAArgumentException(ExceptionEnum.VNA_InvalidParameter, "Function not available in non-defined mode", "Not Available.");
                }

                result = this.ConfigureAndValidateSetup(false, true);

                if ((result & MTEnum.IMDStatus.ImdViewValidationError) != MTEnum.IMDStatus.NONE)
                {
                    return MTEnum.IMDStatus.ImdViewValidationError;
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }

            this.IsInConfigureandValidate = false;

            return result;
        }

        internal void PerformedChangedInDeltaAction()
        {
        }

        /// <summary>
        /// Runs the full configure with tone validation and the final ValidateSetup enabled; does
        /// not clear the collected text.
        /// </summary>
        public MTEnum.IMDStatus ConfigureAndValidateSetup(Boolean turnIMDOn, Boolean CorrectErrors)
        {
            MTEnum.IMDStatus result = MTEnum.IMDStatus.NONE;
            result |= this.ConfigureAndValidateSetup(turnIMDOn, CorrectErrors, true);

            return result;
        }
        

        /// <summary>
        /// Reads the active mode's working values, runs the checks, writes back any coerced values,
        /// couples tone powers, then validates, refreshes driving ports and switches the cal
        /// modules to IMD settings. Modes other than swept frequency and fast start from zero
        /// frequencies and delta. Exceptions propagate to the caller.
        /// </summary>
        internal MTEnum.IMDStatus ConfigureAndValidateSetup(Boolean turnIMDOn, Boolean CorrectErrors, bool callValidate)
        {
            MTEnum.IMDStatus result = MTEnum.IMDStatus.NONE;
            try
            {
                Int64 CenterStartFreq = 0;
                Int64 CenterStopFreq = 0;
                Int64 MainToneDeltaFreq = 0;
                switch (this.sweepMode)
                {
                    case IMDSweepModeEnum.swept_frequency:
                        CenterStartFreq = sweptFrequency.CenterStartFreq;
                        CenterStopFreq = sweptFrequency.CenterStopFreq;
                        MainToneDeltaFreq = sweptFrequency.MainToneDeltaOnDisplay;
                        break;
                    case IMDSweepModeEnum.fast:
                        CenterStartFreq = spectrumView.CenterFrequency;
                        CenterStopFreq = spectrumView.CenterFrequency;
                        MainToneDeltaFreq = spectrumView.MainToneDeltaOnDisplay;
                        break;
                }

                result = MTEnum.IMDStatus.NONE;

                // The system controller checks the two tone sources first; a validation error
                // stops before any value is coerced or written back.
                if (callValidate)
                {
                    result |= SystemControl.Instance.IMDViewController.ValidateTones(this, this.tone1Source, this.tone2Source, true);

                    if ((result & MTEnum.IMDStatus.ImdViewValidationError) != MTEnum.IMDStatus.NONE)
                    {
                        return MTEnum.IMDStatus.ImdViewValidationError;
                    }
                }

                // The non-short-circuit | makes all five checks run, left to right, on every pass.
                // Order matters: delta is clamped before the order checks use it, and the IFBW
                // check sees text added by the earlier steps.
                result |= this.ValidateDelta(ref MainToneDeltaFreq) |
                          this.ValidateResponses() |
                          this.ValidateSetupIMDOrders(this, ref CenterStartFreq, ref CenterStopFreq, this.mainToneIFBW, this.productIFBW, ref MainToneDeltaFreq, CorrectErrors) |
                          this.ValidateSetupIFBWAgainstDelta(this, ref this.mainToneIFBW, ref this.productIFBW, MainToneDeltaFreq, ref lastConfigureAndValidateSetupResult, CorrectErrors) |
                          this.ValidatePower();

                bool isOn = false;

                // NonUserDefined views use their own IsOn; UserDefined views use the paired
                // CounterIMDView's state, which must be set.
                if (CreationType == CreationType.NonUserDefined)
                {
                    isOn = IsOn;
                }
                else
                {
                    isOn = CounterIMDView.IsOn;
                }

                // When IMD is off, the application saves the current setup through its IMD backup.
                if (isOn == false)
                {
                    SystemControl.Instance.ChannelCollection[ChannelNum].CurrentApplication.IMDBackup.SaveSetupWhenIMDisOn();
                }
                // A UserDefined view that is on in fast mode while its counterpart is in another
                // mode forces the linear-frequency backup to save the channel setup.
                if (CreationType == CreationType.UserDefined)
                {
                    if (this.IsOn == true && this.SweepMode == IMDSweepModeEnum.fast)
                    {
                        if (this.SweepMode != this.CounterIMDView.SweepMode)
                        {
                            ((LinearFreqBackup)SystemControl.Instance.ChannelCollection[ChannelNum].CurrentApplication.IMDBackup.LinearFreqBackup).NeedToSaveSetup = true;
                            ((LinearFreqBackup)SystemControl.Instance.ChannelCollection[ChannelNum].CurrentApplication.IMDBackup.LinearFreqBackup).SaveSetup(this.ChannelComponents);
                        }
                    }
                }

                // Any non-NONE result, including coercion-only statuses, writes the coerced delta
                // and center frequencies back. The IMD view setup's InSettingChannelSettings flag
                // is held true during the writes and cleared in finally even on failure, which is
                // only logged.
                if (result != MTEnum.IMDStatus.NONE)
                {
                    try
                    {
                        ((ApplyIMDView)SystemControl.Instance.ChannelCollection[ChannelNum].CurrentApplication.IMDViewSetup).InSettingChannelSettings = true;
                        switch (sweepMode)
                        {
                            case IMDSweepModeEnum.swept_frequency:
                                this.sweptFrequency.MainToneDeltaOnDisplay = MainToneDeltaFreq;
                                this.sweptFrequency.CenterStartFreq = CenterStartFreq;
                                this.sweptFrequency.CenterStopFreq = CenterStopFreq;
                                ((SweptFrequencySetup)this.CounterIMDView.SweptFrequency).SetCenterStartStop(CenterStartFreq, CenterStopFreq);
                                break;
                            case IMDSweepModeEnum.fast:
                                this.spectrumView.MainToneDeltaOnDisplay = MainToneDeltaFreq;
                                // The chained assignment copies the single coerced center into the
                                // local stop value before writing it to the spectrum view.
                                this.spectrumView.CenterFrequency = CenterStopFreq = CenterStartFreq;
                                break;
                            default:
                                break;
                        }
                    }
                    catch (System.Exception e)
                    {
                        MtELWrapper.WriteErrorToEventLog("Exception caught in ConfigureAndValidateSetup when ValidationStatus is not valid.", e);
                    }
                    finally
                    {
                        ((ApplyIMDView)SystemControl.Instance.ChannelCollection[ChannelNum].CurrentApplication.IMDViewSetup).InSettingChannelSettings = false;
                    }
                }

                // Coupling applies only when it is enabled, the two active powers differ and both
                // tones come from internal sources. Example: tone 1 last set to -10 and tone 2 at
                // -5 makes tone 2 -10.
                if (this.CoupleInternalSrcPower && (this.ActiveSweepModeActiveTone2Power != this.ActiveSweepModeActiveTone1Power) &&
                     IMDHelperFunctions.GetIntExtSrcTypeGivenIMDSource(IMDHelperFunctions.GetIMDSourceOfTone(this.Tone1Source)) == IntExtSrcTypeEnum.InternalSource &&
                     IMDHelperFunctions.GetIntExtSrcTypeGivenIMDSource(IMDHelperFunctions.GetIMDSourceOfTone(this.Tone2Source)) == IntExtSrcTypeEnum.InternalSource)
                {
                    // Skipped only when the active mode is above the Condor switch band in ModBB
                    // and one of the tones uses intL.
                    if (!this.IsActiveModeAboveCondorSwitchBandWhenInModBB || (this.Tone1Source != IMDToneSource.intL && this.Tone2Source != IMDToneSource.intL))
                    {
                        if (this.ActiveSweepModeLastUpdatedTonePower == ToneEnum.one)
                        {
                            this.ActiveSweepModeActiveTone2Power = this.ActiveSweepModeActiveTone1Power;
                        }
                        else
                        {
                            this.ActiveSweepModeActiveTone1Power = this.ActiveSweepModeActiveTone2Power;
                        }
                    }
                }

                //calling this from Configure&Validate() doesn't make much sense, hence resetting this to
                //default value.
                this.ActiveSweepModeLastUpdatedTonePower = ToneEnum.one;


                // Runs the Condor tone check and, when it passes, ends editing in the controller
                // and leaves define mode.
                if (callValidate == true)
                {
                    ValidateSetup(true, out lastValidateStatus, turnIMDOn);
                }

                // Recomputed from the current tone sources after validation.
                this.tone1DrivingPort = IMDHelperFunctions.GetDrivingPortNumberBasedOnToneSrc(this.tone1Source,
                                                        SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031,
                                                        SystemControl.Instance.Configuration.IsExternalPortsTestSetOn);
                this.tone2DrivingPort = IMDHelperFunctions.GetDrivingPortNumberBasedOnToneSrc(this.tone2Source,
                                                        SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031,
                                                        SystemControl.Instance.Configuration.IsExternalPortsTestSetOn);

                // With the external-ports test set on, the channel's dual driving-port setting is
                // updated from the two tone ports.
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    this.UpdateDualDrivingPorts(this.tone1DrivingPort,this.tone2DrivingPort);
                }
                

                // Always switches the receiver and normalization cal modules to IMD settings at
                // the end, even when the view itself is not on.
                this.UpdateIMDCalsSetting(true);
            }
            catch (System.Exception e)
            {
                throw e;
            }
            return result;
        }

        /// <summary>
        /// Maps the unordered pair of tone ports to a dual-drive setting, so ports 1 and 3 give
        /// Port1And3 in either order. Pairs 1 and 2, 3 and 4, the same port twice, or any
        /// unspecified port give None, and the result is always written to the channel.
        /// </summary>
        private void UpdateDualDrivingPorts(DrivingPortNumberEnum tone1, DrivingPortNumberEnum tone2)
        {
            DualDrivePorts myConfig = DualDrivePorts.None;
            if (tone1 == DrivingPortNumberEnum.Port1)
            {
                if (tone2 == DrivingPortNumberEnum.Port3)
                {
                    myConfig = DualDrivePorts.Port1And3;
                }
                else if (tone2 == DrivingPortNumberEnum.Port4)
                {
                    myConfig = DualDrivePorts.Port1And4;
                }
            }
            else if (tone1 == DrivingPortNumberEnum.Port2)
            {
                if (tone2 == DrivingPortNumberEnum.Port3)
                {
                    myConfig = DualDrivePorts.Port2And3;
                }
                else if (tone2 == DrivingPortNumberEnum.Port4)
                {
                    myConfig = DualDrivePorts.Port2And4;
                }
            }
            else if (tone1 == DrivingPortNumberEnum.Port3)
            {
                if (tone2 == DrivingPortNumberEnum.Port1)
                {
                    myConfig = DualDrivePorts.Port1And3;
                }
                else if (tone2 == DrivingPortNumberEnum.Port2)
                {
                    myConfig = DualDrivePorts.Port2And3;
                }
            }
            else if (tone1 == DrivingPortNumberEnum.Port4)
            {
                if (tone2 == DrivingPortNumberEnum.Port1)
                {
                    myConfig = DualDrivePorts.Port1And4;
                }
                else if (tone2 == DrivingPortNumberEnum.Port2)
                {
                    myConfig = DualDrivePorts.Port2And4;
                }
            }
            SystemControl.Instance.ChannelCollection[chanNum].DualDrivingPorts = myConfig;
        }

        // IMD modification made
        private void UpdateIMDCalsSetting(bool isOn)
        {
            ((RcvrCalModule)ChannelComponents.RcvrCalModule).UpdateSettingsForIMDView(isOn);
            ((RcvrCalModule)ChannelComponents.NormalizationCALModule).UpdateSettingsForIMDView(isOn);
        }

        /// <summary>
        /// Runs the normalization cal on the off-mod channel using TRACE1's port selection.
        /// </summary>
        public void PerformIMDNormalizationCAL()
        {
            this.NormalizationCalModule.PerformNormalizationCAL(MeasChannelEnum.OffModChannel, this.responseSetups[TraceEnum.TRACE1].PortSelection);
        }

        /// <summary>
        /// Runs only the Condor tone check with configuring off, stores the status for
        /// LastConfigureAndValidateStatus and returns it; NonUserDefined views are refused.
        /// </summary>
        public IIMDStatus ValidateSetup()
        {
            try
            {
                if (this.CreationType == CreationType.NonUserDefined)
                {
                    throw new VNAArgumentException(ExceptionEnum.VNA_InvalidParameter, "Function not available in non-defined mode", "Not Available.");
                }

                this.ValidateSetup(false, out lastValidateStatus, false);
                return lastValidateStatus;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        
        /// <summary>
        /// Always builds a new status; lastValidateStatus is replaced even when the check passes.
        /// </summary>
        private void ValidateSetup(bool configure, out IIMDStatus lastValidateStatus, bool turnIMDOn)
        {
            try
            {
                lastValidateStatus = new IMDStatus();
                // An invalid Condor tone selection marks both tones as unavailable.
                if (!ValidIfToneSelectionValidForCondor())
                {
                    lastValidateStatus.ToneStatus[ToneEnum.one] = MTEnum.IMDStatus.ImdViewCondorUnavailableTones;
                    lastValidateStatus.ToneStatus[ToneEnum.two] = MTEnum.IMDStatus.ImdViewCondorUnavailableTones;
                }

                // Only with configuring on and a clean overall status does the controller finish
                // editing and the view leave define mode.
                if (configure && lastValidateStatus.OveralStat == MTEnum.IMDStatus.NONE)
                {
                    SystemControl.Instance.IMDViewController.DoneEditing(this.chanNum, turnIMDOn);
                    this.isInDefineMode = false;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// With the external-ports test set on, or outside ModBB, any selection passes. In ModBB at
        /// least one tone must map to gen when the second-source option is present, or to embL when
        /// it is not.
        /// </summary>
        protected bool ValidIfToneSelectionValidForCondor()
        {
            bool isValid = true;
            if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
            {
                return isValid;
            }
            if (this.CurrentApp.IsInModBB)
            {
                if (SystemControl.Instance.Configuration.OptionsAvailable.SecondSource_031)
                {
                    if (Tone1IMDSource != IMDSource.gen && Tone2IMDSource != IMDSource.gen) isValid = false;
                }
                else
                {
                    if (Tone1IMDSource != IMDSource.embL && Tone2IMDSource != IMDSource.embL) isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Fast mode reads the spectrum-view setup; every other mode reads the swept-frequency
        /// setup.
        /// </summary>
        private bool IsActiveModeAboveCondorSwitchBandWhenInModBB
        {
            get
            {
                switch (this.SweepMode)
                {
                    case IMDSweepModeEnum.fast:
                        return ((SpectrumViewSetup)this.SpectrumView).IsAboveCondorSwitchBandWhenInModBB;
                    case IMDSweepModeEnum.swept_frequency:
                        return ((SweptFrequencySetup)this.SweptFrequency).IsAboveCondorSwitchBandWhenInModBB;
                    case IMDSweepModeEnum.swept_power:
                        return ((SweptFrequencySetup)this.SweptFrequency).IsAboveCondorSwitchBandWhenInModBB;
                }
                return ((SweptFrequencySetup)this.SweptFrequency).IsAboveCondorSwitchBandWhenInModBB;
            }
        }

        /// <summary>
        /// Asks the system IMD controller to revert this channel's setup; failures are swallowed.
        /// </summary>
        public void ConfigureDefineToValidSetup()
        {
            try
            {
                SystemControl.Instance.IMDViewController.RevertBack(this.chanNum);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Null until ValidateSetup has run; replaced by each validate run.
        /// </summary>
        public IIMDStatus LastConfigureAndValidateStatus
        {
            get
            {
                return this.lastValidateStatus;
            }
        }

        /// <summary>
        /// Always MainTones; no setter exists.
        /// </summary>
        public IMDLevelingEnum LevelingType
        {
            get
            {
                return IMDLevelingEnum.MainTones;
            }
        }

        public virtual long MainToneIFBW
        {
            get
            {
                return this.mainToneIFBW;
            }
            // Acts only on a change. SetIFBW writes the checked value straight into the field and
            // the returned IFBW enum is discarded; exceptions are logged and not passed to the
            // caller.
            set
            {
                try
                {
                    if (this.mainToneIFBW != value)
                    {
                        IFBWEnum tempIFBWEnum = IFBWEnum.BW_12Hz;
                        SetIFBW(value, ref this.mainToneIFBW, ref tempIFBWEnum);
                    }
                }
                catch (System.Exception)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting MainToneIFBW");
                }
            }
        }

        /// <summary>
        /// Validates against the 1.0 to 1e6 range and writes the checked value and IFBW enum
        /// through the ref arguments in the finally block. A VNAArgumentException is rethrown to
        /// the caller.
        /// </summary>
        internal void SetIFBW(Int64 value, ref Int64 ifbwVal, ref IFBWEnum ifbwEnum)
        {
            IFBWEnum tempIFBWEnum = IFBWEnum.BW_12Hz;
            double setAbleValue = 1;
            try
            {
                this.ifbwValValidator.Validate(value, ref setAbleValue, ref tempIFBWEnum);
            }
            catch (VNAArgumentException vnaArgEx)
            {
                throw vnaArgEx;
            }
            finally
            {
                ifbwVal = (Int64)setAbleValue;
                ifbwEnum = tempIFBWEnum;
            }
          }

        public virtual Int64 ProductIFBW
        {
            get
            {
                return this.productIFBW;
            }
            // Same path as MainToneIFBW, applied to the product bandwidth.
            set
            {
                try
                {
                    if (this.productIFBW != value)
                    {
                        IFBWEnum tempIFBWEnum = IFBWEnum.BW_12Hz;
                        SetIFBW(value, ref this.productIFBW, ref tempIFBWEnum);
                    }
                }
                catch (System.Exception)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting MainToneIFBW");
                }
            }
        }

        public virtual ExtModuleCtrlType ExtModuleType
        {
            get
            {
                return this.extModuleType;
            }
            // Storing the module type changes the multiplier GetAppropriateDivisor picks for
            // external synthesizer maximum frequencies.
            set
            {
                if (this.extModuleType != value)
                {
                    this.extModuleType = value;
                }
            }
        }

        /// <summary>
        /// Keys run from TRACE1 through SPECTRUM after construction. InitializeFromClone and the
        /// constructor rely on these keys, and PortSelection needs TRACE1.
        /// </summary>
        public IDictionary<TraceEnum, IIMDViewResponse> ResponseSetups
        {
            get
            {
                return this.responseSetups;
            }
            internal set
            {
                this.responseSetups = value;
            }
        }

        public bool bSmallDeltaAnalysisDFT
        {
            get
            {
                return bsmallDeltaAnalysisDFT;
            }
            set
            {
                bsmallDeltaAnalysisDFT = value;
            }
        }

        /// <summary>
        /// Delegates formatting of a response configuration to the IMD helper; nothing here affects
        /// the result.
        /// </summary>
        public string GetAppropriateResponseString(IMDResponseConfig config)
        {
            return IMDHelperFunctions.GetIMDViewResponseString(config);
        }

        public IGainRangingSettings GainRangingSettings
        {
            get
            {
                return this.gainRangingSettings;
            }
            set
            {
                this.gainRangingSettings = value;
            }
        }

        public bool EnableSpurReduction
        {
            get
            {
                return this.enableSpurReduction;
            }
            set
            {
                this.enableSpurReduction = value;
            }
        }

        protected IIApplicationAccessPoint ChannelComponents
        {
            get
            {
                // Null when the channel has no active action object; callers such as the IsOn
                // setter dereference it without checking.
                return (this.ActionClass != null) ? this.ActionClass.ChannelComponents : null;
            }
        }

        protected AC_MiddleTierPublic.IApplication CurrentApp
        {
            // Looked up live from the channel collection on each access.
            get
            {
                return SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication;
            }
        }

        /// <summary>
        /// Direct access to the stored coupling flag; InitializeFromClone reads it from the clone
        /// so an override of CoupleInternalSrcPower is not consulted.
        /// </summary>
        internal bool ActualCoupledInternalSrcPower
        {
            get
            {
                return this.coupledInternalSrcPower;
            }
            set
            {
                this.coupledInternalSrcPower = value;
            }
        }

        /// <summary>
        /// Virtual wrapper over the stored flag; ConfigureAndValidateSetup reads this one when
        /// deciding whether to couple tone powers.
        /// </summary>
        public virtual bool CoupleInternalSrcPower
        {
            get
            {
                return this.ActualCoupledInternalSrcPower;
            }
            set
            {
                this.ActualCoupledInternalSrcPower = value;
            }
        }

        public int GUISmallDeltaSampleSize
        {
            get
            {
                return this.GUIsmallDeltaSampleSize;
            }
            set
            {
                this.GUIsmallDeltaSampleSize = value;
            }
        }

        public bool UserDefinedSmallDeltaSampleSize
        {
            get
            {
                return this.userDefinedsmallDeltaSampleSize;
            }
            set
            {
                this.userDefinedsmallDeltaSampleSize = value;
            }
        }

        public bool LogSamples
        {
            get
            {
                return logSamples;
            }
            set
            {
                logSamples = value;
            }
        }

        /// <summary>
        /// Only stored and returned; ModerateSamplingRate does not update it.
        /// </summary>
        public double EstimatedSamplingFrequency
        {
            get
            {
                return estimatedSamplingFrequency;
            }
            set
            {
                estimatedSamplingFrequency = value;
            }
        }

        /// <summary>
        /// Current port setting for the traces
        /// </summary>
        public PortNumberEnum PortSelection
        {
            get
            {
                // Reads TRACE1's port selection, so it throws if TRACE1 is missing from the
                // dictionary.
                return this.responseSetups[TraceEnum.TRACE1].PortSelection;
            }
        }

        /// <summary>
        /// Set false by the constructor and true at the start of the parameterless
        /// ConfigureAndValidateSetup.
        /// </summary>
        public bool IsInConfigureandValidate { get; set; }
    }
}
