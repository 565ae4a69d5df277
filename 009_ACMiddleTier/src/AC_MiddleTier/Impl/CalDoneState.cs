namespace AC_MiddleTier.Impl
{
	/// <summary>
	/// The state where correction data is finished being processed.
	/// Next step is to save it back to the accepted corrections.
	/// </summary>
	class CalDoneState : PhaseCalStateBase
	{
		private static PhaseCalStateBase state;

		/// <summary>
		/// Constructor.
		/// </summary>
		private CalDoneState()
            : base()
		{
		}

		/// <summary>
		/// Gets the unique instance of CalDoneState.
		/// </summary>
		public static PhaseCalStateBase Instance
		{
			get
			{
                // This lazy singleton has no locking, so it assumes first access happens on one
                // thread.
                if (state == null)
				{
                    state = new CalDoneState();
				}
                return state;
			}
		}

		/// <summary>
		/// Gets the state.
		/// </summary>
		public override PhaseCalStateMachineBase.CalibrationState State
		{
			get { return PhaseCalStateMachineBase.CalibrationState.CalDone; }
		}

		/// <summary>
		/// Gets the state name.
		/// </summary>
		public override string Name
		{
			get { return "CalculatingDone";	}
		}

		/// <summary>
		/// Applies the computed calibration
		/// </summary>
		public override void Save()
		{
			// The computed data is saved first. Only after that does the machine return to idle.
			base.Save();

			ChangeState(IdleState.Instance);
		}
	}
}
