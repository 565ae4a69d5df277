using System;

using AC_MiddleTier.Impl.Validation;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// An application's configuration as its action class and post processing read it: the
    /// active sweep type (and what kind of sweep that is), the data points, IF bandwidth with its
    /// validators, sweep time, averaging, phase offset and traces. The application keeps these
    /// values here and raises their events itself.
    /// </summary>
    [Serializable]
    internal class AppConfig : IICommonAppConfig
    {
        [NonSerialized]
        private ApplicationBase app;
        private MTEnum.SweepTypeEnum activeSweepType = MTEnum.SweepTypeEnum.Frequency;
        private int dataPoints = 201;
        private int displayDataPoints = 201;
        private MTEnum.IFBWEnum ifbw;
        private double ifbwVal;
        private float phaseOffset;

        public AppConfig(ApplicationBase app)
        {
            this.app = app;
        }

        public MTEnum.ApplicationEnum AppName
        {
            get { return app != null && app.AppActionClass != null ? app.AppActionClass.AppName : MTEnum.ApplicationEnum.TransmissionReflection; }
        }

        public MTEnum.SweepTypeEnum ActiveSweepType
        {
            get { return activeSweepType; }
            set { activeSweepType = value; }
        }

        public bool IsPowerSweepMode
        {
            get { return activeSweepType == MTEnum.SweepTypeEnum.Power || activeSweepType == MTEnum.SweepTypeEnum.PowerSweep; }
        }

        public bool IsPowerSweepSweptFreq
        {
            get { return activeSweepType == MTEnum.SweepTypeEnum.PowerSweepSweptFreq; }
        }

        public bool IsSegmentedSweepMode
        {
            get
            {
                return activeSweepType == MTEnum.SweepTypeEnum.Segmented ||
                       activeSweepType == MTEnum.SweepTypeEnum.SegmentedFrequency ||
                       activeSweepType == MTEnum.SweepTypeEnum.SegmentedIndex ||
                       activeSweepType == MTEnum.SweepTypeEnum.SEGMENTED_FREQUENCY_BASED ||
                       activeSweepType == MTEnum.SweepTypeEnum.LinearFreqBasedSegmentedSweep ||
                       activeSweepType == MTEnum.SweepTypeEnum.LinearIndexBasedSegmentedSweep;
            }
        }

        /// <summary>
        /// The channel's IMD view is on.
        /// </summary>
        public bool IsIMDViewOn
        {
            get
            {
                IMDView view = app != null && app.ChannelComponents != null ? app.ChannelComponents.IMDViewSetup as IMDView : null;
                return view != null && view.IsOn;
            }
        }

        /// <summary>
        /// The kind of measurement the application runs in (set when it turns into a pulse,
        /// spectrum analysis, digitizer or advanced fast CW measurement).
        /// </summary>
        public bool IsPulseApp { get; internal set; }
        public bool IsSpectrumAnalysisApp { get; internal set; }
        public bool IsDigitizerInUseApp { get; internal set; }
        public bool IsAdvancedFastCWApp { get; internal set; }
        public int MeasType { get; internal set; }

        public int DataPoints
        {
            get { return dataPoints; }
            set { dataPoints = value; }
        }

        public int DisplayDataPoints
        {
            get { return displayDataPoints; }
            set { displayDataPoints = value; }
        }

        /// <summary>
        /// The IF bandwidth step; setting it takes the bandwidth through its validator.
        /// </summary>
        public MTEnum.IFBWEnum IFBW
        {
            get { return ifbw; }
            set
            {
                MTEnum.IFBWEnum result = ifbw;
                try
                {
                    if (IFBWValidator != null)
                        IFBWValidator.Validate(value, ref result);
                    else
                        result = value;
                }
                finally
                {
                    ifbw = result;
                }
            }
        }

        /// <summary>
        /// The IF bandwidth in Hz, snapped by its validator to a step the model supports (which
        /// also gives the step).
        /// </summary>
        public double IFBWVal
        {
            get { return ifbwVal; }
            set
            {
                double result = ifbwVal;
                MTEnum.IFBWEnum step = ifbw;
                // A value the validator refuses (it throws) leaves the bandwidth as it was.
                if (IFBWValValidator != null)
                    IFBWValValidator.Validate(value, ref result, ref step);
                else
                    result = value;
                ifbwVal = result;
                ifbw = step;
            }
        }

        public RangeValidator<MTEnum.IFBWEnum> IFBWValidator { get; set; }
        public IFBWNumValidator IFBWValValidator { get; set; }
        public ISweepTime SweepTime { get; set; }

        public float PhaseOffset
        {
            get { return phaseOffset; }
            set { phaseOffset = value; }
        }

        public IAveraging Averaging { get; set; }
        public ITraceCollection TraceCollection { get; set; }
    }
}
