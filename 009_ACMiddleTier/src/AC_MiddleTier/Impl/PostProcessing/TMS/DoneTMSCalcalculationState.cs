/*
 * A singleton state in the TMS post-processing state machine that completes processing once
 * S-parameters have been calculated. After SubscribeToEvents(true), the
 * CalculateSParametersComplete event of the CalculateSParametersState singleton runs Execute.
 * Execute resets the post-processing index range to cover the whole trace and detaches itself. It
 * then either marks TMS processing as done or, with TMS off, moves the processor to its idle
 * state, and finally raises DoneTMSCalculationsComplete with true. TMSProcessor must be set before
 * Execute runs, since every step reads through it.
 */
using System;


namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    internal class DoneTMSCalcalculationState : ITMSProcessingState
    {
        // Events
        public event EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>> DoneTMSCalculationsComplete;

        /// <summary>
        /// Created once when the type is initialized; with the constructor protected, Instance is
        /// the way other code reaches it.
        /// </summary>
        private static readonly ITMSProcessingState state = new DoneTMSCalcalculationState();

        protected DoneTMSCalcalculationState()
        {
        }

        public static ITMSProcessingState Instance()
        {
            return state;
        }

        /// <summary>
        /// Subscribe to events so we can call our state change control function at the right time
        /// </summary>
        /// <param name="bSubscribe">true subscribes to events, false removes the subscription</param>
        /// <returns>0 for no error</returns>
        public int SubscribeToEvents(bool bSubscribe)
        {
            // Removal works with a newly built delegate because delegates made from the same
            // instance method on the same object compare equal.
            if (bSubscribe)
            {
                ((CalculateSParametersState)CalculateSParametersState.Instance()).CalculateSParametersComplete += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(DoneTMSCalcalculationState_CalculateSParametersComplete);
            }
            else
            {
                ((CalculateSParametersState)CalculateSParametersState.Instance()).CalculateSParametersComplete -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(DoneTMSCalcalculationState_CalculateSParametersComplete);
            }

            return 0;
        }

        private void DoneTMSCalcalculationState_CalculateSParametersComplete(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            Execute();
        }


        public ITMSProcessor TMSProcessor
        {
            get
            {
                return this.m_tmsProcessor;
            }
            set
            {
                this.m_tmsProcessor = value;
            }
        }

        public int Execute()
        {
            //Reset P/P Start/Stop index
            this.TMSProcessor.ChannelComponents.PostProcessingParam.StartIndex = 0;
            // The point count is DisplayNumPoints, or ApplicationNumPoints in
            // power-swept-frequency mode. For example, 201 points give StopIndex 200 and
            // TotalNumPoints 201, while 0 points give StopIndex -1.
            int totalNumPoint = this.TMSProcessor.ChannelComponents.PostProcessingParam.DisplayNumPoints;
            if (this.TMSProcessor.IsInPowerSweptFreq)
            {
                totalNumPoint = this.TMSProcessor.ChannelComponents.PostProcessingParam.ApplicationNumPoints;
            }
            this.TMSProcessor.ChannelComponents.PostProcessingParam.StopIndex = totalNumPoint - 1;
            this.TMSProcessor.ChannelComponents.PostProcessingParam.TotalNumPoints = totalNumPoint;

            // After this, a later CalculateSParametersComplete does not run Execute again until
            // this state is subscribed anew.
            this.SubscribeToEvents(false);

            // With TMS on, the current state is kept and only the sweep state is flagged; with TMS
            // off, the processor switches to the idle state it supplies.
            if (this.TMSProcessor.ChannelComponents.TrueModeStimulus.TMSMode != AC_MiddleTierPublic.MTEnum.TMSState.Off)
            {
                this.TMSProcessor.InTmsProcessing = AC_MiddleTierPublic.MTEnum.TMSSweepState.DONE_CALC_S_PARAM;
            }
            else
            {
                this.TMSProcessor.SetTMSProcessingState(this.TMSProcessor.GetIdleState());
            }

            // Raised after the indices and state are updated, so handlers see the new values.
            if (this.DoneTMSCalculationsComplete != null)
            {
                this.DoneTMSCalculationsComplete(this, new AC_MiddleTierPublic.OneParamEventArg<bool>(true));
            }
            return 0;
        }

        /// <summary>
        /// This state has no end-of-sweep, enter or exit work; each of these returns immediately.
        /// </summary>
        public int EndOfSweep()
        {
            return 0;
        }

        public void Enter()
        {
        }

        // Summary:
        //     Issues command to exit this state
        public void Exit()
        {
        }

        /// <summary>
        /// True allows sweeps to be triggered when a single sweep is requested
        /// </summary>
        /// <returns>True allows sweeps to be triggered when a single sweep is requested</returns>
        public bool TriggerSingleSweepAllowed
        {
            get
            {
                return this.m_bTriggerSingleSweep;
            }
            set
            {
                this.m_bTriggerSingleSweep = false;
            }
        }

        # region Member Variables

        private bool m_bTriggerSingleSweep = false;
        private ITMSProcessor m_tmsProcessor;

        #endregion
    }
}
