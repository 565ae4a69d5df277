/*
 * Derives the thru-dependent terms of a two-port calibration, the OCX entries under ETxy, ETyx,
 * EPxL and EPyL, from the sData readings using one of three thru models: an unknown reciprocal
 * thru (doSOLRThru), a line of known length (doSOLTThru) or a four-entry model
 * (DoComplexModelThru). Each model reads the reflection-side terms already in OCX (EDx, EDy, EPxS,
 * EPyS, ETxx, ETyy), so those must be filled before a thru step runs, and each writes results per
 * frequency point up to NPoints. doSOLTThru and DoComplexModelThru write a term only while it is
 * listed in notDoneTerms and then remove it. doSOLRThru writes its transmission terms either way,
 * uses the load terms as scratch and restores those that were already done, and runs DataIn,
 * DJCorrection, DJ1PCorrection and DataOut on intermediate terms to pick a sign and refine the
 * result. Perform1PortCals maps a port combination to calls of Perform1PCal.
 */
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rendalor.Calibration
{
    internal partial class CalSOLT4 : BaseCal
    {

        /// <summary>
        /// Unknown-thru path. It removes the AyBy and AxBx ratios from the four R readings and
        /// estimates the thru delay from a phase slope when the configured length is zero. It then
        /// sets ETxy and ETyx from a square-root estimate whose sign is checked against that delay.
        /// Last, it replaces ETxy with the nearer root of a quadratic built from corrected T
        /// readings, and ETyx follows from ETxy.
        /// </summary>
        protected void doSOLRThru(
          List<MTEnum.ErrorTerms> notDoneTerms,
          List<MTEnum.ErrorTerms> doneTerms,
          MTEnum.CalPort thisPort)
        {
            DoubleVector doubleVector1 = (DoubleVector) new FloatVector(this.NPoints, 0f);
            DoubleVector doubleVector2 = new DoubleVector(this.NPoints, 1.0);
            // doubleComplexVector1 (v1) = Ryx·AyBy and doubleComplexVector2 (v2) = Rxy·AxBx. Each
            // pairs a reading with the ratio of the other direction, and the shared denominator
            // built next is 1 − v1·v2 per point.
            DoubleComplexVector doubleComplexVector1 = (DoubleComplexVector) (this.sData[Ryx] * this.sData[AyBy]);
            DoubleComplexVector doubleComplexVector2 = (DoubleComplexVector) (this.sData[Rxy] * this.sData[AxBx]);
            // A per-point complex 1 (1+0j), built from the all-ones real part and the all-zero
            // imaginary part above, used wherever vector arithmetic needs a unit value.
            DoubleComplexVector unitVector = 
              new CenterSpace.NMath.Core.DoubleComplexVector(doubleVector2, doubleVector1);
            DoubleComplexVector doubleComplexVector3 = 
              unitVector - 
              (DoubleComplexVector) (this.sData[Ryx] * this.sData[Rxy] * this.sData[AyBy] * this.sData[AxBx]);

            // The quotients v4 to v7 take the ratio terms out of Rxx, Rxy, Ryx and Ryy. Each
            // subtracts a partner reading times v1 or v2 and divides by the shared denominator. v4
            // and v7 are later overwritten by corrected C11 values, so they must be used before
            // then.
            DoubleComplexVector doubleComplexVector4 = (
              (DoubleComplexVector) this.sData[Rxx] - 
              (DoubleComplexVector) this.sData[Rxy] * 
              doubleComplexVector1) / 
              doubleComplexVector3;
            DoubleComplexVector doubleComplexVector5 = (
              (DoubleComplexVector) this.sData[Rxy] - 
              (DoubleComplexVector) this.sData[Rxx] * 
              doubleComplexVector2) / 
              doubleComplexVector3;
            DoubleComplexVector doubleComplexVector6 = (
              (DoubleComplexVector) this.sData[Ryx] - 
              (DoubleComplexVector) this.sData[Ryy] * 
              doubleComplexVector1) / doubleComplexVector3;
            DoubleComplexVector doubleComplexVector7 = (
              (DoubleComplexVector) this.sData[Ryy] - 
              (DoubleComplexVector) this.sData[Ryx] * 
              doubleComplexVector2) / doubleComplexVector3;
            // v8 = v4·v7 − v6·v5, the determinant of the four corrected values, used in the
            // top-left entry of the matrix form below.
            DoubleComplexVector doubleComplexVector8 = 
              doubleComplexVector4 * doubleComplexVector7 - 
              doubleComplexVector6 * doubleComplexVector5;
            FloatComplexVector floatComplexVector1 = 
              new FloatComplexVector(
                this.NPoints, 
                new CenterSpace.NMath.Core.FloatComplex(0.0f, 0.0f), 
                new CenterSpace.NMath.Core.FloatComplex(0.0f, 0.0f));

            // Thru delay scaled by 1e12 from the configured length. A length of exactly zero sends
            // control into the automatic estimate, which rewrites this value.
            double myS21Final = 
              myThruLength[thisPort] / 
              Light_Speed * 1e+12;

            double phase_delay, del_phase;
            DoubleComplexMatrix doubleComplexMatrix1 = 
              new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix doubleComplexMatrix2 = 
              new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix doubleComplexMatrix3 = 
              new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix doubleComplexMatrix4 = 
              new DoubleComplexMatrix(2, 2);
            DoubleComplex doubleComplex1;
            DoubleComplex doubleComplex2;
            DoubleComplex doubleComplex3;
            DoubleComplex doubleComplex4;
            DoubleComplex doubleComplex5;
            DoubleComplexVector doubleComplexVector9 = 
              (DoubleComplexVector) new FloatComplexVector(this.NPoints);
            DoubleComplex doublecomplex;
            bool notDoneThruLm_X = false;
            bool notDoneThruLm_Y = false;
            FloatComplexVector floatComplexVector2 = 
              new FloatComplexVector(this.NPoints);
            FloatComplexVector floatComplexVector3 = 
              new FloatComplexVector(this.NPoints);
            // Runs only for a zero configured length. Any exception inside is swallowed, which
            // leaves myS21Final at zero, so the later sign test compares against an expected phase
            // of zero.
            if (myS21Final.CompareTo(0.0) == 0)
            {
                try
                {
                    List<DoubleComplex> doubleList = 
                        new List<DoubleComplex>();
                    for (int index = 0; index < this.NPoints; ++index)
                    {
                        // Matrix1 rearranges the corrected values over v6 as [−v8/v6, v4/v6;
                        // −v7/v6, 1/v6]. Its determinant and its product with the two error-term
                        // matrices both feed the per-point estimate.
                        doubleComplexMatrix1[0, 0] = -doubleComplexVector8[index] / doubleComplexVector6[index];
                        doubleComplexMatrix1[0, 1] = doubleComplexVector4[index] / doubleComplexVector6[index];
                        doubleComplexMatrix1[1, 0] = -doubleComplexVector7[index] / doubleComplexVector6[index];
                        doubleComplexMatrix1[1, 1] = unitVector[index] / doubleComplexVector6[index];
                        // doubleComplex1 = EDx·EPxS − ETxx and doubleComplex2 = EDy·EPyS − ETyy.
                        // They are the numerators of the top-left entry of Matrix2 and the
                        // bottom-right entry of Matrix3.
                        doubleComplex1 = (DoubleComplex)(this.OCX[EDx][index] * this.OCX[EPxS][index] - this.OCX[ETxx][index]);
                        doubleComplex2 = (DoubleComplex)(this.OCX[EDy][index] * this.OCX[EPyS][index] - this.OCX[ETyy][index]);
                        // Matrix2 is built from the x-side terms divided by ETxx and Matrix3 from
                        // the y-side terms divided by ETyy, with their entries in mirrored
                        // positions.
                        doubleComplexMatrix2[0, 0] = -doubleComplex1 / (DoubleComplex)this.OCX[ETxx][index];
                        doubleComplexMatrix2[0, 1] = (DoubleComplex)(this.OCX[EDx][index] / this.OCX[ETxx][index]);
                        doubleComplexMatrix2[1, 0] = (DoubleComplex)(-this.OCX[EPxS][index] / this.OCX[ETxx][index]);
                        doubleComplexMatrix2[1, 1] = unitVector[index] / (DoubleComplex)this.OCX[ETxx][index];
                        doubleComplexMatrix3[0, 0] = unitVector[index] / (DoubleComplex)this.OCX[ETyy][index];
                        doubleComplexMatrix3[0, 1] = (DoubleComplex)(-this.OCX[EPyS][index] / this.OCX[ETyy][index]);
                        doubleComplexMatrix3[1, 0] = (DoubleComplex)(this.OCX[EDy][index] / this.OCX[ETyy][index]);
                        doubleComplexMatrix3[1, 1] = -doubleComplex2 / (DoubleComplex)this.OCX[ETyy][index];
                        // The three determinants combine as sqrt(det1·det3/det2). The root's sign
                        // is left unresolved here, and the slope step below uses only phase
                        // differences between neighbouring points.
                        doubleComplex3 = NMathFunctions.Determinant(doubleComplexMatrix1);
                        doubleComplex4 = NMathFunctions.Determinant(doubleComplexMatrix2);
                        doubleComplex5 = NMathFunctions.Determinant(doubleComplexMatrix3);
                        doubleComplexVector9[index] = NMathFunctions.Sqrt(doubleComplex3 * doubleComplex5 / doubleComplex4);
                        // The product is inv(Matrix2)·Matrix1·Matrix3, in that order because
                        // matrix products do not commute. The root divided by its [1,1] entry is
                        // the per-point value collected in doubleList.
                        doubleComplexMatrix4 = this.myMatrixInverse(doubleComplexMatrix2);
                        doubleComplexMatrix4 = NMathFunctions.Product(doubleComplexMatrix4, doubleComplexMatrix1);
                        doubleComplexMatrix4 = NMathFunctions.Product(doubleComplexMatrix4, doubleComplexMatrix3);
                        doubleList.Add(doubleComplexVector9[index] / doubleComplexMatrix4[1, 1]);
                    }
                    // Logs the per-point values under the label myS21 before the slope is taken.
                    this.writeStandard("myS21", doubleList);
                    List<double> data = new List<double>();
                    int pointStep = 1;
                    // Phase slope between neighbouring points. A pair counts only if the frequency
                    // step is nonzero and the phase change lies strictly between −2 and 2 radians.
                    // Arg lies in (−π, π], so a jump across ±π is dropped: −3.1 then 3.1 gives 6.2
                    // and is skipped, while 0.5 then 0.3 gives −0.2 and is kept.
                    for (int index = 0; index < this.NPoints - pointStep; ++index)
                    {
                        double freqStep = this.FreqAdj[index + pointStep] - this.FreqAdj[index];
                        double phaseStep = 
                            NMathFunctions.Arg(doubleList[index + pointStep]) - 
                            NMathFunctions.Arg(doubleList[index]);
                        if (freqStep.CompareTo(0.0) != 0 
                            && phaseStep < 2.0 
                            && phaseStep > -2.0)
                            data.Add(phaseStep / freqStep);
                    }
                    DoubleVector doubleVector3 = 
                        new DoubleVector(data.ToArray());
                    // Logs the kept slopes together with their count.
                    this.writeAutoSlope("myS21Slope", data, data.Count);
                    // The median limits the effect of single outlier slopes that survive the ±2
                    // filter.
                    double medianSlope = 
                        NMathFunctions.Median(doubleVector3);
                    // Converts the slope to a length. Group delay is −slope/(2π) when the slope is
                    // in radians per frequency unit, and that delay is multiplied by Light_Speed.
                    // For example, a slope of −2π×1e-10 gives a delay of 1e-10 and an estimate of
                    // 1e-10·Light_Speed.
                    double autoThruEstimate = -medianSlope * Light_Speed / 6.283185307179586;
                    // May clamp the estimate to a nominal value for reciprocal ports; otherwise it
                    // comes back unchanged.
                    double autoThru = 
                        this.autoThru_reciprocalAutoCal(
                            autoThruEstimate, 
                            thisPort);
                    // Rebuilds the scaled delay from the possibly clamped length with the same
                    // conversion used for a configured length.
                    myS21Final = autoThru / Light_Speed * 1E+12;
                }
                catch
                {
                }
            }
            // Records whether each load term is still pending. Terms already done are saved in the
            // loop and restored at the end, because the loop overwrites EPxL and EPyL with working
            // values.
            notDoneThruLm_X = notDoneTerms.Contains(
                enumLMx);
            notDoneThruLm_Y = notDoneTerms.Contains(
                enumLMy);
            FloatComplex floatComplex2;
            for (int index = 0; index < this.NPoints; ++index)
            {
                // Saves the value present on entry, but only for terms that are not pending.
                if (!notDoneThruLm_X)
                    floatComplexVector2[index] = this.OCX[EPxL][index];
                if (!notDoneThruLm_Y)
                    floatComplexVector3[index] = this.OCX[EPyL][index];
                // Working load terms from the ratio readings: EPyL = EPyS + ETyy·AyBy/(1 −
                // EDy·AyBy), and the same on the x side with AxBx.
                FloatComplex floatComplex1 = 
                    1f - this.OCX[EDy][index] * this.sData[AyBy][index];
                this.OCX[EPyL][index] = 
                    this.OCX[EPyS][index] + 
                    this.OCX[ETyy][index] * 
                    this.sData[AyBy][index] / floatComplex1;
                floatComplex1 = 
                    1f - 
                    this.OCX[EDx][index] * this.sData[AxBx][index];
                this.OCX[EPxL][index] = 
                    this.OCX[EPxS][index] + 
                    this.OCX[ETxx][index] * 
                    this.sData[AxBx][index] / floatComplex1;
                // Square-root estimate per point, sqrt((v6/v5)·ETxx/ETyy), computed in single
                // precision after the double quotient is converted. Its sign is settled after the
                // first correction pass.
                doublecomplex = 
                    doubleComplexVector6[index] / doubleComplexVector5[index];
                floatComplex2 = new CenterSpace.NMath.Core.FloatComplex(doublecomplex.Real, doublecomplex.Imag);
                floatComplexVector1[index] = 
                    NMathFunctions.Sqrt(
                    floatComplex2 * this.OCX[ETxx][index] / this.OCX[ETyy][index]);
                floatComplex2 = this.OCX[EPyL][index] - this.OCX[EPyS][index];
                // ETyx is the root times (ETyy + EDy·(EPyL − EPyS)), and ETxy uses the reciprocal
                // root with the x-side terms. Their product therefore does not depend on the
                // root's sign; only their ratio does.
                this.OCX[ETyx][index] = 
                    floatComplexVector1[index] * 
                    (this.OCX[ETyy][index] + this.OCX[EDy][index] * 
                    floatComplex2);
                floatComplex2 = this.OCX[EPxL][index] - this.OCX[EPxS][index];
                this.OCX[ETxy][index] = 
                    1f / floatComplexVector1[index] * 
                    (this.OCX[ETxx][index] + this.OCX[EDx][index] * 
                    floatComplex2);
            }
            // First correction pass. The raw R readings are corrected with the terms just written,
            // and the C21 output supplies the phase for the sign test.
            this.DataIn(strR11, this.sData[Rxx]);
            this.DataIn(strR12, this.sData[Rxy]);
            this.DataIn(strR21, this.sData[Ryx]);
            this.DataIn(strR22, this.sData[Ryy]);
            this.DJCorrection(thisPort);
            doubleComplexVector4 = 
                (DoubleComplexVector) this.DataOut(strC11);
            DoubleComplexVector doubleComplexVector11 = 
                (DoubleComplexVector) this.DataOut(strC12);
            DoubleComplexVector doubleComplexVector12 = 
                (DoubleComplexVector) this.DataOut(strC21);
            DoubleComplexVector doubleComplexVector13 = 
                (DoubleComplexVector) this.DataOut(strC22);
            for (int index = 0; index < this.NPoints; ++index)
            {
                // Expected thru phase in degrees. 0.36 = 360 × 1e9 × 1e-12, so FreqAdj divided by
                // 1e9 times a delay scaled by 1e12 gives degrees. For example, 2e9 and a scaled
                // delay of 100 give −72°.
                phase_delay = -(this.FreqAdj[index] / 1E+09) * myS21Final * 0.36;
                del_phase = phase_delay - DoubleComplex.Arg(doubleComplexVector12[index]) * 180.0 / Math.PI;
                // If the corrected C21 phase is more than 90° from the expected phase, the root is
                // negated. Because 1/(−r) = −1/r, this flips the sign of both ETyx and ETxy when
                // they are recomputed just below.
                if (!this.checkPosQuad(del_phase))
                    floatComplexVector1[index] = 
                        -floatComplexVector1[index];
                floatComplex2 = 
                    this.OCX[EPyL][index] - this.OCX[EPyS][index];
                this.OCX[ETyx][index] = floatComplexVector1[index] * (this.OCX[ETyy][index] + this.OCX[EDy][index] * floatComplex2);
                floatComplex2 = this.OCX[EPxL][index] - this.OCX[EPxS][index];
                this.OCX[ETxy][index] = 
                    1f / floatComplexVector1[index] * 
                    (this.OCX[ETxx][index] + this.OCX[EDx][index] * 
                    floatComplex2);
            }
            // Second correction pass with the sign-checked terms. Its C values feed the refinement
            // loop.
            DataIn(strR11, this.sData[Rxx]);
            DataIn(strR12, this.sData[Rxy]);
            DataIn(strR21, this.sData[Ryx]);
            DataIn(strR22, this.sData[Ryy]);
            DJCorrection(thisPort);
            doubleComplexVector4 = (DoubleComplexVector)DataOut(strC11);
            doubleComplexVector11 = (DoubleComplexVector)DataOut(strC12);
            doubleComplexVector12 = (DoubleComplexVector)DataOut(strC21);
            doubleComplexVector13 = (DoubleComplexVector)DataOut(strC22);
            FloatComplexVector floatComplexVector4 = 
                new FloatComplexVector(this.NPoints);
            FloatComplexVector floatComplexVector5 = 
                new FloatComplexVector(this.NPoints);
            // One-port corrections of the Txx and Tyy readings for xxport and yyport. Only C11 of
            // the first and C22 of the second are kept.
            DataIn(strR11, this.sData[Txx]);
            DJ1PCorrection(xxport, thisPort);
            floatComplexVector4 = DataOut(strC11);
            DataIn(strR22, this.sData[Tyy]);
            this.DJ1PCorrection(yyport, thisPort);
            floatComplexVector5 = DataOut(strC22);
            FloatComplex floatComplex3;
            FloatComplex floatComplex4;
            FloatComplex floatComplex5;
            FloatComplex floatComplex6;
            FloatComplex floatComplex7;
            FloatComplex floatComplex8;
            FloatComplex floatComplex9;
            FloatComplex floatComplex10;
            FloatComplex floatComplex11;
            FloatComplex floatComplex12;
            FloatComplex floatComplex13;
            FloatComplex floatComplex14;
            FloatComplex floatComplex15;
            FloatComplex floatComplex16;
            FloatComplex floatComplex17;
            FloatComplex floatComplex18;
            FloatComplex floatComplex19;
            FloatComplex floatComplex20;
            FloatComplex floatComplex21;
            FloatComplex floatComplex22 = 
                new FloatComplex(1f, 0.0f);
            // Refinement per point. Load terms come from the one-port results and the corrected
            // two-port values, and ETxy is then taken as a root of a·x² + b·x + c = 0 with a =
            // floatComplex14, b = floatComplex15 and c = floatComplex16.
            for (int index = 0; index < this.NPoints; ++index)
            {
                // floatComplex13, 21, 20 and 19 are the single-precision C11, C21, C12 and C22 of
                // the second pass.
                floatComplex13 = 
                    new FloatComplex(doubleComplexVector4[index].Real, 
                                     doubleComplexVector4[index].Imag);
                floatComplex21 = 
                    new FloatComplex(doubleComplexVector12[index].Real, 
                                     doubleComplexVector12[index].Imag);
                floatComplex20 = 
                    new FloatComplex(doubleComplexVector11[index].Real, 
                                     doubleComplexVector11[index].Imag);
                floatComplex19 = 
                    new FloatComplex(doubleComplexVector13[index].Real, 
                                     doubleComplexVector13[index].Imag);
                floatComplex2 = floatComplexVector4[index] - floatComplex13;
                // EPyL = d/(C21·C12 + C22·d), where d is the one-port Txx result minus C11. EPxL
                // mirrors it with the Tyy result, C22 and C11. If the one-port value equals the
                // two-port one, the term is zero.
                this.OCX[EPyL][index] = 
                    floatComplex2 / 
                    (floatComplex21 * floatComplex20 + floatComplex19 * 
                    floatComplex2);
                floatComplex2 = floatComplexVector5[index] - floatComplex19;
                this.OCX[EPxL][index] = 
                    floatComplex2 / 
                    (floatComplex21 * floatComplex20 + floatComplex13 * 
                    floatComplex2);
                floatComplex3 = 
                    this.sData[Tyy][index] - 
                    this.OCX[EDy][index];
                // floatComplex5 = 1 + (Tyy − EDy)·(EPyS − EPyL)/ETyy, and floatComplex6 is the
                // same on the x side. Both enter the ratio floatComplex7 and the quadratic.
                floatComplex4 = 
                    (this.OCX[EPyS][index] - this.OCX[EPyL][index]) / 
                    this.OCX[ETyy][index];
                floatComplex5 = floatComplex22 + floatComplex3 * floatComplex4;
                floatComplex3 = 
                    this.sData[Txx][index] - 
                    this.OCX[EDx][index];
                floatComplex4 = 
                    (this.OCX[EPxS][index] - this.OCX[EPxL][index]) / 
                    this.OCX[ETxx][index];
                floatComplex6 = floatComplex22 + floatComplex3 * floatComplex4;
                // floatComplex7 = f6·Txy·C21/(f5·Tyx·C12). After the root is chosen, ETyx is ETxy
                // divided by this ratio, so only ETxy comes from the quadratic.
                floatComplex7 = 
                    floatComplex6 * this.sData[Txy][index] * 
                    floatComplex21 / 
                    (floatComplex5 * this.sData[Tyx][index] * floatComplex20);
                // floatComplex8 = Tyx·Txy·EPxL·EPyL, using the load terms just refined.
                floatComplex8 = 
                    this.sData[Tyx][index] * this.sData[Txy][index] * 
                    this.OCX[EPxL][index] * this.OCX[EPyL][index];
                floatComplex3 = 
                    this.sData[Txx][index] - 
                    this.OCX[EDx][index];
                floatComplex4 = 
                    this.sData[Tyy][index] - 
                    this.OCX[EDy][index];
                // floatComplex9 is (1 + (Txx − EDx)·EPxS/ETxx) times the matching y-side factor.
                // floatComplex3 and floatComplex4 were reassigned just before to the raw
                // differences, replacing their earlier values.
                floatComplex9 = 
                    (floatComplex22 + 
                    floatComplex3 * this.OCX[EPxS][index] / 
                    this.OCX[ETxx][index]) * 
                    (floatComplex22 + 
                    floatComplex4 * this.OCX[EPyS][index] / 
                    this.OCX[ETyy][index]);
                floatComplex10 = 
                    -floatComplex20 * floatComplex8;
                floatComplex11 = 
                    this.sData[Txy][index] * floatComplex6;
                floatComplex12 = 
                    -floatComplex20 * floatComplex9;
                floatComplex14 = 
                    floatComplex12 * this.sData[Tyx][index] * 
                    floatComplex5;
                // With f10 = −C12·f8, f11 = Txy·f6 and f12 = −C12·f9, the coefficients are a =
                // f12·Tyx·f5, b = Tyx·f5·f11 − C21·f9·f10 + C21·f8·f12 and c = C21·f8·f11.
                floatComplex15 = 
                    this.sData[Tyx][index] * floatComplex5 * 
                    floatComplex11 - floatComplex21 * floatComplex9 * 
                    floatComplex10 + floatComplex21 * floatComplex8 * 
                    floatComplex12;
                floatComplex16 = 
                    floatComplex21 * floatComplex8 * 
                    floatComplex11;
                // Both roots come from the quadratic formula and share one complex square root of
                // b² − 4ac.
                floatComplex17 = 
                    (-floatComplex15 + 
                    NMathFunctions.Sqrt(
                    floatComplex15 * floatComplex15 - 
                    4f * floatComplex14 * floatComplex16)) / (2f * floatComplex14);
                floatComplex18 = 
                    (-floatComplex15 - 
                    NMathFunctions.Sqrt(
                    floatComplex15 * floatComplex15 - 
                    4f * floatComplex14 * floatComplex16)) / (2f * floatComplex14);
                // Keeps the root nearer to the sign-checked estimate already in ETxy. On a tie,
                // floatComplex17 is taken.
                if (NMathFunctions.Abs(floatComplex17 - this.OCX[ETxy][index]) > 
                    NMathFunctions.Abs(floatComplex18 - this.OCX[ETxy][index]))
                {
                    this.OCX[ETxy][index] = floatComplex18;
                }
                else
                {
                    this.OCX[ETxy][index] = floatComplex17;
                }
                this.OCX[ETyx][index] = this.OCX[ETxy][index] / floatComplex7;
            }
            // Load terms that were already done get their saved values back. Pending ones keep the
            // refined values and are only removed from notDoneTerms, without being added to
            // doneTerms.
            if (!notDoneThruLm_X)
            {
                for (int index = 0; index < this.NPoints; ++index)
                    this.OCX[EPxL][index] = floatComplexVector2[index];
            }
            else
            {
                notDoneTerms.Remove(enumLMx);
            }

            if (!notDoneThruLm_Y)
            {
                for (int index = 0; index < this.NPoints; ++index)
                    this.OCX[EPyL][index] = floatComplexVector3[index];
            }
            else
            {
                notDoneTerms.Remove(enumLMy);
            }
            // The transmission terms were written above in every case. Here each is moved from
            // pending to done only if it was pending.
            try
            {
                bool Contains = notDoneTerms.Contains(enumxy);
                if (Contains)
                {
                    notDoneTerms.Remove(enumxy);
                    doneTerms.Add(enumxy);
                }
                Contains = notDoneTerms.Contains(enumyx);
                if (Contains)
                {
                    notDoneTerms.Remove(enumyx);
                    doneTerms.Add(enumyx);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// When myInternalReciprocal is set for the port, a length more than 0.02 from 0.106 is
        /// replaced by 0.106. For example, 0.13 is off by 0.024 and becomes 0.106, while 0.12 is
        /// kept. For other ports the value passes through unlogged.
        /// </summary>
        private double autoThru_reciprocalAutoCal(
          double autoThru,
          MTEnum.CalPort thisPort)
        {
            if (this.myInternalReciprocal[thisPort])
            {
                double nominalAutoThru = 0.106;
                double autoThruTolerance = 0.02;
                CenterSpace.NMath.Core.DoubleComplex[] buffer = new CenterSpace.NMath.Core.DoubleComplex[1];
                // The logged value carries the estimate in its real part and the returned length
                // in its imaginary part. They are equal unless the clamp overwrites the imaginary
                // part.
                buffer[0] = new CenterSpace.NMath.Core.DoubleComplex(autoThru, autoThru);
                if (NMathFunctions.Abs(autoThru - nominalAutoThru) > autoThruTolerance)
                {
                    autoThru = nominalAutoThru;
                    buffer[0].Imag = nominalAutoThru;
                }
                this.writeBuffer("AC Recip autoThru " + thisPort.ToString(), buffer);
            }
            return autoThru;
        }

        /// <summary>
        /// Returns true when an angle in degrees, reduced modulo 360, lies in [0, 90] or [270,
        /// 360), that is, within 90° of zero. C# % keeps the sign of the dividend, so negative
        /// inputs are shifted by 360: −30 gives 330 and passes, −100 gives 260 and fails, and 450
        /// gives 90 and passes.
        /// </summary>
        private bool checkPosQuad(double del_ph)
        {
            bool flag = false;
            if (del_ph < 0.0)
            {
                if (del_ph % 360.0 + 360.0 <= 90.0)
                    flag = true;
                if (del_ph % 360.0 + 360.0 >= 270.0)
                    flag = true;
            }
            else
            {
                if (del_ph % 360.0 <= 90.0)
                    flag = true;
                if (del_ph % 360.0 >= 270.0)
                    flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Known-length thru. The one-way phase θ = TwoPidC·length·frequency is removed from the
        /// reflection and transmission readings. Load terms are written first because the
        /// transmission formulas read EPxL and EPyL back from OCX.
        /// </summary>
        protected void doSOLTThru(
          List<MTEnum.ErrorTerms> notDoneTerms,
          List<MTEnum.ErrorTerms> doneTerms,
          MTEnum.CalPort thisPort)
        {
            DoubleVector doubleVector = new DoubleVector(this.NPoints, 0.0);
            DoubleComplexVector doubleComplexVector1 = new DoubleComplexVector(this.NPoints);
            DoubleComplexVector doubleComplexVector2 = new DoubleComplexVector(this.NPoints);
            DoubleComplexVector doubleComplexVector3 = new DoubleComplexVector(this.NPoints);
            DoubleVector doubleVector3 = new DoubleVector(this.NPoints);
            bool notDoneThruLM = false;
            // θ per point, paired with a zero real part to form jθ. e^{jθ} is used for
            // transmission, and e^{j2θ} and e^{−j2θ} for the round trip in reflection.
            doubleVector3 = TwoPidC * this.myThruLength[thisPort] * this.FreqAdj;
            DoubleComplexVector doubleComplexVector4 = new DoubleComplexVector(doubleVector, doubleVector3);
            DoubleComplexVector doubleComplexVector5 = 
                NMathFunctions.Exp(doubleComplexVector4);
            // The same vector is doubled and then negated, so these exponentials must be built in
            // this order.
            doubleVector3 = 2.0 * doubleVector3;
            DoubleComplexVector doubleComplexVector6 = 
                  new DoubleComplexVector(doubleVector, doubleVector3);
            DoubleComplexVector doubleComplexVector7 = 
                NMathFunctions.Exp(doubleComplexVector6);
            doubleVector3 = -doubleVector3;
            DoubleComplexVector doubleComplexVector8 = 
                  new DoubleComplexVector(doubleVector, doubleVector3);
            DoubleComplexVector doubleComplexVector9 = 
                NMathFunctions.Exp(doubleComplexVector8);
            // One-port correction of Tyy with the y-side terms, (Tyy − EDy)/(ETyy + EPyS·(Tyy −
            // EDy)), then rotated by e^{j2θ}. With zero length θ is 0, every exponential is 1 and
            // the corrected value is used as is.
            doubleComplexVector1 = (DoubleComplexVector) (this.sData[Tyy] - this.OCX[EDy]);
            doubleComplexVector2 = doubleComplexVector1 / ((DoubleComplexVector)this.OCX[ETyy] + (DoubleComplexVector)this.OCX[EPyS] * doubleComplexVector1);
            doubleComplexVector3 = doubleComplexVector7 * doubleComplexVector2;
            // The y-side reflection result goes to EPxL, and the x-side result below goes to EPyL,
            // each only if still pending.
            notDoneThruLM = notDoneTerms.Contains(enumLMx);
            if (notDoneThruLM)
            {
                for (int index = 0; index < this.NPoints; ++index)
                    this.OCX[EPxL][index] = new FloatComplex(doubleComplexVector3[index].Real, doubleComplexVector3[index].Imag);

                notDoneTerms.Remove(enumLMx);
            }
            doubleComplexVector1 = (DoubleComplexVector) (this.sData[Txx] - this.OCX[EDx]);
            doubleComplexVector2 = doubleComplexVector1 / ((DoubleComplexVector)this.OCX[ETxx] + (DoubleComplexVector)this.OCX[EPxS] * doubleComplexVector1);
            doubleComplexVector3 = doubleComplexVector7 * doubleComplexVector2;
            notDoneThruLM = notDoneTerms.Contains(enumLMy);
            if (notDoneThruLM)
            {
                for (int index = 0; index < this.NPoints; ++index)
                    this.OCX[EPyL][index] = new FloatComplex(doubleComplexVector3[index].Real, doubleComplexVector3[index].Imag);

                notDoneTerms.Remove(enumLMy);
            }
            // ETyx = e^{jθ}·Tyx·(1 − EPxS·EPyL·e^{−j2θ}), using whatever EPyL now holds, whether
            // just computed or set earlier.
            doubleComplexVector1 = (DoubleComplexVector)(this.OCX[EPxS] * this.OCX[EPyL]);
            doubleComplexVector3 = doubleComplexVector5 *
             (DoubleComplexVector)this.sData[Tyx] * (
             (DoubleComplex)1.0 - doubleComplexVector1 * doubleComplexVector9);
            notDoneThruLM = notDoneTerms.Contains(enumyx);
            if (notDoneThruLM)
            {
                for (int index = 0; index < this.NPoints; ++index)
                    this.OCX[ETyx][index] = new FloatComplex(doubleComplexVector3[index].Real, doubleComplexVector3[index].Imag);

                notDoneTerms.Remove(enumyx);
                doneTerms.Add(enumyx);
            }
            // ETxy mirrors ETyx with Txy, EPxL and EPyS.
            doubleComplexVector1 = (DoubleComplexVector)(this.OCX[EPxL] * this.OCX[EPyS]);
            doubleComplexVector3 = doubleComplexVector5 *
                (DoubleComplexVector)this.sData[Txy] * (
                (DoubleComplex)1.0 - doubleComplexVector1 * doubleComplexVector9);

            notDoneThruLM = notDoneTerms.Contains(enumxy);
            if (notDoneThruLM)
            {
                for (int index = 0; index < this.NPoints; ++index)
                    this.OCX[ETxy][index] = new FloatComplex(doubleComplexVector3[index].Real, doubleComplexVector3[index].Imag);

                notDoneTerms.Remove(enumxy);
                doneTerms.Add(enumxy);
            }
        }

        /// <summary>
        /// Thru described by a four-entry model, with vectors 1 to 4 holding entries 11, 12, 21 and
        /// 22. Each load and transmission term is solved from one side's T reading and written only
        /// while pending.
        /// </summary>
        protected void DoComplexModelThru(
          List<MTEnum.ErrorTerms> notDoneTerms,
          List<MTEnum.ErrorTerms> doneTerms,
          MTEnum.CalPort calPort)
        {
            DoubleComplexVector doubleComplexVector1;
            DoubleComplexVector doubleComplexVector2;
            DoubleComplexVector doubleComplexVector3;
            DoubleComplexVector doubleComplexVector4;
            if (this.UseS2PThruOn(calPort))
            {
                doubleComplexVector1 = (DoubleComplexVector)base.GetCalStandardModel(strPort11);
                doubleComplexVector2 = (DoubleComplexVector)base.GetCalStandardModel(strPort12);
                doubleComplexVector3 = (DoubleComplexVector)base.GetCalStandardModel(strPort21);
                doubleComplexVector4 = (DoubleComplexVector)base.GetCalStandardModel(strPort22);
            }
            else
            {
                // Without the per-port option, S11 of the single model serves as both 11 and 22,
                // and one shared model call serves as both 12 and 21.
                doubleComplexVector1 = 
                    (DoubleComplexVector)this.GetCalStandardModel_S11(strPort);
                doubleComplexVector2 = 
                    (DoubleComplexVector)base.GetCalStandardModel(strPort);
                doubleComplexVector3 = 
                    (DoubleComplexVector)base.GetCalStandardModel(strPort);
                doubleComplexVector4 = 
                    (DoubleComplexVector)this.GetCalStandardModel_S11(strPort);
            }
            DoubleComplexVector doubleComplexVector5 = 
                new DoubleComplexVector(this.NPoints);
            DoubleComplexVector doubleComplexVector6 =
                new DoubleComplexVector(this.NPoints);
            DoubleComplexVector doubleComplexVector7 =
                new DoubleComplexVector(this.NPoints);
            DoubleComplexVector doubleComplexVector8 =
                new DoubleComplexVector(this.NPoints);
            DoubleComplexVector doubleComplexVector9 =
                new DoubleComplexVector(this.NPoints);
            bool dummy = false;
            // Δ = m11·m22 − m21·m12, the model's determinant.
            doubleComplexVector9 =
                doubleComplexVector1 * doubleComplexVector4 - 
                doubleComplexVector3 * doubleComplexVector2;
            doubleComplexVector5 =
                (DoubleComplexVector)(this.sData[Tyy] -
                this.OCX[EDy]);
            // y side: the numerator is (Tyy − EDy)·(m22·EPyS − 1) + m22·ETyy and the denominator
            // is (Tyy − EDy)·(Δ·EPyS − m11) + Δ·ETyy, and their ratio is EPxL. For an ideal thru
            // (m11 = m22 = 0, m12 = m21 = 1, Δ = −1), the ratio reduces to (Tyy − EDy)/(ETyy +
            // EPyS·(Tyy − EDy)), the zero-length result of doSOLTThru.
            doubleComplexVector6 = doubleComplexVector5 *
                (doubleComplexVector4 * 
                (DoubleComplexVector)this.OCX[EPyS] - 
                (DoubleComplex)1.0) + doubleComplexVector4 * 
                (DoubleComplexVector)this.OCX[ETyy];
            doubleComplexVector7 = doubleComplexVector5 * 
                (doubleComplexVector9 * 
                (DoubleComplexVector)this.OCX[EPyS] - 
                doubleComplexVector1) + 
                doubleComplexVector9 * (DoubleComplexVector)this.OCX[ETyy];
            doubleComplexVector8 = doubleComplexVector6 / 
                doubleComplexVector7;
            dummy = notDoneTerms.Contains(enumLMx);
            if (dummy)
            {
                for (int index = 0; index < this.NPoints; ++index)
                    this.OCX[EPxL][index] = new FloatComplex(doubleComplexVector8[index].Real, doubleComplexVector8[index].Imag);

                notDoneTerms.Remove(enumLMx);
            }
            // ETxy = −m21·Txy·ETyy divided by the y-side denominator, which must still hold the
            // y-side value here, before the x-side block overwrites it. For an ideal thru this
            // equals Txy·ETyy/(ETyy + EPyS·(Tyy − EDy)).
            doubleComplexVector6 =  -doubleComplexVector3 *
                 (DoubleComplexVector)this.sData[Txy] * 
                 (DoubleComplexVector)this.OCX[ETyy];
            doubleComplexVector8 = doubleComplexVector6 / doubleComplexVector7;
            dummy = notDoneTerms.Contains(enumxy);
            if (dummy)
            {
                for (int index = 0; index < this.NPoints; ++index)
                    this.OCX[ETxy][index] = new FloatComplex(doubleComplexVector8[index].Real, doubleComplexVector8[index].Imag);

                notDoneTerms.Remove(enumxy);
                doneTerms.Add(enumxy);
            }
            // The x side mirrors the y side, with m11 and m22 swapped and EDx, EPxS and ETxx in
            // place of the y terms. Its ratio gives EPyL, and its denominator is shared with ETyx.
            doubleComplexVector5 =
                (DoubleComplexVector)(this.sData[Txx] - 
                this.OCX[EDx]);
            doubleComplexVector6 = 
                doubleComplexVector5 *
                (doubleComplexVector1 * 
                (DoubleComplexVector)this.OCX[EPxS] - 
                (DoubleComplex)1.0) + 
                doubleComplexVector1 * (DoubleComplexVector)this.OCX[ETxx];
            doubleComplexVector7 = 
                doubleComplexVector5 * 
                (doubleComplexVector9 * 
                (DoubleComplexVector)this.OCX[EPxS] - 
                doubleComplexVector4) + 
                doubleComplexVector9 * (DoubleComplexVector)this.OCX[ETxx];
            doubleComplexVector8 = doubleComplexVector6 / doubleComplexVector7;
            dummy = notDoneTerms.Contains(enumLMy);
            if (dummy)
            {
                for (int index = 0; index < this.NPoints; ++index)
                    this.OCX[EPyL][index] = new FloatComplex(doubleComplexVector8[index].Real, doubleComplexVector8[index].Imag);

                notDoneTerms.Remove(enumLMy);
            }
            doubleComplexVector6 = -doubleComplexVector2 *
                (DoubleComplexVector)this.sData[Tyx] * 
                (DoubleComplexVector)this.OCX[ETxx];
            doubleComplexVector8 = doubleComplexVector6 / doubleComplexVector7;
            dummy = notDoneTerms.Contains(enumyx);
            if (dummy)
            {
                for (int index = 0; index < this.NPoints; ++index)
                    this.OCX[ETyx][index] =
                      new FloatComplex(doubleComplexVector8[index].Real,
                      doubleComplexVector8[index].Imag);


                notDoneTerms.Remove(
                  enumyx);
                doneTerms.Add(enumyx);
            }
        }

        /// <summary>
        /// Calls Perform1PCal once for each port number in the combination, in ascending order. A
        /// CalPort value with no case does nothing.
        /// </summary>
        private void Perform1PortCals(MTEnum.CalPort calPort)
        {
            switch (calPort)
            {
                case MTEnum.CalPort.Port1Port2Port3:
                    this.Perform1PCal(1);
                    this.Perform1PCal(2);
                    this.Perform1PCal(3);
                    break;
                case MTEnum.CalPort.Port1Port2Port4:
                    this.Perform1PCal(1);
                    this.Perform1PCal(2);
                    this.Perform1PCal(4);
                    break;
                case MTEnum.CalPort.Port1Port3Port4:
                    this.Perform1PCal(1);
                    this.Perform1PCal(3);
                    this.Perform1PCal(4);
                    break;
                case MTEnum.CalPort.Port1Port2:
                    this.Perform1PCal(1);
                    this.Perform1PCal(2);
                    break;
                case MTEnum.CalPort.Port1Port3:
                    this.Perform1PCal(1);
                    this.Perform1PCal(3);
                    break;
                case MTEnum.CalPort.Port1Port4:
                    this.Perform1PCal(1);
                    this.Perform1PCal(4);
                    break;
                case MTEnum.CalPort.Port2Port3:
                    this.Perform1PCal(2);
                    this.Perform1PCal(3);
                    break;
                case MTEnum.CalPort.Port2Port4:
                    this.Perform1PCal(2);
                    this.Perform1PCal(4);
                    break;
                case MTEnum.CalPort.Port3Port4:
                    this.Perform1PCal(3);
                    this.Perform1PCal(4);
                    break;
                case MTEnum.CalPort.Port1:
                    this.Perform1PCal(1);
                    break;
                case MTEnum.CalPort.Port2:
                    this.Perform1PCal(2);
                    break;
                case MTEnum.CalPort.Port3:
                    this.Perform1PCal(3);
                    break;
                case MTEnum.CalPort.Port4:
                    this.Perform1PCal(4);
                    break;
                case MTEnum.CalPort.Port1234:
                    this.Perform1PCal(1);
                    this.Perform1PCal(2);
                    this.Perform1PCal(3);
                    this.Perform1PCal(4);
                    break;
                case MTEnum.CalPort.Port234:
                    this.Perform1PCal(2);
                    this.Perform1PCal(3);
                    this.Perform1PCal(4);
                    break;
            }
        }
    }
}
