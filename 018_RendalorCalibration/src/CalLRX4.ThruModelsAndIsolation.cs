/*
 * Computes the thru and isolation error terms of CalLRX4 and writes them into the per-point
 * vectors of OCX. There are three thru solvers. doSOLRThru works from the measured R and T ratios,
 * checks a square-root sign against an expected thru delay, and refines the transmission terms
 * with a quadratic. doSOLTThru treats the thru as a pure phase shift of known length.
 * doComplexModelThru uses an S-parameter model of the standard. Each solver moves the xy and yx
 * enums from notDoneTerms to doneTerms, but it only removes the load-match enums. The isolation
 * methods copy X-named DataOut vectors into OCX slots picked by port pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    internal partial class CalLRX4 : BaseCal
    {
        /// <summary>
        /// Uses the raw R ratios to get an estimate S21_R by square root and fixes its sign against
        /// an expected thru delay. It then solves a per-point quadratic for ETxy and keeps the root
        /// nearest that estimate, and derives ETyx from it. EPxL and EPyL are overwritten as
        /// scratch space and keep the new values only when their enums were pending. Any exception
        /// is rethrown as a CalException.
        /// </summary>
        private void doSOLRThru(List<MTEnum.ErrorTerms> notDoneTerms,
                   List<MTEnum.ErrorTerms> doneTerms, MTEnum.CalPort thisPort)
        {
            try
            {
                DoubleVector phsRThru = (DoubleVector)new FloatVector(NPoints, 0f);
                DoubleVector magR = new DoubleVector(NPoints, 1.0);

                DoubleComplexVector b1 = (DoubleComplexVector)(sData[Ryx] * sData[AyBy]);
                DoubleComplexVector a1 = (DoubleComplexVector)(sData[Rxy] * sData[AxBx]);
                // phsRThru is all zeros and magR all ones, so unit is 1+0i at every point; it
                // stands in for the constant 1 in vector arithmetic.
                DoubleComplexVector unit = new DoubleComplexVector(magR, phsRThru);

                // Gamma_B, Gamma_A, D and C below all divide by this common value, 1 minus the
                // product of the four ratios, at each point.
                DoubleComplexVector denom = unit - (DoubleComplexVector)(sData[Ryx] * sData[Rxy] * sData[AyBy] * sData[AxBx]);

                DoubleComplexVector Gamma_B = ((DoubleComplexVector)sData[Rxx] - (DoubleComplexVector)sData[Rxy] * b1) / denom;
                DoubleComplexVector Gamma_A = ((DoubleComplexVector)sData[Rxy] - (DoubleComplexVector)sData[Rxx] * a1) / denom;
                DoubleComplexVector D = ((DoubleComplexVector)sData[Ryx] - (DoubleComplexVector)sData[Ryy] * b1) / denom;
                DoubleComplexVector C = ((DoubleComplexVector)sData[Ryy] - (DoubleComplexVector)sData[Ryx] * a1) / denom;
                // This cross product Gamma_B*C - D*Gamma_A feeds mtxproduct[0,0]; it has the form
                // of a 2x2 determinant.
                DoubleComplexVector barCbarD = Gamma_B * C - D * Gamma_A;

                /* initialize S-parameter matrix: */
                FloatComplexVector S21_R = new FloatComplexVector(NPoints,
                                    (FloatComplex)0.0f, (FloatComplex)0.0f);

                // Taken as written, thru length divided by Light_Speed times 1e12 gives
                // picoseconds. A zero result from this line is the signal to estimate the delay
                // from measured data below.
                double DelT21 = (myThruLength[thisPort] / Light_Speed * 1.0E12);  // convert thruLength from meters to psec

                // Computing phase delay
                if (DelT21.CompareTo(0.0) == 0)
                {
                    // Runs only when DelT21 is exactly zero. Any exception in this block is
                    // swallowed, so DelT21 then stays zero and the phase comparison later uses
                    // zero expected phase.
                    try
                    {
                        DoubleComplexMatrix mtxNum = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix mtxDen = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix mtxproduct = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix inversemtx = new DoubleComplexMatrix(2, 2);
                        DoubleComplex numX, numY, detNum, detDen, detProduct;
                        DoubleComplexVector Ret = (DoubleComplexVector)new FloatComplexVector(NPoints);
                        List<DoubleComplex> lstS21 = new List<DoubleComplex>();
                        // For each point three 2x2 matrices are filled: one from the R-derived
                        // quantities and two from the x-side and y-side OCX terms. The matrices
                        // are reused across iterations, and every entry is rewritten before use.
                        for (int i = 0; i < NPoints; i++)
                        {
                            mtxproduct[0, 0] = -barCbarD[i] / D[i];
                            mtxproduct[0, 1] = Gamma_B[i] / D[i];
                            mtxproduct[1, 0] = -C[i] / D[i];
                            mtxproduct[1, 1] = unit[i] / D[i];
                            numX = (DoubleComplex)(OCX[EDx][i] * OCX[EPxS][i] - OCX[ETxx][i]);
                            numY = (DoubleComplex)(OCX[EDy][i] * OCX[EPyS][i] - OCX[ETyy][i]);
                            mtxDen[0, 0] = -numX / (DoubleComplex)OCX[ETxx][i];
                            mtxDen[0, 1] = (DoubleComplex)(OCX[EDx][i] / OCX[ETxx][i]);
                            mtxDen[1, 0] = (DoubleComplex)(-OCX[EPxS][i] / OCX[ETxx][i]);
                            mtxDen[1, 1] = unit[i] / (DoubleComplex)OCX[ETxx][i];
                            mtxNum[0, 0] = unit[i] / (DoubleComplex)OCX[ETyy][i];
                            mtxNum[0, 1] = (DoubleComplex)(-OCX[EPyS][i] / OCX[ETyy][i]);
                            mtxNum[1, 0] = (DoubleComplex)(OCX[EDy][i] / OCX[ETyy][i]);
                            mtxNum[1, 1] = -numY / (DoubleComplex)OCX[ETyy][i];
                            detNum = CenterSpace.NMath.Core.NMathFunctions.Determinant(mtxproduct);
                            detDen = CenterSpace.NMath.Core.NMathFunctions.Determinant(mtxDen);
                            detProduct = CenterSpace.NMath.Core.NMathFunctions.Determinant(mtxNum);
                            // Ret is the square root of det(mtxproduct)*det(mtxNum)/det(mtxDen).
                            // The square root leaves a sign ambiguity, but only phase differences
                            // of lstS21 are used afterwards.
                            Ret[i] = CenterSpace.NMath.Core.NMathFunctions.Sqrt(detNum * detProduct / detDen);
                            // The chain inverse(mtxDen) * mtxproduct * mtxNum is formed, and its
                            // [1,1] entry divides Ret to give this point's S21 estimate.
                            inversemtx = myMatrixInverse(mtxDen);
                            inversemtx = CenterSpace.NMath.Core.NMathFunctions.Product(inversemtx, mtxproduct);
                            inversemtx = CenterSpace.NMath.Core.NMathFunctions.Product(inversemtx, mtxNum);
                            lstS21.Add(Ret[i] / inversemtx[1, 1]);
                        }
                        // The estimates are stored under "myS21" before the phase slope is taken
                        // from them.
                        writeStandard("myS21", lstS21);

                        List<double> phdel = new List<double>();
                        // With j fixed at 1, each step compares a point with its next neighbour,
                        // giving NPoints-1 candidate slopes.
                        for (int j = 1, i = 0; i < NPoints - j; i++)
                        {
                            double freq = FreqAdj[i + j] - FreqAdj[i];
                            double phaserr = CenterSpace.NMath.Core.NMathFunctions.Arg(lstS21[i + j]) - CenterSpace.NMath.Core.NMathFunctions.Arg(lstS21[i]);
                            // Arg returns radians in (-pi, pi], so a wrap between neighbours shows
                            // as a jump near ±2pi. The |phaserr| < 2 test drops such jumps, and
                            // the nonzero test avoids dividing by a repeated frequency.
                            if (freq.CompareTo(0.0) != 0 && phaserr < 2 && phaserr > -2)
                            {
                                phdel.Add(phaserr / freq);
                            }
                        }

                        DoubleVector phaseDelMat = new DoubleVector(phdel.ToArray());
                        // The median of the per-step slopes is used so a few outlier steps do not
                        // move the result.
                        double phase_slope = CenterSpace.NMath.Core.NMathFunctions.Median(phaseDelMat);
                        double interCal_ld = -phase_slope * Light_Speed / (2 * Math.PI);

                        // Example: a slope of -2pi*1e-10 rad/Hz gives interCal_ld =
                        // 1e-10*Light_Speed. Dividing by Light_Speed and scaling by 1e12 then
                        // gives DelT21 = 100 ps.
                        DelT21 = (interCal_ld / Light_Speed * 1.0E12);  // Convert to psec  
                    }
                    catch { }
                }   // end of computing phase delay

                //Compute Error Correction Terms:
                bool Done_eEX = false;
                bool Done_eEY = false;
                FloatComplexVector temp_lmx = new FloatComplexVector(NPoints);
                FloatComplexVector temp_lmy = new FloatComplexVector(NPoints);

                // These flags are true when the load-match enums are still pending. In that case
                // the values computed below are kept; otherwise the saved originals are put back
                // at the end.
                Done_eEX = notDoneTerms.Contains(enumLMx);
                Done_eEY = notDoneTerms.Contains(enumLMy);

                for (int i = 0; i < NPoints; i++)
                {
                    // Saving happens per point before the overwrite two lines down, so the copy
                    // holds the values from before this method.
                    if (!Done_eEX)
                    {
                        temp_lmx[i] = OCX[EPxL][i];
                    }
                    if (!Done_eEY)
                    {
                        temp_lmy[i] = OCX[EPyL][i];
                    }

                    // EPyL becomes EPyS + ETyy*AyBy/(1 - EDy*AyBy); the x side repeats this with
                    // AxBx. These are working values for the transmission terms below.
                    FloatComplex denm = 1.0f - OCX[EDy][i] * sData[AyBy][i];

                    OCX[EPyL][i] = OCX[EPyS][i] + OCX[ETyy][i] * sData[AyBy][i] / denm;
                    denm = 1.0f - OCX[EDx][i] * sData[AxBx][i];
                    OCX[EPxL][i] = OCX[EPxS][i] + OCX[ETxx][i] * sData[AxBx][i] / denm;

                    DoubleComplex cal_eX = D[i] / Gamma_A[i];
                    denm = new FloatComplex((float)cal_eX.Real, (float)cal_eX.Imag);
                    // S21_R is the square root of (D/Gamma_A)*ETxx/ETyy, narrowed to float. Its
                    // sign is fixed only after the DJCorrection pass below.
                    S21_R[i] = CenterSpace.NMath.Core.NMathFunctions.Sqrt(denm * OCX[ETxx][i] / OCX[ETyy][i]);
                    denm = OCX[EPyL][i] - OCX[EPyS][i];
                    // ETyx is scaled by S21_R and ETxy by its reciprocal, each including an EDy or
                    // EDx times load-difference term. Both are rewritten after the sign check.
                    OCX[ETyx][i] = (S21_R[i] * (OCX[ETyy][i] + OCX[EDy][i] * denm));
                    denm = OCX[EPxL][i] - OCX[EPxS][i];
                    OCX[ETxy][i] = ((1 / S21_R[i]) * (OCX[ETxx][i] + OCX[EDx][i] * denm));
                }

                // The four R ratios are passed in and DJCorrection runs after the transmission
                // terms above are written. The C outputs are then read back; S21_M is used for the
                // sign check.
                DataIn(strR11, sData[Rxx]);
                DataIn(strR12, sData[Rxy]);
                DataIn(strR21, sData[Ryx]);
                DataIn(strR22, sData[Ryy]);

                DJCorrection(thisPort);

                DoubleComplexVector S11_R = (DoubleComplexVector)DataOut(strC11);
                DoubleComplexVector S12_R = (DoubleComplexVector)DataOut(strC12);
                DoubleComplexVector S21_M = (DoubleComplexVector)DataOut(strC21);
                DoubleComplexVector S22_R = (DoubleComplexVector)DataOut(strC22);

                double temp_delphase, delel;
                for (int i = 0; i < NPoints; i++)
                {
                    // This is the expected thru phase in degrees, -360*f*T with f in GHz and T in
                    // ps folded into 0.36. Example: 2 GHz and 100 ps give -72 degrees.
                    temp_delphase = -(FreqAdj[i] / 1.0E9) * DelT21 * 0.36;
                    delel = temp_delphase - DoubleComplex.Arg(S21_M[i]) * 180.0 / Math.PI;

                    // When the expected and measured phases differ by more than 90 degrees, the
                    // other square root is taken by negating S21_R.
                    if (!checkPosQuad(delel)) 
                    { 
                        S21_R[i] = -S21_R[i]; 
                    }

                    // The transmission terms are rebuilt from the sign-adjusted S21_R with the
                    // same formulas as the first pass.
                    FloatComplex denm = OCX[EPyL][i] - OCX[EPyS][i];
                    OCX[ETyx][i] = (S21_R[i] * (OCX[ETyy][i] + OCX[EDy][i] * denm));
                    denm = OCX[EPxL][i] - OCX[EPxS][i];
                    OCX[ETxy][i] = ((1 / S21_R[i]) * (OCX[ETxx][i] + OCX[EDx][i] * denm));
                }

                // A second DJCorrection pass runs after the sign-adjusted terms; its four outputs
                // feed the quadratic solve.
                DataIn(strR11, sData[Rxx]);
                DataIn(strR12, sData[Rxy]);
                DataIn(strR21, sData[Ryx]);
                DataIn(strR22, sData[Ryy]);

                DJCorrection(thisPort);

                S11_R = (DoubleComplexVector)DataOut(strC11);
                S12_R = (DoubleComplexVector)DataOut(strC12);
                S21_M = (DoubleComplexVector)DataOut(strC21);
                S22_R = (DoubleComplexVector)DataOut(strC22);

                // S21-phase information above, compute tracking below

                FloatComplexVector s1tt = new FloatComplexVector(NPoints);
                FloatComplexVector s2tt = new FloatComplexVector(NPoints);

                // Compute Tracking Term temporarily referenced to port 1 calkit.
                DataIn(strR11, sData[Txx]);
                // Txx goes in under strR11 and DJ1PCorrection runs for xxport; strC11 comes back
                // as s1tt. The next block does the same with Tyy, yyport and strC22 to give s2tt.
                DJ1PCorrection(xxport, thisPort);
                s1tt = DataOut(strC11);

                // Compute Tracking Term temporarily referenced to port 2 calkit.
                DataIn(strR22, sData[Tyy]);
                DJ1PCorrection(yyport, thisPort);
                s2tt = DataOut(strC22);

                FloatComplex diffTerm, gainTerm, loadY, loadX, ratio, prodLoads, srcTerm;
                FloatComplex coefD, coefE, coefF, quadA, quadB, quadC, root1, root2;
                FloatComplex denom1Term;
                FloatComplex cprim, cconj, dprim, dconj;
                FloatComplex one = new FloatComplex(1.0f);
                for (int i = 0; i < NPoints; i++)
                {
                    // The double-precision corrected parameters are narrowed to float so they can
                    // mix with the float OCX and sData arithmetic.
                    cprim = new FloatComplex(S11_R[i].Real, S11_R[i].Imag);
                    cconj = new FloatComplex(S21_M[i].Real, S21_M[i].Imag);
                    dprim = new FloatComplex(S12_R[i].Real, S12_R[i].Imag);
                    dconj = new FloatComplex(S22_R[i].Real, S22_R[i].Imag);

                    denom1Term = s1tt[i] - cprim;
                    // EPyL and EPxL are re-estimated from s1tt, s2tt and the corrected parameters,
                    // replacing the working values from the first loop.
                    OCX[EPyL][i] = denom1Term / (cconj * dprim + dconj * denom1Term);

                    denom1Term = s2tt[i] - dconj;
                    OCX[EPxL][i] = denom1Term / (cconj * dprim + cprim * denom1Term);

                    diffTerm = sData[Tyy][i] - OCX[EDy][i];
                    gainTerm = (OCX[EPyS][i] - OCX[EPyL][i]) / OCX[ETyy][i];
                    loadY = one + diffTerm * gainTerm;

                    diffTerm = sData[Txx][i] - OCX[EDx][i];
                    gainTerm = (OCX[EPxS][i] - OCX[EPxL][i]) / OCX[ETxx][i];
                    loadX = one + diffTerm * gainTerm;

                    // ratio links the two transmission terms; ETyx is set to ETxy/ratio once the
                    // root is chosen.
                    ratio = loadX * sData[Txy][i] * cconj / (loadY * sData[Tyx][i] * dprim);
                    prodLoads = sData[Tyx][i] * sData[Txy][i] * OCX[EPxL][i] * OCX[EPyL][i];

                    diffTerm = sData[Txx][i] - OCX[EDx][i];
                    gainTerm = sData[Tyy][i] - OCX[EDy][i];
                    // srcTerm multiplies the x-side and y-side factors of the form 1 + (T -
                    // ED)*EPS/ET.
                    srcTerm = (one + diffTerm * OCX[EPxS][i] / OCX[ETxx][i]) * (one + gainTerm * OCX[EPyS][i] / OCX[ETyy][i]);

                    coefD = -dprim * prodLoads;
                    coefE = sData[Txy][i] * loadX;
                    coefF = -dprim * srcTerm;

                    // Solve the quadratic for the tracking term and keep the root closest to the estimate
                    quadA = coefF * sData[Tyx][i] * loadY;
                    quadB = sData[Tyx][i] * loadY * coefE - cconj * srcTerm * coefD + cconj * prodLoads * coefF;
                    quadC = cconj * prodLoads * coefE;
                    // The two roots differ only in the sign of the shared discriminant's square
                    // root.
                    root1 = (-quadB + CenterSpace.NMath.Core.NMathFunctions.Sqrt(quadB * quadB - 4f * quadA * quadC)) / (2f * quadA);
                    root2 = (-quadB - CenterSpace.NMath.Core.NMathFunctions.Sqrt(quadB * quadB - 4f * quadA * quadC)) / (2f * quadA);

                    // The root nearer the sign-checked ETxy from the second pass wins; on a tie
                    // root1 is kept.
                    if (CenterSpace.NMath.Core.NMathFunctions.Abs(root1 - OCX[ETxy][i]) > CenterSpace.NMath.Core.NMathFunctions.Abs(root2 - OCX[ETxy][i]))
                    {
                        OCX[ETxy][i] = root2;
                    }
                    else
                    {
                        OCX[ETxy][i] = root1;
                    }
                    OCX[ETyx][i] = OCX[ETxy][i] / ratio;
                }

                // Restore G1 and G2
                if (!Done_eEX)
                { for (int i = 0; i < NPoints; i++) { OCX[EPxL][i] = temp_lmx[i]; } }
                else
                {
                    // The load-match values computed here are kept and their enum leaves
                    // notDoneTerms, but it is not added to doneTerms.
                    notDoneTerms.Remove(enumLMx);
                }
                if (!Done_eEY)
                { for (int i = 0; i < NPoints; i++) { OCX[EPyL][i] = temp_lmy[i]; } }
                else
                {
                    notDoneTerms.Remove(enumLMy);
                }

                try
                {
                    // Only the transmission enums move into doneTerms. ETxy and ETyx were
                    // rewritten above whether or not they were pending.
                    bool inList = notDoneTerms.Contains(enumxy);
                    if (inList == true)
                    {
                        notDoneTerms.Remove(enumxy);
                        doneTerms.Add(enumxy);
                    }
                    inList = notDoneTerms.Contains(enumyx);
                    if (inList == true)
                    {
                        notDoneTerms.Remove(enumyx);
                        doneTerms.Add(enumyx);
                    }
                }
                catch { throw; }

            }
            catch (Exception E)
            {
                // The inner exception text, stack trace included, is folded into the message of
                // the new CalException.
                throw new CalException("Exception occurred in doSOLRThru of CalLRX4: " + E.ToString());
            }
        }

        /************************************************************
        checks if the phase quadrant is 0 or 3
        input: del_ph (degrees)
        output: true if quad 0 or 3 ....false if quad 1 or 2. ***/
        private bool checkPosQuad(double del_ph)
        {
            bool PosQuad = false;
            try
            {
                // C# % keeps the dividend's sign, so adding 360 maps negatives into (0, 360].
                // Example: -30 gives 330, which is at least 270, so true; -100 gives 260, so
                // false.
                if (del_ph < 0)
                {
                    if (((del_ph % 360) + 360) <= 90)
                    {
                        PosQuad = true;
                    }

                    if (((del_ph % 360) + 360) >= 270)
                    {
                        PosQuad = true;
                    }
                }
                else
                {
                    // For non-negative input the remainder is already in [0, 360). Example: 450
                    // gives 90, so true; 180 gives false. Overall, true means within 90 degrees of
                    // zero modulo 360.
                    if (del_ph % 360 <= 90)
                    {
                        PosQuad = true;
                    }

                    if (del_ph % 360 >= 270)
                    {
                        PosQuad = true;
                    }
                }

                return PosQuad;
            }
            catch (Exception E)
            {
                throw new CalException("Exception occurred in checkPosQuad of CalLRX4: " + E.ToString());
            }
        }

        /// <summary>
        /// Treats the thru as a pure phase shift from myThruLength and sets load-match and
        /// transmission terms from the T ratios. Each term is written only if its enum is pending.
        /// With zero length every phase factor is 1.
        /// </summary>
        private void doSOLTThru(List<MTEnum.ErrorTerms> notDoneTerms,
            List<MTEnum.ErrorTerms> doneTerms, MTEnum.CalPort thisPort)
        {
            try
            {
                DoubleVector tempPhase = new DoubleVector(NPoints, 0.0);
                DoubleComplexVector num = new DoubleComplexVector(NPoints);
                DoubleComplexVector den = new DoubleComplexVector(NPoints);
                DoubleComplexVector term = new DoubleComplexVector(NPoints);
                DoubleVector phase_del = new DoubleVector(NPoints);

                bool execFlag = false;
                // phase_del is TwoPidC times thru length times FreqAdj per point. exp1, exp2 and
                // exp4 are built from it as exp(i*phi), exp(2i*phi) and exp(-2i*phi).
                phase_del = TwoPidC * myThruLength[thisPort] * FreqAdj;
                DoubleComplexVector exp1 = new DoubleComplexVector(tempPhase, phase_del);
                exp1 = NMathFunctions.Exp(exp1);      // exp plus i[delta phase]

                // phase_del is doubled and then negated in place, so the exponentials must be
                // built in this order.
                phase_del = 2.0 * phase_del;
                DoubleComplexVector exp2 = new DoubleComplexVector(tempPhase, phase_del);
                exp2 = NMathFunctions.Exp(exp2);      // exp twice plus i[2 delta phase]

                phase_del = -phase_del;
                DoubleComplexVector exp4 = new DoubleComplexVector(tempPhase, phase_del);
                exp4 = NMathFunctions.Exp(exp4);      // exp minus i[2 delta phase]

                //Compute Lm2prim
                num = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
                // The y-side measurement gives the term stored in EPxL. With zero length it is
                // (Tyy-EDy)/(ETyy + EPyS*(Tyy-EDy)).
                den = (DoubleComplexVector)OCX[ETyy] + (DoubleComplexVector)OCX[EPyS] * num;
                term = num / den;
                term = exp2 * term;

                execFlag = notDoneTerms.Contains(enumLMx);
                if (execFlag == true)
                {
                    for (int point = 0; point < NPoints; point++)
                        OCX[EPxL][point] = new FloatComplex((float)term[point].Real, (float)term[point].Imag); // T2T2

                    notDoneTerms.Remove(enumLMx);

                }
                //All DONE correcting for Lm2

                //Compute Lm1prim
                num = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
                // The x side mirrors this and fills EPyL.
                den = (DoubleComplexVector)OCX[ETxx] + (DoubleComplexVector)OCX[EPxS] * num;
                term = num / den;
                term = exp2 * term;

                execFlag = notDoneTerms.Contains(enumLMy);
                if (execFlag == true)
                {
                    for (int point = 0; point < NPoints; point++)
                        OCX[EPyL][point] = new FloatComplex((float)term[point].Real, (float)term[point].Imag); // T1T1

                    notDoneTerms.Remove(enumLMy);
                }
                //All DONE correcting for Lm1

                //Compute S12prim
                den = (DoubleComplexVector)(OCX[EPxS] * OCX[EPyL]);
                // This reads EPyL after the block above may have just replaced it, so the
                // load-match updates must come first.
                term = exp1 * (DoubleComplexVector)sData[Tyx] * ((DoubleComplex)1.0 - den * exp4);

                execFlag = notDoneTerms.Contains(enumyx);
                if (execFlag == true)
                {
                    for (int point = 0; point < NPoints; point++)
                        OCX[ETyx][point] = new FloatComplex((float)term[point].Real, (float)term[point].Imag); //T2T1// Allout2

                    notDoneTerms.Remove(enumyx);
                    doneTerms.Add(enumyx);
                }
                // Reversed in S21 and S12 memories
                den = (DoubleComplexVector)(OCX[EPxL] * OCX[EPyS]);
                // The same form with EPxL and EPyS feeds ETxy from Txy.
                term = exp1 * (DoubleComplexVector)sData[Txy] * ((DoubleComplex)1.0 - den * exp4);

                execFlag = notDoneTerms.Contains(enumxy);
                if (execFlag == true)
                {
                    for (int point = 0; point < NPoints; point++)
                        OCX[ETxy][point] = new FloatComplex((float)term[point].Real, (float)term[point].Imag); // T1T2 // Allout1

                    notDoneTerms.Remove(enumxy);
                    doneTerms.Add(enumxy);
                }                
            }
            catch (Exception E)
            {
                throw new CalException("Exception occurred in doSOLTThru of CalLRX4: " + E.ToString());
            }
        }    // end of doSOLTThru method

        /// <summary>
        /// Uses the standard's S-parameter model instead of a delay. S11 and S22 come from
        /// GetCalStandardModel_S11 and S12 and S21 from the base GetCalStandardModel. It writes
        /// each pending term and moves transmission enums to doneTerms.
        /// </summary>
        private void doComplexModelThru(List<MTEnum.ErrorTerms> notDoneTerms,
            List<MTEnum.ErrorTerms> doneTerms)
        {
            try
            {
                DoubleComplexVector S11refCal = (DoubleComplexVector)GetCalStandardModel_S11(strPort);
                DoubleComplexVector S12refCal = (DoubleComplexVector)base.GetCalStandardModel(strPort);
                DoubleComplexVector S21refCal = (DoubleComplexVector)base.GetCalStandardModel(strPort);
                DoubleComplexVector S22refCal = (DoubleComplexVector)GetCalStandardModel_S11(strPort);
                DoubleComplexVector denTemp = new DoubleComplexVector(NPoints);
                DoubleComplexVector num = new DoubleComplexVector(NPoints);
                DoubleComplexVector den = new DoubleComplexVector(NPoints);
                DoubleComplexVector term = new DoubleComplexVector(NPoints);
                DoubleComplexVector denTerm = new DoubleComplexVector(NPoints);
                DoubleVector phase_del = new DoubleVector(NPoints);

                bool execFlag = false;
                // denTerm is the model determinant S11*S22 - S21*S12, shared by both sides.
                denTerm = S11refCal * S22refCal - S21refCal * S12refCal;

                //Compute Lm2prim
                num = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
                // Check: with S11 = S22 = 0 and S12 = S21 = 1, denTerm is -1. The ratio then
                // reduces to (Tyy-EDy)/(EPyS*(Tyy-EDy) + ETyy), the zero-length result of
                // doSOLTThru.
                den = num * (S22refCal * (DoubleComplexVector)OCX[EPyS] - (DoubleComplex)1.0) +
                        S22refCal * (DoubleComplexVector)OCX[ETyy];
                denTemp = num * (denTerm * (DoubleComplexVector)OCX[EPyS] - S11refCal) +
                           denTerm * (DoubleComplexVector)OCX[ETyy];
                term = den / denTemp;

                execFlag = notDoneTerms.Contains(enumLMx);
                if (execFlag == true)
                {
                    for (int point = 0; point < NPoints; point++)
                        OCX[EPxL][point] = new FloatComplex((float)term[point].Real, (float)term[point].Imag); // T2T2

                    notDoneTerms.Remove(enumLMx);
                }

                den = -S21refCal * (DoubleComplexVector)sData[Txy] *
                      (DoubleComplexVector)OCX[ETyy];
                // This reuses the y-side denTemp, so it must run before denTemp is recomputed for
                // the x side.
                term = den / denTemp;

                execFlag = notDoneTerms.Contains(enumxy);
                if (execFlag == true)
                {
                    for (int point = 0; point < NPoints; point++)
                        OCX[ETxy][point] = new FloatComplex((float)term[point].Real, (float)term[point].Imag); // T1T2  
                    
                    notDoneTerms.Remove(enumxy);
                    doneTerms.Add(enumxy);
                }

                //Compute Lm1prim
                num = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
                den = num * (S11refCal * (DoubleComplexVector)OCX[EPxS] - (DoubleComplex)1.0) +
                      S11refCal * (DoubleComplexVector)OCX[ETxx];
                denTemp = num * (denTerm * (DoubleComplexVector)OCX[EPxS] - S22refCal) +
                           denTerm * (DoubleComplexVector)OCX[ETxx];
                // Here den and denTemp are recomputed for the x side with S11 and S22 swapped, and
                // the result fills EPyL.
                term = den / denTemp;

                execFlag = notDoneTerms.Contains(enumLMy);
                if (execFlag == true)
                {
                    for (int point = 0; point < NPoints; point++)
                        OCX[EPyL][point] = new FloatComplex((float)term[point].Real, (float)term[point].Imag); // T1T1
                    
                    notDoneTerms.Remove(enumLMy);
                }

                den = -S12refCal * (DoubleComplexVector)sData[Tyx] *
                      (DoubleComplexVector)OCX[ETxx];
                // The x-side denTemp from just above divides here to give ETyx.
                term = den / denTemp;

                execFlag = notDoneTerms.Contains(enumyx);
                if (execFlag == true)
                {
                    for (int point = 0; point < NPoints; point++)
                        OCX[ETyx][point] = new FloatComplex((float)term[point].Real, (float)term[point].Imag); // T2T1
                    
                    notDoneTerms.Remove(enumyx);
                    doneTerms.Add(enumyx);
                }
            }
            catch (CalException) { throw; }
            catch (Exception E)
            {
                // A CalException from the model lookups passes through unchanged; other exceptions
                // are wrapped.
                throw new CalException("Exception occurred in doComplexModelThru of CalLRX4: " + E.ToString());
            }
        }

        /// <summary>
        /// Stores the Isolation error terms for the 12, 13, 14, 23, 24, 34 paths. 
        /// </summary>
        protected void PerformIsolationQuad(MTEnum.CalPort mPort)
        {
            // init_Quad_Isol must run first because it sets the OCX indices and DataOut names used
            // below. For a port value not in its list they keep whatever was set before.
            init_Quad_Isol(mPort);

            DoubleComplexVector frwdIsol = (DoubleComplexVector)DataOut(strX21);
            DoubleComplexVector revIsol = (DoubleComplexVector)DataOut(strX12);
            for (int i = 0; i < NPoints; i++)
            {
                // The forward isolation (strX21) goes to EXyx and the reverse (strX12) to EXxy,
                // narrowed to float.
                OCX[EXyx][i] = new FloatComplex((float)frwdIsol[i].Real, (float)frwdIsol[i].Imag);
                OCX[EXxy][i] = new FloatComplex((float)revIsol[i].Real, (float)revIsol[i].Imag);
            }
        }

        /// <summary>
        /// Initializes error terms for OCX array based on port combination (12, 13, 14, 23, 24, 34).
        /// </summary>
        private void init_Quad_Isol(MTEnum.CalPort thisPort)
        {   
            // Each pair sets the two OCX indices and names: strX12 follows the pair's port order
            // and strX21 reverses it.
            if (thisPort == MTEnum.CalPort.P12)
            {
                EXxy = 11;
                EXyx = 5;
                strX12 = "X12";
                strX21 = "X21";
            }
            else if (thisPort == MTEnum.CalPort.P13)
            {
                EXxy = 22;
                EXyx = 20;
                strX12 = "X13";
                strX21 = "X31";
            }
            else if (thisPort == MTEnum.CalPort.P14)
            {
                EXxy = 34;
                EXyx = 37;
                strX12 = "X14";
                strX21 = "X41";
            }
            else if (thisPort == MTEnum.CalPort.P23)
            {
                EXxy = 23;
                EXyx = 21;
                strX12 = "X23";
                strX21 = "X32";
            }
            else if (thisPort == MTEnum.CalPort.P24)
            {
                EXxy = 35;
                EXyx = 38;
                strX12 = "X24";
                strX21 = "X42";
            }
            else if (thisPort == MTEnum.CalPort.P34)
            {
                EXxy = 36;
                EXyx = 39;
                strX12 = "X34";
                strX21 = "X43";
            }
        }

        protected void PerformIsolation()
        {

            // This uses the fixed names X21 and X12 and the indices 5 and 11, the same values
            // init_Quad_Isol sets for P12, without touching EXxy or EXyx.
            DoubleComplexVector frwdIsol = (DoubleComplexVector)DataOut("X21");
            DoubleComplexVector revIsol = (DoubleComplexVector)DataOut("X12");
            for (int i = 0; i < NPoints; i++)
            {
                OCX[5][i] = new FloatComplex((float)frwdIsol[i].Real, (float)frwdIsol[i].Imag);
                OCX[11][i] = new FloatComplex((float)revIsol[i].Real, (float)revIsol[i].Imag);
            }
        }

    }  // End of CalLRX4 Class
}    //End of Namespace
