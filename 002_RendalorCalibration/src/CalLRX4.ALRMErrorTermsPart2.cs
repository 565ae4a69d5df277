/*
 * Computes calibration error terms for one band over a range of frequency points and writes them
 * into OCX. Raw measurements come from sData through index fields, and the whole set is swapped
 * for band 2. Standard definitions come from the base class model getters. A first loop solves a
 * quadratic at each point for two match values and orders them by the phase of a thru-derived
 * term. A second loop averages a derived quantity over 20–60 GHz, and a third builds 2x2 matrices
 * from the matches and writes the port, match and transmission terms. The third loop reads vectors
 * the first one fills, so their order matters.
 */
using System;

using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;
using AC_MiddleTierPublic;
using AC_CommonInterfaces;

namespace Rendalor.Calibration
{
    partial class CalLRX4 : BaseCal
    {
        /// <summary>
        /// Writes OCX only for points from start up to, but not including, stop. Any band value
        /// other than 2 uses the band 1 indices and standards.
        /// </summary>
        private void Perform_12TCal_ALRM_2(int start, int stop, int band)
        {
            // Port1Match is the default, so without the ALRMPorts setting the load standard is
            // named from xxport and the thru index becomes sOrL below.
            MTEnum.LRXMatchType ALRMmatchType = MTEnum.LRXMatchType.Port1Match;
            string startS = xxport.ToString();
            string stopS = yyport.ToString();
            string mS = startS;
            if (ChannelAccessPoint != null && ChannelAccessPoint.TrCalibrator.LRXParams.Band1ReflectionTypeToUse == MTEnum.LRXReflectionTypeUse.ALRMPorts)
            {
                ALRMmatchType = ChannelAccessPoint.TrCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.Port2].MatchModel.MatchUseInALRM;

                if (ALRMmatchType == MTEnum.LRXMatchType.Port1Match)
                    mS = startS;
                else
                    mS = stopS;
            }

            // The chosen load standard's SLX value is copied into its LOADIND parameter. lRX also
            // scales the phase vector built before the third loop.
            double lRX = GetCalStandardModelParam("L" + mS, "SLX");
            SetCalStandardModelParam("L" + mS, "LOADIND", lRX);

            int thru = Lx;
            int stand = Ly;
            int sOrL = Lx;

            int txx = Txx;
            int txy = Txy;
            int tyx = Tyx;
            int tyy = Tyy;

            int axbx = AxBx;
            int ayby = AyBy;

            double thruL = GetCalStandardModelParam(strDevice1, "LENGTH");
            FloatComplexVector Standard1Reflection = base.GetCalStandardModel(strDevice1);

            // For band 2 every measurement index, the thru length, the thru model and lRX are
            // replaced. If band 2 is not set to ALRMPorts, the band 1 match choice is kept.
            if (band == 2)  // Band 2
            {
                if (ChannelAccessPoint != null && ChannelAccessPoint.TrCalibrator.LRXParams.Band2ReflectionTypeToUse == MTEnum.LRXReflectionTypeUse.ALRMPorts)
                {
                    ALRMmatchType = ChannelAccessPoint.TrCalibrator.LRXParams.LRXDevice[MTEnum.LRXDevicesNum.Band2Port2].MatchModel.MatchUseInALRM;

                    if (ALRMmatchType == MTEnum.LRXMatchType.Port1Match)
                        mS = startS;
                    else
                        mS = stopS;
                }

                // Pull model and extract parameters for band 2
                thru = LLx;
                stand = LLy;

                txx = LLxx;
                txy = LLxy;
                tyx = LLyx;
                tyy = LLyy;

                axbx = LLAxBx;
                ayby = LLAyBy;

                thruL = GetCalStandardModelParam(strDevice3, "LENGTH");
                Standard1Reflection = base.GetCalStandardModel(strDevice3);

                lRX = GetCalStandardModelParam("LL" + mS, "SLX");
                SetCalStandardModelParam("LL" + mS, "LOADIND", lRX);
            }
            // End Model Pulls

            double sumP1 = NMathFunctions.Sum(NMathFunctions.Abs(sData[thru]));
            double sumP2 = NMathFunctions.Sum(NMathFunctions.Abs(sData[stand]));

            // ALRMmatchType reflects the band 2 setting when that was applied, so sOrL follows the
            // same port as mS.
            if (ALRMmatchType == MTEnum.LRXMatchType.Port1Match)
                sOrL = thru;
            else
                sOrL = stand;

