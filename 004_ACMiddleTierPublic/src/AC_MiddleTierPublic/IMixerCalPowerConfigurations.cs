namespace AC_MiddleTierPublic
{
    using System;
    using System.Collections.Generic;
    using CenterSpace.NMath.Core;

    /// <summary>
    /// Each IsUsingCondorPower entry describes the NormCalEffectivePower entry at the same
    /// position, so the two lists must keep the same length and order. Receiver-step and
    /// normalization-step power settings are held apart.
    /// </summary>
    public interface IMixerCalPowerConfigurations
    {

        event EventHandler<OneParamEventArg<bool>> RealTimeAdjustmentChangeEvent;

        /// <summary>
        /// Changes are reported through RealTimeAdjustmentChangeEvent.
        /// </summary>
        bool IsRealTimeAdjustment { get; set; }

        MTEnum.PortNumberEnum DrivingPort { get; set; }

        // The power settings associated with each Rcvr Step.
        IMixerCalPowerSettings RcvrStepSettings { get; }

        // The power settings associated with normalization - reference port.
        IMixerCalPowerSettings NormalizationStepSettings { get; }

        // This list represents the effective power at the DUT input due to the 
        // attenautors between the ports and the DUTs.  It also accounts for cable loss
        // between the source and the DUTs.  It is applicable in Reference Frequency-Based 
        // Normalization.
        List<float> NormCalEffectivePower { get; set; }

        // This list represents the frequency values that will be used to derive input offset
        // associated with the reference frequency-based normalization.
        List<double> NormCalFreqList { get; set; }

        // This list uses flags to indicate whether or not the condor has been used to 
        // determine the NormCalEffectivePower above.
        // This list is only valid when in reference frequency-based.
        List<bool> IsUsingCondorPower { get; set; }

        // This field contains what signals are stored from normalization calibration.
        MTEnum.MixerSignals NormCalMixerSignalsType { get; set; }

        /// <summary>
        /// Complex normalization data; NormCalMixerSignalsType records which signals are stored.
        /// </summary>
        List<FloatComplex> NormA1Data { get; set; }
    }
}
