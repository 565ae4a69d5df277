/*
 * Keeps a channel's reference plane settings and applies them in post-processing. Per-port complex
 * factors are worked out in advance over the channel's frequency list and multiplied into the data
 * buffers of the displayed S-parameters. The dielectric, line type and other-value setters go
 * through DielectricChanged. It lets each port and trace recompute its delay, then rebuilds the
 * rotation table through CallRotationSet, which queues a reprocess. PerformProcessing reads the
 * cached table and rebuilds it whenever its length no longer matches the frequency list. FitTrace
 * supplies a least-squares delay and mean loss for the auto-distance helpers, and settings are
 * serialized by name through ISerializable.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Runtime.Serialization;
using CenterSpace.NMath.Core;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The reference plane (port extension) of a channel: the line's dielectric (coax type or a
    /// value, waveguide or microstrip), and per port the delay (time or distance), phase offset
    /// and loss, fixed and frequency dependent. While it is on, each post-processed S-parameter
    /// Sij is rotated by Ri(f) Rj(f), with Rk(f) = 10^(Lk(f)/20) exp(j(2 pi f tk + phik)), which
    /// moves the measurement plane out to the end of the extension. The rotations are worked out
    /// once per frequency list (CallRotationSet). Trace reference planes (select by trace) are
    /// held for the traces in ReferenceTraceCollection.
    /// </summary>
    [Serializable]
    internal class ReferencePlane : PostProcessingControlBase, IReferencePlane, ISerializable
    {
        /// <summary>Relative permittivity of air, used when no reference plane is set.</summary>
        public const double DEFAULT_DIELECTRIC = MTConstants.DielConstAir;

        /// <summary>
        /// The dielectric kind chosen for coax; DielectricVal maps it to a constant and falls back
        /// to otherValue for any type its switch does not list.
        /// </summary>
        private DielectricEnum dielectricType = DielectricEnum.Air;
        /// <summary>
        /// Read by DielectricVal only for types its switch does not map; the OtherValue setter
        /// clamps it to at least 1.
        /// </summary>
        private double otherValue = DEFAULT_DIELECTRIC;
        private LineType lineType = LineType.Coaxial;
        private RefPlaneSelectBy selectBy = RefPlaneSelectBy.Port;
        /// <summary>
        /// One entry per port; its count sets the number of rows in the rotation table, and a null
        /// collection gives an empty table. It is not created here, only assigned through the
        /// property or read during deserialization.
        /// </summary>
        private ReferencePortCollection referencePortCollection;
        /// <summary>
        /// Created on first read of the ReferenceTraceCollection property; the private code checks
        /// for null and skips it until then.
        /// </summary>
        private ReferenceTraceCollection referenceTraceCollection;
        private Calibration.WaveGuideParams waveGuideParams = new Calibration.WaveGuideParams();
        [NonSerialized]
        private IMicroStripKit microStripParams;
        [NonSerialized]
        private Complex[][] rotation;

        #region events
        /// <summary>
        /// Handlers are not written with the object; each event is raised only after its value
        /// actually changed and after any rotation rebuild.
        /// </summary>
        [field: NonSerialized] public event EventHandler IsOnChangedEvent;
        [field: NonSerialized] public event EventHandler<PortRelatedParamEventArgs<double>> DistanceTimeChangeEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<DielectricEnum>> DielectricChangeEvent;
        [field: NonSerialized] public event EventHandler<PortRelatedParamEventArgs<double>> LossChangeEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<double>> OtherValChangeEvent;
        [field: NonSerialized] public event EventHandler<PortRelatedParamEventArgs<float>> PhaseOffsetChangeEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<LineType>> LineTypeChangeEvent;
        [field: NonSerialized] public event EventHandler WaveGuideMicrostripChangeEvent;
        #endregion

        public ReferencePlane(IIActionClass action)
            : base(action)
        {
            // Set on base.IsOn so the override's reprocess and event do not run during
            // construction.
            base.IsOn = true;
        }

        /// <summary>
        /// Reads the same names GetObjectData writes, so a key renamed in one place must be renamed
        /// in the other.
        /// </summary>
        protected ReferencePlane(SerializationInfo info, StreamingContext context)
        {
            // A failure while reading is logged; fields read before it keep their values and the
            // rest keep their initializer defaults.
            try
            {
                dielectricType = (DielectricEnum)info.GetValue("DielectricType", typeof(DielectricEnum));
                otherValue = info.GetDouble("OtherValue");
                lineType = (LineType)info.GetValue("LineType", typeof(LineType));
                selectBy = (RefPlaneSelectBy)info.GetValue("SelectBy", typeof(RefPlaneSelectBy));
                // Written to base.IsOn, not the override, so restoring state queues no processing
                // and raises no event.
                base.IsOn = info.GetBoolean("IsOn");
                referencePortCollection = (ReferencePortCollection)info.GetValue("ReferencePortCollection", typeof(ReferencePortCollection));
                referenceTraceCollection = (ReferenceTraceCollection)info.GetValue("ReferenceTraceCollection", typeof(ReferenceTraceCollection));
                waveGuideParams = (Calibration.WaveGuideParams)info.GetValue("WaveGuideParams", typeof(Calibration.WaveGuideParams));
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of ReferencePlane.", ex);
            }
        }

        /// <summary>
        /// Only persistent settings are written; the microstrip kit, rotation table and event
        /// handlers are set again after load.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("DielectricType", dielectricType);
            info.AddValue("OtherValue", otherValue);
            info.AddValue("LineType", lineType);
            info.AddValue("SelectBy", selectBy);
            info.AddValue("IsOn", base.IsOn);
            info.AddValue("ReferencePortCollection", referencePortCollection);
            info.AddValue("ReferenceTraceCollection", referenceTraceCollection);
            info.AddValue("WaveGuideParams", waveGuideParams);
        }

        #region IReferencePlane
        /// <summary>Turning the extension on or off reprocesses the data.</summary>
        public override bool IsOn
        {
            get { return base.IsOn; }
            set
            {
                // A repeated set of the same value returns early, so no reprocess or event fires.
                if (base.IsOn == value)
                    return;
                base.IsOn = value;
                // The rotation table does not depend on the on/off state, so only a reprocess is
                // queued; PerformProcessing checks IsOn itself.
                Reprocess();
                if (IsOnChangedEvent != null)
                    IsOnChangedEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Relative permittivity of the line: a waveguide's or microstrip's own dielectric, else
        /// the coax type's constant, or OtherValue for any other type.
        /// </summary>
        public double DielectricVal
        {
            get
            {
                // Waveguide and microstrip values win only when positive; a waveguide with
                // Dielectric 0 and coax type Teflon gives the Teflon constant.
                if (IsWaveguide(lineType) && waveGuideParams.Dielectric > 0)
                    return waveGuideParams.Dielectric;
                if (IsMicrostrip(lineType) && microStripParams != null && microStripParams.EffectiveDielectric > 0)
                    return microStripParams.EffectiveDielectric;
                // Several enum names share one constant, e.g. Air, DIELECTRIC_AIR and
                // AIR_DIELECTRIC all give the air constant; unlisted types, including the Other
                // kinds, return otherValue.
                switch (dielectricType)
                {
                    case DielectricEnum.Air:
                    case DielectricEnum.DIELECTRIC_AIR:
                    case DielectricEnum.AIR_DIELECTRIC:
                        return MTConstants.DielConstAir;
                    case DielectricEnum.Polyethylene:
                    case DielectricEnum.DIELECTRIC_POLYETHYLENE:
                    case DielectricEnum.Polyeth:
                        return MTConstants.DielConstPolyethylene;
                    case DielectricEnum.Teflon:
                    case DielectricEnum.DIELECTRIC_TEFLON:
                    case DielectricEnum.PTFE:
                        return MTConstants.DielConstTeflon;
                    case DielectricEnum.MicroporousTeflen:
                    case DielectricEnum.MicroporousTeflon:
                    case DielectricEnum.MicroTeflon:
                    case DielectricEnum.Microporous:
                        return MTConstants.DielConstMicroTeflon;
                    case DielectricEnum.Vac:
                        return MTConstants.DielConstVaccuum;
                    default:
                        return otherValue;
                }
            }
        }

        public DielectricEnum DielectricType
        {
            get { return dielectricType; }
            set
            {
                if (dielectricType == value)
                    return;
                dielectricType = value;
                // DielectricChanged runs before the event, so listeners see port delays already
                // recomputed.
                DielectricChanged();
                if (DielectricChangeEvent != null)
                    DielectricChangeEvent(this, new ThreeParamEventArgs<DielectricEnum>(value, ChanNum, AppName));
            }
        }

        public IReferencePortCollection ReferencePortCollection
        {
            get { return referencePortCollection; }
            // The as-cast stores null for any implementation other than ReferencePortCollection,
            // and a null collection leaves the rotation table with no rows.
            set { referencePortCollection = value as ReferencePortCollection; }
        }

        /// <summary>The dielectric used when the dielectric type is Other (at least 1).</summary>
        public double OtherValue
        {
            get { return otherValue; }
            set
            {
                // Values below 1 are raised to 1, so setting 0.5 stores 1.0.
                double v = Math.Max(1.0, value);
                if (otherValue == v)
                    return;
                otherValue = v;
                // Delays are recomputed only when the current type is one of the Other or custom
                // kinds in IsFixedDielectric; with a fixed type such as Teflon the value is only
                // stored.
                if (!IsFixedDielectric(dielectricType))
                    DielectricChanged();
                if (OtherValChangeEvent != null)
                    OtherValChangeEvent(this, new ThreeParamEventArgs<double>(v, ChanNum, AppName));
            }
        }

        public IWaveguideModel WaveGuideParams
        {
            get { return waveGuideParams; }
        }

        public IMicroStripKit MicroStripParams
        {
            get { return microStripParams; }
        }

        public LineType LineType
        {
            get { return lineType; }
            set
            {
                if (lineType == value)
                    return;
                lineType = value;
                // A line type change can move DielectricVal between the waveguide, microstrip and
                // coax values, so delays are recomputed.
                DielectricChanged();
                if (LineTypeChangeEvent != null)
                    LineTypeChangeEvent(this, new ThreeParamEventArgs<LineType>(value, ChanNum, AppName));
            }
        }

        public RefPlaneSelectBy SelectBy
        {
            get { return selectBy; }
            set
            {
                if (selectBy == value)
                    return;
                selectBy = value;
                // The rotation table stays as it is; PerformProcessing skips port rotation while
                // selection is by trace.
                Reprocess();
            }
        }

        /// <summary>One reference setup per trace, made on first use.</summary>
        public IReferenceTraceCollection ReferenceTraceCollection
        {
            get
            {
                // Built once with one ReferenceTrace per TraceEnum value below TraceMax, each
                // holding this plane for its change notifications.
                if (referenceTraceCollection == null)
                {
                    referenceTraceCollection = new ReferenceTraceCollection();
                    List<IReferenceTrace> traces = new List<IReferenceTrace>();
                    for (int t = 0; t < (int)TraceEnum.TraceMax; t++)
                        traces.Add(new ReferenceTrace((TraceEnum)t, this));
                    referenceTraceCollection.ReferenceTraces = traces;
                }
                return referenceTraceCollection;
            }
        }

        /// <summary>
        /// A coax dielectric given as a value: a known type's constant selects that type, any other
        /// value becomes Other with that value.
        /// </summary>
        public void SetCoaxialDielectricfromValue(double dielectric)
        {
            // The comparisons are exact, so only a value identical to a stored constant selects
            // the named type; a value differing in the last digit becomes Other.
            if (dielectric == MTConstants.DielConstAir)
                DielectricType = DielectricEnum.Air;
            else if (dielectric == MTConstants.DielConstPolyethylene)
                DielectricType = DielectricEnum.Polyethylene;
            else if (dielectric == MTConstants.DielConstTeflon)
                DielectricType = DielectricEnum.Teflon;
            else if (dielectric == MTConstants.DielConstMicroTeflon)
                DielectricType = DielectricEnum.MicroporousTeflon;
            else
            {
                // OtherValue is set first so that the later switch to Other recomputes delays with
                // the new value; the setter may clamp it to 1.
                OtherValue = dielectric;
                DielectricType = DielectricEnum.Other;
            }
        }
        #endregion

        #region internal
        internal ITraceCollection TraceCollection
        {
            get { return ChannelComponents.TraceCollection; }
        }

        /// <summary>Preset: coax air line, port selection, all ports and traces cleared (no rotation), on.</summary>
        internal void SetToDefault()
        {
            // Fields are written directly so no reprocess is queued per setting; the
            // CallRotationSet at the end rebuilds once and queues one reprocess.
            base.IsOn = true;
            dielectricType = DielectricEnum.Air;
            otherValue = DEFAULT_DIELECTRIC;
            lineType = LineType.Coaxial;
            selectBy = RefPlaneSelectBy.Port;
            waveGuideParams.SetToDefault();
            // Entries are cast to the concrete classes, so the collections must hold ReferencePort
            // and ReferencePlaneSetup instances.
            if (referencePortCollection != null)
                foreach (IReferencePort port in referencePortCollection)
                    ((ReferencePort)port).SetToDefault();
            if (referenceTraceCollection != null)
                foreach (IReferenceTrace trace in referenceTraceCollection)
                    ((ReferencePlaneSetup)trace).SetToDefault();
            CallRotationSet();
        }

        /// <summary>Takes over another channel's reference plane (recall of a setup).</summary>
        internal void Initialize(ReferencePlane other)
        {
            if (other == null)
                return;
            // Only values are copied; this instance keeps its own collections and event handlers.
            base.IsOn = other.IsOn;
            dielectricType = other.dielectricType;
            otherValue = other.otherValue;
            lineType = other.lineType;
            selectBy = other.selectBy;
            waveGuideParams.InitializeFromClone(other.waveGuideParams);
            // A null kit in the source leaves this plane's own kit in place.
            if (other.microStripParams != null)
                microStripParams = other.microStripParams;
            // Ports are matched by index up to the shorter collection, and extra ports on either
            // side keep their settings; without a port collection here, no port values are copied.
            if (referencePortCollection != null && other.referencePortCollection != null)
            {
                for (int p = 0; p < referencePortCollection.Count && p < other.referencePortCollection.Count; p++)
                    ((ReferencePort)referencePortCollection[(PortNumberEnum)p]).InitializeFromClone(other.referencePortCollection[(PortNumberEnum)p]);
            }
            if (other.referenceTraceCollection != null)
            {
                // Reading the property creates this plane's trace collection if needed, so the
                // setups have somewhere to be copied into.
                IReferenceTraceCollection mine = ReferenceTraceCollection;
                for (int t = 0; t < mine.Count && t < other.referenceTraceCollection.Count; t++)
                    ((ReferencePlaneSetup)mine[(TraceEnum)t]).InitializeFromClone(other.referenceTraceCollection[(TraceEnum)t]);
            }
            // A single rebuild and reprocess after all values are taken over.
            CallRotationSet();
        }

        /// <summary>The calibration's microstrip kit becomes the line's (its effective dielectric).</summary>
        internal void AssignMicroStripParams(IMicroStripKit kit)
        {
            microStripParams = kit;
            DielectricChanged();
            if (WaveGuideMicrostripChangeEvent != null)
                WaveGuideMicrostripChangeEvent(this, EventArgs.Empty);
        }

        /// <summary>The calibration's waveguide dielectric and cut-off frequency become the line's.</summary>
        internal void AssignWaveGuideParams(double dielectric, double cutOff)
        {
            // A non-positive dielectric keeps the previous waveguide dielectric, while the cut-off
            // frequency is always taken.
            if (dielectric > 0)
                waveGuideParams.Dielectric = dielectric;
            waveGuideParams.CutOffFrequency = cutOff;
            DielectricChanged();
            if (WaveGuideMicrostripChangeEvent != null)
                WaveGuideMicrostripChangeEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// Works out each port's rotation Rk(f) over the channel's frequency list and queues the
        /// data again; called whenever the frequency list or a port setting changes.
        /// </summary>
        internal void CallRotationSet()
        {
            // With no sweep the list is empty, so each port row has zero entries.
            List<double> freqs = FrequencyList();
            int ports = referencePortCollection == null ? 0 : referencePortCollection.Count;
            Complex[][] rot = new Complex[ports][];
            for (int p = 0; p < ports; p++)
            {
                IReferencePort port = referencePortCollection[(PortNumberEnum)p];
                // Each row has one factor per frequency, aligned by index with the frequency list.
                rot[p] = new Complex[freqs.Count];
                for (int k = 0; k < freqs.Count; k++)
                    rot[p][k] = Rotation(freqs[k], port.Time, port.PhaseOffset, port.Loss,
                        port.FreqDependentRefLoss, port.FreqDependentRefFrequency, port.ExponentVal);
            }
            // The table is assigned only once complete, replacing the previous one as a whole.
            rotation = rot;
            Reprocess();
        }

        /// <summary>
        /// A port-level change always rebuilds the rotation table, whatever SelectBy is; the
        /// trace-level overloads below only requeue.
        /// </summary>
        internal void InformClientOfTimeDistanceChange(PortNumberEnum port, double value)
        {
            CallRotationSet();
            if (DistanceTimeChangeEvent != null)
                DistanceTimeChangeEvent(this, new PortRelatedParamEventArgs<double>(value, ChanNum, AppName, port));
        }

        internal void InformClientOfPhaseOffsetChange(PortNumberEnum port, float value)
        {
            CallRotationSet();
            if (PhaseOffsetChangeEvent != null)
                PhaseOffsetChangeEvent(this, new PortRelatedParamEventArgs<float>(value, ChanNum, AppName, port));
        }

        internal void InformClientOfLossChange(PortNumberEnum port, double value)
        {
            CallRotationSet();
            if (LossChangeEvent != null)
                LossChangeEvent(this, new PortRelatedParamEventArgs<double>(value, ChanNum, AppName, port));
        }

        // A trace's reference plane changed: the trace's data is taken again.
        internal void InformClientOfTimeDistanceChange(TraceEnum trace, double value) { TraceSetupChanged(trace); }
        internal void InformClientOfPhaseOffsetChange(TraceEnum trace, float value) { TraceSetupChanged(trace); }
        internal void InformClientOfLossChange(TraceEnum trace, double value) { TraceSetupChanged(trace); }
        internal void InformClientOfFreqDependentLossChange(TraceEnum trace, double value) { TraceSetupChanged(trace); }
        internal void InformClientOfFreqDependentRefFreqChange(TraceEnum trace, double value) { TraceSetupChanged(trace); }
        internal void InformClientOfExponentValChange(TraceEnum trace, float value) { TraceSetupChanged(trace); }
        internal void InformClientOfSuppressMismatchChange(TraceEnum trace, bool value) { TraceSetupChanged(trace); }
        internal void InformClientOfTerminatorChange(TraceEnum trace, ReferencePlaneTerminatorType value) { TraceSetupChanged(trace); }

        /// <summary>
        /// Electrical length of the line a trace shows: the delay is minus the slope of the
        /// unwrapped phase over frequency / 2 pi (a least-squares line), halved for a reflection;
        /// it is returned as a distance in the line's dielectric.
        /// </summary>
        internal double GetAutoDistance(int traceNum)
        {
            // FitTrace fails without a trace or its data, with fewer than two points, or when all
            // frequencies are equal; 0 is returned then.
            double delay, lossDb;
            if (!FitTrace(traceNum, out delay, out lossDb))
                return 0.0;
            // The conversion uses DielectricVal, so the same delay gives a different distance for
            // another line type or dielectric.
            return UnitConversion.ConvertTimeToDistanceMKS(delay, DielectricVal);
        }

        /// <summary>
        /// As GetAutoDistance; with includeReferenceLoss the trace's mean loss (one way) is also
        /// set on the trace's setup as its frequency dependent loss at its reference frequency.
        /// </summary>
        internal double GetAutoDistanceAndReferenceLoss(int traceNum, ReferencePlaneSetup setup, bool includeReferenceLoss)
        {
            double delay, lossDb;
            if (!FitTrace(traceNum, out delay, out lossDb))
                return 0.0;
            // The distance is returned either way; the loss is written only when requested and a
            // setup is given.
            if (includeReferenceLoss && setup != null)
                setup.FreqDependentRefLoss = lossDb;
            return UnitConversion.ConvertTimeToDistanceMKS(delay, DielectricVal);
        }
        #endregion

        #region processing
        /// <summary>Rotates each post-processed Sij by the rotations of ports i and j.</summary>
        public override void PerformProcessing()
        {
            // Nothing happens when off, when selection is by trace, or before the channel has
            // S-parameter data.
            if (!IsOn || selectBy == RefPlaneSelectBy.TRACE || ChannelComponents == null || ChannelComponents.SparamData == null)
                return;
            Complex[][] rot = rotation;
            // Rebuilds when the table is missing, has no ports, or its frequency count differs
            // from the sweep, e.g. after the sweep changed from 201 to 401 points.
            if (rot == null || rot.Length == 0 || rot[0].Length != FrequencyList().Count)
            {
                CallRotationSet();
                rot = rotation;
            }
            // Each shown S-parameter measured in this pass (its driving port is the current one)
            // is rotated once in its post-processed table.
            HashSet<List<FloatComplex>> done = new HashSet<List<FloatComplex>>();
            foreach (ITrace trace in TraceCollection)
            {
                // Only displayed traces whose response is an S-parameter take part.
                SParameter sp = trace.IsDisplay ? trace.Response as SParameter : null;
                if (sp == null || sp.DrivingPort != ProcessingParams.CurrentDrivingPort || sp.PostProcessDataInterface == null)
                    continue;
                // The measured port is the numerator's receiver (b1 .. b4), the other the driving port.
                int i = Array.IndexOf(new[] { ParamDefEnum.B1, ParamDefEnum.B2, ParamDefEnum.B3, ParamDefEnum.B4 }, sp.Numerator);
                // The driving port is used directly as a zero-based row in the rotation table.
                int j = (int)sp.DrivingPort;
                List<FloatComplex> buf = sp.PostProcessDataInterface.DataBuffer;
                // done.Add is false for a buffer already rotated in this pass, so traces sharing a
                // buffer rotate it once; a numerator outside b1..b4 gives -1 and the trace is
                // skipped.
                if (i < 0 || j < 0 || i >= rot.Length || j >= rot.Length || buf == null || !done.Add(buf))
                    continue;
                // The end is the smallest of StopProcessIndex and the last index of both buffer
                // and rotation row: 201 points with StopProcessIndex 500 gives 200.
                int last = Math.Min(StopProcessIndex, Math.Min(buf.Count, rot[i].Length) - 1);
                for (int k = Math.Max(0, StartProcessIndex); k <= last; k++)
                {
                    // For a reflection i equals j, so the port's factor applies twice, doubling
                    // its delay, its phase offset and its loss in dB.
                    Complex v = new Complex(buf[k].Real, buf[k].Imag) * rot[i][k] * rot[j][k];
                    // Written back in place at single precision.
                    buf[k] = new FloatComplex((float)v.Real, (float)v.Imaginary);
                }
            }
        }

        private static Complex Rotation(double f, double time, float phaseDeg, double lossDb,
            double freqLossDb, double refFreq, double exponent)
        {
            // Fixed loss plus freqLossDb*(f/refFreq)^exponent: 1 dB at 1 GHz with exponent 0.5
            // adds 2 dB at 4 GHz; the term is dropped unless both refFreq and f are positive.
            double loss = lossDb;
            if (refFreq > 0 && f > 0)
                loss += freqLossDb * Math.Pow(f / refFreq, exponent);
            // dB to amplitude: 0 dB gives 1, 6 dB about 2.
            double mag = Math.Pow(10.0, loss / 20.0);
            // Phase in radians: t = 1 ns at 1 GHz adds 2 pi, a full turn, and a 90 degree offset
            // adds pi/2.
            double phase = 2.0 * Math.PI * f * time + phaseDeg * Math.PI / 180.0;
            return Complex.FromPolarCoordinates(mag, phase);
        }

        /// <summary>Least-squares delay (s, one way) and mean loss (dB, one way) of a trace's data.</summary>
        private bool FitTrace(int traceNum, out double delay, out double lossDb)
        {
            // Outputs are zeroed first, so a false return leaves both at 0.
            delay = 0.0;
            lossDb = 0.0;
            IIParentTrace trace = TraceCollection[(TraceEnum)traceNum] as IIParentTrace;
            List<double> freqs = FrequencyList();
            if (trace == null || trace.InOutData == null)
                return false;
            List<FloatComplex> data = trace.InOutData;
            // Only points having both a data value and a frequency are fitted.
            int n = Math.Min(data.Count, freqs.Count);
            if (n < 2)
                return false;
            double prev = 0.0, offset = 0.0;
            double sf = 0, sp = 0, sff = 0, sfp = 0, sdb = 0;
            for (int k = 0; k < n; k++)
            {
                // Atan2 gives (-pi, pi], and a step beyond pi between neighbours counts as a wrap:
                // 3.0 then -3.0 gives d = -6.0, offset +2 pi, unwrapped about 3.28.
                double ph = Math.Atan2(data[k].Imag, data[k].Real);
                if (k > 0)
                {
                    double d = ph - prev;
                    if (d > Math.PI) offset -= 2.0 * Math.PI;
                    else if (d < -Math.PI) offset += 2.0 * Math.PI;
                }
                prev = ph;
                double p = ph + offset;
                double f = freqs[k];
                // Running sums for an ordinary least-squares line of unwrapped phase against
                // frequency.
                sf += f; sp += p; sff += f * f; sfp += f * p;
                double mag = Math.Sqrt(data[k].Real * data[k].Real + data[k].Imag * data[k].Imag);
                // Magnitudes are floored at 1e-15, so a zero point counts as -300 dB instead of
                // negative infinity.
                sdb += 20.0 * Math.Log10(Math.Max(mag, 1e-15));
            }
            // Zero when all frequencies are equal, where no slope exists.
            double den = n * sff - sf * sf;
            if (den == 0.0)
                return false;
            // Slope in radians per Hz; phase falling 2 pi per GHz gives 1 ns delay for a
            // transmission and 0.5 ns for a reflection.
            double slope = (n * sfp - sf * sp) / den;
            double ways = IsReflection(TraceCollection[(TraceEnum)traceNum]) ? 2.0 : 1.0;
            delay = -slope / (2.0 * Math.PI) / ways;
            // The mean dB level, negated and split per way: a reflection averaging -6 dB gives 3
            // dB one-way loss.
            lossDb = -(sdb / n) / ways;
            return true;
        }

        private static bool IsReflection(ITrace trace)
        {
            if (trace == null || trace.Response == null)
                return false;
            // Judged by parameter name: a name containing "Refl" or one of S11..S44 is a
            // reflection; any other, e.g. S21, counts as one way.
            string name = trace.Response.ParamName.ToString();
            return name.Contains("Refl") || name == "S11" || name == "S22" || name == "S33" || name == "S44";
        }

        private List<double> FrequencyList()
        {
            // Returns the sweep's own list object when present, otherwise a new empty list.
            if (ChannelComponents != null && ChannelComponents.FrequencySweep != null && ChannelComponents.FrequencySweep.FreqList != null)
                return ChannelComponents.FrequencySweep.FreqList;
            return new List<double>();
        }

        /// <summary>A new dielectric moves each port's and trace's delay (the distance is kept).</summary>
        private void DielectricChanged()
        {
            // Each port and trace recomputes its time from its kept distance with the new
            // dielectric, then the rotation table is rebuilt from those times.
            if (referencePortCollection != null)
                foreach (IReferencePort port in referencePortCollection)
                    ((ReferencePort)port).SetTimeWhenDielectricChange();
            if (referenceTraceCollection != null)
                foreach (IReferenceTrace trace in referenceTraceCollection)
                    ((ReferencePlaneSetup)trace).SetTimeWhenDielectricChange();
            CallRotationSet();
        }

        private void TraceSetupChanged(TraceEnum trace)
        {
            // Trace setups affect processing only while selection is by trace; otherwise the
            // change is only stored.
            if (selectBy == RefPlaneSelectBy.TRACE)
                Reprocess();
        }

        private void Reprocess()
        {
            // Without an action class or its queue, the change is kept but nothing is queued.
            if (ActionClass != null && ActionClass.ProcessingQueue != null)
                AddToProcessQueue(true);
        }

        private static bool IsWaveguide(LineType type)
        {
            // Judged by enum name: any name containing "wave" in any case, plus EVanguard, counts
            // as waveguide.
            string name = type.ToString();
            return name.IndexOf("wave", StringComparison.OrdinalIgnoreCase) >= 0 || type == LineType.EVanguard;
        }

        private static bool IsMicrostrip(LineType type)
        {
            return type.ToString().IndexOf("microstrip", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// The listed Other and custom kinds return false; every other type counts as fixed, so
        /// OtherValue changes leave delays alone.
        /// </summary>
        private static bool IsFixedDielectric(DielectricEnum type)
        {
            switch (type)
            {
                case DielectricEnum.Other:
                case DielectricEnum.OtherDielectric:
                case DielectricEnum.DIELECTRIC_OTHER:
                case DielectricEnum.User_Defined:
                case DielectricEnum.CUSTOM:
                case DielectricEnum.CustomDielectric:
                    return false;
                default:
                    return true;
            }
        }
        #endregion
    }
}
