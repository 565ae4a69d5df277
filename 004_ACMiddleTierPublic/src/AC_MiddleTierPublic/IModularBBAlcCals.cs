/*
 * Declares a staged ALC calibration with base, IF-leveling and RF-leveling cals. It reports
 * status, progress, the current step, power-meter errors, verification failures, maximum error,
 * level band, warnings and display values through events. A cal runs on one port or on two ports
 * for a low or high band, and can be aborted.
 */
using System;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface IModularBBAlcCals
    {
        IAlcCal IFLevelingCal { get; }
        IAlcCal RFLevelingCal { get; }
        IAlcCal BaseCal { get; }
        /// <summary>
        /// CurrentAlcStep is read-only; CurrentAlcStepChangeEvent reports when it changes.
        /// </summary>
        MTEnum.ModularBBAlcEnum CurrentAlcStep { get; }

        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
        event EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;
        event EventHandler<AlcStepEventArgs> CurrentAlcStepChangeEvent;
        event EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> PowerMeterErrorEvent;
        event EventHandler<AlcVerifyEventArgs> AlcVerifyFailStatusEvent;
        event EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>> AlcMaxErrEvent;
        event EventHandler<TwoParamEventArgs<MTEnum.ALCBandEnum, MTEnum.DisplayInfoType>> AlcPwrLevelBandEvent;
        event EventHandler<TwoParamEventArgs<MTEnum.ALCWarningInfo, MTEnum.DisplayInfoType>> AlcWarningEvent;
        event EventHandler<DisplayInfoOneParamEventArgs<double>> AlcDisplayInfoWithDoubleValueEvent;
        event EventHandler<OneParamEventArg<MTEnum.LowHighCalBand>> BandPerformEvent;

        void AbortCal();

        MTEnum.ModularBBModule ModBBModule { get; }
        /// <summary>
        /// The caller passes the module to each Perform method and gets a bool back, while
        /// ModBBModule exposes the module as a read-only value.
        /// </summary>
        bool PerformOnePortLowOrHighBand(MTEnum.PortNumberEnum portNum, MTEnum.LowHighCalBand band, MTEnum.ModularBBModule module);
        bool PerformBothPortsLowOrHighBand(MTEnum.PortNumberEnum firstPort, MTEnum.PortNumberEnum secondPort, MTEnum.LowHighCalBand band, MTEnum.ModularBBModule module);
    }
}
