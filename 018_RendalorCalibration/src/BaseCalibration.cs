/*
 * Derives four per-frequency fixture terms from two reflection inputs (s11, s33), two cross-port
 * inputs (s31, s13) and a reference reflection coefficient refl_GammaX. Each input is padded with
 * extrapolated points beyond both band edges. It is then time-gated by PhaseLocalizeData with a
 * filter built around an expected delay, corrected with a synthetic training signal that went
 * through the same gating, and divided by refl_GammaX. At each frequency the four corrected values
 * form a 2x2 matrix. The square root picked by rootChoice_typeG_Expanded becomes the output after
 * its phases are unwrapped, unhopped with the fixture arm delays and rotated back onto the roots.
 * Intermediate results are written through writeBuffer under names ending in strDebugLabel, and
 * any failure surfaces as CalException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// NE Type G calculations to obtain fixture s-parameters from Transmission and FEXT measurements
        /// </summary>
        /// <param name="s11_refl"></param>
        /// <param name="s13_refl"></param>
        /// <param name="s31_refl"></param>
        /// <param name="s33_refl"></param>
        /// <param name="refl_GammaX"></param>
        /// <param name="S21_fixture_refl"></param>
        /// <param name="S23_fixture_refl"></param>
        /// <param name="S41_fixture_refl"></param>
        /// <param name="S43_fixture_refl"></param>
        /// <param name="RR1_refl"></param>
        /// <param name="RR3_refl"></param>
        /// <param name="TX1_refl"></param>
        /// <param name="TX3_refl"></param>
        /// <param name="neFreq"></param>
        /// <param name="reflect_processing_control"></param>
        /// <param name="user_fixture_delay"></param>
        /// <param name="p1_fixture_delay"></param>
        /// <param name="p3_fixture_delay"></param>
        /// <param name="refl_delay"></param>
        /// <param name="OverRangeBefore_refl"></param>
        /// <param name="OverRangeAfter_refl"></param>
        /// <param name="totalFixture"></param>
        /// <param name="p1_fixture_arm_delay"></param>
        /// <param name="p3_fixture_arm_delay"></param>
        /// <param name="strDebugLabel"></param>
        private void NE_TypeG_TransmissionFEXT_Reflection(
            List<FloatComplex> s11_refl, List<FloatComplex> s13_refl, List<FloatComplex> s31_refl, List<FloatComplex> s33_refl,
            List<DoubleComplex> refl_GammaX,
            out List<DoubleComplex> S21_fixture_refl, out List<DoubleComplex> S23_fixture_refl, out List<DoubleComplex> S41_fixture_refl, out List<DoubleComplex> S43_fixture_refl,
            out DoubleComplex[] RR1_refl, out DoubleComplex[] RR3_refl, out DoubleComplex[] TX1_refl, out DoubleComplex[] TX3_refl,
            List<double> neFreq, MTEnum.PhaseLocalizedReflectCtrlType reflect_processing_control,
            double user_fixture_delay, double p1_fixture_delay, double p3_fixture_delay,
            double refl_delay,
            out int OverRangeBefore_refl, out int OverRangeAfter_refl,
            out double totalFixture, out double p1_fixture_arm_delay, out double p3_fixture_arm_delay,
            string strDebugLabel)
        {
            // Every step sits inside this one try, so any exception becomes a CalException
            // carrying only a fixed message. This includes an index error from an empty frequency
            // list.
            try
            {
                // RULES for over range real / imaginary part valid values to insert into fitting range
                bool BeforeRFlag = true;
                // These flags are passed by value to MakeOverRangeData, which receives one flag
                // for each part (real, imaginary) at each band edge. They are reassigned before
                // every call below.
                bool AfterRFlag = true;
                bool BeforeIFlag = true;
                bool AfterIFlag = true;

                // Nf comes from s11_refl, but neFreq, s13_refl, s31_refl, s33_refl and refl_GammaX
                // are all indexed up to Nf - 1, so they must be at least as long. Nf = 0 makes
                // neFreq[Nf - 1] throw, which the catch turns into CalException.
                int Nf = s11_refl.Count; //Get number of frequency points ( in Port1 frequency list )            

                // N is the padded length: Nf plus both over-range counts. It sizes RR1_refl,
                // RR3_refl, TX1_refl and TX3_refl.
                int N;

                // Establish frequency of final end-point
                double maxFreq = neFreq[Nf - 1];

                int i;
                double fCenter, fCenterL; //center frequency
                // Assumes evenly spaced points. For example, 1001 points from 10 MHz to 10.01 GHz
                // give (10.01e9 - 10e6) / 1000 = 10 MHz. A single point gives 0/0, which is NaN in
                // double arithmetic rather than an exception.
                double xdeltaf = (neFreq[Nf - 1] - neFreq[0]) / (Nf - 1);  // original raw frequency range (f1 to fN)
                // fs is the reciprocal of the spacing (1e-7 for 10 MHz). It is passed to every
                // MakeFilterCorrelator call.
                double fs = 1 / xdeltaf;

                // mid sample (center) frequency
                double FcenterT = (neFreq[0] + neFreq[Nf - 1]) / 2.0;
                // CenterIdx indexes unpadded lists such as neFreq and refl_GammaX. Lookups into
                // the padded arrays must add OverRangeBefore_refl, as the magnitude samples below
                // do.
                int CenterIdx = this.findFreq(FcenterT, ref neFreq);

                double s11_avg_real, s11_avg_imag, s33_avg_real, s33_avg_imag;
                // The s11 and s33 averages are merged into one XL average, so both ports share a
                // single over-range size and a single fitting-zone size.
                CalculateWeightedAverageHalves(s11_refl, neFreq, out s11_avg_real, out s11_avg_imag);
                CalculateWeightedAverageHalves(s33_refl, neFreq, out s33_avg_real, out s33_avg_imag);
                double XL_avg_real = (s11_avg_real + s33_avg_real) / 2.0;
                double XL_avg_imag = (s11_avg_imag + s33_avg_imag) / 2.0;
                DoubleComplex[] s11_s33_avg_dbg1 = new DoubleComplex[3];
                s11_s33_avg_dbg1[0] = new DoubleComplex(s11_avg_real, s11_avg_imag);
                s11_s33_avg_dbg1[1] = new DoubleComplex(s33_avg_real, s33_avg_imag);
                s11_s33_avg_dbg1[2] = new DoubleComplex(XL_avg_real, XL_avg_imag);
                // Debug buffer holding the s11 average, the s33 average and their mean.
                writeBuffer("XL_XH_s11_s33_avg_" + strDebugLabel, s11_s33_avg_dbg1);

                double OverRangeBeforeMult; double OverRangeAfterMult;
                CalculateOverRangeMultBeforeAfter(XL_avg_real, XL_avg_imag, out OverRangeBeforeMult, out OverRangeAfterMult);
                // Both multipliers are fractions of Nf. The over-range counts truncate their
                // product, while the fitting zones below round it. With Nf = 201 and a multiplier
                // of 0.1075, the product 21.6075 yields 21 here but would yield 22 with rounding.
                // These counts are out parameters and set the size of every padded array.
                OverRangeBefore_refl = (int)(OverRangeBeforeMult * Nf);
                OverRangeAfter_refl = (int)(OverRangeAfterMult * Nf);

                double FittingZoneBeforeMult; double FittingZoneAfterMult;
                CalculateFittingZoneMultBeforeAfter(XL_avg_real, XL_avg_imag, out FittingZoneBeforeMult, out FittingZoneAfterMult);
                int FittingZoneBefore_refl = (int)Math.Round((FittingZoneBeforeMult) * Nf);
                int FittingZoneAfter_refl = (int)Math.Round((FittingZoneAfterMult) * Nf);

                DoubleComplex[] overrange_dbg2 = new DoubleComplex[2];
                overrange_dbg2[0] = new DoubleComplex(OverRangeBeforeMult, OverRangeAfterMult);
                overrange_dbg2[1] = new DoubleComplex(FittingZoneBeforeMult, FittingZoneAfterMult);
                // Each before/after multiplier pair is packed into the real and imaginary parts of
                // one complex debug value.
                writeBuffer("OverRange_FittingZone_MultBeforeAfter_" + strDebugLabel, overrange_dbg2);

                // overrange data always uses the IEEE padding option
                int Nall = OverRangeBefore_refl + OverRangeAfter_refl;
                // The training-signal arrays below are allocated as Nf + Nall, which equals N.
                // This keeps them the same length as the padded measurement arrays they are
                // processed alongside.
                N = Nf + Nall;

                // Establish frequency of final end-point
                maxFreq = neFreq[Nf - 1];

                // calculation 
                fCenter = maxFreq * (Nf + (Nall / 2.0)) / Nf;

                // fCenter scales the top frequency by the ratio of padded to raw points. For
                // example, maxFreq 10 GHz, Nf 1000 and Nall 200 give 10e9 * 1100 / 1000 = 11 GHz,
                // and fCenterL doubles that to 22 GHz. Only fCenterL is passed to the filter setup
                // and the correlator.
                fCenterL = 2 * fCenter;

                // Calibration Section for Reflection Inputs
                List<double> unwrap_s11p;
                List<double> unwrap_s33p;
                bool lastOnly;
                double s11_fixture_delay_sec;
                // These four locals are assigned and used only in the automatic-delay branch.
                double s33_fixture_delay_sec;

                // Three ways to set the per-arm delays. The aggressive mode takes p1_fixture_delay
                // and p3_fixture_delay as given. Otherwise a user delay of exactly 0.0 triggers
                // estimation from the measured reflection phases, and any other value is split
                // evenly between the two arms.
                if (reflect_processing_control.Equals(MTEnum.PhaseLocalizedReflectCtrlType.aggressive))
                {
                    p1_fixture_arm_delay = p1_fixture_delay;
                    p3_fixture_arm_delay = p3_fixture_delay;
                }
                else
                {
                    // Equals(0.0) is an exact comparison, so even a tiny nonzero user delay such
                    // as 1e-15 takes the even-split branch.
                    if (user_fixture_delay.Equals(0.0))
                    {
                        unwrap_s11p = new List<double>();
                        unwrap_s33p = new List<double>();
                        for (i = 0; i < Nf; i++)
                        {
                            unwrap_s11p.Add(NMathFunctions.Arg(s11_refl[i]));
                            unwrap_s33p.Add(NMathFunctions.Arg(s33_refl[i]));
                        }
                        // Arg yields wrapped angles. Each port's phase list goes through unwrap
                        // with a Math.PI threshold before GetAutoDelay fits a delay against
                        // neFreq.
                        unwrap_s11p = this.unwrap(unwrap_s11p, Math.PI);
                        unwrap_s33p = this.unwrap(unwrap_s33p, Math.PI);
                        lastOnly = false;
                        s11_fixture_delay_sec = this.GetAutoDelay(neFreq, unwrap_s11p, lastOnly);
                        s33_fixture_delay_sec = this.GetAutoDelay(neFreq, unwrap_s33p, lastOnly);
                        // Halving matches the reflection gates below, which rebuild the delay as 2
                        // * arm + 2 * refl_delay. For example, an auto delay of 400 ps halves to
                        // 200 ps; with refl_delay 50 ps the arm becomes 150 ps, and the gate is
                        // again 2 * 150 + 2 * 50 = 400 ps.
                        s11_fixture_delay_sec /= 2;
                        s33_fixture_delay_sec /= 2;
                        DoubleComplex[] s11_s33_autodelay_dbg4 = new DoubleComplex[1];
                        s11_s33_autodelay_dbg4[0] = new DoubleComplex(s11_fixture_delay_sec, s33_fixture_delay_sec);
                        // The two estimated one-way delays are packed into one complex debug
                        // value.
                        writeBuffer("AutoDelay_S11_S33_Refl_" + strDebugLabel, s11_s33_autodelay_dbg4);

                        p1_fixture_arm_delay = s11_fixture_delay_sec - refl_delay;
                        p3_fixture_arm_delay = s33_fixture_delay_sec - refl_delay;
                    }
                    else // set p1,p3_fixture_arm_delay to be equal user_fixture-delay/2
                    {
                        // For example, a user delay of 300 ps gives 150 ps to each arm.
                        p1_fixture_arm_delay = user_fixture_delay / 2.0;
                        p3_fixture_arm_delay = user_fixture_delay / 2.0;
                    }
                }
                // The sum is needed because the cross-port gate below is totalFixture + 2 *
                // refl_delay, one pass of each arm. The reflection gates instead use two passes of
                // a single arm.
                totalFixture = (p1_fixture_arm_delay + p3_fixture_arm_delay);  // don't use /2!!!!


                // S11
                BeforeRFlag = true;
                // S11 and S33 get every flag true. The cross-port inputs below differ only in
                // having BeforeRFlag false. Each call fills its preallocated N-point array in
                // place.
                AfterIFlag = true;
                BeforeIFlag = true;
                AfterRFlag = true;
                RR1_refl = new DoubleComplex[N];
                MakeOverRangeData(s11_refl, neFreq, BeforeRFlag, BeforeIFlag, AfterIFlag, AfterRFlag, OverRangeBefore_refl, OverRangeAfter_refl, FittingZoneBefore_refl, FittingZoneAfter_refl, RR1_refl);
                writeBuffer("Reflect_S11withExtrapOverrange_" + strDebugLabel, RR1_refl);

                // S33
                BeforeRFlag = true;
                AfterIFlag = true;
                BeforeIFlag = true;
                AfterRFlag = true;
                RR3_refl = new DoubleComplex[N];
                MakeOverRangeData(s33_refl, neFreq, BeforeRFlag, BeforeIFlag, AfterIFlag, AfterRFlag, OverRangeBefore_refl, OverRangeAfter_refl, FittingZoneBefore_refl, FittingZoneAfter_refl, RR3_refl);
                writeBuffer("Reflect_S33withExtrapOverrange_" + strDebugLabel, RR3_refl);

                // S31
                BeforeRFlag = false;
                // BeforeRFlag is the one flag set false for the cross-port inputs.
                AfterIFlag = true;
                BeforeIFlag = true;
                AfterRFlag = true;
                TX1_refl = new DoubleComplex[N];
                // TX1_refl is built from s31_refl, and TX3_refl from s13_refl below.
                MakeOverRangeData(s31_refl, neFreq, BeforeRFlag, BeforeIFlag, AfterIFlag, AfterRFlag, OverRangeBefore_refl, OverRangeAfter_refl, FittingZoneBefore_refl, FittingZoneAfter_refl, TX1_refl);
                writeBuffer("Reflect_S31withExtrapOverrange_" + strDebugLabel, TX1_refl);

                // S13
                BeforeRFlag = false;
                AfterIFlag = true;
                BeforeIFlag = true;
                AfterRFlag = true;
                TX3_refl = new DoubleComplex[N];
                MakeOverRangeData(s13_refl, neFreq, BeforeRFlag, BeforeIFlag, AfterIFlag, AfterRFlag, OverRangeBefore_refl, OverRangeAfter_refl, FittingZoneBefore_refl, FittingZoneAfter_refl, TX3_refl);
                writeBuffer("Reflect_S13withExtrapOverrange_" + strDebugLabel, TX3_refl);

                //-------------------------------------------------------------------------------------------------------------
                int len = Nf;  // filter correlator data set size

                // Perform REFLECTION
                // -------------------------------------
                double timeT1;
                double gateDelay;

                // define the filter and the extrapolation kernel 
                int lenCorr = len;
                // Each correlator has Nf taps (len and lenCorr both equal Nf), not N, although it
                // is applied to N-point padded data.
                DoubleComplex[] filtCorr_PX = new DoubleComplex[lenCorr];
                DoubleComplex[] filtCorr_PY = new DoubleComplex[lenCorr];
                DoubleComplex[] filtCorr_PF = new DoubleComplex[lenCorr];

                // Setup Filter Correlator
                double first_magInterp2;

                // Port X gate delay is two passes of the port-1 arm plus 2 * refl_delay. For
                // example, a 150 ps arm with 50 ps refl_delay gives 400 ps.
                double mydel = 2 * p1_fixture_arm_delay + 2 * refl_delay;
                // OverRangeBefore_refl is added because RR1_refl begins with the lower over-range
                // block. Dividing by refl_GammaX at the same frequency gives a reference-relative
                // magnitude for the filter setup.
                first_magInterp2 = NMathFunctions.Abs(RR1_refl[OverRangeBefore_refl + CenterIdx] / refl_GammaX[CenterIdx]);

                // The setup returns timeT1, used to build the correlator, and gateDelay, used by
                // PhaseLocalizeData. Both are overwritten for each port, so each port's setup,
                // correlator build and two PhaseLocalizeData calls must run together in this
                // order.
                SetupFilterCorrelator_Transmission_Reflection(mydel, fCenterL, xdeltaf, first_magInterp2, out timeT1, out gateDelay);

                MakeFilterCorrelator(timeT1, fCenterL, fs, filtCorr_PX);
                writeBuffer("FilterCorrelator_PortX_" + strDebugLabel, filtCorr_PX);

                // The training signal is generated for the same delay mydel. It yields both a
                // padded array of N points and a trimmed list of Nf points.
                DoubleComplex[] trainingSignalT = new DoubleComplex[Nf + Nall];
                List<DoubleComplex> trimmedTrainingSignalT = new List<DoubleComplex>(Nf);
                MakeOverRangeTrainingSignal(mydel, neFreq, OverRangeBefore_refl, OverRangeAfter_refl, FittingZoneBefore_refl, FittingZoneAfter_refl, trainingSignalT, trimmedTrainingSignalT);

                writeBuffer("trainingSignalT_PortX_" + strDebugLabel, trainingSignalT);
                writeBuffer("trimmed_trainingSignalT_PortX_" + strDebugLabel, trimmedTrainingSignalT);

                // Apply training signal in Reflection processing PortX
                List<DoubleComplex> extrap_S11l = new List<DoubleComplex>(Nf);
                // The training signal passes through the same filter, gateDelay and over-range
                // counts as the measured data. This lets ApplyTrainingSignalRatio compare its
                // trimmed and gated forms under identical processing.
                extrap_S11l = PhaseLocalizeData(trainingSignalT, filtCorr_PX, gateDelay, Nf, OverRangeBefore_refl, OverRangeAfter_refl);

                writeBuffer("convolved_trainingSignalT_PortX_" + strDebugLabel, extrap_S11l);
                // IL1_sub_convolve_S11
                List<DoubleComplex> IL1_sub_convolve_S11 = new List<DoubleComplex>(Nf);
                // PhaseLocalizeData takes the N-point padded RR1_refl and, given the before and
                // after counts, returns a list compared point by point with the Nf-point training
                // results.
                IL1_sub_convolve_S11 = this.PhaseLocalizeData(RR1_refl, filtCorr_PX, gateDelay, Nf, OverRangeBefore_refl, OverRangeAfter_refl);
                writeBuffer("IL1_convolved_" + strDebugLabel, IL1_sub_convolve_S11);

                // Apply training signal inversion PortX
                this.ApplyTrainingSignalRatio(trimmedTrainingSignalT, extrap_S11l, ref IL1_sub_convolve_S11);
                // ApplyTrainingSignalRatio has rewritten IL1_sub_convolve_S11 in place through
                // ref, using the trimmed and the gated training signal.
                writeBuffer("IL1_convolved_trained_" + strDebugLabel, IL1_sub_convolve_S11);

                // PortX reflection correction          
                // ANS_IL1
                List<DoubleComplex> ANS_IL1 = new List<DoubleComplex>(Nf);
                // Element-wise division by refl_GammaX, both Nf long. The result becomes the
                // top-left entry of each frequency's 2x2 matrix.
                ANS_IL1 = this.ListDivide(IL1_sub_convolve_S11, refl_GammaX);
                writeBuffer("ans_IL1_" + strDebugLabel, ANS_IL1);

                // PortY Input Reflection magnitude
                mydel = 2 * p3_fixture_arm_delay + 2 * refl_delay;
                // Port Y repeats the port X sequence with the port-3 arm, RR3_refl, filtCorr_PY
                // and its own training signal. From here, timeT1 and gateDelay hold port Y values.
                first_magInterp2 = NMathFunctions.Abs(RR3_refl[OverRangeBefore_refl + CenterIdx] / refl_GammaX[CenterIdx]);

                SetupFilterCorrelator_Transmission_Reflection(mydel, fCenterL, xdeltaf, first_magInterp2, out timeT1, out gateDelay);

                MakeFilterCorrelator(timeT1, fCenterL, fs, filtCorr_PY);
                writeBuffer("FilterCorrelator_PortY_" + strDebugLabel, filtCorr_PY);
                DoubleComplex[] trainingSignalT1 = new DoubleComplex[Nf + Nall];
                List<DoubleComplex> trimmedTrainingSignalT1 = new List<DoubleComplex>(Nf);
                MakeOverRangeTrainingSignal(mydel, neFreq, OverRangeBefore_refl, OverRangeAfter_refl, FittingZoneBefore_refl, FittingZoneAfter_refl, trainingSignalT1, trimmedTrainingSignalT1);

                writeBuffer("trainingSignalT_PortY_" + strDebugLabel, trainingSignalT1);
                writeBuffer("trimmed_trainingSignalT_PortY_" + strDebugLabel, trimmedTrainingSignalT1);

                // inputs and output
                // extrap_S33 =  convolve_padded_IEEE_fixturePhaseLocalSmooth
                // IL3_sub_convolve_S31

                // Apply training signal in Reflection processing PortY
                List<DoubleComplex> extrap_S33 = new List<DoubleComplex>(Nf);
                extrap_S33 = PhaseLocalizeData(trainingSignalT1, filtCorr_PY, gateDelay, Nf, OverRangeBefore_refl, OverRangeAfter_refl);
                writeBuffer("convolved_trainingSignalT_PortY_" + strDebugLabel, extrap_S33);

                // The input here is RR3_refl, which was built from s33_refl.
                List<DoubleComplex> IL3_sub_convolve_S31 = new List<DoubleComplex>(Nf);
                IL3_sub_convolve_S31 = this.PhaseLocalizeData(RR3_refl, filtCorr_PY, gateDelay, Nf, OverRangeBefore_refl, OverRangeAfter_refl);
                writeBuffer("IL3_convolved_" + strDebugLabel, IL3_sub_convolve_S31);
                this.ApplyTrainingSignalRatio(trimmedTrainingSignalT1, extrap_S33, ref IL3_sub_convolve_S31);
                writeBuffer("IL3_convolved_trained_" + strDebugLabel, IL3_sub_convolve_S31);

                // PortY reflection correction
                // ANSiL3
                List<DoubleComplex> ANS_IL3 = new List<DoubleComplex>(Nf);
                // ANS_IL3 becomes the bottom-right entry of each frequency's matrix.
                ANS_IL3 = this.ListDivide(IL3_sub_convolve_S31, refl_GammaX);
                writeBuffer("ans_IL3_" + strDebugLabel, ANS_IL3);

                // -------------------------------------------------------------------
                // FEXT calculation 1st time (S31)

                mydel = totalFixture + 2 * refl_delay;
                // The cross-port magnitude averages |TX1| and |TX3| at the centre index, without
                // the refl_GammaX division the reflection ports use. For example, 0.02 and 0.04
                // give 0.03.
                first_magInterp2 = (double)(NMathFunctions.Abs(TX1_refl[OverRangeBefore_refl + CenterIdx]) + NMathFunctions.Abs(TX3_refl[OverRangeBefore_refl + CenterIdx])) / 2;

                // The FEXT setup variant receives the one-pass-per-arm delay, e.g. arms of 150 ps
                // and 250 ps with refl_delay 50 ps give 500 ps.
                SetupFilterCorrelator_FEXT_Reflection(mydel, fCenterL, xdeltaf, first_magInterp2, out timeT1, out gateDelay);

                MakeFilterCorrelator(timeT1, fCenterL, fs, filtCorr_PF);
                writeBuffer("FilterCorrelator_F_" + strDebugLabel, filtCorr_PF);
                DoubleComplex[] trainingSignalF = new DoubleComplex[Nf + Nall];
                List<DoubleComplex> trimmedTrainingSignalF = new List<DoubleComplex>(Nf);
                // One filter and one training signal serve both cross-port inputs, so TX1_refl and
                // TX3_refl get identical gating and correction.
                MakeOverRangeTrainingSignal(mydel, neFreq, OverRangeBefore_refl, OverRangeAfter_refl, FittingZoneBefore_refl, FittingZoneAfter_refl, trainingSignalF, trimmedTrainingSignalF);

                writeBuffer("trainingSignalF_" + strDebugLabel, trainingSignalF);
                writeBuffer("trimmed_trainingSignalF_" + strDebugLabel, trimmedTrainingSignalF);

                // inputs and output
                // extrap_XF =  convolve_padded_IEEE_fixturePhaseLocalSmooth
                // IL1_sub_convolve_XF
                // IL3_sub_convolve_XF

                // Apply training signal in Reflection processing PortF
                List<DoubleComplex> trainingSignalF_convolved = new List<DoubleComplex>(Nf);
                trainingSignalF_convolved = PhaseLocalizeData(trainingSignalF, filtCorr_PF, gateDelay, Nf, OverRangeBefore_refl, OverRangeAfter_refl);

                writeBuffer("convolved_trainingSignalF_" + strDebugLabel, trainingSignalF_convolved);

                List<DoubleComplex> IL1_conv_XF = new List<DoubleComplex>(Nf);
                IL1_conv_XF = this.PhaseLocalizeData(TX1_refl, filtCorr_PF, gateDelay, Nf, OverRangeBefore_refl, OverRangeAfter_refl);
                writeBuffer("F1_convolved_" + strDebugLabel, IL1_conv_XF);

                // Apply training signal inversion PortF
                this.ApplyTrainingSignalRatio(trimmedTrainingSignalF, trainingSignalF_convolved, ref IL1_conv_XF);
                writeBuffer("F1_convolved_trained_" + strDebugLabel, IL1_conv_XF);

                // PortF->PortX reflection correction      
                // S21
                // ANS_F1
                List<DoubleComplex> ANS_F1 = new List<DoubleComplex>(Nf);
                // ANS_F1, derived from s31_refl, becomes the top-right entry of each frequency's
                // matrix.
                ANS_F1 = this.ListDivide(IL1_conv_XF, refl_GammaX);
                writeBuffer("ans_F1_" + strDebugLabel, ANS_F1);

                List<DoubleComplex> IL3_conv_XF = new List<DoubleComplex>(Nf);
                IL3_conv_XF = this.PhaseLocalizeData(TX3_refl, filtCorr_PF, gateDelay, Nf, OverRangeBefore_refl, OverRangeAfter_refl);
                writeBuffer("F3_convolved_" + strDebugLabel, IL3_conv_XF);
                this.ApplyTrainingSignalRatio(trimmedTrainingSignalF, trainingSignalF_convolved, ref IL3_conv_XF);
                writeBuffer("F3_convolved_trained_" + strDebugLabel, IL3_conv_XF);

                // PortF->PortY reflection correction
                // S41
                // ANS_F3
                List<DoubleComplex> ANS_F3 = new List<DoubleComplex>(Nf);
                // ANS_F3, derived from s13_refl, becomes the bottom-left entry.
                ANS_F3 = this.ListDivide(IL3_conv_XF, refl_GammaX);
                writeBuffer("ans_F3_" + strDebugLabel, ANS_F3);

                // Define constants
                List<bool> discrim_ROOT_keep1st = new List<bool>();
                // rootChoice_typeG_Expanded fills this list, discrim_ROOT_keep1st and the two
                // repair-string lists across the loop iterations. PrintGRootChoice prints the
                // repair-string lists and this list after the loop.
                List<int> selMat_for_EverySubroot = new List<int>();
                List<DoubleComplex> root_s21p = new List<DoubleComplex>(Nf);
                List<DoubleComplex> root_s23p = new List<DoubleComplex>(Nf);
                List<DoubleComplex> root_s41p = new List<DoubleComplex>(Nf);
                List<DoubleComplex> root_s43p = new List<DoubleComplex>(Nf);
                List<DoubleComplexMatrix> BBAfterEigSqrt = new List<DoubleComplexMatrix>(Nf);
                List<DoubleComplexMatrix> PLoc_XBBAfterEigSqrt = new List<DoubleComplexMatrix>(Nf);
                List<DoubleComplexMatrix> PLoc_XBBMultMyI = new List<DoubleComplexMatrix>(Nf);
                List<DoubleComplexMatrix> PLoc_RootList = new List<DoubleComplexMatrix>(Nf);
                List<String> PLoc_specialCaseRepairStrFCC = new List<String>();
                List<String> PLoc_specialCaseRepairStrInv = new List<String>();

                // Solves one 2x2 problem per frequency in ascending order. root_s21p is passed to
                // rootChoice_typeG_Expanded before the current point is appended, so at that
                // moment it holds entries for earlier points only.
                for (int iter = 0; iter < Nf; iter++)
                {
                    DoubleComplex[] arrBBList = new DoubleComplex[4];
                    arrBBList[0] = ANS_IL1[iter]; // this generates the S11
                    arrBBList[1] = ANS_F1[iter]; // S21
                    arrBBList[2] = ANS_F3[iter]; // S41
                    arrBBList[3] = ANS_IL3[iter];
                    // Row-major storage makes the matrix [[ANS_IL1, ANS_F1], [ANS_F3, ANS_IL3]].
                    DoubleComplexMatrix BBList = new DoubleComplexMatrix(2, 2, arrBBList, StorageType.RowMajor);

                    DoubleComplex myI = new DoubleComplex(0, 1);

                    DoubleComplexMatrix BBAfterEigSqrt_1 = new DoubleComplexMatrix(2, 2);
                    DoubleComplexMatrix BB_1 = new DoubleComplexMatrix(2, 2);
                    DoubleComplexMatrix RootList = new DoubleComplexMatrix(2, 2);

                    // Two candidate roots are formed: eigSQRT_1 of BBList, and i times eigSQRT_1
                    // of -BBList. If eigSQRT_1 returns a matrix square root, then (i * R)^2 = -R^2
                    // = -(-BBList), so the second candidate also squares to BBList.
                    eigSQRT_1(BBList, out BBAfterEigSqrt_1);
                    BBAfterEigSqrt.Add(new DoubleComplexMatrix(BBAfterEigSqrt_1)); // append

                    eigSQRT_1(-BBList, out BB_1);
                    PLoc_XBBAfterEigSqrt.Add(new DoubleComplexMatrix(BB_1));
                    // The debug lists take BB_1 once before and once after this scaling by i.
                    BB_1 = myI * BB_1;
                    PLoc_XBBMultMyI.Add(new DoubleComplexMatrix(BB_1));

                    // roots analysis
                    rootChoice_typeG_Expanded(iter, neFreq, BBAfterEigSqrt_1, BB_1, out RootList, PLoc_specialCaseRepairStrFCC, PLoc_specialCaseRepairStrInv, discrim_ROOT_keep1st, selMat_for_EverySubroot, root_s21p, false);
                    // RootList comes back through out. The choice also receives iter, neFreq and
                    // the shared history lists described above.
                    PLoc_RootList.Add(new DoubleComplexMatrix(RootList));

                    // assign to 4 separate outputs
                    root_s21p.Add(new DoubleComplex(RootList[0, 0].Real, RootList[0, 0].Imag));
                    // RootList entries map as follows: [0,0] to S21, [0,1] to S23, [1,0] to S41
                    // and [1,1] to S43. Each is added as a new DoubleComplex built from its real
                    // and imaginary parts.
                    root_s23p.Add(new DoubleComplex(RootList[0, 1].Real, RootList[0, 1].Imag));
                    root_s41p.Add(new DoubleComplex(RootList[1, 0].Real, RootList[1, 0].Imag));
                    root_s43p.Add(new DoubleComplex(RootList[1, 1].Real, RootList[1, 1].Imag));

                }

                // PrintMatrix2By2 receives Nf as the count of matrices in each list, one per loop
                // iteration.
                PrintGRootChoice("RootSquareGChoice_" + strDebugLabel, PLoc_specialCaseRepairStrFCC, PLoc_specialCaseRepairStrInv, selMat_for_EverySubroot);
                writeBuffer("BBAfterEigSqrt_" + strDebugLabel, BBAfterEigSqrt);
                PrintMatrix2By2("PLocBBAfterEigSqrt_" + strDebugLabel, Nf, BBAfterEigSqrt);
                PrintMatrix2By2("PLocxBBAfterEigSqrt_" + strDebugLabel, Nf, PLoc_XBBAfterEigSqrt);
                PrintMatrix2By2("PLocXBBMultMyI_" + strDebugLabel, Nf, PLoc_XBBMultMyI);
                PrintMatrix2By2("PLocRootList_" + strDebugLabel, Nf, PLoc_RootList);
                writeBuffer("root_s21p_" + strDebugLabel, root_s21p);
                writeBuffer("root_s23p_" + strDebugLabel, root_s23p);
                writeBuffer("root_s41p_" + strDebugLabel, root_s41p);
                writeBuffer("root_s43p_" + strDebugLabel, root_s43p);

                // calculate phase and apply to angles
                List<double> x21p_unwrap = new List<double>();
                List<double> x23p_unwrap = new List<double>();
                List<double> x41p_unwrap = new List<double>();
                List<double> x43p_unwrap = new List<double>();

                // Each root list is unwrapped on its own into one angle per frequency.
                x21p_unwrap = rootUnwrapPhase_typeG_Expanded(root_s21p);
                x23p_unwrap = rootUnwrapPhase_typeG_Expanded(root_s23p);
                x41p_unwrap = rootUnwrapPhase_typeG_Expanded(root_s41p);
                x43p_unwrap = rootUnwrapPhase_typeG_Expanded(root_s43p);
                writeBuffer("x21p_unwrap_" + strDebugLabel, x21p_unwrap);
                writeBuffer("x23p_unwrap_" + strDebugLabel, x23p_unwrap);
                writeBuffer("x41p_unwrap_" + strDebugLabel, x41p_unwrap);
                writeBuffer("x43p_unwrap_" + strDebugLabel, x43p_unwrap);

                // Each unwrapped angle is replaced in place with the result of
                // rootUnhopPhase_typeG_Expanded. S21 uses the port-1 arm and S43 the port-3 arm,
                // both with isPortX false. S23 and S41 use the mean of the two arms with isPortX
                // true; for example, arms of 150 ps and 250 ps give 200 ps.
                for (int iter = 0; iter < Nf; iter++)
                {
                    // get the appropriate port 1 and port 3 fixture arm delays used in original reflection processing

                    bool isPortX;
                    double fixtureArmDelaySec;
                    isPortX = false; fixtureArmDelaySec = p1_fixture_arm_delay; x21p_unwrap[iter] = rootUnhopPhase_typeG_Expanded(x21p_unwrap[iter], isPortX, fixtureArmDelaySec, iter, neFreq);
                    // fixtureArmDelaySec holds the sum of the arms here and is halved in the call
                    // itself.
                    isPortX = true; fixtureArmDelaySec = p1_fixture_arm_delay + p3_fixture_arm_delay; x23p_unwrap[iter] = rootUnhopPhase_typeG_Expanded(x23p_unwrap[iter], isPortX, fixtureArmDelaySec / 2, iter, neFreq);
                    isPortX = true; fixtureArmDelaySec = p1_fixture_arm_delay + p3_fixture_arm_delay; x41p_unwrap[iter] = rootUnhopPhase_typeG_Expanded(x41p_unwrap[iter], isPortX, fixtureArmDelaySec / 2, iter, neFreq);
                    isPortX = false; fixtureArmDelaySec = p3_fixture_arm_delay; x43p_unwrap[iter] = rootUnhopPhase_typeG_Expanded(x43p_unwrap[iter], isPortX, fixtureArmDelaySec, iter, neFreq);



                }

                // The x..p_unwrap lists now hold unhopped angles, so these dumps differ from the
                // earlier unwrap dumps.
                writeBuffer("x21p_unhop_" + strDebugLabel, x21p_unwrap);
                writeBuffer("x23p_unhop_" + strDebugLabel, x23p_unwrap);
                writeBuffer("x41p_unhop_" + strDebugLabel, x41p_unwrap);
                writeBuffer("x43p_unhop_" + strDebugLabel, x43p_unwrap);

                // rootRotate_typeG_Expanded pairs each root list with its corrected angle list
                // index by index (both Nf long) to produce the four out lists.
                S21_fixture_refl = rootRotate_typeG_Expanded(root_s21p, x21p_unwrap);
                S23_fixture_refl = rootRotate_typeG_Expanded(root_s23p, x23p_unwrap);
                S41_fixture_refl = rootRotate_typeG_Expanded(root_s41p, x41p_unwrap);
                S43_fixture_refl = rootRotate_typeG_Expanded(root_s43p, x43p_unwrap);

                // The final fixture terms are dumped under the same label as the intermediates.
                writeBuffer("S21_fixture_refl_" + strDebugLabel, S21_fixture_refl);
                writeBuffer("S23_fixture_refl_" + strDebugLabel, S23_fixture_refl);
                writeBuffer("S41_fixture_refl_" + strDebugLabel, S41_fixture_refl);
                writeBuffer("S43_fixture_refl_" + strDebugLabel, S43_fixture_refl);


            }
            catch
            {
                // Out parameters need no assignment on this path because the method leaves by
                // throwing. The caller receives only this fixed message.
                throw new CalException("BaseCal.NE Type G Transmission FEXT Reflection Exception");
            }
        }
    }
}
