using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Status contains the validation result for spectrum analysis setup.
    /// </summary>
    public interface ISpectrumAnalysisStatus
    {
        // Attributes and behaviors
        IList<MTEnum.SAValidStatus> Errors { get; }
        IList<MTEnum.SAWarningStatus> Warnings { get; }
        /// <summary>
        /// Overall verdict that sums up the error list.
        /// </summary>
        MTEnum.SAValidStatus OverallStatus { get; }
    }
}
