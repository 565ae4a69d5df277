using System;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The piece of SystemControl that the PC-swept applications (IMD view, spectrum analysis,
    /// pulse, fast CW) ask about the system: their controllers, which displayed channels run them,
    /// and the multichannel sweep setup at the DSP.
    /// </summary>
    internal partial class SystemControl
    {
        private SpectrumAnalysisController spectrumAnalysisController;

        /// <summary>The spectrum analysis setups, made the first time they are asked for.</summary>
        internal SpectrumAnalysisController SpectrumAnalysisController
        {
            get
            {
                if (spectrumAnalysisController == null)
                {
                    spectrumAnalysisController = new SpectrumAnalysisController();
                }
                return spectrumAnalysisController;
            }
        }

        /// <summary>A preset, a recall or the start-up is under way.</summary>
        internal bool IsInRecallPresetOrInitialization
        {
            get { return this.IsInPresetState || this.InRecallState || this.InitializationPhase; }
        }

        /// <summary>A displayed channel has its IMD view on.</summary>
        internal bool AnyDisplayChannelInIMD()
        {
            if (!this.IMDViewObjectCreated)
            {
                return false;
            }
            for (MTEnum.ChannelEnum ch = (MTEnum.ChannelEnum)0; ch < MTEnum.ChannelEnum.NumOfChannel; ch++)
            {
                if (this.ChannelCollection[ch].IsDisplay && this.IMDViewController.IMDViewSetups[ch].IsOn)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A displayed channel is swept point by point from the PC (IMD view, spectrum analysis,
        /// pulse, capture or fast CW), so the PC sweep scheduler runs.
        /// </summary>
        internal bool AnyDisplayChannelNeedPCSweepController()
        {
            if (this.AnyDisplayChannelInIMD())
            {
                return true;
            }
            for (MTEnum.ChannelEnum ch = (MTEnum.ChannelEnum)0; ch < MTEnum.ChannelEnum.NumOfChannel; ch++)
            {
                if (!this.ChannelCollection[ch].IsDisplay)
                {
                    continue;
                }
                switch (this.ChannelCollection[ch].ApplicationMeasurementType)
                {
                    case MTEnum.ApplicationMeasurementEnum.SpectrumAnalysis:
                    case MTEnum.ApplicationMeasurementEnum.PulseApp:
                    case MTEnum.ApplicationMeasurementEnum.Capture:
                    case MTEnum.ApplicationMeasurementEnum.FastCW:
                    case MTEnum.ApplicationMeasurementEnum.AdvancedFAsTCW:
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An application turned on or off may change which channels sweep together: the DSP gets
        /// the active channel configuration again, between a stop and a start of the sweep.
        /// </summary>
        internal void ReconfigureSweepMultiChannelAtDSPSide()
        {
            this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep
                                             | ActionBitField.Flag.SendActiveChanConfig
                                             | ActionBitField.Flag.SendStartSweep);
            this.ActionClass.SettingChanges();
        }
    }
}
