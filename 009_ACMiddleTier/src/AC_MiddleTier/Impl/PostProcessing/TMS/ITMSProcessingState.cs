using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    /// <summary>
    /// A single state of the true-mode stimulus state machine, with entry and exit hooks plus one
    /// step per call.
    /// </summary>
    internal interface ITMSProcessingState
    {
        /// <summary>
        /// Back reference to the processor, set so the state can ask it for the next state and for
        /// buffers.
        /// </summary>
        ITMSProcessor TMSProcessor { get; set; }

        /// <summary>
        /// Executes a state
        /// </summary>
        /// <returns></returns>
        int Execute();

        /// <summary>
        /// End of the continous sweep 
        /// </summary>
        /// <returns></returns>
        int EndOfSweep();

        /// <summary>
        /// Entry action for a state
        /// </summary>
        void Enter();

        /// <summary>
        /// Exit action for a state
        /// </summary>
        void Exit();

        /// <summary>
        /// Allow for trigger single sweep data to be processed
        /// </summary>
        bool TriggerSingleSweepAllowed
        {
            // When false, data from a triggered single sweep is not processed in this state.
            get;
            set;
        }
    }
}
