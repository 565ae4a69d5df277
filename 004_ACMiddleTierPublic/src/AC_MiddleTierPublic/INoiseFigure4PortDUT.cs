using System;
using System.Collections.Generic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Four-port DUT noise figure with a selectable differential cal method and combiner handling.
    /// </summary>
    public interface INoiseFigure4PortDUT : IAbstractNoiseFigure
    {
        //DiffNF methods change event
        event EventHandler<OneParamEventArg<MTEnum.DiffNoiseFigureCalMethod>> DiffNFMethodChangedEvent;
        event EventHandler<OneParamEventArg<MTEnum.OutputCombinerMeasurement>> OutputCombinerMeasChangedEvent;
        event EventHandler<OneParamEventArg<MTEnum.NoiseFigureResponseConfigurationEnum>> MainDUTModeChangedEvent;
        
        MTEnum.DiffNoiseFigureCalMethod  DiffNFMethod { get; set;}

        /*
        explain:  to indicate combiner data needs to be re-interpolate after a
        sweep-type change (i.e., from sweep-points to sweep-by-Hz or vice versa) or
        number-of-points change (i.e., prior to data load)	
        this flag is necessary because the 4-port noise figure engine must interpolate
        combiner data before the measurement starts (i.e., before OnSweepDataReceived)
        */
        bool NeedToReInterpolateCombinerData { get; set; }

        INoiseFigureDeviceChar4PortDUT DeviceCharacterization { get; }

        // NFmethod takes advantage of combinerPortsAssignment as the 2-port combiner port assignment
        IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> CombinerPortsAssignment { get; set;}

        /// <summary>
        /// needToSave decides whether the loaded data is also saved.
        /// </summary>
        void LoadSParameterCombinerData(string filename, bool needToSave);
        bool SParameterCombinerDataIsLoaded { get; set; }

        MTEnum.OutputCombinerMeasurement CombinerMeasurement { get; set;}
        MTEnum.NoiseFigureResponseConfigurationEnum CorrelatedMainDUTmode { get; set;}
    }
}
