/*
 * Measures the delivered phase for the port 1/port 2 pair at each calibration frequency.
 * CalculatePhaseOffset reloads the a1, a2, b1 and b2 sweep buffers from channel 1 and interpolates
 * ten stored error terms onto the requested frequencies. For each point it then divides the wave
 * samples by a1 and passes them, with the interpolated terms, to the delivered-phase routine. The
 * per-point results, the raw buffers and, in the zero-phase state, the error terms are written to
 * non-volatile storage under names built from PortPairName.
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
	public class Port1Port2Calculation : PhaseCalCalculation
	{
		//private calculationConstituents
		private List<FloatComplex> a2TraceBuffer;
		private List<FloatComplex> a1TraceBuffer;
		private List<FloatComplex> b2TraceBuffer;
		private List<FloatComplex> b1TraceBuffer;

		/// <summary>
		/// Samples for the point being processed. GetTraceTerms sets them and the loop reads them,
		/// and they keep their previous values between points and between calls.
		/// </summary>
		private FloatComplex a2;
		private FloatComplex a1;
		private FloatComplex b2;
		private FloatComplex b1;

		//private calculationErrorTerms
		private List<FloatComplex> et21List;
		private List<FloatComplex> et22List;
		private List<FloatComplex> et11List;
		private List<FloatComplex> et12List;

		private List<FloatComplex> ep2SList;
		private List<FloatComplex> ep1SList;
		private List<FloatComplex> ep2LList;
		private List<FloatComplex> ep1LList;
		private List<FloatComplex> ed2List;
		private List<FloatComplex> ed1List;

		/// <summary>
		/// Sets the pair name that prefixes every persisted record name.
		/// </summary>
		public Port1Port2Calculation()
		{
			PortPairName = "P1P2";
		}

		//Public methods
		public override void CalculatePhaseOffset(PhaseCalStateMachineBase.CalibrationState calState, List<double> freqHzList, List<double> phaseOffsetList)
		{
			// calPointIndex ties each frequency to the same position in the trace buffers and in
			// every interpolated error-term list, so those lists need at least as many entries as
			// freqHzList.
			int calPointIndex = 0;
			float calPointDeliveredPhase = 0;
			float calPointDeliveredAmp = 0;

			// Results reach the caller only through a non-null list passed in.
			if (phaseOffsetList == null)
			{
				phaseOffsetList = new List<double>();
			}
			phaseOffsetList.Clear();

			// The error-term fields are reused across calls, so they are emptied before
			// interpolation refills them for this frequency list.
			ClearErrorTermLists();

			//first grab all the pointers to the trace buffers
			GetTraceBuffers();

			IIApplicationAccessPoint appAccessPoint = 
				ChannelAccessPointsCollection.Instance[MTEnum.ChannelEnum.Channel1].ActiveAppAccessPointObj;
			IRFCalCoefficientCollection db = appAccessPoint.RFCalCoefficientsTable;

			//Interpolate the Error terms
			appAccessPoint.BaseCalModule.PerformInterpCalByTerm(db, MTEnum.ErrorTerms.EffInputMatchS11, freqHzList, ep1SList);
			appAccessPoint.BaseCalModule.PerformInterpCalByTerm(db, MTEnum.ErrorTerms.EffInputMatchS22, freqHzList, ep2SList);
			appAccessPoint.BaseCalModule.PerformInterpCalByTerm(db, MTEnum.ErrorTerms.DirectivityS11, freqHzList, ed1List);
			appAccessPoint.BaseCalModule.PerformInterpCalByTerm(db, MTEnum.ErrorTerms.DirectivityS22, freqHzList, ed2List);
			appAccessPoint.BaseCalModule.PerformInterpCalByTerm(db, MTEnum.ErrorTerms.ReflectionTrackingS11, freqHzList, et11List);
			appAccessPoint.BaseCalModule.PerformInterpCalByTerm(db, MTEnum.ErrorTerms.ReflectionTrackingS21, freqHzList, et21List);
			appAccessPoint.BaseCalModule.PerformInterpCalByTerm(db, MTEnum.ErrorTerms.ReflectionTrackingS22, freqHzList, et22List);
			// et12, ep1L and ep2L are interpolated only to be persisted; the per-point calculation
			// uses the other seven terms.
			appAccessPoint.BaseCalModule.PerformInterpCalByTerm(db, MTEnum.ErrorTerms.ReflectionTrackingS12, freqHzList, et12List);
			appAccessPoint.BaseCalModule.PerformInterpCalByTerm(db, MTEnum.ErrorTerms.EffInputMatchLoadS11, freqHzList, ep1LList);
			appAccessPoint.BaseCalModule.PerformInterpCalByTerm(db, MTEnum.ErrorTerms.EffInputMatchLoadS22, freqHzList, ep2LList);

			//interate thru each cal point
			foreach (double calFreqMhz in freqHzList)
			{
				//1)For the given point Extract Error terms & data from the buffers
				GetTraceTerms(calPointIndex);

				//2)Calculate the Calibrated Vector
				TrueModeStimulusUtilities.CalculateDeliveredPhaseAndAmplitude
					(
					(b1 / a1), //s11
					(b2 / a1), //s21
					(a2 / a1), //s22
					ep1SList[calPointIndex],//er1
					ep2SList[calPointIndex],//er2
					ed1List[calPointIndex],//ed1
					ed2List[calPointIndex],//ed2
					et11List[calPointIndex],//et11
					et21List[calPointIndex],//et21
					et22List[calPointIndex],//et22
					ref calPointDeliveredPhase,
					ref calPointDeliveredAmp
					);

				//3)Format data and save the data to List
				phaseOffsetList.Add(calPointDeliveredPhase);
				calPointIndex++;
			}
			String calPointDataName = "";
			bool saveSettings = false;

			// Zero-phase measurements are saved as "Zero" plus the pair name and also store the
			// error terms. Adjusted ones are saved as "Adjusted" plus the pair name. Any other
			// state saves the constituents under an empty name.
			if (calState == PhaseCalStateMachineBase.CalibrationState.MeasureZeroPhase)
			{
				calPointDataName = "Zero" + PortPairName;
				saveSettings = true;
			}
			else if (calState == PhaseCalStateMachineBase.CalibrationState.MeasureAdjustedPhase)
			{
				calPointDataName = "Adjusted" + PortPairName;
			}

			PhaseCalPersistence.Instance.SaveCalConstituentDataToNonVolatile(calPointDataName,
				PortPairName,
				freqHzList,
				a1TraceBuffer,
				a2TraceBuffer,
				b1TraceBuffer,
				b2TraceBuffer,
				phaseOffsetList);

			if (saveSettings)
			{
				PhaseCalPersistence.Instance.SaveCalErrorTermsDataToNonVolatile("ErrorTerms" + PortPairName,
					PortPairName,
					freqHzList,
					et11List,
					et21List,
					et12List,
					et22List,
					ep1SList,
					ep2SList,
					ep1LList,
					ep2LList,
					ed1List,
					ed2List);
			}
		}

		//Private methods
		private void ClearErrorTermLists()
		{
			// Each list is created on first use and cleared on later calls, so the same instances
			// are handed to interpolation and persistence on every call.
			if (et21List == null)
			{
				et21List = new List<FloatComplex>();
			}
			else
			{
				et21List.Clear();
			}
			if (et22List == null)
			{
				et22List = new List<FloatComplex>();
			}
			else
			{
				et22List.Clear();
			}
			if (et11List == null)
			{
				et11List = new List<FloatComplex>();
			}
			else
			{
				et11List.Clear();
			}
			if (et12List == null)
			{
				et12List = new List<FloatComplex>();
			}
			else
			{
				et12List.Clear();
			}
			if (ep2SList == null)
			{
				ep2SList = new List<FloatComplex>();
			}
			else
			{
				ep2SList.Clear();
			}
			if (ep1SList == null)
			{
				ep1SList = new List<FloatComplex>();
			}
			else
			{
				ep1SList.Clear();
			}
			if (ep2LList == null)
			{
				ep2LList = new List<FloatComplex>();
			}
			else
			{
				ep2LList.Clear();
			}
			if (ep1LList == null)
			{
				ep1LList = new List<FloatComplex>();
			}
			else
			{
				ep1LList.Clear();
			}
			if (ed2List == null)
			{
				ed2List = new List<FloatComplex>();
			}
			else
			{
				ed2List.Clear();
			}
			if (ed1List == null)
			{
				ed1List = new List<FloatComplex>();
			}
			else
			{
				ed1List.Clear();
			}
		}

		//Gets all the trace buffers needed for calculations
		private void GetTraceBuffers()
		{
			// All four wave buffers use Port2 as denominator. Each comes from the last matching
			// trace on channel 1, or is null if there is none.
			a2TraceBuffer = GetCalSweepTraceBuffer(MTEnum.ParamDefEnum.A2, MTEnum.ParamDefEnum.Port2);
			a1TraceBuffer = GetCalSweepTraceBuffer(MTEnum.ParamDefEnum.A1, MTEnum.ParamDefEnum.Port2);
			b2TraceBuffer = GetCalSweepTraceBuffer(MTEnum.ParamDefEnum.B2, MTEnum.ParamDefEnum.Port2);
			b1TraceBuffer = GetCalSweepTraceBuffer(MTEnum.ParamDefEnum.B1, MTEnum.ParamDefEnum.Port2);
		}

		//gets calibration terms for single point
		private void GetTraceTerms(int calPoint)
		{
			// Only the length of a2 is checked, so the other buffers are assumed to be at least as
			// long. For an index beyond it, the previous point's samples are used again.
			if (calPoint <= a2TraceBuffer.Count - 1)
			{
				a2 = a2TraceBuffer[calPoint];
				a1 = a1TraceBuffer[calPoint];
				b2 = b2TraceBuffer[calPoint];
				b1 = b1TraceBuffer[calPoint];
			}
		}
	}
}
