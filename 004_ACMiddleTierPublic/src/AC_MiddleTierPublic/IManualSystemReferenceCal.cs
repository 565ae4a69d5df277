using System;
using System.Threading;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Reference calibration set by hand through DAC values.
    /// </summary>
    public interface IManualSystemReferenceCal
    {
        event System.EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
        event System.EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;

        event EventHandler DacNumChangeEvent;
        AutoResetEvent CalCompleteAutoEvent { get; }

        uint DacNumber {get; set;}
        uint DacNumberK2 { get; set; }
        double FrequencyNumber {get; set;}
        /// <summary>
        /// Status comes only from CalStatusEvent.
        /// </summary>
        void Perform(); // there is no event for this method.  the actual status is controlled by CalStatusEvent.
        void AbortCal();
        void SaveCal();
        /// <summary>
        /// Leaves calibration mode; call after SaveCal or AbortCal.
        /// </summary>
        void ExitCalMode();
        IHardwareCalStatus CalInfo { get; }

      
    }
}
