/*
 * Declares one channel's spectrum analysis setup: sweep and detection modes, image rejection, spur
 * reduction, automatic IF gain, the frequency, RBW and internal source sub-objects, and the
 * modular BB band and leveling. Six plain events report changes to these groups without carrying
 * data. As with IPulse, ConfigureAndValidateSetup and ValidateSetup return a status object, and
 * the last result is held as a string that callers may also set.
 */
using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// For all spectrum analysis setups.
    /// </summary>
    public interface ISpectrumAnalysis
    {
        event EventHandler ModularBBParamChangeStatusEvent;
        event EventHandler SweepModeChangeStatusEvent;
        event EventHandler DetectionModeChangeStatusEvent;
        event EventHandler ImageRejectionChangeStatusEvent;
        event EventHandler SpurReductionModeChangeStatusEvent;
        event EventHandler GainRangingModeChangeStatusEvent;
        MTEnum.ChannelEnum ChannelNum { get; }
        MTEnum.CreationType CreationType { get; }
        MTEnum.SAMode SweepMode { get; set; }
        MTEnum.SADetectionMode ClassicalDetectionMode { get; set; }
        bool IsOn { get; }

        ISpectrumAnalysisFrequencyControl FrequencyControl { get; }
        bool IsImageRejectionOn { get; set; }
        bool IsSpurReductionOn { get; set; }
        bool IsAutomaticIFGainOn { get; set; }
        ISpectrumAnalysisRBWSetup RBWSetup { get; }
        ISpectrumAnalysisInternalSrcCollections InternalSrcSettings { get; }

        // Modular BB
        bool IsModularBBOn { get; set; }
        MTEnum.ModularBand ModularBandType { get; set; }
        MTEnum.SourceLeveling ModBBSourceLevelingType { get; set; }
        string LastConfigureAndValidateSetupResult { get; set; }
        ISpectrumAnalysisStatus ConfigureAndValidateSetup();
        ISpectrumAnalysisStatus ValidateSetup();
        void ConfigureDefineToValidSetup();
        void UpdateRBWDueToSpanChange();
    }
}
