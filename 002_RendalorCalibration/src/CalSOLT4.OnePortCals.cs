using System;
using Rendalor.Calibration;
using CenterSpace.NMath.Core;
namespace Rendalor.Calibration
{
	partial class CalSOLT4 : BaseCal
	{
		#region protected methods
		/// <summary>
		/// Writes directivity, source match and tracking for one port by the sliding-load, matrix
		/// or closed-form SOL path.
		/// </summary>
		protected override void Perform1PCal(int port)
		{
			// Load first - after model has been measured last
			GetCalStandardModelParam("L" + port.ToString(), "LOADIND");
			
			// SlidingLoad - Much like LoadIndOnly, but we can't throw away existing parameters because we need EDX cal from here.
			bool testChar = GetCalStandardModelCharacterized("L" + port.ToString());

			var L = new FloatComplexVector(NPoints);
			var tt = new FloatComplexVector(NPoints);
			var OS = new FloatComplexVector(NPoints);
			var dOS = new FloatComplexVector(NPoints);

			FloatComplexVector RL = sData[L1];
			FloatComplexVector RO = sData[O1];
			FloatComplexVector RS = sData[S1];

			FloatComplexVector GD = OCX[0];
			FloatComplexVector GM = OCX[1];
			FloatComplexVector GL = OCX[2];

			// Port 1 slots are the default, so any port other than 2, 3 or 4 calibrates port 1.
			// Directivity, source match and tracking sit in OCX 0/1/2, 6/7/8, 12/19/17 and
			// 24/33/31.
			if (port == 2)
			{
				RL = sData[L2];
				RO = sData[O2];
				RS = sData[S2];
				GD = OCX[6];
				GM = OCX[7];
				GL = OCX[8];
			}
			else if (port == 3)
			{
				RL = sData[L3];
				RO = sData[O3];
				RS = sData[S3];
				GD = OCX[12];
				GM = OCX[19];
				GL = OCX[17];
			}
			else if (port == 4)
			{
				RL = sData[L4];
				RO = sData[O4];
				RS = sData[S4];
				GD = OCX[24];
				GM = OCX[33];
				GL = OCX[31];
			}

			FloatComplexVector Gamma = base.GetCalStandardModel("S" + port.ToString());
			FloatComplexVector Lambda = base.GetCalStandardModel("O" + port.ToString());

			// Cleared first so the flag reads 1 only when this run used a sliding load.
			SetCalStandardModelParam("L" + port.ToString(), "SlidingLoad", 0);
			if (getSlidingLoad(port))
			{
				SetCalStandardModelParam("L" + port.ToString(), "SlidingLoad", 1);
				DoubleComplexVector EDXLmodel = ComputeEDX_SL(port);

				// 2.4mm Coaxial type models use the EDX result as the load data
				double temp = GetCalStandardModelParam("L" + port.ToString(), "CoaxTwoPointFourV");
				// For these models the fitted EDX replaces the load measurement and the matrix
				// solve runs instead of the SOL math.
				if (temp == 1)
				{
					for (int n = 0; n < NPoints; n++)
					{
						RL[n] = new FloatComplex((float)EDXLmodel[n].Real, (float)EDXLmodel[n].Imag);
					}
					Perform1PMatrixCal(port);
					return;
				}
				else
				{
					// Otherwise the circle centre becomes the directivity and the SOL math below
					// finds match and tracking around it.
					for (int n = 0; n < NPoints; n++)
					{
						GD[n] = new FloatComplex((float)EDXLmodel[n].Real, (float)EDXLmodel[n].Imag);
					}
				}
			}
			else
			{
				// test if all other industry standard stuff besides load magnitude is 0.0
				bool raw = testLoadParamsZero(port);

				// Use the matrix cal when the load is not ideal or alternative non-ideal standard models exist.
				if (!raw || testChar)
				{
					Perform1PMatrixCal(port);
					return;
				}
				else
				{
					// Let's go old school.
					for (int nn = 0; nn < NPoints; nn++)
					{
						// An ideal load with no characterized models means the raw load reading is
						// the directivity.
						GD[nn] = new FloatComplex(RL[nn].Real, RL[nn].Imag);
					}
				}
			}

			// Perform the SOLT or SOL math
			OS = Lambda * (RS - GD);
			tt = Gamma * (RO - GD);
			dOS = Lambda * Gamma * (RS - RO);
			for (int n = 0; n < NPoints; n++)
			{
				// Single.Epsilon is the smallest positive float, so in practice only an exactly
				// zero determinant takes the fallback, as when short and open read alike or a
				// model is zero.
				if (NMathFunctions.Abs(dOS[n]) > System.Single.Epsilon)
				{
					// Closed-form SOL with directivity already known, from m = ED + ER·g/(1 −
					// ES·g) written for the short and the open. Example with ideal models Γ = −1,
					// Λ = 1, GD = 0, RS = −1, RO = 1: OS = −1, tt = −1, dOS = 2, so GM = 0 and GL
					// = (−1·1)/(−1) = 1.
					L[n] = (OS[n] - tt[n]) / dOS[n];
					GM[n] = L[n];
					// Tracking needs the source match just found, so GM must be set before this
					// line; OS is reused here to hold 1 − Γ·GM.
					OS[n] = 1.0f - Gamma[n] * GM[n]; // define S22 for use in S11 terms of quad
					tt[n] = (RS[n] - GD[n]) * OS[n];
					GL[n] = tt[n] / Gamma[n];
				}
				else
				{
					// Identity terms are written, and GD is zeroed too, discarding any
					// sliding-load or raw-load directivity set above.
					GM[n] = new FloatComplex(0f, 0f);
					GL[n] = new FloatComplex(1f, 0f);
					GD[n] = new FloatComplex(0f, 0f);
				}
			}
		}
		// perform1PCal for factory broadband cal with no open / short standards
		protected void FactoryCal_EDX(int port)
		{
			FloatComplexVector RL = sData[L1];
			FloatComplexVector forward_L = OCX[0];

			if (port == 2)
			{
				RL = sData[L2];
				forward_L = OCX[6];

			}
			else if (port == 3)
			{
				RL = sData[L3];
				forward_L = OCX[12];
			}
			else if (port == 4)
			{
				RL = sData[L4];
				forward_L = OCX[24];
			}

			// In the absence of open or short we have to assume that the model is perfect, 
			// and therefore that the normalized load is the edx term.

			for (int i = 0; i < NPoints; i++)
			{
				// Only the directivity slot is written; match and tracking keep their previous
				// values.
				forward_L[i] = new FloatComplex(RL[i].Real, RL[i].Imag);
			}
		}				
		protected override void Perform1PResponseCal(int port)
		{
			FloatComplexVector RL = sData[L1];
			FloatComplexVector RO = sData[O1];
			FloatComplexVector RS = sData[S1];

			FloatComplexVector GD = OCX[0];
			FloatComplexVector GL = OCX[2];

			if (port == 2)
			{
				RL = sData[L2];
				RO = sData[O2];
				RS = sData[S2];
				GD = OCX[6];
				GL = OCX[8];
			}
			else if (port == 3)
			{
				RL = sData[L3];
				RO = sData[O3];
				RS = sData[S3];
				GD = OCX[12];
				GL = OCX[17];
			}
			else if (port == 4)
			{
				RL = sData[L4];
				RO = sData[O4];
				RS = sData[S4];
				GD = OCX[24];
				GL = OCX[31];
			}

			// It is necessary to pick between S11a and S11b because a bad open or short
			// will get picked if we arbitrarily choose
			double sumAbsSdata = NMathFunctions.Sum(NMathFunctions.Abs(RS));
			double sumAbsOdata = NMathFunctions.Sum(NMathFunctions.Abs(RO));
			FloatComplexVector Gamma = base.GetCalStandardModel("S" + port.ToString());
			FloatComplexVector Lambda = base.GetCalStandardModel("O" + port.ToString());
			for (int n = 0; n < NPoints; n++)
			{
				// The choice is the same for the whole sweep, set by summed magnitudes; the
				// standard with the larger total reading is used and a tie goes to the open.
				if (sumAbsSdata > sumAbsOdata)
				{
					// GD is used as already stored; this method writes only the tracking slot.
					GL[n] = (RS[n] - GD[n]) / Gamma[n];
				}
				else
				{
					GL[n] = (RO[n] - GD[n]) / Lambda[n];
				}
			}
		}
		/// <summary>
		/// Per point: nominal load below the cutoff, fitted sliding-load circle centre at or above
		/// it.
		/// </summary>
		protected DoubleComplexVector ComputeEDX_SL(int port)
		{
			DoubleComplexVector Gb = new DoubleComplexVector(NPoints);
			DoubleComplexVector RL = (DoubleComplexVector)sData[L1];   // Nominal Data from Loads portion of cal
			double CutoffFrequency = SlidingLoadCutoff;

			// Grab the cut off frequency
			CutoffFrequency = GetCalStandardModelParam("L1", "CUTOFF");

			// Unstack the data into separate vectors -- as many as was requested positions
			DoubleComplexVector[] GL = new DoubleComplexVector[SlidingLoadPositions];
			for (int pos = 0; pos < SlidingLoadPositions; pos++)
			{
				GL[pos] = (DoubleComplexVector)L1S[pos];
			}

			if (port == 2)
			{
				CutoffFrequency = GetCalStandardModelParam("L2", "CUTOFF");
				RL = (DoubleComplexVector)sData[L2];
				for (int pos = 0; pos < SlidingLoadPositions; pos++)
				{
					GL[pos] = (DoubleComplexVector)L2S[pos];
				}
			}
			if (port == 3)
			{
				CutoffFrequency = GetCalStandardModelParam("L3", "CUTOFF");
				RL = (DoubleComplexVector)sData[L3];
				for (int pos = 0; pos < SlidingLoadPositions; pos++)
				{
					GL[pos] = (DoubleComplexVector)L3S[pos];
				}
			}
			if (port == 4)
			{
				CutoffFrequency = GetCalStandardModelParam("L4", "CUTOFF");
				RL = (DoubleComplexVector)sData[L4];
				for (int pos = 0; pos < SlidingLoadPositions; pos++)
				{
					GL[pos] = (DoubleComplexVector)L4S[pos];
				}
			}
			// perform the computations
			// for appropriate frequencies fit a circle to the average of the real and imaginary parts of StError
			DoubleVector XGb = new DoubleVector((int)SlidingLoadPositions);
			DoubleVector YGb = new DoubleVector((int)SlidingLoadPositions);
			double meanX; double meanY;
			DoubleVector tx1 = new DoubleVector((int)SlidingLoadPositions);
			DoubleVector ty1 = new DoubleVector((int)SlidingLoadPositions);
			double sx2; double sy2; double sxy; double sx3; double sxy2;
			double D; double Ex; double Fy; double h;

			for (int n = 0; n < NPoints; n++)
			{
				// Below the cutoff no circle is fitted and the nominal load measurement stands as
				// the EDX term.
				if (Freq[n] < CutoffFrequency)
				{
					Gb[n] = RL[n];  // Before the cutoff, use the nominal load data
				}
				else
				{
					// Get the real and imaginary parts of the SLT data...
					for (int pos = 0; pos < SlidingLoadPositions; pos++)
					{
						XGb[pos] = GL[pos][n].Real; YGb[pos] = GL[pos][n].Imag;
					}
					meanX = NMathFunctions.Mean(XGb); meanY = NMathFunctions.Mean(YGb);
					for (int pos = 0; pos < SlidingLoadPositions; pos++)
					{
						// only used for the estimation of the circle, so remove the means here to increase precision
						tx1[pos] = GL[pos][n].Real - meanX; ty1[pos] = GL[pos][n].Imag - meanY;
					}
					sx2 = NMathFunctions.Sum(tx1 * tx1); sy2 = NMathFunctions.Sum(ty1 * ty1);
					sxy = NMathFunctions.Sum(tx1 * ty1); sx3 = NMathFunctions.Sum((tx1 * tx1 * tx1 + tx1 * ty1 * ty1));
					sxy2 = NMathFunctions.Sum((tx1 * tx1 * ty1 + ty1 * ty1 * ty1));
					try
					{
						// Least-squares circle fit on the centred points: the centre (h, Fy)
						// solves [sx2 sxy; sxy sy2]·c = ½[sx3; sxy2], and Ex is twice that
						// determinant. Example: positions (1,0), (0,1), (−1,0) give means (0,
						// 1/3), sx2 = 2, sy2 = 2/3, sxy = 0, sx3 = 0, sxy2 = −4/9, so h = 0, Fy =
						// −1/3 and the centre is (0, 0).
						D = sy2 * sx3 - sxy * sxy2; Ex = 2 * (sx2 * sy2 - sxy * sxy); // Fit Circle
						// Equal or collinear positions make the determinant vanish, and the mean
						// is the remaining estimate.
						if (System.Math.Abs(Ex) < System.Single.Epsilon)
						{
							Gb[n] = new DoubleComplex(meanX, meanY);  // cover the circumstances where ell collapses to a point
						}
						else
						{
							h = D / Ex;
							D = sx2 * sxy2 - sxy * sx3; 	// Compute the center of the circle
							Fy = D / Ex;
							// The sliding load traces a circle around the directivity, so the
							// centre is the EDX term; the means are added back to undo the
							// centring.
							Gb[n] = new DoubleComplex(h + meanX, Fy + meanY);
						}
					}
					catch // If it fails for any reason, just set it to the mean.
					{
						Gb[n] = new DoubleComplex(meanX, meanY);  // cover the circumstances where ell collapses to a point
					}

				}
			}
			return Gb; // vector of complex numbers representing the EDX term for a SLT
		}
		public virtual void Perform1PMatrixCal(int port)
		{
			FloatComplexVector RL = new FloatComplexVector();
			FloatComplexVector RO = new FloatComplexVector();
			FloatComplexVector RS = new FloatComplexVector();
			FloatComplexMatrix M = new FloatComplexMatrix(3, 3);

			FloatComplexVector E = new FloatComplexVector(3);
			FloatComplexVector T = new FloatComplexVector(3);

			RL = sData[L1];
			RO = sData[O1];
			RS = sData[S1];
			FloatComplexVector GD = OCX[0];
			FloatComplexVector GM = OCX[1];
			FloatComplexVector GL = OCX[2];


			if (port == 2)
			{
				RL = sData[L2];
				RO = sData[O2];
				RS = sData[S2];
				GD = OCX[6];
				GM = OCX[7];
				GL = OCX[8];

			}
			if (port == 3)
			{
				RL = sData[L3];
				RO = sData[O3];
				RS = sData[S3];
				GD = OCX[12];
				GM = OCX[19];
				GL = OCX[17];
			}
			if (port == 4)
			{
				RL = sData[L4];
				RO = sData[O4];
				RS = sData[S4];
				GD = OCX[24];
				GM = OCX[33];
				GL = OCX[31];
			}

			FloatComplexVector Gamma = base.GetCalStandardModel("S" + port.ToString());
			FloatComplexVector Lambda = base.GetCalStandardModel("O" + port.ToString());
			FloatComplexVector Gma = base.GetCalStandardModel("L" + port.ToString());

			for (int n = 0; n < NPoints; n++)
			{
				E[0] = RL[n]; E[1] = RO[n]; E[2] = RS[n];
				M[0, 0] = new FloatComplex(1.0f, 0.0f);
				M[1, 0] = new FloatComplex(1.0f, 0.0f);
				M[2, 0] = new FloatComplex(1.0f, 0.0f);
				M[0, 1] = (RL[n] * Gma[n]); M[1, 1] = (RO[n] * Lambda[n]); M[2, 1] = (RS[n] * Gamma[n]);
				M[0, 2] = -Gma[n]; M[1, 2] = -Lambda[n]; M[2, 2] = -Gamma[n];

				try
				{

					// Each row is m = e0 + m·g·e1 − g·e2 for one standard (load, open, short), the
					// one-port model made linear. e0 is directivity, e1 source match and e2
					// directivity·match − tracking, so tracking is recovered as GM·GD − T[2].
					FloatComplexLUFact lu = new FloatComplexLUFact(M); T = lu.Solve(E);
					GD[n] = T[0]; GM[n] = T[1]; GL[n] = (GM[n] * GD[n]) - T[2];

				}
				catch (System.Exception ex)
				{
					// A singular system sets only directivity, to the raw load; GM and GL keep
					// what the slots held, and the exception is kept in exx.
					GD[n] = RL[n];
					exx = ex;

				}

			}
		}

