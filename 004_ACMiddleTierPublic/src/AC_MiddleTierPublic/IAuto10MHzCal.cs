using System;
using System.Threading;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Runs the 10 MHz reference calibration. Progress, status, abort and errors are all reported
    /// through events.
    /// </summary>
    public interface IAuto10MHzCal
    {
        
        
        /// <summary>
        /// If the midtier would like the presentation tier to run the cal
        /// it fires an event with this argument.
        /// </summary>
        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
        /// <summary>
        /// Starts the cal. CalStatusEvent may ask the presentation tier to run it.
        /// </summary>
        void Perform();


        /// <summary>
        /// Fires an event to the presentation tier to pass the cal status. After the
        /// presentation tier finished event has finished running the cal calls
        /// RunCalThreadDoWork.
        /// </summary>
        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
        /// <summary>
        /// Requests an abort. Completion is signalled through CalAbortCompleteEvent.
        /// </summary>
        void AbortCal();


        /// <summary>
        /// Signalled when the cal completes, so a waiting thread can block on it.
        /// </summary>
        AutoResetEvent CalCompleteAutoEvent {get;}

        /// <summary>
        /// The percentage of the 10 MHz auto cal complete.
        /// </summary>
        float PercentageComplete { get; }

        /// <summary>
        /// An event that will transmit the percentage of the
        /// 10 MHz auto cal complete.
        /// </summary>
        event EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;



        /// <summary>
        /// All the info that has to do with the 10 MHz cal
        /// that is displayed on the Step Gauge Panel.  _not_ the Step Gauge Cal
        /// </summary>
        IHardwareCalStatus CalInfo { get;}

        // This event is fired whene ever an error occurs while getting data from
        // the frequency counter 
        event EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>> TenMHzCalMaxErrEvent;

        /// <summary>
        /// Raised with the frequency counter error kind and a display severity when a read fails.
        /// </summary>
        event EventHandler<TwoParamEventArgs<MTEnum.FreqCounterError, MTEnum.DisplayInfoType>> FreqCounterErrorEvent;
    }
}
