using System;
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Mixed-mode responses: which topology (one differential pair, a pair with one or two
    /// single-ended ports, two pairs) a response type belongs to, its label, and which types the
    /// test set configuration allows (one pair alone without the external test set, the other
    /// topologies with it).
    /// </summary>
    internal static partial class HelperFunctions
    {
        /// <summary>
        /// Picks the setup of settings that measures responseType and the label shown for it
        /// (for example Sdd, Sdc, Sd1d2).
        /// </summary>
        internal static void SetAppropriateMixedModeLabelAndActiveSetup(MTEnum.MixedModeEnum responseType, ref string label,
            IMixedModePortSettings settings, ref IMixedModePortSetup activeSetup)
        {
            if (settings == null)
                return;
            switch (MixedModeTypeOf(responseType, SystemControl.Instance.Configuration.IsExternalPortsTestSetOn))
            {
                case MTEnum.MixedModeType.TwoDifferential:
                    activeSetup = settings.TwoDifferentialSetup;
                    break;
                case MTEnum.MixedModeType.OneDiffOneSingleton:
                    activeSetup = settings.OneDiffOneSingletonSetup;
                    break;
                case MTEnum.MixedModeType.OneDiffTwoSingletons:
                    activeSetup = settings.OneDiffTwoSingletonsSetup;
                    break;
                default:
                    activeSetup = settings.OneDifferentialSetup;
                    break;
            }
            label = MixedModeLabel(responseType);
        }

        /// <summary>
        /// The response type itself when the configuration allows its topology, else the first
        /// response of an allowed one (Sdd of one pair without the external test set, Sd1d1 of
        /// two pairs with it).
        /// </summary>
        internal static MTEnum.MixedModeEnum ValidateMixedModeResponseType(MTEnum.MixedModeEnum type, bool isExternalTestSetOn)
        {
            bool onePairOnly = MixedModeTypeOf(type, isExternalTestSetOn) == MTEnum.MixedModeType.PairOne;
            if (isExternalTestSetOn)
                return onePairOnly ? MTEnum.MixedModeEnum.SD1D1 : type;
            return onePairOnly ? type : MTEnum.MixedModeEnum.SDD;
        }

        /// <summary>The topology a mixed-mode response type is measured with.</summary>
        internal static MTEnum.MixedModeType MixedModeTypeOf(MTEnum.MixedModeEnum type, bool isExternalTestSetOn)
        {
            int value = (int)type;
            if (value >= (int)MTEnum.MixedModeEnum.FirstTwoDiffPairParam && value <= (int)MTEnum.MixedModeEnum.SC2D2)
                return MTEnum.MixedModeType.TwoDifferential;
            switch (type)
            {
                case MTEnum.MixedModeEnum.SDD:
                case MTEnum.MixedModeEnum.SDC:
                case MTEnum.MixedModeEnum.SCD:
                case MTEnum.MixedModeEnum.SCC:
                    return MTEnum.MixedModeType.PairOne;
                case MTEnum.MixedModeEnum.SXY:
                case MTEnum.MixedModeEnum.SYX:
                case MTEnum.MixedModeEnum.SYY:
                case MTEnum.MixedModeEnum.SYD:
                case MTEnum.MixedModeEnum.SYC:
                case MTEnum.MixedModeEnum.SDY:
                case MTEnum.MixedModeEnum.SCY:
                    return MTEnum.MixedModeType.OneDiffTwoSingletons;
            }
            string name = type.ToString();
            if (name.EndsWith("OneSingleton", StringComparison.Ordinal) || name.EndsWith("_ONE_S", StringComparison.Ordinal))
                return MTEnum.MixedModeType.OneDiffOneSingleton;
            if (name.EndsWith("TwoSingleton", StringComparison.Ordinal) || name.EndsWith("_TWO_S", StringComparison.Ordinal))
                return MTEnum.MixedModeType.OneDiffTwoSingletons;
            if (name.StartsWith("TwoDifferential", StringComparison.Ordinal))
                return MTEnum.MixedModeType.TwoDifferential;
            if (name.StartsWith("PairOne", StringComparison.Ordinal))
                return MTEnum.MixedModeType.PairOne;
            // other spellings belong to the topology the configuration measures by default
            return isExternalTestSetOn ? MTEnum.MixedModeType.TwoDifferential : MTEnum.MixedModeType.PairOne;
        }

        /// <summary>"S" and the mode letters in lower case: SDDOneSingleton gives Sdd, SD1C2 gives Sd1c2.</summary>
        private static string MixedModeLabel(MTEnum.MixedModeEnum type)
        {
            string name = type.ToString();
            if ((int)type > (int)MTEnum.MixedModeEnum.SC2D2)
                return name;
            name = name.Replace("OneSingleton", string.Empty).Replace("TwoSingleton", string.Empty);
            return "S" + name.Substring(1).ToLowerInvariant();
        }
    }
}
