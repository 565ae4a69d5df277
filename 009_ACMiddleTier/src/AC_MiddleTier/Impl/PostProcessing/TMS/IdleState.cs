using System;
using System.Linq;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;


namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    /// <summary>
    /// This state machine state is meant to represent the state where
    /// (1) No calibration or measurement is actively happening
    /// (2) The middelware is NOT currently processing an event desiring a behavior change
    /// </summary>
    internal class IdleState : ITMSProcessingState
    {

    #region private vars
        /// <summary>
        /// Only ever written as false, so single sweeps stay disallowed while idle.
        /// </summary>
        private bool triggerSingleSweep;
        private ITMSProcessor tmsProcessor;
            
    #endregion

    #region singleton construct/destruct
            /// <summary>
            /// Protected so that the static instance below stays the only one.
            /// </summary>
            protected IdleState()
            {
            }

        /// <summary>
        /// The static part of this construction assures that there will be only a single instance,
        /// when it is refereced
        /// </summary>
        private static readonly ITMSProcessingState state = new IdleState();

        /// <summary>
        /// All callers share this one instance, so the processor set on it is shared by every user
        /// of the idle state.
        /// </summary>
        public static ITMSProcessingState Instance()
        {
            return IdleState.state;
        }
    #endregion

        /// <summary>
        /// Always returns AC_NO_ERROR. Removing a handler that was never added does nothing, so an
        /// unsubscribe is harmless even without a prior subscribe.
        /// </summary>
        public int SubscribeToEvents(bool bSubscribe)
        {
            if (bSubscribe)
            {
                ((DoneTMSCalcalculationState)DoneTMSCalcalculationState.Instance()).DoneTMSCalculationsComplete  += new EventHandler<OneParamEventArg<bool>>(IdleState_DoneTMSCalculationsComplete);

            }
            else
            {
                ((DoneTMSCalcalculationState)DoneTMSCalcalculationState.Instance()).DoneTMSCalculationsComplete  -= new EventHandler<OneParamEventArg<bool>>(IdleState_DoneTMSCalculationsComplete);                
            }
            return ErrorCodes.AC_NO_ERROR;
        }

    #region Events
        /// <summary>
        /// Implementation of the event handler to handle the completion of the event
        /// sent from the DoneTMSCalculationsCompleteState class
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IdleState_DoneTMSCalculationsComplete(object sender, OneParamEventArg<bool> e)
        {
            Execute();
        }
    #endregion



        /// <summary>
        /// Must be set before Enter, which dereferences it.
        /// </summary>
        public ITMSProcessor TMSProcessor
        {
            get { return this.tmsProcessor; }
            set { this.tmsProcessor = value; }
        }

        /// <summary>
        /// Since this is an IDLE state, just return and wait until explicitly told
        /// to do something.
        /// </summary>
        /// <returns></returns>
        public int Execute()
        {
            return ErrorCodes.AC_NO_ERROR;
        }
        /// <summary>
        /// The state machine is presently sitting idle, and will receive no messages about
        /// sweep progress.
        /// </summary>
        /// <returns></returns>
        public int EndOfSweep()
        {
           return ErrorCodes.AC_NO_ERROR;
        }

      
        /// <summary>
        /// This is bew idle and ready to process new messages
        /// </summary>
        public void Enter()
        {
            // Marks the processor as out of TMS processing before dropping the completion
            // subscription.
            this.TMSProcessor.InTmsProcessing = MTEnum.TMSSweepState.notInTms;
            this.SubscribeToEvents(false);	
        }

        public void Exit()
        {
        }

   

        /// <summary>
        /// Single sweeps are never allowed while idle
        /// </summary>
        public bool TriggerSingleSweepAllowed
        {
            get { return this.triggerSingleSweep; }
            // Ignores the assigned value, so the getter always returns false.
            set { this.triggerSingleSweep = false; }
        }
    }
}
