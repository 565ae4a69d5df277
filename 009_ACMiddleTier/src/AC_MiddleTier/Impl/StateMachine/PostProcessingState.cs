using AC_MiddleTier.Impl.HardwareAbstraction;

namespace AC_MiddleTier.Impl.StateMachine
{
    using static AC_MiddleTierPublic.MTEnum;

    /// <summary>
    /// The resting state: each channel's measured data, as the DSP signals it, is parsed and run
    /// through the channel's post-processing chain. A setting change moves to Configuration and a
    /// commit to CommandProcessing; an immediate commit sends the queued commands at once.
    /// </summary>
    internal class PostProcessingState : IState
    {
        public StateEnum StateName
        {
            get { return StateEnum.PostProcessing; }
        }

        public void OnRun(ChannelEnum ch, StateController stateController)
        {
            ProcessChannelData(ch, stateController);
        }

        public void OnRun(StateController stateController)
        {
        }

        public void OnSettingChanged(StateController stateController)
        {
            stateController.SwitchState(StateEnum.Configuration);
        }

        public void OnCommit(StateController stateController)
        {
            stateController.SwitchState(StateEnum.CommandProcessing);
        }

        public void OnDspEvent(StateController stateController)
        {
        }

        public void OnImmediateCommit(StateController stateController)
        {
            SendQueuedCommands(stateController);
        }

        /// <summary>
        /// Parses the channel's next block of measured data and runs the application on it (its
        /// processing parameters from the block, then its post-processing chain).
        /// </summary>
        internal static void ProcessChannelData(ChannelEnum ch, StateController stateController)
        {
            Channel channel = stateController.Channels[ch] as Channel;
            ApplicationBase app = channel.CurrentApplication as ApplicationBase;
            if (app == null || app.PostProcessingController == null)
            {
                return;
            }
            stateController.SysCtrl.HamClass.ParseSingleChannelData(channel,
                new PostProcessingDelegate(app.Run));
        }

        /// <summary>
        /// Sends the commands queued for the channels and for the system.
        /// </summary>
        internal static void SendQueuedCommands(StateController stateController)
        {
            stateController.DequeueChannels();
            stateController.DequeueSystem();
        }
    }
}
