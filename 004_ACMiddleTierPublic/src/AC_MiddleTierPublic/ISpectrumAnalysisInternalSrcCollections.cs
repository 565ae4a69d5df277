/*
 * Collection of internal source settings indexed by IntSrcEnum, with collection-level flags for
 * common offset, phase synchronization, phase offset and dual driving ports. Because it declares
 * GetEnumerator, a foreach loop can run over it directly even though it does not extend
 * IEnumerable. UpdateSrcSettingEvent names the source that changed, while
 * UpdateOtherSrcSettingEvent carries no data.
 */
using System;
using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Internal source collections for spectrum analysis. The collection includes internal sources CW and offsets.
    /// </summary>
    public interface ISpectrumAnalysisInternalSrcCollections
    {
        event EventHandler<OneParamEventArg<MTEnum.IntSrcEnum>> UpdateSrcSettingEvent;
        event EventHandler UpdateOtherSrcSettingEvent;
        int Count { get; }
        ISpectrumAnalysisInternalSrcSettings this[MTEnum.IntSrcEnum key] { get; }
        IEnumerator<ISpectrumAnalysisInternalSrcSettings> GetEnumerator();
        bool IsCommonOffsetOn { get; set; }
        bool IsPhaseSynchronizationOn { get; set; }
        double PhaseOffsetValue { get; set; }
        MTEnum.DualDrivePorts DualDrivingPorts { get; set; }
        MTEnum.DualDrivePorts DualDrivingPortIgnoringActiveSrc { get; }
    }
}
