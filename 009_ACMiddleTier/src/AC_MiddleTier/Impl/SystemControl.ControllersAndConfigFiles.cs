/*
 * Holds the system-wide controllers, display configurations, cal file names and settings. Each
 * controller and config is built on first read and then reused, so every caller shares one
 * instance. The pulse controller is reached through the IF digitizer setups, so reading either
 * property creates that object. The only setting with an event is RFLevelDip, which notifies
 * listeners only when its value really changes.
 */
using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The ISystemControl members that no other piece of SystemControl holds: the mixer and pulse
    /// controllers, the display configurations, the hardware cal file names and a few settings.
    /// </summary>
    partial class SystemControl
    {
        /// <summary>
        /// Null until the first read of MixerController, which creates it and keeps it.
        /// </summary>
        private IMixerController mixerController;
        public IMixerController MixerController
        {
            get
            {
                if (mixerController == null)
                {
                    mixerController = new MixerController();
                }
                return mixerController;
            }
        }

        private IFDigitizerSetupsController ifDigitizerSetups;
        /// <summary>The IF digitizer setups; their pulse controller is the system's.</summary>
        internal IFDigitizerSetupsController IFDigitizerSetups
        {
            get
            {
                if (ifDigitizerSetups == null)
                {
                    // Configuration.IsExternalPortsTestSetOn is read only here, at first access;
                    // the value at that moment goes to the controller, and a later change to the
                    // configuration does not rebuild it.
                    ifDigitizerSetups = new IFDigitizerSetupsController(Configuration.IsExternalPortsTestSetOn);
                }
                return ifDigitizerSetups;
            }
        }

        public IPulseController PulseController
        {
            // Reading this creates the IF digitizer setups if they do not exist yet, so
            // PulseController and IFDigitizerSetups always refer to the same object.
            get { return IFDigitizerSetups.PulseController; }
        }

        private double condorSrcSwitchedFreq;
        /// <summary>The frequency (Hz) at which the modular broadband source switches.</summary>
        public double CondorSrcSwitchedFreq
        {
            get { return condorSrcSwitchedFreq; }
            internal set { condorSrcSwitchedFreq = value; }
        }

        public double CondorSrcSwitchedFreqInGHz
        {
            // Computed on every read from the Hz field. Example: a stored 3.2e9 reads as 3.2.
            get { return condorSrcSwitchedFreq / 1e9; }
        }

        private ISystemFontConfig fontConfig;
        public ISystemFontConfig FontConfig
        {
            get
            {
                if (fontConfig == null)
                {
                    // The font config is handed this SystemControl when it is built; the trace
                    // thickness config below takes no arguments.
                    fontConfig = new SystemFontConfig(this);
                }
                return fontConfig;
            }
        }

        private ISystemTraceThicknessConfig traceThicknessConfig;
        public ISystemTraceThicknessConfig TraceThicknessConfig
        {
            get
            {
                if (traceThicknessConfig == null)
                {
                    traceThicknessConfig = new SystemTraceThicknessConfig();
                }
                return traceThicknessConfig;
            }
        }

        /// <summary>Only the time domain option can be turned off.</summary>
        public void DisableOption(MTEnum.SystemOptionBitMask option)
        {
            // Any other option value is ignored without error.
            if (option == MTEnum.SystemOptionBitMask.TIME_DOMAIN_002)
            {
                DisableTimeDomainOption();
            }
        }

        public string ALCBase3739CalFile { get; set; }
        public string LO3739CalFile { get; set; }
        public string LOCalFile { get; set; }

        public MTEnum.HardCopyPrintType HardCopyPrintType { get; set; }

        /// <summary>
        /// Starts On, so assigning On before any change raises no event.
        /// </summary>
        private MTEnum.RFLevelDip rfLevelDip = MTEnum.RFLevelDip.On;
        public event EventHandler<OneParamEventArg<MTEnum.RFLevelDip>> RFLevelDipChangedEvent;
        public MTEnum.RFLevelDip RFLevelDip
        {
            get { return rfLevelDip; }
            set
            {
                if (rfLevelDip != value)
                {
                    rfLevelDip = value;
                    // With no handler attached the change is stored silently; the new value
                    // travels in the event argument.
                    if (RFLevelDipChangedEvent != null)
                    {
                        RFLevelDipChangedEvent(this, new OneParamEventArg<MTEnum.RFLevelDip>(value));
                    }
                }
            }
        }

        public bool ShowAnnotationXAxis { get; set; }

        public string TMSPortConfigError { get; set; }

        public event EventHandler EmbedDeembedRecallEvent;

    }
}
