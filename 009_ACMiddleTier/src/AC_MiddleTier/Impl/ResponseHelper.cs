using System;
using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Translates a measurement (the receivers one sweep measures, as named in the measurement
    /// translation table: MEASTRL_MEAS_A1B1B2 measures A1, B1 and B2) into the receiver bits of
    /// the response table (MTEnum.ParamDefEnum), which the responses' bit fields are matched
    /// against.
    /// </summary>
    internal static class ResponseHelper
    {
        /// <summary>Receivers 3 and 4 (A3, A4, B3, B4) exist only with the external ports test set.</summary>
        private const ushort TwoPortReceivers =
            (ushort)(MTEnum.ParamDefEnum.A1 | MTEnum.ParamDefEnum.A2 | MTEnum.ParamDefEnum.B1 | MTEnum.ParamDefEnum.B2);

        internal static ushort ConvertMTMeasParamToAppropriateBit(MTEnum.MTMeasParam param, bool isExternalTestSetOn)
        {
            ushort bits = ReceiverBits(param.ToString());
            return isExternalTestSetOn ? bits : (ushort)(bits & TwoPortReceivers);
        }

        internal static ushort ConvertMTMeasParamToAppropriateBit(DspConst.MEAS_PARAM param)
        {
            return ReceiverBits(param.ToString());
        }

        /// <summary>
        /// The bits of the receivers named after "MEASTRL_MEAS_" (up to an "_" suffix such as
        /// _mp70): each letter A or B with its port digit 1 to 4.
        /// </summary>
        private static ushort ReceiverBits(string name)
        {
            const string prefix = "MEASTRL_MEAS_";
            if (!name.StartsWith(prefix, StringComparison.Ordinal))
                return 0;
            string receivers = name.Substring(prefix.Length);
            int end = receivers.IndexOf('_');
            if (end >= 0)
                receivers = receivers.Substring(0, end);
            ushort bits = 0;
            for (int i = 0; i + 1 < receivers.Length; i += 2)
            {
                char kind = receivers[i];
                int port = receivers[i + 1] - '1';
                if (port < 0 || port > 3)
                    return 0;
                if (kind == 'A')
                    bits |= (ushort)((ushort)MTEnum.ParamDefEnum.A1 << port);
                else if (kind == 'B')
                    bits |= (ushort)((ushort)MTEnum.ParamDefEnum.B1 << port);
                else
                    return 0;
            }
            return bits;
        }
    }
}
