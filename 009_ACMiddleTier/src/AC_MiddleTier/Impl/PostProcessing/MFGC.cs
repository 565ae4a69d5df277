/*
 * Works out, for a power sweep run at each frequency, the input power at which the chosen
 * parameter's gain has fallen by the compression point, and the output power at that step.
 * CalculateResults rebuilds both result lists from the channel's MFGC sweep buffer (one IRatioData
 * per power step, each holding one value per frequency), the linear power sweep's start and stop,
 * and the frequency sweep's list. GetResultData, GenerateResultStrings, SaveToTextFile and
 * PerformProcessing each call it first, so every reader sees results from the current buffer.
 * PerformProcessing fills the trace's after-MFGC buffer. While the block is on, it writes the
 * upper result there; while off, it copies the trace's input data unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Multiple-frequency gain compression: in a power sweep at each frequency the channel keeps,
    /// per power step, the measured S-parameters over the frequencies (the channel's MFGC sweep
    /// buffer). For the measured parameter this block finds at each frequency the reference
    /// (linear, first-step) gain and the first power step where the gain has fallen by the trace's
    /// compression point; the upper result is the input power there (dBm), the lower the output
    /// power there (input power + gain, dBm). While on, the trace shows the upper result over
    /// frequency.
    /// </summary>
    [Serializable]
    internal class MFGC : PostProcessingControlBase, IMFGC
    {
        /// <summary>
        /// Not serialized, so a deserialized instance has no trace: PerformProcessing then returns
        /// at once and MixedModePortSettings stays null.
        /// </summary>
        [NonSerialized]
        private Trace parentTrace;
        private bool isOn;
        private MTEnum.ResponseEnum measurementParam = MTEnum.ResponseEnum.S21;
        private MFGCMixedModePortSetups mixedModePortSettings;
        /// <summary>
        /// Per-frequency results of the last CalculateResults run. Field initializers do not run on
        /// deserialization, but every reader assigns fresh lists through CalculateResults before
        /// using them.
        /// </summary>
        [NonSerialized]
        private List<float> upperResult = new List<float>();
        [NonSerialized]
        private List<float> lowerResult = new List<float>();
        /// <summary>
        /// Records whether EndOfSweep is attached, so the handler is added or removed only once per
        /// change.
        /// </summary>
        [NonSerialized]
        private bool subscribedToEndOfSweep;

        /// <summary>
        /// Used when the trace has no gain-compression setting or its point is not positive, which
        /// keeps the compression step above zero.
        /// </summary>
        private const float DefaultCompressionPt = 1.0f;

        [field: NonSerialized] public event EventHandler<ThreeParamEventArgs<MTEnum.ResponseEnum>> MeasurementParamChangeEvent;
        [field: NonSerialized] public event EventHandler UpdateMixedModePortEvent;

        public MFGC(IIActionClass action, Trace trace)
            : base(action)
        {
            this.parentTrace = trace;
            IsATraceProcessing = true;
        }

        #region IMFGC
        public override bool IsOn
        {
            get { return isOn; }
            set
            {
                // Returning on an unchanged value avoids a needless subscription change and
                // processing request.
                if (isOn == value)
                    return;
                isOn = value;
                // End-of-sweep updates are wanted only while the block is on and the trace is
                // displayed.
                DetermineIfNeedToSubscribeToEOS(parentTrace != null && parentTrace.IsDisplay);
                AddToProcessQueue();
            }
        }

        public MTEnum.ResponseEnum MeasurementParam
        {
            get { return measurementParam; }
            set
            {
                if (measurementParam == value)
                    return;
                measurementParam = value;
                // Listeners get the new value with the channel number and application name, before
                // any reprocessing is queued.
                if (MeasurementParamChangeEvent != null)
                    MeasurementParamChangeEvent(this, new ThreeParamEventArgs<MTEnum.ResponseEnum>(value, ChanNum, AppName));
                // While off, processing only copies the input, so a parameter change has nothing
                // to recompute.
                if (isOn)
                    AddToProcessQueue();
            }
        }

        public int DisplayNumPoints
        {
            get { return FrequencyCount; }
        }

        public int DisplayStart
        {
            get { return 0; }
        }

        public int DisplayStop
        {
            // With no frequencies this stays 0 instead of becoming -1.
            get { return Math.Max(0, FrequencyCount - 1); }
        }

        /// <summary>The measured parameter's data, one entry per power step (each over the frequencies).</summary>
        public List<IRatioData> TraceResponseData
        {
            get
            {
                // The buffer uses a different enum, matched by member name. A response with no
                // same-named member, or one not in the buffer, gives an empty list, and all
                // results then stay empty.
                MTEnum.SparamSXPWithSwitchedTermsEnum key;
                if (ChannelComponents == null || ChannelComponents.MFGCSweepBuffer == null
                    || !Enum.TryParse(measurementParam.ToString(), out key)
                    || !ChannelComponents.MFGCSweepBuffer.ContainsKey(key))
                    return new List<IRatioData>();
                // Callers get the list stored in the buffer itself.
                return ChannelComponents.MFGCSweepBuffer[key];
            }
        }

        public IMixedModePortSettings MixedModePortSettings
        {
            get
            {
                // Created on first access, and only when a trace exists. Because creation happens
                // only while the field is null, the two handlers are attached once. Both setting
                // changes are forwarded as UpdateMixedModePortEvent.
                if (mixedModePortSettings == null && parentTrace != null)
                {
                    mixedModePortSettings = new MFGCMixedModePortSetups(parentTrace);
                    mixedModePortSettings.ResponseTypeChangedEvent += MixedModeSettingsChanged;
                    mixedModePortSettings.MixedModeTypeChangedEvent += MixedModeSettingsChanged;
                }
                return mixedModePortSettings;
            }
        }

        public bool GetResultData(ref List<float> upperGraphData, ref List<float> lowerGraphData)
        {
            CalculateResults();
            // The caller gets copies, so later runs that replace the internal lists do not touch
            // them. The result is true when at least one frequency was solved.
            upperGraphData = new List<float>(upperResult);
            lowerGraphData = new List<float>(lowerResult);
            return upperResult.Count > 0;
        }

        public double[] GetFreqData()
        {
            List<double> freqs = FrequencyList();
            // The array has FrequencyCount entries, the smaller of the data point count and the
            // frequency list length.
            int n = FrequencyCount;
            double[] result = new double[n];
            for (int k = 0; k < n && k < freqs.Count; k++)
                result[k] = freqs[k];
            return result;
        }

        /// <summary>True when there is a lower result (output power) beside the upper one.</summary>
        public bool GenerateResultStrings(ref List<string> upperGraphResult, ref List<string> lowerGraphResult)
        {
            CalculateResults();
            upperGraphResult = new List<string>();
            lowerGraphResult = new List<string>();
            for (int k = 0; k < upperResult.Count; k++)
            {
                upperGraphResult.Add(ResultString(upperResult[k]));
                // CalculateResults always adds to both lists together, so a lower entry exists for
                // each upper one, and the return value is true exactly when there are results.
                lowerGraphResult.Add(k < lowerResult.Count ? ResultString(lowerResult[k]) : string.Empty);
            }
            return lowerResult.Count > 0;
        }

        public string[] GenerateFreqStrings()
        {
            double[] freqs = GetFreqData();
            string[] result = new string[freqs.Length];
            for (int k = 0; k < freqs.Length; k++)
                result[k] = (freqs[k] / 1e9).ToString("F6", CultureInfo.InvariantCulture) + " GHz";
            return result;
        }

        public string GetResponseString()
        {
            // For example "S21 1.00 dB compression" with the default point.
            return measurementParam.ToString() + " " + CompressionPt.ToString("F2", CultureInfo.InvariantCulture) + " dB compression";
        }

        public void SaveToTextFile(string filename)
        {
            string[] freqs = GenerateFreqStrings();
            List<string> upper = new List<string>();
            List<string> lower = new List<string>();
            GenerateResultStrings(ref upper, ref lower);
            StringBuilder text = new StringBuilder();
            text.AppendLine(GetResponseString());
            text.AppendLine("Frequency\tInput power (dBm)\tOutput power (dBm)");
            // One tab-separated row per frequency, stopping at the shorter of the frequency and
            // result lists. An existing file is replaced.
            for (int k = 0; k < freqs.Length && k < upper.Count; k++)
                text.AppendLine(freqs[k] + "\t" + upper[k] + "\t" + lower[k]);
            File.WriteAllText(filename, text.ToString());
        }
        #endregion

        #region internal
        /// <summary>While on and shown, the results are worked out again at each end of sweep.</summary>
        internal void DetermineIfNeedToSubscribeToEOS(bool isDisplay)
        {
            // When ProcessingParams is null nothing changes and the flag keeps its old value, so a
            // later call can still subscribe.
            bool wanted = isOn && isDisplay;
            if (wanted == subscribedToEndOfSweep || ProcessingParams == null)
                return;
            if (wanted)
                ProcessingParams.EndSweepEvent += EndOfSweep;
            else
                ProcessingParams.EndSweepEvent -= EndOfSweep;
            subscribedToEndOfSweep = wanted;
        }

        /// <summary>The trace's display points changed: the results are shown over the new range.</summary>
        internal void InformMFGCDisplayPointsChange()
        {
            if (isOn)
                AddToProcessQueue();
        }

        internal void SetToDefault()
        {
            // Turning off goes through IsOn, so the end-of-sweep handler is removed. The parameter
            // is set on the field, so no MeasurementParamChangeEvent is raised.
            IsOn = false;
            measurementParam = MTEnum.ResponseEnum.S21;
            if (mixedModePortSettings != null)
                mixedModePortSettings.SetToDefaults();
        }

        internal void InitializeFromClone(IMFGC clone)
        {
            if (clone == null)
            {
                SetToDefault();
                return;
            }
            // The parameter is copied through the field, so no change event fires. Reading
            // MixedModePortSettings creates this block's settings if needed. IsOn is set last, so
            // the processing it queues sees the copied parameter and port settings.
            measurementParam = clone.MeasurementParam;
            IMFGCMixedModePortSetting settings = clone.MixedModePortSettings as IMFGCMixedModePortSetting;
            if (settings != null && MixedModePortSettings != null)
                ((MFGCMixedModePortSetups)MixedModePortSettings).InitializeFromClone(settings);
            IsOn = clone.IsOn;
        }
        #endregion

        public override void PerformProcessing()
        {
            if (parentTrace == null)
                return;
            List<FloatComplex> data = parentTrace.InOutDataAfterMFGC;
            if (!isOn)
            {
                // Without MFGC the trace's data goes on to the blocks after it as it is.
                List<FloatComplex> input = parentTrace.InOutData;
                // The output list is locked while copying. The range
                // StartProcessIndex..StopProcessIndex is clipped to both lists: with Stop 200 and
                // 101 points in each, indices 0..100 are copied.
                lock (data)
                {
                    int end = Math.Min(StopProcessIndex, Math.Min(input.Count, data.Count) - 1);
                    for (int k = Math.Max(0, StartProcessIndex); k <= end; k++)
                        data[k] = input[k];
                }
                return;
            }
            CalculateResults();
            // Points past the last result or past StopProcessIndex keep their earlier values.
            int last = Math.Min(Math.Min(StopProcessIndex, data.Count - 1), upperResult.Count - 1);
            for (int k = Math.Max(0, StartProcessIndex); k <= last; k++)
            {
                // shown as a level whose log magnitude is the input power at compression
                data[k] = new FloatComplex((float)Math.Pow(10.0, upperResult[k] / 20.0), 0f);
            }
        }

        /// <summary>
        /// For each frequency, the step-0 gain is the reference. The first step whose gain is at
        /// least CompressionPt below it gives the input power start + p*step; the output power is
        /// that input power plus the gain there. For example, start -20 and stop 0 over 21 steps
        /// gives 1 dB per step. With a reference gain of 15 dB and a first gain ≤ 14 dB at p = 12,
        /// the upper result is -8 dBm and the lower 6 dBm. If no step compresses, the last step is
        /// used.
        /// </summary>
        private void CalculateResults()
        {
            upperResult = new List<float>();
            lowerResult = new List<float>();
            List<IRatioData> steps = TraceResponseData;
            int n = FrequencyCount;
            if (steps.Count == 0 || n == 0)
                return;
            double startPower = 0.0, stopPower = 0.0;
            // Without a linear power sweep, start and stop stay 0, so every input power is 0.
            if (ChannelComponents.LinearPowerSweep != null)
            {
                startPower = ChannelComponents.LinearPowerSweep.Start;
                stopPower = ChannelComponents.LinearPowerSweep.Stop;
            }
            // A single step gives a zero step size, so the input power is the start power.
            double stepPower = steps.Count > 1 ? (stopPower - startPower) / (steps.Count - 1) : 0.0;
            double compression = CompressionPt;
            for (int k = 0; k < n; k++)
            {
                double refGain = GainDb(steps[0], k);
                int found = steps.Count - 1;
                for (int p = 0; p < steps.Count; p++)
                {
                    if (GainDb(steps[p], k) <= refGain - compression)
                    {
                        found = p;
                        break;
                    }
                }
                double pin = startPower + found * stepPower;
                upperResult.Add((float)pin);
                lowerResult.Add((float)(pin + GainDb(steps[found], k)));
            }
        }

        private static double GainDb(IRatioData step, int k)
        {
            // A missing step or point counts as -infinity, which always satisfies the compression
            // test.
            if (step == null || step.DataBuffer == null || k >= step.DataBuffer.Count)
                return double.NegativeInfinity;
            FloatComplex v = step.DataBuffer[k];
            double mag = Math.Sqrt((double)v.Real * v.Real + (double)v.Imag * v.Imag);
            // Magnitude in dB. The 1e-15 floor keeps Log10 off zero, so a zero value reads as -300
            // dB.
            return 20.0 * Math.Log10(Math.Max(mag, 1e-15));
        }

        private float CompressionPt
        {
            get
            {
                if (parentTrace != null && parentTrace.GainCompression != null && parentTrace.GainCompression.GainCompressionPt > 0)
                    return parentTrace.GainCompression.GainCompressionPt;
                return DefaultCompressionPt;
            }
        }

        private int FrequencyCount
        {
            get
            {
                List<IRatioData> steps = TraceResponseData;
                if (steps.Count == 0 || steps[0] == null || steps[0].DataBuffer == null)
                    return 0;
                // The count is limited by the first power step and the frequency list. Shorter
                // later steps are handled by GainDb.
                return Math.Min(steps[0].DataBuffer.Count, FrequencyList().Count);
            }
        }

        private List<double> FrequencyList()
        {
            if (ChannelComponents != null && ChannelComponents.FrequencySweep != null && ChannelComponents.FrequencySweep.FreqList != null)
                return ChannelComponents.FrequencySweep.FreqList;
            return new List<double>();
        }

        private static string ResultString(float value)
        {
            return value.ToString("F2", CultureInfo.InvariantCulture) + " dBm";
        }

        private void EndOfSweep(object sender, EventArgs e)
        {
            AddToProcessQueue();
        }

        private void MixedModeSettingsChanged(object sender, EventArgs e)
        {
            if (UpdateMixedModePortEvent != null)
                UpdateMixedModePortEvent(this, EventArgs.Empty);
        }
    }
}
