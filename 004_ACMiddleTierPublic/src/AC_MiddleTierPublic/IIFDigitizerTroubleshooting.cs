namespace AC_MiddleTierPublic
{
    using System;

    /// <summary>
    /// Interface for IF Digitizer Troubleshooting.
    /// </summary>
    public interface IIFDigitizerTroubleshooting
    {
        /// <summary>
        /// The bool carries the troubleshooting mode state. The sub-controls below (AAF, mux, IF
        /// cal, modulation, gain ranging, ADC, registers) belong to that mode, and SetToDefault
        /// returns all of them to defaults. PerformIFDigitizerCheckStatus runs the checks; the
        /// status string and the overall CalStatus then describe that last run.
        /// </summary>
        event EventHandler<OneParamEventArg<bool>> TRModeChangeEvent;

        /// <summary>
        /// Getter for AAF Controls
        /// </summary>
        ITSAAFControl AAFControl { get; }
        /// <summary>
        /// Getter for Mux ADC Controls
        /// </summary>
        ITSMuxControl MuxControl { get;}
        /// <summary>
        /// Getter for IF Cal Controls
        /// </summary>
        ITSIFCalControl IFCalControl { get; }
        /// <summary>
        /// Getter for ModulationControl
        /// </summary>
        ITSModulationControl ModulationControl { get; }
        /// <summary>
        /// Getter for GainRanging Controls
        /// </summary>
        ITSGainRangingControl GainRangingControl { get; }
        /// <summary>
        /// Getter for ADC Controls
        /// </summary>
        ITSADCControl ADCControl { get; }
        /// <summary>
        /// Troubleshooting Mode On/Off Flag
        /// </summary>
        bool TRModeEnabled{get;set;}
        /// <summary>
        /// Gets the RegisterControl object
        /// </summary>
      
        ITSRegisterControl RegControl { get; }
        /// <summary>
        /// This method sets all Troubleshooting Mode Controls to default states.
        /// </summary>
        void SetToDefault();
        /// <summary>
        /// Method to get the Last Overall Check Status string 
        /// </summary>
        /// <returns> Last Check Status string </returns>
        string IFDigitizerCheckStatus { get; }
        /// <summary>
        /// Method that is called to Perform All Checks and Get Status..
        /// </summary>
        void PerformIFDigitizerCheckStatus();
        /// <summary>
        /// Gets the Overall Check Status for the last IF Digitizer Check
        /// </summary>
        /// <returns>CalStatus with the overall Check status</returns>
        MTEnum.CalStatus LastIFDigitizerCheckStatusOverallResult{get;}
    }

}
