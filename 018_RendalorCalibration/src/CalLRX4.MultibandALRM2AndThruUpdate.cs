/*
 * Computes per-point calibration error terms for one frequency band of a multiband ALRM-style
 * calibration, and runs the thru-update step that refreshes stored error terms. The band solver
 * reads raw measurements from sData (a line, a match, and shorts and opens on both sides) plus
 * standard models. It writes directivity, source-match, tracking, load-match and transmission
 * terms into the OCX arrays for indices start..stop. The thru update first copies stored terms
 * into working arrays and reads the thru data. It then optionally loads line-type parameters and
 * adjusted frequencies, picks an update routine from the error model, and finally copies OCX back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using CenterSpace.NMath.Analysis;
using System.Net.Sockets;

using System.Xml.Serialization;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    internal partial class CalLRX4 : BaseCal
    {
        private void Perform_12TCal_Multiband_ALRM_2(int start, int stop)
        {
            // Selects which propagation factors the second loop uses: true swaps the line-derived
            // factors for ones built from effLength.
            bool useEffLength;
            if (RefPlane == MTEnum.LRXRefPlaneLocation.Test)
            {
                useEffLength = true;
            }
            else
            {
                useEffLength = false;
            }

            #region 75mm Test Load Mod
            double mmLoadOff;             // load inductance
            FloatComplexVector loadMod;   // load model

            // The match standard's "SLX" value is written back as "LOADIND" before the model is
            // fetched, so loadMod is built after the inductance parameter is set.
            mmLoadOff = GetCalStandardModelParam(strBandMatch + strMatchPort, "SLX");

            SetCalStandardModelParam(strBandMatch + strMatchPort, "LOADIND", mmLoadOff);
            loadMod = base.GetCalStandardModel(strBandMatch + strMatchPort);
            #endregion
            
            // m1 picks which match measurement, Match1 or Match2, later becomes the reference
            // ratio Z7.
            int m1;   // match1
            if (myMatchPort == MTEnum.LRXMatchType.Match1)
            {
                m1 = Match1;
            }
            else
            {
                m1 = Match2;
            }

            // ll1 is also the length used in the phase test of the first loop.
            ThruLength = ll1;
            double refImpedance = RefImpedance;
            
            DoubleVector vec1 = new DoubleVector(NPoints, 0);  // zero vector
            DoubleVector ovec = new DoubleVector(NPoints, 1);  // unity vector
            // These cross products and refl_det remove the match terms (A1B1, A2B2) from the line
            // data over all NPoints, although only start..stop is used later.
            DoubleComplexVector match1_21Match2_22 = (DoubleComplexVector)(sData[Line1_21] * sData[Line1_A2B2]);
            DoubleComplexVector match1_22Match2_21 = (DoubleComplexVector)(sData[Line1_12] * sData[Line1_A1B1]);  // cross-port product of match2 and match1
            // Det is a complex vector of ones (real part ovec, imaginary part vec1); it is reused
            // as the constant 1 in the transmission terms at the end.
            DoubleComplexVector Det = new DoubleComplexVector(ovec, vec1); //det = 1
            // refl_det = 1 - S21*S12*A2B2*A1B1 is the common denominator of the four corrected
            // line terms e1..e4 below.
            DoubleComplexVector refl_det = Det - (DoubleComplexVector)(sData[Line1_21] * sData[Line1_12] * sData[Line1_A2B2] * sData[Line1_A1B1]);
            DoubleComplexVector refl_lsCal_e1 = ((DoubleComplexVector)sData[Line1_11] - (DoubleComplexVector)sData[Line1_12] * match1_21Match2_22) / refl_det;
            DoubleComplexVector refl_lsCal_e2 = ((DoubleComplexVector)sData[Line1_12] - (DoubleComplexVector)sData[Line1_11] * match1_22Match2_21) / refl_det;
            DoubleComplexVector refl_lsCal_e3 = ((DoubleComplexVector)sData[Line1_21] - (DoubleComplexVector)sData[Line1_22] * match1_21Match2_22) / refl_det;
            DoubleComplexVector refl_lsCal_e4 = ((DoubleComplexVector)sData[Line1_22] - (DoubleComplexVector)sData[Line1_21] * match1_22Match2_21) / refl_det;
           
            DoubleComplexVector x = (DoubleComplexVector)GetCalPhaseModel("O" + strPathPort_x, true);
            DoubleVector r = GetCalBetaModel("O" + strPathPort_x, true);
            DoubleComplexMatrix tempS2P = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix D = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix PMatrix2P = new DoubleComplexMatrix(2, 2);
            DoubleComplexMatrix newPMatrix2P = new DoubleComplexMatrix(2, 2);
            DoubleComplex Dtemp, Dtemp1, Dtemp2, Dtemp3, D1, D2, D3, D4, Ctemp, Rtemp, Rtemp1, Rtemp2, Rtemp3, Rtemp4, Rtemp5, Dsolution, Dproduct, Rsolution, PsiSolution1, Psi_NVAtemp;
            DoubleComplexVector Z5 = new DoubleComplexVector(NPoints);
            DoubleComplexVector Z6 = new DoubleComplexVector(NPoints);
            DoubleComplexVector psi1 = new DoubleComplexVector(NPoints);
            DoubleComplexVector psi2 = new DoubleComplexVector(NPoints);
            DoubleComplexVector Psi_NVAvec = new DoubleComplexVector(NPoints);
            DoubleComplexVector gamma_nva = new DoubleComplexVector(NPoints);
            DoubleComplexVector Z7 = new DoubleComplexVector(NPoints);
            DoubleComplexVector Dresd = new DoubleComplexVector(NPoints);
            DoubleComplex Z3, Z4, Psi;
            double wa;
            // First pass: for each point, solve a quadratic for two candidate error ratios and
            // order them by a phase test. Bounds are inclusive and must lie within 0..NPoints-1.
            for (int k = start; k <= stop; k++)
            {
                // The four combinations of e1..e4 over 2*e3 are saved in psi1, psi2, Psi_NVAvec
                // and gamma_nva. The second loop reuses them as the 2x2 matrix PMatrix2P.
                Dtemp = ((1.0 + refl_lsCal_e1[k]) * (1.0 - refl_lsCal_e4[k]) + refl_lsCal_e3[k] * refl_lsCal_e2[k]) / (2.0 * refl_lsCal_e3[k]);
                Dtemp1 = ((1.0 + refl_lsCal_e1[k]) * (1.0 + refl_lsCal_e4[k]) - refl_lsCal_e3[k] * refl_lsCal_e2[k]) / (2.0 * refl_lsCal_e3[k]);
                Dtemp2 = ((1.0 - refl_lsCal_e1[k]) * (1.0 - refl_lsCal_e4[k]) - refl_lsCal_e3[k] * refl_lsCal_e2[k]) / (2.0 * refl_lsCal_e3[k]);
                Dtemp3 = ((1.0 - refl_lsCal_e1[k]) * (1.0 + refl_lsCal_e4[k]) + refl_lsCal_e3[k] * refl_lsCal_e2[k]) / (2.0 * refl_lsCal_e3[k]);

                psi1[k] = Dtemp;
                psi2[k] = Dtemp1;
                Psi_NVAvec[k] = Dtemp2;
                gamma_nva[k] = Dtemp3;

                // Each reflection S becomes the ratio (1+S)/(1-S); for example S = 0.5 gives
                // 1.5/0.5 = 3, S = 0 gives 1, and S = 1 makes the denominator zero.
                D1 = (DoubleComplex)((sData[Sx][k] + 1f) / (-sData[Sx][k] + 1f));
                D2 = (DoubleComplex)((sData[Sy][k] + 1f) / (-sData[Sy][k] + 1f));
                Z7[k] = (DoubleComplex)((sData[m1][k] + 1f) / (-sData[m1][k] + 1f));
                Dresd[k] = (DoubleComplex)((sData[Ox][k] + 1f) / (-sData[Ox][k] + 1f));
                D4 = (DoubleComplex)((sData[Oy][k] + 1f) / (-sData[Oy][k] + 1f));

                // Rtemp..Rtemp5 are the coefficients of two linear equations, one from the Sx/Sy
                // pair and one from the Ox/Oy pair. Cramer's rule on them gives the sum and
                // product of the two unknown roots.
                Rtemp = Dtemp * D2 - Dtemp1 + Dtemp2 * D1 * D2 - Dtemp3 * D1;
                Rtemp1 = 2.0 * Dtemp3 - 2.0 * Dtemp2 * D2;
                Rtemp2 = 2.0 * Dtemp * D1 * D2 - 2.0 * Dtemp1 * D1;
                Rtemp3 = Dtemp * D4 - Dtemp1 + Dtemp2 * Dresd[k] * D4 - Dtemp3 * Dresd[k];
                Rtemp4 = 2.0 * Dtemp3 - 2.0 * Dtemp2 * D4;
                Rtemp5 = 2.0 * Dtemp * Dresd[k] * D4 - 2.0 * Dtemp1 * Dresd[k];
                Dsolution = (Rtemp2 * Rtemp4 - Rtemp5 * Rtemp1) / (Rtemp * Rtemp4 - Rtemp1 * Rtemp3);
                Dproduct = (Rtemp5 * Rtemp - Rtemp2 * Rtemp3) / (Rtemp * Rtemp4 - Rtemp1 * Rtemp3);
                // Roots of z^2 - Dsolution*z + Dproduct = 0; for example sum 3 and product 2 give
                // sqrt(9 - 8) = 1, so Rsolution = 2 and PsiSolution1 = 1.
                Rsolution = 0.5 * (Dsolution + NMathFunctions.Sqrt((Dsolution * Dsolution) - 4.0 * Dproduct));
                PsiSolution1 = 0.5 * (Dsolution - NMathFunctions.Sqrt((Dsolution * Dsolution) - 4.0 * Dproduct));
                
                // The roots are stored provisionally because Z3 and Z4 below read Z5[k] and Z6[k];
                // the branch further down overwrites both slots.
                Z5[k] = Rsolution;
                Z6[k] = PsiSolution1;

                Z3 = (Z5[k] - Z7[k]) / (Z7[k] - Z6[k]);  // EQ 2-11-35
                Z4 = Z3 * (Dresd[k] - Z6[k]) / (Z5[k] - Dresd[k]);  // EQ 2-11-36
                // Inverts the ratio map, turning Z4 back into a reflection-like value, so it can
                // be compared with the open standard's phase model.
                Psi_NVAtemp = (1.0 - Z4) / (1.0 + Z4);

                Ctemp = new DoubleComplex(0, r[k]);
                // The candidate is rotated by the open phase model x[k] and by exp(-j*r[k]*ll1).
                // Only its phase is kept, as the real part, so Abs returns the absolute phase
                // angle.
                Psi = Psi_NVAtemp * x[k] * NMathFunctions.Exp(-Ctemp * ll1);
                Psi = new DoubleComplex(NMathFunctions.Arg(Psi), 0);
                wa = NMathFunctions.Abs(Psi);
                // A phase beyond 90 degrees means the roots were assigned the wrong way round, so
                // they are swapped; for example an angle of 2.0 rad exceeds 1.5708 and triggers
                // the swap.
                if (wa > Math.PI / 2)
                {
                    Z5[k] = PsiSolution1;
                    Z6[k] = Rsolution;
                }
                else
                {
                    Z5[k] = Rsolution;
                    Z6[k] = PsiSolution1;
                }
            }
            #region TestPort Calibration
            DoubleComplex gamma_0, alpha_nva, TRL_Beta1, TRL_Beta2, D34, D35, Ptemp0, DTemp, tempD;
            for (int k = start; k <= stop; k++)
            {
                // By default the propagation factors come from the line model GLLine: alpha =
                // e^gamma and TRL_Beta1 = e^(2*gamma), with TRL_Beta2 as its inverse.
                gamma_0 = (DoubleComplex)GLLine[k];
                alpha_nva = NMathFunctions.Exp(gamma_0);
                TRL_Beta1 = NMathFunctions.Exp(2.0 * gamma_0);
                TRL_Beta2 = NMathFunctions.Exp(-2.0 * gamma_0);  // exp(gamma*length) = exp(w/v*length) = exp( k length ) = weight of wave
                // The load model is shifted by alpha and turned into a ratio D35. Ptemp0 is the
                // same (Z5 - Z7)/(Z7 - Z6) ratio as Z3, divided by that load ratio.
                D34 = alpha_nva * (DoubleComplex)loadMod[k];
                D35 = (1.0 + D34) / (1.0 - D34);
                Ptemp0 = 1.0 / D35 * (Z5[k] - Z7[k]) / (Z7[k] - Z6[k]);
                // tempS2P = [[Z6*P, Z5], [P, 1]] is the x-side error box with its last element
                // fixed to 1.
                tempS2P[0, 0] = Z6[k] * Ptemp0;
                tempS2P[0, 1] = Z5[k];
                tempS2P[1, 0] = Ptemp0;
                tempS2P[1, 1] = (DoubleComplex)1.0;
                // EDF
                DTemp = tempS2P[0, 0] + tempS2P[0, 1] + tempS2P[1, 0] + tempS2P[1, 1];
                // Converts the box into error terms by sums and differences over the element
                // total. For tempS2P = identity, DTemp = 2, D1 = 0, D2 = 1, D3 = 1 and D4 = 0.
                D1 = (tempS2P[0, 0] + tempS2P[0, 1] - tempS2P[1, 0] - tempS2P[1, 1]) / DTemp;  // eq 2-11-31
                D2 = 2.0 * (tempS2P[0, 0] * tempS2P[1, 1] - tempS2P[1, 0] * tempS2P[0, 1]) / DTemp;  // eq 2-11-33
                D3 = 2.0 / DTemp;  // 34
                D4 = (-tempS2P[0, 0] + tempS2P[0, 1] - tempS2P[1, 0] + tempS2P[1, 1]) / DTemp;  // eq 2- 11-32

                // The x-side directivity just computed keeps the line-based factors. The
                // replacement below only affects the terms stored after it.
                if (useEffLength)
                {
                    // A zero effective length sets every propagation factor to 1, so no rotation
                    // is applied to the terms.
                    if (effLength.CompareTo(0.0) == 0)
                    {
                        alpha_nva = (DoubleComplex)1.0;
                        TRL_Beta1 = (DoubleComplex)1.0;
                        TRL_Beta2 = (DoubleComplex)1.0;
                    }
                    else
                    {
                        gamma_0 = (DoubleComplex)RotationLineModel(effLength, FreqAdj[k]);
                        alpha_nva = NMathFunctions.Exp(gamma_0);
                        TRL_Beta1 = NMathFunctions.Exp(2.0 * gamma_0);
                        TRL_Beta2 = NMathFunctions.Exp(-2.0 * gamma_0);
                    }
                }
                // Narrowed from double to float precision on storage.
                OCX[EDx][k] = new FloatComplex(D1.Real, D1.Imag);

                D34 = D4 * alpha_nva;
                OCX[EPxS][k] = new FloatComplex(D34.Real, D34.Imag);

                D34 = D3 * D2 * alpha_nva;
                OCX[ETxx][k] = new FloatComplex(D34.Real, D34.Imag);

                // Because tempS2P[1,1] is 1, D scaled by Dtemp = 1/(a - b*c) is exactly the
                // inverse of tempS2P. newPMatrix2P is therefore tempS2P^-1 * PMatrix2P, the y-side
                // box.
                D[0, 0] = (DoubleComplex)1.0;
                D[0, 1] = -tempS2P[0, 1];
                D[1, 0] = -tempS2P[1, 0];
                D[1, 1] = tempS2P[0, 0];

                Dtemp = 1.0 / (tempS2P[0, 0] - tempS2P[0, 1] * tempS2P[1, 0]);  // EQ 2-11-52
                PMatrix2P[0, 0] = psi1[k];
                PMatrix2P[0, 1] = psi2[k];
                PMatrix2P[1, 0] = Psi_NVAvec[k];
                PMatrix2P[1, 1] = gamma_nva[k];

                D = Dtemp * D;
                newPMatrix2P = NMathFunctions.Product(D, PMatrix2P);

                DTemp = newPMatrix2P[0, 0] + newPMatrix2P[0, 1] + newPMatrix2P[1, 0] + newPMatrix2P[1, 1];
                // The same conversion as on the x side, but D4 is stored as directivity and D1 as
                // source match, reversing the roles used for x.
                D1 = (newPMatrix2P[0, 0] + newPMatrix2P[0, 1] - newPMatrix2P[1, 0] - newPMatrix2P[1, 1]) / DTemp;
                D2 = 2.0 * (newPMatrix2P[0, 0] * newPMatrix2P[1, 1] - newPMatrix2P[1, 0] * newPMatrix2P[0, 1]) / DTemp;
                D3 = 2.0 / DTemp;
                D4 = (-newPMatrix2P[0, 0] + newPMatrix2P[0, 1] - newPMatrix2P[1, 0] + newPMatrix2P[1, 1]) / DTemp;

                OCX[EDy][k] = new FloatComplex(D4.Real, D4.Imag);

                D34 = D1 * alpha_nva;
                OCX[EPyS][k] = new FloatComplex(D34.Real, D34.Imag);

                D34 = D3 * D2 * alpha_nva;
                OCX[ETyy][k] = new FloatComplex(D34.Real, D34.Imag);

                // The load-match terms come from the line reflections, de-embedded with the terms
                // stored above, so these lines must come after them. EPyL is derived from Rxx and
                // EPxL from Ryy.
                tempD = TRL_Beta1 * (DoubleComplex)(sData[Line1_Rxx][k] - OCX[EDx][k]) / (DoubleComplex)(OCX[ETxx][k] + (sData[Line1_Rxx][k] - OCX[EDx][k]) * OCX[EPxS][k]);
                OCX[EPyL][k] = new FloatComplex(tempD.Real, tempD.Imag);

                tempD = TRL_Beta1 * (DoubleComplex)(sData[Line1_Ryy][k] - OCX[EDy][k]) / (DoubleComplex)(OCX[ETyy][k] + (sData[Line1_Ryy][k] - OCX[EDy][k]) * OCX[EPyS][k]);
                OCX[EPxL][k] = new FloatComplex(tempD.Real, tempD.Imag);

                // The transmission terms use the load-match terms just stored, so they must stay
                // after the two lines above.
                tempD = alpha_nva * (DoubleComplex)sData[Line1_Ryx][k] * (Det[k] - (DoubleComplex)(OCX[EPxS][k] * OCX[EPyL][k]) * TRL_Beta2);
                OCX[ETyx][k] = new FloatComplex(tempD.Real, tempD.Imag);

                tempD = alpha_nva * (DoubleComplex)sData[Line1_Rxy][k] * (Det[k] - (DoubleComplex)(OCX[EPxL][k] * OCX[EPyS][k]) * TRL_Beta2);
                OCX[ETxy][k] = new FloatComplex(tempD.Real, tempD.Imag);
            }
            #endregion
        }

        public override MTEnum.CalType ErrorModel
        {
            get { return m_errorModel; }
            // m_errorModel is assigned before the check, so an unsupported value stays stored even
            // though the exception is thrown.
            set
            {

                m_errorModel = value;
                switch (value)
                {
                    case MTEnum.CalType.LRM:
                    case MTEnum.CalType.LineMatch:
                    case MTEnum.CalType.PLRM:
                    case MTEnum.CalType.ThruSynthesisLine:
                        break;

                    default:
                        throw new CalException("LRX does not support this Calibration Model");
                }
            }
        }

        /// <summary>
        /// Copies the twelve two-port terms unconditionally, and a further 28 terms only when
        /// NPorts is 4.
        /// </summary>
        private void copyAllTermsIn()
        {
            copyTermIn("OC1", MTEnum.ErrorTerms.iedF);
            copyTermIn("OC2", MTEnum.ErrorTerms.idirF);
            copyTermIn("OC3", MTEnum.ErrorTerms.iexF);
            copyTermIn("OC4", MTEnum.ErrorTerms.ietF);
            copyTermIn("OC5", MTEnum.ErrorTerms.ilxF);
            copyTermIn("OC6", MTEnum.ErrorTerms.ilmF);
            copyTermIn("OC7", MTEnum.ErrorTerms.edR);
            copyTermIn("OC8", MTEnum.ErrorTerms.isrR);
            copyTermIn("OC9", MTEnum.ErrorTerms.iexR);
            copyTermIn("OC10", MTEnum.ErrorTerms.ietR);
            copyTermIn("OC11", MTEnum.ErrorTerms.ilxR);
            copyTermIn("OC12", MTEnum.ErrorTerms.ilmR);
            if (NPorts == 4)
            {
                copyTermIn("OC13", MTEnum.ErrorTerms.iedF2);
                copyTermIn("OC20", MTEnum.ErrorTerms.ilmS1);
                copyTermIn("OC18", MTEnum.ErrorTerms.ietdF);
                copyTermIn("OC25", MTEnum.ErrorTerms.ietlS);
                copyTermIn("OC34", MTEnum.ErrorTerms.ietdS);
                copyTermIn("OC32", MTEnum.ErrorTerms.ieldF);
                copyTermIn("OC19", MTEnum.ErrorTerms.ietdlF);
                copyTermIn("OC33", MTEnum.ErrorTerms.ieldS);
                copyTermIn("OC16", MTEnum.ErrorTerms.ixldF);
                copyTermIn("OC23", MTEnum.ErrorTerms.imlxS);
                copyTermIn("OC26", MTEnum.ErrorTerms.imldF);
                copyTermIn("OC35", MTEnum.ErrorTerms.imldS);
                copyTermIn("OC17", MTEnum.ErrorTerms.iexlF);
                copyTermIn("OC24", MTEnum.ErrorTerms.ixldS);
                copyTermIn("OC28", MTEnum.ErrorTerms.ietlF);
                copyTermIn("OC36", MTEnum.ErrorTerms.iexlS);
                copyTermIn("OC14", MTEnum.ErrorTerms.ieldF2);
                copyTermIn("OC21", MTEnum.ErrorTerms.ietxS1);
                copyTermIn("OC15", MTEnum.ErrorTerms.ixldF2);
                copyTermIn("OC22", MTEnum.ErrorTerms.imldS1);
                copyTermIn("OC30", MTEnum.ErrorTerms.iedS1);
                copyTermIn("OC37", MTEnum.ErrorTerms.iedS2);
                copyTermIn("OC27", MTEnum.ErrorTerms.ixltF);
                copyTermIn("OC38", MTEnum.ErrorTerms.ietxF);
                copyTermIn("OC29", MTEnum.ErrorTerms.imltF);
                copyTermIn("OC39", MTEnum.ErrorTerms.imlxF);
                copyTermIn("OC31", MTEnum.ErrorTerms.ietxS2);
                copyTermIn("OC40", MTEnum.ErrorTerms.ilmS2);
            }
        }


        public override void PerformThruUpdate()
        {
            try
            {
                // The stored terms and thru data are loaded first so that every update routine
                // below works from them.
                copyAllTermsIn();
                getThrus();
                MTEnum.CalType myCalType;
                // Without a channel access point, frequency adjustment is skipped and myCalTypes
                // keeps whatever value it held before.
                if (ChannelAccessPoint != null)
                {
                    List<double> frequencyList = new List<double>(NPoints);
                    for (int i = 0; i < NPoints; i++)
                    {
                        // FrequencyIndexes maps each of the NPoints calibration points to its
                        // entry in the full frequency list.
                        frequencyList.Add(ChannelAccessPoint.FrequencyList[ChannelAccessPoint.FrequencyIndexes[i]]);
                    }
                    myCalTypes = ChannelAccessPoint.TrCalibrator.CalLists;
                    AC_MiddleTierPublic.PostProcessing.IReferencePlane myRP = ChannelAccessPoint.ReferencePlane;
                    // Only microstrip and waveguide lines load parameters and refresh
                    // m_FreqAdjusted. Any other line type leaves it unchanged.
                    switch (myRP.LineType)
                    {
                        case MTEnum.LineType.MicroStrip:
                            MicroStripDataIn(MTEnum.LineTypeParameters.Epseff, myRP.MicroStripParams.EffectiveDielectric);
                            MicroStripDataIn(MTEnum.LineTypeParameters.W, myRP.MicroStripParams.StripWidth);
                            MicroStripDataIn(MTEnum.LineTypeParameters.Epsr, myRP.MicroStripParams.SubstrateDielectric);
                            MicroStripDataIn(MTEnum.LineTypeParameters.H, myRP.MicroStripParams.SubstrateThickness);
                            MicroStripDataIn(MTEnum.LineTypeParameters.Z0, myRP.MicroStripParams.Impedance);
                            // After adjustMSFreq, the entries of frequencyList are copied element
                            // by element into m_FreqAdjusted.
                            adjustMSFreq(frequencyList);
                            for (int i = 0; i < NPoints; i++)
                            {
                                m_FreqAdjusted[i] = frequencyList[i];
                            }
                            break;
                        case MTEnum.LineType.WaveGuide:
                            WaveGuideDataIn(MTEnum.LineTypeParameters.WGEpsr, myRP.WaveGuideParams.Dielectric);
                            WaveGuideDataIn(MTEnum.LineTypeParameters.Fc, myRP.WaveGuideParams.CutOffFrequency);
                            adjustWGFreq(frequencyList);

                            for (int i = 0; i < NPoints; i++)
                            {
                                m_FreqAdjusted[i] = frequencyList[i];
                            }
                            break;
                    }
                }

                // The thru length is read from the "T12" standard before dispatch, for the update
                // routines to use.
                ThruLength = GetCalStandardModelParam("T12", "LENGTH");
                // ThruSynthesisLine and PLRM share the quad update. LineMatch and TransmissionFreq
                // instead run one update per thru port, with CalPort set before each call.
                if (base.ErrorModel == MTEnum.CalType.ThruSynthesisLine || base.ErrorModel == MTEnum.CalType.PLRM)
                {
                    Perform_12T_Quad_ThruUpdate();
                }
                else if (base.ErrorModel == MTEnum.CalType.LineMatch)
                {
                    myCalPorts = new List<MTEnum.CalPort>(myThruPorts);
                    for (int p = 0; p < myCalPorts.Count; p++)
                    {
                        CalPort = myCalPorts[p];
                        Perform_12T_Quad_ThruUpdate_2port(CalPort);
                    }
                }
                else if (base.ErrorModel == MTEnum.CalType.TransmissionFreq)
                {
                    myCalPorts = new List<MTEnum.CalPort>(myThruPorts);
                    for (int p = 0; p < myCalPorts.Count; p++)
                    {
                        CalPort = myCalPorts[p];
                        // The per-port type comes from myCalTypes keyed by port;
                        // TransmissionFreqBoth runs the forward update and then the reverse
                        // update.
                        myCalType = myCalTypes[myCalPorts[p]];
                        if (myCalType == MTEnum.CalType.TransmissionFreqForward)
                            PerformTransFreqQuadThruUpdate(MTEnum.CalType.TransmissionFreqForward);
                        else if (myCalType == MTEnum.CalType.TransmissionFreqReverse)
                            PerformTransFreqQuadThruUpdate(MTEnum.CalType.TransmissionFreqReverse);
                        else if (myCalType == MTEnum.CalType.TransmissionFreqBoth)
                        {
                            PerformTransFreqQuadThruUpdate(MTEnum.CalType.TransmissionFreqForward);
                            PerformTransFreqQuadThruUpdate(MTEnum.CalType.TransmissionFreqReverse);
                        }
                    }
                }
                else if (base.ErrorModel == MTEnum.CalType.Trans1P2PForward)
                {
                    Perform1P2PThruUpdate(MTEnum.CalType.Trans1P2PForward);
                }
                else if (base.ErrorModel == MTEnum.CalType.Trans1P2PReverse)
                {
                    Perform1P2PThruUpdate(MTEnum.CalType.Trans1P2PReverse);
                }

                // Runs for every error model, including those that matched no branch above, so OCX
                // is always copied back.
                copyOCXtoMTQuad();
            }

            catch (CalException)
            {
                // CalException passes through unchanged; any other exception is wrapped with its
                // full text in a new CalException.
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in PerformThruUpdate of CalLRX4: " + e.ToString());
            }
        }
    }
}
