/*
 * Runs phase calibration as a state pattern in which a PhaseCalStateMachine calls hooks on its
 * current state object, and the base class gives each hook a no-op or default behavior.
 * Transitions go through ChangeState, which runs the old state's Exit, points the machine at the
 * new state, then runs the new state's Entry. The base class also starts a sweep on channel 0 and
 * relays that sweep's end to the machine once. SweepingState's Entry picks the next port pair and
 * moves straight on to another state.
 */
using AC_Ham;
using AC_MiddleTier.Impl;
using AC_MiddleTierPublic;
using System;

namespace AC_MiddleTier.Impl
{
    public abstract class PhaseCalStateBase
    {
        #region Fields

        /// <summary>
        /// Null until assigned through the property below, and ChangeState, SetupHardware and the
        /// sweep handler all dereference it.
        /// </summary>
        private PhaseCalStateMachine phaseCalStateMachine;

        #endregion

        #region Abstract Properties

        public abstract string Name { get; }
        public abstract PhaseCalStateMachineBase.CalibrationState State { get; }
        
        #endregion

        #region Properties

        public PhaseCalStateMachine PhaseCalStateMachine
        {
            get { return this.phaseCalStateMachine; }
            set { this.phaseCalStateMachine = value; }
        }        

        #endregion

        #region Constructor

        protected PhaseCalStateBase()
        {            
        }

        #endregion

        #region Virtual Indexed Methods

        public virtual void PerformCal()
        {
        }

        /// <summary>
        /// By default an abort returns to IdleState, so the current state's Exit and IdleState's
        /// Entry both run.
        /// </summary>
        public virtual void AbortCal()
        {           
            ChangeState(IdleState.Instance);
        }        

        public virtual void EndOfSweep()
        {
        }

        #endregion

        #region Virtual Methods

        public virtual void Do()
        {
        }

        protected virtual void Entry()
        {
        }

        protected virtual void Exit()
        {
        }

        public virtual void Save()
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Exit runs while this state is still current, and the target's Entry runs after the
        /// switch, so an Entry that calls ChangeState itself chains on from the new state.
        /// </summary>
        protected void ChangeState(PhaseCalStateBase to_state)
        {               
            Exit();            
            phaseCalStateMachine.CurrentState = to_state;
            to_state.Entry();            
        }
                                
        protected virtual void StartSweep()
        {            
            IChannel channel = SystemControl.Instance.ChannelCollection[(MTEnum.ChannelEnum)0];
            // The handler is attached before the sweep starts, so it is in place when the sweep's
            // end is raised.
            channel.FinalDataEndOfSweepEvent += PhaseCalStateBase_FinalDataEndOfSweepEvent;            

            PhaseCalHardwareControl.Instance.StartSweep(channel);
         }

        protected virtual void SetupHardware()
        {            
            PhaseCalHardwareControl.Instance.InitializePortPair(phaseCalStateMachine.CurrentPortPair);
        }

        #endregion

        #region Private Methods

        private void PhaseCalStateBase_FinalDataEndOfSweepEvent(object sender, ThreeParamEventArgs<MTEnum.ChannelEnum> e)
        {            
            // Detaching first makes each StartSweep produce a single EndOfSweep call on the
            // machine.
            SystemControl.Instance.ChannelCollection[(MTEnum.ChannelEnum)0].FinalDataEndOfSweepEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.ChannelEnum>>(this.PhaseCalStateBase_FinalDataEndOfSweepEvent);
            phaseCalStateMachine.EndOfSweep();
        }

        #endregion        
    }

    internal class SweepingState : PhaseCalStateBase
    {
        #region Fields

        /// <summary>
        /// Created on first access to Instance and then reused, so its PhaseCalStateMachine
        /// property is shared by every use.
        /// </summary>
        private static PhaseCalStateBase state = null;

        #endregion

        #region Constructor

        private SweepingState() {}

        #endregion

        #region Properties

        public static PhaseCalStateBase Instance
        {
            get
            {
                if (state == null)
                {
                    state = new SweepingState();
                }

                return state;
            }
        }

        public override PhaseCalStateMachineBase.CalibrationState State
        {
            get
            {
                return PhaseCalStateMachineBase.CalibrationState.Sweeping;
            }
        }

        public override string Name
        {
            get
            {
                return "Sweeping";
            }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// This state hands off to another state during Entry, so it does nothing at the end of a
        /// sweep.
        /// </summary>
        public override void EndOfSweep()
        {
        }

        /// <summary>
        /// Entry never leaves the machine in Sweeping: once the port pairs run out, CurrentPortPair
        /// is null and the machine goes to CalDoneState; otherwise the hardware and calculation
        /// pointer are set for that pair before zero-phase measurement begins.
        /// </summary>
        protected override void Entry()
        {
            PhaseCalStateMachine.NextPortPairToCurrent();

            if (PhaseCalStateMachine.CurrentPortPair == null)
            {
                ChangeState(CalDoneState.Instance);
                return;
            }

            SetupHardware();
            PhaseCalStateMachine.phaseCal.SetPhaseCalCalculationPointer(PhaseCalStateMachine.CurrentPortPair);

            ChangeState(MeasureZeroPhaseState.Instance);
        }

        #endregion
    }
}
