/*
 * Base for TMS measurement states: holds the processor reference and the single-sweep trigger
 * flag. Its ratio-storing hook returns 0 unless a subclass overrides it.
 */
using RalleRa;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    class MeasurePhaseAndAmplitudeBase
    {
        protected ITMSProcessor tmsProcessor;
        protected bool triggerSingleSweepAllowed = true;

        protected MeasurePhaseAndAmplitudeBase()
        {

        }

        protected virtual int StoreCommonDifferentialRatioData(int startIndex, int stopIndex, MeasurementTerms type)
        {
            return 0;
        }

    }
}