            double refPlaneFactor = 1;
            // Only Port1 gives 1, and the third loop then replaces its propagation factors by one.
            if (RefPlane == MTEnum.LRXRefPlaneLocation.Port1)
                refPlaneFactor = 1;
            else
                refPlaneFactor = 0;


            ThruLength = thruL;

            double refZ0 = RefImpedance;
            // Set Up Localized Vectors for speed.

            DoubleVector ZeroV = (DoubleVector)new FloatVector(NPoints, 0F);
            DoubleVector OneV = new DoubleVector(NPoints, 1D);
            DoubleComplexVector dcZeroV = new DoubleComplexVector(ZeroV, ZeroV);

            // Despite the names, tyyXayby holds tyx·ayby and txxXaxbx holds txy·axbx.
            DoubleComplexVector tyyXayby = (DoubleComplexVector)(sData[tyx] * sData[ayby]);
            DoubleComplexVector txxXaxbx = (DoubleComplexVector)(sData[txy] * sData[axbx]);

            DoubleComplexVector oneA = new DoubleComplexVector(OneV, ZeroV);
            // xx = 1 − tyx·txy·ayby·axbx is the shared denominator of aNum to dNum. A point where
            // that product equals one divides by zero.
            DoubleComplexVector xx = oneA - (DoubleComplexVector)(sData[tyx] * sData[txy] * sData[ayby] * sData[axbx]);

            DoubleComplexVector aNum = ((DoubleComplexVector)sData[txx] - ((DoubleComplexVector)sData[txy] * tyyXayby)) / xx;
            DoubleComplexVector bNum = ((DoubleComplexVector)sData[txy] - ((DoubleComplexVector)sData[txx] * txxXaxbx)) / xx;
            DoubleComplexVector cNum = ((DoubleComplexVector)sData[tyx] - ((DoubleComplexVector)sData[tyy] * tyyXayby)) / xx;
            DoubleComplexVector dNum = ((DoubleComplexVector)sData[tyy] - ((DoubleComplexVector)sData[tyx] * txxXaxbx)) / xx;

            DoubleComplexVector offSetPhase = (DoubleComplexVector)GetCalPhaseModel("O" + startS);
            DoubleComplexVector offSetPhaseY = (DoubleComplexVector)GetCalPhaseModel("O" + stopS);

            DoubleVector lossDelta = GetCalBetaModel("O" + startS);
            DoubleComplexVector sDataOx = (DoubleComplexVector)sData[Ox];
            DoubleComplexVector sDataOy = (DoubleComplexVector)sData[Oy];

            DoubleComplexMatrix M = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix J = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix K = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix N = new DoubleComplexMatrix(2, 2);
            DoubleComplex m1552Plus, m1552Minus, pm1Sum, pm1Diff, mA, mC, mOy, xSub, pSub, kSub, xSubO, pSubO, kSubO, rootSum, rootProd, rootPlus, rootMinus, tapXZ0, pChange, gammaT;
            DoubleComplexVector m1552PlusV = new DoubleComplexVector(NPoints);
            DoubleComplexVector m1552MinusV = new DoubleComplexVector(NPoints);
            DoubleComplexVector pm1SumV = new DoubleComplexVector(NPoints);
            DoubleComplexVector pm1DiffV = new DoubleComplexVector(NPoints);
            DoubleComplexVector matchS11ZL = new DoubleComplexVector(NPoints);
            DoubleComplexVector matchS22ZL = new DoubleComplexVector(NPoints);
            DoubleComplexVector LLine2 = new DoubleComplexVector(NPoints);
            DoubleComplexVector sOrLZ = new DoubleComplexVector(NPoints);
            DoubleComplexVector openXZ = new DoubleComplexVector(NPoints);
            DoubleVector z01D = new DoubleVector(NPoints);

            DoubleComplex onec = new DoubleComplex(1, 0);
            DoubleComplex pc, qc, sc, tc, beta1, z2, ex2, en2, emMT;
            double phaseL, v;

            int q;

