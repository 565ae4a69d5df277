using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
	/// <summary>
	/// Builds the ordered operator step list for a two port cal without a test set. CalStepsData
	/// must be set before PrepareSteps is called.
	/// </summary>
	public class CalStepsTwoPortNoTestSet : ICalSteps
	{
		private RFCalAC m_RFCalAC;
		private ICalStepsData m_ifCalStepsData;
		private ValleNor m_ValleNor = ValleNor.None;

		/// <summary>
		/// Setup the cal Steps
		/// </summary>
		/// <param name="rfCalAC"></param>
		/// <param name="enumValleNor"></param>
		internal CalStepsTwoPortNoTestSet
		(
			RFCalAC rfCalAC,
			ValleNor enumValleNor
		)
		{
			m_RFCalAC = rfCalAC;
			m_ValleNor = enumValleNor;
		}

		// implement the ICalSteps interface
		#region ICalSteps Members

		public ICalStepsData CalStepsData
		{
			get
			{
				return m_ifCalStepsData;
			}
			set
			{
				m_ifCalStepsData = value;
			}
		}

		/// <summary>
		/// Setup the cal steps for two port no test set cal
		/// </summary>
		/// <param name="doCalSteps"></param>
		/// <returns></returns>
		public int PrepareSteps
		(
			ref ACDoSteps[] doCalSteps
		)
		{
			int iStep = 0;

			m_ifCalStepsData.Step = 0;
			// Every slot starts as TooMany, so anything past the written steps reads as TooMany
			// rather than a stale step.
			for (int i=0; i < doCalSteps.Length; i++)
				doCalSteps[i] = ACDoSteps.TooMany;
			iStep = 0;

			// Slot 0 is always doNoStep, so real steps start at index 1 and the returned count
			// includes this slot.
			doCalSteps[iStep++] = ACDoSteps.doNoStep;
			// The helper tests AutoSense again itself, so this check and the helper's agree.
			// Orientation steps always come before any standard is measured.
			if (m_ifCalStepsData.AutoSense)
				PrepareSteps(ref doCalSteps, ref iStep, m_ifCalStepsData.AutoSense);

			// Any other CalType adds no measurement steps, leaving only the optional orientation
			// and isolation steps.
			switch (m_ifCalStepsData.CalType)
			{
				case CalType.Full2Port:
					PrepareStepsFullTwoPort(ref doCalSteps, ref iStep);
					break;

				case CalType.OnePathTwoPort:
					PrepareStepsOnePathTwoPortForward(ref doCalSteps, ref iStep);
					break;

				case CalType.OnePathTwoPortReverse:
					PrepareStepsOnePathTwoPortReverse(ref doCalSteps, ref iStep);
					break;
			}			

			// isolation steps are only done for the two port model
			if (m_ValleNor == ValleNor.TwoPort)
			{
				// With a true thru, isolation is preceded by its own preparation step.
				if (m_ifCalStepsData.UseTrueThru)
					doCalSteps[iStep++] = ACDoSteps.doPreIsolation;

				doCalSteps[iStep++] = ACDoSteps.doIsolation;
			}

			// The terminator is written at the returned index. The array needs at least count plus
			// one slots, or this write throws IndexOutOfRangeException.
			m_ifCalStepsData.Step = iStep;
			doCalSteps[m_ifCalStepsData.Step] = ACDoSteps.DoneCalSteps;

			return iStep;
		}

		/// <summary>
		/// Perform head tests for n.port cals
		/// </summary>
		/// <param name="doCalSteps"></param>
		/// <param name="iStep"></param>
		/// <param name="bAutoSense"></param>
		private void PrepareSteps
		(
			ref ACDoSteps[] doCalSteps,
			ref int iStep,
			bool bAutoSense
		)
		{
			// Only technique 8 and orient 1 add orientation steps. Any other method adds none.
			if (m_ifCalStepsData.AutoSense)
			{
				if (m_ifCalStepsData.CalMethod == CalMethod.Techique8FullCal)
				{
					doCalSteps[iStep++] = ACDoSteps.doPreOrient;
					doCalSteps[iStep++] = ACDoSteps.doOrient2;
					doCalSteps[iStep++] = ACDoSteps.doOrient3;
					doCalSteps[iStep++] = ACDoSteps.doOrient4;
					doCalSteps[iStep++] = ACDoSteps.doOrientRest;
					doCalSteps[iStep++] = ACDoSteps.doPostOrient;
				}
				else if (m_ifCalStepsData.CalMethod == CalMethod.Orient1FullCal) 
				{
					doCalSteps[iStep++] = ACDoSteps.doPreOrient;
					doCalSteps[iStep++] = ACDoSteps.doOrient2;
					doCalSteps[iStep++] = ACDoSteps.doOrientRest;
					doCalSteps[iStep++] = ACDoSteps.doPostOrient;
				}
			}
		}

		/// <summary>
		/// Perform all but t-thru and isolation steps
		/// </summary>
		/// <param name="doCalSteps"></param>
		/// <param name="iStep"></param>
		private void MeasureLoad1OpenShortPortsAB
		(
			ref ACDoSteps[] doCalSteps,
			ref int iStep
		)
		{
			// Load1
			doCalSteps[iStep++] = ACDoSteps.doL1PortA;
			doCalSteps[iStep++] = ACDoSteps.doL1PortB;
			// open
			doCalSteps[iStep++] = ACDoSteps.doOPortA;
			doCalSteps[iStep++] = ACDoSteps.doOPortB;
			// short
			doCalSteps[iStep++] = ACDoSteps.doSPortA;
			doCalSteps[iStep++] = ACDoSteps.doSPortB;
		}

		/// <summary>
		/// Perform load 2 load 3 on ports AB as well as thrus 234
		/// </summary>
		/// <param name="doCalSteps"></param>
		/// <param name="iStep"></param>
		private void MeasureLoad23PortsABThru234
		(
			ref ACDoSteps[] doCalSteps,
			ref int iStep
		)
		{
			doCalSteps[iStep++] = ACDoSteps.doL2PortA;
			doCalSteps[iStep++] = ACDoSteps.doL2PortB;
			doCalSteps[iStep++] = ACDoSteps.doL3PortA;
			doCalSteps[iStep++] = ACDoSteps.doL3PortB;

			doCalSteps[iStep++] = ACDoSteps.doT2xx;
			doCalSteps[iStep++] = ACDoSteps.doT3xx;
			doCalSteps[iStep++] = ACDoSteps.doT4xx;
		}

		/// <summary>
		/// Two port cal uses either the true thru steps or simply a thru
		/// </summary>
		/// <param name="doCalSteps"></param>
		/// <param name="iStep"></param>
		private void PrepareUseTrueThruSteps
		(
			ref ACDoSteps[] doCalSteps,
			ref int iStep
		)
		{
			doCalSteps[iStep++] = ACDoSteps.doPreTThru;
			doCalSteps[iStep++] = ACDoSteps.doTrueThru;
		}

		/// <summary>
		/// Perform the two port cal including two port using technique 8
		/// </summary>
		/// <param name="doCalSteps"></param>
		/// <param name="iStep"></param>
		private void PrepareStepsFullTwoPort
		(
			ref ACDoSteps[] doCalSteps,
			ref int iStep
		)
		{
			MeasureLoad1OpenShortPortsAB(ref doCalSteps, ref iStep);
			// A true thru replaces the plain thru here; its steps are added after all other
			// standards instead.
			if (!m_ifCalStepsData.UseTrueThru)
				doCalSteps[iStep++] = ACDoSteps.doTxx;

			// additional steps for technique 8
			if (m_ifCalStepsData.CalMethod == CalMethod.Techique8FullCal)
				MeasureLoad23PortsABThru234(ref doCalSteps, ref iStep);

			// for 4port can get though-line on 4port
			if (m_ifCalStepsData.ACType == ACType.FourPort && m_ifCalStepsData.AdapterRemoval == false)
				doCalSteps[iStep++] = ACDoSteps.doT4xx;

			if (m_ifCalStepsData.UseTrueThru)
				PrepareUseTrueThruSteps(ref doCalSteps, ref iStep);

			// Adapter removal repeats the same standards after a transition step, but without the
			// four port through-line. The list is roughly twice as long, so the caller's array
			// must be sized for it.
			if (m_ifCalStepsData.AdapterRemoval)
			{
				doCalSteps[iStep++] = ACDoSteps.doAfterFirstCal;
				doCalSteps[iStep++] = ACDoSteps.continueAdapterRemovalCal;

				MeasureLoad1OpenShortPortsAB(ref doCalSteps, ref iStep);
				if (!m_ifCalStepsData.UseTrueThru)
					doCalSteps[iStep++] = ACDoSteps.doTxx;

				// additional steps for technique 8
				if (m_ifCalStepsData.CalMethod == CalMethod.Techique8FullCal)
					MeasureLoad23PortsABThru234(ref doCalSteps, ref iStep);

				if (m_ifCalStepsData.UseTrueThru)
					PrepareUseTrueThruSteps(ref doCalSteps, ref iStep);
			}
		}

		/// <summary>
		/// Perform the steps for a one path two port forward
		/// </summary>
		/// <param name="doCalSteps"></param>
		/// <param name="iStep"></param>
		private void PrepareStepsOnePathTwoPortForward
		(
			ref ACDoSteps[] doCalSteps,
			ref int iStep
		)
		{
			// Forward one path measures port A only. The reverse method mirrors this on port B,
			// with the same ordering of thru and load steps.
			doCalSteps[iStep++] = ACDoSteps.doL1PortA;

			// open
			doCalSteps[iStep++] = ACDoSteps.doOPortA;
			// short
			doCalSteps[iStep++] = ACDoSteps.doSPortA;

			if (!m_ifCalStepsData.UseTrueThru)
				doCalSteps[iStep++] = ACDoSteps.doTxx;

			if (m_ifCalStepsData.CalMethod == CalMethod.Techique8FullCal)
			{
				doCalSteps[iStep++] = ACDoSteps.doL2PortA;
				doCalSteps[iStep++] = ACDoSteps.doL3PortA;
			}

			// Unlike the full two port case, this does not check AdapterRemoval.
			if (m_ifCalStepsData.ACType == ACType.FourPort)
				doCalSteps[iStep++] = ACDoSteps.doT4xx;

			if (m_ifCalStepsData.UseTrueThru)
			{
				doCalSteps[iStep++] = ACDoSteps.doPreTThru;
				doCalSteps[iStep++] = ACDoSteps.doTrueThru;
			}
		}

		/// <summary>
		/// Perform the steps for a one path two port reverse
		/// </summary>
		/// <param name="doCalSteps"></param>
		/// <param name="iStep"></param>
		private void PrepareStepsOnePathTwoPortReverse
		(
			ref ACDoSteps[] doCalSteps,
			ref int iStep
		)
		{
			doCalSteps[iStep++] = ACDoSteps.doL1PortB;

			// open
			doCalSteps[iStep++] = ACDoSteps.doOPortB;
			// short
			doCalSteps[iStep++] = ACDoSteps.doSPortB;

			if (!m_ifCalStepsData.UseTrueThru)
				doCalSteps[iStep++] = ACDoSteps.doTxx;

			if (m_ifCalStepsData.CalMethod == CalMethod.Techique8FullCal)
			{
				doCalSteps[iStep++] = ACDoSteps.doL2PortB;
				doCalSteps[iStep++] = ACDoSteps.doL3PortB;
			}

			if (m_ifCalStepsData.ACType == ACType.FourPort)
				doCalSteps[iStep++] = ACDoSteps.doT4xx;

			if (m_ifCalStepsData.UseTrueThru)
			{
				doCalSteps[iStep++] = ACDoSteps.doPreTThru;
				doCalSteps[iStep++] = ACDoSteps.doTrueThru;
			}
		}
		#endregion
	}
}
