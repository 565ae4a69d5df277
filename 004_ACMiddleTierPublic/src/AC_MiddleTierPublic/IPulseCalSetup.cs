/*
 * Read-only view of pulse settings that mirrors many IPulse getters, such as PRI, PRF, sync type
 * and the generator and receiver dictionaries, but has no events. ADCFreq is its only settable
 * member, and it adds flags for continuous pulse mode and profiling.
 */
#region Using directives

using System.Collections.Generic;

#endregion

namespace AC_MiddleTierPublic
{
    public interface IPulseCalSetup
    {
        bool IsOn { get; }
        MTEnum.PulseMode PulseMode { get; }
        MTEnum.PulseSyncType SyncType { get; }
        double PRI { get; }
        double PRF { get; }
        IDictionary<MTEnum.PulseGeneratorName, IPulseGenerator> PulseGenerators { get; }
        IDictionary<MTEnum.PulseReceiverType, IPulseMeasurementParameters> PulseMeasurements { get; }
        bool CoupleRcvrInfo { get; }
        double CaptureDuration { get; }// seconds
        bool IsNotPIP { get; }
        double CwFreq { get; }
        uint NumPoints { get; }
        bool IsContinuousPulseMode  { get; }
        bool IsCProfile { get; }
        ulong ADCFreq { get; set; }
    }
}
