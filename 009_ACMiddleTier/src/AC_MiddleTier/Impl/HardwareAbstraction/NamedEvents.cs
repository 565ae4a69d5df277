namespace AC_MiddleTier.Impl.HardwareAbstraction
{
	using System.Threading;

	/// <summary>
	/// NamedEvents for IPC
	/// </summary>
	public static class NamedEvents
	{
		/// <summary>
		/// Attempts to open the named event.  If there is no event
		/// by the specifed name, it creates an event by that name.
		/// </summary>
		/// <param name="name">name of event</param>
		/// <param name="initialState">if the call creates the event,
		/// the value of this param indicates if the event is created
		/// signaled or unsignaled.</param>
		/// <param name="mode">Determines if it is autoreset or manual.</param>
		/// <returns>EventWaitHandle</returns>
		public static EventWaitHandle OpenOrCreate(string name, bool initialState, EventResetMode mode)
		{
			// The open-then-create pair is not atomic. If another process creates the event in
			// between, the constructor opens that existing event, and initialState and mode are
			// then ignored.
			EventWaitHandle ewh=null;
			try
			{
				// When an event with this name already exists, its existing reset mode and state
				// apply.
				ewh = EventWaitHandle.OpenExisting(name);
			}
			catch (WaitHandleCannotBeOpenedException)
			{
				ewh = new EventWaitHandle(initialState, mode, name);
			}

			return ewh;
		}

        /// <summary>
        /// Helper to prevent race conditions.  Checks for existance of an 
        /// event to wait on.  If the event does not exist it sleeps the
        /// process for 50 ms and then checks again.
        /// </summary>
        /// <param name="name">name of event</param>
        /// <returns>EventWaitHandle</returns>
        public static EventWaitHandle OpenOrWait(string name)
        {
            // Loops forever until another process creates the event. There is no timeout or
            // cancellation, so the calling thread can hang.
            EventWaitHandle ewh = null;
            while (ewh == null)
            {
                try
                {
                    ewh = EventWaitHandle.OpenExisting(name);
                }
                catch (WaitHandleCannotBeOpenedException)
                {
                    // try again after a short sleep
                    Thread.Sleep(50);
                }
            }
            return ewh;
        }
	}
}
