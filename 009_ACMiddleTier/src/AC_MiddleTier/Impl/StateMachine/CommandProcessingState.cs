namespace AC_MiddleTier.Impl.StateMachine
{
    using static AC_MiddleTierPublic.MTEnum;

    /// <summary>
    /// Entered on a commit: the commands queued for the channels and the system are sent, and
    /// the controller returns to PostProcessing. Measured data that arrives meanwhile stays
    /// queued until then. A further commit asks for one more round.
    /// </summary>
    internal class CommandProcessingState : IState
    {
        public StateEnum StateName
        {
            get { return StateEnum.CommandProcessing; }
        }

        public void OnRun(ChannelEnum ch, StateController stateController)
        {
        }

        public void OnRun(StateController stateController)
        {
            PostProcessingState.SendQueuedCommands(stateController);
            stateController.SwitchState(StateEnum.PostProcessing);
        }

        public void OnSettingChanged(StateController stateController)
        {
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
            PostProcessingState.SendQueuedCommands(stateController);
        }
    }
}
