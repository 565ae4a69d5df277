using System.Collections.Generic;
using AC_MiddleTier.Impl.PostProcessing;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The special (SFSTD) secondary match correction marks each response's peak as calculated
    /// so that it runs once per sweep; the application clears the marks after the last trace.
    /// </summary>
    internal partial class TransmisionReflection
    {
        /// <summary>
        /// Called after a trace's SMC pass: once the highest-numbered trace that holds a
        /// calculated SMC peak is done, every peak is marked not calculated for the next sweep.
        /// </summary>
        internal void HandleSpecialSMCHandling(MTEnum.TraceEnum traceNum)
        {
            RFCalibrator rfCal = this.RFCalibrator as RFCalibrator;
            if (rfCal == null)
                return;
            Dictionary<MTEnum.ResponseEnum, ISMCPeakParameter> peaks = rfCal.SMCPeakParameters;
            if (peaks == null || peaks.Count == 0)
                return;

            foreach (ISMCPeakParameter peak in peaks.Values)
            {
                if (peak.IsCalculated && peak.TraceNum > traceNum)
                    return;
            }
            foreach (ISMCPeakParameter peak in peaks.Values)
            {
                peak.IsCalculated = false;
            }
        }
    }
}
