/*
 * Declares the contract for the automatic system reference calibration. Perform runs it, AbortCal
 * stops it, and callers follow it through PercentageComplete, its change event and
 * CalCompleteAutoEvent. Results arrive two ways: CalInfo holds the status and warnings of the
 * finished run, while the events report problems as they occur. Two error events carry a float
 * error size and the third an MTEnum.FreqCounterError code. Each is paired with an
 * MTEnum.DisplayInfoType, so a listener gets both the value and how it is meant to be shown.
 */
using System;
using System.Threading;

namespace AC_MiddleTierPublic
{    /*---------------------------------------------------------------------
     Interface Name      : IAutoSystemReferenceCal
     Description         : <summary>This interface configures the Auto System Reference Cal (Freq Counter Cal)
                            </summary>
     Member Functions    : None
     Public Members      : 1) IHardwareCalStatus CalInfo {get;} :ReadOnly    : This will obtain the status and warning messages of the calibration after calibration is completed
                         : 2) float PercentageComplete {get;}   :ReadOnly    : This will obtain the percentage of the calibration completed.
                         : 3) Void Perform()                    :Function    : This will perform the Freq Counter calibration (External 10 MHz and 100 MHz) and store the results in NVRAM
                         : 4) AutoResetEvent CalCompleteAutoEvent   :ReadOnly: 
     Events              : 1) TenMHzCalMaxErrEvent
                                - Informs users when the curve fitting error is large than the specified limit for 10 MHz setup.
                         : 2) HundredMHzCalMaxErrEvent
                                - Informs users when the curve fitting error is large than the specified limit for 100 MHz setup.
                         : 3) FreqCounterErrorEvent
                                - Informs user if there is a communication problem with the frequency counter or if a warning message is
                                   produced during external source/power meter cal that are not specific to the Freq Counter calibration.
                         : 4) CalStatusEvent
                                - Informs user the calibration is completed and whether there is any warning messages.
                         : 5) CalAbortCompleteEvent
                                - Informs user when the calibration is aborted.
                         : 6) PercentageCompleteChangeEvent
                                - Informs user when the percentage of the calibration is changed.
     Constructor         : None
     Modification History: 
 -----------------------------------------------------------------------*/
    public interface IAutoSystemReferenceCal
    {
        event System.EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
        event System.EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
        event System.EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;
        /// <summary>
        /// The 10 MHz and 100 MHz error events share one signature, so one handler can serve both
        /// when it does not need to know which setup raised the event.
        /// </summary>
        event System.EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>> TenMHzCalMaxErrEvent;
        event System.EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>> HundredMHzCalMaxErrEvent;
        event System.EventHandler<TwoParamEventArgs<MTEnum.FreqCounterError, MTEnum.DisplayInfoType>> FreqCounterErrorEvent;

        /// <summary>
        /// Read after CalStatusEvent fires or CalCompleteAutoEvent is set, since it describes the
        /// completed run.
        /// </summary>
        IHardwareCalStatus CalInfo { get;}
        float PercentageComplete { get;}
        void Perform();
        /// <summary>
        /// The end of an abort is reported separately, through CalAbortCompleteEvent.
        /// </summary>
        void AbortCal();
        /// <summary>
        /// Auto-reset, so a successful wait releases one waiter and resets the event.
        /// </summary>
        System.Threading.AutoResetEvent CalCompleteAutoEvent { get;}
    }
}
