/*
 * Holds one setup object per mixed-mode topology and turns each setup's port choices into a short
 * label. MXPSetups creates the four setups once and hands them out through read-only properties,
 * so callers always get the same instances and change them in place. Each setup keeps its pair and
 * single-ended choices in auto-properties with fixed defaults. Its PortLabel is rebuilt on every
 * read from those choices through the shared static PairText and PortText helpers.
 */
using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The application's mixed-mode port setups, one per topology: one differential pair (2
    /// ports), a pair and a single-ended port (3 ports), a pair and two single-ended ports, and
    /// two pairs (4 ports).
    /// </summary>
    [Serializable]
    internal class MXPSetups : IMXPSetups
    {
        /// <summary>
        /// The fields are readonly and set here, so each property below returns the same object for
        /// the whole life of the collection.
        /// </summary>
        private readonly M2PSetup m2p = new M2PSetup();
        private readonly M3PSetup m3p = new M3PSetup();
        private readonly M4POneDiffSetup m4pOneDiff = new M4POneDiffSetup();
        private readonly M4PTwoDiffSetup m4pTwoDiff = new M4PTwoDiffSetup();

        public MXPSetups(ISystemControl sysCtrl)
        {
        }

        public IM2PSetup M2PSetup { get { return m2p; } }
        public IM3PSetup M3PSetup { get { return m3p; } }
        public IM4POneDiffSetup M4POneDiffSetup { get { return m4pOneDiff; } }
        public IM4PTwoDiffSetup M4PTwoDiffSetup { get { return m4pTwoDiff; } }

        /// <summary>
        /// The two port digits of a pair ("12" for OneTwo); other names as they are.
        /// </summary>
        internal static string PairText(MTEnum.MixedModePortPairEnum pair)
        {
            // Each pair maps to its two port digits in the enum's own order, so OneTwo and TwoOne
            // give different texts ("12" and "21").
            switch (pair)
            {
                case MTEnum.MixedModePortPairEnum.OneTwo: return "12";
                case MTEnum.MixedModePortPairEnum.TwoOne: return "21";
                case MTEnum.MixedModePortPairEnum.OneThree: return "13";
                case MTEnum.MixedModePortPairEnum.ThreeOne: return "31";
                case MTEnum.MixedModePortPairEnum.TwoThree: return "23";
                case MTEnum.MixedModePortPairEnum.ThreeTwo: return "32";
                case MTEnum.MixedModePortPairEnum.OneFour: return "14";
                case MTEnum.MixedModePortPairEnum.FourOne: return "41";
                case MTEnum.MixedModePortPairEnum.TwoFour: return "24";
                case MTEnum.MixedModePortPairEnum.FourTwo: return "42";
                case MTEnum.MixedModePortPairEnum.ThreeFour: return "34";
                case MTEnum.MixedModePortPairEnum.FourThree: return "43";
                // Any value not listed falls back to its enum name instead of throwing, so the
                // label still carries readable text.
                default: return pair.ToString();
            }
        }

        /// <summary>
        /// Gives a single-ended port's digit, so Port3 gives "3". Values outside Port1 to Port4
        /// fall back to their enum name, as in PairText.
        /// </summary>
        internal static string PortText(MTEnum.MixedModeSingleEndedPortEnum port)
        {
            switch (port)
            {
                case MTEnum.MixedModeSingleEndedPortEnum.Port1: return "1";
                case MTEnum.MixedModeSingleEndedPortEnum.Port2: return "2";
                case MTEnum.MixedModeSingleEndedPortEnum.Port3: return "3";
                case MTEnum.MixedModeSingleEndedPortEnum.Port4: return "4";
                default: return port.ToString();
            }
        }
    }

    [Serializable]
    internal class M2PSetup : IM2PSetup
    {
        public MTEnum.MixedModeType Type { get { return MTEnum.MixedModeType.OneDifferentialPair; } }
        public MTEnum.MixedModePortPairEnum Pair1 { get; set; } = MTEnum.MixedModePortPairEnum.OneTwo;
        /// <summary>
        /// Rebuilt on each read, so setting Pair1 to ThreeFour turns the label into "(34)" with no
        /// further call.
        /// </summary>
        public string PortLabel { get { return "(" + MXPSetups.PairText(Pair1) + ")"; } }
    }

    [Serializable]
    internal class M3PSetup : IM3PSetup
    {
        public MTEnum.MixedModeType Type { get { return MTEnum.MixedModeType.OneDifferentialPairOneSingleton; } }
        public MTEnum.MixedModePortPairEnum Pair1 { get; set; } = MTEnum.MixedModePortPairEnum.OneTwo;
        public MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort1 { get; set; } = MTEnum.MixedModeSingleEndedPortEnum.Port3;
        /// <summary>
        /// With the defaults OneTwo and Port3 this reads "(12,3)". The pair's two digits stay
        /// joined and the single-ended port follows a comma.
        /// </summary>
        public string PortLabel { get { return "(" + MXPSetups.PairText(Pair1) + "," + MXPSetups.PortText(SingleEndedPort1) + ")"; } }
    }

    [Serializable]
    internal class M4POneDiffSetup : IM4POneDiffSetup
    {
        public MTEnum.MixedModeType Type { get { return MTEnum.MixedModeType.OneDifferentialPairTwoSingletons; } }
        public MTEnum.MixedModePortPairEnum Pair1 { get; set; } = MTEnum.MixedModePortPairEnum.OneTwo;
        public MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort1 { get; set; } = MTEnum.MixedModeSingleEndedPortEnum.Port3;
        public MTEnum.MixedModeSingleEndedPortEnum SingleEndedPort2 { get; set; } = MTEnum.MixedModeSingleEndedPortEnum.Port4;
        public string PortLabel
        {
            // With the defaults OneTwo, Port3 and Port4 this reads "(12,3,4)".
            get { return "(" + MXPSetups.PairText(Pair1) + "," + MXPSetups.PortText(SingleEndedPort1) + "," + MXPSetups.PortText(SingleEndedPort2) + ")"; }
        }
    }

    [Serializable]
    internal class M4PTwoDiffSetup : IM4PTwoDiffSetup
    {
        public MTEnum.MixedModeType Type { get { return MTEnum.MixedModeType.TwoDifferentialPairs; } }
        public MTEnum.MixedModePortPairEnum Pair1 { get; set; } = MTEnum.MixedModePortPairEnum.OneTwo;
        public MTEnum.MixedModePortPairEnum Pair2 { get; set; } = MTEnum.MixedModePortPairEnum.ThreeFour;
        /// <summary>
        /// With the defaults OneTwo and ThreeFour this reads "(12,34)". Each pair is formatted on
        /// its own, so the label shows whatever two pairs are set.
        /// </summary>
        public string PortLabel { get { return "(" + MXPSetups.PairText(Pair1) + "," + MXPSetups.PairText(Pair2) + ")"; } }
    }
}
