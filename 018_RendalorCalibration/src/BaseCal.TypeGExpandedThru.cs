/*
 * Splits a four-port thru measurement into two four-port fixture models, labelled A and B, and can
 * separately zero one group of coupling terms in such a pair. The extraction first copies each
 * measured S-parameter group into working lists. It then gets the transmission and far-end terms,
 * the time-gate counts and the fixture delay from one helper. Reflection and near-end terms are
 * time-gated with correlator filters built from that delay, and the terms gating cannot give are
 * solved and then rescaled. Results are written point by point into two caller-supplied S4P
 * objects and renormalised to the inner-plane impedance, with intermediate vectors passed to
 * writeBuffer under labels along the way.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Fills myS4P1 (fixture A) and myS4P2 (fixture B) from the measured myS4P_in. Both outputs
        /// are written by index, so each term must already hold at least myS4P_in.NumPoints
        /// entries. totalFixture is overwritten with the fixture delay produced by the transmission
        /// helper, and that same delay drives both gating filters.
        /// </summary>
        private void NetworkExtractionP_TypeG_Expanded_Thru(IS4PData myS4P_in,
                                                            IS4PData myS4P1,
                                                            IS4PData myS4P2,
                                                            IPhaseLocalizedType networks,
                                                            double length,
                                                            ref double totalFixture)
        {
            // Any exception in the steps below is replaced by a CalException. By then myS4P1 and
            // myS4P2 may already be partly overwritten, because the outputs are filled stage by
            // stage.
            try
            {
                // Both impedances are read here but used only in the two renormalisation calls at
                // the end.
                double refImpedance = RefImpedance;
                double intFixtureImpedance = networks.InnerPlaneImpedance;

                double electricalLen = length;
                // Thru-standard model parameters. ThruTime and ThruMagn also feed the transmission
                // helper; the loss terms and ThruLength matter only when gammaX is built from the
                // model.
                double ThruTime = networks.Thru.LenghthInSec;
                double ThruMagn = networks.Thru.Magnitude;
                double ThruLineLoss = networks.Thru.LossModel.LineLoss;
                double ThruLineLossRefFreq = networks.Thru.LossModel.RefFrequency;
                double ThruLength = networks.Thru.Length;

                // A new list copied from the input frequencies, so the helpers that receive
                // mtsFreq work on their own list.
                List<double> mtsFreq = new List<double>(myS4P_in.FreqList);
                int numberOfPoints = myS4P_in.NumPoints;
                int numberOfOverrangePts;
                // Holds the last entry of the frequency list. It is used only to scale
                // maxDelayTime further down.
                double freqSpacing = mtsFreq[numberOfPoints - 1];

                // maxDelayTime_otherMethod starts at 0 but is set from totalFixture before any
                // use.
                double maxDelayTime, maxDelayTime_inTimeDomain, maxDelayTime_otherMethod = 0;
                bool dataIsTimeDomain = true;
                bool doZeroPts = true;

                // Mean frequency step: the span divided by the number of intervals. For 10 MHz to
                // 20 GHz in 2000 points, (20e9 - 10e6) / 1999 = 10 MHz, so timeSamp is 1 / 10 MHz
                // = 100 ns. A single point gives 0 / 0 = NaN rather than an exception; an empty
                // list has already failed on the index above and ends in the CalException.
                double nyquistFilter = (myS4P_in.FreqList[numberOfPoints - 1] -
                                        myS4P_in.FreqList[0]) /
                                        (numberOfPoints - 1);
                double timeSamp = 1 / nyquistFilter;

                double totalFixture1, totalFixture2;

                // Per-frequency response of the thru standard, later handed to the fixture solve.
                // It comes from one of two sources, chosen by the line selection setting.
                List<DoubleComplex> gammaX = new List<DoubleComplex>(numberOfPoints);

                // An S2P thru selection uses that file's S21, mapped onto mtsFreq into the empty
                // gammaX list. Any other selection evaluates the lossy line model at each
                // measurement frequency instead.
                if (networks.Thru.LineSelectionSettings.LineThruSelection.Equals(MTEnum.NtwkExtractionLineReflectType.S2P))
                {
                    IMTS2PData throughSelected = networks.Thru.LineSelectionSettings.GetS2PData();
                    Interp_extrap_SxP(throughSelected.FreqList, throughSelected.S21, gammaX, mtsFreq);
                }
                else
                {
                    gammaX = CalculateGammaX(ThruMagn, ThruLineLoss, ThruLineLossRefFreq, ThruLength,
                                            ThruTime, mtsFreq);
                }
                writeBuffer("Thru_GammaX", gammaX);

                // The transmission helper takes these terms as lists, so each one is copied point
                // by point. The forward lists are used again later to build sD_2.
                List<FloatComplex> dutdata_S21 = new List<FloatComplex>(numberOfPoints);
                List<FloatComplex> dutdata_S43 = new List<FloatComplex>(numberOfPoints);
                List<FloatComplex> dutdata_S23 = new List<FloatComplex>(numberOfPoints);
                List<FloatComplex> dutdata_S41 = new List<FloatComplex>(numberOfPoints);

                for (int n = 0; n < numberOfPoints; n++)
                {
                    dutdata_S21.Add(myS4P_in.S21[n]);
                    dutdata_S43.Add(myS4P_in.S43[n]);
                    dutdata_S23.Add(myS4P_in.S23[n]);
                    dutdata_S41.Add(myS4P_in.S41[n]);
                }
                writeBuffer("InputS21", dutdata_S21);
                writeBuffer("InputS43", dutdata_S43);
                writeBuffer("InputS23", dutdata_S23);
                writeBuffer("InputS41", dutdata_S41);

                // Reverse-direction counterparts of the four forward terms, copied in the same
                // order.
                List<FloatComplex> dutdata_S12 = new List<FloatComplex>(numberOfPoints);
                List<FloatComplex> dutdata_S34 = new List<FloatComplex>(numberOfPoints);
                List<FloatComplex> dutdata_S32 = new List<FloatComplex>(numberOfPoints);
                List<FloatComplex> dutdata_S14 = new List<FloatComplex>(numberOfPoints);

                for (int n = 0; n < numberOfPoints; n++)
                {
                    dutdata_S12.Add(myS4P_in.S12[n]);
                    dutdata_S34.Add(myS4P_in.S34[n]);
                    dutdata_S32.Add(myS4P_in.S32[n]);
                    dutdata_S14.Add(myS4P_in.S14[n]);
                }
                writeBuffer("InputS12", dutdata_S12);
                writeBuffer("InputS34", dutdata_S34);
                writeBuffer("InputS32", dutdata_S32);
                writeBuffer("InputS14", dutdata_S14);


                // Outputs of the transmission helper. The GAMMA lists become S21, S23, S41 and
                // S43, and the SN lists become S12, S32, S14 and S34, of both fixtures.
                List<DoubleComplex> GAMMA_A, GAMMA_BIR, GAMMA_B, GAMMA_AFR,
                        SN_A, SN_AIR, SN_BIR, SN_B;
                // Counts of extra time points before and after zero. Only the reflection counts
                // size the over-range arrays; the transmission counts are only passed on to
                // MakeOverRangeData.
                int reflectionNumTimeBeforeZero, reflectionNumTimeAfterZero, transNumTimeBeforeZero, transNumTimeAfterZero;

                // Produces every out value that later steps rely on: transmission terms, gate
                // counts and totalFixture. It must therefore run before any gating or solving.
                NE_TypeG_TransmissionFEXT_Thru(dutdata_S21, dutdata_S43,
                                           dutdata_S23, dutdata_S41, dutdata_S12, dutdata_S34,
                                           dutdata_S32, dutdata_S14, out GAMMA_A, out GAMMA_BIR,
                                           out GAMMA_B, out GAMMA_AFR, out SN_A, out SN_AIR,
                                           out SN_BIR, out SN_B, mtsFreq,
                                           electricalLen, ThruTime, ThruMagn,
                                           out reflectionNumTimeBeforeZero,
                                           out reflectionNumTimeAfterZero,
                                           out transNumTimeBeforeZero,
                                           out transNumTimeAfterZero, out totalFixture, "TypeGThru");

                // Both fixtures receive identical transmission terms, narrowed from DoubleComplex
                // to single-precision FloatComplex. GAMMA_A goes to S21, GAMMA_BIR to S23, GAMMA_B
                // to S41 and GAMMA_AFR to S43.
                for (int n = 0; n < numberOfPoints; n++)
                {

                    FloatComplex sn_a = new FloatComplex(GAMMA_A[n].Real, GAMMA_A[n].Imag);
                    FloatComplex sn_ar = new FloatComplex(GAMMA_BIR[n].Real, GAMMA_BIR[n].Imag);
                    FloatComplex sn_br = new FloatComplex(GAMMA_B[n].Real, GAMMA_B[n].Imag);
                    FloatComplex sn_b = new FloatComplex(GAMMA_AFR[n].Real, GAMMA_AFR[n].Imag);

                    myS4P1.S21[n] = sn_a;
                    myS4P1.S23[n] = sn_ar;
                    myS4P1.S41[n] = sn_br;
                    myS4P1.S43[n] = sn_b;

                    myS4P2.S21[n] = sn_a;
                    myS4P2.S23[n] = sn_ar;
                    myS4P2.S41[n] = sn_br;
                    myS4P2.S43[n] = sn_b;
                }

                // Reverse direction, again shared by both fixtures: SN_A goes to S12, SN_AIR to
                // S32, SN_BIR to S14 and SN_B to S34.
                for (int n = 0; n < numberOfPoints; n++)
                {

                    FloatComplex GammaA_fr = new FloatComplex(SN_A[n].Real, SN_A[n].Imag);
                    FloatComplex sn_AFR = new FloatComplex(SN_AIR[n].Real, SN_AIR[n].Imag);
                    FloatComplex sn_BFR = new FloatComplex(SN_BIR[n].Real, SN_BIR[n].Imag);
                    FloatComplex GammaB_fr = new FloatComplex(SN_B[n].Real, SN_B[n].Imag);

                    myS4P1.S12[n] = GammaA_fr;
                    myS4P1.S32[n] = sn_AFR;
                    myS4P1.S14[n] = sn_BFR;
                    myS4P1.S34[n] = GammaB_fr;

                    myS4P2.S12[n] = GammaA_fr;
                    myS4P2.S32[n] = sn_AFR;
                    myS4P2.S14[n] = sn_BFR;
                    myS4P2.S34[n] = GammaB_fr;
                }

                // Fixture delay from the helper. It becomes the delay input for both the
                // reflection and the near-end correlator setups.
                maxDelayTime_otherMethod = totalFixture;

                // Over-range length is the point count plus the reflection points before and after
                // zero. For 2000 points with 200 before and 200 after, every over-range array and
                // both filters hold 2400 entries.
                int numOverrangePts = reflectionNumTimeBeforeZero + reflectionNumTimeAfterZero;

                numberOfOverrangePts = numberOfPoints + numOverrangePts;

                // Half the extra points are added, and the 2.0 keeps the division in floating
                // point. With a last frequency of 20e9, 2000 points and 400 extra points, 20e9 *
                // (2000 + 200) / 2000 = 22e9, and maxDelayTime doubles that to 44e9. With 401
                // extra points the half is 200.5, not 200.
                maxDelayTime_inTimeDomain = ((freqSpacing) * (numberOfPoints + (numOverrangePts / 2.0))) /
                                         (numberOfPoints);
                maxDelayTime = (2 * maxDelayTime_inTimeDomain);

                // Raw reflection terms. Beyond being extended and gated, these lists are passed
                // again to the solve and downscale steps.
                List<FloatComplex> reflect_S11 = new List<FloatComplex>(numberOfPoints);
                List<FloatComplex> reflect_S33 = new List<FloatComplex>(numberOfPoints);
                List<FloatComplex> reflect_S22 = new List<FloatComplex>(numberOfPoints);
                List<FloatComplex> reflect_S44 = new List<FloatComplex>(numberOfPoints);

                for (int n = 0; n < numberOfPoints; n++)
                {
                    reflect_S11.Add(myS4P_in.S11[n]);
                    reflect_S33.Add(myS4P_in.S33[n]);
                    reflect_S22.Add(myS4P_in.S22[n]);
                    reflect_S44.Add(myS4P_in.S44[n]);

                }
                writeBuffer("InputS11", reflect_S11);
                writeBuffer("InputS33", reflect_S33);
                writeBuffer("InputS22", reflect_S22);
                writeBuffer("InputS44", reflect_S44);

                List<DoubleComplex> S11widthExtrapOverrange_R = new List<DoubleComplex>(numberOfPoints);
                List<DoubleComplex> S33widthExtrapOverrange_R = new List<DoubleComplex>(numberOfPoints);
                List<DoubleComplex> S22widthExtrapOverrange_R = new List<DoubleComplex>(numberOfPoints);
                List<DoubleComplex> S44widthExtrapOverrange_R = new List<DoubleComplex>(numberOfPoints);

                // Every over-range buffer has numberOfOverrangePts entries, the same length as the
                // correlator filter that PhaseLocalizeData pairs it with.
                DoubleComplex[] S11widthExtrapOverrange = new DoubleComplex[numberOfOverrangePts];

                // Frequency-domain input with zero padding. The same flag fills both the
                // reflection and the transmission slots. The flags are reassigned before each
                // call, but from here on their values stay false and true.
                dataIsTimeDomain = false; doZeroPts = true;
                MakeOverRangeData(reflect_S11, mtsFreq,
                                            dataIsTimeDomain, dataIsTimeDomain, doZeroPts, doZeroPts,
                                            reflectionNumTimeBeforeZero,
                                            reflectionNumTimeAfterZero,
                                            transNumTimeBeforeZero,
                                            transNumTimeAfterZero, S11widthExtrapOverrange);

                writeBuffer("Reflect_S11withExtrapOverrange", S11widthExtrapOverrange);

                DoubleComplex[] S33widthExtrapOverrange = new DoubleComplex[numberOfOverrangePts];

                dataIsTimeDomain = false; doZeroPts = true;
                MakeOverRangeData(reflect_S33, mtsFreq,
                                            dataIsTimeDomain, dataIsTimeDomain, doZeroPts, doZeroPts,
                                            reflectionNumTimeBeforeZero,
                                            reflectionNumTimeAfterZero,
                                            transNumTimeBeforeZero,
                                            transNumTimeAfterZero, S33widthExtrapOverrange);

                writeBuffer("Reflect_S33withExtrapOverrange", S33widthExtrapOverrange);

                DoubleComplex[] S22widthExtrapOverrange = new DoubleComplex[numberOfOverrangePts];

                dataIsTimeDomain = false; doZeroPts = true;
                MakeOverRangeData(reflect_S22, mtsFreq,
                                            dataIsTimeDomain, dataIsTimeDomain, doZeroPts, doZeroPts,
                                            reflectionNumTimeBeforeZero,
                                            reflectionNumTimeAfterZero,
                                            transNumTimeBeforeZero,
                                            transNumTimeAfterZero, S22widthExtrapOverrange);

                writeBuffer("Reflect_S22withExtrapOverrange", S22widthExtrapOverrange);


                DoubleComplex[] S44widthExtrapOverrange = new DoubleComplex[numberOfOverrangePts];

                dataIsTimeDomain = false; doZeroPts = true;
                MakeOverRangeData(reflect_S44, mtsFreq,
                                            dataIsTimeDomain, dataIsTimeDomain, doZeroPts, doZeroPts,
                                            reflectionNumTimeBeforeZero,
                                            reflectionNumTimeAfterZero,
                                            transNumTimeBeforeZero,
                                            transNumTimeAfterZero, S44widthExtrapOverrange);

                writeBuffer("Reflect_S44withExtrapOverrange", S44widthExtrapOverrange);

                // Both correlator setups use this same fixture delay; totalFixture2 below repeats
                // it.
                totalFixture1 = maxDelayTime_otherMethod;

                double filter_r_IRHornCorrelator, filter_r_FRHornCorrelator;
                // Returns two values for the reflection gate. The first builds the filter array,
                // and the second is passed directly to PhaseLocalizeData.
                SetupFilterCorrelator_Outer_Reflection(totalFixture1, maxDelayTime, nyquistFilter,
                    out filter_r_IRHornCorrelator, out filter_r_FRHornCorrelator);

                // One reflection filter is built and shared by all four reflection terms, so each
                // term is gated the same way.
                DoubleComplex[] filter_r_HornCorrelator = new DoubleComplex[numberOfOverrangePts];

                MakeFilterCorrelator(filter_r_IRHornCorrelator, maxDelayTime, timeSamp, filter_r_HornCorrelator);

                writeBuffer("FilterR_Correlator", filter_r_HornCorrelator);

                // The returned list replaces the one allocated earlier. Per the labels, gating
                // gives fixture A's S11 and S33 and fixture B's S22 and S44.
                S11widthExtrapOverrange_R = PhaseLocalizeData(S11widthExtrapOverrange, filter_r_HornCorrelator,
                                        filter_r_FRHornCorrelator, numberOfPoints,
                                        reflectionNumTimeBeforeZero, reflectionNumTimeAfterZero);

                writeBuffer("S11_fixture_A", S11widthExtrapOverrange_R);


                S33widthExtrapOverrange_R = PhaseLocalizeData(S33widthExtrapOverrange, filter_r_HornCorrelator,
                    filter_r_FRHornCorrelator, numberOfPoints,
                    reflectionNumTimeBeforeZero, reflectionNumTimeAfterZero);

                writeBuffer("S33_fixture_A", S33widthExtrapOverrange_R);


                S22widthExtrapOverrange_R = PhaseLocalizeData(S22widthExtrapOverrange, filter_r_HornCorrelator,
                                        filter_r_FRHornCorrelator, numberOfPoints,
                                        reflectionNumTimeBeforeZero, reflectionNumTimeAfterZero);

                writeBuffer("S22_fixture_B", S22widthExtrapOverrange_R);

                S44widthExtrapOverrange_R = PhaseLocalizeData(S44widthExtrapOverrange, filter_r_HornCorrelator,
                                        filter_r_FRHornCorrelator, numberOfPoints,
                                        reflectionNumTimeBeforeZero, reflectionNumTimeAfterZero);

                writeBuffer("S44_fixture_B", S44widthExtrapOverrange_R);

                // Near-end terms between ports 1–3 and 2–4 follow the same extend-then-gate path
                // as the reflections. They use their own filter from the NEXT setup instead.
                List<FloatComplex> S31_rN = new List<FloatComplex>(numberOfPoints);
                List<FloatComplex> S13_rN = new List<FloatComplex>(numberOfPoints);
                List<FloatComplex> S42_rN = new List<FloatComplex>(numberOfPoints);
                List<FloatComplex> S24_rN = new List<FloatComplex>(numberOfPoints);

                for (int n = 0; n < numberOfPoints; n++)
                {
                    S31_rN.Add(myS4P_in.S31[n]);
                    S13_rN.Add(myS4P_in.S13[n]);
                    S42_rN.Add(myS4P_in.S42[n]);
                    S24_rN.Add(myS4P_in.S24[n]);
                }
                writeBuffer("InputS31", S31_rN);
                writeBuffer("InputS13", S13_rN);
                writeBuffer("InputS42", S42_rN);
                writeBuffer("InputS24", S24_rN);

                DoubleComplex[] SNN_S31_R = new DoubleComplex[numberOfOverrangePts];

                dataIsTimeDomain = false; doZeroPts = true;
                MakeOverRangeData(S31_rN, mtsFreq,
                                            dataIsTimeDomain, dataIsTimeDomain, doZeroPts, doZeroPts,
                                            reflectionNumTimeBeforeZero,
                                            reflectionNumTimeAfterZero,
                                            transNumTimeBeforeZero,
                                            transNumTimeAfterZero, SNN_S31_R);

                writeBuffer("Reflect_S31withExtrapOverrange", SNN_S31_R);

                DoubleComplex[] SNN_S13_R = new DoubleComplex[numberOfOverrangePts];

                dataIsTimeDomain = false; doZeroPts = true;
                MakeOverRangeData(S13_rN, mtsFreq,
                                            dataIsTimeDomain, dataIsTimeDomain, doZeroPts, doZeroPts,
                                            reflectionNumTimeBeforeZero,
                                            reflectionNumTimeAfterZero,
                                            transNumTimeBeforeZero,
                                            transNumTimeAfterZero, SNN_S13_R);

                writeBuffer("Reflect_S13withExtrapOverrange", SNN_S13_R);

                DoubleComplex[] SNN_S42_R = new DoubleComplex[numberOfOverrangePts];

                dataIsTimeDomain = false; doZeroPts = true;
                MakeOverRangeData(S42_rN, mtsFreq,
                                            dataIsTimeDomain, dataIsTimeDomain, doZeroPts, doZeroPts,
                                            reflectionNumTimeBeforeZero,
                                            reflectionNumTimeAfterZero,
                                            transNumTimeBeforeZero,
                                            transNumTimeAfterZero, SNN_S42_R);

                writeBuffer("Reflect_S42withExtrapOverrange", SNN_S42_R);

                DoubleComplex[] SNN_S24_R = new DoubleComplex[numberOfOverrangePts];

                dataIsTimeDomain = false; doZeroPts = true;
                MakeOverRangeData(S24_rN, mtsFreq,
                                            dataIsTimeDomain, dataIsTimeDomain, doZeroPts, doZeroPts,
                                            reflectionNumTimeBeforeZero,
                                            reflectionNumTimeAfterZero,
                                            transNumTimeBeforeZero,
                                            transNumTimeAfterZero, SNN_S24_R);

                writeBuffer("Reflect_S24withExtrapOverrange", SNN_S24_R);

                // Same delay as totalFixture1; only the setup routine differs.
                totalFixture2 = maxDelayTime_otherMethod;


                double filter_crrltr_IRHornCorrelator, filter_crrltr_FRHornCorrelator;
                // Near-end gate setup. Its first output builds the second filter array and its
                // second output goes to PhaseLocalizeData.
                SetupFilterCorrelator_Outer_NEXT(totalFixture2, maxDelayTime, nyquistFilter,
                    out filter_crrltr_IRHornCorrelator, out filter_crrltr_FRHornCorrelator);

                DoubleComplex[] filter_crrltr_HornCorrelator = new DoubleComplex[numberOfOverrangePts];

                MakeFilterCorrelator(filter_crrltr_IRHornCorrelator, maxDelayTime, timeSamp, filter_crrltr_HornCorrelator);

                writeBuffer("FilterCorrelator_N", filter_crrltr_HornCorrelator);

                // Gated S31 and S13 end up in fixture A, and gated S42 and S24 in fixture B.
                List<DoubleComplex> S31_r_S_A = new List<DoubleComplex>(numberOfPoints);

                dataIsTimeDomain = false; doZeroPts = true;
                S31_r_S_A = PhaseLocalizeData(SNN_S31_R, filter_crrltr_HornCorrelator,
                                              filter_crrltr_FRHornCorrelator, numberOfPoints,
                                              reflectionNumTimeBeforeZero, reflectionNumTimeAfterZero);

                writeBuffer("S31_Fixture_A", S31_r_S_A);

                List<DoubleComplex> S13_r_N = new List<DoubleComplex>(numberOfPoints);

                dataIsTimeDomain = false; doZeroPts = true;
                S13_r_N = PhaseLocalizeData(SNN_S13_R, filter_crrltr_HornCorrelator,
                                              filter_crrltr_FRHornCorrelator, numberOfPoints,
                                              reflectionNumTimeBeforeZero, reflectionNumTimeAfterZero);

                writeBuffer("S13_Fixture_A", S13_r_N);

                List<DoubleComplex> S42_r_S_
                    = new List<DoubleComplex>(numberOfPoints);

                dataIsTimeDomain = false; doZeroPts = true;
                S42_r_S_ = PhaseLocalizeData(SNN_S42_R, filter_crrltr_HornCorrelator,
                                       filter_crrltr_FRHornCorrelator, numberOfPoints,
                                       reflectionNumTimeBeforeZero, reflectionNumTimeAfterZero);

                writeBuffer("S42_Fixture_B", S42_r_S_);


                List<DoubleComplex> S24_r_N = new List<DoubleComplex>(numberOfPoints);

                dataIsTimeDomain = false; doZeroPts = true;
                S24_r_N = PhaseLocalizeData(SNN_S24_R, filter_crrltr_HornCorrelator,
                                      filter_crrltr_FRHornCorrelator, numberOfPoints,
                                      reflectionNumTimeBeforeZero, reflectionNumTimeAfterZero);
                writeBuffer("S24_Fixture_B", S24_r_N);

                // Terms that gating does not give are solved instead: fixture A's S22, S44, S42
                // and S24, and fixture B's S11, S33, S31 and S13. These empty lists are filled by
                // SolveSyyFixture_Thru.
                List<DoubleComplex> S22fixtureA
                    = new List<DoubleComplex>(numberOfPoints);
                List<DoubleComplex> S44fixtureA
                    = new List<DoubleComplex>(numberOfPoints);
                List<DoubleComplex> S42fixtureA
                    = new List<DoubleComplex>(numberOfPoints);
                List<DoubleComplex> S24fixtureA
                    = new List<DoubleComplex>(numberOfPoints);
                List<DoubleComplex> S11fixtureB
                    = new List<DoubleComplex>(numberOfPoints);
                List<DoubleComplex> S33fixtureB
                    = new List<DoubleComplex>(numberOfPoints);
                List<DoubleComplex> S31fixtureB
                    = new List<DoubleComplex>(numberOfPoints);
                List<DoubleComplex> S13fixtureB
                    = new List<DoubleComplex>(numberOfPoints);

                // Per point, half of (S21 + S43) minus (S41 + S23), kept in single precision.
                List<FloatComplex> sD_2
                    = new List<FloatComplex>(numberOfPoints);

                for (int n = 0; n < numberOfPoints; n++)
                {
                    FloatComplex addN = (dutdata_S21[n] +
                                        dutdata_S43[n]);
                    FloatComplex addN_1 = (dutdata_S41[n] +
                                        dutdata_S23[n]);
                    // Example with real values S21 = S43 = 0.9 and S41 = S23 = 0.1: 0.5 * (1.8 -
                    // 0.2) = 0.8.
                    sD_2.Add((0.5f * (addN - addN_1)));
                }
                writeBuffer("sd2d1", sD_2);

                // Combines gammaX, sD_2, the raw and gated terms and the transmission outputs to
                // fill the eight solved lists.
                SolveSyyFixture_Thru(gammaX, sD_2, reflect_S11, S13_rN, S31_rN, reflect_S33,
                    reflect_S22, S24_rN, S42_rN, reflect_S44, S11widthExtrapOverrange_R, S13_r_N,
                    S31_r_S_A, S33widthExtrapOverrange_R, S22widthExtrapOverrange_R, S24_r_N,
                    S42_r_S_, S44widthExtrapOverrange_R, GAMMA_A, GAMMA_BIR, GAMMA_B, GAMMA_AFR,
                    SN_A, SN_BIR, SN_AIR, SN_B, S22fixtureA,
                    S24fixtureA, S42fixtureA, S44fixtureA, S11fixtureB, S13fixtureB,
                    S31fixtureB, S33fixtureB);


                writeBuffer("S22_Fixture_A", S22fixtureA);
                writeBuffer("S44_Fixture_A", S44fixtureA);
                writeBuffer("S42_Fixture_A", S42fixtureA);
                writeBuffer("S24_Fixture_A", S24fixtureA);
                writeBuffer("S11_Fixture_B", S11fixtureB);
                writeBuffer("S33_Fixture_B", S33fixtureB);
                writeBuffer("S31_Fixture_B", S31fixtureB);
                writeBuffer("S13_Fixture_B", S13fixtureB);

                // Lists are reference types, so any change this call makes to the solved or gated
                // lists reaches the copy loops below. The loops must therefore stay after it, and
                // the lists are passed to writeBuffer again under AfterDownscaling labels.
                DownscaleSyySxxFixture_Thru(sD_2, reflect_S11, S13_rN, S31_rN, reflect_S33,
                    reflect_S22, S24_rN, S42_rN, reflect_S44, S22fixtureA, S24fixtureA,
                    S42fixtureA, S44fixtureA, S11widthExtrapOverrange_R, S13_r_N, S31_r_S_A,
                    S33widthExtrapOverrange_R, S11fixtureB, S13fixtureB, S31fixtureB, S33fixtureB,
                    S22widthExtrapOverrange_R, S24_r_N, S42_r_S_, S44widthExtrapOverrange_R);

                writeBuffer("S22FixtureA_AfterDownscaling", S22fixtureA);
                writeBuffer("S44FixtureA_AfterDownscaling", S44fixtureA);
                writeBuffer("S42FixtureA_AfterDownscaling", S42fixtureA);
                writeBuffer("S24FixtureA_AfterDownscaling", S24fixtureA);
                writeBuffer("S11FixtureA_AfterDownscaling", S11widthExtrapOverrange_R);
                writeBuffer("S33FixtureA_AfterDownscaling", S33widthExtrapOverrange_R);
                writeBuffer("S31FixtureA_AfterDownscaling", S31_r_S_A);
                writeBuffer("S13FixtureA_AfterDownscaling", S13_r_N);
                writeBuffer("S11FixtureB_AfterDownscaling", S11fixtureB);
                writeBuffer("S33FixtureB_AfterDownscaling", S33fixtureB);
                writeBuffer("S31FixtureB_AfterDownscaling", S31fixtureB);
                writeBuffer("S13FixtureB_AfterDownscaling", S13fixtureB);
                writeBuffer("S22FixtureB_AfterDownscaling", S22widthExtrapOverrange_R);
                writeBuffer("S44FixtureB_AfterDownscaling", S44widthExtrapOverrange_R);
                writeBuffer("S42FixtureB_AfterDownscaling", S42_r_S_);
                writeBuffer("S24FixtureB_AfterDownscaling", S24_r_N);

                // Fixture A takes S11 and S33 from the gated measurement and S22 and S44 from the
                // solve. Fixture B mirrors this, with S11 and S33 solved and S22 and S44 gated.
                for (int n = 0; n < numberOfPoints; n++)
                {
                    myS4P1.S11[n] = new FloatComplex(S11widthExtrapOverrange_R[n].Real, S11widthExtrapOverrange_R[n].Imag);
                    myS4P1.S22[n] = new FloatComplex(S22fixtureA[n].Real, S22fixtureA[n].Imag);
                    myS4P1.S33[n] = new FloatComplex(S33widthExtrapOverrange_R[n].Real, S33widthExtrapOverrange_R[n].Imag);
                    myS4P1.S44[n] = new FloatComplex(S44fixtureA[n].Real, S44fixtureA[n].Imag);

                    myS4P2.S11[n] = new FloatComplex(S11fixtureB[n].Real, S11fixtureB[n].Imag);
                    myS4P2.S22[n] = new FloatComplex(S22widthExtrapOverrange_R[n].Real, S22widthExtrapOverrange_R[n].Imag);
                    myS4P2.S33[n] = new FloatComplex(S33fixtureB[n].Real, S33fixtureB[n].Imag);
                    myS4P2.S44[n] = new FloatComplex(S44widthExtrapOverrange_R[n].Real, S44widthExtrapOverrange_R[n].Imag);
                }

                // Coupling terms follow the same split: gated S31 and S13 for A and gated S42 and
                // S24 for B, with solved terms for the other pair of each.
                for (int n = 0; n < numberOfPoints; n++)
                {
                    myS4P1.S31[n] = new FloatComplex(S31_r_S_A[n].Real, S31_r_S_A[n].Imag);
                    myS4P1.S13[n] = new FloatComplex(S13_r_N[n].Real, S13_r_N[n].Imag);
                    myS4P1.S42[n] = new FloatComplex(S42fixtureA[n].Real, S42fixtureA[n].Imag);
                    myS4P1.S24[n] = new FloatComplex(S24fixtureA[n].Real, S24fixtureA[n].Imag);
                    myS4P2.S31[n] = new FloatComplex(S31fixtureB[n].Real, S31fixtureB[n].Imag);
                    myS4P2.S13[n] = new FloatComplex(S13fixtureB[n].Real, S13fixtureB[n].Imag);
                    myS4P2.S42[n] = new FloatComplex(S42_r_S_[n].Real, S42_r_S_[n].Imag);
                    myS4P2.S24[n] = new FloatComplex(S24_r_N[n].Real, S24_r_N[n].Imag);
                }
                // Runs on the fully assembled objects. The two calls swap which of the last two
                // impedance arguments carries intFixtureImpedance, in line with A and B being
                // mirrored above.
                InnerPlaneImpedanceTransform(refImpedance, refImpedance, intFixtureImpedance, myS4P1);

                InnerPlaneImpedanceTransform(refImpedance, intFixtureImpedance, refImpedance, myS4P2);
            }
            catch
            {
                // Every failure, including index errors from short input or output lists, surfaces
                // only as this CalException with a fixed message. The original exception is not
                // attached.
                throw new CalException("BaseCal.NE Type G Expanded Thru Exception");
            }
        }

        /// <summary>
        /// Zeroes one group of coupling terms in both fixture objects, depending on dominantPath.
        /// ED3 clears S31, S13, S42 and S24; ET31 and ET32 share a case that clears S12, S21, S34
        /// and S43. Any other value leaves both objects unchanged.
        /// </summary>
        private void NetworkExtraction_TypeGZeroCouplingTerms(MTEnum.TransmissionPort dominantPath, IS4PData myS4P_out1, IS4PData myS4P_out2)
        {
            // The point count comes from myS4P_out1 alone and is used for myS4P_out2 as well, so
            // the second object needs at least as many points.
            int numPts = myS4P_out1.NumPoints;
            switch (dominantPath)
            {
                case (MTEnum.TransmissionPort)ED3:
                    for (int i = 0; i < numPts; i++)
                    {
                        myS4P_out1.S31[i] = new FloatComplex(0, 0);
                        myS4P_out1.S13[i] = new FloatComplex(0, 0);
                        myS4P_out1.S42[i] = new FloatComplex(0, 0);
                        myS4P_out1.S24[i] = new FloatComplex(0, 0);
                        myS4P_out2.S42[i] = new FloatComplex(0, 0);
                        myS4P_out2.S24[i] = new FloatComplex(0, 0);
                        myS4P_out2.S31[i] = new FloatComplex(0, 0);
                        myS4P_out2.S13[i] = new FloatComplex(0, 0);
                    }
                    break;
                // ET31 falls through to ET32, so both values clear the same four terms in each
                // object.
                case (MTEnum.TransmissionPort)ET31:
                case (MTEnum.TransmissionPort)ET32:
                    for (int i = 0; i < numPts; i++)
                    {
                        myS4P_out1.S12[i] = new FloatComplex(0, 0);
                        myS4P_out1.S21[i] = new FloatComplex(0, 0);
                        myS4P_out1.S34[i] = new FloatComplex(0, 0);
                        myS4P_out1.S43[i] = new FloatComplex(0, 0);
                        myS4P_out2.S12[i] = new FloatComplex(0, 0);
                        myS4P_out2.S21[i] = new FloatComplex(0, 0);
                        myS4P_out2.S34[i] = new FloatComplex(0, 0);
                        myS4P_out2.S43[i] = new FloatComplex(0, 0);
                    }
                    break;
            }
        }
    }
}
