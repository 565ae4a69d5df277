/*
 * Plans the step sequence for a two-port calibration through a test set. PrepareSteps clears the
 * caller's array to TooMany, writes doNoStep, then runs one calibration, or two when UseCalB is
 * set. Each calibration appends orientation steps and the measurement steps for full two-port,
 * one-path forward or one-path reverse. Between calibrations it adds a connection-change step and
 * reloads true-thru, auto-sense, adapter-removal, port and second-calibration settings from the
 * CalB configuration into CalStepsData. The second calibration is therefore planned from those
 * values, and the caller's data object is left changed.
 */
namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
	#region "CalSteps_TwoPortWithTestSet"
	public class CalStepsTwoPortWithTestSet : ICalSteps 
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
		internal CalStepsTwoPortWithTestSet(RFCalAC rfCalAC) 
		{
			m_RFCalAC = rfCalAC;
		}

		// Helper methods 
		public int PrepareSteps(ref ACDoSteps[] doCalSteps)
		{
			int iStep = 0;
			// The count is fixed before the loop, so a UseCalB value rewritten later by
			// PortOverDataToCalSteps cannot add a third calibration.
			int iNumberOfCals = (m_ifCalStepsData.UseCalB) ? 2 : 1;

			m_ifCalStepsData.Step = 0;

			for(int i = 0; i < doCalSteps.Length; i++)
				doCalSteps[i] = ACDoSteps.TooMany;

			iStep = 0;
			// Do Nothing
			doCalSteps[iStep++] = ACDoSteps.doNoStep;
			for(int i=0;  i<iNumberOfCals; i++)
			{
				// The first calibration always reaches the orientation helper. The second reaches
				// it only with T12VNA, and then uses the AutoSense value loaded from CalB.
				if((i == 0) || (m_ifCalStepsData.CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.T12VNA))
					PrepareSteps(ref doCalSteps, ref iStep, m_ifCalStepsData.AutoSense);

				// Any other calibration type adds no measurement steps.
				switch(m_ifCalStepsData.CalType)
				{
					case AC_MiddleTierPublic.MTEnum.CalType.FullTwoPort:
						PrepareStepsFullTwoPort(ref doCalSteps, ref iStep);
						break;
					case AC_MiddleTierPublic.MTEnum.CalType.OnePathTwoPortForward:
						PrepareStepsOnePathTwoPortForward(ref doCalSteps, ref iStep);
						break;
					case AC_MiddleTierPublic.MTEnum.CalType.OnePathTwoPortReverse:
						PrepareStepsOnePathTwoPortReverse(ref doCalSteps, ref iStep);
						break;
				}				
				//Check to see if there is another calibration to take
				if(i < (iNumberOfCals-1))
				{
					// Better show the user we are transitioning
					doCalSteps[iStep++] = ACDoSteps.doACModConnectionChange;
					// Runs after the first calibration's steps are written, so only the second
					// calibration is planned from the CalB settings.
					PortOverDataToCalSteps();
				}
			}

			m_ifCalStepsData.Step = iStep;
			doCalSteps[m_ifCalStepsData.Step] = ACDoSteps.DoneCalSteps;

			return iStep;
		}
		private void PortOverDataToCalSteps()
		{
			// Every value comes from the CalB entry of the channel's calibrator configuration.
			// TrCalibrator must be an RFCalibrator, or the cast throws InvalidCastException.
			CalStepsData.UseTrueThru = (AC_MiddleTierPublic.MTEnum.TrueReciprocal.True == 
				((RFCalibrator)m_RFCalAC.ChannelComponents.TrCalibrator).AutoCalConfigColl[AC_MiddleTierPublic.MTEnum.CalXConfig.CalB].TrueReciprocalSetup)
				? true : false;
			CalStepsData.AutoSense = ((RFCalibrator)m_RFCalAC.ChannelComponents.TrCalibrator).
				AutoCalConfigColl[AC_MiddleTierPublic.MTEnum.CalXConfig.CalB].AutoSense;
			CalStepsData.AdapterRemoval = ((RFCalibrator)m_RFCalAC.ChannelComponents.TrCalibrator).
				AutoCalConfigColl[AC_MiddleTierPublic.MTEnum.CalXConfig.CalB].IsAdapterRemovalMode;
			CalStepsData.PortSelection = ((RFCalibrator)m_RFCalAC.ChannelComponents.TrCalibrator).
				AutoCalConfigColl[AC_MiddleTierPublic.MTEnum.CalXConfig.CalB].CalPortSelection;
			CalStepsData.UseCalB = ((RFCalibrator)m_RFCalAC.ChannelComponents.TrCalibrator).
				AutoCalConfigColl[AC_MiddleTierPublic.MTEnum.CalXConfig.CalB].CalUsed;
		}
		private void PrepareSteps(ref ACDoSteps[] doCalSteps, ref int iStep, bool bAutoSense)
		{
			if(m_ifCalStepsData.AutoSense)
			{
				// The six orientation steps are written only for T8SSA or T12VNA; any other method
				// gets none, even with AutoSense on.
				if((m_ifCalStepsData.CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.T8SSA) 
					|| (m_ifCalStepsData.CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.T12VNA))
				{
					doCalSteps[iStep++] = ACDoSteps.doPreOrient;
					doCalSteps[iStep++] = ACDoSteps.doOrient2;
					doCalSteps[iStep++] = ACDoSteps.doOrient3;
					doCalSteps[iStep++] = ACDoSteps.doOrient4;
					doCalSteps[iStep++] = ACDoSteps.doOrientRest;
					doCalSteps[iStep++] = ACDoSteps.doPostOrient;
				}
			}
		}
		/// <summary>
		/// Alternates port A and port B for each standard, so both ports are measured with one
		/// standard before moving to the next.
		/// </summary>
		private void MeasureLoad1OpenShortPortsAB(ref ACDoSteps[] doCalSteps, ref int iStep)
		{
			// Load 1, Open, Short
			doCalSteps[iStep++] = ACDoSteps.doL1PortA;
			doCalSteps[iStep++] = ACDoSteps.doL1PortB;
			doCalSteps[iStep++] = ACDoSteps.doOPortA;
			doCalSteps[iStep++] = ACDoSteps.doOPortB;
			doCalSteps[iStep++] = ACDoSteps.doSPortA;
			doCalSteps[iStep++] = ACDoSteps.doSPortB;
		}
		private void MeasureLoad23PortsABThru234(ref ACDoSteps[] doCalSteps, ref int iStep)
		{
			// Load 2, Load 3, and Through
			doCalSteps[iStep++] = ACDoSteps.doL2PortA;
			doCalSteps[iStep++] = ACDoSteps.doL2PortB;
			doCalSteps[iStep++] = ACDoSteps.doL3PortA;
			doCalSteps[iStep++] = ACDoSteps.doL3PortB;
			doCalSteps[iStep++] = ACDoSteps.doT2xx;
			doCalSteps[iStep++] = ACDoSteps.doT3xx;
			doCalSteps[iStep++] = ACDoSteps.doT4xx;
		}
		private void PrepareUseTrueThruSteps(ref ACDoSteps[] doCalSteps, ref int iStep)
		{
			doCalSteps[iStep++] = ACDoSteps.doPreTThru;
			doCalSteps[iStep++] = ACDoSteps.doTrueThru;
		}
		/// <summary>
		/// Worked example: T8SSA, no true thru, AC type T4 and no adapter removal. This gives L1,
		/// Open and Short on ports A and B (6), doTxx, L2 and L3 on both ports plus T2xx, T3xx and
		/// T4xx (7), then another doT4xx: 15 steps in all.
		/// </summary>
		private void PrepareStepsFullTwoPort(ref ACDoSteps[] doCalSteps, ref int iStep)
		{
			MeasureLoad1OpenShortPortsAB(ref doCalSteps, ref iStep);
			
			// Forward Thru
			if(!m_ifCalStepsData.UseTrueThru)
				doCalSteps[iStep++] = ACDoSteps.doTxx;

			// Loads ... for a method 
			if(m_ifCalStepsData.CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.T8SSA)
				MeasureLoad23PortsABThru234(ref doCalSteps, ref iStep);

			if(m_ifCalStepsData.ACType == AC_MiddleTierPublic.MTEnum.ACType.T4)
			{
				// With adapter removal this extra T4 step is dropped, and the whole measurement
				// set is repeated after doAfterFirstCal.
				if(!m_ifCalStepsData.AdapterRemoval)
					doCalSteps[iStep++] = ACDoSteps.doT4xx;
			}
			// The true-thru pair replaces doTxx and comes after the loads, so where it falls
			// depends on the method.
			if(m_ifCalStepsData.UseTrueThru)
				PrepareUseTrueThruSteps(ref doCalSteps, ref iStep);

			// Adapter Removal 
			if(m_ifCalStepsData.AdapterRemoval)
			{
				doCalSteps[iStep++] = ACDoSteps.doAfterFirstCal;
				MeasureLoad1OpenShortPortsAB(ref doCalSteps, ref iStep);
			
				// Forward Thru
				if(!m_ifCalStepsData.UseTrueThru)
					doCalSteps[iStep++] = ACDoSteps.doTxx;

				// Loads ... for a method 
				if(m_ifCalStepsData.CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.T8SSA)
					MeasureLoad23PortsABThru234(ref doCalSteps, ref iStep);

				// Use TRUE Thru
				if(m_ifCalStepsData.UseTrueThru)
					PrepareUseTrueThruSteps(ref doCalSteps, ref iStep);
			}
		}
		/// <summary>
		/// Measures port A only and, unlike the full two-port plan, ignores AdapterRemoval.
		/// </summary>
		private void PrepareStepsOnePathTwoPortForward(ref ACDoSteps[] doCalSteps, ref int iStep)
		{
			// Maybe this is odd-ball but no adapter removal ... get outta here
			doCalSteps[iStep++] = ACDoSteps.doL1PortA;
			doCalSteps[iStep++] = ACDoSteps.doOPortA;
			doCalSteps[iStep++] = ACDoSteps.doSPortA;

			// Forward Thru
			if(!m_ifCalStepsData.UseTrueThru)
				doCalSteps[iStep++] = ACDoSteps.doTxx;

			// Loads ... for a method 
			if(m_ifCalStepsData.CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.T8SSA)
			{
				doCalSteps[iStep++] = ACDoSteps.doL2PortA;
				doCalSteps[iStep++] = ACDoSteps.doL3PortA;
			}
			if(m_ifCalStepsData.ACType == AC_MiddleTierPublic.MTEnum.ACType.T4)
				doCalSteps[iStep++] = ACDoSteps.doT4xx;

			if(m_ifCalStepsData.UseTrueThru)
			{
				doCalSteps[iStep++] = ACDoSteps.doPreTThru;
				doCalSteps[iStep++] = ACDoSteps.doTrueThru;
			}
		}
		/// <summary>
		/// Mirrors the forward plan on port B; the thru, T4 and true-thru steps are the same.
		/// </summary>
		private void PrepareStepsOnePathTwoPortReverse(ref ACDoSteps[] doCalSteps, ref int iStep)
		{
			// Maybe this is odd-ball but no adapter removal ... get outta here
			doCalSteps[iStep++] = ACDoSteps.doL1PortB;
			doCalSteps[iStep++] = ACDoSteps.doOPortB;
			doCalSteps[iStep++] = ACDoSteps.doSPortB;

			// Thru
			if(!m_ifCalStepsData.UseTrueThru)
				doCalSteps[iStep++] = ACDoSteps.doTxx;

			// Loads ... for a method 
			if(m_ifCalStepsData.CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.T8SSA)
			{
				doCalSteps[iStep++] = ACDoSteps.doL2PortB;
				doCalSteps[iStep++] = ACDoSteps.doL3PortB;
			}
			if(m_ifCalStepsData.ACType == AC_MiddleTierPublic.MTEnum.ACType.T4)
				doCalSteps[iStep++] = ACDoSteps.doT4xx;

			if(m_ifCalStepsData.UseTrueThru)
			{
				doCalSteps[iStep++] = ACDoSteps.doPreTThru;
				doCalSteps[iStep++] = ACDoSteps.doTrueThru;
			}
		}
	}
	#endregion 	// end CalSteps_TwoPortWithTestSet
}	// end namespace AC_MiddleTier.Impl.PostProcessing.Calibration
