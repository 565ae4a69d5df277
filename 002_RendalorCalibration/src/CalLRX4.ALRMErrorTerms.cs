/*
 * Derives per-frequency two-port error terms for ports x and y from the measured thru, short, open
 * and load data in sData, and writes them into OCX. The measured thru is first corrected by the
 * AxBx/AyBy terms. A first pass over start..stop then solves a quadratic per point for two
 * candidate roots and picks their order from the phase of a predicted reflection. A delay estimate
 * is taken from a weighted average in the 20 to 60 GHz range and refined by a grid search. A last
 * pass turns the roots and that delay into the x terms, then the y terms, then the load-match and
 * transmission terms, in that order.
 */
using System;

using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    partial class CalLRX4 : BaseCal
    {
        /// <summary>
        /// Only indices start..stop-1 are computed; other entries of the working vectors and of OCX
        /// are not written here, and the results for band 2 come from the LL* data indices and
        /// strDevice3 instead of the band-1 set.
        /// </summary>
        protected virtual void Perform_12TCal_ALRM(int start, int stop, int band)
        {
            string strxport = xxport.ToString();
            string stryport = yyport.ToString();
            int Lx = this.Lx;
            int Ly = this.Ly;
            int Txx = this.Txx;
            int Txy = this.Txy;
            int Tyx = this.Tyx;
            int Tyy = this.Tyy;
            int AxBx = this.AxBx;
            int AyBy = this.AyBy;
            // Also sets the ThruLength field as a side effect, so it holds the length of whichever
            // device the band selects.
            double difflen = GetCalStandardModelParam(this.strDevice1, "LENGTH");
            FloatComplexVector phaseMF = base.GetCalStandardModel(this.strDevice1);
            if (band == 2)
            {
                Lx = LLx;
                Ly = LLy;
                Txx = LLxx;
                Txy = LLxy;
                Tyx = LLyx;
                Tyy = LLyy;
                AxBx = LLAxBx;
                AyBy = LLAyBy;
                difflen = GetCalStandardModelParam(this.strDevice3, "LENGTH");
                phaseMF = base.GetCalStandardModel(this.strDevice3);
            }
            // Any RefPlane other than SWAXIS gives 0; only the value 1 later replaces the phaseMF
            // exponentials by unity.
            double RefPlaneinf = 1;
            if (RefPlane == AC_MiddleTierPublic.MTEnum.LRXRefPlaneLocation.SWAXIS)
                RefPlaneinf = 1;
            else
                RefPlaneinf = 0;
            ThruLength = difflen;
            double RefZoinf = RefImpedance;

            DoubleVector Zeros1 = (DoubleVector)new FloatVector(NPoints, 0);
            DoubleVector ones = new DoubleVector(NPoints, 1);
            DoubleComplexVector Zeros = new DoubleComplexVector(Zeros1, Zeros1);
            DoubleComplexVector y1xy1y = (DoubleComplexVector)(sData[Tyx] * sData[AyBy]);
            DoubleComplexVector x1xy1y = (DoubleComplexVector)(sData[Txy] * sData[AxBx]);
            DoubleComplexVector ones1 = new DoubleComplexVector(ones, Zeros1);
            // Ck, Ak, Bk and Dk divide the raw thru terms by DenX = 1 - Tyx*Txy*AyBy*AxBx, so a
            // DenX of zero at any point yields infinite or NaN terms for that point.
            DoubleComplexVector DenX = ones1 - (DoubleComplexVector)(sData[Tyx] * sData[Txy] * sData[AyBy] * sData[AxBx]);
            DoubleComplexVector Ck = ((DoubleComplexVector)sData[Txx] - (DoubleComplexVector)sData[Txy] * y1xy1y) / DenX;
            DoubleComplexVector Ak = ((DoubleComplexVector)sData[Txy] - (DoubleComplexVector)sData[Txx] * x1xy1y) / DenX;
            DoubleComplexVector Bk = ((DoubleComplexVector)sData[Tyx] - (DoubleComplexVector)(sData[Tyy]) * y1xy1y) / DenX;
            DoubleComplexVector Dk = ((DoubleComplexVector)sData[Tyy] - (DoubleComplexVector)sData[Tyx] * x1xy1y) / DenX;

            DoubleComplexVector phiX = (DoubleComplexVector)GetCalPhaseModel("O" + strxport);
            DoubleComplexVector phiY = (DoubleComplexVector)GetCalPhaseModel("O" + stryport);

            DoubleVector propX = GetCalBetaModel("O" + strxport);

            DoubleComplexVector SOX = (DoubleComplexVector)sData[Ox];
            DoubleComplexVector SOY = (DoubleComplexVector)sData[Oy];
            DoubleComplexMatrix SA = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix SAinv = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix S0 = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix S0aux2 = new DoubleComplexMatrix(2, 2);

            DoubleComplexVector phaseflag = new DoubleComplexVector(NPoints);

            DoubleComplexVector Z21A = new DoubleComplexVector(NPoints);
            DoubleComplexVector Z11A = new DoubleComplexVector(NPoints);
            DoubleComplexVector Z21B = new DoubleComplexVector(NPoints);
            DoubleComplexVector Z11B = new DoubleComplexVector(NPoints);
            DoubleComplexVector Z21C = new DoubleComplexVector(NPoints);
            DoubleComplexVector Z11C = new DoubleComplexVector(NPoints);
            DoubleComplexVector Z21all = new DoubleComplexVector(NPoints);
            DoubleComplexVector Z21 = new DoubleComplexVector(NPoints);
            DoubleVector delaycomb = new DoubleVector(NPoints);
            #region Accross Frequency
            DoubleComplex g, h, L, P, V, Q1, Q2, TG, TH, TL, TP, TV, TQ1, TQ2, ROut, propL, ZSx, ZSy, ZOy, Root1, Root2, Zr, phaseDiff;
            double arg;
            for (int i = start; i < stop; i++)
            {

                // g, h, L and P all divide by 2*Bk, so a zero Bk makes every term at this point
                // non-finite; they are kept in Z11A, Z11B, Z11C and Z21A for the S0 matrix in the
                // final pass.
                g = ((1 + Ck[i]) * (1 - Dk[i]) + Bk[i] * Ak[i]) / (2 * Bk[i]);
                h = ((1 + Ck[i]) * (1 + Dk[i]) - Bk[i] * Ak[i]) / (2 * Bk[i]);
                L = ((1 - Ck[i]) * (1 - Dk[i]) - Bk[i] * Ak[i]) / (2 * Bk[i]);
                P = ((1 - Ck[i]) * (1 + Dk[i]) + Bk[i] * Ak[i]) / (2 * Bk[i]);
                Z11A[i] = g;
                Z11B[i] = h;
                Z11C[i] = L;
                Z21A[i] = P;

                // Each reflection S is mapped to (1+S)/(1-S), the normalized impedance; S equal to
                // 1 divides by zero.
                ZSx = (DoubleComplex)((sData[Sx][i] + 1) / (-sData[Sx][i] + 1));
                ZSy = (DoubleComplex)((sData[Sy][i] + 1) / (-sData[Sy][i] + 1));
                phaseflag[i] = (DoubleComplex)((sData[Ox][i] + 1) / (-sData[Ox][i] + 1));
                ZOy = (DoubleComplex)((sData[Oy][i] + 1) / (-sData[Oy][i] + 1));
                Z21all[i] = (DoubleComplex)((sData[Lx][i] + 1) / (-sData[Lx][i] + 1));
                V = g * ZSy - h + L * ZSx * ZSy - P * ZSx;
                TG = 2 * P - 2 * L * ZSy;
                TH = 2 * g * ZSx * ZSy - 2 * h * ZSx;
                TL = g * ZOy - h + L * phaseflag[i] * ZOy - P * phaseflag[i];
                TP = 2 * P - 2 * L * ZOy;
                TV = 2 * g * phaseflag[i] * ZOy - 2 * h * phaseflag[i];
                // Root1 and Root2 are the two solutions of x^2 - Q1*x + Q2 = 0, since their sum is
                // Q1 and their product Q2.
                Q1 = (TH * TP - TV * TG) / (V * TP - TG * TL);
                Q2 = (TV * V - TH * TL) / (V * TP - TG * TL);
                Root1 = 0.5 * (Q1 + NMathFunctions.Sqrt(Q1 * Q1 - 4 * Q2));
                Root2 = 0.5 * (Q1 - NMathFunctions.Sqrt(Q1 * Q1 - 4 * Q2));
                Z21B[i] = Root1;
                Z21C[i] = Root2;

                // ROut uses Root1 as Z21B; its phase after the phiX and line terms decides the
                // order: if the magnitude of that angle exceeds pi/2 the roots are swapped,
                // otherwise Root1 stays as Z21B.
                TQ1 = (Z21B[i] - Z21all[i]) / (Z21all[i] - Z21C[i]);
                TQ2 = TQ1 * (phaseflag[i] - Z21C[i]) / (Z21B[i] - phaseflag[i]);
                ROut = (1 - TQ2) / (1 + TQ2);

                propL = new DoubleComplex(.01, propX[i]);
                phaseDiff = ROut * phiX[i] * NMathFunctions.Exp(-propL * difflen);
                arg = Math.Abs(NMathFunctions.Arg(phaseDiff));

                if (arg > 1.5707963267948966)
                {
                    Z21B[i] = Root2;
                    Z21C[i] = Root1;
                }
                else
                {
                    Z21B[i] = Root1;
                    Z21C[i] = Root2;
                }
                Zr = (Z21B[i] - Z21all[i]) / (Z21all[i] - Z21C[i]);
                Z21[i] = Zr * (phaseflag[i] - Z21C[i]) / (Z21B[i] - phaseflag[i]);


                // Gives a delay per point as -Re(Z21)*RefZoinf divided by 2*pi*FreqAdj*Im(Z21);
                // Im(Z21) of zero gives an infinite or NaN delay.
                delaycomb[i] = -NMathFunctions.Real(Z21[i]) * RefZoinf / (2 * 3.141592653589793 * FreqAdj[i] * NMathFunctions.Imag(Z21[i]));
            }
            // Find delay from approximated plot
            double delayapp = 0;
            double ndelayapp = 0;
            for (int i = start;
                i < stop; i++)
            {
                // Points are kept only between 20 and 60 GHz with a delay magnitude below 1e-11;
                // NaN and infinite delays fail the comparison and drop out.
                if (Freq[i] > 2e10 && Freq[i] < 6e10 && Math.Abs(delaycomb[i]) < 1e-11)
                {
                    // Each delay is weighted by its frequency in GHz; for example 30 GHz at 2e-12
                    // and 40 GHz at 4e-12 give 220e-12 / 70, about 3.14e-12.
                    delayapp = delayapp + Freq[i] / 1e+09;
                    ndelayapp = ndelayapp + delaycomb[i] * Freq[i] / 1e+09;
                }
            }
            double init_delay;
            // With no qualifying point the sum of weights stays 0 and the 5e-12 default is used.
            if (delayapp != 0)
                init_delay = ndelayapp / delayapp;
            else
                init_delay = 5e-12;
            DoubleVector delayapp1 = new DoubleVector(NPoints);
            delayapp1 = NMathFunctions.Real(Z21) / NMathFunctions.Imag(Z21);

            // A candidate wins only with a cost strictly below the best so far, starting from 100,
            // so ties keep the earlier candidate and a NaN cost never wins.
            double SUMIMP = 100;
            int MINpos = 0;
            double rix = 0;
            DoubleComplex Z, G, G1, Z1, Z2, V1, V2;
            int nd = 101;
            DoubleVector nd1 = new DoubleVector(nd);
            for (int nda = 0; nda < nd; nda++)
            {
                // The 101 candidates run from init_delay - 5e-12 to init_delay + 5e-12 in 1e-13
                // steps; nda 50 is init_delay itself.
                nd1[nda] = -5e-12 + init_delay + nda * 1e-13;
                rix = 0;
                // The cost covers start..stop from index 9 onward, and uses Freq,
                // not FreqAdj. With stop of 9 or fewer every sum is 0 and the first candidate
                // wins.
                for (int k = Math.Max(start, 9); k < stop; k++)
                {
                    Z = new DoubleComplex(RefZoinf, 2 * 3.141592653589793 * Freq[k] * nd1[nda]);
                    Z = Z / RefZoinf;
                    propL = new DoubleComplex(.01, propX[k]);
                    G = NMathFunctions.Exp(propL * difflen) * (Z - 1) / (Z + 1);
                    G1 = (1 + G) / (1 - G);

                    Z1 = 1 / G1 * (Z21B[k] - Z21all[k]) / (Z21all[k] - Z21C[k]);
                    Z2 = Z1 * (phaseflag[k] - Z21C[k]) / (Z21B[k] - phaseflag[k]);

                    V1 = phiX[k] * (1 - Z2) / (1 + Z2);
                    V2 = (1 - V1) / (1 + V1);
                    // The cost sums the absolute real part of the corrected reflection V2 over the
                    // points.
                    rix = rix + Math.Abs(NMathFunctions.Real(V2));
                }
                if (rix < SUMIMP)
                {
                    SUMIMP = rix;
                    MINpos = nda;
                }
            }
            double minii = nd1[MINpos];
            DoubleVector DeltaX1 = new DoubleVector(NPoints);
            // Uses FreqAdj for the chosen delay, while the search used Freq.
            DeltaX1 = minii * 2 * 3.141592653589793 * FreqAdj;
            DoubleComplex DZ, DZ1, Z3, Z4, Z5;
            for (int i = start; i < stop; i++)
            {

                Z = new DoubleComplex(RefZoinf, DeltaX1[i]);
                Z = Z / RefZoinf;
                propL = (DoubleComplex)phaseMF[i];
                Z3 = NMathFunctions.Exp(propL);
                Z4 = NMathFunctions.Exp(2 * propL);
                Z5 = NMathFunctions.Exp(-2 * propL);
                // G always uses the phaseMF exponential, because Z3 is only replaced by 1 after
                // this step.
                G = Z3 * (Z - 1) / (Z + 1);
                G1 = (1 + G) / (1 - G);

                Z1 = 1 / G1 * (Z21B[i] - Z21all[i]) / (Z21all[i] - Z21C[i]);
                SA[0, 0] = Z21C[i] * Z1;
                SA[0, 1] = Z21B[i];
                SA[1, 0] = Z1;
                SA[1, 1] = new DoubleComplex(1, 0);
                // SA is converted into three port-x terms through the sum DZ of its entries; EDx
                // takes h, and EPxS and ETxx take the Z3 factor.
                DZ = SA[0, 0] + SA[0, 1] + SA[1, 0] + SA[1, 1];
                h = (SA[0, 0] + SA[0, 1] - SA[1, 0] - SA[1, 1]) / DZ;
                P = 2 * (SA[0, 0] * SA[1, 1] - SA[1, 0] * SA[0, 1]) / DZ;
                L = 2 / DZ;
                V = (-SA[0, 0] + SA[0, 1] - SA[1, 0] + SA[1, 1]) / DZ;
                if (RefPlaneinf == 1)
                {
                    Z3 = new DoubleComplex(1, 0);
                    Z4 = new DoubleComplex(1, 0);
                    Z5 = new DoubleComplex(1, 0);
                }
                OCX[EDx][i] = new FloatComplex(h.Real, h.Imag);
                Z = Z3 * V;
                OCX[EPxS][i] = new FloatComplex(Z.Real, Z.Imag);
                Z = L * P * Z3;
                OCX[ETxx][i] = new FloatComplex(Z.Real, Z.Imag);

                // With SA[1,1] fixed at 1, the inverse is the adjugate scaled by 1/(SA[0,0] -
                // SA[0,1]*SA[1,0]); a zero determinant makes DZ1 infinite.
                SAinv[0, 0] = new DoubleComplex(1, 0);
                SAinv[0, 1] = -SA[0, 1];
                SAinv[1, 0] = -SA[1, 0];
                SAinv[1, 1] = SA[0, 0];
                DZ1 = 1 / (SA[0, 0] - SA[0, 1] * SA[1, 0]);


                S0[0, 0] = Z11A[i];
                S0[0, 1] = Z11B[i];
                S0[1, 0] = Z11C[i];
                S0[1, 1] = Z21A[i];
                SAinv = DZ1 * SAinv;
                // Applying the inverse to the thru-derived S0 gives the matrix for port y,
                // converted with the same formulas as SA but read with the roles of h and V
                // swapped.
                S0aux2 = NMathFunctions.Product(SAinv, S0);
                DZ = S0aux2[0, 0] + S0aux2[0, 1] + S0aux2[1, 0] + S0aux2[1, 1];
                h = (S0aux2[0, 0] + S0aux2[0, 1] - S0aux2[1, 0] - S0aux2[1, 1]) / DZ;
                P = 2 * (S0aux2[0, 0] * S0aux2[1, 1] - S0aux2[1, 0] * S0aux2[0, 1]) / DZ;
                L = 2 / DZ;
                V = (-S0aux2[0, 0] + S0aux2[0, 1] - S0aux2[1, 0] + S0aux2[1, 1]) / DZ;

                // OCX holds FloatComplex, so the terms read back in the next lines carry single
                // precision.
                OCX[EDy][i] = new FloatComplex(V.Real, V.Imag);
                Z = h * Z3;
                OCX[EPyS][i] = new FloatComplex(Z.Real, Z.Imag);
                Z = L * P * Z3;
                OCX[ETyy][i] = new FloatComplex(Z.Real, Z.Imag);

                // EPyL uses EDx, ETxx and EPxS and EPxL uses the y terms, so those six must
                // already be stored; ETyx then needs EPyL and ETxy needs EPxL, which fixes this
                // order.
                V2 = Z4 * (DoubleComplex)(sData[Txx][i] - OCX[EDx][i]) / (DoubleComplex)(OCX[ETxx][i] + (sData[Txx][i] - OCX[EDx][i]) * OCX[EPxS][i]);
                OCX[EPyL][i] = new FloatComplex(V2.Real, V2.Imag);
                V2 = Z4 * (DoubleComplex)(sData[Tyy][i] - OCX[EDy][i]) / (DoubleComplex)(OCX[ETyy][i] + (sData[Tyy][i] - OCX[EDy][i]) * OCX[EPyS][i]);
                OCX[EPxL][i] = new FloatComplex(V2.Real, V2.Imag);
                // Z5 undoes the Z4 factor folded into the load-match terms; when RefPlaneinf is 1,
                // Z3, Z4 and Z5 are all 1 and no line term is applied.
                V2 = Z3 * (DoubleComplex)sData[Tyx][i] * (ones1[i] - (DoubleComplex)(OCX[EPxS][i] * OCX[EPyL][i]) * Z5);
                OCX[ETyx][i] = new FloatComplex(V2.Real, V2.Imag);
                V2 = Z3 * (DoubleComplex)sData[Txy][i] * (ones1[i] - (DoubleComplex)(OCX[EPxL][i] * OCX[EPyS][i]) * Z5);
                OCX[ETxy][i] = new FloatComplex(V2.Real, V2.Imag);

            }
            #endregion
        }

    }
}
