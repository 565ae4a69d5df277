/*
 * Corrects raw measured S-parameter arrays point by point with an error-term table, for
 * three-port, four-port and mixed-mode four-port cases. Each worker loops over a point range and
 * maps each point through get_imap to its column in OCX. It normalises the raw matrix into the a
 * fields, folds in match terms to build the b fields, then divides a set of determinants by the
 * one taken with argument 0. The a, b and d values are shared instance fields, not locals, so each
 * point is finished before the next starts, and two calls running at once on one object would
 * overwrite each other's intermediates. Overloads without a range cover all NAppPoints points, and
 * overloads with one index cover a single point.
 */
using System;
using CenterSpace.NMath.Matrix;
using CenterSpace.NMath.Core;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Rendalor.Calibration
{
	public partial class BaseCal
	{
		/// <summary>
		/// Same three-port steps as rf_24_term_correction, but it reads Saar..Sccr, uses OCX slots
		/// named per port letter and writes Saac..Sccc. The range is srtindex up to, but not
		/// including, srtindex + npoints: srtindex 4 with npoints 2 corrects points 4 and 5, and
		/// npoints 0 writes nothing.
		/// </summary>
		protected void rf_24_term_correction_q(int srtindex, int npoints)
		{
			int imap = 0;
			int stpindex = srtindex + npoints;
			for (int i = srtindex; i < stpindex; i++)
			{
				imap = get_imap(i);


				// With isolation on, every raw term loses an OCX offset before being divided by
				// its tracking slot: diagonal terms subtract their own slot and off-diagonal terms
				// subtract a cross slot.
				if (IncludeIsolation)
				{
					a11 = (Saar[i] - OCX[EDa][imap])/OCX[ETaa][imap];
					a12 = (Sabr[i] - OCX[EXab][imap])/OCX[ETab][imap];
					a13 = (Sacr[i] - OCX[EXac][imap])/OCX[ETac][imap];
					
					a21 = (Sbar[i] - OCX[EXba][imap])/OCX[ETba][imap];
					a22 = (Sbbr[i] - OCX[EDb][imap])/OCX[ETbb][imap];
					a23 = (Sbcr[i] - OCX[EXbc][imap])/OCX[ETbc][imap];
	
					a31 = (Scar[i] - OCX[EXca][imap])/OCX[ETca][imap];
					a32 = (Scbr[i] - OCX[EXcb][imap])/OCX[ETcb][imap];
					a33 = (Sccr[i] - OCX[EDc][imap])/OCX[ETcc][imap];
				}
				else
				{
					// Without isolation only the three diagonal terms subtract an offset;
					// off-diagonal raw values are only divided by their tracking slot.
					a11 = (Saar[i] - OCX[EDa][imap])/OCX[ETaa][imap];
					a12 = (Sabr[i])/OCX[ETab][imap];
					a13 = (Sacr[i])/OCX[ETac][imap];
					
						
					a21 = (Sbar[i])/OCX[ETba][imap];
					a22 = (Sbbr[i] - OCX[EDb][imap])/OCX[ETbb][imap];
					a23 = (Sbcr[i])/OCX[ETbc][imap];
	
					a31 = (Scar[i])/OCX[ETca][imap];
					a32 = (Scbr[i])/OCX[ETcb][imap];
					a33 = (Sccr[i] - OCX[EDc][imap])/OCX[ETcc][imap];

				}

				// Each row uses one L slot for all its off-diagonal entries, and the diagonal
				// becomes a times the row's S slot plus 1; with every a equal to zero, b is the
				// identity matrix.
				b11 = a11*OCX[EPaS][imap] + 1;
				b12 = OCX[EPaL][imap]*a12;
				b13 = OCX[EPaL][imap]*a13;
				
				b21 = OCX[EPbL][imap]*a21;
				b22 = a22*OCX[EPbS][imap] + 1;
				b23 = OCX[EPbL][imap]*a23;

				b31 = OCX[EPcL][imap]*a31;
				b32 = OCX[EPcL][imap]*a32;
				b33 = a33*OCX[EPcS][imap] + 1;		


				// The determinant helpers take no a or b arguments, so they must run after every a
				// and b field for this point is set. Argument 0 gives the shared divisor d, and
				// the other arguments pick each entry's numerator, so the pairing of argument to
				// entry has to stay as written.
				d = calculate_determinant3x3(0);
				d11 = calculate_determinant3x3(EX12);
				d12 = calculate_determinant3x3(ED3);
				d13 = calculate_determinant3x3(ET31);

				d21 = calculate_determinant3x3(EX32);
				d22 = calculate_determinant3x3(EX13);
				d23 = calculate_determinant3x3(EX23);
	
				d31 = calculate_determinant3x3(ET44);
				d32 = calculate_determinant3x3(EP4L);
				d33 = calculate_determinant3x3(EP4S);

	
				// All nine outputs share the one denominator d and are written only at point i.
				Saac[i] = d11/d;
				Sabc[i] = d12/d;
				Sacc[i] = d13/d;
	
				Sbac[i] = d21/d;
				Sbbc[i] = d22/d;
				Sbcc[i] = d23/d;
	
				Scac[i] = d31/d;
				Scbc[i] = d32/d;
				Sccc[i] = d33/d;

			}

		}

		/// <summary>
		/// Forwards the whole sweep, points 0 to NAppPoints - 1, to the range overload.
		/// </summary>
		private void rf_1P2P_correction_q(AC_MiddleTierPublic.MTEnum.CalType myModel)
		{
			int index = 0;
			int npoints = NAppPoints;
			rf_1P2P_correction_q(myModel, index, npoints);
		}

		/// <summary>
		/// Corrects only the point at index, as a range of length one.
		/// </summary>
		private void rf_1P2P_correction_q(AC_MiddleTierPublic.MTEnum.CalType myModel, int index)
		{
			int srtindex = index;
			int npoints = 1;
			rf_1P2P_correction_q(myModel, srtindex, npoints);
		}

		/// <summary>
		/// Empty here, so both overloads above do nothing unless a subclass overrides this one; an
		/// override receives the cal type and the point range.
		/// </summary>
		protected virtual void rf_1P2P_correction_q(AC_MiddleTierPublic.MTEnum.CalType myModelint, int srtindex, int npoints)
		{
		}


		/// <summary>
		/// Whole-sweep entry for the three-port correction, covering points 0 to NAppPoints - 1.
		/// </summary>
		private void rf_24_term_correction()
		{
		
			int index = 0;
			int npoints = NAppPoints;
        
			rf_24_term_correction(index, npoints);

		}
	
		/// <summary>
		/// Single-point entry: index 7 becomes the range 7 to 8, so only point 7 is written.
		/// </summary>
		private void rf_24_term_correction(int index)
		{
			int srtindex = index; 
			int npoints = 1;
			
			rf_24_term_correction(srtindex, npoints);
			
		}

		/// <summary>
		/// Three-port correction from S11r..S33r into S11c..S33c, using a mix of numeric and named
		/// OCX slots; same a, b and determinant steps as rf_24_term_correction_q.
		/// </summary>
		private void rf_24_term_correction(int srtindex, int npoints)
		{
			int imap = 0;
			int stpindex = srtindex + npoints;
			for (int i = srtindex; i < stpindex; i++)
			{
				imap = get_imap(i);
				//compute error-corrected S-parameters

				if (IncludeIsolation)
				{
					// Isolation on: off-diagonal terms also subtract a cross slot before dividing
					// by their tracking slot.
					a11 = (S11r[i] - OCX[0][imap])/OCX[2][imap];
					a12 = (S12r[i] - OCX[EX12][imap])/OCX[9][imap];
					a13 = (S13r[i] - OCX[EX13][imap])/OCX[15][imap];
					
					a21 = (S21r[i] - OCX[5][imap])/OCX[3][imap];
					a22 = (S22r[i] - OCX[6][imap])/OCX[8][imap];
					a23 = (S23r[i] - OCX[EX23][imap])/OCX[ET23][imap];
	
					a31 = (S31r[i] - OCX[EX31][imap])/OCX[ET31][imap];
					a32 = (S32r[i] - OCX[EX32][imap])/OCX[ET32][imap];
					a33 = (S33r[i] - OCX[ED3][imap])/OCX[17][imap];
				}
				else
				{
					// Isolation off: only the diagonal subtractions remain.
					a11 = (S11r[i] - OCX[0][imap])/OCX[2][imap];
					a12 = (S12r[i])/OCX[9][imap];
					a13 = (S13r[i])/OCX[15][imap];
					
						
					a21 = (S21r[i])/OCX[3][imap];
					a22 = (S22r[i] - OCX[6][imap])/OCX[8][imap];
					a23 = (S23r[i])/OCX[ET23][imap];
	
					a31 = (S31r[i])/OCX[ET31][imap];
					a32 = (S32r[i])/OCX[ET32][imap];
					a33 = (S33r[i] - OCX[ED3][imap])/OCX[17][imap];

				}

				// Rows 1 and 3 each use one L slot for both off-diagonal entries, and row 2 uses
				// slot 4 for both of its entries.
				b11 = a11*OCX[1][imap] + 1;
				b12 = OCX[EP1L][imap]*a12;
				b13 = OCX[EP1L][imap]*a13;
				
				b21 = OCX[4][imap]*a21;
				b22 = a22*OCX[7][imap] + 1;
				b23 = OCX[4][imap]*a23;

				b31 = OCX[EP3L][imap]*a31;
				b32 = OCX[EP3L][imap]*a32;
				b33 = a33*OCX[EP3S][imap] + 1;		

				// Must come after all b fields are filled; argument 0 returns the shared divisor.
				d = calculate_determinant3x3(0);
				d11 = calculate_determinant3x3(EX12);
				d12 = calculate_determinant3x3(ED3);
				d13 = calculate_determinant3x3(ET31);

				d21 = calculate_determinant3x3(EX32);
				d22 = calculate_determinant3x3(EX13);
				d23 = calculate_determinant3x3(EX23);
	
				d31 = calculate_determinant3x3(ET44);
				d32 = calculate_determinant3x3(EP4L);
				d33 = calculate_determinant3x3(EP4S);

	
				// Only point i of the output arrays changes; other points keep their values.
				S11c[i] = d11/d;
				S12c[i] = d12/d;
				S13c[i] = d13/d;
	
				S21c[i] = d21/d;
				S22c[i] = d22/d;
				S23c[i] = d23/d;
	
				S31c[i] = d31/d;
				S32c[i] = d32/d;
				S33c[i] = d33/d;

			}

		}

		/// <summary>
		/// Whole-sweep entry for the four-port correction.
		/// </summary>
		private void rf_40_term_correction()
		{
		
			int index = 0;
			int npoints = NAppPoints;
        
			rf_40_term_correction(index, npoints);

		}
	
		/// <summary>
		/// Single-point entry for the four-port correction, as a range of length one.
		/// </summary>
		private void rf_40_term_correction(int index)
		{
			int srtindex = index; 
			int npoints = 1;
			
			rf_40_term_correction(srtindex, npoints);
			
		}

		/// <summary>
		/// Four-port form of the same steps, widened to sixteen raw terms, 4x4 determinants and
		/// outputs S11c..S44c.
		/// </summary>
		private void rf_40_term_correction(int srtindex, int npoints)
		{
			int imap = 0;
			int stpindex = srtindex + npoints;
			for (int i = srtindex; i < stpindex; i++)
			{
				imap = get_imap(i);
				//compute error-corrected S-parameters

				if (IncludeIsolation)
				{
					// Isolation on: all twelve off-diagonal terms subtract their cross slot before
					// the division.
					a11 = (S11r[i] - OCX[0][imap])/OCX[2][imap];
					a12 = (S12r[i] - OCX[EX12][imap])/OCX[9][imap];
					a13 = (S13r[i] - OCX[EX13][imap])/OCX[15][imap];
					a14 = (S14r[i] - OCX[EX14][imap])/OCX[ET14][imap];
					
					a21 = (S21r[i] - OCX[5][imap])/OCX[3][imap];
					a22 = (S22r[i] - OCX[6][imap])/OCX[8][imap];
					a23 = (S23r[i] - OCX[EX23][imap])/OCX[ET23][imap];
					a24 = (S24r[i] - OCX[EX24][imap])/OCX[ET24][imap];
	
					a31 = (S31r[i] - OCX[EX31][imap])/OCX[ET31][imap];
					a32 = (S32r[i] - OCX[EX32][imap])/OCX[ET32][imap];
					a33 = (S33r[i] - OCX[ED3][imap])/OCX[17][imap];
					a34 = (S34r[i] - OCX[EX34][imap])/OCX[ET34][imap];

					a41 = (S41r[i] - OCX[EX41][imap])/OCX[ET41][imap];
					a42 = (S42r[i] - OCX[EX42][imap])/OCX[ET42][imap];
					a43 = (S43r[i] - OCX[EX43][imap])/OCX[ET43][imap];
					a44 = (S44r[i] - OCX[ED4][imap])/OCX[ET44][imap];
				}
				else
				{
					// Isolation off: only the four diagonal terms subtract an offset.
					a11 = (S11r[i] - OCX[0][imap])/OCX[2][imap];
					a12 = (S12r[i])/OCX[9][imap];
					a13 = (S13r[i])/OCX[15][imap];
					a14 = (S14r[i])/OCX[ET14][imap];
					
					a21 = (S21r[i])/OCX[3][imap];
					a22 = (S22r[i] - OCX[6][imap])/OCX[8][imap];
					a23 = (S23r[i])/OCX[ET23][imap];
					a24 = (S24r[i])/OCX[ET24][imap];

					a31 = (S31r[i])/OCX[ET31][imap];
					a32 = (S32r[i])/OCX[ET32][imap];
					a33 = (S33r[i] - OCX[ED3][imap])/OCX[17][imap];
					a34 = (S34r[i])/OCX[ET34][imap];

					a41 = (S41r[i])/OCX[ET41][imap];
					a42 = (S42r[i])/OCX[ET42][imap];
					a43 = (S43r[i])/OCX[ET43][imap];
					a44 = (S44r[i] - OCX[ED4][imap])/OCX[ET44][imap];
				}

				// Row factors work as in the three-port case, with row 4 using its own L and S
				// slots; all a equal to zero again gives an identity b.
				b11 = a11*OCX[1][imap] + 1;
				b12 = OCX[EP1L][imap]*a12;
				b13 = OCX[EP1L][imap]*a13;
				b14 = OCX[EP1L][imap]*a14;
				
				b21 = OCX[4][imap]*a21;
				b22 = a22*OCX[7][imap] + 1;
				b23 = OCX[4][imap]*a23;
				b24 = OCX[4][imap]*a24;

				b31 = OCX[EP3L][imap]*a31;
				b32 = OCX[EP3L][imap]*a32;
				b33 = a33*OCX[EP3S][imap] + 1;		
				b34 = OCX[EP3L][imap]*a34;	

				b41 = OCX[EP4L][imap]*a41;
				b42 = OCX[EP4L][imap]*a42;
				b43 = OCX[EP4L][imap]*a43;	
				b44 = a44*OCX[EP4S][imap] + 1;	
				

				// Seventeen determinants per point, one divisor and sixteen numerators, all read
				// from the fields set above. The literal arguments choose numerators and must stay
				// paired with the outputs below.
				d = calculate_determinant4x4(0);
				d11 = calculate_determinant4x4(EX12);
				d12 = calculate_determinant4x4(ED3);
				d13 = calculate_determinant4x4(ET31);
				d14 = calculate_determinant4x4(ET32);

				d21 = calculate_determinant4x4(EX32);
				d22 = calculate_determinant4x4(EX13);
				d23 = calculate_determinant4x4(EX23);
				d24 = calculate_determinant4x4(ED4);
	
				d31 = calculate_determinant4x4(ET44);
				d32 = calculate_determinant4x4(EP4L);
				d33 = calculate_determinant4x4(EP4S);
				d34 = calculate_determinant4x4(EX14);
	
				d41 = calculate_determinant4x4(41);
				d42 = calculate_determinant4x4(42);
				d43 = calculate_determinant4x4(43);
				d44 = calculate_determinant4x4(44);
	
				// Each output is its numerator over the shared d, stored at point i only.
				S11c[i] = d11/d;
				S12c[i] = d12/d;
				S13c[i] = d13/d;
				S14c[i] = d14/d;
	
				S21c[i] = d21/d;
				S22c[i] = d22/d;
				S23c[i] = d23/d;
				S24c[i] = d24/d;
	
				S31c[i] = d31/d;
				S32c[i] = d32/d;
				S33c[i] = d33/d;
				S34c[i] = d34/d;

				S41c[i] = d41/d;
				S42c[i] = d42/d;
				S43c[i] = d43/d;
				S44c[i] = d44/d;

			}

		}

		/// <summary>
		/// Chooses the port pairs for the mixed-mode correction from the channel's settings and
		/// passes the point range through unchanged.
		/// </summary>
		private void rf_40_term_correctionTMS(int srtindex, int npoints)
		{
			// Only the first trace's mixed-mode settings are read, so TraceCollection must hold at
			// least one trace.
			AC_MiddleTierPublic.MTEnum.MixedModeType type = channelAccessPoint.TraceCollection[0].MixedMode.Type;
			AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum port1 = channelAccessPoint.TraceCollection[0].MixedMode.Pair1;
			AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum port2 = channelAccessPoint.TraceCollection[0].MixedMode.Pair2;
			AC_MiddleTierPublic.MTEnum.MixedModeSingleEndedPortEnum port1too4 = channelAccessPoint.TraceCollection[0].MixedMode.SingleEndedPort1;
			AC_MiddleTierPublic.MTEnum.MixedModeSingleEndedPortEnum port2too4 = channelAccessPoint.TraceCollection[0].MixedMode.SingleEndedPort2;

			// ND_2DIFF passes both pairs; a mixed-mode type not matched by any branch below writes
			// no output.
			if (type == AC_MiddleTierPublic.MTEnum.MixedModeType.ND_2DIFF)
			{
				rf_40T_2DIFF(srtindex, npoints, port1, port2);
			}
			else if (type == AC_MiddleTierPublic.MTEnum.MixedModeType.ND_2DIFF_SAME_PAIR)
			{
				// Same-pair mode passes Pair1 as both arguments, so Pair2 is not used.
				rf_40T_2DIFF(srtindex, npoints, port1, port1);
			}
			else if (type == AC_MiddleTierPublic.MTEnum.MixedModeType.ND_1DIFF)
			{
				// ND_1DIFF also reuses Pair1 for both arguments.
				rf_40T_2DIFF(srtindex, npoints, port1, port1);
			}
		}
		
			


		/// <summary>
		/// Four-port correction in which the off-diagonal tracking and load factors are worked out
		/// per point from the two port pairs instead of being read straight from OCX.
		/// </summary>
		private void rf_40T_2DIFF(int srtindex, int npoints, 
			AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum mm1, AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum mm2)
		{

			// With the TMS sweep type, all the work goes to rf_40T_2DIFFWithTMSAndMFGC and nothing
			// below runs.
			if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.TMS)
			{
				rf_40T_2DIFFWithTMSAndMFGC(srtindex, npoints, mm1, mm2);
				return;
			}

			int imap = 0;
			int stpindex = srtindex + npoints;

			// Twelve tracking values and twelve load values, one per off-diagonal entry, all
			// recomputed for every point.
			FloatComplex ETxy31;
			FloatComplex ETxy41;
			FloatComplex ETxy42;

			FloatComplex ETyx12;
			FloatComplex ETxy32;
			FloatComplex ETxy24;

			FloatComplex ETyx31;
			FloatComplex ETyx32;
			FloatComplex ETxy14;

			FloatComplex ETyx41;
			FloatComplex ETyx42;
			FloatComplex ETyx14;

			FloatComplex Epxy31;
			FloatComplex Epxy41;
			FloatComplex Epxy42;

			FloatComplex Epyx12;
			FloatComplex Epxy32;
			FloatComplex Epxy24;

			FloatComplex Epyx31;
			FloatComplex Epyx32;
			FloatComplex Epxy14;

			FloatComplex Epyx41;
			FloatComplex Epyx42;
			FloatComplex Epyx14;

			for (int i = srtindex; i < stpindex; i++)
			{
				imap = get_imap(i);

				// Each Rev call has a Fwd partner with identical arguments: ETxy31 and ETyx12 both
				// use ED3 with pair index 0, and ETxy41 and ETyx31 both use ET31 with pair index
				// 2.
				ETxy31 = calcETxyTMSRev(imap, (AC_MiddleTierPublic.MTEnum.CalPort)ED3, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)0, mm1, mm2);
				ETxy41 = calcETxyTMSRev(imap, (AC_MiddleTierPublic.MTEnum.CalPort)ET31, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)2, mm1, mm2);
				ETxy42 = calcETxyTMSRev(imap, (AC_MiddleTierPublic.MTEnum.CalPort)ET32, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)6, mm1, mm2);

				ETyx12 = calcETyxTMSFwd(imap, (AC_MiddleTierPublic.MTEnum.CalPort)ED3, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)0, mm1, mm2);
				ETxy32 = calcETxyTMSRev(imap, (AC_MiddleTierPublic.MTEnum.CalPort)EX23, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)4, mm1, mm2);
				ETxy24 = calcETxyTMSRev(imap, (AC_MiddleTierPublic.MTEnum.CalPort)ED4, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)8, mm1, mm2);

				ETyx31 = calcETyxTMSFwd(imap, (AC_MiddleTierPublic.MTEnum.CalPort)ET31, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)2, mm1, mm2);
				ETyx32 = calcETyxTMSFwd(imap, (AC_MiddleTierPublic.MTEnum.CalPort)EX23, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)4, mm1, mm2);
				ETxy14 = calcETxyTMSRev(imap, (AC_MiddleTierPublic.MTEnum.CalPort)EX14, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)EP1L, mm1, mm2);

				ETyx41 = calcETyxTMSFwd(imap, (AC_MiddleTierPublic.MTEnum.CalPort)ET32, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)6, mm1, mm2);
				ETyx42 = calcETyxTMSFwd(imap, (AC_MiddleTierPublic.MTEnum.CalPort)ED4, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)8, mm1, mm2);
				ETyx14 = calcETyxTMSFwd(imap, (AC_MiddleTierPublic.MTEnum.CalPort)EX14, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)EP1L, mm1, mm2);

				// The load factors repeat the tracking pattern above through the Ep helpers, with
				// the same Rev and Fwd pairing.
				Epxy31 = calcEpxyLTMSRev(imap, (AC_MiddleTierPublic.MTEnum.CalPort)ED3, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)0, mm1, mm2);
				Epxy41 = calcEpxyLTMSRev(imap, (AC_MiddleTierPublic.MTEnum.CalPort)ET31, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)2, mm1, mm2);
				Epxy42 = calcEpxyLTMSRev(imap, (AC_MiddleTierPublic.MTEnum.CalPort)ET32, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)6, mm1, mm2);

				Epyx12 = calcEpyxLTMSFwd(imap, (AC_MiddleTierPublic.MTEnum.CalPort)ED3, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)0, mm1, mm2);
				Epxy32 = calcEpxyLTMSRev(imap, (AC_MiddleTierPublic.MTEnum.CalPort)EX23, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)4, mm1, mm2);
				Epxy24 = calcEpxyLTMSRev(imap, (AC_MiddleTierPublic.MTEnum.CalPort)ED4, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)8, mm1, mm2);

				Epyx31 = calcEpyxLTMSFwd(imap, (AC_MiddleTierPublic.MTEnum.CalPort)ET31, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)2, mm1, mm2);
				Epyx32 = calcEpyxLTMSFwd(imap, (AC_MiddleTierPublic.MTEnum.CalPort)EX23, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)4, mm1, mm2);
				Epxy14 = calcEpxyLTMSRev(imap, (AC_MiddleTierPublic.MTEnum.CalPort)EX14, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)EP1L, mm1, mm2);

				Epyx41 = calcEpyxLTMSFwd(imap, (AC_MiddleTierPublic.MTEnum.CalPort)ET32, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)6, mm1, mm2);
				Epyx42 = calcEpyxLTMSFwd(imap, (AC_MiddleTierPublic.MTEnum.CalPort)ED4, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)8, mm1, mm2);
				Epyx14 = calcEpyxLTMSFwd(imap, (AC_MiddleTierPublic.MTEnum.CalPort)EX14, (AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum)EP1L, mm1, mm2);


				//compute error-corrected S-parameters

				if (IncludeIsolation)
				{
					// Diagonal terms still use OCX slots; each off-diagonal term divides by a
					// derived value whose name does not follow its position, for example a12 uses
					// ETxy31 and a21 uses ETyx12.
					a11 = (S11r[i] - OCX[0][imap])/OCX[2][imap];
					a12 = (S12r[i] - OCX[EX12][imap])/ETxy31;
					a13 = (S13r[i] - OCX[EX13][imap])/ETxy41;
					a14 = (S14r[i] - OCX[EX14][imap])/ETxy42;
					
					a21 = (S21r[i] - OCX[5][imap])/ETyx12;
					a22 = (S22r[i] - OCX[6][imap])/OCX[8][imap];
					a23 = (S23r[i] - OCX[EX23][imap])/ETxy32;
					a24 = (S24r[i] - OCX[EX24][imap])/ETxy24;
	
					a31 = (S31r[i] - OCX[EX31][imap])/ETyx31;
					a32 = (S32r[i] - OCX[EX32][imap])/ETyx32;
					a33 = (S33r[i] - OCX[ED3][imap])/OCX[17][imap];
					a34 = (S34r[i] - OCX[EX34][imap])/ETxy14;

					a41 = (S41r[i] - OCX[EX41][imap])/ETyx41;
					a42 = (S42r[i] - OCX[EX42][imap])/ETyx42;
					a43 = (S43r[i] - OCX[EX43][imap])/ETyx14;
					a44 = (S44r[i] - OCX[ED4][imap])/OCX[ET44][imap];
				}
				else
				{
					// Isolation off: off-diagonal terms are divided by the derived values with no
					// offset removed.
					a11 = (S11r[i] - OCX[0][imap])/OCX[2][imap];
					a12 = (S12r[i])/ETxy31;
					a13 = (S13r[i])/ETxy41;
					a14 = (S14r[i])/ETxy42;
					
					a21 = (S21r[i])/ETyx12;
					a22 = (S22r[i] - OCX[6][imap])/OCX[8][imap];
					a23 = (S23r[i])/ETxy32;
					a24 = (S24r[i])/ETxy24;

					a31 = (S31r[i])/ETyx31;
					a32 = (S32r[i])/ETyx32;
					a33 = (S33r[i] - OCX[ED3][imap])/OCX[17][imap];
					a34 = (S34r[i])/ETxy14;

					a41 = (S41r[i])/ETyx41;
					a42 = (S42r[i])/ETyx42;
					a43 = (S43r[i])/ETyx14;
					a44 = (S44r[i] - OCX[ED4][imap])/OCX[ET44][imap];
				}

				// Unlike rf_40_term_correction, every off-diagonal b entry has its own derived
				// load factor instead of one shared per row; the diagonal still uses OCX match
				// slots.
				b11 = a11*OCX[1][imap] + 1;
				b12 = Epxy31*a12;
				b13 = Epxy41*a13;
				b14 = Epxy42*a14;
				
				b21 = Epyx12*a21;
				b22 = a22*OCX[7][imap] + 1;
				b23 = Epxy32*a23;
				b24 = Epxy24*a24;

				b31 = Epyx31*a31;
				b32 = Epyx32*a32;
				b33 = a33*OCX[EP3S][imap] + 1;		
				b34 = Epxy14*a34;	

				b41 = Epyx41*a41;
				b42 = Epyx42*a42;
				b43 = Epyx14*a43;	
				b44 = a44*OCX[EP4S][imap] + 1;	

				// Same determinant calls and argument pairing as rf_40_term_correction, applied to
				// the b fields built from derived factors.
				d = calculate_determinant4x4(0);
				d11 = calculate_determinant4x4(EX12);
				d12 = calculate_determinant4x4(ED3);
				d13 = calculate_determinant4x4(ET31);
				d14 = calculate_determinant4x4(ET32);

				d21 = calculate_determinant4x4(EX32);
				d22 = calculate_determinant4x4(EX13);
				d23 = calculate_determinant4x4(EX23);
				d24 = calculate_determinant4x4(ED4);
	
				d31 = calculate_determinant4x4(ET44);
				d32 = calculate_determinant4x4(EP4L);
				d33 = calculate_determinant4x4(EP4S);
				d34 = calculate_determinant4x4(EX14);
	
				d41 = calculate_determinant4x4(41);
				d42 = calculate_determinant4x4(42);
				d43 = calculate_determinant4x4(43);
				d44 = calculate_determinant4x4(44);

				// These outputs are the same S11c..S44c arrays that rf_40_term_correction writes,
				// so whichever routine runs last for a point sets its stored value.
				S11c[i] = d11/d;
				S12c[i] = d12/d;
				S13c[i] = d13/d;
				S14c[i] = d14/d;
	
				S21c[i] = d21/d;
				S22c[i] = d22/d;
				S23c[i] = d23/d;
				S24c[i] = d24/d;
	
				S31c[i] = d31/d;
				S32c[i] = d32/d;
				S33c[i] = d33/d;
				S34c[i] = d34/d;

				S41c[i] = d41/d;
				S42c[i] = d42/d;
				S43c[i] = d43/d;
				S44c[i] = d44/d;
			}



		}





	}
}
