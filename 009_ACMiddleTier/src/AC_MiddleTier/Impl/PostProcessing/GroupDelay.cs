/*
 * Turns the trace's complex data into group delay over a centred smoothing window of frequency
 * points. SetGroupDelayMode switches it on only for the group delay graph type, and turning it on
 * or off queues processing. PerformProcessing first copies the complex points of the processed
 * range into groupDelayBuffer. It then overwrites the working data with the delay, worked out from
 * the phase change summed across each point's window and the frequency span of that window.
 * displayStart and displayStop record the range it last wrote. The aperture setter runs an
 * optional range validator and reports the new aperture in points.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Validation;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Group delay, on while the trace shows the group delay graph type: the phase slope
    /// -dphi/(2 pi df) over a centred aperture of SmoothingAperturePercentage percent of the
    /// trace's points (at least one step; narrowed symmetrically at the ends), the phase unwrapped
    /// point to point. The result, in seconds, replaces the working data after MFGC (real part),
    /// which the graph type conversion shows. The complex input is kept in GroupDelayBuffer.
    /// </summary>
    [Serializable]
    internal class GroupDelay : PostProcessingControlBase, IGroupDelay
    {
        /// <summary>
        /// Not serialized, so a deserialized instance has no trace until one is given to it.
        /// </summary>
        [NonSerialized]
        private Trace parentTrace;
        private float aperturePercentage;
        private bool isOn;
        private int displayStart;
        private int displayStop;
        /// <summary>
        /// Holds the complex input indexed like the trace data. It only grows, so entries outside
        /// the current range keep values from earlier calls.
        /// </summary>
        private List<FloatComplex> groupDelayBuffer = new List<FloatComplex>();

        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<float>> SmoothingAperturePercentageEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<int>> GroupDelayPointsChangedEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> GroupDelayIsOnChangedEvent;

        public GroupDelay(IIActionClass action, Trace trace)
            : base(action)
        {
            this.parentTrace = trace;
        }

        /// <summary>
        /// Optional. When it is null, any percentage is taken unchanged.
        /// </summary>
        internal RangeValidator<float> PercentageValidator { get; set; }

        public float SmoothingAperturePercentage
        {
            get { return aperturePercentage; }
            set
            {
                // result starts as the requested value and Validate may replace it through ref.
                // The comparison uses the validated value, so an out-of-range request that
                // validates to the current value changes nothing.
                float result = value;
                if (PercentageValidator != null)
                {
                    PercentageValidator.Validate(value, ref result);
                }
                if (result != aperturePercentage)
                {
                    aperturePercentage = result;
                    if (SmoothingAperturePercentageEvent != null)
                    {
                        SmoothingAperturePercentageEvent(this, new ThreeParamEventArgs<float>(aperturePercentage, ChanNum, ActionClass.AppName));
                    }
                    // The point count depends on the percentage, so it is reported on every
                    // change, even while off.
                    NumPointsChanged();
                    if (isOn)
                    {
                        AddToProcessQueue();
                    }
                }
            }
        }

        /// <summary>The aperture in points, at least two (one frequency step).</summary>
        public int GroupDelayPoints
        {
            // Example: 10% of 201 points is 20.1, which rounds to 20. 0.5% of 201 rounds to 1,
            // which is raised to 2.
            get { return Math.Max(2, (int)Math.Round(aperturePercentage * parentTrace.NumPoints / 100.0)); }
        }

        public override bool IsOn
        {
            get { return isOn; }
            set { SetOn(value); }
        }

        public int DisplayStart
        {
            get { return displayStart; }
        }

        public int DisplayStop
        {
            get { return displayStop; }
        }

        public List<FloatComplex> GroupDelayBuffer
        {
            get { return groupDelayBuffer; }
        }

        /// <summary>Group delay is computed while the trace shows the group delay graph type.</summary>
        internal void SetGroupDelayMode(MTEnum.GraphTypeEnum graphType)
        {
            SetOn(graphType == MTEnum.GraphTypeEnum.GroupDelay);
        }

        private void SetOn(bool value)
        {
            if (isOn != value)
            {
                // Processing is queued on both transitions, so turning it off also makes the data
                // be processed again.
                isOn = value;
                if (GroupDelayIsOnChangedEvent != null)
                {
                    GroupDelayIsOnChangedEvent(this, new ThreeParamEventArgs<bool>(isOn, ChanNum, ActionClass.AppName));
                }
                AddToProcessQueue();
            }
        }

        internal void NumPointsChanged()
        {
            if (GroupDelayPointsChangedEvent != null)
            {
                // GroupDelayPoints is read fresh here, so the event carries the count for the
                // current percentage and trace point count.
                GroupDelayPointsChangedEvent(this, new ThreeParamEventArgs<int>(GroupDelayPoints, ChanNum, ActionClass.AppName));
            }
        }

        /// <summary>The smallest aperture its validator allows.</summary>
        internal void SetToDefault()
        {
            // Goes through the property setter, so validation runs and the change events fire.
            SmoothingAperturePercentage = (PercentageValidator != null) ? PercentageValidator.ValidationSpec.Min : 0f;
        }

        internal void InitializeFromClone(IGroupDelay clone)
        {
            SmoothingAperturePercentage = clone.SmoothingAperturePercentage;
        }

        public override void PerformProcessing()
        {
            int start = StartProcessIndex;
            int stop = StopProcessIndex;
            // Set before the checks, so the display range follows the request even when nothing is
            // computed.
            displayStart = start;
            displayStop = stop;
            List<FloatComplex> data = parentTrace.InOutDataAfterMFGC;
            List<double> freqs = ChannelComponents.FrequencyList;
            // Any missing list, an empty or reversed range, or a stop index beyond either list
            // leaves the data as it is.
            if (!isOn || data == null || freqs == null || start < 0 || stop < start
                || stop >= data.Count || stop >= freqs.Count)
            {
                return;
            }

            while (groupDelayBuffer.Count < data.Count)
            {
                groupDelayBuffer.Add(new FloatComplex(0f, 0f));
            }
            // The input is copied before the loop below overwrites data in place. Each window must
            // read the original phase of its neighbours, not delays already written.
            for (int i = start; i <= stop; i++)
            {
                groupDelayBuffer[i] = data[i];
            }

            // Half the aperture, at least one step. Example: 20 points gives a half-width of 10.
            int half = Math.Max(1, GroupDelayPoints / 2);
            // Points up to half a window before start are also rewritten. Their windows read
            // buffer entries that this call did not refresh.
            int first = Math.Max(0, start - half);
            for (int i = first; i <= stop; i++)
            {
                int lo = Math.Max(0, i - half);
                // The window is clipped to the range 0 to stop, so near stop it becomes one-sided.
                int hi = Math.Min(stop, i + half);
                double df = freqs[hi] - freqs[lo];
                double tau = 0.0;
                // A one-point window or a zero frequency span leaves a delay of 0.
                if (hi > lo && df != 0.0)
                {
                    double dPhi = 0.0;
                    for (int k = lo; k < hi; k++)
                    {
                        double step = Phase(groupDelayBuffer[k + 1]) - Phase(groupDelayBuffer[k]);
                        // Each step is wrapped into -pi to pi, which unwraps the phase. Example: a
                        // step from +170 to -170 degrees (-340) counts as +20 degrees.
                        dPhi += Math.IEEERemainder(step, 2.0 * Math.PI);
                    }
                    tau = -dPhi / (2.0 * Math.PI * df);
                }
                // The delay goes in the real part and the imaginary part is zeroed.
                data[i] = new FloatComplex((float)tau, 0f);
            }
            // Widened to first so the display covers the extra leading points written above.
            displayStart = first;
        }

        private static double Phase(FloatComplex c)
        {
            return Math.Atan2(c.Imag, c.Real);
        }
    }
}
