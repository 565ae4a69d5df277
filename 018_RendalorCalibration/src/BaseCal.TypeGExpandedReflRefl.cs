/*
 * Builds a four-port fixture S-parameter model from two reflect measurements, each given as
 * two-port data, and writes all sixteen terms into myS4P_out. It first forms a reflect coefficient
 * for each standard, either resampled from a measured S1P or modelled from magnitude, loss and
 * delay. It then runs each two-port through the same Type G transmission/FEXT routine and merges
 * the two passes term by term into the transmission outputs. Reflection and NEXT terms come from
 * phase-localising the first pass's time-domain filters against correlator windows. The order of
 * steps matters, because the first pass yields the padding counts, added lengths and total fixture
 * delay that size and place every later window.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// The first reflect's S2P fills four-port ports 1 and 3, and the second fills ports 2 and
        /// 4. myS4P_out must already hold FreqList, NumPoints and sixteen term arrays of that
        /// length. Both inputs are indexed by the same i, so they need at least NumPoints samples.
        /// pxy1TotalFixture and pxy2TotalFixture are written by the two extraction passes. pWarning
        /// is set by the consistency scan.
        /// </summary>
        private void NetworkExtractionP_TypeG_Expanded_Refl_Refl(IMTS2PData refl1_S2P_in, IMTS2PData refl2_S2P_in, IS4PData myS4P_out,
                                                  IPhaseLocalizedType networks, double length, double pxFixtureDelay, double pyFixtureDelay,
                                                  ref double pxy1TotalFixture, ref double pxy2TotalFixture, ref bool pWarning)
        {
            // Any exception raised in the body, including index errors from short inputs or a
            // failed cast below, leaves as a CalException with a fixed message; the caught
            // exception is not attached.
            try
            {
                // pz1 and pz2 are used only in the final impedance transform.
                var pz1 = RefImpedance;
                var pz2 = networks.InnerPlaneImpedance;
                var type = networks.Reflect.ReflectCtrlType;
                var len = length;
                var delay1 = pxFixtureDelay;
                var delay2 = pyFixtureDelay;
                // The first reflect's parameters are read through a cast to
                // IPhaseLocalizedStandard, so a Reflect that does not implement it throws here.
                // The second reflect's parameters come from Reflect2Params.
                var tL1 = ((IPhaseLocalizedStandard)networks.Reflect).LenghthInSec;
                var mag1 = ((IPhaseLocalizedStandard)networks.Reflect).Magnitude;
                var alpha1 = ((IPhaseLocalizedStandard)networks.Reflect).LossModel.LineLoss;
                var beta1 = ((IPhaseLocalizedStandard)networks.Reflect).LossModel.RefFrequency;
                var len1 = ((IPhaseLocalizedStandard)networks.Reflect).Length;
                var tL2 = networks.Reflect.Reflect2Params.LenghthInSec;

                var mag2 = networks.Reflect.Reflect2Params.Magnitude;
                var alpha2 = networks.Reflect.Reflect2Params.LossModel.LineLoss;
                var beta2 = networks.Reflect.Reflect2Params.LossModel.RefFrequency;
                var len2 = networks.Reflect.Reflect2Params.Length;
                // This flag both zeroes the four reflection terms and skips the inner-plane
                // impedance transform at the end.
                var isZeroMatchTerms = networks.ZeroMatchTerms;

                var freqNMD = new List<double>(myS4P_out.FreqList);
                int numfreqNMD = myS4P_out.NumPoints;
                int numFreqTotal;
                // Needs at least one point: with an empty list, index -1 throws.
                double endFreqNMD = freqNMD[numfreqNMD - 1];

                double paddedEndFreq;
                double convEndFreq;


                // The mean spacing assumes a uniform grid. For example, 10 MHz to 10 GHz over 1000
                // points gives (10e9 - 10e6) / 999 = 10 MHz. With a single point, numerator and
                // denominator are both zero and the step is NaN.
                double frequency_step = ((myS4P_out.FreqList[numfreqNMD - 1] - myS4P_out.FreqList[0])) / (numfreqNMD - 1);
                // This is the reciprocal of the frequency step, so a 10 MHz step gives 1e-7. It is
                // passed to every MakeFilterCorrelator call.
                var sample_rate = 1 / frequency_step;

                // These four one-way lengths are set as out values by the two extraction passes.
                // Only the first pass's pair feeds the reflection filter delays.
                var added_length_FExt1_SecA_OneWay = 0.0;
                var added_length_FExt1_SecB_OneWay = 0.0;
                var added_length_FExt2_Sec1_OneWay = 0.0;
                var added_length_FExt2_Sec2_OneWay = 0.0;

                double totalFixtureDelay;
                double filterDelay;
                double lengthOuterReflection;
                double lengthInnerReflection;
                double lengthOuterNext;
                double lengthInnerNext;
                double startElement;

                #region REFL1
                //////////////////////////
                //
                // REFLECTION 1 PATH TYPE G
                //
                //////////////////////////
                #region REFL1 GammaX
                var gamma1 = new List<DoubleComplex>(numfreqNMD);
                // With Single_Measured selected, gamma comes from a stored S1P; otherwise it is
                // built from the standard's model parameters.
                if ((networks.Reflect.ReflectSelectionSettings.ReflectSelection).Equals(MTEnum.NtwkExtractionLineReflectType.Single_Measured))
                {
                    var myRefl1S1P = networks.Reflect.ReflectSelectionSettings.GetS1PData();

                    // gamma1 is passed as an empty list with capacity numfreqNMD and is filled in
                    // place on the freqNMD grid.
                    Interp_extrap_SxP(myRefl1S1P.FreqList, myRefl1S1P.S11, gamma1, freqNMD);
                }
                else
                {
                    // Both the length and the length-in-seconds are doubled to two-way values
                    // before modelling the reflect.
                    double twoway_delay_sec_a_refl1 = 2 * len1;       // compute delay time
                    double twoway_delay_sec_b_refl1 = 2 * tL1;
                    gamma1 = CalculateGammaX(mag1, alpha1, beta1, twoway_delay_sec_a_refl1, twoway_delay_sec_b_refl1, freqNMD);
                }

                writeBuffer("Reflect1_GammaX", gamma1);
                #endregion


                #region REFL2 GammaX
                var gamma2 = new List<DoubleComplex>(numfreqNMD);
                // Same choice as for gamma1, but the modelled branch uses the second reflect's
                // parameters. The measured branch reads the S1P from the same selection settings.
                if ((networks.Reflect.ReflectSelectionSettings.ReflectSelection).Equals(MTEnum.NtwkExtractionLineReflectType.Single_Measured))
                {
                    var myRefl2S1P = networks.Reflect.ReflectSelectionSettings.GetS1PData();
                    Interp_extrap_SxP(myRefl2S1P.FreqList, myRefl2S1P.S11, gamma2, freqNMD);
                }
                else
                {
                    double twoway_delay_sec_a_refl2 = 2 * len2;     // compute delay time
                    double twoway_delay_sec_b_refl2 = 2 * tL2;
                    // gamma2 is replaced by the returned list, so the preallocated list above is
                    // discarded in this branch.
                    gamma2 = CalculateGammaX(mag2, alpha2, beta2, twoway_delay_sec_a_refl2, twoway_delay_sec_b_refl2, freqNMD);
                }
                writeBuffer("Reflect2_GammaX", gamma2);

                #endregion
                // RUN convolution to compute refl1 / refl 2

                var S11_reflect1 = new List<FloatComplex>(numfreqNMD);
                var S13_reflect1 = new List<FloatComplex>(numfreqNMD);
                var S31_reflect1 = new List<FloatComplex>(numfreqNMD);
                var S33_reflect1 = new List<FloatComplex>(numfreqNMD);
                // The two-port terms are placed as four-port terms between ports 1 and 3: S12
                // becomes S13, and S21 becomes S31.
                for (int i = 0; i < numfreqNMD; i++)
                {
                    S11_reflect1.Add(refl1_S2P_in.S11[i]);
                    S13_reflect1.Add(refl1_S2P_in.S12[i]);
                    S31_reflect1.Add(refl1_S2P_in.S21[i]);
                    S33_reflect1.Add(refl1_S2P_in.S22[i]);
                }
                // Buffers are dumped under fixed names for inspection; they do not feed later
                // steps.
                writeBuffer("InputS11_Reflect1", S11_reflect1);
                writeBuffer("InputS13_Reflect1", S13_reflect1);
                writeBuffer("InputS31_Reflect1", S31_reflect1);
                writeBuffer("InputS33_Reflect1", S33_reflect1);


                List<DoubleComplex> S21_reflect1;
                List<DoubleComplex> S41_reflect1;
                List<DoubleComplex> S23_reflect1;
                List<DoubleComplex> S43_reflect1;
                DoubleComplex[] FilterR_A;
                DoubleComplex[] FilterR_B;
                DoubleComplex[] FilterRA_A;
                DoubleComplex[] FilterRA_B;
                int FI1;
                int FI2;
                // Returns four transmission-term estimates, two filter pairs (FilterR_* and
                // FilterRA_*), the counts FI1/FI2, the total fixture delay and two added lengths.
                // Every later reflection and NEXT stage uses this pass's filters, counts and added
                // lengths only. pxy1TotalFixture is written straight into the caller's ref.
                NE_TypeG_TransmissionFEXT_Reflection(S11_reflect1, S13_reflect1, S31_reflect1, S33_reflect1,
                                                         gamma1,
                                                         out S21_reflect1, out S23_reflect1,
                                                         out S41_reflect1, out S43_reflect1,
                                                         out FilterR_A, out FilterR_B,
                                                         out FilterRA_A, out FilterRA_B,
                                                         freqNMD, type, len, delay1, delay2, tL1,
                                                         out FI1, out FI2,
                                                         out pxy1TotalFixture,
                                                         out added_length_FExt1_SecA_OneWay,
                                                         out added_length_FExt1_SecB_OneWay, "TypeGReflRefl_refl1");

                var S21_reflect2 = new List<FloatComplex>(numfreqNMD);
                var S41_reflect2 = new List<FloatComplex>(numfreqNMD);
                var S23_reflect2 = new List<FloatComplex>(numfreqNMD);
                var S43_reflect2 = new List<FloatComplex>(numfreqNMD);
                // The second reflect's two-port terms are stored in lists named for ports 2 and 4:
                // S11 in S21_reflect2, S12 in S43_reflect2, S21 in S41_reflect2 and S22 in
                // S23_reflect2. They go into the argument slots the first pass used for S11, S13,
                // S31 and S33, so one routine serves both.
                for (int i = 0; i < numfreqNMD; i++)
                {
                    S21_reflect2.Add(refl2_S2P_in.S11[i]);
                    S43_reflect2.Add(refl2_S2P_in.S12[i]);
                    S41_reflect2.Add(refl2_S2P_in.S21[i]);
                    S23_reflect2.Add(refl2_S2P_in.S22[i]);
                }
                // Buffer names keep the two-port labels with a Reflect2 suffix, not the list
                // names.
                writeBuffer("InputS11_Reflect2", S21_reflect2);
                writeBuffer("InputS13_Reflect2", S43_reflect2);
                writeBuffer("InputS31_Reflect2", S41_reflect2);
                writeBuffer("InputS33_Reflect2", S23_reflect2);
                List<DoubleComplex> S21_reflect2B;
                List<DoubleComplex> S41_reflect2B;
                List<DoubleComplex> S23_reflect2B;
                List<DoubleComplex> S43_reflect2B;
                DoubleComplex[] FilterR_AB;
                DoubleComplex[] FilterR_BB;
                DoubleComplex[] FilterRA_AB;
                DoubleComplex[] FilterRA_BB;
                int FI1B;
                int FI2B;
                // Of this pass's outputs, only the four transmission lists and pxy2TotalFixture
                // are used afterwards. Its filters and FI1B/FI2B are not read again.
                NE_TypeG_TransmissionFEXT_Reflection(S21_reflect2, S43_reflect2, S41_reflect2, S23_reflect2,
                                                         gamma2,
                                                         out S21_reflect2B, out S23_reflect2B,
                                                         out S41_reflect2B, out S43_reflect2B,
                                                         out FilterR_AB, out FilterR_BB,
                                                         out FilterRA_AB, out FilterRA_BB,
                                                         freqNMD, type, len, delay1, delay2, tL2,
                                                         out FI1B, out FI2B,
                                                         out pxy2TotalFixture,
                                                         out added_length_FExt2_Sec1_OneWay,
                                                         out added_length_FExt2_Sec2_OneWay,
                                                         "TypeGReflRefl_refl2");

                // done with convolutions with refl1/2 and as data..

                var S21_convolved_reflect1 = new List<DoubleComplex>(numfreqNMD);
                var S21_reflect1_bool = new List<Boolean>(numfreqNMD);

                // Each transmission term is merged from the two passes' estimates of the same
                // term. The call also returns one flag per frequency, which the scan below reads;
                // the preallocated lists are replaced.
                S21_convolved_reflect1 = CompositeProcessSyxFixture(S21_reflect1, S21_reflect2B, out S21_reflect1_bool);
                writeBuffer("S21_fixture", S21_convolved_reflect1);

                var S43_convolved_reflect1 = new List<DoubleComplex>(numfreqNMD);
                var S43_reflect1_bool = new List<Boolean>(numfreqNMD);

                S43_convolved_reflect1 = CompositeProcessSyxFixture(S43_reflect1, S43_reflect2B, out S43_reflect1_bool);
                writeBuffer("S43_fixture", S43_convolved_reflect1);

                var S23_convolved_reflect1 = new List<DoubleComplex>(numfreqNMD);
                var S23_reflect1_bool = new List<Boolean>(numfreqNMD);

                S23_convolved_reflect1 = CompositeProcessSyxFixture(S23_reflect1, S23_reflect2B, out S23_reflect1_bool);
                writeBuffer("S23_fixture", S23_convolved_reflect1);

                var S41_convolved_reflect1 = new List<DoubleComplex>(numfreqNMD);
                var S41_reflect1_bool = new List<Boolean>(numfreqNMD);

                S41_convolved_reflect1 = CompositeProcessSyxFixture(S41_reflect1, S41_reflect2B, out S41_reflect1_bool);
                writeBuffer("S41_fixture", S41_convolved_reflect1);

                // Cleared first, then set at the first frequency where a flag on the dominant path
                // is raised. Where |S21| > |S41|, the S21 or S43 flag decides; otherwise the S41
                // or S23 flag does. At equal magnitudes the S41/S23 branch is taken.
                pWarning = false;
                for (int i = 0; i < numfreqNMD; i++)
                {
                    if (NMathFunctions.Abs(S21_convolved_reflect1[i]) > NMathFunctions.Abs(S41_convolved_reflect1[i]))
                    {
                        if (!S21_reflect1_bool[i] && !S43_reflect1_bool[i])
                        {
                            // Example: |S21| = 0.9 and |S41| = 0.1, with both S21 and S43 flags
                            // false, moves on to the next point. A true flag on either would set
                            // the warning and stop the scan.
                            continue;
                        }
                        pWarning = true;
                        break;
                    }
                    else
                    {
                        if (S41_reflect1_bool[i] || S23_reflect1_bool[i])
                        {
                            pWarning = true;
                            break;
                        }
                    }
                }

                // Each merged transmission term is narrowed to float and written to both mirror
                // positions, so the model is reciprocal for these eight terms.
                for (int i = 0; i < numfreqNMD; i++)
                {
                    var A = new FloatComplex((float)(S21_convolved_reflect1[i].Real), (float)(S21_convolved_reflect1[i].Imag));
                    myS4P_out.S21[i] = A;
                    myS4P_out.S12[i] = A;
                    var B = new FloatComplex((float)(S43_convolved_reflect1[i].Real), (float)(S43_convolved_reflect1[i].Imag));
                    myS4P_out.S43[i] = B;
                    myS4P_out.S34[i] = B;
                    var C = new FloatComplex((float)(S23_convolved_reflect1[i].Real), (float)(S23_convolved_reflect1[i].Imag));
                    myS4P_out.S23[i] = C;
                    myS4P_out.S32[i] = C;
                    var D = new FloatComplex((float)(S41_convolved_reflect1[i].Real), (float)(S41_convolved_reflect1[i].Imag));
                    myS4P_out.S41[i] = D;
                    myS4P_out.S14[i] = D;
                }
                #endregion

                // Only the first pass's total fixture delay sets the NEXT filter delays.
                totalFixtureDelay = pxy1TotalFixture;
                int paddingPoints = FI1 + FI2;
                numFreqTotal = numfreqNMD + paddingPoints;
                // Padding is split between the two ends, so half of it extends the top frequency.
                // With N = 1000, an end frequency of 10 GHz and FI1 = FI2 = 100: paddedEndFreq =
                // 10e9 * 1100 / 1000 = 11 GHz, convEndFreq = 22 GHz and numFreqTotal = 1200.
                paddedEndFreq = endFreqNMD * (numfreqNMD + paddingPoints / 2.0) / numfreqNMD;
                convEndFreq = 2.0 * paddedEndFreq;

                #region Reflection terms
                var S11_FEXT_output1 = new List<DoubleComplex>(numfreqNMD);
                var S33_FEXT_output1 = new List<DoubleComplex>(numfreqNMD);
                var S22_NE4_output = new List<DoubleComplex>(numfreqNMD);
                var S44_NE4_output = new List<DoubleComplex>(numfreqNMD);

                if (isZeroMatchTerms)
                {
                    // With match terms zeroed, S11, S33, S22 and S44 are all zero at every
                    // frequency.
                    for (int i = 0; i < numfreqNMD; i++)
                    {
                        S11_FEXT_output1.Add(new DoubleComplex(0, 0));
                        S33_FEXT_output1.Add(new DoubleComplex(0, 0));
                        S22_NE4_output.Add(new DoubleComplex(0, 0));
                        S44_NE4_output.Add(new DoubleComplex(0, 0));
                    }
                }
                else
                {
                    // This is the round trip through the added section plus the round trip through
                    // the first reflect standard. The B side below uses its own added length but
                    // the same tL1.
                    filterDelay = 2 * added_length_FExt1_SecA_OneWay + 2 * tL1;
                    // lengthOuterReflection and startElement are overwritten by every Setup call,
                    // so each PhaseLocalizeData must follow the Setup that matches it.
                    SetupFilterCorrelator_Outer_Reflection(filterDelay, convEndFreq, frequency_step,
                                                               out lengthOuterReflection, out startElement);

                    // Correlators are sized to the padded length numFreqTotal, not numfreqNMD.
                    DoubleComplex[] Add_1_A = new DoubleComplex[numFreqTotal];
                    MakeFilterCorrelator(lengthOuterReflection, convEndFreq, sample_rate, Add_1_A);
                    writeBuffer("FilterR_ACorrelator", Add_1_A);

                    // FilterR_A from the first pass is gated by the outer correlator to give S11,
                    // and FilterR_B gives S33 below.
                    S11_FEXT_output1 = PhaseLocalizeData(FilterR_A, Add_1_A, startElement, numfreqNMD, FI1, FI2);
                    writeBuffer("S11_Fixture", S11_FEXT_output1);

                    filterDelay = 2 * added_length_FExt1_SecB_OneWay + 2 * tL1;
                    SetupFilterCorrelator_Outer_Reflection(filterDelay, convEndFreq, frequency_step,
                                                               out lengthOuterReflection, out startElement);
                    DoubleComplex[] Add_1_B = new DoubleComplex[numFreqTotal];
                    MakeFilterCorrelator(lengthOuterReflection, convEndFreq, sample_rate, Add_1_B);
                    writeBuffer("FilterR_BCorrelator", Add_1_B);
                    S33_FEXT_output1 = PhaseLocalizeData(FilterR_B, Add_1_B, startElement, numfreqNMD, FI1, FI2);
                    writeBuffer("S33_Fixture", S33_FEXT_output1);

                    filterDelay = 2 * added_length_FExt1_SecA_OneWay + 2 * tL1;
                    // Same delay as the outer A window, but the inner setup gives a different
                    // window length and start element.
                    SetupFilterCorrelator_Inner_Reflection(filterDelay, convEndFreq, frequency_step,
                                                               out lengthInnerReflection, out startElement);
                    DoubleComplex[] AddA_1 = new DoubleComplex[numFreqTotal];
                    MakeFilterCorrelator(lengthInnerReflection, convEndFreq, sample_rate, AddA_1);
                    writeBuffer("FilterRA_ACorrelator", AddA_1);

                    var S21_NE4_Reflect1 = new List<DoubleComplex>(numfreqNMD);
                    // This is the inner-window response on the A side; it is normalised and
                    // blended into S22 in the loop below.
                    S21_NE4_Reflect1 = PhaseLocalizeData(FilterR_A, AddA_1, startElement, numfreqNMD, FI1, FI2);
                    writeBuffer("RA1_convolved", S21_NE4_Reflect1);

                    filterDelay = 2 * added_length_FExt1_SecB_OneWay + 2 * tL1;
                    SetupFilterCorrelator_Inner_Reflection(filterDelay, convEndFreq, frequency_step,
                                                               out lengthInnerReflection, out startElement);
                    DoubleComplex[] AddA_12B = new DoubleComplex[numFreqTotal];
                    MakeFilterCorrelator(lengthInnerReflection, convEndFreq, sample_rate, AddA_12B);
                    writeBuffer("FilterRA_BCorrelator", AddA_12B);

                    var S43_NE4_Reflect1 = new List<DoubleComplex>(numfreqNMD);
                    S43_NE4_Reflect1 = PhaseLocalizeData(FilterR_B, AddA_12B, startElement, numfreqNMD, FI1, FI2);
                    writeBuffer("RA3_convolved", S43_NE4_Reflect1);

                    // S22 and S44 blend the outer term with the inner term divided by |gamma1|^2,
                    // weighted by the squared transmission magnitude. For example, |S21| = 0.9
                    // gives w = 0.81, so S22 = 0.81 * S11 + 0.19 * inner/|gamma1|^2.
                    for (int i = 0; i < numfreqNMD; i++)
                    {
                        // gamma1 must be nonzero at every point, or this division yields
                        // non-finite values.
                        var AmagSQ = NMathFunctions.Pow(NMathFunctions.Abs(gamma1[i]), 2);
                        DoubleComplex A1 = (S21_NE4_Reflect1[i]) / AmagSQ;
                        DoubleComplex A2 = (S43_NE4_Reflect1[i]) / AmagSQ;
                        var weightS21 = new DoubleComplex(NMathFunctions.Pow(NMathFunctions.Abs(S21_reflect1[i]), 2), 0.0);
                        var weightS43 = new DoubleComplex(NMathFunctions.Pow(NMathFunctions.Abs(S43_reflect1[i]), 2), 0.0);
                        A1 = weightS21 * S11_FEXT_output1[i] + (1.0 - weightS21) * A1;
                        A2 = weightS43 * S33_FEXT_output1[i] + (1.0 - weightS43) * A2;
                        S22_NE4_output.Add(A1);
                        S44_NE4_output.Add(A2);
                    }
                }

                // In the zero-match case these writes store zeros.
                for (int i = 0; i < numfreqNMD; i++)
                {
                    myS4P_out.S11[i] = new FloatComplex((float)(S11_FEXT_output1[i].Real), (float)(S11_FEXT_output1[i].Imag));
                    myS4P_out.S33[i] = new FloatComplex((float)(S33_FEXT_output1[i].Real), (float)(S33_FEXT_output1[i].Imag));
                    myS4P_out.S22[i] = new FloatComplex((float)(S22_NE4_output[i].Real), (float)(S22_NE4_output[i].Imag));
                    myS4P_out.S44[i] = new FloatComplex((float)(S44_NE4_output[i].Real), (float)(S44_NE4_output[i].Imag));
                }
                #endregion

                #region NEXT CALCULATIONS

                ////////////////////////////////
                //
                // NEXT CALCULATIONS
                //
                ////////////////////////////////
                #region Filter_N
                filterDelay = totalFixtureDelay + 2 * tL1;
                // Both NEXT terms share one correlator and one startElement, computed from the
                // first pass's total fixture delay plus twice tL1.
                SetupFilterCorrelator_Outer_NEXT(filterDelay, convEndFreq, frequency_step, out lengthOuterNext, out startElement);
                var Add_1_A_NEXT = new DoubleComplex[numFreqTotal];

                MakeFilterCorrelator(lengthOuterNext, convEndFreq, sample_rate, Add_1_A_NEXT);
                writeBuffer("FilterCorrelator_N", Add_1_A_NEXT);

                var S31next = new List<DoubleComplex>(numfreqNMD);

                // S31 and S13 come from the FilterRA pair, not from FilterR, of the first pass.
                S31next = PhaseLocalizeData(FilterRA_A, Add_1_A_NEXT, startElement, numfreqNMD, FI1, FI2);
                writeBuffer("S31_Fixture", S31next);

                var S13next = new List<DoubleComplex>(numfreqNMD);

                S13next = PhaseLocalizeData(FilterRA_B, Add_1_A_NEXT, startElement, numfreqNMD, FI1, FI2);
                writeBuffer("S13_Fixture", S13next);
                #endregion
                #region OutputMaking NEXT 31 13


                // Unlike the transmission terms, S31 and S13 are written separately and are not
                // mirrored.
                for (int i = 0; i < numfreqNMD; i++)
                {
                    var A = new FloatComplex((float)(S31next[i].Real), (float)(S31next[i].Imag));
                    myS4P_out.S31[i] = A;
                    var B = new FloatComplex((float)(S13next[i].Real), (float)(S13next[i].Imag));
                    myS4P_out.S13[i] = B;
                }
                #endregion
                #region Filter_NA
                filterDelay = totalFixtureDelay + 2 * tL1;
                // The inner NEXT window reuses the same delay; only the window length and start
                // element differ.
                SetupFilterCorrelator_Inner_NEXT(filterDelay, convEndFreq, frequency_step, out lengthInnerNext, out startElement);
                var Add_1_A_NA = new DoubleComplex[numFreqTotal];

                MakeFilterCorrelator(lengthInnerNext, convEndFreq, sample_rate, Add_1_A_NA);
                writeBuffer("FilterCorrelator_NA", Add_1_A_NA);

                var S24next = new List<DoubleComplex>(numfreqNMD);

                // The FilterRA pair gated by the inner window gives the raw far-side NEXT terms,
                // which are normalised below.
                S24next = PhaseLocalizeData(FilterRA_A, Add_1_A_NA, startElement, numfreqNMD, FI1, FI2);
                writeBuffer("NA1_convolved", S24next);

                var S42next = new List<DoubleComplex>(numfreqNMD);

                S42next = PhaseLocalizeData(FilterRA_B, Add_1_A_NA, startElement, numfreqNMD, FI1, FI2);
                writeBuffer("NA3_convolved", S42next);
                #endregion
                #region OUTPUT 24 42


                // Normalised by |gamma1|^2 like the inner reflection terms, whatever
                // isZeroMatchTerms is, so gamma1 must be nonzero here too. S24next is stored as
                // S42 and S42next as S24.
                for (int i = 0; i < numfreqNMD; i++)
                {
                    var AmagSQ2NEXT = NMathFunctions.Pow(NMathFunctions.Abs(gamma1[i]), 2);
                    DoubleComplex A1 = (S24next[i]) / AmagSQ2NEXT;
                    DoubleComplex A2 = S42next[i] / AmagSQ2NEXT;

                    var A = new FloatComplex((float)(A1.Real), (float)(A1.Imag));
                    var B = new FloatComplex((float)(A2.Real), (float)(A2.Imag));
                    myS4P_out.S42[i] = A;
                    myS4P_out.S24[i] = B;
                }

                #endregion

                #endregion

                #region Inner Z transform
                // Runs last because it acts on the completed sixteen-term model in place, with
                // RefImpedance passed twice and the inner-plane impedance. It is skipped when
                // match terms are zeroed.
                if (isZeroMatchTerms == false)
                {
                    InnerPlaneImpedanceTransform(pz1, pz1, pz2, myS4P_out);
                }
                #endregion

            }
            catch
            {
                // The same message covers every failure in the body.
                throw new CalException("BaseCal.NE Type G Expanded Refl+Refl Exception");
            }
        }
    }
}