            for (q = start; q < stop; q++)
            {
                // All four combinations divide by 2·cNum[q], so cNum must be nonzero at every
                // point in range. They are also kept per point because the third loop builds
                // matrix N from them.
                m1552Plus = ((1.0 + aNum[q]) * (1.0 - dNum[q]) + cNum[q] * bNum[q]) / (2.0 * cNum[q]);
                m1552Minus = ((1.0 + aNum[q]) * (1.0 + dNum[q]) - cNum[q] * bNum[q]) / (2.0 * cNum[q]);
                pm1Sum = ((1.0 - aNum[q]) * (1.0 - dNum[q]) - cNum[q] * bNum[q]) / (2.0 * cNum[q]);
                pm1Diff = ((1.0 - aNum[q]) * (1.0 + dNum[q]) + cNum[q] * bNum[q]) / (2.0 * cNum[q]);
                m1552PlusV[q] = m1552Plus;
                m1552MinusV[q] = m1552Minus;
                pm1SumV[q] = pm1Sum;
                pm1DiffV[q] = pm1Diff;

                // Each reflection measurement s maps to (1+s)/(1−s); for example s = 0 gives 1 and
                // s = 0.5 gives 1.5/0.5 = 3.
                mA = (DoubleComplex)((sData[Sx][q] + 1F) / (-sData[Sx][q] + 1F));
                mC = (DoubleComplex)((sData[Sy][q] + 1F) / (-sData[Sy][q] + 1F));
                openXZ[q] = (DoubleComplex)((sData[Ox][q] + 1F) / (-sData[Ox][q] + 1F));
                mOy = (DoubleComplex)((sData[Oy][q] + 1F) / (-sData[Oy][q] + 1F));
                sOrLZ[q] = (DoubleComplex)((sData[sOrL][q] + 1F) / (-sData[sOrL][q] + 1F));

                // The short pair (mA, mC) and the open pair (openXZ, mOy) each give one linear
                // equation, xSub·S + pSub·P = kSub, in the sum S and product P of the two unknown
                // match values.
                xSub = m1552Plus * mC - m1552Minus + pm1Sum * mA * mC - pm1Diff * mA;
                pSub = 2.0 * pm1Diff - 2.0 * pm1Sum * mC;
                kSub = 2.0 * m1552Plus * mA * mC - 2.0 * m1552Minus * mA;
                xSubO = m1552Plus * mOy - m1552Minus + pm1Sum * openXZ[q] * mOy - pm1Diff * openXZ[q];
                pSubO = 2.0 * pm1Diff - 2.0 * pm1Sum * mOy;
                kSubO = 2.0 * m1552Plus * openXZ[q] * mOy - 2.0 * m1552Minus * openXZ[q];

                // Cramer's rule solves the two equations for S and P. The shared denominator is
                // zero when the equations are proportional.
                rootSum = (kSub * pSubO - kSubO * pSub) / (xSub * pSubO - pSub * xSubO);
                rootProd = (kSubO * xSub - kSub * xSubO) / (xSub * pSubO - pSub * xSubO);
                // The match values are the roots of r² − S·r + P = 0; for example S = 5 and P = 6
                // give rootPlus = 3 and rootMinus = 2.
                rootPlus = 0.5 * (rootSum + NMathFunctions.Sqrt(rootSum * rootSum - 4.0 * rootProd));
                rootMinus = 0.5 * (rootSum - NMathFunctions.Sqrt(rootSum * rootSum - 4.0 * rootProd));

                matchS11ZL[q] = rootPlus;
                matchS22ZL[q] = rootMinus;
                DoubleComplex CX = (matchS11ZL[q] - sOrLZ[q]) / (sOrLZ[q] - matchS22ZL[q]);
                DoubleComplex CY = CX * (openXZ[q] - matchS22ZL[q]) / (matchS11ZL[q] - openXZ[q]);
                pc = (1.0 - CY) / (1.0 + CY);

                // NOTE: Swapped the S11 and S22 Here!!! 
                matchS11ZL[q] = rootMinus;
                matchS22ZL[q] = rootPlus;
                CX = (matchS11ZL[q] - sOrLZ[q]) / (sOrLZ[q] - matchS22ZL[q]);
                CY = CX * (openXZ[q] - matchS22ZL[q]) / (matchS11ZL[q] - openXZ[q]);
                qc = (1.0 - CY) / (1.0 + CY);

                // The thru gets a fixed real part of 0.01 and the offset beta as imaginary part,
                // both scaled by thruL. The plus ordering is kept while tc's phase lies within
                // ±π/2, so a phase of 2.5 rad, above about 1.571, puts rootMinus into matchS11ZL.
                gammaT = new DoubleComplex(0.01, lossDelta[q]) * thruL;
                tc = pc * offSetPhase[q] * NMathFunctions.Exp(-gammaT);
                phaseL = (double)NMathFunctions.Arg(tc);
                v = NMathFunctions.Abs(phaseL);
                if (v > Math.PI / 2)
                {
                    matchS11ZL[q] = rootMinus;
                    matchS22ZL[q] = rootPlus;
                }
                else
                {
                    matchS11ZL[q] = rootPlus;
                    matchS22ZL[q] = rootMinus;
                }
                // The chosen ordering stays in matchS11ZL and matchS22ZL for the third loop, and
                // LLine2 is recomputed from it.
                tapXZ0 = (matchS11ZL[q] - sOrLZ[q]) / (sOrLZ[q] - matchS22ZL[q]);
                LLine2[q] = tapXZ0 * (openXZ[q] - matchS22ZL[q]) / (matchS11ZL[q] - openXZ[q]);
                pChange = (1.0 - LLine2[q]) / (1.0 + LLine2[q]);
                // Dividing by 2π·FreqAdj[q]·Im(LLine2[q]) makes z01D infinite or NaN at zero
                // frequency or for a real LLine2.
                z01D[q] = (-NMathFunctions.Real(LLine2[q]) * refZ0) / (2.0 * Math.PI * FreqAdj[q] * NMathFunctions.Imag(LLine2[q]));
            }
            double avgX = 0;
            double avgR = 0;
            // From here the t-indices point at the reflect measurements (R or RR set), which the
            // third loop uses for load match and transmission terms.
            txx = Rxx;
            txy = Rxy;
            tyx = Ryx;
            tyy = Ryy;
            if (band == 2)
            {
                txx = RRxx;
                txy = RRxy;
                tyx = RRyx;
                tyy = RRyy;
            }
            // Points strictly between 20 and 60 GHz with |z01D| below 1e-11 are averaged, weighted
            // by frequency in GHz; infinite or NaN values fail the test. For example 2e-12 at 30
            // GHz and 4e-12 at 40 GHz give (60e-12 + 160e-12)/70 ≈ 3.14e-12.
            for (q = start; q < stop; q++) // Find good Freqency Range for TL Model
            {
                if (Freq[q] > (20 * 1e9) && Freq[q] < (60 * 1e9))
                    if (System.Math.Abs(z01D[q]) < 1e-11)
                    {
                        avgR = avgR + Freq[q] / 1e+9;
                        avgX = avgX + z01D[q] * Freq[q] / 1e+9;
                    }
            }
            // When no point qualifies, avgR stays zero and avgX is left at zero rather than
            // divided.
            if (avgR != 0)
            {
                avgX = avgX / avgR;
            }

