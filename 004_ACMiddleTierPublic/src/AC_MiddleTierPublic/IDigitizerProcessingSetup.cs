using System;
using System.Collections.Generic;



namespace AC_MiddleTierPublic
{
    //A single channel measurement that is initiated by pulse profiling techniques
    public interface IDigitizerProcessingSetup
    {
        /// <summary>
        /// A single channel's digitizer processing setup, set up by pulse profiling.
        /// </summary>
        MTEnum.DigitzerAppType AppType { get; }

        //0 or 1
        MTEnum.ChannelEnum ChannelNum {get;}

        bool IsOn { get; }

        MTEnum.DigitizerProcessingMode ProcessingMode { get; }

        //Sync parameters
        MTEnum.PulseSyncType SyncType { get; set; }

        Double RepetitionInterval { get; set;}

        Double RepetitionFrequency { get; set;}

        //4 pulse gen params
        IDictionary<MTEnum.PulseGeneratorName, IPulseGenerator> PulseGenerators { get; }
        
        //pulse measurement params (only one is reported
        IDictionary<MTEnum.PulseReceiverType, IPulseMeasurementParameters> PulseMeasurements { get; }

        //Misc configuration parameters
        UInt32 ModeSelectedNumberOfPointsOrPulses { get; set; }

        /// <summary>
        /// The count used outside PIP mode, distinct from ModeSelectedNumberOfPointsOrPulses.
        /// </summary>
        UInt32 NumberOfPointsOrPulsesInNonPIP { get; }

        UInt32 CProfilingNumPoints { get; set; }

        Boolean CoupleRcvrInfo { get; set; }

        Double CaptureDuration { get; }

        Double CwFreq { get; set; }

        /// <summary>
        /// A scale factor that can be set independently of the point count.
        /// </summary>
        UInt32 ScaleFactorK { get; set; }

        // Determining continous mode usage

        bool IsExternalTriggerMarking { get; set;}

        /// <summary>
        /// Read-only; whether external trigger marking is actually used, as opposed to requested.
        /// </summary>
        bool IsExternalTriggerMarkingUsed { get; }
        
        bool PGTurnedOffInNonMeasurement { get; }

        bool IsContinuousAcquistionUsed { get; }

        // IFDigitizer sample rate
        UInt64 ADCFreq { get; set; }

        /// <summary>
        /// Computes the duration on demand, alongside the CaptureDuration property.
        /// </summary>
        Double GetCaptureDuration();

        // returns true if - PG1 is eabled and external trigger marking is used OR
        //                                                 TriggerDefInput has a With Go connector
        bool WithGo { get; }

        IPulseAxis PulseAxis { get; }
  
        // Supplemental parameters
        
        MTEnum.ContinuousAcquisitionControlType ContinuousAcquisitionControlType { get; set; }

        int GetProcessingNumPoints();

        bool AnyPGEnabled { get; }

        /// <summary>
        /// Sets the allowed CwFreq range. The overload that takes val also assigns a value.
        /// </summary>
        void SetCwFreqValidator(double min, double max);

        void SetCwFreqValidator(double min, double max, double val);

        bool IsNotPIPMode { get; }

        // IF Digitizer data export
        MTEnum.IFDigitizerDataExportType DataExportType { get; set; }
        
        string BinaryDataPath { get; set;}

        string MatLabFilePath { get; set;}

        /// <summary>
        /// Fills min and max through ref parameters with the allowed point count range.
        /// </summary>
        void GetMinMaxNumPointsAllowed(ref int min, ref int max); // Used for IF-Digitizer application
    }
}
