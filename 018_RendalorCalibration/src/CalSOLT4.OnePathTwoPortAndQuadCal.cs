/*
 * Computes the two-port error terms for one direction of a calibration: a one-port reflection term
 * and a transmission term, solved from measured thru data (`sData`) and the one-port terms already
 * held in `OCX`. `Perform1P2PQuadCal` first runs the one-port calibration for the port that leads
 * in the requested direction, then solves the two-port terms. `Perform1P2PThruUpdate` re-solves
 * the same two terms with fixed `OCX` slots and the `T12` standard, without re-running any
 * one-port calibration. Both choose between two formulas: a full thru S-parameter solution, or a
 * flush/delayed-thru formula that rotates results by the thru's electrical length. Every result is
 * narrowed to single-precision `FloatComplex` as it is written back into `OCX`.
 */
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
	internal partial class CalSOLT4 : BaseCal
	{
		/// <summary>
		/// The `S12` model solves the forward pair (`EPyL`, `ETyx`); any other model value solves
		/// the mirrored reverse pair (`EPxL`, `ETxy`).
		/// </summary>
		protected virtual void Perform1P2PQuadCal(AC_MiddleTierPublic.MTEnum.CalType myModel)
		{
			DoubleVector zero = new DoubleVector(this.NPoints, 0.0);
			DoubleVector one = new DoubleVector(this.NPoints, 1.0);
			DoubleComplexVector numerator = new DoubleComplexVector(this.NPoints);
			DoubleComplexVector denominator = new DoubleComplexVector(this.NPoints);
			DoubleComplexVector term = new DoubleComplexVector(this.NPoints);
			DoubleVector phase = new DoubleVector(this.NPoints);
			// The thru port chosen here drives both the `myThruLength` lookup and the S2P check
			// below; `init_Quad` runs before `myThruLength` is read.
			AC_MiddleTierPublic.MTEnum.CalPort thrus = this.getThrus(0);
			this.init_Quad(thrus);
			// Builds three phase rotators from the thru length. Example: a phase θ of π/4 gives
			// `delay` = e^{jπ/4} ≈ 0.707+0.707j, `delay2` = e^{jπ/2} = j, and `delayInv` =
			// e^{-jπ/2} = -j, so `delayInv` undoes `delay2`, not `delay`.
			phase = TwoPidC * this.myThruLength[thrus] * this.FreqAdj;
			DoubleComplexVector delay = new DoubleComplexVector(zero, phase);
			delay = NMathFunctions.Exp(delay);
			phase = 2.0 * phase;
			DoubleComplexVector delay2 = new DoubleComplexVector(zero, phase);
			delay2 = NMathFunctions.Exp(delay2);
			phase = -phase;
			DoubleComplexVector delayInv = new DoubleComplexVector(zero, phase);
			delayInv = NMathFunctions.Exp(delayInv);
			// Either flag selects the full S-parameter solution below instead of the delay-based
			// formula.
			bool getCalStandardModelComplexThru = this.GetCalStandardModelComplexThru(this.strPort);
			bool useS2P = this.UseS2PThruOn(thrus);
			if (myModel == AC_MiddleTierPublic.MTEnum.CalType.S12)
			{
				// The one-port step runs before any `OCX` term is read in this branch, so `EDx`,
				// `EPxS` and `ETxx` are read only after it.
				this.Perform1PortForwardCals(this.CalPort);
				if (getCalStandardModelComplexThru || useS2P)
				{
					DoubleComplexVector s11;
					DoubleComplexVector s12;
					DoubleComplexVector s21;
					DoubleComplexVector s22;
					if (useS2P)
					{
						// With S2P data, each of the four thru parameters comes from its own
						// model.
						s11 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort11);
						s12 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort12);
						s21 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort21);
						s22 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort22);
					}
					else
					{
						// Without S2P data the thru is treated as symmetric and reciprocal: `s11`
						// and `s22` share one model, and so do `s12` and `s21`.
						s11 = (DoubleComplexVector)this.GetCalStandardModel_S11(this.strPort);
						s12 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort);
						s21 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort);
						s22 = (DoubleComplexVector)this.GetCalStandardModel_S11(this.strPort);
					}
					DoubleComplexVector reflection = new DoubleComplexVector(this.NPoints);
					DoubleComplexVector result = new DoubleComplexVector(this.NPoints);
					DoubleComplexVector determinant = new DoubleComplexVector(this.NPoints);
					// Solves the load-side match from the thru model. Worked check for an ideal
					// thru (s11=s22=0, s12=s21=1): determinant = -1, numerator = -r and
					// denominator = -(`ETxx` + `EPxS`·r), so `EPyL` = r/(`ETxx` + `EPxS`·r), where
					// r is the measured reflection minus directivity.
					determinant = s11 * s22 - s21 * s12;
					reflection = (DoubleComplexVector)(this.sData[Txx] - this.OCX[EDx]);
					numerator = reflection * (s11 * (DoubleComplexVector)this.OCX[EPxS] - 1.0) + s11 * (DoubleComplexVector)this.OCX[ETxx];
					denominator = reflection * (determinant * (DoubleComplexVector)this.OCX[EPxS] - s22) + determinant * (DoubleComplexVector)this.OCX[ETxx];
					result = numerator / denominator;
					for (int i = 0; i < this.NPoints; i++)
					{
						// Each point is narrowed from double to single precision as it is stored.
						this.OCX[EPyL][i] = new FloatComplex((float)result[i].Real, (float)result[i].Imag);
					}
					// `denominator` is reused from the `EPyL` solve, so both terms share it.
					// Ideal-thru check: `ETyx` = `Tyx`·`ETxx`/(`ETxx` + `EPxS`·r).
					numerator = -s12 * (DoubleComplexVector)this.sData[Tyx] * (DoubleComplexVector)this.OCX[ETxx];
					result = numerator / denominator;
					for (int j = 0; j < this.NPoints; j++)
					{
						this.OCX[ETyx][j] = new FloatComplex((float)result[j].Real, (float)result[j].Imag);
					}
					return;
				}
				// The flush/delayed-thru formula is used only for these three methods or when
				// `UseTrueThru` is set; it needs no thru S-parameter model.
				if (this.calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SOLT || this.calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SSOLT || this.calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SSOLT2 || this.UseTrueThru)
				{
					numerator = (DoubleComplexVector)(this.sData[Txx] - this.OCX[EDx]);
					// Inverts the one-port error model: Γ = r/(`ETxx` + `EPxS`·r), with r =
					// measured reflection − `EDx`.
					denominator = numerator / ((DoubleComplexVector)this.OCX[ETxx] + (DoubleComplexVector)this.OCX[EPxS] * numerator);
					// `delay2` rotates the match by the thru's round-trip phase; for a zero-length
					// thru it equals 1 and leaves Γ unchanged.
					term = delay2 * denominator;
					for (int k = 0; k < this.NPoints; k++)
					{
						this.OCX[EPyL][k] = new FloatComplex((float)term[k].Real, (float)term[k].Imag);
					}
					// Reads `EPyL` straight back from `OCX`, so the loop above must finish first;
					// the value read is the float-narrowed one.
					numerator = (DoubleComplexVector)(this.OCX[EPxS] * this.OCX[EPyL]);
					// For a zero-length thru, `ETyx` = `Tyx`·(1 − `EPxS`·`EPyL`) =
					// `Tyx`·`ETxx`/(`ETxx` + `EPxS`·r), the same as the ideal-thru result of the
					// S-parameter branch.
					term = delay * (DoubleComplexVector)this.sData[Tyx] * (1.0 - numerator * delayInv);
					for (int l = 0; l < this.NPoints; l++)
					{
						this.OCX[ETyx][l] = new FloatComplex((float)term[l].Real, (float)term[l].Imag);
					}
					return;
				}
				// `MultiChannel` always takes four separate thru models, with no symmetric
				// fallback. If `calMethod` matches none of these branches, no two-port term is
				// written.
				if (this.calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.MultiChannel)
				{
					DoubleComplexVector s11 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort11);
					DoubleComplexVector s12 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort12);
					DoubleComplexVector s21 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort21);
					DoubleComplexVector s22 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort22);
					DoubleComplexVector reflection = new DoubleComplexVector(this.NPoints);
					DoubleComplexVector result = new DoubleComplexVector(this.NPoints);
					DoubleComplexVector determinant = new DoubleComplexVector(this.NPoints);
					determinant = s11 * s22 - s21 * s12;
					reflection = (DoubleComplexVector)(this.sData[Txx] - this.OCX[EDx]);
					numerator = reflection * (s11 * (DoubleComplexVector)this.OCX[EPxS] - 1.0) + s11 * (DoubleComplexVector)this.OCX[ETxx];
					denominator = reflection * (determinant * (DoubleComplexVector)this.OCX[EPxS] - s22) + determinant * (DoubleComplexVector)this.OCX[ETxx];
					result = numerator / denominator;
					for (int m = 0; m < this.NPoints; m++)
					{
						this.OCX[EPyL][m] = new FloatComplex((float)result[m].Real, (float)result[m].Imag);
					}
					numerator = -s12 * (DoubleComplexVector)this.sData[Tyx] * (DoubleComplexVector)this.OCX[ETxx];
					result = numerator / denominator;
					for (int n = 0; n < this.NPoints; n++)
					{
						this.OCX[ETyx][n] = new FloatComplex((float)result[n].Real, (float)result[n].Imag);
					}
					return;
				}
			}
			else
			{
				// This branch mirrors the forward one with the ports swapped. It uses reverse
				// one-port terms (`EDy`, `EPyS`, `ETyy`) and the reverse measurements `Tyy` and
				// `Txy`.
				this.Perform1PortReverseCals(this.CalPort);
				if (getCalStandardModelComplexThru || useS2P)
				{
					DoubleComplexVector s11;
					DoubleComplexVector s12;
					DoubleComplexVector s21;
					DoubleComplexVector s22;
					if (useS2P)
					{
						s11 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort11);
						s12 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort12);
						s21 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort21);
						s22 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort22);
					}
					else
					{
						s11 = (DoubleComplexVector)this.GetCalStandardModel_S11(this.strPort);
						s12 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort);
						s21 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort);
						s22 = (DoubleComplexVector)this.GetCalStandardModel_S11(this.strPort);
					}
					DoubleComplexVector reflection = new DoubleComplexVector(this.NPoints);
					DoubleComplexVector result = new DoubleComplexVector(this.NPoints);
					DoubleComplexVector determinant = new DoubleComplexVector(this.NPoints);
					determinant = s11 * s22 - s21 * s12;
					// In reverse, `s22` takes the role that `s11` has in the forward formula, and
					// the reverse standard's own `s11` appears in the denominator.
					reflection = (DoubleComplexVector)(this.sData[Tyy] - this.OCX[EDy]);
					numerator = reflection * (s22 * (DoubleComplexVector)this.OCX[EPyS] - 1.0) + s22 * (DoubleComplexVector)this.OCX[ETyy];
					denominator = reflection * (determinant * (DoubleComplexVector)this.OCX[EPyS] - s11) + determinant * (DoubleComplexVector)this.OCX[ETyy];
					result = numerator / denominator;
					for (int i = 0; i < this.NPoints; i++)
					{
						this.OCX[EPxL][i] = new FloatComplex((float)result[i].Real, (float)result[i].Imag);
					}
					// The reverse transmission term uses `s21`, where the forward one uses `s12`.
					numerator = -s21 * (DoubleComplexVector)this.sData[Txy] * (DoubleComplexVector)this.OCX[ETyy];
					result = numerator / denominator;
					for (int i = 0; i < this.NPoints; i++)
					{
						this.OCX[ETxy][i] = new FloatComplex((float)result[i].Real, (float)result[i].Imag);
					}
					return;
				}
				if (this.calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SOLT || this.calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SSOLT || this.calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SSOLT2 || this.UseTrueThru)
				{
					numerator = (DoubleComplexVector)(this.sData[Tyy] - this.OCX[EDy]);
					denominator = numerator / ((DoubleComplexVector)this.OCX[ETyy] + (DoubleComplexVector)this.OCX[EPyS] * numerator);
					term = delay2 * denominator;
					for (int i = 0; i < this.NPoints; i++)
					{
						this.OCX[EPxL][i] = new FloatComplex((float)term[i].Real, (float)term[i].Imag);
					}
					// Depends on `EPxL` having just been stored by the loop above.
					numerator = (DoubleComplexVector)(this.OCX[EPxL] * this.OCX[EPyS]);
					term = delay * (DoubleComplexVector)this.sData[Txy] * (1.0 - numerator * delayInv);
					for (int i = 0; i < this.NPoints; i++)
					{
						this.OCX[ETxy][i] = new FloatComplex((float)term[i].Real, (float)term[i].Imag);
					}
					return;
				}
				// Same solve as the S-parameter branch above, always with the four separately
				// named models.
				if (this.calMethod == AC_MiddleTierPublic.MTEnum.CalMethod.MultiChannel)
				{
					DoubleComplexVector s11 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort11);
					DoubleComplexVector s12 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort12);
					DoubleComplexVector s21 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort21);
					DoubleComplexVector s22 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort22);
					DoubleComplexVector reflection = new DoubleComplexVector(this.NPoints);
					DoubleComplexVector result = new DoubleComplexVector(this.NPoints);
					DoubleComplexVector determinant = new DoubleComplexVector(this.NPoints);
					determinant = s11 * s22 - s21 * s12;
					reflection = (DoubleComplexVector)(this.sData[Tyy] - this.OCX[EDy]);
					numerator = reflection * (s22 * (DoubleComplexVector)this.OCX[EPyS] - 1.0) + s22 * (DoubleComplexVector)this.OCX[ETyy];
					denominator = reflection * (determinant * (DoubleComplexVector)this.OCX[EPyS] - s11) + determinant * (DoubleComplexVector)this.OCX[ETyy];
					result = numerator / denominator;
					for (int i = 0; i < this.NPoints; i++)
					{
						this.OCX[EPxL][i] = new FloatComplex((float)result[i].Real, (float)result[i].Imag);
					}
					numerator = -s21 * (DoubleComplexVector)this.sData[Txy] * (DoubleComplexVector)this.OCX[ETyy];
					result = numerator / denominator;
					for (int i = 0; i < this.NPoints; i++)
					{
						this.OCX[ETxy][i] = new FloatComplex((float)result[i].Real, (float)result[i].Imag);
					}
				}
			}
		}

		/// <summary>
		/// Maps a port or port pair to the lower-numbered port, which leads in the forward
		/// direction. Example: `Port13` runs the one-port calibration on port 1. Any value not
		/// listed runs nothing.
		/// </summary>
		private void Perform1PortForwardCals(AC_MiddleTierPublic.MTEnum.CalPort calPort)
		{
			switch (calPort)
			{
			case AC_MiddleTierPublic.MTEnum.CalPort.Port1:
			case AC_MiddleTierPublic.MTEnum.CalPort.Port12:
			case AC_MiddleTierPublic.MTEnum.CalPort.Port13:
			case AC_MiddleTierPublic.MTEnum.CalPort.Port14:
				this.Perform1PCal(1);
				return;
			case AC_MiddleTierPublic.MTEnum.CalPort.Port2:
			case AC_MiddleTierPublic.MTEnum.CalPort.Port23:
			case AC_MiddleTierPublic.MTEnum.CalPort.Port24:
				this.Perform1PCal(2);
				return;
			case AC_MiddleTierPublic.MTEnum.CalPort.Port3:
			case AC_MiddleTierPublic.MTEnum.CalPort.Port34:
				this.Perform1PCal(3);
				return;
			case AC_MiddleTierPublic.MTEnum.CalPort.Port4:
				this.Perform1PCal(4);
				return;
			}
		}

		/// <summary>
		/// Maps a port or port pair to the higher-numbered port for the reverse direction. Example:
		/// `Port13` runs port 3 here, while the forward map runs port 1.
		/// </summary>
		private void Perform1PortReverseCals(AC_MiddleTierPublic.MTEnum.CalPort calPort)
		{
			switch (calPort)
			{
			case AC_MiddleTierPublic.MTEnum.CalPort.Port1:
				this.Perform1PCal(1);
				return;
			case AC_MiddleTierPublic.MTEnum.CalPort.Port2:
			case AC_MiddleTierPublic.MTEnum.CalPort.Port12:
				this.Perform1PCal(2);
				return;
			case AC_MiddleTierPublic.MTEnum.CalPort.Port3:
			case AC_MiddleTierPublic.MTEnum.CalPort.Port13:
			case AC_MiddleTierPublic.MTEnum.CalPort.Port23:
				this.Perform1PCal(3);
				return;
			case AC_MiddleTierPublic.MTEnum.CalPort.Port4:
			case AC_MiddleTierPublic.MTEnum.CalPort.Port14:
			case AC_MiddleTierPublic.MTEnum.CalPort.Port24:
			case AC_MiddleTierPublic.MTEnum.CalPort.Port34:
				this.Perform1PCal(4);
				return;
			}
		}

		/// <summary>
		/// Re-solves only the two-port match and transmission terms from existing one-port terms.
		/// It runs no one-port calibration and does not check `calMethod`.
		/// </summary>
		public void Perform1P2PThruUpdate(AC_MiddleTierPublic.MTEnum.CalType myModel)
		{
			DoubleVector zero = new DoubleVector(this.NPoints, 0.0);
			DoubleVector one = new DoubleVector(this.NPoints, 1.0);
			DoubleComplexVector numerator = new DoubleComplexVector(this.NPoints);
			DoubleComplexVector denominator = new DoubleComplexVector(this.NPoints);
			DoubleComplexVector term = new DoubleComplexVector(this.NPoints);
			DoubleVector phase = new DoubleVector(this.NPoints);
			// Uses the single `ThruLength` value rather than the per-port `myThruLength` table.
			phase = TwoPidC * this.ThruLength * this.FreqAdj;
			DoubleComplexVector delay = new DoubleComplexVector(zero, phase);
			delay = NMathFunctions.Exp(delay);
			phase = 2.0 * phase;
			DoubleComplexVector delay2 = new DoubleComplexVector(zero, phase);
			delay2 = NMathFunctions.Exp(delay2);
			phase = -phase;
			DoubleComplexVector delayInv = new DoubleComplexVector(zero, phase);
			delayInv = NMathFunctions.Exp(delayInv);
			// The complex-thru check and the symmetric models always use the `T12` standard, while
			// the S2P check uses `CalPort`.
			bool getCalStandardModelComplexThru = this.GetCalStandardModelComplexThru("T12");
			bool useS2P = this.UseS2PThruOn(this.CalPort);
			if (myModel == AC_MiddleTierPublic.MTEnum.CalType.S12)
			{
				if (getCalStandardModelComplexThru || useS2P)
				{
					DoubleComplexVector s11;
					DoubleComplexVector s12;
					DoubleComplexVector s21;
					DoubleComplexVector s22;
					if (useS2P)
					{
						s11 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort11);
						s12 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort12);
						s21 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort21);
						s22 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort22);
					}
					else
					{
						s11 = (DoubleComplexVector)this.GetCalStandardModel_S11("T12");
						s12 = (DoubleComplexVector)base.GetCalStandardModel("T12");
						s21 = (DoubleComplexVector)base.GetCalStandardModel("T12");
						s22 = (DoubleComplexVector)this.GetCalStandardModel_S11("T12");
					}
					DoubleComplexVector reflection = new DoubleComplexVector(this.NPoints);
					DoubleComplexVector result = new DoubleComplexVector(this.NPoints);
					DoubleComplexVector determinant = new DoubleComplexVector(this.NPoints);
					determinant = s11 * s22 - s21 * s12;
					// Fixed slots: `OCX[0]`, `[1]` and `[2]` sit where `EDx`, `EPxS` and `ETxx`
					// sit in the quad formula. `OCX[4]` receives the match term and `OCX[3]` the
					// transmission term.
					reflection = (DoubleComplexVector)(this.sData[T11] - this.OCX[0]);
					numerator = reflection * (s11 * (DoubleComplexVector)this.OCX[1] - 1.0) + s11 * (DoubleComplexVector)this.OCX[2];
					denominator = reflection * (determinant * (DoubleComplexVector)this.OCX[1] - s22) + determinant * (DoubleComplexVector)this.OCX[2];
					result = numerator / denominator;
					for (int i = 0; i < this.NPoints; i++)
					{
						this.OCX[4][i] = new FloatComplex((float)result[i].Real, (float)result[i].Imag);
					}
					numerator = -s12 * (DoubleComplexVector)this.sData[T21] * (DoubleComplexVector)this.OCX[2];
					result = numerator / denominator;
					for (int j = 0; j < this.NPoints; j++)
					{
						this.OCX[3][j] = new FloatComplex((float)result[j].Real, (float)result[j].Imag);
					}
					return;
				}
				// This method has no `MultiChannel` branch, so every non-S-parameter case uses the
				// delay formula.
				numerator = (DoubleComplexVector)(this.sData[T11] - this.OCX[0]);
				denominator = numerator / ((DoubleComplexVector)this.OCX[2] + (DoubleComplexVector)this.OCX[1] * numerator);
				term = delay2 * denominator;
				for (int k = 0; k < this.NPoints; k++)
				{
					this.OCX[4][k] = new FloatComplex((float)term[k].Real, (float)term[k].Imag);
				}
				// Reads `OCX[4]` after it has been written above, so the order of the two loops
				// matters.
				numerator = (DoubleComplexVector)(this.OCX[1] * this.OCX[4]);
				term = delay * (DoubleComplexVector)this.sData[T21] * (1.0 - numerator * delayInv);
				for (int l = 0; l < this.NPoints; l++)
				{
					this.OCX[3][l] = new FloatComplex((float)term[l].Real, (float)term[l].Imag);
				}
				return;
			}
			// Any model other than `S12` takes the reverse path.
			if (getCalStandardModelComplexThru || useS2P)
			{
				DoubleComplexVector s11;
				DoubleComplexVector s12;
				DoubleComplexVector s21;
				DoubleComplexVector s22;
				if (useS2P)
				{
					s11 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort11);
					s12 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort12);
					s21 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort21);
					s22 = (DoubleComplexVector)base.GetCalStandardModel(this.strPort22);
				}
				else
				{
					s11 = (DoubleComplexVector)this.GetCalStandardModel_S11("T12");
					s12 = (DoubleComplexVector)base.GetCalStandardModel("T12");
					s21 = (DoubleComplexVector)base.GetCalStandardModel("T12");
					s22 = (DoubleComplexVector)this.GetCalStandardModel_S11("T12");
				}
				DoubleComplexVector reflection = new DoubleComplexVector(this.NPoints);
				DoubleComplexVector result = new DoubleComplexVector(this.NPoints);
				DoubleComplexVector determinant = new DoubleComplexVector(this.NPoints);
				determinant = s11 * s22 - s21 * s12;
				// Reverse slots: `OCX[6]`, `[7]` and `[8]` are the inputs; `OCX[10]` receives the
				// match term and `OCX[9]` the transmission term.
				reflection = (DoubleComplexVector)(this.sData[T22] - this.OCX[6]);
				numerator = reflection * (s22 * (DoubleComplexVector)this.OCX[7] - 1.0) + s22 * (DoubleComplexVector)this.OCX[8];
				denominator = reflection * (determinant * (DoubleComplexVector)this.OCX[7] - s11) + determinant * (DoubleComplexVector)this.OCX[8];
				result = numerator / denominator;
				for (int m = 0; m < this.NPoints; m++)
				{
					this.OCX[10][m] = new FloatComplex((float)result[m].Real, (float)result[m].Imag);
				}
				numerator = -s21 * (DoubleComplexVector)this.sData[T12] * (DoubleComplexVector)this.OCX[8];
				result = numerator / denominator;
				for (int n = 0; n < this.NPoints; n++)
				{
					this.OCX[9][n] = new FloatComplex((float)result[n].Real, (float)result[n].Imag);
				}
				return;
			}
			// Same delay formula in reverse, starting from `T22` minus `OCX[6]`.
			numerator = (DoubleComplexVector)(this.sData[T22] - this.OCX[6]);
			denominator = numerator / ((DoubleComplexVector)this.OCX[8] + (DoubleComplexVector)this.OCX[7] * numerator);
			term = delay2 * denominator;
			for (int i = 0; i < this.NPoints; i++)
			{
				this.OCX[10][i] = new FloatComplex((float)term[i].Real, (float)term[i].Imag);
			}
			// Uses `OCX[10]` as stored by the loop above.
			numerator = (DoubleComplexVector)(this.OCX[10] * this.OCX[7]);
			term = delay * (DoubleComplexVector)this.sData[T12] * (1.0 - numerator * delayInv);
			for (int i = 0; i < this.NPoints; i++)
			{
				this.OCX[9][i] = new FloatComplex((float)term[i].Real, (float)term[i].Imag);
			}
		}

		/// <summary>
		/// One-port calibrations run before thru calibrations. This overload calls
		/// `PerformThruCals` with no port argument.
		/// </summary>
		protected virtual void Perform_Quad_Cal()
		{
			this.Perform1PortCals(this.CalPort);
			this.PerformThruCals();
		}

		/// <summary>
		/// Same order as `Perform_Quad_Cal`, but the thru step is limited to `CalPort`.
		/// </summary>
		protected virtual void Perform_Quad_Cal_2port()
		{
			this.Perform1PortCals(this.CalPort);
			this.PerformThruCals(this.CalPort);
		}

		/// <summary>
		/// Runs isolation once for each of the six unordered pairs of ports 1 to 4.
		/// </summary>
		private void Perform_Quad_Isolation()
		{
			this.PerformIsolationQuad(AC_MiddleTierPublic.MTEnum.CalPort.Port12);
			this.PerformIsolationQuad(AC_MiddleTierPublic.MTEnum.CalPort.Port13);
			this.PerformIsolationQuad(AC_MiddleTierPublic.MTEnum.CalPort.Port14);
			this.PerformIsolationQuad(AC_MiddleTierPublic.MTEnum.CalPort.Port23);
			this.PerformIsolationQuad(AC_MiddleTierPublic.MTEnum.CalPort.Port24);
			this.PerformIsolationQuad(AC_MiddleTierPublic.MTEnum.CalPort.Port34);
		}
	}
}
