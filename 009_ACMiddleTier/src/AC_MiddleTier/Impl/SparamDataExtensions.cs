using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Looks up an S-parameter table by its component and port pair.
    /// </summary>
    internal static class SparamDataExtensions
    {
        /// <summary>
        /// The table of S(receiver, driving) for the given component: the S-parameter tables are
        /// named S, the 1-based receiver and driving ports, then R (raw), C (corrected) or
        /// P (post-processed), e.g. S21C.
        /// </summary>
        internal static IRatioData GetData(this ISparamDataCollection sparamData, MTEnum.SparamComponentEnum component,
            uint receiverPort, MTEnum.PortNumberEnum drivingPort)
        {
            string suffix;
            switch (component)
            {
                case MTEnum.SparamComponentEnum.Raw: suffix = "R"; break;
                case MTEnum.SparamComponentEnum.Corrected: suffix = "C"; break;
                default: suffix = "P"; break;
            }
            string name = "S" + (receiverPort + 1).ToString() + ((uint)drivingPort + 1).ToString() + suffix;
            MTEnum.SparamTableEnum key = (MTEnum.SparamTableEnum)Enum.Parse(typeof(MTEnum.SparamTableEnum), name);
            return sparamData[key];
        }
    }
}
