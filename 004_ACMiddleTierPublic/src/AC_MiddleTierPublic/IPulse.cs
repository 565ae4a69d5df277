/*
 * Declares the pulse setup of one channel: generator settings keyed by generator name, receiver
 * measurement settings keyed by receiver type, and timing values such as PRI, PRF, capture
 * duration and ADC frequency. Most settings announce changes through typed events that carry one
 * or three values, while two plain events carry no data. ConfigureAndValidateSetup and
 * ValidateSetup return an IPulseStatus. Sub-objects for power cal, axis, modulation and PAE
 * control are reached through the setup.
 */
#region Using directives

using System;
using System.Collections.Generic;

#endregion

namespace AC_MiddleTierPublic
{
    public interface IPulse
    {
        event EventHandler<OneParamEventArg<bool>> UsingTwoPointFiveNanoEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.PulseSyncType>> SyncChangeEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.PulseReceiverType>> ActiveRcvrChangeEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.PulseMode>> PulseModeChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> CoupleRcvrChangeEvent;
        event EventHandler<ThreeParamEventArgs<uint>> NumberOfPointsOrPulsesChangeEvent;
        /// <summary>
        /// These two events carry no values, so a listener reads the current settings back from the
        /// setup.
        /// </summary>
        event EventHandler PriOrPrfRangeChangeEvent;
        event EventHandler MeasurementRangeChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> ZoomMarkerIsOnChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> PGOnOnlyDuringMeasurementProfileChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> ContinuousAcquisitionForPIPChangeEvent;
        event EventHandler<OneParamEventArg<ulong>> ADCFreqChangeEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.ContinuousAcquisitionControlType>> ContinuousAcquisitionControlTypeChangeEvent;
        event EventHandler<OneParamEventArg<double>> CaptureDurationRelatedChangeEvents;
        event EventHandler<OneParamEventArg<MTEnum.PulseLevelingMode>> PulseLevelingModeChangeEvent;
        event EventHandler<OneParamEventArg<float>> PerPointLevelingToleranceChangeEvent;
        /// <summary>
        /// C# lets only the implementing type raise its own event, so this method is how an outside
        /// caller gets UsingTwoPointFiveNanoEvent fired.
        /// </summary>
        void ShootUsingTwoPointFiveNanoEvent();

        MTEnum.PulseReceiverType ActiveRcvrSelection { get; set; }
        MTEnum.CreationType CreationType { get; }
        MTEnum.ChannelEnum ChannelNum { get;}
        bool IsOn { get; }
        MTEnum.PulseMode PulseMode { get; set; }
        MTEnum.DigitizerProcessingMode ProcessingMode { get;}
        bool ZoomMarkerIsOn { get; set; }
        MTEnum.PulseSyncType SyncType { get; set; }
        double PRI { get; set; }
        double PRF { get; set; }
        /// <summary>
        /// Each IPulseGenerator brings its own enable flag, polarity, mode, list of width and delay
        /// entries and burst setup.
        /// </summary>
        IDictionary<MTEnum.PulseGeneratorName, IPulseGenerator> PulseGenerators { get; }
        /// <summary>
        /// Same key type as ActiveRcvrSelection and as the MeasurementStat map in IPulseStatus.
        /// </summary>
        IDictionary<MTEnum.PulseReceiverType, IPulseMeasurementParameters> PulseMeasurements { get; }
        uint ModeSelectedNumberOfPointsOrPulses { get; set; }
        uint NumberOfPointsOrPulsesInNonPIP { get; }
        MTEnum.PulseSyncType BackupSyncType { get; set; }
        bool BackupIsExternalTriggerMarkingOn { get; set; }
        bool BackupTriggerOut { get; set; }
        uint CProfilingNumPoints { get; set; }
        bool CoupleRcvrInfo { get; set; }
        /// <summary>
        /// The returned status keys its generator and receiver entries with the same enum types as
        /// PulseGenerators and PulseMeasurements.
        /// </summary>
        IPulseStatus ConfigureAndValidateSetup();
        IPulseStatus ValidateSetup();
        void ConfigureDefineToValidSetup();
        double CaptureDuration { get; }// seconds
        bool IsNotPIP { get; }
        double CwFreq { get; set; }
        IPulsePowerCal PulsePowerCal { get; }
        IPulseAxis PulseAxis { get; }
        bool IsInDefineMode { get; set; }
        string LastConfigureAndValidateSetupResult { get; }
        string LastConfigureAndValidateWarningSetupResult { get; }
        IPulseStatus LastConfigureAndValidateStatus { get; }
        uint ScaleFactorK { get; set; }
        bool IsExternalTriggerMarking { get; set; }
        bool IsExternalTriggerMarkingUsed { get; }
        bool PGOnOnlyDuringMeasurementForProfile { get; set; }
        bool PGTurnedOffInNonMeasurement { get; }
        bool ContinuousAcquisitionForPIP { get; set; }
        bool IsContinuousAcquistionUsed { get; }
        /// <summary>
        /// Same ulong type as the clock frequency that IPulseController takes when computing its
        /// PRI and capture duration limits.
        /// </summary>
        ulong ADCFreq { get; set; }
        ITSModulationControl ModulationControl { get; }
        ITSPAEAndSynchControl PAEAndSynchControl { get; }
        double GetCaptureDuration();
        bool OverrideCaptureDuration { get; set; }
        double DesiredCaptureDuration { get; set; }
        bool WithGo { get; }
        double PcToTolerance { get; set; }
        /// <summary>
        /// RestoreSpecialParameters takes no arguments, so whatever it restores has to be kept by
        /// the implementer from the matching save call.
        /// </summary>
        void SaveSpecialParameters(bool useDefineMode);
        void RestoreSpecialParameters();
        bool NewSave { get; set; }
        bool NewRestore { get; set; }
        MTEnum.ContinuousAcquisitionControlType ContinuousAcquisitionControlType { get; set; }
        double GetAppropriateCaptureDurationWithOverride();
        void CheckForSaveRestoreSpecialParameters(bool useDefineMode, MTEnum.ContinuousAcquisitionControlType continuousAcquisitionControlType);
        /// <summary>
        /// This overload takes a pulse mode, so a caller can get the duration for a mode other than
        /// the current PulseMode.
        /// </summary>
        double GetAppropriateCaptureDurationWithOverride(MTEnum.PulseMode mode);
        int GetProcessingNumPoints();
        bool AnyPGEnabled { get; }
        MTEnum.PulseLevelingMode LevelingMode { get; set; }
        void RefreshPulsePowerCalBuffers();
        float PerPointLevelingTolerance { get; set; }

    }
}
