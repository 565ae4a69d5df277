/*
 * Holds the settings that one calibration run is planned from: calibration type, method, mode,
 * port selection, AC type and several switches, plus a step counter. The step-planning classes
 * read these through ICalStepsData and write the final step index back into Step. The two-port
 * planner also overwrites several of the flags between its calibrations, so a caller can see
 * changed values after planning.
 */
namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
	#region "CCalStepsData"
	public class CCalStepsData : ICalStepsData
	{
		// Member variables 
		private AC_MiddleTierPublic.MTEnum.CalType  m_eCalType;
		private AC_MiddleTierPublic.MTEnum.CalMethod m_eCalMethod;
		private bool m_bAutoSense;
		private bool m_bUseTrueThru;
		private bool m_bAdapterRemoval;
		/// <summary>
		/// Each planner sets this to the index of the DoneCalSteps marker. That index equals the
		/// number of planned entries before it, including the leading doNoStep.
		/// </summary>
		private int m_iStep;
		private AC_MiddleTierPublic.MTEnum.ACType m_eACType;
		private AC_MiddleTierPublic.MTEnum.CalPort m_ePortSelection;
		private bool m_bACBoxbackwards;
		/// <summary>
		/// Read by the two-port planner to choose between one calibration and two.
		/// </summary>
		private bool m_bUseCalB;
        private AC_MiddleTierPublic.MTEnum.CalMode m_eCalMode;

		// Properties 

        public AC_MiddleTierPublic.MTEnum.CalMode CalMode
        {
            get { return m_eCalMode; }
            set { m_eCalMode = value; }
        }

		public bool UseCalB
		{
			get { return m_bUseCalB; }
			set { m_bUseCalB = value; }
		}
		public AC_MiddleTierPublic.MTEnum.CalType CalType
		{
			get { return m_eCalType;  }
			set { m_eCalType = value; }
		}
		public AC_MiddleTierPublic.MTEnum.CalMethod  CalMethod
		{
			get { return m_eCalMethod;  }
			set { m_eCalMethod = value; }
		}
		public bool AutoSense
		{
			get { return m_bAutoSense; }
			set { m_bAutoSense = value; }
		}
		public bool UseTrueThru
		{
			get { return m_bUseTrueThru;  }
			set { m_bUseTrueThru = value; }
		}
		public bool AdapterRemoval
		{
			get { return m_bAdapterRemoval; }
			set { m_bAdapterRemoval = value; }
		}
		public int Step
		{
			get { return m_iStep;  }
			set { m_iStep = value; }
		}
		public AC_MiddleTierPublic.MTEnum.ACType ACType
		{
			get { return m_eACType;  }
			set { m_eACType = value; }
		}
		public AC_MiddleTierPublic.MTEnum.CalPort PortSelection
		{
			get { return m_ePortSelection;  }
			set { m_ePortSelection = value; }
		}
		public bool ACBoxBackwards
		{
			get { return m_bACBoxbackwards;  }
			set { m_bACBoxbackwards = value; }
		}

		// Public methods 

		public CCalStepsData() : base()
		{}
	}	// end class CCalStepsData
	#endregion	// end CCalStepsData
}	// end namespace AC_MiddleTier.Impl.PostProcessing.Calibration
