/*
 * Builds the ordered list of single-port calibration steps in an ACDoSteps array that the caller
 * supplies. PrepareSteps clears the array to TooMany and writes a leading doNoStep. Then, for each
 * calibration, it adds optional orientation steps and the one-port measurement steps, separates
 * calibrations with a connection-change step, and ends with DoneCalSteps. CalStepsData must be set
 * before PrepareSteps runs, because every helper reads it.
 */
namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
public class CalStepsSinglePortNoTestSet : ICalSteps 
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
		internal CalStepsSinglePortNoTestSet(RFCalAC rfCalAC) 
		{
			m_RFCalAC = rfCalAC;
		}

		// Helper methods 
		private int DetermineNumberOfCals()
		{
			int iNumberOfCals = 0;
			// Only L2L3L4 gives two calibrations; every other selection, including ones not
			// listed, gives one.
			switch(m_ifCalStepsData.PortSelection)
			{
				case AC_MiddleTierPublic.MTEnum.CalPort.L1L2L3:
				case AC_MiddleTierPublic.MTEnum.CalPort.L1:
					iNumberOfCals = 1;
					break;
				case AC_MiddleTierPublic.MTEnum.CalPort.L2L3L4:
					iNumberOfCals = 2;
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


			// Slots past DoneCalSteps keep TooMany. The array must hold all planned steps plus the
			// final marker, or the indexing below throws IndexOutOfRangeException.
			for(int i=0; i<doCalSteps.Length; i++)
				doCalSteps[i]= ACDoSteps.TooMany;
			
			// Do Nothing
			doCalSteps[iStep++] = ACDoSteps.doNoStep;
			for(int i=0;  i<iNumberOfCals; i++)
			{
				// Calibration types other than L1L2L3 and L1L2L3L4 add no measurement steps here,
				// only the connection-change separators between calibrations.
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
		private void PrepareStepsFullOnePort(ref ACDoSteps[] doCalSteps, ref int iStep)
		{
			// Load 1, Open, Short, Load 2, Load 3 
			doCalSteps[iStep++] = ACDoSteps.doL1SinglePortCal;
			doCalSteps[iStep++] = ACDoSteps.doOpenSinglePortCal;
			doCalSteps[iStep++] = ACDoSteps.doShortSinglePortCal;
		
			if(m_ifCalStepsData.CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.T8SSA)
			{
				doCalSteps[iStep++] = ACDoSteps.doL2SinglePortCal;
				doCalSteps[iStep++] = ACDoSteps.doL3SinglePortCal;
			}
			if(m_ifCalStepsData.ACType == AC_MiddleTierPublic.MTEnum.ACType.T4)
				doCalSteps[iStep++] = ACDoSteps.doT4xx;
		}
		private void PrepareSteps(ref ACDoSteps[] doCalSteps, ref int iStep, bool bAutoSense)
		{
			if(m_ifCalStepsData.AutoSense)
			{
				doCalSteps[iStep++] = ACDoSteps.doPreOrient;
				doCalSteps[iStep++] = ACDoSteps.doOrientRest;
				doCalSteps[iStep++] = ACDoSteps.doPostOrient;
			}
		}

	}
}
