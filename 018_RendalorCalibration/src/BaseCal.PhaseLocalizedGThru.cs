/*
 * Provides two BaseCal members for phase-localized Type G thru extraction. The first swaps a
 * four-port data set's S-parameters in place so that port numbering 1..4 becomes 4..1. The second
 * reorders its first input by the dominant path into a working set. When asked to, it builds two
 * two-port adapters from the second input. It then runs the thru extraction and maps both results
 * back to the outputs by the same path.
 */
namespace Rendalor.Calibration
{
	using System;
	using System.Collections.Generic;
	using AC_MiddleTierPublic;	
	using AC_MiddleTierPublic.PostProcessing;
	using AC_MiddleTierPublic.PostProcessing.Calibration;
	using CenterSpace.NMath.Core;

	public partial class BaseCal
	{
		/// <summary>
		/// Handles phase localized measurement for G port.  
		/// S-Parameters assignment is different here.
		/// </summary>
		void HandlePhaseLocalizedGPortAssignmentForUseCurrentDominant14(IS4PData output2)
		{
			// A null data set or a null frequency list leaves everything unchanged.
			if (output2 != null)
			{
				if (output2.FreqList != null)
				{
					int freqCount = output2.FreqList.Count;

					for (int n = 0; n < freqCount; ++n)
					{
						// All sixteen values are read before any write, because the writes
						// overwrite entries that are still needed; for example, S11 takes S44
						// before S44 takes the old S11.
						FloatComplex S44 = output2.S44[n], S43 = output2.S43[n], 
							S34 = output2.S34[n], S33 = output2.S33[n], S22 = output2.S22[n],
							S21 = output2.S21[n], S12 = output2.S12[n], S11 = output2.S11[n],
							S42 = output2.S42[n], S41 = output2.S41[n], S32 = output2.S32[n],
							S31 = output2.S31[n], S24 = output2.S24[n], S23 = output2.S23[n],
							S14 = output2.S14[n], S13 = output2.S13[n];

						// Each Sij takes S(5-i)(5-j). For example, S13 takes S42 because 1 maps to
						// 4 and 3 maps to 2, so applying the swap twice restores the data.
						output2.S11[n] = S44;
						output2.S12[n] = S43;
						output2.S21[n] = S34;
						output2.S22[n] = S33;
						output2.S33[n] = S22;
						output2.S34[n] = S21;
						output2.S43[n] = S12;
						output2.S44[n] = S11;
						output2.S13[n] = S42;
						output2.S14[n] = S41;
						output2.S23[n] = S32;
						output2.S24[n] = S31;
						output2.S31[n] = S24;
						output2.S32[n] = S23;
						output2.S41[n] = S14;
						output2.S42[n] = S13;
					}
				}
			}
		}
		
		#region Network Extraction Type G
		/// <summary>
		/// Phase localized Type G thru
		/// </summary>
		void NetworkExtractionPhaseLocalizedGThru(IS4PData myS4P_in, IS4PData myS4P_in2, IS4PData myS4P_out1,
			IS4PData myS4P_out2, IPhaseLocalizedType4PortNetworks ntwk, List<double> TotalEstimatedFixtureLength)
		{
			try
			{
				MTEnum.PhaseLocalizedDominantPath dominantPath = ntwk.DominantPath;
				MTS4PData A_4_thru = new MTS4PData(myS4P_in.FreqList, SnPSetups),
					B_4_thru = new MTS4PData(myS4P_in.FreqList, SnPSetups),
					GMapped_4_net_thru = new MTS4PData(myS4P_in.FreqList, SnPSetups);

				// The shared field is reset on every call, before any mapping or extraction runs.
				useSecondAdapter = false;

				PerformGMapToInputForPhaseLocalized(dominantPath, myS4P_in, GMapped_4_net_thru);
				// These adapters are filled only for UseProvidedAdapter; otherwise they reach the
				// extraction as freshly constructed.
				IMTS2PData AOne = new MTS2PData(myS4P_in.FreqList, SnPSetups),
					BOne = new MTS2PData(myS4P_in.FreqList, SnPSetups);

				if (ntwk.MeasurementType == MTEnum.PhaseLocalizedMeasurementType.UseProvidedAdapter)
				{
					switch (dominantPath)
					{
						// Every case pairs port G with one port for AOne and the remaining two
						// ports for BOne. Reverse cases swap the BOne order, e.g. use12_34 gives
						// I,J while useReverse12_34 gives J,H.
						case MTEnum.PhaseLocalizedDominantPath.use34_12:
							init_NE_TypeGPhaseLocalized(myS4P_in2, AOne, MTEnum.CalPort.G, MTEnum.CalPort.I);
							init_NE_TypeGPhaseLocalized(myS4P_in2, BOne, MTEnum.CalPort.H, MTEnum.CalPort.J);
							break;
						case MTEnum.PhaseLocalizedDominantPath.use14_23:
							init_NE_TypeGPhaseLocalized(myS4P_in2, AOne, MTEnum.CalPort.G, MTEnum.CalPort.J);
							init_NE_TypeGPhaseLocalized(myS4P_in2, BOne, MTEnum.CalPort.H, MTEnum.CalPort.I);
							break;
						case MTEnum.PhaseLocalizedDominantPath.use12_34:
							init_NE_TypeGPhaseLocalized(myS4P_in2, AOne, MTEnum.CalPort.G, MTEnum.CalPort.H);
							init_NE_TypeGPhaseLocalized(myS4P_in2, BOne, MTEnum.CalPort.I, MTEnum.CalPort.J);
							break;
						case MTEnum.PhaseLocalizedDominantPath.useReverse34_12:
							init_NE_TypeGPhaseLocalized(myS4P_in2, AOne, MTEnum.CalPort.G, MTEnum.CalPort.J);
							init_NE_TypeGPhaseLocalized(myS4P_in2, BOne, MTEnum.CalPort.I, MTEnum.CalPort.H);
							break;
						case MTEnum.PhaseLocalizedDominantPath.useReverse12_34:
							init_NE_TypeGPhaseLocalized(myS4P_in2, AOne, MTEnum.CalPort.G, MTEnum.CalPort.I);
							init_NE_TypeGPhaseLocalized(myS4P_in2, BOne, MTEnum.CalPort.J, MTEnum.CalPort.H);
							break;
						case MTEnum.PhaseLocalizedDominantPath.useReverse14_23:
						// Any unlisted path value is handled like useReverse14_23.
						default:
							init_NE_TypeGPhaseLocalized(myS4P_in2, AOne, MTEnum.CalPort.G, MTEnum.CalPort.H);
							init_NE_TypeGPhaseLocalized(myS4P_in2, BOne, MTEnum.CalPort.J, MTEnum.CalPort.I);
							break;
					}
				}

				NetworkExtraction_TypeG_PhaseLocalizedThru(GMapped_4_net_thru, AOne, BOne,
					A_4_thru, B_4_thru, ntwk, TotalEstimatedFixtureLength);

				// The results are mapped back with the same dominant path used on input.
				PerformGMapToOutputForPhaseLocalized(dominantPath, A_4_thru, myS4P_out1);
				PerformGMapToOutputForPhaseLocalized(dominantPath, B_4_thru, myS4P_out2);
			}
			catch
			{
				// Any failure surfaces with this fixed message, and the caught exception is not
				// attached to it.
				throw new CalException("BaseCal.NE Type Phase Localized G Thru Exception");
			}
		}
		#endregion
	}
}	
