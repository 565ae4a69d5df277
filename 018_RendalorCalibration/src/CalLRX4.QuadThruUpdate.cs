/*
 * Updates the transmission-side error terms held in OCX from measured thru data, where ports may
 * use different port calibration methods. The main path walks every thru connection and picks a
 * complex-model, SOLR or SOLT thru step for each port. It then derives still-pending terms from
 * already solved ones in two passes, moving each term from a pending list to a solved list. Two
 * lighter entry points recompute one transmission term from the first thru, or ESrm and ETrk for
 * one direction. Both remove the thru line's delay with unit-magnitude complex exponentials. Every
 * result is written point by point into OCX as single-precision values.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using Rendalor;
using System.Linq;
using CalMethod = AC_MiddleTierPublic.MTEnum.CalMethod;
using CalNum = AC_MiddleTierPublic.MTEnum.CalNum;
using CalPort = AC_MiddleTierPublic.MTEnum.CalPort;
using CalType = AC_MiddleTierPublic.MTEnum.CalType;
using ErrorTerms = AC_MiddleTierPublic.MTEnum.ErrorTerms;


namespace Rendalor.Calibration
{
	internal partial class CalLRX4 : Rendalor.Calibration.BaseCal
	{
        static int numArraysPerDeviceLinePath = 6;
        static int numArraysPerDeviceReciprocalPath = 4;
        /// <summary>
        /// Evaluates to 2 * 6 + 4 = 16. Static field initializers run in textual order, so the two
        /// counts above must stay declared before this line, or it would read them as zero.
        /// </summary>
        static int numDeviceArraysPerBand = 2 * numArraysPerDeviceLinePath + numArraysPerDeviceReciprocalPath;

        static int numArraysPerDeviceMatchPort = 1;
        static CalNum myCalNum = CalNum.threePointOSL;

        /// <summary>
        /// This method will do the same calibration as Perform_12T_ThruUpdate, except allowing for the case where there are different port cals for each port.
        /// </summary>
        protected void Perform_12T_Quad_ThruUpdate()
        {
            DoubleVector TwoPi = new DoubleVector(NPoints, 0.0);
            DoubleVector one = new DoubleVector(NPoints, 1.0);
            CalMethod cm = CalMethod.UnknownThru;
            List<ErrorTerms> errTerms = Load_Calc_Derive_Terms(CalPort);
            List<ErrorTerms> errTermsT1 = new List<ErrorTerms>();

            // getThrus() with no argument is the loop bound, and getThrus(i) gives the port of the
            // i-th thru. With zero thrus the loop is skipped and only the derivation passes below
            // run.
            int thr = this.getThrus();
            for( int i = 0; i < thr; i++ )
            {
                CalPort thisPort = getThrus(i);
                cm = PortCalMethod[thisPort];
                // doComplexModelThru takes no port argument, so it depends on the instance state
                // left by init_Quad for this port. That call must therefore come before strPort is
                // read and before any helper runs.
                init_Quad(thisPort);
                //Control if statements to figure out if we need Complex Thru, SOLT, or SOLR thru
                bool stdModelyn = GetCalStandardModelComplexThru(strPort);
                // A complex thru standard is used only when the port's method is not SOLR. An SOLR
                // port takes the SOLR branch even if its standard is complex, and every other case
                // falls through to SOLT.
                if (stdModelyn && cm != CalMethod.SOLR) //consider complex thru first
                {
                    doComplexModelThru(errTerms, errTermsT1); 
                }
                else if (cm == CalMethod.SOLR)//SOLR
                {
                    doSOLRThru(errTerms, errTermsT1, thisPort);
                }
                else //SOLT
                {
                    doSOLTThru(errTerms, errTermsT1, thisPort);
                }
            }

            // Both lists are copied first. eTT1 can then be indexed while errTerms is edited
            // inside the loop. eTs fixes the set of solved terms for this pass, so a term derived
            // in this pass cannot feed another term in the same pass.
            List<ErrorTerms> eTT1 = new List<ErrorTerms>(errTerms);
            List<ErrorTerms> eTs = new List<ErrorTerms>(errTermsT1);
            for (int i = 0; i < eTT1.Count; i++)
            {
                DoubleComplexVector temp = new DoubleComplexVector(NPoints);
                ErrorTerms eT = eTT1[i];
                // init_Quad_T1 sets the index fields ETxc, ETcy, ETcc, EDcom, EPcomL, EPcomS and
                // ETxy that the check and formula below read for eT.
                init_Quad_T1(eT);
                if (eTs.Contains(get_T_Term(ETxc)) && eTs.Contains(get_T_Term(ETcy)))
                {
                    // Computes ETxy = ETxc * ETcy / (ETcc + EDcom * (EPcomL - EPcomS)) per point
                    // in double precision. For example, ETxc = ETcy = 0.5, ETcc = 1 and EPcomL
                    // equal to EPcomS give 0.25.
                    temp = (DoubleComplexVector)((OCX[ETxc] * OCX[ETcy]) / (OCX[ETcc] + OCX[EDcom] * (OCX[EPcomL] - OCX[EPcomS])));
                    for (int k = 0; k < NPoints; k++)
                    {
                        // OCX stores FloatComplex, so each point's real and imaginary parts are
                        // narrowed to float here.
                        OCX[ETxy][k] = new FloatComplex(temp[k].Real, temp[k].Imag);
                    }
                    // Moving eT from the pending list to the solved list keeps it from being
                    // derived again later.
                    errTerms.Remove(eT);
                    errTermsT1.Add(eT);
                }
                else 
                {
                    // Tried only when the first route's two inputs are not both solved. It
                    // rewrites the same index fields, so the check and formula below use the
                    // second route's terms.
                    init_Quad_T2(eT);                 
                    if (eTs.Contains(get_T_Term(ETxc)) && eTs.Contains(get_T_Term(ETcy)))
                    {
                        temp = (DoubleComplexVector)((OCX[ETxc] * OCX[ETcy]) / (OCX[ETcc] + OCX[EDcom] * (OCX[EPcomL] - OCX[EPcomS])));
                        for (int k = 0; k < NPoints; k++)
                        {
                            OCX[ETxy][k] = new FloatComplex(temp[k].Real, temp[k].Imag);
                        }
                        errTerms.Remove(eT);
                        errTermsT1.Add(eT);
                    }
                }
            }

            // The second pass covers what is still pending and checks the live errTermsT1. Terms
            // solved in the first pass, or earlier in this loop, can therefore feed later ones.
            // Terms still unsolved after this pass are left unwritten.
            eTT1 = new List<ErrorTerms>(errTerms);
            for (int i = 0; i < eTT1.Count; i++)
            {
                DoubleComplexVector temp = new DoubleComplexVector(NPoints);
                ErrorTerms eT = eTT1[i];
                init_Quad_T1(eT);
                if (errTermsT1.Contains(get_T_Term(ETxc)) && errTermsT1.Contains(get_T_Term(ETcy)))
                {
                    temp = (DoubleComplexVector)((OCX[ETxc] * OCX[ETcy]) / (OCX[ETcc] + OCX[EDcom] * (OCX[EPcomL] - OCX[EPcomS])));
                    for (int k = 0; k < NPoints; k++)
                    {
                        OCX[ETxy][k] = new FloatComplex(temp[k].Real, temp[k].Imag);
                    }
                    errTerms.Remove(eT);
                    errTermsT1.Add(eT);
                }
                else
                {
                    init_Quad_T2(eT);
                    if (errTermsT1.Contains(get_T_Term(ETxc)) && errTermsT1.Contains(get_T_Term(ETcy)))
                    {
                        temp = (DoubleComplexVector)((OCX[ETxc] * OCX[ETcy]) / (OCX[ETcc] + OCX[EDcom] * (OCX[EPcomL] - OCX[EPcomS])));
                        for (int k = 0; k < NPoints; k++)
                        {
                            OCX[ETxy][k] = new FloatComplex(temp[k].Real, temp[k].Imag);
                        }
                        errTerms.Remove(eT);
                        errTermsT1.Add(eT);
                    }
                }
            }
        }

        /// <summary>
        /// This method will recalculate the Tyx terms for the transmissive port only.
        /// </summary>
        /// <param name="thisPort"></param>
        private void Perform_12T_Quad_ThruUpdate_2port(CalPort thisPort)
        {
            DoubleVector TwoPi = new DoubleVector(NPoints, 0.0);
            DoubleVector one = new DoubleVector(NPoints, 1.0);
            // This is the same per-port thru step as the loop in Perform_12T_Quad_ThruUpdate, but
            // for one port only. It has no SOLR branch and no derivation passes afterward.
            List<ErrorTerms> errTerms = Load_Calc_Derive_Terms(CalPort);
            List<ErrorTerms> errTermsT1 = new List<ErrorTerms>();
            init_Quad(thisPort);
            bool stdModelyn = GetCalStandardModelComplexThru(strPort);
            if (stdModelyn) //consider complex thru first
            {
                doComplexModelThru(errTerms, errTermsT1);
            }
            else
            {
                doSOLTThru(errTerms, errTermsT1, thisPort);
            }
        }


        /// <summary>
        /// This method will do the same calibration as Perform_12T_ThruUpdate, except allowing for the case where there are different port cals for each port.
        /// </summary>
        public void PerformTransFreqQuadThruUpdate(CalType myModel)
        {
            try
            {
                DoubleVector TwoPi = new DoubleVector(NPoints, 0.0);
                DoubleVector one = new DoubleVector(NPoints, 1.0);
                DoubleVector TwopidC = new DoubleVector(NPoints);
                DoubleComplexVector ExpTerm = new DoubleComplexVector(NPoints);
                // Only the first thru port is used.
                CalPort thisPort = getThrus(0);
                init_Quad(thisPort);
                // Gives the thru line's phase per point, scaled by this port's thru length and
                // FreqAdj.
                TwopidC = TwoPidC * myThruLength[thisPort] * FreqAdj;
                // TwoPi is all zeros, so argu is purely imaginary and ExpTerm = e^(j*phase) has
                // magnitude 1 at every point. A zero thru length gives ExpTerm = 1, which leaves
                // the measurement unchanged.
                DoubleComplexVector argu = new DoubleComplexVector(TwoPi, TwopidC);
                ExpTerm = NMathFunctions.Exp(argu);
                bool stdModelyn = GetCalStandardModelComplexThru(strPort);
                // Reciprocal writes ETyx from the Tyx measurement; any other CalType writes ETxy
                // from Txy.
                if (myModel == CalType.Reciprocal)
                {

                    if (stdModelyn)
                    {
                        DoubleComplexVector thruModel = (DoubleComplexVector)base.GetCalStandardModel(strPort);
                        // For a complex thru standard, the measured transmission is divided by the
                        // standard's model instead of being rotated by the delay exponential.
                        DoubleComplexVector Tyx_eye = (DoubleComplexVector)sData[Tyx] / thruModel;
                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[ETyx][i] = new FloatComplex(Tyx_eye[i].Real, Tyx_eye[i].Imag);
                        }
                    }
                    else
                    {
                        DoubleComplexVector Knum;
                        Knum = ExpTerm * (DoubleComplexVector)sData[Tyx];
                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[ETyx][i] = new FloatComplex(Knum[i].Real, Knum[i].Imag);
                        }
                    }

                }
                else
                {
                    if (stdModelyn)
                    {
                        DoubleComplexVector thruModel = (DoubleComplexVector)base.GetCalStandardModel(strPort);
                        DoubleComplexVector Txy_eye = (DoubleComplexVector)sData[Txy] / thruModel;
                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[ETxy][i] = new FloatComplex(Txy_eye[i].Real, Txy_eye[i].Imag);
                        }
                    }
                    else
                    {
                        DoubleComplexVector Knum3;
                        Knum3 = ExpTerm * (DoubleComplexVector)sData[Txy];
                        for (int i = 0; i < NPoints; i++)
                        {
                            OCX[ETxy][i] = new FloatComplex(Knum3[i].Real, Knum3[i].Imag);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as CalException carrying the original exception's full
                // text, stack trace included.
                throw new CalException("Exception occurred in PerformCal of CalLRX4: " + ex.ToString());
            }
        }

        /// <summary>
        /// Recomputes ESrm and ETrk (forward) or ESrm2 and ETrk2 (reverse) from a thru measurement.
        /// It relies on the directivity, reflection tracking and source match terms already present
        /// in OCX.
        /// </summary>
        public void Perform1P2PThruUpdate(CalType myModel)
        {
            try
            {
                #region calculate the virtual delay exponential
                DoubleVector lv_TwoPi = new DoubleVector(NPoints, 0.0);
                DoubleVector one = new DoubleVector(NPoints, 1.0);
                DoubleComplexVector lv_term1 = new DoubleComplexVector(NPoints);
                DoubleComplexVector lv_term2 = new DoubleComplexVector(NPoints);
                DoubleComplexVector lv_term3 = new DoubleComplexVector(NPoints);
                DoubleVector lv_jFactor = new DoubleVector(NPoints);
                // With θ = TwoPidC * ThruLength * FreqAdj, this region builds lv_argu = e^(jθ),
                // lv_argu2X = e^(j2θ) and lv_minusArgu2X = e^(-j2θ). lv_jFactor is reused, so the
                // doubling must happen before the negation.
                lv_jFactor = TwoPidC * ThruLength * FreqAdj;
                DoubleComplexVector lv_argu = new DoubleComplexVector(lv_TwoPi, lv_jFactor);
                lv_argu = NMathFunctions.Exp(lv_argu);
                lv_jFactor = TwoPidC * ThruLength * FreqAdj * 2.0;
                DoubleComplexVector lv_argu2X = new DoubleComplexVector(lv_TwoPi, lv_jFactor);
                lv_argu2X = NMathFunctions.Exp(lv_argu2X);
                lv_jFactor = 0.0 - lv_jFactor;
                DoubleComplexVector lv_minusArgu2X = new DoubleComplexVector(lv_TwoPi, lv_jFactor);
                lv_minusArgu2X = NMathFunctions.Exp(lv_minusArgu2X);
                #endregion calculate the virtual delay exponential

                if (myModel == CalType.Forward)
                {
                    // Forward uses port-1 terms with s11 and s21. Any other CalType takes the
                    // reverse branch with port-2 terms, s22 and s12.
                    lv_term1 = (DoubleComplexVector)(sData[T11] - OCX[(int)ErrorTerms.EDir]);//s11-Ed
                    // This is the one-port correction of the measured reflection, using
                    // directivity, reflection tracking and source match.
                    lv_term2 = lv_term1 / ((DoubleComplexVector)OCX[(int)ErrorTerms.ERfl] + (DoubleComplexVector)OCX[(int)ErrorTerms.ESrc] * lv_term1);//(s11 - Ed) / (Er + Es(s11-Ed))
                    // Rotating by e^(j2θ) removes the thru line's round-trip phase from the
                    // corrected reflection.
                    lv_term3 = lv_argu2X * lv_term2;
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[(int)ErrorTerms.ESrm][i] = new FloatComplex(lv_term3[i].Real, lv_term3[i].Imag);//GammaF
                    }
                    // This reads back the ESrm just stored, so the store loop must come first. The
                    // value read is the float-narrowed one.
                    lv_term1 = (DoubleComplexVector)(OCX[(int)ErrorTerms.ESrc] * OCX[(int)ErrorTerms.ESrm]);
					// Computes Kf = e^(jθ) s21 (1 - Es ESrm e^(-j2θ)). The e^(-j2θ) cancels the
					// rotation put into ESrm. With θ = 0 this reduces to s21 (1 - Es ESrm).
					lv_term3 = lv_argu * (DoubleComplexVector)sData[T21] * (1.0 - lv_term1 * lv_minusArgu2X); 
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[(int)ErrorTerms.ETrk][i] = new FloatComplex(lv_term3[i].Real, lv_term3[i].Imag);//Kf
                    }
                }
                else
                {
                    lv_term1 = (DoubleComplexVector)(sData[T22] - OCX[(int)ErrorTerms.EDir2]);//s22-Ed2
                    lv_term2 = lv_term1 / ((DoubleComplexVector)OCX[(int)ErrorTerms.ERfl2] + (DoubleComplexVector)OCX[(int)ErrorTerms.ESrc2] * lv_term1);//(s22 - Ed2) / (ERfl2 + ESrc2(s22-Ed2))
                    lv_term3 = lv_argu2X * lv_term2;
                    for (int i = 0; i < NPoints; i++)
                    {
                        OCX[(int)ErrorTerms.ESrm2][i] = new FloatComplex(lv_term3[i].Real, lv_term3[i].Imag);//GammaR
                    }
                    lv_term1 = (DoubleComplexVector)(OCX[(int)ErrorTerms.ESrm2] * OCX[(int)ErrorTerms.ESrc2]);
                    // This mirrors the forward step: Kr = e^(jθ) s12 (1 - ESrm2 ESrc2 e^(-j2θ)).
                    lv_term3 = lv_argu * (DoubleComplexVector)sData[T12] * (1.0 - lv_term1 * lv_minusArgu2X);
                    for (int i = 0; i < NPoints; i++)
                    {                      
                        OCX[(int)ErrorTerms.ETrk2][i] = new FloatComplex(lv_term3[i].Real, lv_term3[i].Imag);//Kr
                    }
                }
            }
            catch (Exception ex)
            {
                throw new CalException("Exception occurred in PerformCal of CalLRX4: " + ex.ToString());
            }
        }
	}
}
