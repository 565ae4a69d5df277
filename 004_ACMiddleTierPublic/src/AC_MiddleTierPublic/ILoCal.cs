/*
 * Defines an LO calibration run for each hardware band. Perform takes the band and AbortCal stops
 * the run. Status, progress, band changes, power meter errors and abort completion are reported
 * through events. The high-band and low-band power meter channels are settable, and there are
 * separate status objects for the overall, high-band and low-band results. A calibration can be
 * saved whole or per band, and it can be loaded from a file.
 */
using System;
using System.Threading;


namespace AC_MiddleTierPublic
{
    public interface ILoCal
    {
        event System.EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
        event System.EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
        event EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;
        event EventHandler<OneParamEventArg<MTEnum.HardwareCalBand>> CurrentCalBandPerformChangeEvent;
        event System.EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> PowerMeterErrorEvent;
        event EventHandler<System.EventArgs> ProcessCalDataEvent;

        AutoResetEvent CalCompleteAutoEvent { get; }
        void Perform(MTEnum.HardwareCalBand band); // there is no event for this method.  the actual status is controlled by CalStatusEvent.
        void AbortCal();
        bool SaveCal(string fileName);
        bool LoadCal(string fileName);
        bool SaveCal(string fileName, MTEnum.HardwareCalBand bandType);

        float PercentageComplete { get; }
        MTEnum.PowerMeterChannel HighBandPowerMeterChannel { get; set; }
        MTEnum.PowerMeterChannel LowBandPowerMeterChannel { get; set; }
        MTEnum.HardwareCalBand CalBandPerform { get; }
        MTEnum.HardwareCalBand CurrentCalBandPerform { get; }
        IHardwareCalStatus CalInfo { get; }
        IHardwareCalStatus HighBandCalInfo { get; }
        IHardwareCalStatus LowBandCalInfo { get; }

        bool AnyLOCalExistsForSource();
    }
}
