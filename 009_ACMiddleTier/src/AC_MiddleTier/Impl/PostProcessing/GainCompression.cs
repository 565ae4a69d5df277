/*
 * Computes gain compression on a power-sweep trace and can normalize the trace to its reference
 * gain. PerformProcessing converts the trace's complex points to dB gain and picks a reference
 * gain with ReferenceGain. It then scans forward for the compression point, places the upper
 * (gain) and lower (phase) indicators with SetIndicators, and rescales the data in place. Every
 * property setter stores its value, raises its change event and queues reprocessing. The two
 * internal power-sweep hooks toggle indicatorsShown, which gates indicator visibility apart from
 * the user's IsGCIndicatorOn setting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Gain compression of a power-sweep trace (gain against input power). The reference gain is
    /// the trace's maximum, its first (linear, lowest-power) point, or the value set; the
    /// compression point is the first point past the reference where the gain has fallen
    /// GainCompressionPt dB below it. With SelfNormalize the trace is shown relative to the
    /// reference gain. The indicators mark the reference and compression points on the upper
    /// (magnitude) and lower (phase) graphs while they are on and the sweep is a power sweep.
    /// </summary>
    [Serializable]
    internal class GainCompression : PostProcessingControlBase, IGainCompression
    {
        /// <summary>
        /// Not serialized, so a deserialized instance has no trace and PerformProcessing returns
        /// immediately.
        /// </summary>
        [NonSerialized]
        private Trace parentTrace;
        /// <summary>
        /// Used only to tag the change events with the channel they belong to.
        /// </summary>
        private readonly MTEnum.ChannelEnum channel;
        private MTEnum.GainCompressionRef gainCompressRefEnum = MTEnum.GainCompressionRef.MaxValue;
        private float gainCompressionRefValue;
        private float gainCompressionPt = DefaultCompressionPt;
        private bool selfNormalize;
        /// <summary>
        /// The user's indicator setting. The indicators are visible only while this and
        /// indicatorsShown are both true.
        /// </summary>
        private bool isGCIndicatorOn;
        /// <summary>
        /// Cleared while the sweep is not a power sweep. It hides the indicators without changing
        /// isGCIndicatorOn.
        /// </summary>
        private bool indicatorsShown = true;
        private GCIndicatorCollection upperIndicators = new GCIndicatorCollection();
        private GCIndicatorCollection lowerIndicators = new GCIndicatorCollection();

        /// <summary>
        /// Compression of 1 dB below the reference gain, used at construction and by SetToDefault.
        /// </summary>
        private const float DefaultCompressionPt = 1.0f;

        /// <summary>
        /// Event fields are not serialized, so handlers never travel with a serialized copy.
        /// </summary>
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<float>> GainCompressionRefChangeEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<float>> GainCompressionPtChangeEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<bool>> SelfNormalizeChangeEvent;
        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<bool>> IsGCIndicatorOnChangeEvent;

        public GainCompression(Trace trace, MTEnum.ChannelEnum chanNum, IIActionClass action)
            : base(action)
        {
            this.parentTrace = trace;
            this.channel = chanNum;
            IsATraceProcessing = true;
        }

        #region IGainCompression
        public MTEnum.GainCompressionRef GainCompressRefEnum
        {
            get { return gainCompressRefEnum; }
            set
            {
                // Setting the same value again raises no event and queues no reprocessing. All
                // setters below follow this pattern.
                if (gainCompressRefEnum == value)
                    return;
                gainCompressRefEnum = value;
                AddToProcessQueue(true);
            }
        }

        /// <summary>The reference gain (dB) used for the set-value references.</summary>
        public float GainCompressionRefValue
        {
            get { return gainCompressionRefValue; }
            set
            {
                if (gainCompressionRefValue == value)
                    return;
                gainCompressionRefValue = value;
                if (GainCompressionRefChangeEvent != null)
                    GainCompressionRefChangeEvent(this, new ThreeParamEventArgs<float>(value, channel, AppName));
                AddToProcessQueue(true);
            }
        }

        /// <summary>Compression (dB below the reference gain) that marks the compression point.</summary>
        public float GainCompressionPt
        {
            get { return gainCompressionPt; }
            set
            {
                if (gainCompressionPt == value)
                    return;
                gainCompressionPt = value;
                if (GainCompressionPtChangeEvent != null)
                    GainCompressionPtChangeEvent(this, new ThreeParamEventArgs<float>(value, channel, AppName));
                AddToProcessQueue(true);
            }
        }

        public bool SelfNormalize
        {
            get { return selfNormalize; }
            set
            {
                if (selfNormalize == value)
                    return;
                selfNormalize = value;
                if (SelfNormalizeChangeEvent != null)
                    SelfNormalizeChangeEvent(this, new ThreeParamEventArgs<bool>(value, channel, AppName));
                AddToProcessQueue(true);
            }
        }

        public bool IsGCIndicatorOn
        {
            get { return isGCIndicatorOn; }
            set
            {
                if (isGCIndicatorOn == value)
                    return;
                isGCIndicatorOn = value;
                // Visibility changes at once. The indicator positions are refreshed only when the
                // queued processing runs.
                ShowIndicators(isGCIndicatorOn && indicatorsShown);
                if (IsGCIndicatorOnChangeEvent != null)
                    IsGCIndicatorOnChangeEvent(this, new ThreeParamEventArgs<bool>(value, channel, AppName));
                AddToProcessQueue(true);
            }
        }

        public IGCIndicatorCollection UpperIndicators
        {
            get { return upperIndicators; }
        }

        public IGCIndicatorCollection LowerIndicators
        {
            get { return lowerIndicators; }
        }

        public Color GCIndicatorColor
        {
            // The getter reads only the upper collection; the setter writes both, which keeps the
            // two colours equal.
            get { return upperIndicators.GcIndicatorColor; }
            set
            {
                upperIndicators.GcIndicatorColor = value;
                lowerIndicators.GcIndicatorColor = value;
            }
        }
        #endregion

        public override bool IsOn
        {
            // The feature counts as on while either normalization or the indicators are active.
            // The setter ignores assignments, so IsOn can only change through those two
            // properties.
            get { return selfNormalize || isGCIndicatorOn; }
            set { }
        }

        /// <summary>
        /// Writes the fields directly, so no change events fire and nothing is queued. The
        /// indicator collections are replaced with new objects rather than reset.
        /// </summary>
        internal void SetToDefault()
        {
            gainCompressRefEnum = MTEnum.GainCompressionRef.MaxValue;
            gainCompressionRefValue = 0f;
            gainCompressionPt = DefaultCompressionPt;
            selfNormalize = false;
            isGCIndicatorOn = false;
            indicatorsShown = true;
            upperIndicators = new GCIndicatorCollection();
            lowerIndicators = new GCIndicatorCollection();
        }

        /// <summary>
        /// Copies through the fields rather than the setters, so no events fire and no processing
        /// is queued. indicatorsShown keeps its current value.
        /// </summary>
        internal void InitializeFromClone(IGainCompression clone)
        {
            if (clone == null)
            {
                SetToDefault();
                return;
            }
            gainCompressRefEnum = clone.GainCompressRefEnum;
            gainCompressionRefValue = clone.GainCompressionRefValue;
            gainCompressionPt = clone.GainCompressionPt;
            selfNormalize = clone.SelfNormalize;
            isGCIndicatorOn = clone.IsGCIndicatorOn;
            upperIndicators.InitializeFromClone(clone.UpperIndicators);
            lowerIndicators.InitializeFromClone(clone.LowerIndicators);
        }

        /// <summary>The indicators belong to power sweeps: leaving one hides them (the setting is kept).</summary>
        internal void SetGainCompressionIndicatorOffIfNeeded()
        {
            indicatorsShown = false;
            if (isGCIndicatorOn)
                ShowIndicators(false);
        }

        /// <summary>Entering a power sweep shows the indicators again if they are on.</summary>
        internal void SetGainCompressionIndicatorOnIfNeeded()
        {
            indicatorsShown = true;
            if (isGCIndicatorOn)
            {
                ShowIndicators(true);
                AddToProcessQueue(true);
            }
        }

        public override void PerformProcessing()
        {
            // With neither normalization nor indicators on there is nothing to compute, and the
            // data is left untouched.
            if (parentTrace == null || (!selfNormalize && !isGCIndicatorOn))
                return;
            List<FloatComplex> data = parentTrace.InOutData;
            if (data == null || data.Count == 0)
                return;
            int n = data.Count;
            double[] gainDb = new double[n];
            for (int k = 0; k < n; k++)
                gainDb[k] = 20.0 * Math.Log10(Math.Max(Magnitude(data[k]), 1e-15));

            int refIndex;
            double refGain = ReferenceGain(gainDb, out refIndex);
            int gcIndex = -1;
            // The search starts at the reference index. For a maximum reference at index 4, the
            // compression point is the first point at or after 4 that has fallen far enough.
            for (int k = Math.Max(0, refIndex); k < n; k++)
            {
                // Example: refGain 15 dB and gainCompressionPt 1 give a threshold of 14 dB, so a
                // point at 13.9 dB is taken. If no point reaches it, gcIndex stays -1.
                if (gainDb[k] <= refGain - gainCompressionPt)
                {
                    gcIndex = k;
                    break;
                }
            }

            // Runs before normalization, so the indicators show the unscaled gain and phase.
            if (isGCIndicatorOn)
                SetIndicators(data, gainDb, refIndex, refGain, gcIndex);

            if (selfNormalize)
            {
                // A linear factor that brings the reference gain to 0 dB. Example: refGain 20 dB
                // gives scale 0.1.
                float scale = (float)Math.Pow(10.0, -refGain / 20.0);
                for (int k = 0; k < n; k++)
                    data[k] = new FloatComplex(data[k].Real * scale, data[k].Imag * scale);
            }
        }

        private double ReferenceGain(double[] gainDb, out int refIndex)
        {
            // Stays 0 for the first-point and set-value references, so their indicators sit at the
            // first point.
            refIndex = 0;
            switch (gainCompressRefEnum)
            {
                case MTEnum.GainCompressionRef.MaxValue:
                case MTEnum.GainCompressionRef.PEAKVALUE:
                case MTEnum.GainCompressionRef.WiderFreqSpanMaximumGain:
                    // A linear argmax. The strict comparison keeps the earliest point when several
                    // share the maximum.
                    for (int k = 1; k < gainDb.Length; k++)
                        if (gainDb[k] > gainDb[refIndex])
                            refIndex = k;
                    return gainDb[refIndex];
                case MTEnum.GainCompressionRef.AtInputPower:
                case MTEnum.GainCompressionRef.WiderFreqSpanFirstFrequency:
                    return gainDb[0];
                default:
                    // a set reference gain: the compression is searched from the first point
                    return gainCompressionRefValue;
            }
        }

        private void SetIndicators(List<FloatComplex> data, double[] gainDb, int refIndex, double refGain, int gcIndex)
        {
            // The upper graph gets the gain in dB; the lower graph, below, gets the phase at the
            // same index.
            SetIndicator(upperIndicators, MTEnum.GCIndicator.refPt, refIndex, (float)refGain,
                "Ref", string.Format(CultureInfo.InvariantCulture, "Ref: {0:F2} dB", refGain));
            SetIndicator(lowerIndicators, MTEnum.GCIndicator.refPt, refIndex, Phase(data[refIndex]),
                "Ref", string.Format(CultureInfo.InvariantCulture, "Ref: {0:F2} deg", Phase(data[refIndex])));
            if (gcIndex >= 0)
            {
                SetIndicator(upperIndicators, MTEnum.GCIndicator.GCPt, gcIndex, (float)gainDb[gcIndex],
                    "GC", string.Format(CultureInfo.InvariantCulture, "{0:F1} dB comp: {1:F2} dB", gainCompressionPt, gainDb[gcIndex]));
                SetIndicator(lowerIndicators, MTEnum.GCIndicator.GCPt, gcIndex, Phase(data[gcIndex]),
                    "GC", string.Format(CultureInfo.InvariantCulture, "{0:F1} dB comp: {1:F2} deg", gainCompressionPt, Phase(data[gcIndex])));
            }
            else
            {
                ((GCIndicator)upperIndicators[MTEnum.GCIndicator.GCPt]).IsOn = false;
                ((GCIndicator)lowerIndicators[MTEnum.GCIndicator.GCPt]).IsOn = false;
            }
        }

        private void SetIndicator(GCIndicatorCollection col, MTEnum.GCIndicator which, int index, float y, string label, string readout)
        {
            GCIndicator ind = (GCIndicator)col[which];
            ind.IndicatorXPosition = index;
            ind.IndicatorYValue = y;
            ind.IndicatorLabel = label;
            ind.ReadoutString = readout;
            ind.IsReadoutStringOn = true;
            // Visibility follows indicatorsShown, so an indicator placed during a non-power sweep
            // stays hidden.
            ind.IsOn = indicatorsShown;
        }

        private void ShowIndicators(bool on)
        {
            // The casts assume every element of both collections is a GCIndicator.
            foreach (IGCIndicator ind in upperIndicators)
                ((GCIndicator)ind).IsOn = on;
            foreach (IGCIndicator ind in lowerIndicators)
                ((GCIndicator)ind).IsOn = on;
        }

        private static double Magnitude(FloatComplex v)
        {
            // Computed in double, so squaring large float components cannot overflow float range.
            return Math.Sqrt((double)v.Real * v.Real + (double)v.Imag * v.Imag);
        }

        private static float Phase(FloatComplex v)
        {
            // Degrees in the range -180 to 180, from Atan2.
            return (float)(Math.Atan2(v.Imag, v.Real) * 180.0 / Math.PI);
        }
    }
}
