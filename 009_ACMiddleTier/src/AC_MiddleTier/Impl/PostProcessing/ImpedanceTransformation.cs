/*
 * Renormalizes a channel's processed two-port S-parameters from the calibration reference
 * impedance to per-port impedances. IsApply can be true only while AllowToBeTurnOn is set, and
 * withdrawing that permission forces it off. Any change to a port impedance or to the active pair
 * configuration queues reprocessing through OnImpedanceChanged and Reprocess. Each port's
 * PortImpedance calls back through its collection into the parent. Custom serialization stores
 * only the port count, the two flags and the per-port resistive and reactive values, and rebuilds
 * the collections when the object is read back.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Runtime.Serialization;
using CenterSpace.NMath.Core;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Port impedance transformation of a channel: the post-processed two-port S-parameters,
    /// measured against the calibration's reference impedance, are renormalized to the impedance
    /// (resistive + j reactive) set for each port. It runs in the channel's processing list after
    /// the S-parameter block and only while it is applied; it can be applied only while the
    /// calibration allows it.
    /// </summary>
    [Serializable]
    internal class ImpedanceTransformation : PostProcessingControlBase, IImpedanceTransformation, ISerializable
    {
        /// <summary>
        /// Fallback reference impedance and the initial value of every port's resistance, in ohms.
        /// </summary>
        private const double DefaultImpedance = 50.0;

        private readonly int maxPorts;
        private bool isApply;
        private bool allowToBeTurnOn;
        /// <summary>
        /// Only stored and returned; the processing below never reads it.
        /// </summary>
        private MTEnum.ImpedanceTransformationSelectByType type;
        private ImpedanceTransformationPortCollection ports;
        private ImpedanceTransformationPortPairConfigurationCollection portConfigurations;

        [field: NonSerialized] public event EventHandler<PortRelatedParamEventArgs<double>> ResistiveChangeEvent;
        [field: NonSerialized] public event EventHandler<PortRelatedParamEventArgs<double>> ReactiveChangeEvent;
        [field: NonSerialized] public event EventHandler<OneParamEventArg<bool>> IsApplyChangeEvent;
        [field: NonSerialized] public event EventHandler<OneParamEventArg<bool>> AllowToBeTurnedOnChangeEvent;

        public ImpedanceTransformation(IIActionClass action, int maxPorts)
            : base(action)
        {
            this.maxPorts = maxPorts;
            this.ports = new ImpedanceTransformationPortCollection(this, maxPorts);
            this.portConfigurations = new ImpedanceTransformationPortPairConfigurationCollection(maxPorts, this);
        }

        /// <summary>
        /// Deserialization constructor. It does not take an action class, so Reprocess and
        /// OnImpedanceChanged skip their queue and event calls on such an instance.
        /// </summary>
        private ImpedanceTransformation(SerializationInfo info, StreamingContext context)
        {
            this.maxPorts = info.GetInt32("MaxPorts");
            this.isApply = info.GetBoolean("IsApply");
            this.allowToBeTurnOn = info.GetBoolean("AllowToBeTurnOn");
            this.ports = new ImpedanceTransformationPortCollection(this, this.maxPorts);
            double[] resistive = (double[])info.GetValue("Resistive", typeof(double[]));
            double[] reactive = (double[])info.GetValue("Reactive", typeof(double[]));
            // Bounded by both the stored array and the rebuilt collection, so a stream with a
            // different port count loads only the ports both have. Impedances are set without
            // events.
            for (int i = 0; i < resistive.Length && i < this.ports.Count; i++)
                this.ports.SetImpedance((MTEnum.PortNumberEnum)i, resistive[i], reactive[i]);
            // The pair configurations are not stored, so a deserialized object starts with newly
            // constructed ones and Type at its default.
            this.portConfigurations = new ImpedanceTransformationPortPairConfigurationCollection(this.maxPorts, this);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("MaxPorts", this.maxPorts);
            info.AddValue("IsApply", this.isApply);
            info.AddValue("AllowToBeTurnOn", this.allowToBeTurnOn);
            // Resistive and reactive values are written as two parallel arrays indexed by port
            // number.
            double[] resistive = new double[this.ports.Count];
            double[] reactive = new double[this.ports.Count];
            for (int i = 0; i < this.ports.Count; i++)
            {
                resistive[i] = this.ports[(MTEnum.PortNumberEnum)i].Resistive;
                reactive[i] = this.ports[(MTEnum.PortNumberEnum)i].Reactive;
            }
            info.AddValue("Resistive", resistive);
            info.AddValue("Reactive", reactive);
        }

        #region IImpedanceTransformation
        public IImpedanceTransformationPortCollection ImpedancePorts
        {
            get { return this.ports; }
        }

        /// <summary>Turning it on is refused unless the calibration allows it.</summary>
        public bool IsApply
        {
            get { return this.isApply; }
            set
            {
                // A request to turn on is reduced to false unless permission is set. When
                // permission is missing and the transformation is off, setting true changes
                // nothing and raises no event.
                bool newValue = value && this.allowToBeTurnOn;
                if (newValue == this.isApply)
                    return;
                this.isApply = newValue;
                // Reprocessing is queued before listeners hear of the change.
                Reprocess();
                if (IsApplyChangeEvent != null)
                    IsApplyChangeEvent(this, new OneParamEventArg<bool>(this.isApply));
            }
        }

        /// <summary>Set by the calibrator; when it is withdrawn the transformation turns off.</summary>
        public bool AllowToBeTurnOn
        {
            get { return this.allowToBeTurnOn; }
            internal set
            {
                if (this.allowToBeTurnOn == value)
                    return;
                this.allowToBeTurnOn = value;
                // Turning it off goes through the IsApply setter, so the apply event fires before
                // the permission event.
                if (!value)
                    IsApply = false;
                if (AllowToBeTurnedOnChangeEvent != null)
                    AllowToBeTurnedOnChangeEvent(this, new OneParamEventArg<bool>(value));
            }
        }

        public IImpedanceTransformationPortPairConfigurationCollection PortConfigurations
        {
            get { return this.portConfigurations; }
        }

        public MTEnum.ImpedanceTransformationSelectByType Type
        {
            get { return this.type; }
            // No event and no reprocessing: the setter only stores the value.
            set { this.type = value; }
        }
        #endregion

        public override bool IsOn
        {
            get { return this.isApply; }
            set { IsApply = value; }
        }

        internal void SetToDefault()
        {
            // Written directly, so no apply event fires and nothing is queued. AllowToBeTurnOn is
            // left as it is.
            this.isApply = false;
            for (int i = 0; i < this.ports.Count; i++)
                this.ports.SetImpedance((MTEnum.PortNumberEnum)i, DefaultImpedance, 0.0);
            this.ports.ActivePort = MTEnum.PortNumberEnum.PORT1;
            this.portConfigurations.SetToDefault();
        }

        internal void InitializeFromClone(IImpedanceTransformation clone)
        {
            if (clone == null)
                return;
            // Permission is copied first because the isApply value below is gated by it.
            this.allowToBeTurnOn = clone.AllowToBeTurnOn;
            for (int i = 0; i < this.ports.Count && i < clone.ImpedancePorts.Count; i++)
            {
                IImpedanceTransformationPort port = clone.ImpedancePorts[(MTEnum.PortNumberEnum)i];
                this.ports.SetImpedance((MTEnum.PortNumberEnum)i, port.Resistive, port.Reactive);
            }
            this.portConfigurations.InitializeFromClone(clone.PortConfigurations);
            // Assigned directly, so no IsApplyChangeEvent fires. Reprocess then queues a single
            // run for everything copied.
            this.isApply = clone.IsApply && this.allowToBeTurnOn;
            Reprocess();
        }

        /// <summary>A port pair impedance of a mixed-mode configuration changed.</summary>
        internal void SetResistiveChange(MTEnum.ImpedancePortConfiguration config, MTEnum.ImpedancePortPair pair)
        {
            // Pair changes trigger reprocessing only for the active configuration. Edits to
            // inactive configurations wait until one becomes active.
            if (config == this.portConfigurations.ActivePortConfiguration)
                Reprocess();
        }

        internal void SetReactiveChange(MTEnum.ImpedancePortConfiguration config, MTEnum.ImpedancePortPair pair)
        {
            if (config == this.portConfigurations.ActivePortConfiguration)
                Reprocess();
        }

        /// <summary>
        /// The trace takes the impedance of the port it measures at (the first index of its
        /// S-parameter: S21 is measured at port 2), for its time-domain impedance readouts.
        /// </summary>
        internal void SetTraceImpedance(IIParentTrace trace)
        {
            if (trace == null || trace.Response == null)
                return;
            string name = trace.Response.ParamName.ToString();
            // Only names of the form S followed by a digit and at least one more character are
            // used. Anything else leaves the trace unchanged.
            if (name.Length < 3 || name[0] != 'S' || !char.IsDigit(name[1]))
                return;
            // The digit is one-based. For S21 it is 2, giving port index 1; a digit 0 gives -1,
            // which the next check rejects.
            int port = name[1] - '1';
            if (port < 0 || port >= this.ports.Count)
                return;
            IImpedanceTransformationPort p = this.ports[(MTEnum.PortNumberEnum)port];
            // The scalar impedance takes only the resistance; the complex one carries both parts.
            trace.TraceImpedance = (float)p.Resistive;
            trace.TraceImpedanceComplex = new FloatComplex((float)p.Resistive, (float)p.Reactive);
        }

        internal void OnImpedanceChanged(MTEnum.PortNumberEnum port, bool resistive, double value)
        {
            EventHandler<PortRelatedParamEventArgs<double>> handler = resistive ? ResistiveChangeEvent : ReactiveChangeEvent;
            // Event arguments need the channel and application from the action class, so without
            // one no event fires. Reprocessing is still requested.
            if (handler != null && this.ActionClass != null)
                handler(this, new PortRelatedParamEventArgs<double>(value, this.ActionClass.ChannelNumber, this.ActionClass.AppName, port));
            Reprocess();
        }

        private void Reprocess()
        {
            // Instances built without an action class never queue processing.
            if (this.ActionClass != null)
                AddToProcessQueue();
        }

        /// <summary>
        /// Renormalizes S11P..S22P over the processed points from the reference impedance to the
        /// port impedances (power waves): S' = A^-1 (S - G*) (I - G S)^-1 A*, with
        /// G_i = (Z_i - Z0) / (Z_i + Z0) and A_i = (1 - G_i*) sqrt(1 - |G_i|^2) / |1 - G_i|.
        /// </summary>
        public override void PerformProcessing()
        {
            if (!this.isApply || this.ChannelComponents == null || this.ChannelComponents.SparamData == null)
                return;
            // Falls back to 50 ohms unless the existing calibration reports a positive reference
            // impedance.
            double z0 = DefaultImpedance;
            if (this.ChannelComponents.TrCalibrator != null && this.ChannelComponents.TrCalibrator.ExistingCal != null
                && this.ChannelComponents.TrCalibrator.ExistingCal.RefImpedance > 0)
                z0 = this.ChannelComponents.TrCalibrator.ExistingCal.RefImpedance;

            Complex[] g = new Complex[2];
            Complex[] a = new Complex[2];
            // Only ports 1 and 2 take part, matching the two-port S11P..S22P buffers used below.
            for (int i = 0; i < 2; i++)
            {
                IImpedanceTransformationPort port = this.ports[(MTEnum.PortNumberEnum)i];
                Complex z = new Complex(port.Resistive, port.Reactive);
                // Example: Z = 75 ohms with Z0 = 50 gives G = 25/125 = 0.2.
                g[i] = (z - z0) / (z + z0);
                double mag = Complex.Abs(1 - g[i]);
                // For G = 0.2: A = 0.8 * sqrt(0.96) / 0.8, about 0.98. A zero |1 - G| falls back
                // to A = 1 to avoid dividing by zero. The Max clamps the square root when |G|
                // exceeds 1.
                a[i] = mag == 0 ? Complex.One : (1 - Complex.Conjugate(g[i])) * Math.Sqrt(Math.Max(0.0, 1 - g[i].Magnitude * g[i].Magnitude)) / mag;
            }

            List<FloatComplex> s11 = this.ChannelComponents.SparamData[MTEnum.SparamTableEnum.S11P].DataBuffer;
            List<FloatComplex> s12 = this.ChannelComponents.SparamData[MTEnum.SparamTableEnum.S12P].DataBuffer;
            List<FloatComplex> s21 = this.ChannelComponents.SparamData[MTEnum.SparamTableEnum.S21P].DataBuffer;
            List<FloatComplex> s22 = this.ChannelComponents.SparamData[MTEnum.SparamTableEnum.S22P].DataBuffer;
            // Limited by StopProcessIndex and by the shortest of the four buffers. If any buffer
            // is empty, last is -1 and no point is changed.
            int last = Math.Min(this.StopProcessIndex, Math.Min(Math.Min(s11.Count, s12.Count), Math.Min(s21.Count, s22.Count)) - 1);
            for (int k = Math.Max(0, this.StartProcessIndex); k <= last; k++)
            {
                // Each point is worked in double precision, then written back into the same
                // buffers as float.
                Complex[,] s = { { ToComplex(s11[k]), ToComplex(s12[k]) }, { ToComplex(s21[k]), ToComplex(s22[k]) } };
                Complex[,] r = Renormalize(s, g, a);
                s11[k] = ToFloatComplex(r[0, 0]);
                s12[k] = ToFloatComplex(r[0, 1]);
                s21[k] = ToFloatComplex(r[1, 0]);
                s22[k] = ToFloatComplex(r[1, 1]);
            }
        }

        /// <summary>
        /// With every port at Z0, G = 0 and A = 1, so M = I, N = S, and the result equals S
        /// unchanged.
        /// </summary>
        private static Complex[,] Renormalize(Complex[,] s, Complex[] g, Complex[] a)
        {
            // M = I - G S
            Complex m00 = 1 - g[0] * s[0, 0], m01 = -g[0] * s[0, 1];
            Complex m10 = -g[1] * s[1, 0], m11 = 1 - g[1] * s[1, 1];
            Complex det = m00 * m11 - m01 * m10;
            // The 2x2 inverse of M, formed by its adjugate divided by its determinant.
            Complex i00 = m11 / det, i01 = -m01 / det, i10 = -m10 / det, i11 = m00 / det;
            // N = S - G*
            Complex n00 = s[0, 0] - Complex.Conjugate(g[0]), n01 = s[0, 1];
            Complex n10 = s[1, 0], n11 = s[1, 1] - Complex.Conjugate(g[1]);
            // P = (S - G*) times the inverse of M.
            Complex p00 = n00 * i00 + n01 * i10, p01 = n00 * i01 + n01 * i11;
            Complex p10 = n10 * i00 + n11 * i10, p11 = n10 * i01 + n11 * i11;
            Complex[,] r = new Complex[2, 2];
            // A is diagonal, so multiplying by A^-1 on the left and A* on the right gives r[i,j] =
            // P[i,j] * conj(a[j]) / a[i].
            r[0, 0] = p00 * Complex.Conjugate(a[0]) / a[0];
            r[0, 1] = p01 * Complex.Conjugate(a[1]) / a[0];
            r[1, 0] = p10 * Complex.Conjugate(a[0]) / a[1];
            r[1, 1] = p11 * Complex.Conjugate(a[1]) / a[1];
            return r;
        }

        private static Complex ToComplex(FloatComplex v)
        {
            return new Complex(v.Real, v.Imag);
        }

        private static FloatComplex ToFloatComplex(Complex v)
        {
            // Narrowing to float can lose precision and turns magnitudes beyond float range into
            // infinity.
            return new FloatComplex((float)v.Real, (float)v.Imaginary);
        }

        /// <summary>The single-ended port impedances (port 1 first), one active port.</summary>
        [Serializable]
        private class ImpedanceTransformationPortCollection : IImpedanceTransformationPortCollection
        {
            [NonSerialized]
            private readonly ImpedanceTransformation parent;
            private readonly List<PortImpedance> ports = new List<PortImpedance>();
            private MTEnum.PortNumberEnum activePort = MTEnum.PortNumberEnum.PORT1;

            [field: NonSerialized] public event EventHandler<OneParamEventArg<MTEnum.PortNumberEnum>> IsActivePortChangeEvent;

            public ImpedanceTransformationPortCollection(ImpedanceTransformation parent, int count)
            {
                this.parent = parent;
                // At least two ports are always created, because processing reads ports 1 and 2
                // even when maxPorts is smaller.
                for (int i = 0; i < Math.Max(count, 2); i++)
                    this.ports.Add(new PortImpedance(this, (MTEnum.PortNumberEnum)i));
            }

            public int Count
            {
                get { return this.ports.Count; }
            }

            public IImpedanceTransformationPort this[MTEnum.PortNumberEnum key]
            {
                // Indexed by the enum's integer value, so port numbers count from 0 in the order
                // created. An out-of-range key throws from the list.
                get { return this.ports[(int)key]; }
            }

            public MTEnum.PortNumberEnum ActivePort
            {
                get { return this.activePort; }
                set
                {
                    // Out-of-range ports throw. A valid value raises the event even when it equals
                    // the current one.
                    if ((int)value < 0 || (int)value >= this.ports.Count)
                        throw new ArgumentOutOfRangeException("value");
                    this.activePort = value;
                    if (IsActivePortChangeEvent != null)
                        IsActivePortChangeEvent(this, new OneParamEventArg<MTEnum.PortNumberEnum>(value));
                }
            }

            internal void SetImpedance(MTEnum.PortNumberEnum port, double resistive, double reactive)
            {
                // Used by restore and default paths so that bulk changes raise no per-port events
                // and queue no processing.
                this.ports[(int)port].SetWithoutEvents(resistive, reactive);
            }

            internal void Changed(MTEnum.PortNumberEnum port, bool resistive, double value)
            {
                // The parent is not serialized, so a collection without one drops the
                // notification.
                if (this.parent != null)
                    this.parent.OnImpedanceChanged(port, resistive, value);
            }

            [Serializable]
            private class PortImpedance : IImpedanceTransformationPort
            {
                private readonly ImpedanceTransformationPortCollection owner;
                private readonly MTEnum.PortNumberEnum port;
                /// <summary>
                /// Each port starts at 50 ohms plus j0.
                /// </summary>
                private double resistive = DefaultImpedance;
                private double reactive;

                public PortImpedance(ImpedanceTransformationPortCollection owner, MTEnum.PortNumberEnum port)
                {
                    this.owner = owner;
                    this.port = port;
                }

                public MTEnum.PortNumberEnum Port
                {
                    get { return this.port; }
                }

                public double Resistive
                {
                    get { return this.resistive; }
                    set
                    {
                        // Every assignment notifies the parent, even an unchanged value. That
                        // raises the impedance event and queues reprocessing.
                        this.resistive = value;
                        this.owner.Changed(this.port, true, value);
                    }
                }

                public double Reactive
                {
                    get { return this.reactive; }
                    set
                    {
                        this.reactive = value;
                        this.owner.Changed(this.port, false, value);
                    }
                }

                internal void SetWithoutEvents(double resistive, double reactive)
                {
                    this.resistive = resistive;
                    this.reactive = reactive;
                }
            }
        }
    }
}
