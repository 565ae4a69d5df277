namespace AC_MiddleTierPublic
{
    using System.Collections.Generic;

    /// <Remark>This interface should only be implemented by IMDView, and IMDUtilities
    /// should ask IMDView for IIMDStatus</Remark>
    public interface IIMDStatus
    {
        /// <summary>
        /// Results keyed by tone, a list of errors not tied to any tone, and one overall status.
        /// </summary>
        IDictionary<MTEnum.ToneEnum, MTEnum.IMDStatus> ToneStatus { get; }
        IList<MTEnum.IMDStatus> OtherErrors { get; }
        MTEnum.IMDStatus OveralStat { get; }
    }
}
