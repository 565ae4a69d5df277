namespace AC_MiddleTierPublic
{
    using CenterSpace.NMath.Core;

    public interface IMixer : IMixerConfig
    {
        /// <summary>
        /// Check an axis with IsDisplayXAxisValid before setting DisplayXAxis.
        /// </summary>
        bool IsDisplayXAxisValid(MTEnum.XAxisDisplayEnum axis);
        MTEnum.ChannelEnum ChannelNum { get;}
        MTEnum.XAxisDisplayEnum DisplayXAxis { get; set;}
        MTEnum.XAxisDisplayEnum DutChosen { get; set; }
        
        bool AllowConversionGainCal { get; }
        bool AllowEnhancedMatchCal { get; }

        int GetMaxPointsAvailable();
        /// <summary>
        /// There are two ways to reach a valid status: from the stored setup, or from the current
        /// channel info.
        /// </summary>
        MTEnum.MixerValidStatus ConfigureAndValidateSetup();
        MTEnum.MixerValidStatus ConfigureSetupWithCurrentChannelInfo();
        MTEnum.ExtSrcEnum ExtSrcNumUsed { get; }
        MTEnum.MixerConversionCalDirection ConversionCalAvail { get;}
        IMixerPowerCalAssistant PowerCalAssistant { get;}

        // The transmission port that needs to be calibrated.
        // It does not matter if the setup are forward or reverse.
        // As soon as one calibration is being triggered. The other
        // transmission port can be derived automatically from this property.
        void SetMixerModeAppropriatelyOnEntering();
        MTEnum.TransmissionPort CalPort { get;}
    }
}
