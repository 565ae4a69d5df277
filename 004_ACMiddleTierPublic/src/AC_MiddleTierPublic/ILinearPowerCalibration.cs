/*
 * Defines a linear power calibration run. Perform starts it and AbortCal stops it. Progress,
 * status, power meter errors and abort completion come back through events, while
 * PercentageComplete and CalInfo can be polled. Target and source start powers are settable, but
 * their stop powers are read-only. Several bool flags and a sensor name describe the sensor needs,
 * and SaveCal writes to a file and returns a bool.
 */
using System;
using System.Threading;

namespace AC_MiddleTierPublic
{
    public interface ILinearPowerCalibration
    {

        event System.EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> PowerMeterErrorEvent;
        event System.EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
        event System.EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
        event System.EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;
        event System.EventHandler<OneParamEventArg<float>> TargetStartPowerChangeEvent;
        event System.EventHandler<System.EventArgs> ProcessCalDataEvent;
        event EventHandler UpdateEffRangeIfNeededEvent;

        /// <summary>
        /// An AutoResetEvent goes back to unsignaled after it releases one waiting thread, so each
        /// signal wakes only one waiter.
        /// </summary>
        AutoResetEvent CalCompleteAutoEvent { get; }
        void Perform();
        void AbortCal();
        bool SaveCal(string fileName);
        bool CheckPowerMeterConnection();
        float PercentageComplete{ get; }
        IHardwareCalStatus CalInfo { get; }
        MTEnum.PortNumberEnum CurrentPortPerform { get; }
        MTEnum.ChannelEnum CurrentChannelPerform { get; }
        float TargetStartPower { get; set; }
        float TargetStopPower{get;}
        float SourceStartPower { get; set; }
        float SourceStopPower{get;}
        bool IsUSBEricksonPowerSensorRequired { get; set; }
        bool IsUSBPowerSensorRequired { get; set; }
        string USBPowerSensorName { get; set; }
        bool IsFundPowerRequired { get; set; }
        bool IsCombinerCal { get; }
        System.Collections.Generic.List<float> InterpolatedPulseOffsetList { get; }
        System.Collections.Generic.List<uint> InterpolatedPulseDACList { get; }
    }
}
