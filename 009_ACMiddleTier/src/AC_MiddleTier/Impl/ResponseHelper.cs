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
            // A measurement may stand under several names (W_OVER_R_AB is A1A2B1B2): the
            // receivers come from its MEASTRL_MEAS_ name.
            ushort bits = 0;
            foreach (string name in Enum.GetNames(typeof(MTEnum.MTMeasParam)))
            {
                if (bits == 0 && param.Equals(Enum.Parse(typeof(MTEnum.MTMeasParam), name)))
                    bits = ReceiverBits(name);
            }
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

        /// <summary>The response-table bits of the S-parameters the channel's traces last needed.</summary>
        private static ushort sParamNeededBits;

        /// <summary>
        /// The response-table bit of the S-parameter buffer (ResponseTableBitField.VAL_RESPONSE_*)
        /// a response reads, as the calibrator's buffer copy pairs them; 0 for a response that
        /// reads none.
        /// </summary>
        private static ushort SParamTableBit(MTEnum.ResponseEnum paramName)
        {
            switch (paramName)
            {
                case MTEnum.ResponseEnum.S11: return ResponseTableBitField.VAL_RESPONSE_S21;
                case MTEnum.ResponseEnum.S21: return ResponseTableBitField.VAL_RESPONSE_S21A;
                case MTEnum.ResponseEnum.S12: return ResponseTableBitField.VAL_RESPONSE_ASAVB;
                case MTEnum.ResponseEnum.S22: return ResponseTableBitField.VAL_RESPONSE_BSAVA;
                case MTEnum.ResponseEnum.S33: return ResponseTableBitField.VAL_RESPONSE_S43ReceiveOnly;
                case MTEnum.ResponseEnum.S13: return ResponseTableBitField.VAL_RESPONSE_S13C;
                case MTEnum.ResponseEnum.S14: return ResponseTableBitField.VAL_RESPONSE_S14CD;
                default: return 0;
            }
        }

        /// <summary>
        /// Whether the trace's response reads an S-parameter buffer of the transmission/reflection
        /// table (so secondary match correction applies to it).
        /// </summary>
        internal static bool DetermineSParamNeededInTR(BitFieldClass measParamNeeded, MTEnum.ResponseEnum paramName)
        {
            return SParamTableBit(paramName) != 0;
        }

        /// <summary>
        /// The response-table bits of the S-parameter buffers that the calibrator's traces read;
        /// the calibrator copies only those after a sweep.
        /// </summary>
        internal static ushort DetermineSParamNeededInTR(AC_MiddleTierPublic.PostProcessing.IRFCalibrator calibrator)
        {
            ushort bits = 0;
            PostProcessing.RFCalibrator rf = calibrator as PostProcessing.RFCalibrator;
            if (rf != null && rf.TraceCollection != null)
            {
                foreach (ITrace trace in rf.TraceCollection)
                {
                    if (trace != null && trace.Response != null)
                        bits |= SParamTableBit(trace.Response.ParamName);
                }
            }
            sParamNeededBits = bits;
            return bits;
        }

        /// <summary>
        /// Resets the helper's recorded state: the S-parameter bits become all needed (true) or
        /// none (false) until the next DetermineSParamNeededInTR.
        /// </summary>
        internal static void ResetAllVariables(bool state)
        {
            sParamNeededBits = state ? ushort.MaxValue : (ushort)0;
        }
    }
}