            DoubleVector absDenom = new DoubleVector(NPoints);
            DoubleVector whCTLMimag_LLine2 = NMathFunctions.Real(LLine2) / NMathFunctions.Imag(LLine2);

            DoubleComplex z0, z1, ed, nuQ;
            int cnt = 101;
            DoubleVector ones = new DoubleVector(cnt);
            DoubleVector phase = new DoubleVector(NPoints);
            // Uses the lRX of the selected band, since band 2 overwrote it.
            phase = lRX * 2 * Math.PI * FreqAdj;
            FloatComplexVector s21B = base.GetCalStandardModel("L" + mS);
            if (band == 2)
            {
                s21B = base.GetCalStandardModel("LL" + mS);
            }
            for (q = start; q < stop; q++)
            {
                z0 = new DoubleComplex(refZ0, phase[q]);
                z0 /= refZ0;
                // The thru model is used as a propagation exponent γ, with beta1, z2 and ex2 set
                // to e^γ, e^2γ and e^−2γ.
                gammaT = (DoubleComplex)Standard1Reflection[q];
                beta1 = NMathFunctions.Exp(gammaT);
                z2 = NMathFunctions.Exp(2.0 * gammaT);
                ex2 = NMathFunctions.Exp(-2.0 * gammaT);

                // The load model, shifted by e^γ, goes through the same (1+z)/(1−z) mapping as the
                // measurements, and nuQ scales the root-based ratio by its inverse.
                z1 = beta1 * (DoubleComplex)s21B[q];
                ed = (1.0 + z1) / (1.0 - z1);
                nuQ = (1.0 / ed) * (matchS11ZL[q] - sOrLZ[q]) / (sOrLZ[q] - matchS22ZL[q]);

                J[0, 0] = matchS22ZL[q] * nuQ;
                J[0, 1] = matchS11ZL[q];
                J[1, 0] = nuQ;
                J[1, 1] = onec;
                // Terms divide by the sum of J's entries: EDx from (J00+J01−J10−J11), EPxS from
                // (−J00+J01−J10+J11), and ETxx from 2/sum times 2·det(J)/sum.
                emMT = J[0, 0] + J[0, 1] + J[1, 0] + J[1, 1];
                DoubleComplex dcRxOInv = (J[0, 0] + J[0, 1] - J[1, 0] - J[1, 1]) / emMT;

                DoubleComplex dcRyO = 2.0 * (J[0, 0] * J[1, 1] - J[1, 0] * J[0, 1]) / emMT;

                DoubleComplex dcTOInv = 2.0 / emMT;

                DoubleComplex dcRxIInv = (-J[0, 0] + J[0, 1] - J[1, 0] + J[1, 1]) / emMT;

                // At a Port1 reference plane all three factors become one, so no thru-length shift
                // is applied.
                if (refPlaneFactor == 1)
                {
                    beta1 = onec;
                    z2 = onec;
                    ex2 = onec;
                }
                // Terms are rounded to single precision in OCX and read back at that precision
                // further down.
                OCX[EDx][q] = new FloatComplex(dcRxOInv.Real, dcRxOInv.Imag);
                pc = dcRxIInv * beta1;
                OCX[EPxS][q] = new FloatComplex(pc.Real, pc.Imag);
                en2 = dcTOInv * dcRyO * beta1;
                OCX[ETxx][q] = new FloatComplex(en2.Real, en2.Imag);

                // Because J[1,1] is one, K times sc = 1/(J00 − J01·J10) is exactly J's inverse, so
                // M = J⁻¹·N.
                K[0, 0] = onec;
                K[0, 1] = -J[0, 1];
                K[1, 0] = -J[1, 0];
                K[1, 1] = J[0, 0];
                sc = onec / (J[0, 0] - J[0, 1] * J[1, 0]);
                N[0, 0] = m1552PlusV[q];
                N[0, 1] = m1552MinusV[q];
                N[1, 0] = pm1SumV[q];
                N[1, 1] = pm1DiffV[q];
                K = sc * K;
                M = NMathFunctions.Product(K, N);
                emMT = M[0, 0] + M[0, 1] + M[1, 0] + M[1, 1];
                // The same formulas applied to M give the port-y terms, but EDy takes the
                // column-difference value and EPyS the row-difference value, the reverse of port
                // x.
                dcRxOInv = (M[0, 0] + M[0, 1] - M[1, 0] - M[1, 1]) / emMT;

                dcRyO = 2.0 * (M[0, 0] * M[1, 1] - M[1, 0] * M[0, 1]) / emMT;
                dcTOInv = 2.0 / emMT;
                dcRxIInv = (-M[0, 0] + M[0, 1] - M[1, 0] + M[1, 1]) / emMT;
                OCX[EDy][q] = new FloatComplex(dcRxIInv.Real, dcRxIInv.Imag);
                pc = dcRxOInv * beta1;
                OCX[EPyS][q] = new FloatComplex(pc.Real, pc.Imag);
                en2 = dcTOInv * dcRyO * beta1;
                OCX[ETyy][q] = new FloatComplex(en2.Real, en2.Imag);
                // EPyL comes from the x-side reflect measurement m as e^2γ·(m − EDx)/(ETxx + (m −
                // EDx)·EPxS), and EPxL mirrors it on the y side. Both need the port terms written
                // just above.
                sc = z2 * (DoubleComplex)(sData[txx][q] - OCX[EDx][q]) / (DoubleComplex)(OCX[ETxx][q] + (sData[txx][q] - OCX[EDx][q]) * OCX[EPxS][q]);
                OCX[EPyL][q] = new FloatComplex(sc.Real, sc.Imag);
                sc = z2 * (DoubleComplex)(sData[tyy][q] - OCX[EDy][q]) / (DoubleComplex)(OCX[ETyy][q] + (sData[tyy][q] - OCX[EDy][q]) * OCX[EPyS][q]);
                OCX[EPxL][q] = new FloatComplex(sc.Real, sc.Imag);
                // Each transmission term scales the cross measurement by e^γ and by 1 minus the
                // opposite source and load match product times e^−2γ.
                sc = beta1 * (DoubleComplex)sData[tyx][q] * (oneA[q] - (DoubleComplex)(OCX[EPxS][q] * OCX[EPyL][q]) * ex2);
                OCX[ETyx][q] = new FloatComplex(sc.Real, sc.Imag);
                sc = beta1 * (DoubleComplex)sData[txy][q] * (oneA[q] - (DoubleComplex)(OCX[EPxL][q] * OCX[EPyS][q]) * ex2);
                OCX[ETxy][q] = new FloatComplex(sc.Real, sc.Imag);
            }
        }

    }
}
