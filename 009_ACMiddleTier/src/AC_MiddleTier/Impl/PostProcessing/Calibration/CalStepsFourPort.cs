using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
	/// <summary>
	/// Builds four port cal steps: the two port with test set sequence, followed by one extra thru
	/// pair for each included transmission port that is not A or B.
	/// </summary>
	public class CalStepsFourPort : ICalSteps
	{
		private CalStepsTwoPortWithTestSet m_CalStepsTwoPortWithTestSet;
		private RFCalAC m_RFCalAC;
		private ICalStepsData m_ifCalStepsData;

		/// <summary>
		/// Setup the four port cal steps on top of the two port with test set steps
		/// </summary>
		/// <param name="rfCalAC"></param>
		internal CalStepsFourPort
		(
			RFCalAC rfCalAC
		)
		{
			m_RFCalAC = rfCalAC; 
			m_CalStepsTwoPortWithTestSet = new
				CalStepsTwoPortWithTestSet(m_RFCalAC);
		}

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
		/// Setup the calSteps for a four port cal
		/// </summary>
		/// <param name="doCalSteps"></param>
		/// <returns></returns>
		public int PrepareSteps
		(
			ref ACDoSteps[] doCalSteps
		)
		{
			int iStep = 0;

			// This mutates the shared data object to force a full two port cal; callers see
			// CalType changed after this call.
			m_ifCalStepsData.CalType = CalType.Full2Port;
			m_CalStepsTwoPortWithTestSet.CalStepsData = m_ifCalStepsData;

			// get two primary ports and set where thrus not needed
			List<TransmissionPort> lstTransmissionPorts
				= new List<TransmissionPort>();
			// These are the active transmission ports for calibrator configs A and B. Thrus for
			// them are already covered by the two port steps, so they are excluded below.
			lstTransmissionPorts.Add(
				((RFCalibrator)m_RFCalAC.ChannelComponents.TrCalibrator
					).AutoCalConfigColl[CalXConfig.A].ActiveTransmissionPort
				);
			lstTransmissionPorts.Add(
				((RFCalibrator)m_RFCalAC.ChannelComponents.TrCalibrator
					).AutoCalConfigColl[CalXConfig.B].ActiveTransmissionPort
				);

			// FirstStep to other steps - use twoport with testset calsteps
			iStep = m_CalStepsTwoPortWithTestSet.PrepareSteps(ref doCalSteps);
			// This overwrites the DoneCalSteps terminator that the two port steps wrote at iStep,
			// so the extra thru steps can follow it.
			doCalSteps.SetValue(ACDoSteps.TooMany, iStep);

			// handle the additional through steps
			foreach
			(
				KeyValuePair
				<
					TransmissionPort, 
					IThruRecipModel
				> trMap in m_RFCalAC.TransmissionPorts
			)
			{
				// Each port that is included and is neither A nor B adds two steps. For example,
				// two such ports add four steps.
				if (trMap.Value.IsIncluded)
				{
					if
					(
						trMap.Key != lstTransmissionPorts[0] && 
						trMap.Key != lstTransmissionPorts[1]
					)
						PrepareUseAdditionalThruSteps(ref doCalSteps, ref iStep);
				}
			}

			m_ifCalStepsData.Step = iStep;
			// This writes a new terminator after the added thrus. The array needs room for the two
			// port count plus two per extra port, plus one slot.
			doCalSteps[m_ifCalStepsData.Step] = ACDoSteps.DoneCalSteps;

			return iStep;
		}

		/// <summary>
		/// Used when their is a primary transmission path and additional
		/// transmission paths with through-lines or new through-lines
		/// are needed.
		/// </summary>
		/// <param name="doCalSteps"></param>
		/// <param name="iStep"></param>
		private void PrepareUseAdditionalThruSteps
		(
			ref ACDoSteps[] doCalSteps,
			ref int iStep
		)
		{
			doCalSteps[iStep++] = ACDoSteps.doPreTThru;
			doCalSteps[iStep++] = ACDoSteps.doAdditionalThrus;
		}
		#endregion
	}
}
