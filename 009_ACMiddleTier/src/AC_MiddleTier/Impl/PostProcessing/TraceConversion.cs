/*
 * A post-processing step for a single trace. While the mode is on, it rewrites the parent trace's
 * InOutData in place over the block's start-to-stop index range. The mode and type setters raise
 * their change events and queue reprocessing. SetToDefault and InitializeFromClone write the
 * fields directly, so they neither raise events nor queue work. The parent trace is not
 * serialized, so it is null after deserialization and PerformProcessing then does nothing.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Trace conversion: while ConversionMode is on, the trace's working data S is replaced by the
    /// quantity ConversionType names, against the trace impedance Z0: reflection impedance
    /// Z0 (1 + S) / (1 - S), transmission (series) impedance 2 Z0 (1 - S) / S, the admittances that
    /// are their inverses, or 1/S. Types the conversion does not describe leave the data as it is.
    /// </summary>
    [Serializable]
    internal class TraceConversion : PostProcessingControlBase, ITraceConversion
    {
        [NonSerialized]
        private Trace parentTrace;
        private readonly MTEnum.TraceEnum traceNum;
        private bool conversionMode;
        private MTEnum.TraceConversionEnum conversionType = MTEnum.TraceConversionEnum.ZReflection;

        [field: NonSerialized] public event EventHandler ConversionTypeChangedEvent;
        [field: NonSerialized] public event EventHandler ConversionModeChangedEvent;

        public TraceConversion(MTEnum.TraceEnum traceNum, IIActionClass action, Trace trace)
            : base(action)
        {
            this.traceNum = traceNum;
            this.parentTrace = trace;
            IsATraceProcessing = true;
        }

        public bool ConversionMode
        {
            get { return conversionMode; }
            set
            {
                // Setting the value it already has returns here, so no event is raised and nothing
                // is queued.
                if (conversionMode == value)
                    return;
                conversionMode = value;
                if (ConversionModeChangedEvent != null)
                    ConversionModeChangedEvent(this, new ThreeParamEventArgs<bool>(value, ChanNum, ActionClass.AppName));
                // Reprocessing is queued whether the mode turns on or off.
                AddToProcessQueue(true);
            }
        }

        public MTEnum.TraceConversionEnum ConversionType
        {
            get { return conversionType; }
            set
            {
                if (conversionType == value)
                    return;
                conversionType = value;
                if (ConversionTypeChangedEvent != null)
                    ConversionTypeChangedEvent(this, new ThreeParamEventArgs<MTEnum.TraceConversionEnum>(value, ChanNum, ActionClass.AppName));
                // While the mode is off, PerformProcessing skips the data, so a new type only
                // needs reprocessing when conversion is active.
                if (conversionMode)
                    AddToProcessQueue(true);
            }
        }

        public override bool IsOn
        {
            get { return conversionMode; }
            // Going through the ConversionMode setter means IsOn changes raise the same event and
            // queue work.
            set { ConversionMode = value; }
        }

        internal void SetToDefault()
        {
            conversionMode = false;
            conversionType = MTEnum.TraceConversionEnum.ZReflection;
        }

        internal void InitializeFromClone(ITraceConversion clone)
        {
            if (clone == null)
            {
                SetToDefault();
                return;
            }
            conversionMode = clone.ConversionMode;
            conversionType = clone.ConversionType;
        }

        public override void PerformProcessing()
        {
            if (!conversionMode || parentTrace == null)
                return;
            List<FloatComplex> data = parentTrace.InOutData;
            if (data == null)
                return;
            // A zero or negative trace impedance falls back to 50, so reflection impedance at s =
            // 0 gives 50.
            double z0 = parentTrace.TraceImpedance > 0 ? parentTrace.TraceImpedance : 50.0;
            // The loop is clamped to the list. For example, a start of -3 and a stop of 500 on 201
            // points process indexes 0 through 200.
            int last = Math.Min(StopProcessIndex, data.Count - 1);
            for (int k = Math.Max(0, StartProcessIndex); k <= last; k++)
            {
                Complex s = new Complex(data[k].Real, data[k].Imag);
                Complex r;
                // Convert fails the same way for every point of an undescribed type, so the first
                // call returns and no point is written.
                if (!Convert(s, z0, out r))
                    return;
                // The result is computed in double and stored back as float, so precision narrows
                // here.
                data[k] = new FloatComplex((float)r.Real, (float)r.Imaginary);
            }
        }

        private bool Convert(Complex s, double z0, out Complex result)
        {
            switch (conversionType)
            {
                case MTEnum.TraceConversionEnum.ZReflection:
                    // At s = 1 the divisor is exactly zero, so the point becomes the large
                    // sentinel from Divide.
                    result = Divide(z0 * (1 + s), 1 - s);
                    return true;
                case MTEnum.TraceConversionEnum.ZTransmission:
                    // At s = 0 the divisor is zero, giving the sentinel.
                    result = Divide(2 * z0 * (1 - s), s);
                    return true;
                case MTEnum.TraceConversionEnum.YReflection:
                    result = Divide(1 - s, z0 * (1 + s));
                    return true;
                case MTEnum.TraceConversionEnum.YTransmission:
                    result = Divide(s, 2 * z0 * (1 - s));
                    return true;
                case MTEnum.TraceConversionEnum.OneOverS:
                    result = Divide(1, s);
                    return true;
                default:
                    result = s;
                    return false;
            }
        }

        /// <summary>A division by zero gives a large finite value instead of infinity.</summary>
        private static Complex Divide(Complex a, Complex b)
        {
            // Only an exact zero divisor is caught. Half of float.MaxValue stays finite when the
            // result is cast to float at the store.
            if (b == Complex.Zero)
                return new Complex(float.MaxValue / 2, 0);
            return a / b;
        }
    }
}
