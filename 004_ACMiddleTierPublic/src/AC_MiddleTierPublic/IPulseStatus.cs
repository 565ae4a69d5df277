#region Using directives

using System.Collections.Generic;

#endregion

namespace AC_MiddleTierPublic
{
    // used to communicate validation result from IPulse
    public interface IPulseStatus
    {
        // the generator order is the same as IPulse
        IDictionary<MTEnum.PulseGeneratorName, IPulseGeneratorStat> GeneratorStat { get; }
        /// <summary>
        /// Validation status per receiver.
        /// </summary>
        IDictionary<MTEnum.PulseReceiverType, MTEnum.PulseValidStatus> MeasurementStat { get; }
        IList<MTEnum.PulseValidStatus> OtherErrors { get; }
        IList<MTEnum.PulseWarningStatus> Warnings { get; }
        /// <summary>
        /// Overall verdict that sums up the per-item statuses.
        /// </summary>
        MTEnum.PulseValidStatus OveralStat { get; }
    }
}
