/*
 * Plans the step sequence for a single-port calibration through a test set. It builds the sequence
 * the same way as the planner without a test set, but maps many more port selections to
 * calibration counts. PrepareSteps resets the array to TooMany, writes doNoStep, then adds
 * orientation and one-port measurement steps for each calibration, with a connection change
 * between calibrations. It records the end index in CalStepsData.Step and writes DoneCalSteps
 * there, so CalStepsData must be set beforehand.
 */
namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
	#region "CalSteps_SinglePortWithTestSet"
	public class CalStepsSinglePortWithTestSet : ICalSteps 
	{
		// Member variables 
		private RFCalAC m_RFCalAC;
		private ICalStepsData m_ifCalStepsData;
		
		// Properties 
		public ICalStepsData CalStepsData
		{
			get { return m_ifCalStepsData; }
			set { m_ifCalStepsData = value; }
		}

		// Constructor 
		// Construct everything we need to know 
		internal CalStepsSinglePortWithTestSet(RFCalAC rfCalAC) 
		{
			m_RFCalAC = rfCalAC;
		}

		// Helper methods 
		private int DetermineNumberOfCals()
		{
			int iNumberOfCals = 0;
			// Maps each port selection to the number of separate one-port calibrations, from one
			// to four; any selection not listed falls back to one.
			switch(m_ifCalStepsData.PortSelection)
			{
				case AC_MiddleTierPublic.MTEnum.CalPort.L1L2L3:
				case AC_MiddleTierPublic.MTEnum.CalPort.L13L24:
				case AC_MiddleTierPublic.MTEnum.CalPort.L14L23:
				case AC_MiddleTierPublic.MTEnum.CalPort.L1:
					iNumberOfCals = 1;
					break;
				case AC_MiddleTierPublic.MTEnum.CalPort.L2L3L4:
				case AC_MiddleTierPublic.MTEnum.CalPort.L13:
				case AC_MiddleTierPublic.MTEnum.CalPort.L24:
				case AC_MiddleTierPublic.MTEnum.CalPort.L34L4:
				case AC_MiddleTierPublic.MTEnum.CalPort.L23L24L34:
				case AC_MiddleTierPublic.MTEnum.CalPort.L14:
					iNumberOfCals = 2;
					break;
				case AC_MiddleTierPublic.MTEnum.CalPort.L134L13L34:
				case AC_MiddleTierPublic.MTEnum.CalPort.L123L13L23:
				case AC_MiddleTierPublic.MTEnum.CalPort.L124L14L24:
				case AC_MiddleTierPublic.MTEnum.CalPort.L234:
					iNumberOfCals = 3;
					break;
				case AC_MiddleTierPublic.MTEnum.CalPort.L1L2L3L4:
					iNumberOfCals = 4;
					break;
				default:
					iNumberOfCals = 1;
					break;
			}

			return iNumberOfCals;
		}
		public int PrepareSteps(ref ACDoSteps[] doCalSteps)
		{
			int iStep = 0;
			int iNumberOfCals = DetermineNumberOfCals();
			
			m_ifCalStepsData.Step = 0;
		
			for(int i = 0; i < doCalSteps.Length; i++)
				doCalSteps[i] = ACDoSteps.TooMany;


			iStep = 0;
			// Do Nothing
			doCalSteps[iStep++] = ACDoSteps.doNoStep;
			// Worked example: port L13 (two calibrations), type L1L2L3, method T8SSA, auto-sense
			// off and AC type not T4. This gives doNoStep, then L1, Open, Short, L2, L3, a
			// connection change, the same five again, and DoneCalSteps at index 12.
			for(int i = 0;  i < iNumberOfCals; i++)
			{
				if((m_ifCalStepsData.CalType == AC_MiddleTierPublic.MTEnum.CalType.L1L2L3) 
					|| (m_ifCalStepsData.CalType == AC_MiddleTierPublic.MTEnum.CalType.L1L2L3L4))
				{
					if(m_ifCalStepsData.CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.T12VNA)
						PrepareSteps(ref doCalSteps, ref iStep, m_ifCalStepsData.AutoSense);

					PrepareStepsFullOnePort(ref doCalSteps, ref iStep);
				}

				if(i < (iNumberOfCals-1))
					doCalSteps[iStep++] = ACDoSteps.doACModConnChangeSinglePort;
			}

			m_ifCalStepsData.Step = iStep;
			doCalSteps[m_ifCalStepsData.Step] = ACDoSteps.DoneCalSteps;

			return iStep;
		}
		private void PrepareSteps(ref ACDoSteps[] doCalSteps, ref int iStep, bool bAutoSense)
		{
			// Orientation steps depend on AutoSense in the shared data, not on the parameter; the
			// caller reaches this only for the T12VNA method.
			if(m_ifCalStepsData.AutoSense)
			{
				doCalSteps[iStep++] = ACDoSteps.doPreOrient;
				doCalSteps[iStep++] = ACDoSteps.doOrientRest;
				doCalSteps[iStep++] = ACDoSteps.doPostOrient;
			}
		}
		private void PrepareStepsFullOnePort(ref ACDoSteps[] doCalSteps, ref int iStep)
		{
			// Load 1, Open, Short, Load 2, Load 3 
			doCalSteps[iStep++] = ACDoSteps.doL1SinglePortCal;
			doCalSteps[iStep++] = ACDoSteps.doOpenSinglePortCal;
			doCalSteps[iStep++] = ACDoSteps.doShortSinglePortCal;
		
			// T8SSA adds the second and third loads; a T4 AC type then appends one more step.
			if(m_ifCalStepsData.CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.T8SSA)
			{
				doCalSteps[iStep++] = ACDoSteps.doL2SinglePortCal;
				doCalSteps[iStep++] = ACDoSteps.doL3SinglePortCal;
			}
			if(m_ifCalStepsData.ACType == AC_MiddleTierPublic.MTEnum.ACType.T4)
				doCalSteps[iStep++] = ACDoSteps.doT4xx;
		}
	}
	#endregion 	// end CalSteps_SinglePortWithTestSet
}	// end namespace AC_MiddleTier.Impl.PostProcessing.Calibration
