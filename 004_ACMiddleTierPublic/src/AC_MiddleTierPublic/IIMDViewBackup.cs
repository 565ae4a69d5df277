/*
 * Groups per-channel settings that can be saved and put back: calibration, time domain, triggers,
 * linear frequency, power slope and internal sources. The save method and the recall method are
 * named for IMD being turned on and off.
 */
namespace AC_MiddleTierPublic
{
    using System.Diagnostics.CodeAnalysis;
    using CenterSpace.NMath.Core;

    public interface IIMDViewBackup
    {
        void SaveSetupWhenIMDisOn();
        void RecallSetupWhenIMDIsOff();

        MTEnum.ChannelEnum ChannelNum { get; }
        bool RFCalStatus { get; set; }
        bool EDEIsOn { get; set; }
        /// <summary>
        /// Holds one time-domain mode per entry, as an array rather than a single value.
        /// </summary>
        MTEnum.TDModeEnum[] TimeDomainMode { get; set; }
        bool SweepTimeIsOn { get; set; }
        bool ImpedanceTransformationIsAppy { get; set; }
        MTEnum.TriggerType ManualTriggerType { get; set; }
        MTEnum.TriggerType GPIBTriggerType { get; set; }
        MTEnum.TriggerType ExternalTriggerType { get; set; }
        ILinearFreqBackup LinearFreqBackup { get; }
        bool ApplyPowerSlope { get; set; }
        bool RFCombinerSwitch { get; set; }
        IInternalSrcChanConfigCollection InternalSrcControl { get; set; }
    }
}
