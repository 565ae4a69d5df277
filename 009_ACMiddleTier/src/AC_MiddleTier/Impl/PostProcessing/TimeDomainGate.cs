/*
 * Holds the time-domain gate settings of a trace and asks the owning time domain to rebuild its
 * gate function whenever a setting that shapes the gate really changes. Start and stop are the
 * stored position. Setting start, stop, center or span goes through the validators and then
 * SetRange, which orders the ends, derives center and span, and raises RangeChangedEvent.
 * UpdatingMultipeGateVariables holds rebuilds back while several settings are written and rebuilds
 * once when cleared. The define start and stop, with their own impedance objects, form a separate
 * pair for the local impedance calculation, which reads the trace's transformed data.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTier.Impl.Validation;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The gate of a trace's time-domain transform: its position (start/stop/center/span in
    /// seconds), shape and function, notch, Kaiser-Bessel beta or Dolph-Chebyshev sidelobe level,
    /// the impedances at its edges and its loss setup. Each position is checked by its validator;
    /// a change makes the time domain rebuild its gate and is announced.
    /// </summary>
    [Serializable]
    internal class TimeDomainGate : IITimeDomainGate
    {
        /// <summary>
        /// The owning time domain. It is not serialized, so it must be set again through TimeDomain
        /// before rebuilds or range events can happen.
        /// </summary>
        [NonSerialized]
        private IITimeDomain timeDomain;
        private double start, stop, center, span;
        /// <summary>
        /// The values SetToDefault returns to, fixed by InitDefaultVal or copied from a clone of
        /// this class.
        /// </summary>
        private double defStart, defStop, defCenter, defSpan;
        /// <summary>
        /// The gate edges used by the local impedance calculation. They start equal to the gate but
        /// are set apart from it afterwards.
        /// </summary>
        private double defineStart, defineStop;
        private MTEnum.TDGateShapeEnum shape = MTEnum.TDGateShapeEnum.Nominal;
        private MTEnum.TDGateFunctionEnum function = MTEnum.TDGateFunctionEnum.BANDPASS;
        private bool notch;
        private double kaiserBesselBeta = DefaultKaiserBeta;
        private double dolphChebyShevGamma = DefaultDolphGamma;
        /// <summary>
        /// True while several settings are written together; rebuilds are held back in the
        /// meantime.
        /// </summary>
        private bool updatingMultipleGateVariables;
        private GateImpedance startGateImpedance, stopGateImpedance;
        private GateImpedance defineStartGateImpedance, defineStopGateImpedance;
        private GateLossSetup lossSetup;

        private const double DefaultKaiserBeta = 6.0;
        private const double DefaultDolphGamma = 60.0;

        #region events
        [field: NonSerialized] public event EventHandler<SweepRangeEventArgs<double>> RangeChangedEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<MTEnum.TDGateShapeEnum>> GateShapeChangedEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<MTEnum.TDGateFunctionEnum>> GateFunctionChangedEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<bool>> NotchChangedEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<double>> KaiserBetaChangedEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<double>> DolphChebyshevGammaChangedEvent;
        #endregion

        public TimeDomainGate(IITimeDomain timeDomain)
        {
            this.timeDomain = timeDomain;
            // The impedance objects start at the trace impedance, or at 50 when there is no time
            // domain or its impedance is not positive.
            float z = timeDomain != null && timeDomain.TraceImpedance > 0 ? timeDomain.TraceImpedance : 50.0f;
            startGateImpedance = new GateImpedance(this, GateImpedanceType.Start, z);
            stopGateImpedance = new GateImpedance(this, GateImpedanceType.Stop, z);
            defineStartGateImpedance = new GateImpedance(this, GateImpedanceType.DefineStart, z);
            defineStopGateImpedance = new GateImpedance(this, GateImpedanceType.DefineStop, z);
            lossSetup = new GateLossSetup(this);
        }

        internal RangeValidator<double> StartValidator { get; set; }
        internal RangeValidator<double> StopValidator { get; set; }
        internal RangeValidator<double> CenterValidator { get; set; }
        internal RangeValidator<double> SpanValidator { get; set; }

        internal IITimeDomain TimeDomain
        {
            get { return this.timeDomain; }
            set { this.timeDomain = value; }
        }

        /// <summary>Sets the gate and remembers it as the one SetToDefault returns to.</summary>
        internal void InitDefaultVal(double start, double stop, double center, double span)
        {
            // Values are stored as given, with no validation, rebuild or events, and the define
            // edges start at the same start and stop.
            this.defStart = start;
            this.defStop = stop;
            this.defCenter = center;
            this.defSpan = span;
            this.start = start;
            this.stop = stop;
            this.center = center;
            this.span = span;
            this.defineStart = start;
            this.defineStop = stop;
        }

        internal void SetToDefault()
        {
            // Fields are written directly, so no rebuild is requested and no events are raised.
            // The multiple-update flag is also cleared without triggering a rebuild.
            this.start = this.defStart;
            this.stop = this.defStop;
            this.center = this.defCenter;
            this.span = this.defSpan;
            this.defineStart = this.defStart;
            this.defineStop = this.defStop;
            this.shape = MTEnum.TDGateShapeEnum.Nominal;
            this.function = MTEnum.TDGateFunctionEnum.BANDPASS;
            this.notch = false;
            this.kaiserBesselBeta = DefaultKaiserBeta;
            this.dolphChebyShevGamma = DefaultDolphGamma;
            this.updatingMultipleGateVariables = false;
            startGateImpedance.SetToDefault();
            stopGateImpedance.SetToDefault();
            defineStartGateImpedance.SetToDefault();
            defineStopGateImpedance.SetToDefault();
            lossSetup.SetToDefault();
        }

        internal void InitializeFromClone(ITimeDomainGate clone)
        {
            // A null clone leaves everything as it is.
            if (clone == null)
                return;
            // Fields are copied directly, without validation, rebuild or events.
            this.start = clone.Start;
            this.stop = clone.Stop;
            this.center = clone.Center;
            this.span = clone.Span;
            this.defineStart = clone.DefineStart;
            this.defineStop = clone.DefineStop;
            this.shape = clone.Shape;
            this.function = clone.Function;
            this.notch = clone.Notch;
            this.kaiserBesselBeta = clone.KaiserBesselBeta;
            this.dolphChebyShevGamma = clone.DolphChebyShevGamma;
            startGateImpedance.InitializeFromClone(clone.StartGateImpedance);
            stopGateImpedance.InitializeFromClone(clone.StopGateImpedance);
            defineStartGateImpedance.InitializeFromClone(clone.DefineStartGateImpedance);
            defineStopGateImpedance.InitializeFromClone(clone.DefineStopGateImpedance);
            lossSetup.InitializeFromClone(clone.LossSetup);
            // The defaults are not part of the interface, so they are copied only when the clone
            // is this class.
            TimeDomainGate other = clone as TimeDomainGate;
            if (other != null)
            {
                this.defStart = other.defStart;
                this.defStop = other.defStop;
                this.defCenter = other.defCenter;
                this.defSpan = other.defSpan;
            }
        }

        /// <summary>
        /// Sets the gate as a block that computes its own transform (secondary match correction)
        /// needs it: no validation, no events, no recompute request.
        /// </summary>
        internal void SetValuesWithoutActions(double start, double stop, double span, double center, bool notch,
            MTEnum.TDGateShapeEnum shape)
        {
            // Center and span are stored as given, not derived from start and stop, so the caller
            // must pass consistent values. Span comes before center in the parameters, and the
            // define edges are left untouched.
            this.start = start;
            this.stop = stop;
            this.span = span;
            this.center = center;
            this.notch = notch;
            this.shape = shape;
        }

        #region properties
        public double Start
        {
            get { return this.start; }
            // The new start is validated together with the current stop; if it passes the stop,
            // SetRange swaps the two ends.
            set { ConfigureStartStop(value, this.stop); }
        }

        public double Stop
        {
            get { return this.stop; }
            set { ConfigureStartStop(this.start, value); }
        }

        public double Center
        {
            get { return this.center; }
            // A new center keeps the current span, and a new span keeps the current center.
            set { ConfigureCenterSpan(value, this.span); }
        }

        public double Span
        {
            get { return this.span; }
            set { ConfigureCenterSpan(this.center, value); }
        }

        public MTEnum.TDGateShapeEnum Shape
        {
            get { return this.shape; }
            set
            {
                // Setting the current value returns at once, without rebuild or event; the same
                // holds for the settings below.
                if (this.shape == value)
                    return;
                this.shape = value;
                InformParentToInitTDFunction();
                if (GateShapeChangedEvent != null)
                    GateShapeChangedEvent(this, new ThreeParamEventArgs<MTEnum.TDGateShapeEnum>(value));
            }
        }

        public MTEnum.TDGateFunctionEnum Function
        {
            get { return this.function; }
            set
            {
                if (this.function == value)
                    return;
                this.function = value;
                InformParentToInitTDFunction();
                // Only an AbstractTimeDomain is told of the new function, and only after the
                // rebuild request.
                AbstractTimeDomain td = this.timeDomain as AbstractTimeDomain;
                if (td != null)
                    td.GateFunctionChanged(value);
                if (GateFunctionChangedEvent != null)
                    GateFunctionChangedEvent(this, new ThreeParamEventArgs<MTEnum.TDGateFunctionEnum>(value));
            }
        }

        public bool Notch
        {
            get { return this.notch; }
            set
            {
                if (this.notch == value)
                    return;
                this.notch = value;
                InformParentToInitTDFunction();
                // When the notch is set or cleared, an AbstractTimeDomain checks its alias-free
                // range again.
                AbstractTimeDomain td = this.timeDomain as AbstractTimeDomain;
                if (td != null)
                    td.CheckAliasFreeRangeWithNotch();
                if (NotchChangedEvent != null)
                    NotchChangedEvent(this, new ThreeParamEventArgs<bool>(value));
            }
        }

        public double KaiserBesselBeta
        {
            get { return this.kaiserBesselBeta; }
            set
            {
                if (this.kaiserBesselBeta == value)
                    return;
                this.kaiserBesselBeta = value;
                InformParentToInitTDFunction();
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
                InformParentToInitTDFunction();
                if (DolphChebyshevGammaChangedEvent != null)
                    DolphChebyshevGammaChangedEvent(this, new ThreeParamEventArgs<double>(value));
            }
        }

        public IGateImpedance StartGateImpedance
        {
            get { return startGateImpedance; }
        }

        public IGateImpedance StopGateImpedance
        {
            get { return stopGateImpedance; }
        }

        public IGateImpedance DefineStartGateImpedance
        {
            get { return defineStartGateImpedance; }
        }

        public IGateImpedance DefineStopGateImpedance
        {
            get { return defineStopGateImpedance; }
        }

        public IGateLossSetup LossSetup
        {
            get { return lossSetup; }
        }

        /// <summary>
        /// Set while a dialog writes several gate settings together; the gate is rebuilt once,
        /// when the flag is cleared.
        /// </summary>
        public bool UpdatingMultipeGateVariables
        {
            get { return this.updatingMultipleGateVariables; }
            set
            {
                // Only the change from true to false triggers the rebuild. Setting true, or
                // setting false when it is already false, requests none.
                bool wasUpdating = this.updatingMultipleGateVariables;
                this.updatingMultipleGateVariables = value;
                if (wasUpdating && !value)
                    InformParentToInitTDFunction();
            }
        }

        /// <summary>The gate start the local impedance calculation uses before the gate is saved.</summary>
        public double DefineStart
        {
            get { return this.defineStart; }
            set
            {
                // Uses the same validator as the gate start but is stored without rebuild or
                // event, so the gate itself is untouched.
                double newStart = value;
                if (StartValidator != null)
                    StartValidator.Validate(value, ref newStart);
                this.defineStart = newStart;
            }
        }

        public double DefineStop
        {
            get { return this.defineStop; }
            set
            {
                double newStop = value;
                if (StopValidator != null)
                    StopValidator.Validate(value, ref newStop);
                this.defineStop = newStop;
            }
        }
        #endregion

        #region range
        private void ConfigureStartStop(double newStart, double newStop)
        {
            // Each end is validated on its own, and the validators may replace the value in s or
            // e. SetRange orders the ends afterwards.
            double s = newStart, e = newStop;
            if (StartValidator != null)
                StartValidator.Validate(newStart, ref s);
            if (StopValidator != null)
                StopValidator.Validate(newStop, ref e);
            SetRange(s, e);
        }

        private void ConfigureCenterSpan(double newCenter, double newSpan)
        {
            double c = newCenter, w = newSpan;
            if (CenterValidator != null)
                CenterValidator.Validate(newCenter, ref c);
            if (SpanValidator != null)
                SpanValidator.Validate(newSpan, ref w);
            // Example: center 10 with span 4 gives start 8 and stop 12; the validated span is
            // split in half on either side of the center.
            SetRange(c - w / 2.0, c + w / 2.0);
        }

        private void SetRange(double newStart, double newStop)
        {
            // Reversed ends are swapped: with stop at 12, setting start to 15 gives start 12 and
            // stop 15.
            if (newStart > newStop)
            {
                double t = newStart;
                newStart = newStop;
                newStop = t;
            }
            // An unchanged range requests no rebuild and raises no event.
            if (newStart == this.start && newStop == this.stop)
                return;
            this.start = newStart;
            this.stop = newStop;
            // Center and span are derived here from the stored ends, so the four values agree
            // after any of the four range setters.
            this.center = (newStart + newStop) / 2.0;
            this.span = newStop - newStart;
            InformParentToInitTDFunction();
            // The event needs the time domain's channel number and application name, so it is
            // raised only when a time domain is set.
            if (RangeChangedEvent != null && this.timeDomain != null)
                RangeChangedEvent(this, new SweepRangeEventArgs<double>(this.start, this.stop, this.center, this.span,
                    this.timeDomain.ChanNum, this.timeDomain.ActionClass.AppName));
        }
        #endregion

        /// <summary>
        /// A changed gate setting makes the time domain rebuild its gate, unless several settings
        /// are being written together.
        /// </summary>
        public void InformParentToInitTDFunction()
        {
            // Nothing is rebuilt while the multiple-update flag is set or when there is no time
            // domain.
            if (this.updatingMultipleGateVariables || this.timeDomain == null)
                return;
            this.timeDomain.InitTDFunction();
        }

        /// <summary>
        /// The local impedance at the gate's start and stop (or the defined start and stop) from
        /// the trace's time-domain response: the reflection coefficient rho read at that time on the
        /// time axis gives Z = Zref (1 + rho) / (1 - rho), with Zref the edge's reference impedance.
        /// </summary>
        public void CalculateLocalImpedance(bool isDefine)
        {
            // isDefine picks the define edges and their impedance objects; otherwise the gate's
            // own edges and objects are used.
            double tStart = isDefine ? this.defineStart : this.start;
            double tStop = isDefine ? this.defineStop : this.stop;
            GateImpedance startImp = isDefine ? defineStartGateImpedance : startGateImpedance;
            GateImpedance stopImp = isDefine ? defineStopGateImpedance : stopGateImpedance;
            AbstractTimeDomain td = this.timeDomain as AbstractTimeDomain;
            // Without the concrete time domain, its trace, its range setup or any data, the
            // impedances keep their earlier values.
            if (td == null || td.ParentTrace == null || td.RangeSetup == null)
                return;
            List<FloatComplex> data = td.ParentTrace.InOutData;
            List<double> times = td.RangeSetup.TimeList;
            if (data == null || data.Count == 0)
                return;
            startImp.LocalImpedance = LocalImpedanceAt(tStart, data, times, td.RangeSetup, startImp.ReferenceImpedance);
            stopImp.LocalImpedance = LocalImpedanceAt(tStop, data, times, td.RangeSetup, stopImp.ReferenceImpedance);
        }

        private static double LocalImpedanceAt(double t, List<FloatComplex> data, List<double> times,
            ITimeDomainRange range, double zRef)
        {
            int n = data.Count;
            double rho;
            // With a single point, rho is taken straight from that point, whatever t is.
            if (n == 1)
                rho = data[0].Real;
            else
            {
                // position of t on the time axis (the time list, or the range spread evenly)
                double first = (times != null && times.Count == n) ? times[0] : range.Start;
                // The time list is used only when it has one time per data point; otherwise the
                // points are spread evenly from the range's start to its stop.
                double last = (times != null && times.Count == n) ? times[n - 1] : range.Stop;
                // pos is the fractional point index of t. Example: times from 0 to 10 over 201
                // points put t = 2.5 at pos 50 and t = 2.525 at pos 50.5, halfway between points
                // 50 and 51. Equal first and last times put every t at pos 0.
                double pos = last == first ? 0.0 : (t - first) / (last - first) * (n - 1);
                // Times outside the axis take the first or last point instead of being
                // extrapolated.
                if (pos <= 0.0)
                    rho = data[0].Real;
                else if (pos >= n - 1)
                    rho = data[n - 1].Real;
                else
                {
                    int i = (int)Math.Floor(pos);
                    double f = pos - i;
                    // Linear interpolation uses only the real part; the imaginary part is not
                    // used.
                    rho = data[i].Real * (1.0 - f) + data[i + 1].Real * f;
                }
            }
            // A rho of 1 or more would make the denominator zero or negative, so the upper limit
            // is returned instead.
            if (rho >= 1.0)
                return 1e6;
            // Example: zRef 50 and rho 0.2 give 50 × 1.2 / 0.8 = 75. A rho of -1 gives 0, which is
            // raised to the lower limit of 0.1.
            double z = zRef * (1.0 + rho) / (1.0 - rho);
            return Math.Max(0.1, Math.Min(1e6, z));
        }
    }
}
