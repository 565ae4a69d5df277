using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The helpers that show an existing cal's settings as text, check a port reassignment,
    /// unwrap a phase list and name the external source of a mixer port.
    /// </summary>
    internal static partial class HelperFunctions
    {
        /// <summary>An enum value as text: its name, with the underscores as spaces.</summary>
        private static string DisplayString(Enum value)
        {
            return value.ToString().Replace('_', ' ');
        }

        public static string ConvertCalMethodToAppropriateString(MTEnum.CalMethod method)
        {
            return DisplayString(method);
        }

        public static string ConvertLineTypeToAppropriateString(MTEnum.LineType lineType)
        {
            return DisplayString(lineType);
        }

        public static string ConvertPulseModeToAppropriateString(MTEnum.PulseMode mode)
        {
            return DisplayString(mode);
        }

        public static string ConvertTwoPortCaltypeToAppropriateString(MTEnum.TwoPortCalType type)
        {
            return DisplayString(type);
        }

        public static string ConvertPortSelectionToAppropriateString(MTEnum.TransmissionPort port)
        {
            return DisplayString(port);
        }

        public static string ConvertPortSelectionToAppropriateString(MTEnum.CalPort port)
        {
            return DisplayString(port);
        }

        public static string GetAppropriatePortNumString(MTEnum.PortNumberEnum port)
        {
            return DisplayString(port);
        }

        /// <summary>A mixer cal made with real-time power correction (RTPC).</summary>
        public static bool IsMixerRealTimeAdjustment(ICommonRFCalParams cal)
        {
            return cal != null && cal.IsMixerCalType && cal.MixerCalSetup != null
                && cal.MixerCalSetup.PowerConfigurations != null
                && cal.MixerCalSetup.PowerConfigurations.IsRealTimeAdjustment;
        }

        /// <summary>
        /// A port reassignment is valid when it maps its ports onto themselves, each to a different
        /// one.
        /// </summary>
        public static bool ValidatePortReassignment(IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> assignment)
        {
            if (assignment == null)
                return false;
            HashSet<MTEnum.PortNumberEnum> used = new HashSet<MTEnum.PortNumberEnum>();
            foreach (KeyValuePair<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> pair in assignment)
            {
                if (!assignment.ContainsKey(pair.Value) || !used.Add(pair.Value))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Unwraps a phase list in radians: a jump of more than pi between neighbours is taken as a
        /// wrap and every later point is shifted by whole turns.
        /// </summary>
        public static List<double> UnWrapPhase(List<double> phase)
        {
            List<double> result = new List<double>(phase.Count);
            double offset = 0;
            for (int i = 0; i < phase.Count; i++)
            {
                if (i > 0)
                {
                    double jump = phase[i] - phase[i - 1];
                    if (jump > Math.PI)
                        offset -= 2 * Math.PI * Math.Round(jump / (2 * Math.PI));
                    else if (jump < -Math.PI)
                        offset += 2 * Math.PI * Math.Round(-jump / (2 * Math.PI));
                }
                result.Add(phase[i] + offset);
            }
            return result;
        }

        /// <summary>
        /// The external source a mixer port selects (ExternalSrc0 … ExternalSrc3 are sources 1 … 4);
        /// any other port gives the first source.
        /// </summary>
        public static MTEnum.ExtSrcEnum GetAppropriateExtSrEnumFromMixerPort(MTEnum.MixerPortSelection port)
        {
            switch (port)
            {
                case MTEnum.MixerPortSelection.ExternalSrc1:
                    return MTEnum.ExtSrcEnum.Source2;
                case MTEnum.MixerPortSelection.ExternalSrc2:
                    return MTEnum.ExtSrcEnum.Source3;
                case MTEnum.MixerPortSelection.ExternalSrc3:
                    return MTEnum.ExtSrcEnum.Source4;
                default:
                    return MTEnum.ExtSrcEnum.Source1;
            }
        }
    }
}
