using System;

using AC_MiddleTierPublic;

namespace AC_MiddleTier
{
    [Serializable]
    public class RootFactory
    {
        public static readonly RootFactory Instance = new RootFactory();

        /// <summary>
        /// Returns the same shared ObjectFactory for any version string.
        /// </summary>
        public IObjectFactory GetFactory(string version)
        {
            return AC_MiddleTier.Impl.ObjectFactory.Instance;
        }

        /// <summary>
        /// Start-up settings of the middle tier: a simulated instrument behaves as if an external
        /// 4-port test set were fitted; with the IF digitizer's troubleshooting control enabled the
        /// pulse scheduler uses a channel's own modulation control; the system's frequency
        /// reference (10 MHz) goes with the DSP's system measurement config.
        /// </summary>
        public static bool SimulateExt4PortTestSet { get; set; }
        public static bool EnabledIFDigitizerTSControl { get; set; }
        public static uint SystemFreqRefInHz { get; set; } = 10000000;

        /// <summary>
        /// Most points the spectrum analyzer takes in one sweep chunk (the SPA states' comment
        /// gives 30000 as the sweep maximum).
        /// </summary>
        public static uint SPAMaxPointsPerSweep { get; set; } = 30000;
    }
}
