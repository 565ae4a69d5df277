using System;
using System.Threading;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// A hardware cal as the controller (HardwareCal) runs it: it starts the cal through the
    /// cal's action class and hands the DSP's answers back to it.
    /// </summary>
    internal interface IIHardwareCal
    {
        IIActionClass ActionClass { get; }

        /// <summary>
        /// Set when the DSP has answered a cal load (LoadCalFile waits on it).
        /// </summary>
        AutoResetEvent LoadedCalCompleteEvent { get; }

        void GenerateDSPTimeStamp();
        void SetCalCompletStatus(OneParamEventArg<MTEnum.CalStatus> arg);
        void SetAbortCalStatus(OneParamEventArg<MTEnum.CalStatus> arg);
        void SendCalStatus(OneParamEventArg<MTEnum.CalStatus> arg);
        void SendProccessCalStatus(EventArgs e);
        void SendPercentageStatus(OneParamEventArg<float> e);

        float PercentageComplete { get; set; }
        void AbortCal();
        void InformPowerMeterErrors(MTEnum.PowerMeterError error, MTEnum.DisplayInfoType type);
        /// <summary>The cal's own bookkeeping once the cal has ended.</summary>
        void HandleCalEnded();
    }

    /// <summary>
    /// The cal being loaded into the hardware: which one, for which port and band, and the
    /// status the DSP answered with.
    /// </summary>
    internal interface IICurrentLoadedCal
    {
        MTEnum.HardwareCalEnum CurrentCalName { get; set; }
        MTEnum.PortNumberEnum Port { get; set; }
        DspConst.FREQ_TYPE FreqType { get; set; }
        MTEnum.CalStatus Status { get; set; }
    }

    internal class CurrentLoadedCal : IICurrentLoadedCal
    {
        public MTEnum.HardwareCalEnum CurrentCalName { get; set; }
        public MTEnum.PortNumberEnum Port { get; set; }
        public DspConst.FREQ_TYPE FreqType { get; set; }
        public MTEnum.CalStatus Status { get; set; }
    }
}
