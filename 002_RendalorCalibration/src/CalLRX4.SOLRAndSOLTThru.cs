/*
 * Derives the transmission and load-match error terms for one port pair from the raw thru readings
 * in sData and the one-port terms already in OCX, writing results back into OCX one frequency
 * point at a time. doSOLRThru handles a thru solved under a reciprocal assumption. It fixes the
 * ratio of ETxy to ETyx through a square root whose sign checkPosQuad picks against the phase
 * expected from the thru length, and then refines the terms iteratively. It must then hand the
 * corrected S-parameters read after DJCorrection to doSOLRThru_Phase2. doSOLTThru handles a thru
 * of known length in closed form. Solved terms are taken off notDoneTerms, and transmission terms
 * are also added to doneTerms.
 */
using CenterSpace.NMath.Core;
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    partial class CalLRX4 : BaseCal
    {
        #region 4xSOLRT CAL ERROR EXTRACTION FORMULA
       
        /// <summary>
        /// Requires the one-port terms of both ports to be in OCX already. The transmission product
        /// ETxy·ETyx is set equal to ETxx·ETyy, and only the split between the two terms is solved.
        /// On exit ETxy and ETyx hold refined values, and EPxL/EPyL are put back unless they were
        /// still to be solved.
        /// </summary>
        private void doSOLRThru(List<AC_MiddleTierPublic.MTEnum.ErrorTerms> notDoneTerms, List<AC_MiddleTierPublic.MTEnum.ErrorTerms> doneTerms, AC_MiddleTierPublic.MTEnum.CalPortBit thisPort)
        {
            DoubleVector ZeroDC = new DoubleVector(NPoints, 0);
            DoubleVector OneDC = new DoubleVector(NPoints, 1);
            FloatComplexVector OTsp = new FloatComplexVector(NPoints);
            FloatComplexVector OTlp = new FloatComplexVector(NPoints);

            // Rprod and Rxprod pair each raw transmission reading with its AyBy or AxBx vector.
            // Each R..a below is the raw value less a cross term built from these products,
            // divided by D1, so D1 must be nonzero at every point.
            DoubleComplexVector Rprod = (DoubleComplexVector)(sData[Ryx] * sData[AyBy]);
            DoubleComplexVector Rxprod = (DoubleComplexVector)(sData[Rxy] * sData[AxBx]);

            DoubleComplexVector F1 = new DoubleComplexVector(OneDC, ZeroDC);   // F1 = 1
            DoubleComplexVector D1 = F1 - (DoubleComplexVector)(sData[Ryx] * sData[Rxy] * sData[AyBy] * sData[AxBx]);  // D1 = 1 - Ryx*Rxy*AyBy_1*AxBx_1
            DoubleComplexVector R11a = ((DoubleComplexVector)sData[Rxx] - (DoubleComplexVector)sData[Rxy] * Rprod) / D1;
            DoubleComplexVector R12a = ((DoubleComplexVector)sData[Rxy] - (DoubleComplexVector)sData[Rxx] * Rxprod) / D1;
            DoubleComplexVector R21a = ((DoubleComplexVector)sData[Ryx] - (DoubleComplexVector)sData[Ryy] * Rprod) / D1;
            DoubleComplexVector R22a = ((DoubleComplexVector)sData[Ryy] - (DoubleComplexVector)sData[Ryx] * Rxprod) / D1;

            // Per-point determinant of the adjusted 2x2 R matrix; it fills M1[0,0].
            DoubleComplexVector Delta = R11a * R22a - R21a * R12a;

            DoubleVector wt = new DoubleVector(NPoints, 1d);
            bool isXIso = false
                , isYIso = false;


          


            DoubleVector PhaseShift = new DoubleVector(NPoints);
            double thrulen = myThruLength[(Utilities.CalPortBitField)thisPort];
            // If thrulen / Light_Speed is in seconds, CtwoP is the thru delay in picoseconds.
            double CtwoP = thrulen / Light_Speed * 1e12;
            double wPhase,spath;


            // These matrices are refilled and reused at every frequency point instead of being
            // allocated per point.
            DoubleComplexMatrix M1 = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix M1in = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix M2 = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix M3;
            DoubleComplex detm1, detm1in, detm2, M1Norm;
            DoubleComplexVector Delta1 = (DoubleComplexVector)new FloatComplexVector(NPoints);

            // True when LMx/LMy are still to be solved; this decides whether the existing
            // EPxL/EPyL values are saved before the iteration and restored after it.
            isXIso = notDoneTerms.Contains(enumLMx);
            isYIso = notDoneTerms.Contains(enumLMy);

            DoubleComplex bitz;
            for (int ider = 0; ider < NPoints; ider++)
            {
                // M1 is built from the adjusted R values scaled by 1/R21a, so R21a must be nonzero
                // at every point.
                M1[0, 0] = -Delta[ider] / R21a[ider];
                M1[0, 1] = R11a[ider] / R21a[ider];
                M1[1, 0] = -R22a[ider] / R21a[ider];
                M1[1, 1] = F1[ider] / R21a[ider];

                // M1in and M2 are built the same way from the x-side and y-side one-port terms
                // alone, scaled by 1/ETxx and 1/ETyy. Xx and Xy are EDx·EPxS − ETxx and its y
                // counterpart, which fill one corner of each.
                DoubleComplex Xx = (DoubleComplex)(OCX[EDx][ider] * OCX[EPxS][ider] - OCX[ETxx][ider]);
                DoubleComplex Xy = (DoubleComplex)(OCX[EDy][ider] * OCX[EPyS][ider] - OCX[ETyy][ider]);
                M1in[0, 0] = -Xx / (DoubleComplex)OCX[ETxx][ider];
                M1in[0, 1] = (DoubleComplex)(OCX[EDx][ider] / OCX[ETxx][ider]);
                M1in[1, 0] = (DoubleComplex)(-OCX[EPxS][ider] / OCX[ETxx][ider]);
                M1in[1, 1] = F1[ider] / (DoubleComplex)OCX[ETxx][ider];

                M2[0, 0] = F1[ider] / (DoubleComplex)OCX[ETyy][ider];
                M2[0, 1] = (DoubleComplex)(-OCX[EPyS][ider] / OCX[ETyy][ider]);
                M2[1, 0] = (DoubleComplex)(OCX[EDy][ider] / OCX[ETyy][ider]);
                M2[1, 1] = -Xy / (DoubleComplex)OCX[ETyy][ider];

                detm1 = NMathFunctions.Determinant(M1);
                detm1in = NMathFunctions.Determinant(M1in);
                detm2 = NMathFunctions.Determinant(M2);
                // Delta1 is sqrt(det(M1)·det(M2)/det(M1in)). The square root leaves its sign open,
                // and the phase test below settles it. Delta1 later sets the split between ETxy
                // and ETyx.
                Delta1[ider] = NMathFunctions.Sqrt(detm1 * detm2 / detm1in);

                // M3 = inverse(M1in)·M1·M2. M1Norm divides Delta1 by M3[1,1] so that its angle can
                // be compared with the phase expected from the thru length.
                M3 = myMatrixInverse(M1in);
                M3 = NMathFunctions.Product(M3, M1);  //can swap order;
                M3 = NMathFunctions.Product(M3, M2);
                M1Norm = Delta1[ider] / M3[1, 1];
                // With frequency in GHz and CtwoP in ps, 0.36 (1e9·1e-12·360) turns GHz·ps into
                // degrees. For example, a 100 ps thru at 1 GHz expects −36 degrees.
                wPhase = -(FreqAdj[ider] / 1e9) * CtwoP * 0.36;

                double phaseNorm = DoubleComplex.Arg(M1Norm) * 180d / Math.PI;
                            
                // Gap between the expected and found phase in degrees. For example, expected −36
                // and found −50 gives 14, which checkPosQuad accepts.
                double del_ph = wPhase - phaseNorm;
                if (!checkPosQuad(del_ph))
                {
                    
                    // The other root is taken by negating Delta1, which turns M1Norm by 180
                    // degrees. A rejected gap of 200 degrees thus becomes 20 or 380, both
                    // accepted.
                    Delta1[ider] = -F1[ider] * NMathFunctions.Sqrt((detm1 * detm2) / detm1in);
                    M3 = myMatrixInverse(M1in);
                    M3 = NMathFunctions.Product(M3, M1);//can swap order;
                    M3 = NMathFunctions.Product(M3, M2);
                    M1Norm = Delta1[ider] / M3[1, 1];
                }

                // ETxy = Delta1·ETyy and ETyx = ETxx/Delta1, so their product equals ETxx·ETyy and
                // only the ratio comes from Delta1. Values are computed in double and narrowed to
                // FloatComplex when stored.
                bitz = Delta1[ider] * (DoubleComplex)OCX[ETyy][ider];
                OCX[ETxy][ider] = new FloatComplex(bitz.Real, bitz.Imag);

                bitz = (DoubleComplex)OCX[ETxx][ider] / Delta1[ider];
                OCX[ETyx][ider] = new FloatComplex(bitz.Real, bitz.Imag);

                // EPxL is seeded with EPxS as the start value of the load-match iteration. When
                // LMx is already solved, its value is first kept in OTsp so it can be put back
                // afterwards; OTlp does the same for EPyL.
                if (isXIso)
                {
                    OCX[EPxL][ider] = OCX[EPxS][ider]; ;

                }
                else
                {
                    OTsp[ider] = OCX[EPxL][ider];
                    OCX[EPxL][ider] = OCX[EPxS][ider];
                }

                if (isYIso)
                {
                    OCX[EPyL][ider] = OCX[EPyS][ider];
                }
                else
                {
                    OTlp[ider] = OCX[EPyL][ider];
                    OCX[EPyL][ider] = OCX[EPyS][ider];
                }
            }
            // The adjusted R values are stored under the strR names, and DJCorrection runs after
            // the loop has written ETxy, ETyx, EPxL and EPyL. The strC outputs read back are the
            // corrected S-parameters used below and in Phase2.
            DataIn(strR11, R11a);
            DataIn(strR12, R12a);
            DataIn(strR21, R21a);
            DataIn(strR22, R22a);
            DJCorrection(thisPort);

            // compute the normal port Ly and Lx (starting 
            DoubleComplexVector S11c = (DoubleComplexVector)DataOut(strC11);
            DoubleComplexVector S12c = (DoubleComplexVector)DataOut(strC12);
            DoubleComplexVector S21c = (DoubleComplexVector)DataOut(strC21);
            DoubleComplexVector S22c = (DoubleComplexVector)DataOut(strC22);

            DoubleComplexVector Delta2 = new DoubleComplexVector(NPoints);
            DoubleComplexVector C1 = new DoubleComplexVector(NPoints);
            DoubleComplexVector C2 = new DoubleComplexVector(NPoints);
            DoubleComplexVector Q = new DoubleComplexVector(NPoints);
            DoubleComplexVector Q1 = new DoubleComplexVector(NPoints);
            DoubleComplex d1, d2, d3, d4E, d4L
                , Dyx1;

            for (int ider = 0; ider < NPoints; ider++)
            {
                // d2 and d3 are the raw reflections less EDx/EDy. d4E and d4L are 1 plus that
                // difference times EPxS/ETxx or EPyS/ETyy, and Q1 is their product. C1, C2 and Q1
                // are set here once and are not recomputed during the refinement passes.
                d2 = (DoubleComplex)(sData[Rxx][ider] - OCX[EDx][ider]);
                d3 = (DoubleComplex)(sData[Ryy][ider] - OCX[EDy][ider]);

                d4E = F1[ider] + d2 * (DoubleComplex)OCX[EPxS][ider] / (DoubleComplex)OCX[ETxx][ider];
                d4L = F1[ider] + d3 * (DoubleComplex)OCX[EPyS][ider] / (DoubleComplex)OCX[ETyy][ider];
                Q1[ider] = d4E * d4L;    // Delta1_x

                // Per-point ratio of the raw transmission product to the current ETxy·ETyx; it
                // scales both load-match denominators.
                Delta2[ider] = (DoubleComplex)((sData[Ryx][ider] * sData[Rxy][ider]) / (OCX[ETxy][ider] * OCX[ETyx][ider]));
                C1[ider] = d2 * d4L / (DoubleComplex)OCX[ETxx][ider];
                C2[ider] = d3 * d4E / (DoubleComplex)OCX[ETyy][ider];

                // Alternating update. EPyL is solved from C1 and S11c using the current EPxL,
                // which still holds the EPxS seed. EPxL is then solved from C2 and S22c using that
                // new EPyL, and EPyL is solved once more with the new EPxL.
                d2 = C1[ider] - S11c[ider] * Q1[ider];
                d3 = C2[ider] - S22c[ider] * Q1[ider];
                d4E = Delta2[ider] * (DoubleComplex)(F1[ider] + S11c[ider] * (DoubleComplex)OCX[EPxL][ider]);

                d1 = d2 / d4E;

                bitz = d1;
                OCX[EPyL][ider] = new FloatComplex(bitz.Real, bitz.Imag);

                // compute the normal por Ly
                d4L = Delta2[ider] * (DoubleComplex)(F1[ider] + S22c[ider] * (DoubleComplex)OCX[EPyL][ider]);

                d1 = d3 / d4L;
                bitz = d1;
                OCX[EPxL][ider] = new FloatComplex(bitz.Real, bitz.Imag);

                d4E = Delta2[ider] * (DoubleComplex)(F1[ider] + S11c[ider] * (DoubleComplex)OCX[EPxL][ider]);


                d1 = d2 / d4E;
                bitz = d1;
                OCX[EPyL][ider] = new FloatComplex(bitz.Real, bitz.Imag);
            }// __for (int ider = 0; ider < NPoints; ider++)
            #region booyay

            //
            // use the forward tracking errors and the load match terms to determine T21

            //
            DoubleComplexVector Tyx = new DoubleComplexVector(NPoints);
            DoubleComplexVector Q2 = new DoubleComplexVector(NPoints);
            DoubleComplexVector Txy = new DoubleComplexVector(NPoints);
            DoubleComplexVector Q3 = new DoubleComplexVector(NPoints);
            DoubleComplex dc1;
            // First estimate of both transmission terms. d1 = d4E·d4L − Q, where Q brings in the
            // load-match terms just found. Each term is the raw transmission reading times a 1 +
            // difference·(EPS − EPL)/ET factor, divided by d1 and by S21c or S12c.
            for (int ider = 0; ider < NPoints; ider++)
            {
                // solve for T21
                d2 = (DoubleComplex)(sData[Rxx][ider] - OCX[EDx][ider]);
                d3 = (DoubleComplex)(sData[Ryy][ider] - OCX[EDy][ider]);

                d4E = F1[ider] + d2 * (DoubleComplex)OCX[EPxS][ider] / (DoubleComplex)OCX[ETxx][ider];
                d4L = F1[ider] + d3 * (DoubleComplex)OCX[EPyS][ider] / (DoubleComplex)OCX[ETyy][ider];

                Q[ider] = (DoubleComplex)((sData[Ryx][ider] * sData[Rxy][ider] * OCX[EPyL][ider] * OCX[EPxL][ider]) / (OCX[ETxy][ider] * OCX[ETyx][ider]));
                d1 = (d4E * d4L) - Q[ider];

                d3 = F1[ider] + d3 * (DoubleComplex)(OCX[EPyS][ider] - OCX[EPyL][ider]) / (DoubleComplex)OCX[ETyy][ider];
                d2 = F1[ider] + d2 * (DoubleComplex)(OCX[EPxS][ider] - OCX[EPxL][ider]) / (DoubleComplex)OCX[ETxx][ider];

                Tyx[ider] = (DoubleComplex)sData[Ryx][ider] * d3 / (d1 * S21c[ider]);
                Txy[ider] = (DoubleComplex)sData[Rxy][ider] * d2 / (d1 * S12c[ider]);
            } //end of for (int ider = 0; ider < NPoints; ider++){
            //
            // 5 Iterations to tighten up the tracking error mag and phase
            //
            for (int ider1 = 0; ider1 < 5; ider1++)
            {
                // Each of the 5 passes resets ETyx/ETxy from the Tyx/Txy estimate made before the
                // loop. It then reruns the alternating EPyL/EPxL update with a fresh Delta2 and
                // recomputes ETyx/ETxy. Tyx and Txy are not updated, so only EPxL and EPyL carry
                // over between passes, and the transmission terms kept are those of the fifth
                // pass.
                for (int ider = 0; ider < NPoints; ider++)
                {
                    OCX[ETyx][ider] = new FloatComplex(Tyx[ider].Real, Tyx[ider].Imag);
                    OCX[ETxy][ider] = new FloatComplex(Txy[ider].Real, Txy[ider].Imag);

                    // compute the normal por Lx
                    Delta2[ider] = (DoubleComplex)(sData[Ryx][ider] * sData[Rxy][ider] / (OCX[ETxy][ider] * OCX[ETyx][ider]));
                    d2 = C1[ider] - S11c[ider] * Q1[ider];
                    d3 = C2[ider] - S22c[ider] * Q1[ider];
                    d4E = Delta2[ider] * (DoubleComplex)(F1[ider] + S11c[ider] * (DoubleComplex)OCX[EPxL][ider]);

                    d1 = d2 / d4E;

                    bitz = d1;
                    OCX[EPyL][ider] = new FloatComplex(bitz.Real, bitz.Imag);

                    // compute the normal por Ly
                    d4L = Delta2[ider] * (DoubleComplex)(F1[ider] + S22c[ider] * (DoubleComplex)OCX[EPyL][ider]);

                    d1 = d3 / d4L;
                    bitz = d1;
                    OCX[EPxL][ider] = new FloatComplex(bitz.Real, bitz.Imag);

                    d4E = Delta2[ider] * (DoubleComplex)(F1[ider] + S11c[ider] * (DoubleComplex)OCX[EPxL][ider]);


                    d1 = d2 / d4E;
                    bitz = d1;
                    OCX[EPyL][ider] = new FloatComplex(bitz.Real, bitz.Imag);


                    // solve for T21
                    d2 = (DoubleComplex)(sData[Rxx][ider] - OCX[EDx][ider]);
                    d3 = (DoubleComplex)(sData[Ryy][ider] - OCX[EDy][ider]);
                    d4E = F1[ider] + d2 * (DoubleComplex)OCX[EPxS][ider] / (DoubleComplex)OCX[ETxx][ider];
                    d4L = F1[ider] + d3 * (DoubleComplex)OCX[EPyS][ider] / (DoubleComplex)OCX[ETyy][ider];
                    Q[ider] = (DoubleComplex)((sData[Ryx][ider] * sData[Rxy][ider] * OCX[EPyL][ider] * OCX[EPxL][ider]) / (OCX[ETxy][ider] * OCX[ETyx][ider]));
                    d1 = (d4E * d4L) - Q[ider];

                    d3 = F1[ider] + d3 * (DoubleComplex)(OCX[EPyS][ider] - OCX[EPyL][ider]) / (DoubleComplex)OCX[ETyy][ider];
                    d2 = F1[ider] + d2 * (DoubleComplex)(OCX[EPxS][ider] - OCX[EPxL][ider]) / (DoubleComplex)OCX[ETxx][ider];

                    dc1 = (DoubleComplex)sData[Ryx][ider] * d3 / (d1 * S21c[ider]);
                    bitz = dc1;
                    OCX[ETyx][ider] = new FloatComplex(bitz.Real, bitz.Imag);

                    dc1 = (DoubleComplex)sData[Rxy][ider] * d2 / (d1 * S12c[ider]);
                    bitz = dc1;
                    OCX[ETxy][ider] = new FloatComplex(bitz.Real, bitz.Imag);
                } 
            }

            // Restores the saved load-match values for a port whose term was already solved.
            // Otherwise the iterated value stays in OCX until Phase2 replaces it.
            if (isXIso == false)
            {
                for (int ider = 0; ider < NPoints; ider++)
                {
                    OCX[EPxL][ider] = OTsp[ider];
                }// end of if loop.
            }
            if (isYIso == false)
            {
                for (int ider = 0; ider < NPoints; ider++)
                {
                    OCX[EPyL][ider] = OTlp[ider];
                }// end of if loop.
            }
            #endregion
            
            // Phase2 receives the S-parameters read after DJCorrection, not values recomputed from
            // the refined terms.
            doSOLRThru_Phase2(notDoneTerms,doneTerms,thisPort,S11c,S12c,S21c,S22c);

        }
        /// <summary>
        /// check if the phase has been normalized satisfactorily.  be generous here to allow for deviations due
        /// to things like the line-thru device used in the S2 Reciprocal
        /// </summary>
        private bool checkPosQuad(double del_ph)
        {
            // C# % keeps the sign of the dividend, so for negative input adding 360 maps the
            // remainder into (0, 360]. For example, −30 gives 330 (accepted), −100 gives 260
            // (rejected) and −360 gives 360 (accepted). Positive input stays in [0, 360): 400
            // gives 40 (accepted), and 180 is rejected.
            bool retVal = false;

            if (del_ph < 0d)
            {
                if ((del_ph % 360d) + 360d <= 90d)
                    retVal = true;
                if ((del_ph % 360d) + 360d >= 270d)
                    retVal = true;
            }
            else
            {
                if ((del_ph % 360d) <= 90d)
                    retVal = true;
                if ((del_ph % 360d) >= 270d)
                    retVal = true;
            }
            return retVal;
        }
        /// <summary>
        /// Finishes the SOLR step from the corrected S-parameters. A still-unsolved load-match term
        /// comes from a one-port correction of the opposite port's T reading, and a still-unsolved
        /// transmission term comes from the closed formula below. Every term solved here is removed
        /// from notDoneTerms, and only the transmission terms are added to doneTerms.
        /// </summary>
        private void doSOLRThru_Phase2(List<AC_MiddleTierPublic.MTEnum.ErrorTerms> notDoneTerms, List<AC_MiddleTierPublic.MTEnum.ErrorTerms> doneTerms, AC_MiddleTierPublic.MTEnum.CalPortBit thisPort,
            DoubleComplexVector S11c, DoubleComplexVector S12c, DoubleComplexVector S21c, DoubleComplexVector S22c)
        {
            bool isXIso = false;
            bool isYIso;

            DoubleComplexVector S22cx = new DoubleComplexVector(NPoints);
            DoubleComplexVector S11cx = new DoubleComplexVector(NPoints);


            DoubleComplexVector Num = new DoubleComplexVector(NPoints);
            DoubleComplexVector Denom = new DoubleComplexVector(NPoints);
            DoubleComplexVector Delta2 = new DoubleComplexVector(NPoints);
            DoubleComplexVector delImped = new DoubleComplexVector(NPoints);



            isXIso = notDoneTerms.Contains(enumLMx);

            if (isXIso)
            {
                // Tyy is put in the strR22 slot and corrected on its own by DJ1PCorrection(yyport,
                // thisPort). Num/Denom then inverts S22' = S22 + S12·S21·Γ/(1 − S11·Γ) for Γ, with
                // S22cx as S22', and Γ becomes EPxL.
                DataIn(strR22, sData[Tyy]);
                DJ1PCorrection(yyport, thisPort);

                S22cx = (DoubleComplexVector)DataOut(strC22);
                Num = S22cx - S22c;
                Denom = (S12c * S21c) + (S11c * (S22cx - S22c));
                delImped = Num / Denom;

                for (int ider = 0; ider < NPoints; ider++)
                {
                    OCX[EPxL][ider] = new FloatComplex(delImped[ider].Real, delImped[ider].Imag);
                }

                notDoneTerms.Remove(enumLMx);
            }



            isYIso = notDoneTerms.Contains(enumLMy);
            if (isYIso)
            {
                // Mirror of the x case: Txx is corrected on its own through the xx port, and the
                // same inversion with S11 and S22 swapped gives EPyL.
                DataIn(strR11, sData[Txx]);
                DJ1PCorrection(xxport, thisPort);

                S11cx = (DoubleComplexVector)DataOut(strC11);

                Num = S11cx - S11c;
                Denom = S12c * S21c + S22c * (S11cx - S11c);

                delImped = Num / Denom;


                for (int ider = 0; ider < NPoints; ider++)
                {
                    OCX[EPyL][ider] = new FloatComplex(delImped[ider].Real, delImped[ider].Imag);
                }
                notDoneTerms.Remove(enumLMy);
            }

            // Delta2 here is the determinant of the corrected S matrix. ETyx comes from the Tyx
            // and Txx readings, S21c and the x-port one-port terms. It replaces the value left by
            // doSOLRThru only while yx is listed in notDoneTerms.
            Delta2 = (S11c * S22c) - (S12c * S21c);

            Num = (DoubleComplexVector)(-1 * S21c * (DoubleComplexVector)sData[Tyx] * (DoubleComplexVector)OCX[ETxx]);
            Denom = Delta2 * (DoubleComplexVector)OCX[EPxS] - S11c;

            Denom = (DoubleComplexVector)(sData[Txx] - OCX[EDx]) * Denom + Delta2 * (DoubleComplexVector)OCX[ETxx];

            delImped = Num / Denom;

            bool tmpbl = notDoneTerms.Contains(enumyx);

            if (tmpbl)
            {
                for (int ider = 0; ider < NPoints; ider++)
                    OCX[ETyx][ider] = new FloatComplex(delImped[ider].Real, delImped[ider].Imag);
                notDoneTerms.Remove(enumyx);
                doneTerms.Add(enumyx);
            }// __if (OneAvailable[yx])


            // Same formula for ETxy, using Txy, Tyy, S12c and the y-port terms.
            Num = (DoubleComplexVector)(-1 * S12c * (DoubleComplexVector)sData[Txy] * (DoubleComplexVector)OCX[ETyy]);
            Denom = Delta2 * (DoubleComplexVector)OCX[EPyS] - S22c;

            Denom = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]) * Denom + Delta2 * (DoubleComplexVector)OCX[ETyy];
            delImped = Num / Denom;

            tmpbl = notDoneTerms.Contains(enumxy);
            if (tmpbl)
            {
                for (int ider = 0; ider < NPoints; ider++)
                    OCX[ETxy][ider] = new FloatComplex(delImped[ider].Real, delImped[ider].Imag);
                notDoneTerms.Remove(enumxy);
                doneTerms.Add(enumxy);
            }// __if (OneAvailable[xy])


        }
        #endregion 4xSOLRT CAL ERROR EXTRACTION FORMULA
        ///////////////////////////////
        #region 4xSOLT CAL ERROR EXTRACTION FORMULA


        /// <summary>
        /// function to computes, using combination of two matrix and scalar error extraction method, the linear 
        /// network error coefficients based on the measured S-parameters using Short,Open and Load with 
        /// assumtion on Transmisson between two ports are in isolated or reciprical depends on the measurement 
        /// available. Have to run too 4xSOLT calibration to get the complete 12-terms coefficients  
        /// </summary>
        private void doSOLTThru(List<AC_MiddleTierPublic.MTEnum.ErrorTerms> notDoneTerms, List<AC_MiddleTierPublic.MTEnum.ErrorTerms> doneTerms, AC_MiddleTierPublic.MTEnum.CalPortBit thisPort)
        {
            // Known-thru path. Each load match is the opposite port's T reflection reading passed
            // through Γ = (M − ED)/(ET + ES·(M − ED)) and turned by the thru's round-trip phase.
            // Each transmission term is the raw reading times the one-way phase factor and (1 −
            // EPS·EPL·exp(−2jφ)).
            DoubleVector ZeroDC = new DoubleVector(NPoints, 0d);

            DoubleComplexVector d1 = new DoubleComplexVector(NPoints);
            DoubleComplexVector d2 = new DoubleComplexVector(NPoints);
            DoubleComplexVector d3 = new DoubleComplexVector(NPoints);

            DoubleVector PhaseShift = new DoubleVector(NPoints);
            bool tmpbl;

            // φ = TwoPidC · thru length · FreqAdj per point. DelLength = exp(jφ), DL2 = exp(2jφ)
            // and DLsq = exp(−2jφ), so DL2·DLsq = 1 at every point.
            PhaseShift = TwoPidC * myThruLength[(Utilities.CalPortBitField)thisPort] * FreqAdj;

            DoubleComplexVector DelLength = new DoubleComplexVector(ZeroDC, PhaseShift);
            DelLength = NMathFunctions.Exp(DelLength);
            PhaseShift = 2.0d * PhaseShift;
            DoubleComplexVector DL2 = new DoubleComplexVector(ZeroDC, PhaseShift);

            DL2 = NMathFunctions.Exp(DL2);
            PhaseShift = -1.0 * PhaseShift;
            DoubleComplexVector DLsq = new DoubleComplexVector(ZeroDC, PhaseShift);
            DLsq = NMathFunctions.Exp(DLsq);
            d1 = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
            d2 = d1 / ((DoubleComplexVector)OCX[ETyy] + (DoubleComplexVector)OCX[EPyS] * d1);
            d3 = DL2 * d2;
            // Written only while LMx is still to be solved. The term is removed from notDoneTerms
            // but not added to doneTerms, and the same holds for LMy below.
            tmpbl = notDoneTerms.Contains(enumLMx);
            if (tmpbl)
            {
                for (int ider = 0; ider < NPoints; ider++)
                    OCX[EPxL][ider] = new FloatComplex(d3[ider].Real, d3[ider].Imag);
                notDoneTerms.Remove(enumLMx);
            }// __if (OneAvailable[LMx])

            d1 = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
            d2 = d1 / ((DoubleComplexVector)OCX[ETxx] + (DoubleComplexVector)OCX[EPxS] * d1);
            d3 = DL2 * d2;
            tmpbl = notDoneTerms.Contains(enumLMy);
            if (tmpbl)
            {
                for (int ider = 0; ider < NPoints; ider++)
                    OCX[EPyL][ider] = new FloatComplex(d3[ider].Real, d3[ider].Imag);
                notDoneTerms.Remove(enumLMy);
            }// __if (OneAvailable[LMy])


            // Load match must be settled before this line, because ETyx uses EPyL (new or
            // existing) and ETxy uses EPxL. With zero load match the factor is 1, so ETyx reduces
            // to DelLength·Tyx.
            d1 = (DoubleComplexVector)(OCX[EPxS] * OCX[EPyL]);
            d2 = DelLength * (DoubleComplexVector)sData[Tyx] * ((DoubleComplex)1d - d1 * DLsq);

            tmpbl = notDoneTerms.Contains(enumyx);
            if (tmpbl)
            {
                for (int ider = 0; ider < NPoints; ider++)
                    OCX[ETyx][ider] = new FloatComplex(d2[ider].Real, d2[ider].Imag);
                notDoneTerms.Remove(enumyx);
                doneTerms.Add(enumyx);
            }// __if (OneAvailable[yx])

            d1 = (DoubleComplexVector)(OCX[EPxL] * OCX[EPyS]);
            d2 = DelLength * (DoubleComplexVector)sData[Txy] * ((DoubleComplex)1d - d1 * DLsq);

            tmpbl = notDoneTerms.Contains(enumxy);
            if (tmpbl)
            {
                for (int ider = 0; ider < NPoints; ider++)
                    OCX[ETxy][ider] = new FloatComplex(d2[ider].Real, d2[ider].Imag);
                notDoneTerms.Remove(enumxy);
                doneTerms.Add(enumxy);
            }// __if (OneAvailable[xy])
        }
        #endregion 4xSOLT CAL ERROR EXTRACTION FORMULA
    }
}
