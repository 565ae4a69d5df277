namespace AC_MiddleTier.Impl.StateMachine
{
    /// <summary>
    /// Handles DSP raw data events by queuing them as Process commands, keeping the order they
    /// arrive in.
    /// </summary>
    internal interface IDspEventProcessor
    {
        /// <summary>
        /// when the raw data events are triggered on the DSP, we insert these as Process commands that will be serviced on the next commit.  Reshuffling
        /// the order of the queue can cause whackiness.  To ensure that all data is collected (some of it is partial which makes it diffucult to disassociate
        /// with what we've queued), we push these onto the Process command queue.
        /// </summary>
        void Run();
    }
}
