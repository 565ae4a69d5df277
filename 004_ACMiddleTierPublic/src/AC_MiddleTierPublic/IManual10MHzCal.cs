namespace AC_MiddleTierPublic
{
    using System;
    using System.Threading;

    /// <summary>
    /// interface provides to support new z_manual 10 mhz calibration.
    /// this allows user to choose DAC to use for adjusting 10 mhz ref oscillator.
    /// clock (for manual mode calibration)
    /// </summary>
    public interface IManual10MHzCal
    {
        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
        event EventHandler DacNumChangeEvent;

        /// <summary>
        /// This is an AutoResetEvent, so each Set releases one waiting thread and any other waiter
        /// keeps blocking.
        /// </summary>
        AutoResetEvent CalCompleteAutoEvent { get; }

        uint DacNumber { get; set; }
        void Perform();
        void AbortCal();
        void SaveCal();
        void ExitCalMode();

        IHardwareCalStatus CalInfo { get; }
    }
}
