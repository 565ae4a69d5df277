namespace AC_MiddleTier.Impl.StateMachine
{
    using static AC_MiddleTierPublic.MTEnum;

    /// <summary>
    /// PostProcessing and InitialState share value 0, so the two names stand for one state;
    /// LastState aliases Configuration, the highest value.
    /// </summary>
    internal enum StateEnum
    {
        PostProcessing = 0,
        InitialState = 0,
        CommandProcessing,
        Configuration,
        LastState = Configuration,
    }

    /// <summary>
    /// IState is an interface that defines callbacks for the state class and is used to decouple the SM from the classes
    /// that need callbacks.  
    /// </summary>
    internal interface IState
    {
        /// <summary>
        /// Run callback for one channel; the overload without a channel covers the whole
        /// controller.
        /// </summary>
        void OnRun(ChannelEnum ch, StateController stateController);
        void OnRun(StateController stateController);
        void OnSettingChanged(StateController stateController);

        /// <summary>
        /// figure out what's literally on the command queue so the commit can proceed
        /// </summary>
        /// <param name="stateController"></param>
        void OnCommit( StateController stateController);
        /// <summary>
        /// Called when a DSP event reaches the current state.
        /// </summary>
        void OnDspEvent(StateController stateController);

        void OnImmediateCommit(StateController stateController);

        StateEnum StateName
        {
            get;
        }
    }


}
