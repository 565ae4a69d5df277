/*
 * Base class for phase calibration of one port pair. Subclasses override the two virtual hooks,
 * which do nothing here, and use the shared helpers to fetch sweep data from the current traces of
 * channel 1. CalculateFinalPhaseCalCoefficient combines a zero-phase offset list and an
 * adjusted-phase offset list into one coefficient per point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl
{
	public class PhaseCalCalculation
	{
		private string portPairName;
		public PhaseCalCalculation()
		{
		}

		public virtual void Calculate(List<double> phaseCalCoefficientList)
		{
		}

		public virtual void CalculatePhaseOffset(PhaseCalStateMachineBase.CalibrationState calState, List<double> freqHzList, List<double> phaseOffsetList)
		{
		}

		public String PortPairName
		{
			get
			{
				return portPairName;
			}
			set
			{
				portPairName = value;
			}
		}

		/// <summary>
		/// Scans every trace and keeps the last one whose numerator and denominator both match, so
		/// with duplicates the later trace wins. Returns null when no trace matches.
		/// </summary>
		public List<FloatComplex> GetCalSweepTraceBuffer(MTEnum.ParamDefEnum numerator, MTEnum.ParamDefEnum denominator)
		{
			List<FloatComplex> buffer = null;

			//default to ChannelEnum.Channel1
			IChannel chObj = SystemControl.Instance.ChannelCollection[MTEnum.ChannelEnum.Channel1];

			foreach (Trace trace in chObj.CurrentApplication.TraceCollection)
			{
				if (trace.Response.Numerator == numerator && trace.Response.Denominator == denominator)
				{
					buffer = trace.Response.DataBuffer;
				}
			}
			return buffer;
		}

		public List<FloatComplex> GetCalSweepTraceBuffer(MTEnum.ResponseEnum sparameter)
		{
			List<FloatComplex> buffer = null;

			//default to ChannelEnum.Channel1
			IChannel chObj = SystemControl.Instance.ChannelCollection[MTEnum.ChannelEnum.Channel1];

			foreach (Trace trace in chObj.CurrentApplication.TraceCollection)
			{
				if (trace.Response.ParamName == sparameter)
				{
					buffer = trace.Response.DataBuffer;
				}
			}
			return buffer;
		}

		/// <summary>
		/// Each coefficient is zero² / (zero − adjusted). For example, zero 10 and adjusted 4 give
		/// 100 / 6 ≈ 16.67. Equal offsets give 0 instead of a division by zero. The output has one
		/// entry per zero-phase item, and the results reach the caller only through a non-null list
		/// passed in.
		/// </summary>
		public void CalculateFinalPhaseCalCoefficient(
			List<double> zeroPhaseList,
			List<double> adjustedPhaseList,
			List<double> finalPhaseList)
		{
			double calPhaseCoeff = 0;
			double zeroPhaseOffset = 0;
			double adjustedPhaseOffset = 0;

			if (finalPhaseList == null)
			{
				finalPhaseList = new List<double>();
			}
			finalPhaseList.Clear();

			for (int index = 0; index < (zeroPhaseList.Count); index++)
			{
				// Past the end of adjustedPhaseList, both offsets keep the last pair read, or 0 if
				// no pair was read.
				if (index < zeroPhaseList.Count && index < adjustedPhaseList.Count)
				{
					zeroPhaseOffset = zeroPhaseList[index];
					adjustedPhaseOffset = adjustedPhaseList[index];
				}
				double denom = zeroPhaseOffset - adjustedPhaseOffset;
				if (denom == 0)
				{
					calPhaseCoeff = 0;
				}
				else
				{
					calPhaseCoeff = (-zeroPhaseOffset * -zeroPhaseOffset) / denom;
				}
				finalPhaseList.Add(calPhaseCoeff);
			}
		}
	}
}
