/*
 * Solves calibration error terms one frequency at a time, reading measured ratio data for reflect
 * and line standards and writing the results back into the same IS4PData object. The crosstalk
 * routines model each measured transmission as a linear mix of unknown terms weighted by a line
 * phase factor. That factor is either computed as exp(−j·π·length·AdjustFrequency(f, LineType)) or
 * passed in per frequency. Two lines with different phases give enough equations to solve. The
 * simple variants solve in closed form, while the Left and Right variants build and LU-solve a 4×4
 * complex system for each frequency. The methods share state only through output:
 * DoReflectTermsRight rewrites S21/S12 in place and writes S11/S22, which DoCrosstalkTermsRight
 * then reads.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Do Reflect Terms Right side
        /// </summary>
        private void DoReflectTermsRight(IS4PData output,
                                         IDictionary<MTEnum.SparamTableEnum, IRatioData> reflectMeasuredData,
                                         IList<FloatComplex> gamma)
        {
            // The loop runs over output.FreqList. gamma and both measured DataBuffers are read at
            // the same index, so each must hold at least output.FreqList.Count entries. Only the
            // ED4 and S44 keys of reflectMeasuredData are read.
            for (int index = 0; index < output.FreqList.Count; index++)
            {
                // Let r3 be the measured ED4 minus S33 and r4 the measured S44 minus S44. The code
                // solves r3 = S31·S13·x + S32·S23·y and r4 = S14·S41·x + S24·S42·y, where x =
                // gamma·e11 and y = gamma·e22. det is the determinant of that 2×2 system, and
                // Cramer's rule divides both numerators by it.
                FloatComplex det = (output.S31[index]*output.S13[index]*output.S24[index]*output.S42[index])
                                   - (output.S32[index]*output.S23[index]*output.S14[index]*output.S41[index]);

                // Only an exact complex zero is rejected. A tiny but non-zero det passes and is
                // divided through, which gives very large e11 and e22.
                if (det.Equals(new FloatComplex(0, 0)))
                {
                    // Throwing leaves the S11, S22, S21 and S12 values already written for earlier
                    // frequency indexes in output.
                    throw (new Exception("Division by 0 occurred in the reflect calculation of multistandard G"));
                }

                // Compute e*11 and e*22
                FloatComplex e11 = (reflectMeasuredData[MTEnum.SparamTableEnum.ED4].DataBuffer[index] - output.S33[index])
                                   * output.S24[index] * output.S42[index];
                // This completes the Cramer numerator for x: the r3 term weighted by S24·S42,
                // minus the r4 term weighted by S32·S23.
                e11 -= (reflectMeasuredData[MTEnum.SparamTableEnum.S44].DataBuffer[index] - output.S44[index])
                       * output.S32[index] * output.S23[index];
                // Dividing by gamma and then by det turns the Cramer solution for gamma·e11 into
                // e11. A zero gamma at any index makes this a division by zero.
                e11 /= gamma[index];
                e11 /= det;
                FloatComplex e22 = (reflectMeasuredData[MTEnum.SparamTableEnum.S44].DataBuffer[index] - output.S44[index])
                                   * output.S13[index] * output.S31[index];
                // This is the numerator for y: r4 weighted by S13·S31, minus r3 weighted by
                // S14·S41, in the mirror form of e11's.
                e22 -=
                    (reflectMeasuredData[MTEnum.SparamTableEnum.ED4].DataBuffer[index] - output.S33[index]) *
                    output.S14[index] * output.S41[index];
                // As with e11, dividing by gamma and then det leaves e22.
                e22 /= gamma[index];
                e22 /= det;
                // Fill in S11/S22 term
                output.S11[index] = ((1.0f - (1.0f/e11))/gamma[index]);
                // S22 comes from e22 by the same inversion. An e22 of zero makes 1/e22 a division
                // by zero.
                output.S22[index] = ((1.0f - (1.0f / e22)) / gamma[index]);
                // Fill in S21/S12 by adjusting uncal'ed results
                output.S21[index] -= (output.S31[index] * output.S23[index] * gamma[index] /
                                      (1.0f - output.S33[index] * gamma[index]));
                // A second path term is removed, through S41·S24 and over 1 − S44·gamma. Both
                // subtractions change S21 in place, so it must already hold a value, and running
                // this method twice subtracts the terms twice.
                output.S21[index] -=
                    (output.S41[index] * output.S24[index] * gamma[index]) /
                    (1.0f - output.S44[index] * gamma[index]);
                // S12 gets the mirrored correction, with S13·S32 over 1 − S33·gamma and then
                // S14·S42 over 1 − S44·gamma. Where S33·gamma or S44·gamma equals 1, the
                // denominator is zero.
                output.S12[index] -= (output.S13[index] * output.S32[index] * gamma[index] /
                                      (1.0f - output.S33[index] * gamma[index]));
                output.S12[index] -=
                    (output.S14[index] * output.S42[index] * gamma[index]) /
                    (1.0f - output.S44[index] * gamma[index]);
            }
        }

        /// <summary>
        /// Do simple 2-port crosstalk terms
        /// </summary>
        private void DoSimpleCrosstalkTerms(IS4PData output, IList<double> freqList,
                                            IDictionary<MTEnum.SparamTableEnum, IRatioData> line1MeasuredData,
                                            IDictionary<MTEnum.SparamTableEnum, IRatioData> line2MeasuredData,
                                            double line1Length, double line2Length)
        {
            // Both output arrays and the two DataBuffers are indexed by the freqList position, so
            // they need at least freqList.Count entries. Only the S12 and S21 keys of each line's
            // data are read.
            for (int index = 0; index < freqList.Count; index++)
            {
                // gamma11 is a pure phase factor, exp(−j·π·line1Length·f'), where f' is
                // AdjustFrequency's result. The product is computed in double and cast to float
                // before Exp. Example: if π·line1Length·f' = π/2, then gamma11 = exp(−jπ/2) = −j.
                FloatComplex gamma11 = new FloatComplex(0,
                                                    (float)
                                                    (-1* Math.PI*line1Length*
                                                     AdjustFrequency(freqList[index], LineType)));
                gamma11 = NMathFunctions.Exp(gamma11);
                // gamma22 uses the same formula with line2Length in place of line1Length.
                FloatComplex gamma22 = new FloatComplex(0,
                                                        (float)
                                                        (-1* Math.PI*line2Length*
                                                         AdjustFrequency(freqList[index], LineType)));
                gamma22 = NMathFunctions.Exp(gamma22);

                //Compute x(a) (S23P4P cal xtalk is y), y(b) (S13P4P cal xtalk is x)
                output.S43[index] = line2MeasuredData[MTEnum.SparamTableEnum.S12].DataBuffer[index] -
                                    line1MeasuredData[MTEnum.SparamTableEnum.S12].DataBuffer[index];
                output.S43[index] /= (output.S31[index]*(gamma22 - gamma11));
                output.S34[index] = line2MeasuredData[MTEnum.SparamTableEnum.S21].DataBuffer[index] -
                                    line1MeasuredData[MTEnum.SparamTableEnum.S21].DataBuffer[index];
                // The same elimination applied to the measured S21 entries gives S34, this time
                // divided by S13 instead of S31.
                output.S34[index] /= (output.S13[index] * (gamma22 - gamma11));
                // Compute S21/S12
                output.S21[index] =
                    line1MeasuredData[MTEnum.SparamTableEnum.S12].DataBuffer[index] -
                    output.S43[index]*output.S31[index]*gamma11;
                output.S12[index] =
                    line1MeasuredData[MTEnum.SparamTableEnum.S21].DataBuffer[index] -
                    output.S34[index]*output.S13[index]*gamma11;
            }
        }

        /// <summary>
        /// This uses the same two-line elimination as the length-based overload. Here gamma_line1
        /// and gamma_line2 supply each frequency's factor directly, so AdjustFrequency and LineType
        /// are not used and the factors need not have unit magnitude. Both lists need at least
        /// freqList.Count entries.
        /// </summary>
        private void DoSimpleCrosstalkTerms(IS4PData output, IList<double> freqList,
                                            IDictionary<MTEnum.SparamTableEnum, IRatioData> line1MeasuredData,
                                            IDictionary<MTEnum.SparamTableEnum, IRatioData> line2MeasuredData,
                                            IList<FloatComplex> gamma_line1, IList<FloatComplex> gamma_line2)
        {
            for (int index = 0; index < freqList.Count; index++)
            {
                FloatComplex gamma11 = gamma_line1[index];
                FloatComplex gamma22 = gamma_line2[index];
                //Compute x(a) (S23P4P cal xtalk is y), y(b) (S13P4P cal xtalk is x)
                output.S43[index] = line2MeasuredData[MTEnum.SparamTableEnum.S12].DataBuffer[index] -
                                    line1MeasuredData[MTEnum.SparamTableEnum.S12].DataBuffer[index];
                // The divisor is zero wherever gamma_line2 equals gamma_line1 at this index, or
                // where S31 is zero.
                output.S43[index] /= (output.S31[index] * (gamma22 - gamma11));
                output.S34[index] = line2MeasuredData[MTEnum.SparamTableEnum.S21].DataBuffer[index] -
                                    line1MeasuredData[MTEnum.SparamTableEnum.S21].DataBuffer[index];
                // For S34, S13 takes the place of S31 in the divisor.
                output.S34[index] /= (output.S13[index] * (gamma22 - gamma11));
                // Compute S21/S12
                output.S21[index] =
                    line1MeasuredData[MTEnum.SparamTableEnum.S12].DataBuffer[index] -
                    output.S43[index] * output.S31[index] * gamma11;
                // The back-substitution uses gamma_line1's factor at this index, as the
                // length-based overload uses gamma11.
                output.S12[index] =
                    line1MeasuredData[MTEnum.SparamTableEnum.S21].DataBuffer[index] -
                    output.S34[index] * output.S13[index] * gamma11;
            }
        }
        /// <summary>
        /// Solves four unknowns per frequency, S21, S23, S41 and S43, from four measurements: the
        /// line-1 and line-2 values of the S12 and S14 keys. The coefficients mix S31, S42, S33,
        /// S44 and the line phases, so the system does not split into closed-form pairs as in
        /// DoSimpleCrosstalkTerms.
        /// </summary>
        private void DoCrosstalkTermsLeft(IS4PData output, IList<double> freqList,
                                                  IDictionary<MTEnum.SparamTableEnum, IRatioData> line1MeasuredData,
                                                  IDictionary<MTEnum.SparamTableEnum, IRatioData> line2MeasuredData,
                                                  double line1Length, double line2Length)
        {
            for (int index = 0; index < freqList.Count; index++)
            {
                FloatComplex gamma11 = new FloatComplex(0,
                                                        (float)
                                                        (-1*Math.PI*line1Length*
                                                         AdjustFrequency(freqList[index], LineType)));
                gamma11 = NMathFunctions.Exp(gamma11);
                FloatComplex gamma22 = new FloatComplex(0,
                                                        (float)
                                                        (-1*Math.PI*line2Length*
                                                         AdjustFrequency(freqList[index], LineType)));
                gamma22 = NMathFunctions.Exp(gamma22);
                // Setup some temporary variables
                FloatComplex alpha1 = 1.0f /
                                      (1.0f -
                                       NMathFunctions.Pow(output.S33[index] * gamma11, 2));
                FloatComplex alpha2 = 1.0f /
                                      (1.0f -
                                       NMathFunctions.Pow(output.S33[index] * gamma22, 2));
                FloatComplex alpha3 = 1.0f /
                                      (1.0f -
                                       NMathFunctions.Pow(output.S44[index] * gamma11, 2));
                FloatComplex alpha4 = 1.0f /
                                      (1.0f -
                                       NMathFunctions.Pow(output.S44[index] * gamma22, 2));
                FloatComplex beta1 = output.S31[index] * output.S33[index] * gamma11 * gamma11 * alpha1;
                FloatComplex beta2 = output.S44[index] * output.S42[index] * gamma11 * gamma11 * alpha3;
                FloatComplex beta3 = output.S31[index] * gamma11 *
                                     (1.0f + output.S33[index] * output.S44[index] * gamma11 * gamma11) * alpha1 * alpha3;
                FloatComplex beta4 = output.S31[index] * output.S33[index] * gamma22 * gamma22 * alpha2;
                FloatComplex beta5 = output.S44[index] * output.S42[index] * gamma22 * gamma22 * alpha4;
                FloatComplex beta6 = output.S31[index] * gamma22 *
                                     (1.0f + output.S33[index] * output.S44[index] * gamma22 * gamma22 ) * alpha2 *alpha4;

                FloatComplex gamma1 = output.S31[index] * gamma11 * alpha1;
                FloatComplex gamma2 = output.S42[index] * gamma11 * alpha3;
                FloatComplex gamma3 = output.S31[index] * gamma11 * gamma11 * gamma11 *
                                      (output.S33[index] + output.S44[index]) * alpha1 * alpha3;
                FloatComplex gamma4 = output.S31[index] * gamma22 * alpha2;
                FloatComplex gamma5 = output.S42[index] * gamma22 * alpha4;
                FloatComplex gamma6 = output.S31[index] * gamma22 * gamma22 * gamma22 *
                                      (output.S33[index] + output.S44[index]) * alpha2 * alpha4;
                // Solve for S21,S23,S41,S43
                int numRows = 4;
                int numCols = 4;
                // This is a row-major 4×4 matrix with columns in the order S21, S23, S41, S43. Its
                // rows are line1-S12, line2-S12, line1-S14 and line2-S14, matching complexVals.
                // The leading 1s and 0s put S21 with unit weight into the S12 rows and leave it
                // out of the S14 rows. Reordering either the matrix rows or complexVals alone
                // breaks the pairing.
                FloatComplexMatrix KMat = new FloatComplexMatrix(numRows, numCols, new FloatComplex[16]
                                                                                       {(FloatComplex) 1.0f, beta1,
                                                                                        beta2, beta3,
                                                                                        (FloatComplex) 1.0f, beta4,
                                                                                        beta5, beta6,
                                                                                        (FloatComplex) 0, gamma1, gamma2
                                                                                        , gamma3, (FloatComplex) 0,
                                                                                        gamma4, gamma5, gamma6},
                                                                 StorageType.RowMajor);
                // A fresh LU factorisation is needed at every index, because every coefficient
                // depends on that frequency's gamma11, gamma22, S33 and S44.
                FloatComplexLUFact luFact = new FloatComplexLUFact(KMat);
                FloatComplex[] complexVals = new FloatComplex[4]
                                                 {line1MeasuredData[MTEnum.SparamTableEnum.S12].DataBuffer[index], line2MeasuredData[MTEnum.SparamTableEnum.S12].DataBuffer[index], line1MeasuredData[MTEnum.SparamTableEnum.S14].DataBuffer[index], line2MeasuredData[MTEnum.SparamTableEnum.S14].DataBuffer[index]};
                FloatComplexVector rightVec = new FloatComplexVector(complexVals);
                FloatComplexVector leftVec = luFact.Solve(rightVec);
                // The solution vector follows the column order, so element 0 is S21 and element 3
                // is S43.
                output.S21[index] = leftVec[0];
                output.S23[index] = leftVec[1];
                output.S41[index] = leftVec[2];
                output.S43[index] = leftVec[3];
                // S34 is not solved separately here; it is copied from the S43 result, and S12 is
                // left unchanged.
                output.S34[index] = output.S43[index];
            }
        }

        /// <summary>
        /// This is the right-side counterpart of DoCrosstalkTermsLeft. S11 and S22 replace S33 and
        /// S44, and the measured S42 replaces S12. The first dictionary and first length are named
        /// line2, and gamma11 is built from the last parameter. Each dictionary still stays paired
        /// with the length in the matching position.
        /// </summary>
        private void DoCrosstalkTermsRight(IS4PData output, IList<double> freqList,
                                                  IDictionary<MTEnum.SparamTableEnum, IRatioData> line2MeasuredData,
                                                  IDictionary<MTEnum.SparamTableEnum, IRatioData> line1MeasuredData,
                                                  double line2Length, double line1Length)
        {
            for (int index = 0; index < freqList.Count; index++)
            {
                FloatComplex gamma11 = new FloatComplex(0,
                                                        (float)
                                                        (-1*Math.PI*line1Length*
                                                         AdjustFrequency(freqList[index], LineType)));
                gamma11 = NMathFunctions.Exp(gamma11);
                FloatComplex gamma22 = new FloatComplex(0,
                                                        (float)
                                                        (-1*Math.PI*line2Length*
                                                         AdjustFrequency(freqList[index], LineType)));
                gamma22 = NMathFunctions.Exp(gamma22);
                // Setup some temporary variables
                FloatComplex alpha1 = 1.0f /
                                      (1.0f -
                                       NMathFunctions.Pow(output.S11[index]*gamma11,2));
                FloatComplex alpha2 = 1.0f /
                                      (1.0f -
                                       NMathFunctions.Pow(output.S11[index] * gamma22, 2));
                FloatComplex alpha3 = 1.0f /
                                      (1.0f -
                                       NMathFunctions.Pow(output.S22[index] * gamma11, 2));
                FloatComplex alpha4 = 1.0f /
                                      (1.0f -
                                       NMathFunctions.Pow(output.S22[index] * gamma22, 2));
                // The layout matches the left solver. beta1 to beta3 weight S23, S41 and S21 in
                // the S42 equation of the line at gamma11, and beta4 to beta6 do the same for the
                // line at gamma22.
                FloatComplex beta1 = output.S31[index] * output.S11[index] * gamma11 * gamma11 * alpha1;
                // Like beta5, this uses S22.
                FloatComplex beta2 = output.S22[index] * output.S42[index] * gamma11 * gamma11 * alpha3;
                FloatComplex beta3 = output.S31[index] * gamma11 *
                                     (1.0f + output.S11[index]*output.S22[index]*gamma11*gamma11) * alpha1 * alpha3;
                FloatComplex beta4 = output.S31[index] * output.S11[index] * gamma22 * gamma22 * alpha2;
                FloatComplex beta5 = output.S22[index] * output.S42[index] * gamma22 * gamma22 * alpha4;
                FloatComplex beta6 = output.S31[index] * gamma22 *
                                     (1.0f + output.S11[index]*output.S22[index]*gamma22 * gamma22 )* alpha2 * alpha4;

                // gamma1 to gamma6 play the same role in the S14 equations, again as coefficients
                // rather than phases, with S11 + S22 in place of S33 + S44.
                FloatComplex gamma1 = output.S31[index] * gamma11 * alpha1;
                FloatComplex gamma2 = output.S42[index] * gamma11 * alpha3;
                FloatComplex gamma3 = output.S31[index] * gamma11 * gamma11 * gamma11 *
                                      (output.S11[index] + output.S22[index]) * alpha1 * alpha3;
                FloatComplex gamma4 = output.S31[index] * gamma22 * alpha2;
                FloatComplex gamma5 = output.S42[index] * gamma22 * alpha4;
                FloatComplex gamma6 = output.S31[index] * gamma22 * gamma22 * gamma22 *
                                      (output.S11[index] + output.S22[index]) * alpha2 * alpha4;
                // Solve for S43,S23,S41,S21
                int numRows = 4;
                int numCols = 4;
                // The unit-weight first column now belongs to S43, so S43 appears directly in the
                // two S42 rows and not in the S14 rows. The last column is S21.
                FloatComplexMatrix KMat = new FloatComplexMatrix(numRows, numCols, new FloatComplex[16]
                                                                                       {(FloatComplex) 1.0f, beta1,
                                                                                        beta2, beta3,
                                                                                        (FloatComplex) 1.0f, beta4,
                                                                                        beta5, beta6,
                                                                                        (FloatComplex) 0, gamma1, gamma2
                                                                                        , gamma3, (FloatComplex) 0,
                                                                                        gamma4, gamma5, gamma6},
                                                                 StorageType.RowMajor);
                FloatComplexLUFact luFact = new FloatComplexLUFact(KMat);
                // The right-hand side is ordered line1 S42, line2 S42, line1 S14, line2 S14,
                // matching the matrix rows in that order.
                FloatComplex[] complexVals = new FloatComplex[4]
                                                 {line1MeasuredData[MTEnum.SparamTableEnum.S42].DataBuffer[index], line2MeasuredData[MTEnum.SparamTableEnum.S42].DataBuffer[index],
                                                 line1MeasuredData[MTEnum.SparamTableEnum.S14].DataBuffer[index],line2MeasuredData[MTEnum.SparamTableEnum.S14].DataBuffer[index]};
                FloatComplexVector rightVec = new FloatComplexVector(complexVals);
                FloatComplexVector leftVec = luFact.Solve(rightVec);
                // The results are written in the right-side column order, S43 first and S21 last.
                // Unlike the left solver, S34 is not touched here.
                output.S43[index] = leftVec[0];
                output.S23[index] = leftVec[1];
                output.S41[index] = leftVec[2];
                output.S21[index] = leftVec[3];
                // Finally fill in S12 = S21
                output.S12[index] = output.S21[index];
            }
        }
        /// <summary>
        /// This solves the same four-unknown system as the length-based DoCrosstalkTermsLeft. The
        /// phase factors come from gamma_line1 and gamma_line2 at each index instead of being
        /// computed. Both lists need at least freqList.Count entries.
        /// </summary>
        private void DoCrosstalkTermsLeft(IS4PData output, IList<double> freqList,
                                          IDictionary<MTEnum.SparamTableEnum, IRatioData> line1MeasuredData,
                                          IDictionary<MTEnum.SparamTableEnum, IRatioData> line2MeasuredData,
                                          IList<FloatComplex> gamma_line1, IList<FloatComplex> gamma_line2)
        {
            for (int index = 0; index < freqList.Count; index++)
            {
                // Because the factors are passed in, any magnitude is accepted. The alpha
                // denominators vanish wherever (S33·gamma)² or (S44·gamma)² equals 1.
                FloatComplex gamma11 = gamma_line1[index];
                FloatComplex gamma22 = gamma_line2[index];
                // Setup some temporary variables
                FloatComplex alpha1 = 1.0f /
                                      (1.0f -
                                       NMathFunctions.Pow(output.S33[index] * gamma11, 2));
                FloatComplex alpha2 = 1.0f /
                                      (1.0f -
                                       NMathFunctions.Pow(output.S33[index] * gamma22, 2));
                FloatComplex alpha3 = 1.0f /
                                      (1.0f -
                                       NMathFunctions.Pow(output.S44[index] * gamma11, 2));
                FloatComplex alpha4 = 1.0f /
                                      (1.0f -
                                       NMathFunctions.Pow(output.S44[index] * gamma22, 2));
                FloatComplex beta1 = output.S31[index] * output.S33[index] * gamma11 * gamma11 * alpha1;
                FloatComplex beta2 = output.S44[index] * output.S42[index] * gamma11 * gamma11 * alpha3;
                FloatComplex beta3 = output.S31[index] * gamma11 *
                                     (1.0f + output.S33[index] * output.S44[index] * gamma11 * gamma11) * alpha1 * alpha3;
                FloatComplex beta4 = output.S31[index] * output.S33[index] * gamma22 * gamma22 * alpha2;
                FloatComplex beta5 = output.S44[index] * output.S42[index] * gamma22 * gamma22 * alpha4;
                FloatComplex beta6 = output.S31[index] * gamma22 *
                                     (1.0f + output.S33[index] * output.S44[index] * gamma22 * gamma22) * alpha2 * alpha4;

                FloatComplex gamma1 = output.S31[index] * gamma11 * alpha1;
                FloatComplex gamma2 = output.S42[index] * gamma11 * alpha3;
                FloatComplex gamma3 = output.S31[index] * gamma11 * gamma11 * gamma11 *
                                      (output.S33[index] + output.S44[index]) * alpha1 * alpha3;
                FloatComplex gamma4 = output.S31[index] * gamma22 * alpha2;
                FloatComplex gamma5 = output.S42[index] * gamma22 * alpha4;
                FloatComplex gamma6 = output.S31[index] * gamma22 * gamma22 * gamma22 *
                                      (output.S33[index] + output.S44[index]) * alpha2 * alpha4;
                // Solve for S21,S23,S41,S43
                int numRows = 4;
                int numCols = 4;
                // The matrix rows, right-hand side and solution order are identical to the
                // length-based left overload. Any layout edit must match in both overloads for
                // them to agree.
                FloatComplexMatrix KMat = new FloatComplexMatrix(numRows, numCols, new FloatComplex[16]
                                                                                       {(FloatComplex) 1.0f, beta1,
                                                                                        beta2, beta3,
                                                                                        (FloatComplex) 1.0f, beta4,
                                                                                        beta5, beta6,
                                                                                        (FloatComplex) 0, gamma1, gamma2
                                                                                        , gamma3, (FloatComplex) 0,
                                                                                        gamma4, gamma5, gamma6},
                                                                 StorageType.RowMajor);
                FloatComplexLUFact luFact = new FloatComplexLUFact(KMat);
                FloatComplex[] complexVals = new FloatComplex[4]
                                                 {line1MeasuredData[MTEnum.SparamTableEnum.S12].DataBuffer[index], line2MeasuredData[MTEnum.SparamTableEnum.S12].DataBuffer[index], line1MeasuredData[MTEnum.SparamTableEnum.S14].DataBuffer[index], line2MeasuredData[MTEnum.SparamTableEnum.S14].DataBuffer[index]};
                FloatComplexVector rightVec = new FloatComplexVector(complexVals);
                // The solution again comes back as S21, S23, S41 and S43 in that order.
                FloatComplexVector leftVec = luFact.Solve(rightVec);
                output.S21[index] = leftVec[0];
                output.S23[index] = leftVec[1];
                output.S41[index] = leftVec[2];
                output.S43[index] = leftVec[3];
                // As in the other left overload, S34 copies the solved S43, and S12 is not
                // written.
                output.S34[index] = output.S43[index];
            }
        }
    }
}
