/*
 * Presents a digitizer processing setup as values that can be read. These are on state, mode,
 * sync, pulse generators, measurements, capture duration, CW frequency, point count and
 * pulse-profile flags. ADCFreq is the only member with a setter.
 */
using System;
using System.Collections.Generic;


namespace AC_MiddleTierPublic
{
    public interface IDigitizerAppCalSetup
    {
        bool IsOn { get; }
        
        MTEnum.DigitizerProcessingMode ProcessingMode { get; }

        //Sync parameters
        MTEnum.PulseSyncType SyncType { get; }

        Double RepetitionInterval { get; }

        Double RepetitionFrequency { get; }

        //4 pulse gen params
        IDictionary<MTEnum.PulseGeneratorName, IPulseGenerator> PulseGenerators { get; }

        //pulse measurement params (only one is reported
        IDictionary<MTEnum.PulseReceiverType, IPulseMeasurementParameters> Measurements { get; }

        //Misc configuration parameters
        bool CoupleRcvrInfo { get; }

        Double CaptureDuration { get; }

        bool IsNotPIP { get; }

        double CwFreq { get; }

        UInt32 NumPoints { get; }

        bool IsContinuousPulseMode { get; }

        bool IsCProfile { get; }

        ulong ADCFreq { get; set; }

    }
}
