/*
 * Describes one channel's advanced fast CW measurement setup. The settings cover the active
 * receiver, the mode, the synch interval and frequency, the point or pulse count, capture
 * duration, CW frequency, ADC clock rate, external marking and raw data export. Most of these can
 * be set, and a matching event reports each kind of change. ChannelNum, IsOn, ProcessingMode,
 * Measurements and PulseAxis can only be read.
 */
using System;
using System.Collections.Generic;



namespace AC_MiddleTierPublic
{
    //A single channel measurement that is initiated by pulse profiling techniques
    public interface IAdvancedFastCWSetup
    {
        event EventHandler<ThreeParamEventArgs<MTEnum.PulseReceiverType>> ActiveRcvrChangeEvent;

        event EventHandler<ThreeParamEventArgs<MTEnum.AdvancedFastCWMode>> AdvancedFastCWModeChangeEvent;

        event EventHandler<ThreeParamEventArgs<bool>> CoupleRcvrChangeEvent;

        event EventHandler<ThreeParamEventArgs<UInt32>> NumberOfPointsOrPulsesChangeEvent;

        /// <summary>
        /// Carries no payload, so a handler must read SynchInterval or SynchFrequency itself to
        /// learn the new value.
        /// </summary>
        event EventHandler SynchIntervalOrFrequencyChangeEvent;

        event EventHandler MeasurementRangeChangeEvent;

        event EventHandler<OneParamEventArg<UInt64>> ADCFreqChangeEvent;

        /// <summary>
        /// A single event reports every capture-duration-related change as one double, so handlers
        /// cannot tell from the event which setting changed.
        /// </summary>
        event EventHandler<OneParamEventArg<double>> CaptureDurationRelatedChangeEvents;

        event EventHandler<ThreeParamEventArgs<MTEnum.IFDigitizerDataExportType>> DataExportTypeChangeEvents;

        event EventHandler<ThreeParamEventArgs<MTEnum.AdvancedFastCWExternalMarkingType>> ExternalSynchMarkingChangeEvent;

        MTEnum.PulseReceiverType ActiveRcvrSelection { get; set; }

        //0 or 1
        MTEnum.ChannelEnum ChannelNum { get; }

        bool IsOn { get; }

        MTEnum.DigitizerProcessingMode ProcessingMode { get; }
      
        MTEnum.AdvancedFastCWMode Mode { get; set; }

        //Sync parameters
        Double SynchInterval { get; set; }
        Double SynchFrequency { get; set; }

        //Pulse Measurement range (all our measurements)
        IDictionary<MTEnum.PulseReceiverType, IPulseMeasurementParameters> Measurements { get; }

        UInt32 ModeSelectedNumberOfPointsOrPulses { get; set; }

        Boolean CoupleRcvrInfo { get; set; }
        Double DesireCaptureDuration { get; set; }

        Double CwFreq { get; set; }
        IPulseAxis PulseAxis { get; }

        MTEnum.AdvancedFastCWExternalMarkingType ExternalMarkingType { get; set; }
  
        UInt64 ADCFreq { get; set; }
       
        int GetProcessingNumPoints();

        // IF Digitizer data export
        MTEnum.IFDigitizerDataExportType RawDataSavingType { get; set; }

        string BinaryDataPath { get; set; }

        string MatLabFilePath { get; set; }
        
    }
}
