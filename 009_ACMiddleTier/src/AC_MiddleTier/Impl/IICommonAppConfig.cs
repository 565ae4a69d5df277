using System;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.Validation;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The settings an application shares with its action class, sweeps and processing objects:
    /// active sweep type and its modes, points, IF bandwidth with its validators, sweep time,
    /// averaging and traces.
    /// </summary>
    internal interface IICommonAppConfig
    {
        MTEnum.ApplicationEnum AppName { get; }
        MTEnum.SweepTypeEnum ActiveSweepType { get; set; }
        bool IsPowerSweepMode { get; }
        bool IsPowerSweepSweptFreq { get; }
        bool IsSegmentedSweepMode { get; }
        bool IsIMDViewOn { get; }
        bool IsPulseApp { get; }
        bool IsSpectrumAnalysisApp { get; }
        bool IsDigitizerInUseApp { get; }
        bool IsAdvancedFastCWApp { get; }
        int MeasType { get; }
        int DataPoints { get; set; }
        int DisplayDataPoints { get; set; }
        MTEnum.IFBWEnum IFBW { get; set; }
        double IFBWVal { get; set; }
        RangeValidator<MTEnum.IFBWEnum> IFBWValidator { get; set; }
        IFBWNumValidator IFBWValValidator { get; set; }
        ISweepTime SweepTime { get; set; }
        float PhaseOffset { get; set; }
        AC_MiddleTierPublic.IAveraging Averaging { get; set; }
        ITraceCollection TraceCollection { get; set; }
    }
}
