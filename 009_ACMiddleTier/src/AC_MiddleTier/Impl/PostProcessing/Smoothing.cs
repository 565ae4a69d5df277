/*
 * Smooths a trace's working data in place while switched on. Changing Percentage or IsOn raises
 * its event and queues the control for processing, and Percentage also reports the new aperture in
 * points. PerformProcessing saves the raw input of the range to process in the buffer and computes
 * each point from those saved values, so later passes never average data that is already smoothed.
 * The parent trace and the event handlers are not kept through serialization.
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
    /// Trace smoothing: each point of the trace's working data becomes the mean of the points
    /// within a centred aperture of Percentage percent of the trace's points (the aperture
    /// narrows symmetrically at the ends). The unsmoothed input is kept in SmoothingBuffer, so a
    /// sweep that arrives in pieces smooths the points before the new piece again with its
    /// neighbours; DisplayStart..DisplayStop is the span the last pass changed.
    /// </summary>
    [Serializable]
    internal class Smoothing : PostProcessingControlBase, ISmoothing
    {
        [NonSerialized]
        private Trace parentTrace;
        private float percentage;
        private bool isOn;
        private int displayStart;
        private int displayStop;
        private List<FloatComplex> smoothingBuffer = new List<FloatComplex>();

        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<float>> SmoothingPercentageEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<int>> SmoothingPointsChangedEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> SmoothingIsOnChangedEvent;

        public Smoothing(IIActionClass action, Trace trace)
            : base(action)
        {
            this.parentTrace = trace;
        }

        internal RangeValidator<float> PercentageValidator { get; set; }

        public float Percentage
        {
            get { return percentage; }
            set
            {
                // With no validator the value is taken as given; otherwise the validator may
                // replace it through result.
                float result = value;
                if (PercentageValidator != null)
                {
                    PercentageValidator.Validate(value, ref result);
                }
                // The comparison uses the validated value, so a value that validates to the
                // current one raises nothing.
                if (result != percentage)
                {
                    percentage = result;
                    if (SmoothingPercentageEvent != null)
                    {
                        SmoothingPercentageEvent(this, new ThreeParamEventArgs<float>(percentage, ChanNum, ActionClass.AppName));
                    }
                    NumPointsChanged();
                    if (isOn)
                    {
                        // Smoothing that is off leaves the data untouched, so a new percentage
                        // only needs a pass while on.
                        AddToProcessQueue();
                    }
                }
            }
        }

        /// <summary>The aperture in points: Percentage percent of the trace's points, at least one.</summary>
        public int SmoothingPoints
        {
            // Example: 10 percent of 201 points gives 20.1, rounded to 20. With 0 percent or very
            // few points the result is 1, so half is 0 and each point keeps its own value.
            get { return Math.Max(1, (int)Math.Round(percentage * parentTrace.NumPoints / 100.0)); }
        }

        public override bool IsOn
        {
            get { return isOn; }
            set
            {
                if (isOn != value)
                {
                    isOn = value;
                    if (SmoothingIsOnChangedEvent != null)
                    {
                        SmoothingIsOnChangedEvent(this, new ThreeParamEventArgs<bool>(isOn, ChanNum, ActionClass.AppName));
                    }
                    // A pass is queued for both switching on and switching off.
                    AddToProcessQueue();
                }
            }
        }

        public int DisplayStart
        {
            get { return displayStart; }
        }

        public int DisplayStop
        {
            get { return displayStop; }
        }

        public List<FloatComplex> SmoothingBuffer
        {
            get { return smoothingBuffer; }
        }

        /// <summary>The trace's number of points changed, and with it the aperture in points.</summary>
        internal void NumPointsChanged()
        {
            if (SmoothingPointsChangedEvent != null)
            {
                SmoothingPointsChangedEvent(this, new ThreeParamEventArgs<int>(SmoothingPoints, ChanNum, ActionClass.AppName));
            }
        }

        /// <summary>Smoothing off, at the smallest aperture its validator allows.</summary>
        internal void SetToDefault()
        {
            IsOn = false;
            // With no validator the percentage becomes 0, which still gives an aperture of one
            // point.
            Percentage = (PercentageValidator != null) ? PercentageValidator.ValidationSpec.Min : 0f;
        }

        internal void InitializeFromClone(ISmoothing clone)
        {
            // Percentage goes first. If this control is still off, that change queues nothing, and
            // turning on queues a single pass.
            Percentage = clone.Percentage;
            IsOn = clone.IsOn;
        }

        public override void PerformProcessing()
        {
            int start = StartProcessIndex;
            int stop = StopProcessIndex;
            // The display span is set before the checks, so an early return still reports the
            // requested range.
            displayStart = start;
            displayStop = stop;
            List<FloatComplex> data = parentTrace.InOutData;
            if (!isOn || data == null || start < 0 || stop < start || stop >= data.Count)
            {
                return;
            }

            // The buffer only grows, padded with zeros, until it matches the trace's length.
            while (smoothingBuffer.Count < data.Count)
            {
                smoothingBuffer.Add(new FloatComplex(0f, 0f));
            }
            // Only the new piece's raw values are stored. Entries before start keep the raw values
            // saved by earlier passes.
            for (int i = start; i <= stop; i++)
            {
                smoothingBuffer[i] = data[i];
            }

            int half = SmoothingPoints / 2;
            // Points up to half an aperture before the piece are recomputed, because their windows
            // now reach into the new data.
            int first = Math.Max(0, start - half);
            for (int i = first; i <= stop; i++)
            {
                // The window is clipped at index 0 and at stop. Example: half 10 and i = stop - 3
                // give h = 3, a mean of 7 points.
                int h = Math.Min(half, Math.Min(i, stop - i));
                double re = 0.0;
                double im = 0.0;
                for (int k = i - h; k <= i + h; k++)
                {
                    re += smoothingBuffer[k].Real;
                    im += smoothingBuffer[k].Imag;
                }
                int n = 2 * h + 1;
                data[i] = new FloatComplex((float)(re / n), (float)(im / n));
            }
            // The display span is widened back to cover the recomputed points before start.
            displayStart = first;
        }
    }
}
