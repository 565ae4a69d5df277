/*
 * Moves calibration error terms between coefficient collections and this calibration's own working
 * arrays. copyMTTermtoOCX unpacks a flat array of interleaved real/imaginary floats into two
 * places: the channel's coefficient table, and the OCX row that matches the error term.
 * LoadHybridCal uses the calibration type and port to choose which terms to pull from a collection
 * through copyTermIn, and records completed transmission pairs in doneTermsTS. Both MergeCal
 * overloads forward three collections to MergeFreqs. The two interpolation methods run InterpFreqs
 * first and then pass their inputs and outputs to writeNEStandard under labelled names.
 */
using System.Collections.Generic;
using System.Security.Permissions;

using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;

namespace Rendalor.Calibration
{
	public partial class BaseCal
	{
		#region Methods
		/// <summary>
		/// Writes one error term, point by point, into two stores: the channel's
		/// RFCalCoefficientsTable entry for that term, and the OCX row that the switch selects.
		/// Returns false and writes nothing when the array size does not match NPoints; otherwise
		/// it returns true.
		/// </summary>
		public bool copyMTTermtoOCX(float[] fcv,MTEnum.ErrorTerms errorTerms)
		{
			bool result = true;
			// The array holds two floats per point. Integer division means a length of 20 and a
			// length of 21 both give 10 points, so with NPoints of 10 either passes and a trailing
			// odd float is ignored.
			if (this.NPoints == fcv.Length / 2)
			{
				// counter moves forward by two on each pass, so for point i it reads fcv[2i] as
				// the real part and fcv[2i+1] as the imaginary part.
				int counter = 0;
				float real = 0.0F;
				float imag = 0.0F;
				for (int i = 0; i < this.NPoints; i++)
				{
					real = fcv[counter++];
					imag = fcv[counter++];
					// For example, with fcv = {1, 2, 3, 4}, point 0 becomes 1+2i and point 1
					// becomes 3+4i.
					FloatComplex z = new FloatComplex(real, imag);
					// The table is updated for every term, including any term the switch below
					// does not handle, so the table and OCX agree only for the listed terms.
					this.ChannelAccessPoint.RFCalCoefficientsTable[errorTerms].DataValue[i] = z;
					// Maps each term to its OCX row through texOffsetsModes. ED1, EP1S and ET11 go
					// to OC1 to OC3, and ED2, EP2S and ET22 go to OC7 to OC9. The remaining terms
					// use rows named after the term itself, most of them with an A prefix.
					switch (errorTerms)
					{
						case MTEnum.ErrorTerms.ED1:
							this.OCX[(int)texOffsetsModes.OC1][i] = z;
							break;
						case MTEnum.ErrorTerms.ED2:
							this.OCX[(int)texOffsetsModes.OC7][i] = z;
							break;
						case MTEnum.ErrorTerms.ED3:
							this.OCX[(int)texOffsetsModes.AED3][i] = z;
							break;
						case MTEnum.ErrorTerms.ED4:
							this.OCX[(int)texOffsetsModes.AED4][i] = z;
							break;
						case MTEnum.ErrorTerms.EP1S:
							this.OCX[(int)texOffsetsModes.OC2][i] = z;
							break;
						case MTEnum.ErrorTerms.EP2S:
							this.OCX[(int)texOffsetsModes.OC8][i] = z;
							break;
						case MTEnum.ErrorTerms.EP3S:
							this.OCX[(int)texOffsetsModes.AEP3S][i] = z;
							break;
						case MTEnum.ErrorTerms.EP4S:
							this.OCX[(int)texOffsetsModes.AEP4S][i] = z;
							break;
						case MTEnum.ErrorTerms.ET11:
							this.OCX[(int)texOffsetsModes.OC3][i] = z;
							break;
						case MTEnum.ErrorTerms.ET22:
							this.OCX[(int)texOffsetsModes.OC9][i] = z;
							break;
						case MTEnum.ErrorTerms.ET33:
							this.OCX[(int)texOffsetsModes.AET33][i] = z;
							break;
						case MTEnum.ErrorTerms.ET44:
							this.OCX[(int)texOffsetsModes.AET44][i] = z;
							break;
						case MTEnum.ErrorTerms.EP1L:
							this.OCX[(int)texOffsetsModes.AEP1L][i] = z;
							break;
						case MTEnum.ErrorTerms.EP2L:
							this.OCX[(int)texOffsetsModes.EP2L][i] = z;
							break;
						case MTEnum.ErrorTerms.EP3L:
							this.OCX[(int)texOffsetsModes.AEP3L][i] = z;
							break;
						case MTEnum.ErrorTerms.EP4L:
							this.OCX[(int)texOffsetsModes.AEP4L][i] = z;
							break;
						case MTEnum.ErrorTerms.ET12:
							this.OCX[(int)texOffsetsModes.ET12][i] = z;
							break;
						case MTEnum.ErrorTerms.ET13:
							this.OCX[(int)texOffsetsModes.AET13][i] = z;
							break;
						case MTEnum.ErrorTerms.ET14:
							this.OCX[(int)texOffsetsModes.AET14][i] = z;
							break;
						case MTEnum.ErrorTerms.ET21:
							this.OCX[(int)texOffsetsModes.ET21][i] = z;
							break;
						case MTEnum.ErrorTerms.ET23:
							this.OCX[(int)texOffsetsModes.AET23][i] = z;
							break;
						case MTEnum.ErrorTerms.ET24:
							this.OCX[(int)texOffsetsModes.AET24][i] = z;
							break;
						case MTEnum.ErrorTerms.ET31:
							this.OCX[(int)texOffsetsModes.AET31][i] = z;
							break;
						case MTEnum.ErrorTerms.ET32:
							this.OCX[(int)texOffsetsModes.AET32][i] = z;
							break;
						case MTEnum.ErrorTerms.ET34:
							this.OCX[(int)texOffsetsModes.AET34][i] = z;
							break;
						case MTEnum.ErrorTerms.ET41:
							this.OCX[(int)texOffsetsModes.AET41][i] = z;
							break;
						case MTEnum.ErrorTerms.ET42:
							this.OCX[(int)texOffsetsModes.AET42][i] = z;
							break;
						case MTEnum.ErrorTerms.ET43:
							this.OCX[(int)texOffsetsModes.AET43][i] = z;
							break;
						case MTEnum.ErrorTerms.EX12:
							this.OCX[(int)texOffsetsModes.EX12][i] = z;
							break;
						case MTEnum.ErrorTerms.EX13:
							this.OCX[(int)texOffsetsModes.AEX13][i] = z;
							break;
						case MTEnum.ErrorTerms.EX14:
							this.OCX[(int)texOffsetsModes.AEX14][i] = z;
							break;
						case MTEnum.ErrorTerms.EX21:
							this.OCX[(int)texOffsetsModes.EX21][i] = z;
							break;
						case MTEnum.ErrorTerms.EX23:
							this.OCX[(int)texOffsetsModes.AEX23][i] = z;
							break;
						case MTEnum.ErrorTerms.EX24:
							this.OCX[(int)texOffsetsModes.AEX24][i] = z;
							break;
						case MTEnum.ErrorTerms.EX31:
							this.OCX[(int)texOffsetsModes.AEX31][i] = z;
							break;
						case MTEnum.ErrorTerms.EX32:
							this.OCX[(int)texOffsetsModes.AEX32][i] = z;
							break;
						case MTEnum.ErrorTerms.EX34:
							this.OCX[(int)texOffsetsModes.AEX34][i] = z;
							break;
						case MTEnum.ErrorTerms.EX41:
							this.OCX[(int)texOffsetsModes.AEX41][i] = z;
							break;
						case MTEnum.ErrorTerms.EX42:
							this.OCX[(int)texOffsetsModes.AEX42][i] = z;
							break;
						case MTEnum.ErrorTerms.EX43:
							this.OCX[(int)texOffsetsModes.AEX43][i] = z;
							break;
						// Any term not listed above changes only the coefficient table entry
						// written before the switch.
						default:
							break;
					}
				}
			}
			else
			{
				// A size mismatch leaves both the coefficient table and OCX exactly as they were.
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Forwards all three collections and the caller's xfreq unchanged to MergeFreqs. The merge
		/// itself happens there.
		/// </summary>
		public void MergeCal(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IRFCalCoefficientCollection C, double xfreq)
		{
			this.MergeFreqs(A, B, C, xfreq);
		}

		/// <summary>
		/// Chooses a fixed set of terms from collection A by calibration type and port, and calls
		/// copyTermIn once for each term with a name string and the term. Any type and port
		/// combination that is not listed copies nothing and leaves doneTermsTS unchanged.
		/// </summary>
		public void LoadHybridCal(IRFCalCoefficientCollection A, MTEnum.CalType myType, MTEnum.CalPort myPort)
		{
			// For T_2P and E_2PSOLT, each port contributes its three one-port terms. Ports 1 and 2
			// use the OC names, while ports 3 and 4 use the term names as strings.
			if (myType == MTEnum.CalType.T_2P || myType == MTEnum.CalType.E_2PSOLT)
			{
				if (myPort == MTEnum.CalPort.A_1)
				{
					this.copyTermIn("OC1", MTEnum.ErrorTerms.ED1, A);
					this.copyTermIn("OC2", MTEnum.ErrorTerms.EP1S, A);
					this.copyTermIn("OC3", MTEnum.ErrorTerms.ET11, A);
				}
				else if (myPort == MTEnum.CalPort.A_2)
				{
					this.copyTermIn("OC7", MTEnum.ErrorTerms.ED2, A);
					this.copyTermIn("OC8", MTEnum.ErrorTerms.EP2S, A);
					this.copyTermIn("OC9", MTEnum.ErrorTerms.ET22, A);
				}
				else if (myPort == MTEnum.CalPort.A_3)
				{
					this.copyTermIn("ED3", MTEnum.ErrorTerms.ED3, A);
					this.copyTermIn("EP3S", MTEnum.ErrorTerms.EP3S, A);
					this.copyTermIn("ET33", MTEnum.ErrorTerms.ET33, A);
				}
				else if (myPort == MTEnum.CalPort.A_4)
				{
					this.copyTermIn("ED4", MTEnum.ErrorTerms.ED4, A);
					this.copyTermIn("EP4S", MTEnum.ErrorTerms.EP4S, A);
					this.copyTermIn("ET44", MTEnum.ErrorTerms.ET44, A);
				}
			}
			else if (myType == MTEnum.CalType.T_2FOP)
			{
				// For T_2FOP only ports A_1 and A_2 are handled. Each adds one more term to the
				// three one-port terms: ET21 for A_1 and EP2L for A_2.
				if (myPort == MTEnum.CalPort.A_1)
				{
					this.copyTermIn("OC1", MTEnum.ErrorTerms.ED1, A);
					this.copyTermIn("OC2", MTEnum.ErrorTerms.EP1S, A);
					this.copyTermIn("OC3", MTEnum.ErrorTerms.ET11, A);
					this.copyTermIn("ET21", MTEnum.ErrorTerms.ET21, A);
				}
				else if (myPort == MTEnum.CalPort.A_2)
				{
					this.copyTermIn("OC7", MTEnum.ErrorTerms.ED2, A);
					this.copyTermIn("OC8", MTEnum.ErrorTerms.EP2S, A);
					this.copyTermIn("OC9", MTEnum.ErrorTerms.ET22, A);
					this.copyTermIn("EP2L", MTEnum.ErrorTerms.EP2L, A);
				}
			}
			else if (myType == MTEnum.CalType.E_2PLOW)
			{
				// For E_2PLOW, A_1 adds EP1L and A_2 adds ET12 to the three one-port terms of that
				// port.
				if (myPort == MTEnum.CalPort.A_1)
				{
					this.copyTermIn("OC1", MTEnum.ErrorTerms.ED1, A);
					this.copyTermIn("OC2", MTEnum.ErrorTerms.EP1S, A);
					this.copyTermIn("OC3", MTEnum.ErrorTerms.ET11, A);
					this.copyTermIn("EP1L", MTEnum.ErrorTerms.EP1L, A);
				}
				else if (myPort == MTEnum.CalPort.A_2)
				{
					this.copyTermIn("OC7", MTEnum.ErrorTerms.ED2, A);
					this.copyTermIn("OC8", MTEnum.ErrorTerms.EP2S, A);
					this.copyTermIn("OC9", MTEnum.ErrorTerms.ET22, A);
					this.copyTermIn("ET12", MTEnum.ErrorTerms.ET12, A);
				}
			}
			else if (myType == MTEnum.CalType.E_SOLT1 || myType == MTEnum.CalType.E_XTALK1)
			{
				// For E_SOLT1 and E_XTALK1, the port value picks a pair of ports. Each branch
				// copies twelve terms covering both sides of the pair: directivity, source match,
				// reflection tracking, load match, transmission and crosstalk. This pair branch
				// uses the OC names for ports 1 and 2.
				if (myPort == MTEnum.CalPort.ED3)
				{
					this.copyTermIn("OC1", MTEnum.ErrorTerms.ED1, A);
					this.copyTermIn("OC2", MTEnum.ErrorTerms.EP1S, A);
					this.copyTermIn("OC3", MTEnum.ErrorTerms.ET11, A);
					this.copyTermIn("EP2L", MTEnum.ErrorTerms.EP2L, A);
					this.copyTermIn("ET21", MTEnum.ErrorTerms.ET21, A);
					this.copyTermIn("EX21", MTEnum.ErrorTerms.EX21, A);
					this.copyTermIn("OC7", MTEnum.ErrorTerms.ED2, A);
					this.copyTermIn("OC8", MTEnum.ErrorTerms.EP2S, A);
					this.copyTermIn("OC9", MTEnum.ErrorTerms.ET22, A);
					this.copyTermIn("EP1L", MTEnum.ErrorTerms.EP1L, A);
					this.copyTermIn("ET12", MTEnum.ErrorTerms.ET12, A);
					this.copyTermIn("EX12", MTEnum.ErrorTerms.EX12, A);
					// Records both transmission directions of the pair as done, so doneTermsTS
					// gains two entries for each branch taken. Loading the same pair twice adds
					// them again, because this code does not check for duplicates.
					doneTermsTS.Add(MTEnum.ErrorTerms.ET12);
					doneTermsTS.Add(MTEnum.ErrorTerms.ET21);
				}
				else if (myPort == MTEnum.CalPort.ET31)
				{
					// In this branch and the ones after it, the strings passed to copyTermIn are
					// the term names, not the OC names used in the first pair branch.
					this.copyTermIn("ED1", MTEnum.ErrorTerms.ED1, A);
					this.copyTermIn("EP1S", MTEnum.ErrorTerms.EP1S, A);
					this.copyTermIn("ET11", MTEnum.ErrorTerms.ET11, A);
					this.copyTermIn("EP1L", MTEnum.ErrorTerms.EP1L, A);
					this.copyTermIn("ET31", MTEnum.ErrorTerms.ET31, A);
					this.copyTermIn("EX31", MTEnum.ErrorTerms.EX31, A);
					this.copyTermIn("ED3", MTEnum.ErrorTerms.ED3, A);
					this.copyTermIn("EP3S", MTEnum.ErrorTerms.EP3S, A);
					this.copyTermIn("ET33", MTEnum.ErrorTerms.ET33, A);
					this.copyTermIn("EP3L", MTEnum.ErrorTerms.EP3L, A);
					this.copyTermIn("ET13", MTEnum.ErrorTerms.ET13, A);
					this.copyTermIn("EX13", MTEnum.ErrorTerms.EX13, A);
					// Like the other pair branches, this records ET13 and ET31 together, matching
					// the two transmission terms copied just above.
					doneTermsTS.Add(MTEnum.ErrorTerms.ET13);
					doneTermsTS.Add(MTEnum.ErrorTerms.ET31);
				}
				else if (myPort == MTEnum.CalPort.ET32)
				{
					this.copyTermIn("ED1", MTEnum.ErrorTerms.ED1, A);
					this.copyTermIn("EP1S", MTEnum.ErrorTerms.EP1S, A);
					this.copyTermIn("ET11", MTEnum.ErrorTerms.ET11, A);
					this.copyTermIn("EP1L", MTEnum.ErrorTerms.EP1L, A);
					this.copyTermIn("ET41", MTEnum.ErrorTerms.ET41, A);
					this.copyTermIn("EX41", MTEnum.ErrorTerms.EX41, A);
					this.copyTermIn("ED4", MTEnum.ErrorTerms.ED4, A);
					this.copyTermIn("EP4S", MTEnum.ErrorTerms.EP4S, A);
					this.copyTermIn("ET44", MTEnum.ErrorTerms.ET44, A);
					this.copyTermIn("EP4L", MTEnum.ErrorTerms.EP4L, A);
					this.copyTermIn("ET14", MTEnum.ErrorTerms.ET14, A);
					this.copyTermIn("EX14", MTEnum.ErrorTerms.EX14, A);
					doneTermsTS.Add(MTEnum.ErrorTerms.ET14);
					doneTermsTS.Add(MTEnum.ErrorTerms.ET41);
				}
				else if (myPort == MTEnum.CalPort.EX23)
				{
					this.copyTermIn("ED2", MTEnum.ErrorTerms.ED2, A);
					this.copyTermIn("EP2S", MTEnum.ErrorTerms.EP2S, A);
					this.copyTermIn("ET22", MTEnum.ErrorTerms.ET22, A);
					this.copyTermIn("EP2L", MTEnum.ErrorTerms.EP2L, A);
					this.copyTermIn("ET32", MTEnum.ErrorTerms.ET32, A);
					this.copyTermIn("EX32", MTEnum.ErrorTerms.EX32, A);
					this.copyTermIn("ED3", MTEnum.ErrorTerms.ED3, A);
					this.copyTermIn("EP3S", MTEnum.ErrorTerms.EP3S, A);
					this.copyTermIn("ET33", MTEnum.ErrorTerms.ET33, A);
					this.copyTermIn("EP3L", MTEnum.ErrorTerms.EP3L, A);
					this.copyTermIn("ET23", MTEnum.ErrorTerms.ET23, A);
					this.copyTermIn("EX23", MTEnum.ErrorTerms.EX23, A);
					doneTermsTS.Add(MTEnum.ErrorTerms.ET23);
					doneTermsTS.Add(MTEnum.ErrorTerms.ET32);
				}
				else if (myPort == MTEnum.CalPort.ED4)
				{
					this.copyTermIn("ED2", MTEnum.ErrorTerms.ED2, A);
					this.copyTermIn("EP2S", MTEnum.ErrorTerms.EP2S, A);
					this.copyTermIn("ET22", MTEnum.ErrorTerms.ET22, A);
					this.copyTermIn("EP2L", MTEnum.ErrorTerms.EP2L, A);
					this.copyTermIn("ET42", MTEnum.ErrorTerms.ET42, A);
					this.copyTermIn("EX42", MTEnum.ErrorTerms.EX42, A);
					this.copyTermIn("ED4", MTEnum.ErrorTerms.ED4, A);
					this.copyTermIn("EP4S", MTEnum.ErrorTerms.EP4S, A);
					this.copyTermIn("ET44", MTEnum.ErrorTerms.ET44, A);
					this.copyTermIn("EP4L", MTEnum.ErrorTerms.EP4L, A);
					this.copyTermIn("ET24", MTEnum.ErrorTerms.ET24, A);
					this.copyTermIn("EX24", MTEnum.ErrorTerms.EX24, A);
					doneTermsTS.Add(MTEnum.ErrorTerms.ET24);
					doneTermsTS.Add(MTEnum.ErrorTerms.ET42);
				}
				else if (myPort == MTEnum.CalPort.EX14)
				{
					this.copyTermIn("ED3", MTEnum.ErrorTerms.ED3, A);
					this.copyTermIn("EP3S", MTEnum.ErrorTerms.EP3S, A);
					this.copyTermIn("ET33", MTEnum.ErrorTerms.ET33, A);
					this.copyTermIn("EP3L", MTEnum.ErrorTerms.EP3L, A);
					this.copyTermIn("ET43", MTEnum.ErrorTerms.ET43, A);
					this.copyTermIn("EX43", MTEnum.ErrorTerms.EX43, A);
					this.copyTermIn("ED4", MTEnum.ErrorTerms.ED4, A);
					this.copyTermIn("EP4S", MTEnum.ErrorTerms.EP4S, A);
					this.copyTermIn("ET44", MTEnum.ErrorTerms.ET44, A);
					this.copyTermIn("EP4L", MTEnum.ErrorTerms.EP4L, A);
					this.copyTermIn("ET34", MTEnum.ErrorTerms.ET34, A);
					this.copyTermIn("EX34", MTEnum.ErrorTerms.EX34, A);
					doneTermsTS.Add(MTEnum.ErrorTerms.ET34);
					doneTermsTS.Add(MTEnum.ErrorTerms.ET43);
				}
			}
		}

		/// <summary>
		/// Same as the four-argument overload, except that xfreq is always 0.0.
		/// </summary>
		public void MergeCal(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, IRFCalCoefficientCollection C)
		{
			double xfreq = 0.0;
			this.MergeFreqs(A, B, C, xfreq);
		}

		/// <summary>
		/// Runs InterpFreqs on the two collections, then writes out every error term of both
		/// collections through writeNEStandard. Labels start with A for A_original and B for B_new.
		/// </summary>
		public void PerformInterpCal(IRFCalCoefficientCollection A_original, IRFCalCoefficientCollection B_new)
		{
			// This must come before the writes below, so that they record both collections as they
			// are after interpolation.
			this.InterpFreqs(A_original, B_new);
			//verify the results
			this.writeNEStandard("AED1", A_original[MTEnum.ErrorTerms.ED1].DataValue, A_original.FrequencyList);
			// Each call passes a label, the term's data values and that collection's own frequency
			// list. A and B can therefore have different numbers of points.
			this.writeNEStandard("AED2", A_original[MTEnum.ErrorTerms.ED2].DataValue, A_original.FrequencyList);
			this.writeNEStandard("AEP1S", A_original[MTEnum.ErrorTerms.EP1S].DataValue, A_original.FrequencyList);
			this.writeNEStandard("AEP2S", A_original[MTEnum.ErrorTerms.EP2S].DataValue, A_original.FrequencyList);
			this.writeNEStandard("AET11", A_original[MTEnum.ErrorTerms.ET11].DataValue, A_original.FrequencyList);
			this.writeNEStandard("AET22", A_original[MTEnum.ErrorTerms.ET22].DataValue, A_original.FrequencyList);
			this.writeNEStandard("AET21", A_original[MTEnum.ErrorTerms.ET21].DataValue, A_original.FrequencyList);
			this.writeNEStandard("AET12", A_original[MTEnum.ErrorTerms.ET12].DataValue, A_original.FrequencyList);
			this.writeNEStandard("AEP2L", A_original[MTEnum.ErrorTerms.EP2L].DataValue, A_original.FrequencyList);
			this.writeNEStandard("AEP1L", A_original[MTEnum.ErrorTerms.EP1L].DataValue, A_original.FrequencyList);
			// The B block repeats the same ten terms and labels for B_new, using B_new's frequency
			// list.
			this.writeNEStandard("BED1", B_new[MTEnum.ErrorTerms.ED1].DataValue, B_new.FrequencyList);
			this.writeNEStandard("BED2", B_new[MTEnum.ErrorTerms.ED2].DataValue, B_new.FrequencyList);
			this.writeNEStandard("BEP1S", B_new[MTEnum.ErrorTerms.EP1S].DataValue, B_new.FrequencyList);
			this.writeNEStandard("BEP2S", B_new[MTEnum.ErrorTerms.EP2S].DataValue, B_new.FrequencyList);
			this.writeNEStandard("BET11", B_new[MTEnum.ErrorTerms.ET11].DataValue, B_new.FrequencyList);
			this.writeNEStandard("BET22", B_new[MTEnum.ErrorTerms.ET22].DataValue, B_new.FrequencyList);
			this.writeNEStandard("BET21", B_new[MTEnum.ErrorTerms.ET21].DataValue, B_new.FrequencyList);
			this.writeNEStandard("BET12", B_new[MTEnum.ErrorTerms.ET12].DataValue, B_new.FrequencyList);
			this.writeNEStandard("BEP2L", B_new[MTEnum.ErrorTerms.EP2L].DataValue, B_new.FrequencyList);
			this.writeNEStandard("BEP1L", B_new[MTEnum.ErrorTerms.EP1L].DataValue, B_new.FrequencyList);
			// Terms for ports 3 and 4 are written only for a four-port setup. Any other port count
			// writes just the ten two-port terms for each collection.
			if (this.NPorts == 4)
			{
				// In this block, A also gets the diagonal terms for ports 3 and 4 and every cross
				// transmission term between all four ports.
				this.writeNEStandard("AED3", A_original[MTEnum.ErrorTerms.ED3].DataValue, A_original.FrequencyList);
				this.writeNEStandard("AED4", A_original[MTEnum.ErrorTerms.ED4].DataValue, A_original.FrequencyList);
				this.writeNEStandard("AEP3S", A_original[MTEnum.ErrorTerms.EP3S].DataValue, A_original.FrequencyList);
				this.writeNEStandard("AEP4S", A_original[MTEnum.ErrorTerms.EP4S].DataValue, A_original.FrequencyList);
				this.writeNEStandard("AET33", A_original[MTEnum.ErrorTerms.ET33].DataValue, A_original.FrequencyList);
				this.writeNEStandard("AET44", A_original[MTEnum.ErrorTerms.ET44].DataValue, A_original.FrequencyList);
				this.writeNEStandard("AET31", A_original[MTEnum.ErrorTerms.ET31].DataValue, A_original.FrequencyList);
				
				this.writeNEStandard("AET13", A_original[MTEnum.ErrorTerms.ET13].DataValue, A_original.FrequencyList);
				this.writeNEStandard("AET41", A_original[MTEnum.ErrorTerms.ET41].DataValue, A_original.FrequencyList);
				this.writeNEStandard("AET14", A_original[MTEnum.ErrorTerms.ET14].DataValue, A_original.FrequencyList);
				this.writeNEStandard("AET32", A_original[MTEnum.ErrorTerms.ET32].DataValue, A_original.FrequencyList);
				this.writeNEStandard("AET23", A_original[MTEnum.ErrorTerms.ET23].DataValue, A_original.FrequencyList);
				this.writeNEStandard("AET42", A_original[MTEnum.ErrorTerms.ET42].DataValue, A_original.FrequencyList);
				this.writeNEStandard("AET24", A_original[MTEnum.ErrorTerms.ET24].DataValue, A_original.FrequencyList);
				this.writeNEStandard("AET43", A_original[MTEnum.ErrorTerms.ET43].DataValue, A_original.FrequencyList);
				this.writeNEStandard("AET34", A_original[MTEnum.ErrorTerms.ET34].DataValue, A_original.FrequencyList);

				this.writeNEStandard("AEP3L", A_original[MTEnum.ErrorTerms.EP3L].DataValue, A_original.FrequencyList);
				this.writeNEStandard("AEP4L", A_original[MTEnum.ErrorTerms.EP4L].DataValue, A_original.FrequencyList);
				// The B side of the four-port block writes the same terms from B_new, with
				// B-prefixed labels.
				this.writeNEStandard("BED3", B_new[MTEnum.ErrorTerms.ED3].DataValue, B_new.FrequencyList);
				this.writeNEStandard("BED4", B_new[MTEnum.ErrorTerms.ED4].DataValue, B_new.FrequencyList);
				this.writeNEStandard("BEP3S", B_new[MTEnum.ErrorTerms.EP3S].DataValue, B_new.FrequencyList);
				this.writeNEStandard("BEP4S", B_new[MTEnum.ErrorTerms.EP4S].DataValue, B_new.FrequencyList);
				this.writeNEStandard("BET33", B_new[MTEnum.ErrorTerms.ET33].DataValue, B_new.FrequencyList);
				this.writeNEStandard("BET44", B_new[MTEnum.ErrorTerms.ET44].DataValue, B_new.FrequencyList);
				this.writeNEStandard("BET31", B_new[MTEnum.ErrorTerms.ET31].DataValue, B_new.FrequencyList);
				
				this.writeNEStandard("BET13", B_new[MTEnum.ErrorTerms.ET13].DataValue, B_new.FrequencyList);
				this.writeNEStandard("BET41", B_new[MTEnum.ErrorTerms.ET41].DataValue, B_new.FrequencyList);
				this.writeNEStandard("BET14", B_new[MTEnum.ErrorTerms.ET14].DataValue, B_new.FrequencyList);
				this.writeNEStandard("BET32", B_new[MTEnum.ErrorTerms.ET32].DataValue, B_new.FrequencyList);
				this.writeNEStandard("BET23", B_new[MTEnum.ErrorTerms.ET23].DataValue, B_new.FrequencyList);
				this.writeNEStandard("BET42", B_new[MTEnum.ErrorTerms.ET42].DataValue, B_new.FrequencyList);
				this.writeNEStandard("BET24", B_new[MTEnum.ErrorTerms.ET24].DataValue, B_new.FrequencyList);
				this.writeNEStandard("BET43", B_new[MTEnum.ErrorTerms.ET43].DataValue, B_new.FrequencyList);
				this.writeNEStandard("BET34", B_new[MTEnum.ErrorTerms.ET34].DataValue, B_new.FrequencyList);
				this.writeNEStandard("BEP3L", B_new[MTEnum.ErrorTerms.EP3L].DataValue, B_new.FrequencyList);
				this.writeNEStandard("BEP4L", B_new[MTEnum.ErrorTerms.EP4L].DataValue, B_new.FrequencyList);

			}
		}
		/// <summary>
		/// Interpolates one calibration term onto the new frequencies.
		/// Points that cannot be interpolated stay zero.
		/// </summary>
		public void PerformInterpCalByTerm(IRFCalCoefficientCollection A_original, MTEnum.ErrorTerms myTerm, List<double> newFreqs, List<FloatComplex> eterm)
		{
			// Rebuilds eterm so that it holds exactly one zero value per new frequency before
			// interpolation runs. For example, three new frequencies give eterm = {0, 0, 0}.
			eterm.Clear();
			for (int i = 0; i < newFreqs.Count; i++)
			{
				eterm.Add(new FloatComplex(0.0F, 0.0F));
			}
			try
			{
				// The term's enum value is treated as an index into A_original. If the collection
				// holds no more entries than that value, interpolation is skipped and eterm stays
				// all zeros.
				if (A_original.Count > (int)myTerm)
				{
					// Any exception thrown here is discarded. Whatever InterpFreqs had written
					// into eterm before it failed stays there, and the method carries on to the
					// writes below.
					this.InterpFreqs(A_original, myTerm, newFreqs, eterm);
				}
			}
			catch
			{
			}

			// Written after the try block, so the input term and the result are written out
			// whether or not interpolation succeeded. interpOut is paired with newFreqs, and its
			// entries line up index for index with eterm.
			this.writeNEStandard("interpIn", A_original[myTerm].DataValue, A_original.FrequencyList);
			this.writeNEStandard("interpOut", eterm, newFreqs);
		}
		#endregion
	}
}
