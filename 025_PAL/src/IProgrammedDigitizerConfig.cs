/*
 * Holds one frequency-dependent digitizer configuration. ConfigFreqPlan, ConfigFreqPlanForIFCal
 * and the ConfigADCClock overloads take a frequency or band, and the resulting settings sit in
 * read-write uint bit fields, frequencies and band enums. Bool flags named after hardware steps
 * (ConfigurePG, ConfigureADP, ResetGainNeeded, ConfigureADCClock, ResetDDR2) sit beside them, and
 * Reset is the member named for clearing state. GainRangingCtrl has only a getter, so callers edit
 * entries of the dictionary rather than replace it.
 */
using RalleRa;
using AC_MiddleTierPublic;
using System.Collections.Generic;

namespace PAL
{
    /// <summary>
    /// Given a frequency, this calculates all the parameters required ie AAF filter, dds filter, etc
    /// Within the ApplyFreqPlan configuration function you can also configure the gain
    /// </summary>
    public interface IProgrammedDigitizerConfig
    {
        double RcvrFreq { get; set; }
        IDictionary<PALEnums.VGARefChannel, IGainRangingControl> GainRangingCtrl { get; }
        uint MuxBits { get; set; }
        uint AAFBits { get; set; }
        uint PAE_A1Bits { get; set; }
        uint PAE_A2Bits { get; set; }
        uint Synch_ModeBits { get; set; }
        double IFFreq { get; set; }
        double IFCalFreq { get; set; }
        double ADCClockFreq { get; set; }
        PALEnums.HighLowBand HighLowBand { get; set; }
        PALEnums.FreqBand IF { get; set; }
        PALEnums.FreqBand DDSADCClock { get; set; }
        PALEnums.FreqBand AAFFilter { get; set; }
        bool IsInPulse { get; set; }
        bool IsInternalCtrl { get; set; }
        /// <summary>
        /// ConfigFreqPlanForIFCal takes the same first eight arguments in the same order but has no
        /// adcFreqSet.
        /// </summary>
        void ConfigFreqPlan(double freq, bool isInPulse, bool inTS, MTEnum.AppConfigType rcvrCnfg,
         DspConst.RCVR_CONFIG cnfg, bool isPanorama, double bbFreq, bool isUsingTwoPointFiveNano, double adcFreqSet);
        void ConfigFreqPlanForIFCal(double freq, bool isInPulse, bool inTS, MTEnum.AppConfigType rcvrCnfg,
         DspConst.RCVR_CONFIG cnfg, bool isPanorama, double bbFreq, bool isUsingTwoPointFiveNano);
        /// <summary>
        /// One overload takes the ADC frequency as a double, the other a PALEnums.FreqBand value.
        /// </summary>
        void ConfigADCClock(double adcFreq);
        void ConfigADCClock(PALEnums.FreqBand bnd);
        void ResetGainToDefault(uint gain);
        /// <summary>
        /// InPulse and InInternalCtrl are get-only uint properties, separate from the read-write
        /// bools IsInPulse and IsInternalCtrl.
        /// </summary>
        uint InPulse { get; }
        uint InInternalCtrl { get; }
        uint IFCalOnSwitch { get; set; }
        uint VGA_IFCGain { get; set; }
        uint ModGenGain { get; set; }
        bool InTSMode { get; set; }
        uint A1ModOn { get; set; }
        uint A2ModOn { get; set; }
        double ModGenDDSFreq { get; set; }
        uint DDSFilter { get; set; }
        uint DDSClckDistribution { get; set; }
        void ConfigMuxBitForNonPulse();
        void ConfigModulationForNonPulse();
        void ConfigADCForNonPulse();
        IHardwareIFBoardParameters IFBoardParameters { get; set; }
        double CaptureDuration { get; set; }
        uint AdcFreqSelect { get; set; }
        void Reset();
        bool ConfigurePG { get; set; }
        bool ConfigureADP { get; set; }
        bool ResetGainNeeded { get; set; }
        bool ConfigureADCClock { get; set; }
        bool ResetDDR2 { get; set; }
        bool HSTLDriverIsUp { get; set; }
        bool ForcingAdcClockFreqToTwoPointFiveNano { get; set; }
        double IFDigitizerDDSFilterThresholdFreq { get; set; }
        bool WaitingForDataToReturn { get; set; }
    }
}
