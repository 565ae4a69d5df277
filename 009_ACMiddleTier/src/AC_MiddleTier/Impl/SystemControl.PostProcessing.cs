using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// What the channels' post-processing blocks ask the system about the other channels: which
    /// ones sweep, and whether a channel measures differential noise figure the correlated way.
    /// </summary>
    partial class SystemControl
    {
        /// <summary>True once the IF digitizer setups have built the advanced fast CW setups.</summary>
        internal bool AdvancedFastCWObjectCreated
        {
            get { return ifDigitizerSetups != null && ifDigitizerSetups.AdvancedFastCWObjectCreated; }
        }

        /// <summary>
        /// True when all channels sweep (not only the active one) and more than one channel is
        /// shown, so the sweeps go from channel to channel.
        /// </summary>
        internal bool IsThereMoreThanOneChannelSweeping()
        {
            return this.ChannelCollection.ChannelsAllSweep && this.ChannelCollection.NumOfDisplayChannels > 1;
        }

        /// <summary>
        /// True when the channel's four-port DUT noise figure uses the correlated differential
        /// method (option 048).
        /// </summary>
        internal bool IsChannelInCorrDiffNoiseFigure(MTEnum.ChannelEnum channel)
        {
            if (!this.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
                return false;
            ApplicationBase app = this.ChannelCollection[channel].CurrentApplication as ApplicationBase;
            if (app == null || app.ChannelComponents == null || app.ChannelComponents.NoiseFigureCollection == null)
                return false;
            INoiseFigure4PortDUT dut = app.ChannelComponents.NoiseFigureCollection.NoiseFigure4PortDUT;
            return dut != null && dut.DiffNFMethod == MTEnum.DiffNoiseFigureCalMethod.Correlated;
        }
    }
}
