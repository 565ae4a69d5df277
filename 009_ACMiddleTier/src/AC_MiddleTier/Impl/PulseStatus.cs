/*
 * These are the result objects of a pulse setup validation. PulseGeneratorStat holds a list of
 * status codes for one generator. PulseStatus groups generator entries, per-receiver measurement
 * entries, other errors and warnings. The apply-mode setters in PulseMeasurements commit a change
 * only when OveralStat reads PULSE_VALID_NO_ERROR.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic;
namespace AC_MiddleTier.Impl
{
    class PulseGeneratorStat : IPulseGeneratorStat
    {
        List<MTEnum.PulseValidStatus> stat;

        public PulseGeneratorStat()
        {
            // Capacity 4 is only the starting size; the list grows past it.
            stat = new List<MTEnum.PulseValidStatus>(4);
        }
        #region IPulseGeneratorStat Members

        public IList<MTEnum.PulseValidStatus> Stat
        {
            get { return stat; }
        }

        #endregion
    }


    class PulseStatus : IPulseStatus
    {
        private IDictionary<MTEnum.PulseGeneratorName, IPulseGeneratorStat> generatorStat;
        private IDictionary<MTEnum.PulseReceiverType, MTEnum.PulseValidStatus> measurementStat;
        IList<MTEnum.PulseValidStatus> otherErrors;
        IList<MTEnum.PulseWarningStatus> warnings;

        public PulseStatus()
        {
            // The collections are created once and returned by reference from the properties, so
            // callers fill them in place.
            generatorStat =
                new Dictionary
                    <AC_MiddleTierPublic.MTEnum.PulseGeneratorName, IPulseGeneratorStat>();
            measurementStat = new Dictionary<MTEnum.PulseReceiverType, MTEnum.PulseValidStatus>();
            otherErrors = new List<MTEnum.PulseValidStatus>();
            warnings = new List<MTEnum.PulseWarningStatus>();
        }


        public IDictionary<AC_MiddleTierPublic.MTEnum.PulseGeneratorName, IPulseGeneratorStat> GeneratorStat
        {
            get { return generatorStat; }
        }

        public IDictionary<AC_MiddleTierPublic.MTEnum.PulseReceiverType, AC_MiddleTierPublic.MTEnum.PulseValidStatus> MeasurementStat
        {
            get { return measurementStat; }
        }

        public AC_MiddleTierPublic.MTEnum.PulseValidStatus OveralStat
        {
            get {
                // Counts entries, not their values: even a PULSE_VALID_NO_ERROR entry in any of
                // these three collections yields PULSE_VALID_CHECK_ERRORS. Warnings never affect
                // the result.
                if (measurementStat.Count > 0 || generatorStat.Count > 0 || otherErrors.Count > 0)
                {
                    return MTEnum.PulseValidStatus.PULSE_VALID_CHECK_ERRORS;
                }
                else
                    return MTEnum.PulseValidStatus.PULSE_VALID_NO_ERROR; }
        }

        public IList<AC_MiddleTierPublic.MTEnum.PulseValidStatus> OtherErrors
        {
            get { return otherErrors; }
        }

        public IList<AC_MiddleTierPublic.MTEnum.PulseWarningStatus> Warnings
        {
            get { return warnings; }
        }
    }
}