		/// <summary>
		/// Updates the forward or reverse transmission tracking term from the thru measurement
		/// </summary>
		/// <DL>
		/// <LI>  
		/// myModel: This enum can be either CalType.FORWARD or CalType.REVERSE.  It tells the function to either do the
		/// Forward or Reverse math.
		/// </LI>
		/// </DL>
		/// <Returns> No returns.  Results are stored directly into the OCX array.
		/// </Returns> 
		public void PerformTransFreqQuadThruUpdate(AC_MiddleTierPublic.MTEnum.CalType myModel)
		{

			DoubleVector A = new DoubleVector(NPoints, 0.0);
			DoubleVector TwoPiDC = new DoubleVector(NPoints);
			DoubleComplexVector CVtemp = new DoubleComplexVector(NPoints);
			AC_MiddleTierPublic.MTEnum.CalPortBit ThruPort = getThrus(0);
			init_Quad(ThruPort);
			TwoPiDC = TwoPidC * myThruLength[(AC_MiddleTierPublic.Utilities.CalPortBitField)ThruPort] * FreqAdj;
			// A is all zeros, so Thru_12 has unit magnitude and only rotates phase by the thru's
			// electrical length.
			DoubleComplexVector Thru_12 = new DoubleComplexVector(A, TwoPiDC); Thru_12 = NMathFunctions.Exp(Thru_12);

			bool true_thru = GetCalStandardModelComplexThru(strPort);

			//Forward

			if (myModel == AC_MiddleTierPublic.MTEnum.CalType.Forward)
			{
				if (true_thru)
				{
					DoubleComplexVector GammaV = (DoubleComplexVector)base.GetCalStandardModel(strPort);
					// A characterized thru is removed by dividing by its model instead of by the
					// length phase.
					DoubleComplexVector tempTxy = (DoubleComplexVector)sData[Tyx] / GammaV;
					for (int n = 0; n < NPoints; n++)
						OCX[ETyx][n] = new FloatComplex((float)tempTxy[n].Real, (float)tempTxy[n].Imag);
				}
				else
				{
					CVtemp = Thru_12 * (DoubleComplexVector)sData[Tyx];
					for (int n = 0; n < NPoints; n++)
						OCX[ETyx][n] = new FloatComplex((float)CVtemp[n].Real, (float)CVtemp[n].Imag);
				}
			}
			//Reverse
			else
			{
				if (true_thru)
				{
					DoubleComplexVector GammaV = (DoubleComplexVector)base.GetCalStandardModel(strPort);
					DoubleComplexVector tempTxy = (DoubleComplexVector)sData[Txy] / GammaV;
					for (int n = 0; n < NPoints; n++)
						OCX[ETxy][n] = new FloatComplex((float)tempTxy[n].Real, (float)tempTxy[n].Imag);
				}
				else
				{
					CVtemp = Thru_12 * (DoubleComplexVector)sData[Txy];
					for (int n = 0; n < NPoints; n++)
						OCX[ETxy][n] = new FloatComplex((float)CVtemp[n].Real, (float)CVtemp[n].Imag);
				}
			}
		} // PerformTransFreqQuadThruUpdate

