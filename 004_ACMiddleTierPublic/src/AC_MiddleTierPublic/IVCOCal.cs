using System;
using System.Threading;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Tells whether a self-test was asked for from the display or remotely.
    /// </summary>
    public enum SelfTestRequestor { Display, Remote, Analyzer, AgileCal, User = Display, MainGui = Display, fromFrontPanel = Display };
    /// <summary>
    /// Unassigned comes last, so it is the only value that does not report the outcome of a run.
    /// </summary>
    public enum eStatus
    {
        PASS,
        FAIL,
        ABORTED,
        SENSOR_NOT_CONNECTED,
        IN_PROGRESS,
        Unassigned
    }
    /// <summary>
    /// Definition of the PowerCalPointInfo struct that returns detailed information from individual 
    /// power cal points.
    /// </summary>
    public struct PowerCalPointInfo
    {
        /// <summary>
        /// Attenuation is an int here, while PowerCalDataPoint holds it as a double for the same
        /// kind of point.
        /// </summary>
        public int Index;
        public int CurrAttenuation;
        public float Reading;
        public float DeltaReading;
    }
    /// <summary>
    ///  Definition of the PowerCalRecord
    /// </summary>
    public struct PowerCalRecord
    {
        public double Frequency;
        /// <summary>
        /// A 16-bit attenuator setting; RetryCount counts the attempts made at this frequency.
        /// </summary>
        public ushort AttenValueSet;
        public double TargetValue;
        public bool IsFailed;
        public uint SourcePower;
        public float PowerReading;
        public int RetryCount;
    }
    /// <summary>
    /// Definition of the PowerCalDataPoint struct that returns detailed information from individual 
    /// power cal points.
    /// </summary>
    public struct PowerCalDataPoint
    {
        public double Frequency;
        public double CurrAttenuation;
        public float Reading;
        public double DeltaReading;
    }
    /// <summary>
    /// Definition of the PowerCalStamp struct that returns detailed information about the
    /// last cal performed.  The CalValidFlag tells whether the power cal is valid.
    /// </summary>
    public struct PowerCalStamp
    {
        /// <summary>
        /// Stamp of the last cal; use it only while CalValidFlag is true.
        /// </summary>
        public DateTime Date;
        public FrequencyRange FreqRange;
        public int Temperature;
        public int Port;
        public bool CalValidFlag;
    }
    /// <summary>
    /// Runs a VCO calibration; its progress, status and abort completion arrive through events.
    /// </summary>
    public interface IVCOCal 
    {
        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
        event EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;
        /// <summary>
        /// An AutoResetEvent lets one waiting thread through per signal and then resets, so only
        /// one waiter sees each completion.
        /// </summary>
        AutoResetEvent CalCompleteAutoEvent { get; }
        float PercentageComplete { get; }
        void Perform();
        /// <summary>
        /// Completion of an abort is reported through CalAbortCompleteEvent rather than returned.
        /// </summary>
        void AbortCal();
        IHardwareCalStatus CalInfo { get; }

    }
}
