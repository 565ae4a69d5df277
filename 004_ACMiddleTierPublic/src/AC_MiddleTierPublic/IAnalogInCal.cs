/*
 * Declares the contract for running an external analog-in calibration. Perform starts it and
 * AbortCal may stop it. Progress comes through PercentageComplete and its change event, and the
 * outcome comes from CalStatusEvent, CalInfo or a wait on CalCompleteAutoEvent. SaveCal and
 * LoadCal move the calibration to or from a named file.
 */
using System;
using System.Threading;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.PostProcessing;
 
namespace AC_MiddleTierPublic
{
    /*---------------------------------------------------------------------
     Class Name          : IAnalogInCal
     Description         : Provides way to perform Ext Analog in calibration
     <summary>
     Member Functions    : None
     Public Members      : 1) Perform() - kick off the log-linear cal
     Events              : OneParamEventArg.CalStatusEvent - Informs the user that there is something b) wrong with the calibration.
     Constructor         : None
     Modification History: 
     -----------------------------------------------------------------------*/
    public interface IAnalogInCal
    {
        /// <summary>
        /// Status travels as an MTEnum.CalStatus value wrapped in OneParamEventArg, the same
        /// argument type the abort event uses.
        /// </summary>
        event System.EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
        event System.EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
        event System.EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;

        IHardwareCalStatus CalInfo  { get;}
        void Perform();
        void AbortCal();
        /// <summary>
        /// Both file methods report success only through their bool result, so callers check it
        /// before relying on the file.
        /// </summary>
        bool SaveCal(string fileName);
        bool LoadCal(string fileName);
        float PercentageComplete { get;}
        /// <summary>
        /// Auto-reset, so a successful wait releases one waiter.
        /// </summary>
        System.Threading.AutoResetEvent CalCompleteAutoEvent {get;}
    }
}
