/*
 * Holds one trace's time-domain transform settings and keeps start/stop and center/span consistent
 * with each other. Each public setter ignores an unchanged value. Otherwise it stores the value,
 * asks the owning AbstractTimeDomain to redo its transform through Recompute, and raises its
 * changed event; range changes also raise the UpdateTimeList flag so the time and distance lists
 * get regenerated. InitDefaultVal, SetToDefault, InitializeFromClone and SetValuesWithoutActions
 * write fields directly, with no validation and no events. A small numeric solver builds Kaiser
 * and Dolph-Chebyshev windows to estimate impulse width and low-pass step rise time.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTier.Impl.Validation;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The display range of a trace's time-domain transform (start/stop/center/span in seconds),
    /// the window shape and its Kaiser-Bessel beta or Dolph-Chebyshev sidelobe level, the response
    /// and DC term. Each setting is checked by its validator, then the time domain is queued to
    /// recompute and the change is announced.
    /// </summary>
    [Serializable]
    internal class TimeDomainRange : ITimeDomainRange
    {
        /// <summary>
        /// Not serialized, so it is null after deserialization until TimeDomain is set again;
        /// Recompute, SetRange and CalculateReflectionCoefficient all check for null and then skip
        /// the recompute request, the range event or the trace impedance lookup.
        /// </summary>
        [NonSerialized]
        private AbstractTimeDomain timeDomain;
        /// <summary>
        /// After SetRange these always satisfy start &lt;= stop, center = (start + stop) / 2 and
        /// span = stop - start; the direct setters store their arguments unchecked, so consistency
        /// there is up to the caller.
        /// </summary>
        private double start, stop, center, span;
        /// <summary>
        /// Written only by InitDefaultVal and by InitializeFromClone when the source is a
        /// TimeDomainRange; SetToDefault copies them back into the live range.
        /// </summary>
        private double defStart, defStop, defCenter, defSpan;
        /// <summary>
        /// These initial values match the ones SetToDefault restores, so a new object and a reset
        /// object start alike.
        /// </summary>
        private MTEnum.TDWindowShapeEnum shape = MTEnum.TDWindowShapeEnum.Nominal;
        private bool isPhaseImpulse;
        private MTEnum.TDResponseEnum response = MTEnum.TDResponseEnum.Impulse;
        private MTEnum.TDDCTerm dcTerm = MTEnum.TDDCTerm.AutoExtrapolate;
        /// <summary>
        /// Derived from dcTerm and otherValue and written only through SetReflectionCoefficient; it
        /// starts at 0.0.
        /// </summary>
        private double reflectionCoefficient;
        private MTEnum.TDExtrapolationMethodType extrapolationMethod = MTEnum.TDExtrapolationMethodType.MagPhase;
        private double otherValue;
        /// <summary>
        /// Sized by ReconfigureTimeListSize; the public setters replace the reference, so the
        /// caller and this object then share the same list.
        /// </summary>
        private List<double> timeList = new List<double>();
        private List<double> distanceList = new List<double>();
        private double kaiserBesselBeta = DefaultKaiserBeta;
        private double dolphChebyShevGamma = DefaultDolphGamma;
        private bool startStepAtT0;
        private double lowPassRiseTime;
        /// <summary>
        /// Starts true so that the first pass fills the lists even before any range change.
        /// </summary>
        private bool updateTimeList = true;

        /// <summary>
        /// Both values are restored by SetToDefault along with the field defaults above.
        /// </summary>
        private const double DefaultKaiserBeta = 6.0;
        private const double DefaultDolphGamma = 60.0;
        /// <summary>Points of the window whose transform the solver measures.</summary>
        private const int WindowPoints = 101;

        #region events
        /// <summary>
        /// The backing delegates are not serialized, so subscribers are dropped on serialization
        /// and every event is null afterwards; each event fires only after its field changed and
        /// Recompute was requested.
        /// </summary>
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<MTEnum.TDWindowShapeEnum>> WindowShapeChangedEvent;
        [field: NonSerialized] public event EventHandler<SweepRangeEventArgs<double>> RangeChangedEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<bool>> PhaseImpulseModeChangedEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<MTEnum.TDDCTerm>> DCTermChangedEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<MTEnum.TDResponseEnum>> ResponseChangedEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<MTEnum.TDExtrapolationMethodType>> ExtrapolationMethodChangedEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<double>> ReflectionCoefficientChangedEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<double>> OtherValueChangedEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<double>> KaiserBetaChangedEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<double>> DolphChebyshevGammaChangedEvent;
        #endregion

        /// <summary>
        /// Only stores the block: the validators stay null, so values pass unchecked until they are
        /// assigned, and the range stays at zero until InitDefaultVal is called.
        /// </summary>
        public TimeDomainRange(AbstractTimeDomain timeDomain)
        {
            this.timeDomain = timeDomain;
        }

        /// <summary>
        /// Optional: when a validator is null, the Configure methods take the requested value
        /// unchanged; otherwise Validate gets the requested value and writes its result through the
        /// ref argument.
        /// </summary>
        internal RangeValidator<double> StartValidator { get; set; }
        internal RangeValidator<double> StopValidator { get; set; }
        internal RangeValidator<double> CenterValidator { get; set; }
        internal RangeValidator<double> SpanValidator { get; set; }

        /// <summary>
        /// Setting this reattaches the block that Recompute, the range event and the trace
        /// impedance lookup depend on.
        /// </summary>
        internal AbstractTimeDomain TimeDomain
        {
            get { return this.timeDomain; }
            set { this.timeDomain = value; }
        }

        /// <summary>The 10-90 % rise time last worked out for a low-pass step (seconds).</summary>
        internal double LowPassRiseTime
        {
            // Stays 0 until CalculateLowPassRiseTime has run, and is reset to 0 there when the
            // span is not positive.
            get { return this.lowPassRiseTime; }
        }

        /// <summary>Sets the range and remembers it as the one SetToDefault returns to.</summary>
        internal void InitDefaultVal(double start, double stop, double center, double span)
        {
            // Stores the defaults and the live range but does not call Recompute, raise
            // RangeChangedEvent or touch the UpdateTimeList flag.
            this.defStart = start;
            this.defStop = stop;
            this.defCenter = center;
            this.defSpan = span;
            this.start = start;
            this.stop = stop;
            this.center = center;
            this.span = span;
        }

        /// <summary>
        /// Restores the range and every setting without events or a recompute request;
        /// reflectionCoefficient is zeroed directly, because for AutoExtrapolate
        /// CalculateReflectionCoefficient has no case and would leave the stored value as it was.
        /// </summary>
        internal void SetToDefault()
        {
            this.start = this.defStart;
            this.stop = this.defStop;
            this.center = this.defCenter;
            this.span = this.defSpan;
            this.shape = MTEnum.TDWindowShapeEnum.Nominal;
            this.isPhaseImpulse = false;
            this.response = MTEnum.TDResponseEnum.Impulse;
            this.dcTerm = MTEnum.TDDCTerm.AutoExtrapolate;
            this.reflectionCoefficient = 0.0;
            this.extrapolationMethod = MTEnum.TDExtrapolationMethodType.MagPhase;
            this.otherValue = 0.0;
            this.kaiserBesselBeta = DefaultKaiserBeta;
            this.dolphChebyShevGamma = DefaultDolphGamma;
            this.startStepAtT0 = false;
        }

        internal void InitializeFromClone(ITimeDomainRange clone)
        {
            // A null source leaves every field as it was.
            if (clone == null)
                return;
            this.start = clone.Start;
            this.stop = clone.Stop;
            this.center = clone.Center;
            this.span = clone.Span;
            this.shape = clone.Shape;
            this.isPhaseImpulse = clone.IsPhaseImpulse;
            this.response = clone.Response;
            this.dcTerm = clone.DCTerm;
            this.reflectionCoefficient = clone.ReflectionCoefficient;
            this.extrapolationMethod = clone.ExtrapolationMethod;
            this.otherValue = clone.OtherValue;
            this.kaiserBesselBeta = clone.KaiserBesselBeta;
            this.dolphChebyShevGamma = clone.DolphChebyShevGamma;
            this.startStepAtT0 = clone.StartStepAtT0;
            // The defaults are not on the interface, so they are copied only from a concrete
            // TimeDomainRange; timeDomain, the lists, lowPassRiseTime and the flag are never
            // copied.
            TimeDomainRange other = clone as TimeDomainRange;
            if (other != null)
            {
                this.defStart = other.defStart;
                this.defStop = other.defStop;
                this.defCenter = other.defCenter;
                this.defSpan = other.defSpan;
            }
        }

        #region properties
        public MTEnum.TDWindowShapeEnum Shape
        {
            get { return this.shape; }
            set
            {
                // The equality check keeps repeated assignments of the same value from requesting
                // another transform or raising another event; the other setters follow the same
                // pattern.
                if (this.shape == value)
                    return;
                this.shape = value;
                Recompute();
                if (WindowShapeChangedEvent != null)
                    WindowShapeChangedEvent(this, new ThreeParamEventArgs<MTEnum.TDWindowShapeEnum>(value));
            }
        }

        public double Start
        {
            get { return this.start; }
            // Keeps the current stop; for example, with start 1 ns and stop 5 ns, setting Start to
            // 8 ns reaches SetRange as (8 ns, 5 ns) and is swapped to start 5 ns, stop 8 ns.
            set { ConfigureStartStopRange(value, this.stop); }
        }

        public double Stop
        {
            get { return this.stop; }
            set { ConfigureStartStopRange(this.start, value); }
        }

        public double Center
        {
            get { return this.center; }
            // Keeps the current span; for example, center 2 ns with span 4 ns gives start 0 and
            // stop 4 ns.
            set { ConfigureCenterSpanRange(value, this.span); }
        }

        public double Span
        {
            get { return this.span; }
            // A negative span yields start > stop, which SetRange swaps; for example, center 0
            // with span -2 becomes start -1, stop 1, span 2.
            set { ConfigureCenterSpanRange(this.center, value); }
        }

        public bool IsPhaseImpulse
        {
            get { return this.isPhaseImpulse; }
            set
            {
                if (this.isPhaseImpulse == value)
                    return;
                this.isPhaseImpulse = value;
                Recompute();
                if (PhaseImpulseModeChangedEvent != null)
                    PhaseImpulseModeChangedEvent(this, new ThreeParamEventArgs<bool>(value));
            }
        }

        public MTEnum.TDResponseEnum Response
        {
            get { return this.response; }
            set
            {
                if (this.response == value)
                    return;
                this.response = value;
                Recompute();
                if (ResponseChangedEvent != null)
                    ResponseChangedEvent(this, new ThreeParamEventArgs<MTEnum.TDResponseEnum>(value));
            }
        }

        /// <summary>
        /// The DC term of a low-pass transform; an open or short fixes the reflection coefficient
        /// at DC to +1 or -1, a line impedance to 0.
        /// </summary>
        public MTEnum.TDDCTerm DCTerm
        {
            get { return this.dcTerm; }
            set
            {
                if (this.dcTerm == value)
                    return;
                this.dcTerm = value;
                Recompute();
                if (DCTermChangedEvent != null)
                    DCTermChangedEvent(this, new ThreeParamEventArgs<MTEnum.TDDCTerm>(value));
                // Recompute and DCTermChangedEvent run before the coefficient is updated, so
                // DCTermChangedEvent handlers still read the previous ReflectionCoefficient;
                // ReflectionCoefficientChangedEvent follows only if the value actually changed.
                CalculateReflectionCoefficient();
            }
        }

        public double ReflectionCoefficient
        {
            // Read-only; it changes only through the DCTerm and OtherValue setters.
            get { return this.reflectionCoefficient; }
        }

        public MTEnum.TDExtrapolationMethodType ExtrapolationMethod
        {
            get { return this.extrapolationMethod; }
            set
            {
                if (this.extrapolationMethod == value)
                    return;
                this.extrapolationMethod = value;
                Recompute();
                if (ExtrapolationMethodChangedEvent != null)
                    ExtrapolationMethodChangedEvent(this, new ThreeParamEventArgs<MTEnum.TDExtrapolationMethodType>(value));
            }
        }

        public double OtherValue
        {
            get { return this.otherValue; }
            set
            {
                // The event fires on every change, but the coefficient and the recompute request
                // follow only for the Other DC term, the only case that reads otherValue; here the
                // coefficient is updated before Recompute.
                if (this.otherValue == value)
                    return;
                this.otherValue = value;
                if (OtherValueChangedEvent != null)
                    OtherValueChangedEvent(this, new ThreeParamEventArgs<double>(value));
                if (this.dcTerm == MTEnum.TDDCTerm.Other)
                {
                    CalculateReflectionCoefficient();
                    Recompute();
                }
            }
        }

        public List<double> TimeList
        {
            get { return this.timeList; }
            // ReconfigureTimeListSize resizes whichever list instance is current at the time.
            set { this.timeList = value; }
        }

        public List<double> DistanceList
        {
            get { return this.distanceList; }
            set { this.distanceList = value; }
        }

        public double KaiserBesselBeta
        {
            get { return this.kaiserBesselBeta; }
            set
            {
                if (this.kaiserBesselBeta == value)
                    return;
                this.kaiserBesselBeta = value;
                Recompute();
                if (KaiserBetaChangedEvent != null)
                    KaiserBetaChangedEvent(this, new ThreeParamEventArgs<double>(value));
            }
        }

        public double DolphChebyShevGamma
        {
            get { return this.dolphChebyShevGamma; }
            set
            {
                if (this.dolphChebyShevGamma == value)
                    return;
                this.dolphChebyShevGamma = value;
                Recompute();
                if (DolphChebyshevGammaChangedEvent != null)
                    DolphChebyshevGammaChangedEvent(this, new ThreeParamEventArgs<double>(value));
            }
        }

        /// <summary>
        /// Raises no event; only a recompute request follows the change.
        /// </summary>
        public bool StartStepAtT0
        {
            get { return this.startStepAtT0; }
            set
            {
                if (this.startStepAtT0 == value)
                    return;
                this.startStepAtT0 = value;
                Recompute();
            }
        }
        #endregion

        #region range
        /// <summary>Start and stop, each checked by its validator; center and span follow.</summary>
        public void ConfigureStartStopRange(double Start, double Stop)
        {
            // Inside this method and ConfigureCenterSpanRange, Start, Stop, Center and Span name
            // the parameters, not the properties of the same names.
            double newStart = Start, newStop = Stop;
            if (StartValidator != null)
                StartValidator.Validate(Start, ref newStart);
            if (StopValidator != null)
                StopValidator.Validate(Stop, ref newStop);
            SetRange(newStart, newStop);
        }

        /// <summary>Center and span, each checked by its validator; start and stop follow.</summary>
        public void ConfigureCenterSpanRange(double Center, double Span)
        {
            double newCenter = Center, newSpan = Span;
            if (CenterValidator != null)
                CenterValidator.Validate(Center, ref newCenter);
            if (SpanValidator != null)
                SpanValidator.Validate(Span, ref newSpan);
            // For example, center 10 with span 4 gives SetRange(8, 12).
            SetRange(newCenter - newSpan / 2.0, newCenter + newSpan / 2.0);
        }

        private void SetRange(double newStart, double newStop)
        {
            // The swap guarantees start <= stop whichever pair of values arrives.
            if (newStart > newStop)
            {
                double t = newStart;
                newStart = newStop;
                newStop = t;
            }
            // An exact comparison: an unchanged range requests nothing, raises no event and leaves
            // the flag alone.
            if (newStart == this.start && newStop == this.stop)
                return;
            this.start = newStart;
            this.stop = newStop;
            // Center and span are derived here from the final start and stop, so all four values
            // agree whichever pair the caller set.
            this.center = (newStart + newStop) / 2.0;
            this.span = newStop - newStart;
            // Tells the action class that the time and distance lists must be regenerated for the
            // new range.
            this.updateTimeList = true;
            Recompute();
            // The event carries the channel number and application name of the time domain, so a
            // detached range updates its fields but raises no range event.
            if (RangeChangedEvent != null && this.timeDomain != null)
                RangeChangedEvent(this, new SweepRangeEventArgs<double>(this.start, this.stop, this.center, this.span,
                    this.timeDomain.ChanNum, this.timeDomain.ActionClass.AppName));
        }
        #endregion

        /// <summary>
        /// Set when the range or the point count changed: the action class then regenerates the
        /// time and distance lists and clears it.
        /// </summary>
        internal bool UpdateTimeList
        {
            get { return this.updateTimeList; }
            set { this.updateTimeList = value; }
        }

        /// <summary>The time and distance lists take the trace's point count.</summary>
        internal void ReconfigureTimeListSize(int points)
        {
            // A negative count is treated as zero, which empties both lists.
            if (points < 0)
                points = 0;
            ResizeList(this.timeList, points);
            ResizeList(this.distanceList, points);
            // The flag is raised even when the counts did not change.
            this.updateTimeList = true;
        }

        /// <summary>
        /// Sets the range, window, DC term and extrapolation as a block that computes its own
        /// transform (secondary match correction) needs them: no validation, no events, no
        /// recompute request.
        /// </summary>
        internal void SetValuesWithoutActions(double start, double stop, double span, double center,
            MTEnum.TDWindowShapeEnum shape, MTEnum.TDDCTerm dcTerm, MTEnum.TDExtrapolationMethodType extrapolation)
        {
            // The parameters arrive in the order span before center, unlike the fields; nothing
            // checks that they agree with start and stop.
            this.start = start;
            this.stop = stop;
            this.span = span;
            this.center = center;
            this.shape = shape;
            this.dcTerm = dcTerm;
            this.extrapolationMethod = extrapolation;
            this.updateTimeList = true;
        }

        private static void ResizeList(List<double> list, int points)
        {
            // Trims the tail or pads with zeros, keeping existing entries; for example, 5 entries
            // resized to 3 removes indices 3 and 4.
            if (list.Count > points)
                list.RemoveRange(points, list.Count - points);
            while (list.Count < points)
                list.Add(0.0);
        }

        /// <summary>
        /// The reflection coefficient of the low-pass DC term against the trace impedance: an open
        /// is +1, a short -1, the line impedance 0, and an other impedance Z (OtherValue, ohms)
        /// gives (Z - Ztrace) / (Z + Ztrace).
        /// </summary>
        internal void CalculateReflectionCoefficient()
        {
            // Starting from the stored value means any DC term without a case, such as
            // AutoExtrapolate, leaves the coefficient unchanged.
            double refl = this.reflectionCoefficient;
            switch (this.dcTerm)
            {
                case MTEnum.TDDCTerm.Open: refl = 1.0; break;
                case MTEnum.TDDCTerm.Short: refl = -1.0; break;
                case MTEnum.TDDCTerm.LineImpedance: refl = 0.0; break;
                case MTEnum.TDDCTerm.Other:
                    // Falls back to 50 ohms unless the parent trace reports a positive impedance;
                    // for example, Z = 75 against 50 gives 25 / 125 = 0.2.
                    double zTrace = 50.0;
                    if (this.timeDomain != null && this.timeDomain.ParentTrace != null && this.timeDomain.ParentTrace.TraceImpedance > 0)
                        zTrace = this.timeDomain.ParentTrace.TraceImpedance;
                    // When Z equals minus the trace impedance the denominator is zero, and the
                    // coefficient is set to 0 instead of dividing.
                    refl = (this.otherValue + zTrace) == 0.0 ? 0.0 : (this.otherValue - zTrace) / (this.otherValue + zTrace);
                    break;
            }
            SetReflectionCoefficient(refl);
        }

        private void SetReflectionCoefficient(double value)
        {
            // The event fires only on a real change, so recomputing the same coefficient is
            // silent.
            if (this.reflectionCoefficient == value)
                return;
            this.reflectionCoefficient = value;
            if (ReflectionCoefficientChangedEvent != null)
                ReflectionCoefficientChangedEvent(this, new ThreeParamEventArgs<double>(value));
        }

        /// <summary>A changed setting makes the time domain redo its transform.</summary>
        private void Recompute()
        {
            // Only calls SetPerformTDInitTrue; without an attached time domain the change is
            // stored but no recompute is requested.
            if (this.timeDomain != null)
                this.timeDomain.SetPerformTDInitTrue();
        }

        #region window solver
        /// <summary>
        /// Impulse width (seconds) of a Kaiser-Bessel (beta) or Dolph-Chebyshev (sidelobe gamma, dB)
        /// window over the frequency width: the main lobe of the window's transform, measured
        /// against the rectangular window's, scaled from the rectangular impulse width (0.323/width
        /// for low pass, twice that for band pass, as for the fixed window shapes).
        /// </summary>
        internal double SolveForKaiserBesselOrDolphChevy(double width, MTEnum.TDResponseCalcType responseType, bool isKaiserBessel)
        {
            // A non-positive width returns 0 before the division below.
            if (width <= 0.0)
                return 0.0;
            double rectWidth = (responseType == MTEnum.TDResponseCalcType.BP_COMPLEX || responseType == MTEnum.TDResponseCalcType.BP_MAG)
                ? 0.646 / width : 0.323 / width;
            double[] window = isKaiserBessel ? KaiserWindow(WindowPoints, this.kaiserBesselBeta)
                                             : DolphChebyshevWindow(WindowPoints, this.dolphChebyShevGamma);
            // A rectangular window of the same length is the reference, so the ratio measures how
            // much the chosen window widens the main lobe.
            double[] rect = new double[WindowPoints];
            for (int i = 0; i < WindowPoints; i++)
                rect[i] = 1.0;
            // For example, a low-pass width of 1 GHz gives rectWidth 3.23e-10 s; a window lobe 1.5
            // times the rectangular one yields about 4.85e-10 s.
            return rectWidth * HalfAmplitudeWidth(window) / HalfAmplitudeWidth(rect);
        }

        /// <summary>
        /// 10-90 % rise time of the low-pass step through the window over the span, from the
        /// step response (the running sum of the window's impulse response).
        /// </summary>
        internal void CalculateLowPassRiseTime(MTEnum.TDSparamType sparamType, MTEnum.TDWindowShapeEnum shape, double span)
        {
            if (span <= 0.0)
            {
                this.lowPassRiseTime = 0.0;
                return;
            }
            double[] window;
            // Both spellings of each window shape map to the same builder; every other shape,
            // Nominal included, uses a rectangular window here.
            if (shape == MTEnum.TDWindowShapeEnum.KaiserBessel || shape == MTEnum.TDWindowShapeEnum.Kaiser)
                window = KaiserWindow(WindowPoints, this.kaiserBesselBeta);
            else if (shape == MTEnum.TDWindowShapeEnum.DolphChebyshev || shape == MTEnum.TDWindowShapeEnum.DolphCheby)
                window = DolphChebyshevWindow(WindowPoints, this.dolphChebyShevGamma);
            else
            {
                window = new double[WindowPoints];
                for (int i = 0; i < WindowPoints; i++)
                    window[i] = 1.0;
            }
            // Impulse response h(t) = sum w_k cos(2 pi f_k t) over the one-sided band 0..span.
            int steps = 2000;
            // The impulse is sampled on a symmetric grid from -tMax to tMax with 2001 points; for
            // example, a span of 1 GHz gives tMax 4 ns and dt 4 ps.
            double tMax = 4.0 / span;
            double dt = 2.0 * tMax / steps;
            double[] step = new double[steps + 1];
            double sum = 0.0;
            for (int i = 0; i <= steps; i++)
            {
                double t = -tMax + i * dt;
                double h = 0.0;
                for (int k = 0; k < WindowPoints; k++)
                {
                    // the positive half of the symmetric window over 0..span
                    double w = window[WindowPoints / 2 + k / 2];
                    // Integer division makes k / 2 map k = 0..100 to window indices 50..100, each
                    // index used for two consecutive frequencies span * k / 100.
                    h += w * Math.Cos(2.0 * Math.PI * (span * k / (WindowPoints - 1)) * t);
                }
                // The running rectangle-rule sum of h turns the impulse response into the step
                // response.
                sum += h * dt;
                step[i] = sum;
            }
            // The last sample serves as the settled value of the step.
            double final = step[steps];
            double t10 = 0.0, t90 = 0.0;
            bool found10 = false;
            for (int i = 0; i <= steps; i++)
            {
                double t = -tMax + i * dt;
                // Takes the first sample at or above 10 % and stops at the first at or above 90 %;
                // both times come from the same grid, so the result is a multiple of dt.
                if (!found10 && step[i] >= 0.1 * final) { t10 = t; found10 = true; }
                if (step[i] >= 0.9 * final) { t90 = t; break; }
            }
            // The 90-10 difference is doubled for transmission and used as is for any other
            // parameter type.
            this.lowPassRiseTime = (t90 - t10) * (sparamType == MTEnum.TDSparamType.Transmission ? 2.0 : 1.0);
        }

        /// <summary>Width of the main lobe of the window's transform at half its peak (in bins).</summary>
        private static double HalfAmplitudeWidth(double[] w)
        {
            // The sum of the window is its transform magnitude at u = 0, the peak the
            // half-amplitude test compares against.
            int n = w.Length;
            double peak = 0.0;
            for (int i = 0; i < n; i++)
                peak += w[i];
            double du = 0.001;
            // Scans u in 0.001-bin steps up to n / 2 and returns twice the first u at which the
            // magnitude drops to half the peak; if it never does, the full length n is returned.
            // Each step costs n cosine and sine terms.
            for (double u = du; u < n / 2.0; u += du)
            {
                double re = 0.0, im = 0.0;
                for (int i = 0; i < n; i++)
                {
                    // The phase is measured from the middle sample, so for a symmetric window the
                    // imaginary part stays near zero.
                    double a = 2.0 * Math.PI * u * (i - (n - 1) / 2.0) / n;
                    re += w[i] * Math.Cos(a);
                    im += w[i] * Math.Sin(a);
                }
                if (Math.Sqrt(re * re + im * im) <= 0.5 * Math.Abs(peak))
                    return 2.0 * u;
            }
            return n;
        }

        private static double[] KaiserWindow(int n, double beta)
        {
            double[] w = new double[n];
            double i0Beta = BesselI0(beta);
            for (int i = 0; i < n; i++)
            {
                // r runs from -1 at the first sample to 1 at the last, so the ends get 1 /
                // I0(beta) and the middle 1; for example, beta 6 gives ends of about 1 / 67.2,
                // roughly 0.015.
                double r = 2.0 * i / (n - 1) - 1.0;
                w[i] = BesselI0(beta * Math.Sqrt(Math.Max(0.0, 1.0 - r * r))) / i0Beta;
            }
            return w;
        }

        /// <summary>Dolph-Chebyshev window of odd length n with sidelobes gammaDb below the peak.</summary>
        private static double[] DolphChebyshevWindow(int n, double gammaDb)
        {
            int m = n - 1;
            // Converts the sidelobe level in dB to an amplitude ratio; for example, 60 dB gives r
            // = 1000, and the absolute value makes a negative level act like a positive one.
            double r = Math.Pow(10.0, Math.Abs(gammaDb) / 20.0);
            // r is at least 1, so Acosh stays within its domain and x0 is at least 1.
            double x0 = Math.Cosh(Acosh(r) / m);
            double[] w = new double[n];
            double max = 0.0;
            for (int i = 0; i < n; i++)
            {
                double s = r;
                // With n = 101, m / 2 is 50 by integer division, and the (i - m / 2.0) term
                // centers the cosine sum on the middle sample.
                for (int k = 1; k <= m / 2; k++)
                    s += 2.0 * Chebyshev(m, x0 * Math.Cos(Math.PI * k / n)) * Math.Cos(2.0 * Math.PI * k * (i - m / 2.0) / n);
                w[i] = s / n;
                max = Math.Max(max, w[i]);
            }
            // Scales the largest sample to 1, so the shape rather than the absolute level reaches
            // HalfAmplitudeWidth and the rise time loop.
            for (int i = 0; i < n; i++)
                w[i] /= max;
            return w;
        }

        private static double Chebyshev(int order, double x)
        {
            // Evaluates the Chebyshev polynomial through cos(order * acos x) inside [-1, 1] and
            // through cosh outside it, negating odd orders for negative x.
            if (Math.Abs(x) <= 1.0)
                return Math.Cos(order * Math.Acos(x));
            double v = Math.Cosh(order * Acosh(Math.Abs(x)));
            return (x < 0 && order % 2 == 1) ? -v : v;
        }

        private static double Acosh(double x)
        {
            // Defined only for x >= 1; below that the square root of a negative number gives NaN.
            return Math.Log(x + Math.Sqrt(x * x - 1.0));
        }

        private static double BesselI0(double x)
        {
            // Sums the power series of I0, whose terms ((x/2)^k / k!)^2 follow by multiplying the
            // previous term by (half / k)^2, and stops once a term falls below 1e-12 of the sum or
            // after 49 terms.
            double sum = 1.0, term = 1.0, half = x / 2.0;
            for (int k = 1; k < 50; k++)
            {
                term *= (half / k) * (half / k);
                sum += term;
                if (term < 1e-12 * sum)
                    break;
            }
            return sum;
        }
        #endregion

        /// <summary>A range set up for a time-domain block known by its internal interface.</summary>
        public TimeDomainRange(IITimeDomain timeDomain)
            : this(timeDomain as AbstractTimeDomain)
        {
        }
    }
}
