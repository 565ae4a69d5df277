using RalleRa;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Singleton starting state of phase calibration. PerformCal moves it to the sweeping state.
    /// </summary>
    class IdleState : PhaseCalStateBase
    {
        static PhaseCalStateBase state;

        private IdleState()
        {
            
        }

        public static PhaseCalStateBase Instance
        {
            get 
            {
                // The instance is created lazily with no lock, so two threads reading it at the
                // same moment could each create one.
                if (state == null) state = new IdleState();
                return state;
            }
        }

        /// <summary>
        /// getter CalibrationState State()
        /// return instance's calibration state
        /// </summary>
        public override PhaseCalStateMachineBase.CalibrationState State
        {
            get { return PhaseCalStateMachineBase.CalibrationState.Idle; }
        }

        /// <summary>
        /// getter string Name() 
        /// return instance's calibration state in string
        /// </summary>
        public override string Name
        {
            get { return "Idle"; }
        }

        /// <summary>
        /// PerformCal() 
        /// Make a call to change the sequential state
        /// </summary>
        public override void PerformCal()
        {
            // Leaving Idle goes straight to sweeping with no other checks in this state.
            ChangeState( SweepingState.Instance );
        }
    }
}
