/*
 * Holds one channel's sweep range, its point count and its CW settings, and turns each accepted
 * change into work for the channel's action class plus notification events. A validated setter
 * copies the current value into a local, lets its validator write the accepted value into that
 * local, and applies it in a finally block, so a value the validator clamps is applied even when
 * the validator throws. Each applied change flows through Changed or RaiseActions: action flags
 * are set on the action class and SettingChanges is called, then the range, point-count or CW
 * event fires, then the step-size event. Only start and stop are stored, and center and span are
 * always derived from them. The validators and ActionClass are assigned from outside after
 * construction, and the frequency lists are read back from the action class's channel components.
 */
using System;
using System.Collections.Generic;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Validation;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.Sweep
{
    /// <summary>
    /// A channel's frequency sweep settings: start/stop (or center/span) and points, and the CW
    /// (single frequency) mode; the object factory gives one instance both roles. Each setting
    /// goes through its validator; a changed value raises the validator's actions on the
    /// channel's action class (which builds the frequency list) and the setting's event. Like
    /// the other sweep settings, a value the validator clamps is applied and its exception is
    /// passed on.
    /// </summary>
    [Serializable]
    internal class FrequencySweep : IFrequencySweep, ICwMode
    {
        /// <summary>
        /// The range is held only as start and stop; CenterFreq and SpanFreq compute their values
        /// from these two fields on every read.
        /// </summary>
        private double startFreq;
        private double stopFreq;
        /// <summary>
        /// With the default 201 points, the linear step is the range divided by 200 intervals.
        /// </summary>
        private int numPoints = 201;
        private int lastFrequencyNumPoints = 201;
        private double cwFrequency;
        private int cwNumPoints = 1;
        private bool isCwOn;
        private bool isHarmonicSweep;
        /// <summary>
        /// Because this field is not serialized, it is null after deserialization until ActionClass
        /// is set again; RaiseActions skips its work while it is null, but FreqList and FreqIndex
        /// would throw.
        /// </summary>
        [NonSerialized]
        private IIActionClass actionClass;

        /// <summary>
        /// Handlers are not serialized, so a deserialized instance starts with no subscribers on
        /// any of these events.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<SweepRangeEventArgs<double>> FrequencySweepEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<double>> StepSizeEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<int>> FrequencySweepNumPointsEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> IsHarmonicSweepChangeEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<double>> CwFrequencyEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<int>> CwNumPointsEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> CwModeEvent;

        /// <summary>
        /// The new sweep covers the whole minFreq to maxFreq range, and the CW frequency starts at
        /// minFreq.
        /// </summary>
        public FrequencySweep(double minFreq, double maxFreq)
        {
            startFreq = minFreq;
            stopFreq = maxFreq;
            cwFrequency = minFreq;
        }

        #region validators and owner

        /// <summary>
        /// The setters call their validator without a null check, so each validator must be
        /// assigned before its property is written; SetCenterSpan, SetValSegMinMax,
        /// CreateHarmonicSweep and IsCwOn tolerate missing validators.
        /// </summary>
        internal StartFrequencyValidator StartFrequencyValidator { get; set; }
        internal StopFrequencyValidator StopFrequencyValidator { get; set; }
        internal CenterFrequencyValidator CenterFrequencyValidator { get; set; }
        internal SpanFrequencyValidator SpanFrequencyValidator { get; set; }
        internal CwFrequencyValidator CwFrequencyValidator { get; set; }
        internal RangeValidator<double> OffsetValidator { get; set; }
        internal RangeValidator<int> CwNumPointsValidator { get; set; }
        internal RangeValidator<int> FrequencyNumPointsValidator { get; set; }

        internal IIActionClass ActionClass
        {
            get { return actionClass; }
            set { actionClass = value; }
        }

        /// <summary>
        /// The start and stop as stored, for the validators' dependency checks.
        /// </summary>
        internal double FrequencySweepStartFreq
        {
            get { return startFreq; }
            set { startFreq = value; }
        }

        internal double FrequencySweepStopFreq
        {
            get { return stopFreq; }
            set { stopFreq = value; }
        }

        /// <summary>
        /// The point count the sweep had before a cal recall changed it.
        /// </summary>
        internal int LastFrequencyNumPoints
        {
            get { return lastFrequencyNumPoints; }
            set { lastFrequencyNumPoints = value; }
        }

        /// <summary>
        /// The model's frequency range for the CW and offset settings (start, stop, center and
        /// span limits are set by the caller).
        /// </summary>
        internal void SetValSegMinMax(double min, double max)
        {
            // Each validator is updated only if it has been assigned, so this call is harmless
            // before wiring is complete.
            if (CwFrequencyValidator != null)
            {
                CwFrequencyValidator.ValidationSpec.Min = min;
                CwFrequencyValidator.ValidationSpec.Max = max;
            }
            if (OffsetValidator != null)
            {
                OffsetValidator.ValidationSpec.Min = min;
                OffsetValidator.ValidationSpec.Max = max;
            }
        }

        #endregion

        #region IFrequencySweep

        public double StartFreq
        {
            get { return startFreq; }
            set
            {
                // The local starts at the current value, so if the validator throws before writing
                // it, the finally block sees no change and nothing is raised; a clamped value
                // written before a throw is still applied.
                double result = startFreq;
                try
                {
                    StartFrequencyValidator.Validate(value, ref result);
                }
                finally
                {
                    // Actions and events run only when the value actually changes, so writing the
                    // same value again does nothing.
                    if (result != startFreq)
                    {
                        startFreq = result;
                        Changed(StartFrequencyValidator);
                    }
                }
            }
        }

        public double StopFreq
        {
            get { return stopFreq; }
            set
            {
                double result = stopFreq;
                try
                {
                    StopFrequencyValidator.Validate(value, ref result);
                }
                finally
                {
                    if (result != stopFreq)
                    {
                        stopFreq = result;
                        Changed(StopFrequencyValidator);
                    }
                }
            }
        }

        public double CenterFreq
        {
            // For example, start 10 and stop 30 give center 20 and span 20.
            get { return (startFreq + stopFreq) / 2; }
            set
            {
                double center = CenterFreq;
                try
                {
                    CenterFrequencyValidator.Validate(value, ref center);
                }
                finally
                {
                    // The comparison is against a freshly computed center; the span is kept, and
                    // only the center the validator accepted is used.
                    if (center != CenterFreq)
                    {
                        SetCenterSpan(center, SpanFreq);
                        Changed(CenterFrequencyValidator);
                    }
                }
            }
        }

        public double SpanFreq
        {
            get { return stopFreq - startFreq; }
            set
            {
                double span = SpanFreq;
                try
                {
                    SpanFrequencyValidator.Validate(value, ref span);
                }
                finally
                {
                    if (span != SpanFreq)
                    {
                        SetCenterSpan(CenterFreq, span);
                        Changed(SpanFrequencyValidator);
                    }
                }
            }
        }

        /// <summary>
        /// Start and stop around a center; the range is kept within the start/stop limits.
        /// </summary>
        private void SetCenterSpan(double center, double span)
        {
            // For example, center 100 and span 40 give 80 to 120; if the start minimum is 90, the
            // result is 90 to 120, so the span shrinks to 30 and the center moves to 105, because
            // each end is clamped on its own.
            double start = center - span / 2;
            double stop = center + span / 2;
            if (StartFrequencyValidator != null && start < StartFrequencyValidator.ValidationSpec.Min)
            {
                start = StartFrequencyValidator.ValidationSpec.Min;
            }
            if (StopFrequencyValidator != null && stop > StopFrequencyValidator.ValidationSpec.Max)
            {
                stop = StopFrequencyValidator.ValidationSpec.Max;
            }
            startFreq = start;
            stopFreq = stop;
        }

        /// <summary>
        /// This is an explicit implementation because ICwMode also has a NumPoints; this one is the
        /// swept point count, and the CW count is kept separately in cwNumPoints.
        /// </summary>
        int IFrequencySweep.NumPoints
        {
            get { return numPoints; }
            set
            {
                int result = numPoints;
                try
                {
                    FrequencyNumPointsValidator.Validate(value, ref result);
                }
                finally
                {
                    if (result != numPoints)
                    {
                        numPoints = result;
                        // The action class is told first, then listeners get the new count, then
                        // the step-size event reports StepSize; that value is recomputed from the
                        // new count only while no generated step has been stored.
                        RaiseActions(FrequencyNumPointsValidator.ValidationSpec.ActionNeeded);
                        if (FrequencySweepNumPointsEvent != null)
                        {
                            FrequencySweepNumPointsEvent(this, new ThreeParamEventArgs<int>(numPoints));
                        }
                        RaiseStepSize();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the setters, this method has no finally: if either validator throws, the range is
        /// left untouched. Changed runs even when nothing moved, and only the span validator's
        /// actions are raised.
        /// </summary>
        public void ConfigureCenterSpanFreq(double Center, double Span)
        {
            double center = Center;
            double span = Span;
            CenterFrequencyValidator.Validate(Center, ref center);
            SpanFrequencyValidator.Validate(Span, ref span);
            SetCenterSpan(center, span);
            Changed(SpanFrequencyValidator);
        }

        /// <summary>
        /// Both ends at once, so a new range above or below the old one is not refused on the way.
        /// </summary>
        public void ConfigureStartStopFreq(double Start, double Stop)
        {
            // Example: from 1 to 2 GHz to a new range of 3 to 4 GHz, the new start 3 lies above
            // the old stop 2, so the stop goes to 4 first and the start then stays below it;
            // otherwise the start is set first.
            if (Start > stopFreq)
            {
                StopFreq = Stop;
                StartFreq = Start;
            }
            else
            {
                StartFreq = Start;
                StopFreq = Stop;
            }
        }

        /// <summary>
        /// Values restored from a setup or a cal, set as they are.
        /// </summary>
        internal void ConfigureNewValues(double start, double stop, double stepSize, int points)
        {
            // There is no validation and no action flags; only the range and step-size events
            // fire.
            startFreq = start;
            stopFreq = stop;
            numPoints = points;
            FireFrequencySweepEvent();
            RaiseStepSize();
        }

        internal void ConfigureNewValues(double start, double stop, double stepSize, double cwFreq, bool cwMode, uint points)
        {
            // The CW values are stored directly and raise neither CwFrequencyEvent nor
            // CwModeEvent; the unsigned count is cast to int.
            cwFrequency = cwFreq;
            isCwOn = cwMode;
            ConfigureNewValues(start, stop, stepSize, (int)points);
        }

        /// <summary>
        /// The values a setup backup keeps (ConfigureNewValues puts them back).
        /// </summary>
        internal void GetFrequencySweepActualValues(ref long start, ref long stop, ref long stepSize, ref bool cwMode, ref long cwFreq, ref uint points)
        {
            // The casts to long drop any fractional part, so 1.5 Hz is stored as 1.
            start = (long)startFreq;
            stop = (long)stopFreq;
            stepSize = (long)StepSize;
            cwMode = isCwOn;
            cwFreq = (long)cwFrequency;
            points = (uint)numPoints;
        }

        /// <summary>
        /// The step between points: the one the action class computed with the frequency list
        /// (0 in CW, in decades for a log sweep), until then the linear step.
        /// </summary>
        public double StepSize
        {
            // Example: start 1e6, stop 3e6 and 201 points give 2e6 / 200 = 1e4; with one point, or
            // with none, the step is 0.
            get { return generatedStepSize ?? (numPoints > 1 ? (stopFreq - startFreq) / (numPoints - 1) : 0); }
            internal set
            {
                // A nullable comparison, so the first value set after null always counts as a
                // change and raises the event.
                if (generatedStepSize != value)
                {
                    generatedStepSize = value;
                    RaiseStepSize();
                }
            }
        }

        private double? generatedStepSize;

        public double StartFreqIncr { get { return Step125(startFreq, true); } }
        public double StartFreqDecr { get { return Step125(startFreq, false); } }
        public double StopFreqIncr { get { return Step125(stopFreq, true); } }
        public double StopFreqDecr { get { return Step125(stopFreq, false); } }
        public double CWFreqIncr { get { return Step125(cwFrequency, true); } }
        public double CWFreqDecr { get { return Step125(cwFrequency, false); } }
        public double CenterFreqIncr { get { return Step125(CenterFreq, true); } }
        public double CenterFreqDecr { get { return Step125(CenterFreq, false); } }
        public double SpanFreqIncr { get { return Step125(SpanFreq, true); } }
        public double SpanFreqDecr { get { return Step125(SpanFreq, false); } }
        /// <summary>
        /// The steps are taken on the interval count, not the point count: 201 points gives 200
        /// intervals, one step up gives 500, so the result is 501 points; one step down gives 100,
        /// so the result is 101 points.
        /// </summary>
        public int NumPointsIncr { get { return (int)Step125(numPoints - 1, true) + 1; } }
        /// <summary>
        /// With 2 points, one interval steps down to 0.5, which truncates to 0 and gives 1 point,
        /// so Math.Max keeps the count at 2.
        /// </summary>
        public int NumPointsDecr { get { return Math.Max(2, (int)Step125(numPoints - 1, false) + 1); } }

        /// <summary>
        /// The next value up or down in the 1-2-5 sequence (… 1, 2, 5, 10, 20 …).
        /// </summary>
        private static double Step125(double value, bool up)
        {
            // Zero or negative values give 1 going up and 0 going down, and they avoid Log10 of a
            // non-positive number.
            if (value <= 0)
            {
                return up ? 1 : 0;
            }
            // The decade is the power of ten at or below the value: for 350, Log10 is 2.54, the
            // floor is 2 and the decade is 100. Up then gives 500 and down gives 200.
            double decade = Math.Pow(10, Math.Floor(Math.Log10(value)));
            double[] steps = { 1, 2, 5, 10 };
            if (up)
            {
                foreach (double s in steps)
                {
                    // The relative tolerance means a value already on the grid, such as 200, moves
                    // on to the next step (500) and is not returned as itself.
                    if (s * decade > value * (1 + 1e-12))
                    {
                        return s * decade;
                    }
                }
                return 20 * decade;
            }
            for (int i = steps.Length - 1; i >= 0; i--)
            {
                if (steps[i] * decade < value * (1 - 1e-12))
                {
                    return steps[i] * decade;
                }
            }
            // This is reached when the value is exactly the decade: for 100, no step lies below
            // it, so the result is 50, the previous 1-2-5 value.
            return 0.5 * decade;
        }

        /// <summary>
        /// The frequencies the channel sweeps (built by its action class).
        /// </summary>
        public List<double> FreqList
        {
            // Use FreqListReady first: this getter throws if no action class is set.
            get { return actionClass.ChannelComponents.FrequencyList; }
        }

        public List<int> FreqIndex
        {
            get { return actionClass.ChannelComponents.FrequencyIndexes; }
        }

        public List<double> FreqListDisplay
        {
            get { return GetFreqListDisplay(); }
        }

        /// <summary>
        /// The displayed points' frequencies, ending with -1.
        /// </summary>
        internal List<double> GetFreqListDisplay()
        {
            // The action class must be an ApplicationActionBase, or this cast throws
            // InvalidCastException.
            return ((ApplicationActionBase)actionClass).GetFreqListDisplay();
        }

        public double[] FrequencyList
        {
            get
            {
                List<double> list = GetFreqListDisplay();
                // List.Remove drops only the first -1, which is the end marker the display list
                // carries.
                list.Remove(-1);
                return list.ToArray();
            }
        }

        public bool FreqListReady
        {
            get
            {
                // The list is ready only when an action class is attached and its frequency list
                // exists and is not empty.
                return actionClass != null && actionClass.ChannelComponents.FrequencyList != null
                    && actionClass.ChannelComponents.FrequencyList.Count > 0;
            }
        }

        public bool IsHarmonicSweep
        {
            get { return isHarmonicSweep; }
        }

        /// <summary>
        /// A frequency list given by the user: the sweep covers it (its first and last frequency
        /// and its count) and the action class takes the list itself.
        /// </summary>
        public void InputFrequencyList(List<double> freqList)
        {
            // A null or empty list is ignored, and the current sweep is left unchanged.
            if (freqList == null || freqList.Count == 0)
            {
                return;
            }
            ActionHelper.CopyList<double>(actionClass.ChannelComponents.FrequencyList, freqList);
            // The new range and count come from the list itself: first entry, last entry and
            // length. No validator runs and no action flags are raised here.
            startFreq = freqList[0];
            stopFreq = freqList[freqList.Count - 1];
            numPoints = freqList.Count;
            FireFrequencySweepEvent();
        }

        public void CreateHarmonicSweep()
        {
            // Nothing in this class sets the flag back to false.
            isHarmonicSweep = true;
            // When no point validator has been assigned, the frequency list is still rebuilt
            // through UpdateFreqList.
            RaiseActions(FrequencyNumPointsValidator != null ? FrequencyNumPointsValidator.ValidationSpec.ActionNeeded : ActionBitField.Flag.UpdateFreqList);
            if (IsHarmonicSweepChangeEvent != null)
            {
                IsHarmonicSweepChangeEvent(this, new ThreeParamEventArgs<bool>(true));
            }
        }

        #endregion

        #region ICwMode

        public double CwFrequency
        {
            get { return cwFrequency; }
            set
            {
                // This uses the same validate-then-apply-in-finally pattern as StartFreq, but only
                // the CW validator's actions and CwFrequencyEvent follow, not the range event.
                double result = cwFrequency;
                try
                {
                    CwFrequencyValidator.Validate(value, ref result);
                }
                finally
                {
                    if (result != cwFrequency)
                    {
                        cwFrequency = result;
                        RaiseActions(CwFrequencyValidator.ValidationSpec.ActionNeeded);
                        if (CwFrequencyEvent != null)
                        {
                            CwFrequencyEvent(this, new ThreeParamEventArgs<double>(cwFrequency));
                        }
                    }
                }
            }
        }

        int ICwMode.NumPoints
        {
            get { return cwNumPoints; }
            set
            {
                // The CW point count is independent of the swept numPoints and starts at 1.
                int result = cwNumPoints;
                try
                {
                    CwNumPointsValidator.Validate(value, ref result);
                }
                finally
                {
                    if (result != cwNumPoints)
                    {
                        cwNumPoints = result;
                        RaiseActions(CwNumPointsValidator.ValidationSpec.ActionNeeded);
                        if (CwNumPointsEvent != null)
                        {
                            CwNumPointsEvent(this, new ThreeParamEventArgs<int>(cwNumPoints));
                        }
                    }
                }
            }
        }

        public bool IsCwOn
        {
            get { return isCwOn; }
            set
            {
                // Toggling raises the CW point validator's actions, or UpdateFreqList when that
                // validator is absent; setting the same value raises nothing.
                if (isCwOn != value)
                {
                    isCwOn = value;
                    RaiseActions(CwNumPointsValidator != null ? CwNumPointsValidator.ValidationSpec.ActionNeeded : ActionBitField.Flag.UpdateFreqList);
                    if (CwModeEvent != null)
                    {
                        CwModeEvent(this, new ThreeParamEventArgs<bool>(isCwOn));
                    }
                }
            }
        }

        public double GetFreqStepSize()
        {
            return StepSize;
        }

        #endregion

        /// <summary>
        /// Shared by the range setters: the validator's action flags go to the action class first,
        /// then the range event, then the step-size event.
        /// </summary>
        private void Changed(Validator<double> validator)
        {
            RaiseActions(validator.ValidationSpec.ActionNeeded);
            FireFrequencySweepEvent();
            RaiseStepSize();
        }

        /// <summary>
        /// Has the channel's action class act on the change (new frequency list to the DSP …).
        /// </summary>
        private void RaiseActions(ActionBitField.Flag actions)
        {
            if (actionClass != null)
            {
                // Flags are set before SettingChanges is called, so the action class sees the new
                // work when it processes the change.
                actionClass.ActionFlag.SetOn(actions);
                actionClass.SettingChanges();
            }
        }

        private void FireFrequencySweepEvent()
        {
            if (FrequencySweepEvent != null)
            {
                // Without an action class, the event reports channel 1 and the enum's default
                // application.
                MTEnum.ChannelEnum chan = actionClass != null ? actionClass.ChannelNumber : MTEnum.ChannelEnum.Ch1;
                MTEnum.ApplicationEnum app = actionClass != null ? actionClass.AppName : default(MTEnum.ApplicationEnum);
                FrequencySweepEvent(this, new SweepRangeEventArgs<double>(startFreq, stopFreq, CenterFreq, SpanFreq, chan, app));
            }
        }

        private void RaiseStepSize()
        {
            if (StepSizeEvent != null)
            {
                StepSizeEvent(this, new ThreeParamEventArgs<double>(StepSize));
            }
        }

        private int noiseFigureRMSNumPoints = 1;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<int>> NoiseFigureRMSNumPointsEvent;

        /// <summary>
        /// The number of CW points the noise figure measurement averages as an RMS value; it goes
        /// to the DSP with the measurement configuration. At least one point.
        /// </summary>
        public int NoiseFigureRMSNumPoints
        {
            get { return noiseFigureRMSNumPoints; }
            set
            {
                // Zero and negative values are refused before any state changes; there is no
                // validator for this setting.
                if (value < 1)
                {
                    throw new VNAArgumentException(ExceptionEnum.E_OUT_OF_RANGE, "Out of range, min. is 1.", "Out of range.");
                }
                if (noiseFigureRMSNumPoints != value)
                {
                    noiseFigureRMSNumPoints = value;
                    // Only the DSP measurement-configuration action is raised, so the frequency
                    // list is not rebuilt for this change.
                    RaiseActions(ActionBitField.Flag.DSPSendMeasurementConfigAction);
                    if (NoiseFigureRMSNumPointsEvent != null)
                    {
                        NoiseFigureRMSNumPointsEvent(this, new ThreeParamEventArgs<int>(noiseFigureRMSNumPoints));
                    }
                }
            }
        }
    }
}
