namespace AC_MiddleTier.Impl.StateMachine
{
    using static AC_MiddleTierPublic.MTEnum;

    /// <summary>
    /// Settings are being changed and not yet committed: measured data is still processed under
    /// the settings in force, and the commit moves to CommandProcessing.
    /// </summary>
    internal class ConfigurationState : IState
    {
        public StateEnum StateName
        {
            get { return StateEnum.Configuration; }
        }

        public void OnRun(ChannelEnum ch, StateController stateController)
        {
            PostProcessingState.ProcessChannelData(ch, stateController);
        }

        public void OnRun(StateController stateController)
        {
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