		/// <summary>
		/// Performs Quad Cal for 1P2PQuad Definition
		/// </summary>
		/// <DL>
		/// <LI> myModel: Forward or Reverse calibration.
		/// </LI>
		/// </DL>
		/// <Returns> No returns.  Results are stored directly into the OCX array element eind the port.  Within OCX, see Phase_Uncertainty_Matrix (EPxL[ port ]
		/// </Returns> 
		protected virtual void Perform1P2PQuadCal(AC_MiddleTierPublic.MTEnum.CalType myModel)
		{
			DoubleVector A = new DoubleVector(NPoints, 0.0);
			DoubleComplexVector fwdTerm = new DoubleComplexVector(NPoints);
			DoubleComplexVector tempCV = new DoubleComplexVector(NPoints);
			DoubleComplexVector C = new DoubleComplexVector(NPoints);
			DoubleVector TwoPidCf = new DoubleVector(NPoints);
			AC_MiddleTierPublic.MTEnum.CalPortBit ThruPort = getThrus(0);
			init_Quad(ThruPort);
			TwoPidCf = TwoPidC * (float)myThruLength[(AC_MiddleTierPublic.Utilities.CalPortBitField)ThruPort] * FreqAdj;
			DoubleComplexVector Thru_12 = new DoubleComplexVector(A, TwoPidCf); Thru_12 = NMathFunctions.Exp(Thru_12);
			TwoPidCf = 2.0 * TwoPidCf;
			// Tt rotates by twice the thru phase, for a reflection crossing the thru both ways; T3
			// is its inverse.
			DoubleComplexVector Tt = new DoubleComplexVector(A, TwoPidCf); Tt = NMathFunctions.Exp(Tt); // Phase 2x, normalized Amplitude

			TwoPidCf = -TwoPidCf; // Phase -2x, normalized Amplitude
			DoubleComplexVector T3 = new DoubleComplexVector(A, TwoPidCf); T3 = NMathFunctions.Exp(T3);
			// based on the data collection strategy in this project forward / Output / S21 / Tx_Rx / "portA_Receives_from_S21"
			// reverse /  Output / S12 / Rx_Tx / "portB_Receives_from_S12"

			bool true_thru = GetCalStandardModelComplexThru(strPort);

			if (myModel == AC_MiddleTierPublic.MTEnum.CalType.Forward)
			{
				// EDx, ETxx and EPxS must be current before the thru math below reads them.
				Perform1PortForwardCals((AC_MiddleTierPublic.MTEnum.CalPortBit)(CalPort.Mask));

				// A characterized thru takes this branch; otherwise only Thru_T16, TMS, TAN,
				// UseTrueThru and ThruOffsShort_T7 write terms, and other methods leave EPyL and
				// ETyx unchanged.
				if (true_thru)
				{
					// not the perfect thru standard
					DoubleComplexVector S11a = (DoubleComplexVector)GetCalStandardModel_S11(strPort);
					DoubleComplexVector S21a = (DoubleComplexVector)base.GetCalStandardModel(strPort);
					DoubleComplexVector S12a = (DoubleComplexVector)base.GetCalStandardModel(strPort);
					DoubleComplexVector S22a = (DoubleComplexVector)GetCalStandardModel_S11(strPort);

					DoubleComplexVector deltathru = new DoubleComplexVector(NPoints);
					DoubleComplexVector denominator = new DoubleComplexVector(NPoints);
					DoubleComplexVector Gc = new DoubleComplexVector(NPoints);

					Gc = S11a * S22a - S12a * S21a;
					deltathru = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
					// Load match comes from the reflection through the thru: C / denominator
					// solves the one-port model for a port terminated by the thru's S-parameters,
					// with Gc their determinant.
					C = deltathru * (S11a * ((DoubleComplexVector)OCX[EPxS]) - (DoubleComplex)1.0) + S11a * ((DoubleComplexVector)OCX[ETxx]);
					denominator = deltathru * (Gc * ((DoubleComplexVector)OCX[EPxS]) - S22a) + Gc * ((DoubleComplexVector)OCX[ETxx]);
					tempCV = C / denominator;
					for (int n = 0; n < NPoints; n++)
						OCX[EPyL][n] = new FloatComplex((float)tempCV[n].Real, (float)tempCV[n].Imag);

					tempCV = -S12a * ((DoubleComplexVector)sData[Tyx]) * ((DoubleComplexVector)OCX[ETxx]);
					tempCV = tempCV / denominator;
					for (int n = 0; n < NPoints; n++)
						OCX[ETyx][n] = new FloatComplex((float)tempCV[n].Real, (float)tempCV[n].Imag);
				}
				else
				{
					// using Cal thru
					if ((calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.Thru_T16) | (calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.TMS) | (calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.TAN) | (UseTrueThru))
					{
						tempCV = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
						// Removes the port x terms from the reflection seen through the thru, Γ =
						// (m − ED)/(ET + ES·(m − ED)); Tt then moves it to the far end.
						fwdTerm = tempCV / ((DoubleComplexVector)OCX[ETxx] + ((DoubleComplexVector)OCX[EPxS]) * tempCV);

						tempCV = Tt * fwdTerm;
						for (int n = 0; n < NPoints; n++)
							OCX[EPyL][n] = new FloatComplex((float)tempCV[n].Real, (float)tempCV[n].Imag);

						// EPyL must be written above before it is read here; transmission is the
						// measured thru times (1 − source match·load match), phase corrected.
						tempCV = (DoubleComplexVector)(OCX[EPxS] * OCX[EPyL]);
						tempCV = Thru_12 * (DoubleComplexVector)sData[Tyx] * ((DoubleComplex)1.0 - tempCV * T3);
						for (int n = 0; n < NPoints; n++)
							OCX[ETyx][n] = new FloatComplex((float)tempCV[n].Real, (float)tempCV[n].Imag);
					}
					else if (calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.ThruOffsShort_T7)
					{
						DoubleComplexVector Gm11 = (DoubleComplexVector)base.GetCalStandardModel(strPort11);
						DoubleComplexVector Gm12 = (DoubleComplexVector)base.GetCalStandardModel(strPort12);
						DoubleComplexVector Gm21 = (DoubleComplexVector)base.GetCalStandardModel(strPort21);
						DoubleComplexVector Gm22 = (DoubleComplexVector)base.GetCalStandardModel(strPort22);
						DoubleComplexVector deltathru = new DoubleComplexVector(NPoints);
						DoubleComplexVector dnominator = new DoubleComplexVector(NPoints);
						DoubleComplexVector Gc = new DoubleComplexVector(NPoints);
						Gc = Gm11 * Gm22 - Gm21 * Gm12;
						deltathru = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
						C = deltathru * (Gm11 * ((DoubleComplexVector)OCX[EPxS]) - (DoubleComplex)1.0) + Gm11 * (DoubleComplexVector)OCX[ETxx];
						dnominator = deltathru * (Gc * ((DoubleComplexVector)OCX[EPxS]) - Gm22) + Gc * (DoubleComplexVector)OCX[ETxx];
						tempCV = C / dnominator;
						for (int n = 0; n < NPoints; n++)
							OCX[EPyL][n] = new FloatComplex((float)tempCV[n].Real, (float)tempCV[n].Imag);

						tempCV = -Gm12 * (DoubleComplexVector)sData[Tyx] * (DoubleComplexVector)OCX[ETxx];
						tempCV = tempCV / dnominator;
						for (int n = 0; n < NPoints; n++)
							OCX[ETyx][n] = new FloatComplex((float)tempCV[n].Real, (float)tempCV[n].Imag);
					}
				}
			}
			else
			{
				// Perform1P2PQuadCal Reverse
				Perform1PortReverseCals((AC_MiddleTierPublic.MTEnum.CalPortBit)(CalPort.Mask));
				if (true_thru)
				{
					DoubleComplexVector S11a = (DoubleComplexVector)GetCalStandardModel_S11(strPort);
					DoubleComplexVector S21a = (DoubleComplexVector)base.GetCalStandardModel(strPort);
					DoubleComplexVector S12a = (DoubleComplexVector)base.GetCalStandardModel(strPort);
					DoubleComplexVector S22a = (DoubleComplexVector)GetCalStandardModel_S11(strPort);

					DoubleComplexVector deltathru = new DoubleComplexVector(NPoints);
					DoubleComplexVector denominator = new DoubleComplexVector(NPoints);
					DoubleComplexVector Gc = new DoubleComplexVector(NPoints);

					Gc = S11a * S22a - S12a * S21a;
					deltathru = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
					C = deltathru * (S22a * ((DoubleComplexVector)OCX[EPyS]) - (DoubleComplex)1.0) + S22a * ((DoubleComplexVector)OCX[ETyy]);
					denominator = deltathru * (Gc * ((DoubleComplexVector)OCX[EPyS]) - S11a) + Gc * ((DoubleComplexVector)OCX[ETyy]);
					tempCV = C / denominator;
					for (int n = 0; n < NPoints; n++)
						OCX[EPxL][n] = new FloatComplex((float)tempCV[n].Real, (float)tempCV[n].Imag);
					tempCV = -S21a * ((DoubleComplexVector)sData[Txy]) * ((DoubleComplexVector)OCX[ETyy]);
					tempCV = tempCV / denominator;
					for (int n = 0; n < NPoints; n++)
						OCX[ETxy][n] = new FloatComplex((float)tempCV[n].Real, (float)tempCV[n].Imag);
					// Returns early; the other reverse branches simply end, and methods outside
					// those listed write nothing.
					return;
				}
				else if ((calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.Thru_T16) | (calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.TMS) | (calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.TAN) | (UseTrueThru))
				{

					tempCV = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
					fwdTerm = tempCV / ((DoubleComplexVector)OCX[ETyy] + ((DoubleComplexVector)OCX[EPyS]) * tempCV);
					tempCV = Tt * fwdTerm;
					for (int n = 0; n < NPoints; n++)
						OCX[EPxL][n] = new FloatComplex((float)tempCV[n].Real, (float)tempCV[n].Imag);
					tempCV = (DoubleComplexVector)(OCX[EPxL] * OCX[EPyS]);
					tempCV = Thru_12 * (DoubleComplexVector)sData[Txy] * ((DoubleComplex)1.0 - tempCV * T3);

					for (int n = 0; n < NPoints; n++)
						OCX[ETxy][n] = new FloatComplex((float)tempCV[n].Real, (float)tempCV[n].Imag);
				}
				else if (calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.ThruOffsShort_T7)
				{
					DoubleComplexVector Gm11 = (DoubleComplexVector)base.GetCalStandardModel(strPort11);
					DoubleComplexVector Gm12 = (DoubleComplexVector)base.GetCalStandardModel(strPort12);
					DoubleComplexVector Gm21 = (DoubleComplexVector)base.GetCalStandardModel(strPort21);
					DoubleComplexVector Gm22 = (DoubleComplexVector)base.GetCalStandardModel(strPort22);
					DoubleComplexVector deltathru = new DoubleComplexVector(NPoints);
					DoubleComplexVector denominator = new DoubleComplexVector(NPoints);
					DoubleComplexVector Gc = new DoubleComplexVector(NPoints);
					Gc = Gm11 * Gm22 - Gm21 * Gm12;
					deltathru = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
					C = deltathru * (Gm22 * ((DoubleComplexVector)OCX[EPyS]) - (DoubleComplex)1.0) + Gm22 * ((DoubleComplexVector)OCX[ETyy]);
					denominator = deltathru * (Gc * ((DoubleComplexVector)OCX[EPyS]) - Gm11) + Gc * (DoubleComplexVector)OCX[ETyy];
					tempCV = C / denominator;
					for (int n = 0; n < NPoints; n++)
						OCX[EPxL][n] = new FloatComplex((float)tempCV[n].Real, (float)tempCV[n].Imag);
					tempCV = -Gm21 * (DoubleComplexVector)sData[Txy] * (DoubleComplexVector)OCX[ETyy];
					tempCV = tempCV / denominator;
					for (int n = 0; n < NPoints; n++)
						OCX[ETxy][n] = new FloatComplex((float)tempCV[n].Real, (float)tempCV[n].Imag);
				} // Perform1P2PQuadCal Reverse
			};
		} // Perform1P2PQuadCal
		#endregion
	} // CalSOLT4
}
