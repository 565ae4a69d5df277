/*
 * Solves the thru error terms for one port pair from a thru measurement, in two ways. doSOLRThru
 * works without a given thru transmission. It removes switch ratios from the raw data and gets
 * ETxy/ETyx from a square root, choosing the sign by an expected thru delay. It then refines load
 * match and transmission in a fixed iteration over DJCorrection output, and hands those corrected
 * values to doSOLRThru_Phase2. doSOLTThru uses a phase rotation built from the thru length. Both
 * read sData and the shared OCX term vectors, write results back into OCX, and remove solved terms
 * from notDoneTerms.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    internal partial class CalSOLT4 : BaseCal
    {
        /// <summary>
        /// Works point by point over NPoints. EDx/EDy, EPxS/EPyS and ETxx/ETyy must already be in
        /// OCX, because every step divides by or combines with them. ETxy and ETyx are written here
        /// whatever notDoneTerms holds. EPxL and EPyL end with their earlier values unless their
        /// terms are pending, in which case doSOLRThru_Phase2 sets them.
        /// </summary>
        private void doSOLRThru(List<ErrorTerms> notDoneTerms, List<ErrorTerms> doneTerms, CalPortBit thisPort )
        {
            // RNum is all zeros and RDen all ones, so RDen_Dx below is 1+0j at every point and
            // acts as the unit value in the formulas that follow.
            DoubleVector RNum = (DoubleVector)new FloatVector(NPoints, 0);
            DoubleVector RDen = new DoubleVector(NPoints, 1);
            FloatComplexVector save_L_Rx = new FloatComplexVector(NPoints);
            FloatComplexVector save_L_Ry = new FloatComplexVector(NPoints);
            // Del_SW and Del_WS each pair a transmission ratio with a switch ratio (AyBy, AxBx),
            // and are used to take the switch effect out of the four raw ratios.
            DoubleComplexVector Del_SW = (DoubleComplexVector)(sData[Ryx] * sData[AyBy]);
            DoubleComplexVector Del_WS = (DoubleComplexVector)(sData[Rxy] * sData[AxBx]);
            DoubleComplexVector RDen_Dx = new DoubleComplexVector(RDen, RNum);
            // Temp is 1 minus the product of both transmission ratios and both switch ratios.
            // Example: with AyBy and AxBx both zero, Del_SW and Del_WS are zero, Temp is 1, and
            // R11d..R22d equal the raw Rxx..Ryy.
            DoubleComplexVector Temp = RDen_Dx - (DoubleComplexVector)(sData[Ryx] * sData[Rxy] * sData[AyBy] * sData[AxBx]);
            DoubleComplexVector R11d = ((DoubleComplexVector)sData[Rxx] - (DoubleComplexVector)sData[Rxy] * Del_SW) / Temp;
            DoubleComplexVector R12d = ((DoubleComplexVector)sData[Rxy] - (DoubleComplexVector)sData[Rxx] * Del_WS) / Temp;
            DoubleComplexVector R21d = ((DoubleComplexVector)sData[Ryx] - (DoubleComplexVector)sData[Ryy] * Del_SW) / Temp;
            DoubleComplexVector R22d = ((DoubleComplexVector)sData[Ryy] - (DoubleComplexVector)sData[Ryx] * Del_WS) / Temp;

            // Discrim is the determinant of the switch-corrected 2x2 R matrix and feeds
            // backOut[0,0] below.
            DoubleComplexVector Discrim = (R11d * R22d) - (R21d * R12d);

            DoubleVector One = new DoubleVector(NPoints, 1);
            Boolean doLMx = false;
            Boolean doLMy = false;

            DoubleVector eDFxy = new DoubleVector(NPoints);
            // Length over Light_Speed is scaled by 1e12, and frequency is divided by 1e9 in the
            // loop, so 0.36 turns their product into degrees: 1e9 Hz times 1e-12 s is 0.001 cycle,
            // which is 0.36 degrees.
            double Thru_Ang_Sense = myThruLength[(CalPortBitField)thisPort] / Light_Speed * 1e12;
            double Thru_Ang;
            double Thru_Ang_Fx;
            DoubleComplexMatrix backOut = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix onOut = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix invBack = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix Result = new DoubleComplexMatrix(2, 2);
            DoubleComplex OCX1;
            DoubleComplex Temp2;
            DoubleComplex Num1, Num2;
            DoubleComplexVector InvC12;

            InvC12 = new DoubleComplexVector(NPoints);

            // The flags are read before the loop because the loop overwrites EPxL/EPyL and must
            // know whether the old values have to be saved for restoring afterwards.
            doLMx = notDoneTerms.Contains(enumLMx);
            doLMy = notDoneTerms.Contains(enumLMy);

            // Per point, three 2x2 matrices are built: backOut from the corrected R values (each
            // entry over R21d), onOut from the x-side terms over ETxx, and invBack from the y-side
            // terms over ETyy.
            for (int i = 0; i < NPoints; i++)
            {
                backOut[0, 0] = -Discrim[i] / R21d[i];
                backOut[0, 1] = R11d[i] / R21d[i];
                backOut[1, 0] = -R22d[i] / R21d[i];
                backOut[1, 1] = RDen_Dx[i] / R21d[i];
                // OCX1 and Temp2 hold EDx*EPxS - ETxx and EDy*EPyS - ETyy, reused in the [0,0] and
                // [1,1] entries.
                OCX1 = (DoubleComplex)(OCX[EDx][i] * OCX[EPxS][i] - OCX[ETxx][i]);
                Temp2 = (DoubleComplex)(OCX[EDy][i] * OCX[EPyS][i] - OCX[ETyy][i]);
                onOut[0, 0] = -OCX1 / (DoubleComplex)OCX[ETxx][i];
                onOut[0, 1] = (DoubleComplex)(OCX[EDx][i] / OCX[ETxx][i]);
                onOut[1, 0] = (DoubleComplex)(-OCX[EPxS][i] / OCX[ETxx][i]);
                onOut[1, 1] = RDen_Dx[i] / (DoubleComplex)OCX[ETxx][i];
                invBack[0, 0] = RDen_Dx[i] / (DoubleComplex)OCX[ETyy][i];
                invBack[0, 1] = (DoubleComplex)(-OCX[EPyS][i] / OCX[ETyy][i]);
                invBack[1, 0] = (DoubleComplex)(OCX[EDy][i] / OCX[ETyy][i]);
                invBack[1, 1] = -Temp2 / (DoubleComplex)OCX[ETyy][i];
                Num1 = NMathFunctions.Determinant(backOut);
                Num2 = NMathFunctions.Determinant(onOut);
                Temp2 = NMathFunctions.Determinant(invBack);
                // InvC12 comes from a square root, so it is fixed only up to sign; the root that
                // Sqrt returns is tried first.
                InvC12[i] = NMathFunctions.Sqrt(Num1 * Temp2 / Num2);
                // The product inverse(onOut)·backOut·invBack is formed so that InvC12 over its
                // [1,1] entry gives the value whose phase is checked against the expected thru
                // delay.
                Result = myMatrixInverse(onOut);
                Result = NMathFunctions.Product(Result, backOut);
                Result = NMathFunctions.Product(Result, invBack);
                OCX1 = InvC12[i] / Result[1, 1];
                // Expected phase in degrees, then minus the measured phase of OCX1, converted from
                // radians by 180/pi. Example: at 2 GHz with Thru_Ang_Sense of 50 the expected part
                // is -2*50*0.36 = -36 degrees.
                Thru_Ang_Fx = -(FreqAdj[i] / 1e9) * Thru_Ang_Sense * 0.36;
                Thru_Ang = Thru_Ang_Fx - DoubleComplex.Arg(OCX1) * 180 / 3.141592653589793;
                // When checkPosQuad rejects the difference, the other root is used. RDen_Dx is 1,
                // so this is the negated root, and OCX1 is recomputed from it.
                if (!checkPosQuad(Thru_Ang))
                {
                    InvC12[i] = -RDen_Dx[i] * NMathFunctions.Sqrt(Num1 * Temp2 / Num2);
                    Result = myMatrixInverse(onOut);
                    Result = NMathFunctions.Product(Result, backOut);
                    Result = NMathFunctions.Product(Result, invBack);
                    OCX1 = InvC12[i] / Result[1, 1];
                }
                // ETxy = InvC12*ETyy and ETyx = ETxx/InvC12, so their product equals ETxx*ETyy
                // whichever root was kept. Both are stored as single precision.
                Temp2 = InvC12[i] * (DoubleComplex)OCX[ETyy][i];
                OCX[ETxy][i] = new FloatComplex(Temp2.Real, Temp2.Imag);
                Temp2 = (DoubleComplex)OCX[ETxx][i] / InvC12[i];
                OCX[ETyx][i] = new FloatComplex(Temp2.Real, Temp2.Imag);
                // Load match is seeded with source match for the steps that follow. When the term
                // is not pending, the prior value is saved first and put back after the iteration.
                if (doLMx)
                {
                    OCX[EPxL][i] = OCX[EPxS][i];
                }
                else
                {
                    save_L_Rx[i] = OCX[EPxL][i];
                    OCX[EPxL][i] = OCX[EPxS][i];
                }
                if (doLMy)
                {
                    OCX[EPyL][i] = OCX[EPyS][i];
                }
                else
                {
                    save_L_Ry[i] = OCX[EPyL][i];
                    OCX[EPyL][i] = OCX[EPyS][i];
                }
            }

            // The switch-corrected R values go through DJCorrection with the terms just set,
            // including the seeded load match. The results come back as C11c..C22c, stay fixed for
            // the rest of this method and are passed to phase 2.
            DataIn(strR11, R11d);
            DataIn(strR12, R12d);
            DataIn(strR21, R21d);
            DataIn(strR22, R22d);
            DJCorrection(thisPort);
            DoubleComplexVector C11c = (DoubleComplexVector)DataOut(strC11);
            DoubleComplexVector C12c = (DoubleComplexVector)DataOut(strC12);
            DoubleComplexVector C21c = (DoubleComplexVector)DataOut(strC21);
            DoubleComplexVector C22c = (DoubleComplexVector)DataOut(strC22);

            DoubleComplexVector Dfx = new DoubleComplexVector(NPoints);
            DoubleComplexVector Df_Fx = new DoubleComplexVector(NPoints);
            DoubleComplexVector DfxL = new DoubleComplexVector(NPoints);
            DoubleComplexVector OCX2 = new DoubleComplexVector(NPoints);
            DoubleComplexVector OCY2 = new DoubleComplexVector(NPoints);
            DoubleComplex Df_F;

            // First load-match estimate. Temp2 and Num2 are 1 plus each side's one-port term, and
            // Dfx is their product. Df_Fx is the product of the transmission ratios over
            // ETxy*ETyx. OCX2 and OCY2 are kept because every later pass reuses them unchanged.
            for (int i = 0; i < NPoints; i++)
            {
                OCX1 = (DoubleComplex)(sData[Rxx][i] - OCX[EDx][i]);
                Df_F = (DoubleComplex)(sData[Ryy][i] - OCX[EDy][i]);
                Temp2 = RDen_Dx[i] + (OCX1 * (DoubleComplex)OCX[EPxS][i] / (DoubleComplex)OCX[ETxx][i]);
                Num2 = RDen_Dx[i] + (Df_F * (DoubleComplex)OCX[EPyS][i] / (DoubleComplex)OCX[ETyy][i]);
                Dfx[i] = Temp2 * Num2;
                Df_Fx[i] = (DoubleComplex)(sData[Ryx][i] * sData[Rxy][i] / (OCX[ETxy][i] * OCX[ETyx][i]));
                OCX2[i] = OCX1 * Num2 / (DoubleComplex)OCX[ETxx][i];
                OCY2[i] = Df_F * Temp2 / (DoubleComplex)OCX[ETyy][i];
                OCX1 = OCX2[i] - (C11c[i] * Dfx[i]);
                Df_F = OCY2[i] - (C22c[i] * Dfx[i]);
                // EPyL is solved with the current EPxL, then EPxL with the new EPyL, then EPyL
                // again with the new EPxL. The order matters because each solve reads the other's
                // latest value.
                Temp2 = Df_Fx[i] * (RDen_Dx[i] + (C11c[i] * (DoubleComplex)OCX[EPxL][i]));
                Num2 = OCX1 / Temp2;
                OCX[EPyL][i] = new FloatComplex(Num2.Real, Num2.Imag);

                Num2 = Df_Fx[i] * (RDen_Dx[i] + (C22c[i] * (DoubleComplex)OCX[EPyL][i]));
                Num1 = Df_F / Num2;
                OCX[EPxL][i] = new FloatComplex(Num1.Real, Num1.Imag);

                Temp2 = Df_Fx[i] * (RDen_Dx[i] + (C11c[i] * (DoubleComplex)OCX[EPxL][i]));
                Num2 = OCX1 / Temp2;
                OCX[EPyL][i] = new FloatComplex(Num2.Real, Num2.Imag);
            }

            DoubleComplexVector ONE = new DoubleComplexVector(NPoints);
            DoubleComplexVector OCY4 = new DoubleComplexVector(NPoints);
            DoubleComplexVector OCY5 = new DoubleComplexVector(NPoints);
            DoubleComplexVector OCY1 = new DoubleComplexVector(NPoints);
            DoubleComplex Df_F0;
            // From the load match just found, candidate transmission terms are built: OCY4 for
            // ETyx and OCY5 for ETxy. They divide by C21c or C12c and by Df_F0.
            for (int i = 0; i < NPoints; i++)
            {
                OCX1 = (DoubleComplex)(sData[Rxx][i] - OCX[EDx][i]);
                Temp2 = (DoubleComplex)(sData[Ryy][i] - OCX[EDy][i]);
                Num1 = RDen_Dx[i] + (OCX1 * (DoubleComplex)OCX[EPxS][i] / (DoubleComplex)OCX[ETxx][i]);
                Num2 = RDen_Dx[i] + (Temp2 * (DoubleComplex)OCX[EPyS][i] / (DoubleComplex)OCX[ETyy][i]);
                // DfxL brings both load matches into the loop term, and Df_F0 is the product of
                // the two one-port factors minus it.
                DfxL[i] = (DoubleComplex)(sData[Ryx][i] * sData[Rxy][i] * OCX[EPyL][i] * OCX[EPxL][i] / (OCX[ETxy][i] * OCX[ETyx][i]));
                Df_F0 = (Num1 * Num2) - DfxL[i];
                Df_F = RDen_Dx[i] + (OCX1 * (DoubleComplex)(OCX[EPxS][i] - OCX[EPxL][i]) / (DoubleComplex)OCX[ETxx][i]);
                Num2 = RDen_Dx[i] + (Temp2 * (DoubleComplex)(OCX[EPyS][i] - OCX[EPyL][i]) / (DoubleComplex)OCX[ETyy][i]);
                OCY4[i] = (DoubleComplex)sData[Ryx][i] * Num2 / (C21c[i] * Df_F0);
                OCY5[i] = (DoubleComplex)sData[Rxy][i] * Df_F / (C12c[i] * Df_F0);
            }

            // Five passes, with no convergence test. Each pass installs the last transmission
            // estimate, re-solves load match in the same y, x, y order, then re-solves ETyx and
            // ETxy. C11c..C22c, Dfx, OCX2 and OCY2 are not recomputed, so only the transmission
            // and load-match terms move between passes.
            for (int ITER = 0; ITER < 5; ITER++)
            {

                for (int i = 0; i < NPoints; i++)
                {
                    OCX[ETyx][i] = new FloatComplex(OCY4[i].Real, OCY4[i].Imag);
                    OCX[ETxy][i] = new FloatComplex(OCY5[i].Real, OCY5[i].Imag);
                    Df_Fx[i] = (DoubleComplex)(sData[Ryx][i] * sData[Rxy][i] / (OCX[ETxy][i] * OCX[ETyx][i]));

                    OCX1 = (DoubleComplex)OCX2[i] - (DoubleComplex)C11c[i] * (DoubleComplex)Dfx[i];
                    Temp2 = OCY2[i] - (DoubleComplex)C22c[i] * (DoubleComplex)Dfx[i];
                    Num2 = Df_Fx[i] * (RDen_Dx[i] + (DoubleComplex)C11c[i] * (DoubleComplex)OCX[EPxL][i]);
                    Num1 = (DoubleComplex)OCX1 / Num2;

                    OCX[EPyL][i] = new FloatComplex(Num1.Real, Num1.Imag);

                    Num1 = Df_Fx[i] * (RDen_Dx[i] + (DoubleComplex)C22c[i] * (DoubleComplex)OCX[EPyL][i]);
                    Num2 = (DoubleComplex)Temp2 / Num1;
                    OCX[EPxL][i] = new FloatComplex(Num2.Real, Num2.Imag);

                    Num1 = Df_Fx[i] * (RDen_Dx[i] + (DoubleComplex)C11c[i] * (DoubleComplex)OCX[EPxL][i]);
                    Num2 = (DoubleComplex)OCX1 / Num1;
                    OCX[EPyL][i] = new FloatComplex(Num2.Real, Num2.Imag);

                    // These rebuild the same one-port factors as the pass before the loop, now
                    // with the updated EPxL and EPyL entering DfxL, Df_F and Num2.
                    OCX1 = (DoubleComplex)(sData[Rxx][i] - OCX[EDx][i]);
                    Temp2 = (DoubleComplex)(sData[Ryy][i] - OCX[EDy][i]);
                    Num1 = RDen_Dx[i] + (OCX1 * (DoubleComplex)OCX[EPxS][i] / (DoubleComplex)OCX[ETxx][i]);
                    Num2 = RDen_Dx[i] + (Temp2 * (DoubleComplex)OCX[EPyS][i] / (DoubleComplex)OCX[ETyy][i]);
                    DfxL[i] = (DoubleComplex)(sData[Ryx][i] * sData[Rxy][i] * OCX[EPyL][i] * OCX[EPxL][i] / (OCX[ETxy][i] * OCX[ETyx][i]));
                    Df_F0 = (Num1 * Num2) - DfxL[i];
                    Df_F = RDen_Dx[i] + (OCX1 * (DoubleComplex)(OCX[EPxS][i] - OCX[EPxL][i]) / (DoubleComplex)OCX[ETxx][i]);
                    Num2 = RDen_Dx[i] + (Temp2 * (DoubleComplex)(OCX[EPyS][i] - OCX[EPyL][i]) / (DoubleComplex)OCX[ETyy][i]);

                    Temp2 = (DoubleComplex)sData[Ryx][i] * Num2 / (C21c[i] * Df_F0);
                    OCX[ETyx][i] = new FloatComplex(Temp2.Real, Temp2.Imag);
                    Temp2 = (DoubleComplex)sData[Rxy][i] * Df_F / (C12c[i] * Df_F0);
                    OCX[ETxy][i] = new FloatComplex(Temp2.Real, Temp2.Imag);

                    // Estimates go through FloatComplex, so the next pass starts from the
                    // single-precision value held in OCX.
                    OCY4[i] = (DoubleComplex)new FloatComplex(OCX[ETyx][i].Real, OCX[ETyx][i].Imag);
                    OCY5[i] = (DoubleComplex)new FloatComplex(OCX[ETxy][i].Real, OCX[ETxy][i].Imag);
                }
            }

            // Load match that is not pending gets back the values saved in the first loop, which
            // undoes the seed and the iteration results. Pending load match keeps its iterated
            // value until phase 2 overwrites it.
            if (!doLMx)
                for (int i = 0; i < NPoints; i++)
                    OCX[EPxL][i] = save_L_Rx[i];
            if (!doLMy)
                for (int i = 0; i < NPoints; i++)
                    OCX[EPyL][i] = save_L_Ry[i];


            // second phase correction
            doSOLRThru_Phase2(notDoneTerms, doneTerms, thisPort, C11c, C12c, C21c, C22c);

        }
        /// <summary>
        /// Uses the corrected thru values from doSOLRThru (passed in as S11c..S22c) together with
        /// the thru reflection ratios to set pending load-match and transmission terms. Each block
        /// runs only when its term is in notDoneTerms. Solved load-match terms are only removed
        /// from notDoneTerms, while solved transmission terms are also added to doneTerms.
        /// </summary>
        private void doSOLRThru_Phase2(List<ErrorTerms> notDoneTerms, List<ErrorTerms> doneTerms, CalPortBit thisPort, DoubleComplexVector S11c, DoubleComplexVector S12c, DoubleComplexVector S21c, DoubleComplexVector S22c )
        {
            Boolean doLMx = false;
            Boolean doLMy = false;
            DoubleComplexVector R11 = new DoubleComplexVector(NPoints);
            DoubleComplexVector R22 = new DoubleComplexVector(NPoints);
            DoubleComplexVector Diff11 = new DoubleComplexVector(NPoints);
            DoubleComplexVector Diff22 = new DoubleComplexVector(NPoints);
            DoubleComplexVector Num = new DoubleComplexVector(NPoints);
            DoubleComplexVector Den = new DoubleComplexVector(NPoints);
            DoubleComplexVector Disc = new DoubleComplexVector(NPoints);
            DoubleComplexVector Denom2 = new DoubleComplexVector(NPoints);

            doLMx = notDoneTerms.Contains(enumLMx);
            // Tyy is one-port corrected on yyport via DJ1PCorrection and read back from C22 as
            // R22. Then EPxL = (R22 - S22c)/(S12c*S21c + S11c*(R22 - S22c)). Example: where R22
            // equals S22c, the numerator is zero and EPxL is 0.
            if (doLMx)
            {
                DataIn(strR22, sData[Tyy]);
                DJ1PCorrection(yyport, thisPort);
                R22 = (DoubleComplexVector)DataOut(strC22);

                Diff22 = R22 - S22c;
                Disc = S12c * S21c + S11c * (R22 - S22c);
                Num = Diff22 / Disc;
                for (int i = 0; i < NPoints; i++)
                    OCX[EPxL][i] = new FloatComplex(Num[i].Real, Num[i].Imag);

                notDoneTerms.Remove(enumLMx);
            }
            doLMy = notDoneTerms.Contains(enumLMy);

            // Mirror of the block above: Txx corrected on xxport gives R11, and EPyL = (R11 -
            // S11c)/(S12c*S21c + S22c*(R11 - S11c)).
            if (doLMy)
            {
                DataIn(strR11, sData[Txx]);
                DJ1PCorrection(xxport, thisPort);
                R11 = (DoubleComplexVector)DataOut(strC11);
                Diff11 = R11 - S11c;
                Disc = S12c * S21c + S22c * (R11 - S11c);
                Num = Diff11 / Disc;
                for (int i = 0; i < NPoints; i++)
                    OCX[EPyL][i] = new FloatComplex(Num[i].Real, Num[i].Imag);

                notDoneTerms.Remove(enumLMy);
            }

            // Disc is the determinant of the corrected thru matrix. ETyx is -S21c*Tyx*ETxx / ((Txx
            // - EDx)(Disc*EPxS - S11c) + Disc*ETxx). It is computed every time but stored only
            // when enumyx is pending.
            Disc = (S11c * S22c) - (S12c * S21c);
            Num = -S21c * (DoubleComplexVector)sData[Tyx] * (DoubleComplexVector)OCX[ETxx];
            Den = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
            Diff11 = (Disc * (DoubleComplexVector)OCX[EPxS]) - S11c;
            R22 = Disc * (DoubleComplexVector)OCX[ETxx];
            Denom2 = Num / ((Den * Diff11) + R22);
            // doLMy is reused here as the flag for a transmission term, not for load match.
            doLMy = notDoneTerms.Contains(enumyx);
            if (doLMy)
            {
                for (int i = 0; i < NPoints; i++)
                    OCX[ETyx][i] = new FloatComplex(Denom2[i].Real, Denom2[i].Imag);

                notDoneTerms.Remove(enumyx);
                // 1 var cal all done
                doneTerms.Add(enumyx);
            }

            // Mirror for ETxy, using S12c, Txy and the y-side terms EDy, EPyS and ETyy, with S22c
            // in place of S11c.
            Num = -S12c * (DoubleComplexVector)sData[Txy] * (DoubleComplexVector)OCX[ETyy];
            Den = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
            Diff11 = (Disc * (DoubleComplexVector)OCX[EPyS]) - S22c;
            R22 = Disc * (DoubleComplexVector)OCX[ETyy];
            Denom2 = Num / ((Den * Diff11) + R22);
            doLMy = notDoneTerms.Contains(enumxy);
            if (doLMy)
            {
                for (int i = 0; i < NPoints; i++)
                    OCX[ETxy][i] = new FloatComplex(Denom2[i].Real, Denom2[i].Imag);

                notDoneTerms.Remove(enumxy);

                // 1 var cal all done
                doneTerms.Add(enumxy);
            }

        }

        /// <summary>
        /// Thru of known length: a phase rotation built from myThruLength takes the place of the
        /// square-root solve. Load match is set first because the transmission formulas read EPyL
        /// and EPxL. Terms are written to OCX only when pending.
        /// </summary>
        protected void doSOLTThru(List<ErrorTerms> notDoneTerms, List<ErrorTerms> doneTerms, CalPortBit thisPort )
        {
            // OnVec supplies zero real parts, so each complex vector built from it is purely
            // imaginary before Exp.
            DoubleVector OnVec = new DoubleVector(NPoints, 0.0);
            DoubleComplexVector RDen2_Lx = new DoubleComplexVector(NPoints);
            DoubleComplexVector Diff = new DoubleComplexVector(NPoints);
            DoubleComplexVector Prod33xDx = new DoubleComplexVector(NPoints);
            Boolean doLMx = false;
            DoubleVector angles = new DoubleVector(NPoints);

            // angles is TwoPidC times length times FreqAdj per point. angComp1 is exp(j·angles),
            // angComp1x is exp(j·2·angles) and angComp1N1 is exp(-j·2·angles). Example: an angle
            // of pi/2 gives angComp1 = j, angComp1x = -1 and angComp1N1 = -1.
            angles = TwoPidC * myThruLength[(CalPortBitField)thisPort] * FreqAdj;
            DoubleComplexVector angComp1 = new DoubleComplexVector(OnVec, angles);
            angComp1 = NMathFunctions.Exp(angComp1);
            angles = 2.0 * angles;
            DoubleComplexVector angComp1x = new DoubleComplexVector(OnVec, angles);
            angComp1x = NMathFunctions.Exp(angComp1x);
            angles = -angles;
            DoubleComplexVector angComp1N1 = new DoubleComplexVector(OnVec, angles);
            angComp1N1 = NMathFunctions.Exp(angComp1N1);

            // The y-side reflection is one-port corrected as (Tyy - EDy)/(ETyy + EPyS*(Tyy -
            // EDy)). Rotated by angComp1x, it becomes the value stored in EPxL.
            Diff = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
            RDen2_Lx = Diff / ((DoubleComplexVector)OCX[ETyy] + (DoubleComplexVector)OCX[EPyS] * Diff);
            Prod33xDx = angComp1x * RDen2_Lx;
            doLMx = notDoneTerms.Contains(enumLMx);
            if (doLMx)
            {
                for (int i = 0; i < NPoints; i++)
                    OCX[EPxL][i] = new FloatComplex(Prod33xDx[i].Real, Prod33xDx[i].Imag);

                notDoneTerms.Remove(enumLMx);
            }

            // Same with x-side terms and Txx; the rotated result goes to EPyL. doLMx is reused to
            // test enumLMy.
            Diff = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
            RDen2_Lx = Diff / ((DoubleComplexVector)OCX[ETxx] + (DoubleComplexVector)OCX[EPxS] * Diff);
            Prod33xDx = angComp1x * RDen2_Lx;
            doLMx = notDoneTerms.Contains(enumLMy);
            if (doLMx)
            {
                for (int i = 0; i < NPoints; i++)
                    OCX[EPyL][i] = new FloatComplex(Prod33xDx[i].Real, Prod33xDx[i].Imag);

                notDoneTerms.Remove(enumLMy);
            }

            // ETyx = angComp1 * Tyx * (1 - EPxS*EPyL*angComp1N1). EPyL is the value set just
            // above, or its earlier value when it was not pending.
            Prod33xDx = (DoubleComplexVector)(OCX[EPxS] * OCX[EPyL]);
            Diff = angComp1 * (DoubleComplexVector)sData[Tyx] * (new DoubleComplex(1.0, 0) - Prod33xDx * angComp1N1);
            doLMx = notDoneTerms.Contains(enumyx);
            if (doLMx)
            {
                for (int i = 0; i < NPoints; i++)
                    OCX[ETyx][i] = new FloatComplex(Diff[i].Real, Diff[i].Imag);

                notDoneTerms.Remove(enumyx);
                // 1 var cal all done
                doneTerms.Add(enumyx);
            }

            // The raw ratio and the intermediate vectors go out through writeStandard, whether or
            // not ETyx was stored. The integer value of Tyx picks which name set is written, and
            // any other value writes only the SDATA entry.
            writeStandard("SDATA_T31", sData[Tyx]);
            switch (Tyx)
            {
                case 13:
                    writeStandard("DC1_T12", Prod33xDx);
                    writeStandard("DC5_T12", angComp1);
                    writeStandard("DC6_T12", angComp1N1);
                    writeStandard("DC9_T12", Diff);
                    break;
                case 14:
                    writeStandard("DC1_T21", Prod33xDx);
                    writeStandard("DC5_T21", angComp1);
                    writeStandard("DC6_T21", angComp1N1);
                    writeStandard("DC9_T21", Diff);
                    break;
                case 17:
                    writeStandard("DC1_T13", Prod33xDx);
                    writeStandard("DC5_T13", angComp1);
                    writeStandard("DC6_T13", angComp1N1);
                    writeStandard("DC9_T13", Diff);
                    break;
                case 18:
                    writeStandard("DC1_T31", Prod33xDx);
                    writeStandard("DC5_T31", angComp1);
                    writeStandard("DC6_T31", angComp1N1);
                    writeStandard("DC9_T31", Diff);
                    break;
            }

            // Same for ETxy with EPxL*EPyS and Txy. EPxL is the value set earlier in this method
            // when it was pending.
            Prod33xDx = (DoubleComplexVector)(OCX[EPxL] * OCX[EPyS]);
            Diff = angComp1 * (DoubleComplexVector)sData[Txy] * (new DoubleComplex(1.0, 0) - Prod33xDx * angComp1N1);
            doLMx = notDoneTerms.Contains(enumxy);
            if (doLMx)
            {
                for (int i = 0; i < NPoints; i++)
                    OCX[ETxy][i] = new FloatComplex(Diff[i].Real, Diff[i].Imag);

                notDoneTerms.Remove(enumxy);
                // 1 var cal all done
                doneTerms.Add(enumxy);
            }

            // Same output step as for ETyx, keyed on the value of Txy.
            writeStandard("SDATA_T13", sData[Txy]);
            switch (Txy)
            {
                case 13:
                    writeStandard("DC1_T12", Prod33xDx);
                    writeStandard("DC5_T12", angComp1);
                    writeStandard("DC6_T12", angComp1N1);
                    writeStandard("DC9_T12", Diff);
                    break;
                case 14:
                    writeStandard("DC1_T21", Prod33xDx);
                    writeStandard("DC5_T21", angComp1);
                    writeStandard("DC6_T21", angComp1N1);
                    writeStandard("DC9_T21", Diff);
                    break;
                case 17:
                    writeStandard("DC1_T13", Prod33xDx);
                    writeStandard("DC5_T13", angComp1);
                    writeStandard("DC6_T13", angComp1N1);
                    writeStandard("DC9_T13", Diff);
                    break;
                case 18:
                    writeStandard("DC1_T31", Prod33xDx);
                    writeStandard("DC5_T31", angComp1);
                    writeStandard("DC6_T31", angComp1N1);
                    writeStandard("DC9_T31", Diff);
                    break;
            }

        }


    }
}
