/*
 * Helpers for a calibration class, working on S-parameters per frequency point. One method reduces
 * an 8-port measurement to a 4-port one by closing ports 5–8 with per-point reflection
 * coefficients, and writes the result into a caller-supplied 4-port object. Other methods build
 * reflection terms with delay and loss, and estimate a delay from unwrapped phase. The
 * SetupFilterCorrelator_* methods take such a delay estimate and return a span, which
 * MakeFilterCorrelator takes as its first argument to fill a gate-coefficient array.
 * CalculateWeightedAverageHalves yields XL and XH, which the two Mult methods map to multipliers;
 * no method reads or writes class fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;


namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        // equations taken from USER's MANUAL, Keysight E5071C, USER's Manual, Chapter 12, "Customize Measurement & Remove Noise", Section 12-4, Section 12-5, pp, 347-348, Norwood, MA, Keysight Technologies, July 2011.
        private void NetworkExtractionP_TypeG_Crosstalk_Deembed(IS8PData myS8P_in, IS1PData gamma11_in, IS1PData gamma22_in, IS1PData gamma33_in, IS1PData gamma44_in, IS4PData myS4P_out)
        {
            // Any exception in the body is replaced by a CalException with a fixed message and no
            // inner exception, so the original type and stack trace are lost. This includes index
            // errors when a gamma or output trace holds fewer than NumPoints entries.
            try
            {
                int NumPoints = myS8P_in.NumPoints;
                // Built once outside the loop because every point uses the same 4×4 identity in b
                // = I − a.
                DoubleComplexMatrix I = DoubleComplexMatrix.Identity(4);

                // Each frequency point is handled on its own: four 4×4 blocks are cut from the 8×8
                // matrix, and only index i_posn is read or written.
                for (int i_posn = 0; i_posn < NumPoints; i_posn++)
                {
                    // S0 is the block between ports 1–4 themselves. Rows and columns map to
                    // S(r+1)(c+1).
                    DoubleComplex[] MX = new DoubleComplex[16] {
                        myS8P_in.S11[i_posn], myS8P_in.S12[i_posn], myS8P_in.S13[i_posn], myS8P_in.S14[i_posn],
                        myS8P_in.S21[i_posn], myS8P_in.S22[i_posn], myS8P_in.S23[i_posn], myS8P_in.S24[i_posn],
                        myS8P_in.S31[i_posn], myS8P_in.S32[i_posn], myS8P_in.S33[i_posn], myS8P_in.S34[i_posn],
                        myS8P_in.S41[i_posn], myS8P_in.S42[i_posn], myS8P_in.S43[i_posn], myS8P_in.S44[i_posn],
                    };
                    DoubleComplexMatrix S0 = new DoubleComplexMatrix(4, 4, MX, StorageType.RowMajor);

                    // SX holds rows 1–4 against columns 5–8, i.e. how ports 5–8 reach ports 1–4.
                    DoubleComplex[] MY = new DoubleComplex[16] {
                        myS8P_in.S15[i_posn], myS8P_in.S16[i_posn], myS8P_in.S17[i_posn], myS8P_in.S18[i_posn],
                        myS8P_in.S25[i_posn], myS8P_in.S26[i_posn], myS8P_in.S27[i_posn], myS8P_in.S28[i_posn],
                        myS8P_in.S35[i_posn], myS8P_in.S36[i_posn], myS8P_in.S37[i_posn], myS8P_in.S38[i_posn],
                        myS8P_in.S45[i_posn], myS8P_in.S46[i_posn], myS8P_in.S47[i_posn], myS8P_in.S48[i_posn],
                    };
                    DoubleComplexMatrix SX = new DoubleComplexMatrix(4, 4, MY, StorageType.RowMajor);

                    // SXY holds rows 5–8 against columns 1–4, the reverse path.
                    DoubleComplex[] MZ = new DoubleComplex[16] {
                        myS8P_in.S51[i_posn], myS8P_in.S52[i_posn], myS8P_in.S53[i_posn], myS8P_in.S54[i_posn],
                        myS8P_in.S61[i_posn], myS8P_in.S62[i_posn], myS8P_in.S63[i_posn], myS8P_in.S64[i_posn],
                        myS8P_in.S71[i_posn], myS8P_in.S72[i_posn], myS8P_in.S73[i_posn], myS8P_in.S74[i_posn],
                        myS8P_in.S81[i_posn], myS8P_in.S82[i_posn], myS8P_in.S83[i_posn], myS8P_in.S84[i_posn],
                    };
                    DoubleComplexMatrix SXY = new DoubleComplexMatrix(4, 4, MZ, StorageType.RowMajor);

                    // SLM holds ports 5–8 among themselves.
                    DoubleComplex[] MLM = new DoubleComplex[16] {
                        myS8P_in.S55[i_posn], myS8P_in.S56[i_posn], myS8P_in.S57[i_posn], myS8P_in.S58[i_posn],
                        myS8P_in.S65[i_posn], myS8P_in.S66[i_posn], myS8P_in.S67[i_posn], myS8P_in.S68[i_posn],
                        myS8P_in.S75[i_posn], myS8P_in.S76[i_posn], myS8P_in.S77[i_posn], myS8P_in.S78[i_posn],
                        myS8P_in.S85[i_posn], myS8P_in.S86[i_posn], myS8P_in.S87[i_posn], myS8P_in.S88[i_posn],
                    };
                    DoubleComplexMatrix SLM = new DoubleComplexMatrix(4, 4, MLM, StorageType.RowMajor);

                    // Diagonal reflection matrix for ports 5–8. Its off-diagonal entries stay zero
                    // from Identity, so the four closures do not couple to each other.
                    DoubleComplexMatrix sp0 = DoubleComplexMatrix.Identity(4);
                    sp0[0, 0] = gamma11_in.S11[i_posn];
                    sp0[1, 1] = gamma22_in.S11[i_posn];
                    sp0[2, 2] = gamma33_in.S11[i_posn];
                    sp0[3, 3] = gamma44_in.S11[i_posn];

                    // These steps compute S0 + SX·Γ·(I − SLM·Γ)⁻¹·SXY, the standard result for
                    // closing ports 5–8 with reflections Γ. The order of factors matters because
                    // matrix products do not commute.
                    DoubleComplexMatrix a = NMathFunctions.Product(SLM, sp0);
                    DoubleComplexMatrix b = I - a;
                    DoubleComplexMatrix c = myMatrixInverse(b);
                    DoubleComplexMatrix d = NMathFunctions.Product(SX, sp0);
                    DoubleComplexMatrix e = NMathFunctions.Product(d, c);
                    DoubleComplexMatrix f = NMathFunctions.Product(e, SXY);
                    DoubleComplexMatrix smat1 = S0 + f;
                    // Each double result is narrowed to float when stored. smat1[r, c] goes to
                    // S(r+1)(c+1).
                    myS4P_out.S11[i_posn] = new FloatComplex((float)smat1[0 + 0, 0 + 0].Real, (float)smat1[0 + 0, 0 + 0].Imag);
                    myS4P_out.S12[i_posn] = new FloatComplex((float)smat1[0 + 0, 0 + 1].Real, (float)smat1[0 + 0, 0 + 1].Imag);
                    myS4P_out.S13[i_posn] = new FloatComplex((float)smat1[0 + 0, 0 + 2].Real, (float)smat1[0 + 0, 0 + 2].Imag);
                    myS4P_out.S14[i_posn] = new FloatComplex((float)smat1[0 + 0, 0 + 3].Real, (float)smat1[0 + 0, 0 + 3].Imag);

                    myS4P_out.S21[i_posn] = new FloatComplex((float)smat1[0 + 1, 0 + 0].Real, (float)smat1[0 + 1, 0 + 0].Imag);
                    myS4P_out.S22[i_posn] = new FloatComplex((float)smat1[0 + 1, 0 + 1].Real, (float)smat1[0 + 1, 0 + 1].Imag);
                    myS4P_out.S23[i_posn] = new FloatComplex((float)smat1[0 + 1, 0 + 2].Real, (float)smat1[0 + 1, 0 + 2].Imag);
                    myS4P_out.S24[i_posn] = new FloatComplex((float)smat1[0 + 1, 0 + 3].Real, (float)smat1[0 + 1, 0 + 3].Imag);

                    myS4P_out.S31[i_posn] = new FloatComplex((float)smat1[0 + 2, 0 + 0].Real, (float)smat1[0 + 2, 0 + 0].Imag);
                    myS4P_out.S32[i_posn] = new FloatComplex((float)smat1[0 + 2, 0 + 1].Real, (float)smat1[0 + 2, 0 + 1].Imag);
                    myS4P_out.S33[i_posn] = new FloatComplex((float)smat1[0 + 2, 0 + 2].Real, (float)smat1[0 + 2, 0 + 2].Imag);
                    myS4P_out.S34[i_posn] = new FloatComplex((float)smat1[0 + 2, 0 + 3].Real, (float)smat1[0 + 2, 0 + 3].Imag);

                    myS4P_out.S41[i_posn] = new FloatComplex((float)smat1[0 + 3, 0 + 0].Real, (float)smat1[0 + 3, 0 + 0].Imag);
                    myS4P_out.S42[i_posn] = new FloatComplex((float)smat1[0 + 3, 0 + 1].Real, (float)smat1[0 + 3, 0 + 1].Imag);
                    myS4P_out.S43[i_posn] = new FloatComplex((float)smat1[0 + 3, 0 + 2].Real, (float)smat1[0 + 3, 0 + 2].Imag);
                    myS4P_out.S44[i_posn] = new FloatComplex((float)smat1[0 + 3, 0 + 3].Real, (float)smat1[0 + 3, 0 + 3].Imag);
                }
                return;
            }
            catch
            {
                throw new CalException("BaseCal.NE Type G Crosstalk Deembed Exception");
            }
        }

        // for Calibration NE

        private List<DoubleComplex> CalculateGammaX(double gamma, double delay, List<double> FreqList)
        {
            int n = FreqList.Count;
            List<DoubleComplex> gammax = new List<DoubleComplex>(n);
            // Phase slope of a pure delay. For example, delay 1e-9 s at 250e6 Hz gives a phase of
            // −π/2, so the entry is gamma·(−j).
            double factor = (-2.0 * Math.PI) * delay;
            for (int i = 0; i < n; i++)
            {
                // A zero real part keeps |result| equal to |gamma| at every frequency.
                DoubleComplex z = new DoubleComplex(0, factor * FreqList[i]);
                gammax.Add(gamma * NMathFunctions.Exp(z));
            }
            return gammax;
        }

        private List<DoubleComplex> CalculateGammaX(double gamma, double loss, double loss_ref_freq, double length, double delay, List<double> FreqList)
        {
            int n = FreqList.Count;
            List<DoubleComplex> gammax = new List<DoubleComplex>(n);
            // Dividing by 8.68588963807 (20/ln 10) turns dB into nepers. For example, loss 1 and
            // length 2 give −0.230 Np, a magnitude factor of 0.794, which is −2 dB.
            double factor = (-1.0 * loss * length) / 8.68588963807; // db/inch
            double factor2 = (-2.0 * Math.PI) * delay;
            for (int i = 0; i < n; i++)
            {
                double factor_x = factor;
                // With loss_ref_freq at 10000 or above, loss grows with √(f/loss_ref_freq): at
                // four times the reference, the earlier −2 dB becomes −4 dB. Below that threshold,
                // loss is the same at every frequency.
                if (loss_ref_freq >= 10000.0) factor_x *= NMathFunctions.Sqrt(FreqList[i] / loss_ref_freq);
                double imag_x = factor2 * FreqList[i];
                // exp(real + j·imag) scales gamma by e^real and rotates it by imag radians.
                DoubleComplex z = new DoubleComplex(factor_x, imag_x);
                gammax.Add(gamma * NMathFunctions.Exp(z));
            }
            return gammax;
        }

        private double GetAutoDelay(List<double> FreqList, List<double> unwrapPhase, bool AutoDelayTransmission)
        {
            int i1 = FreqList.Count;

            int ndata = i1;
            // freqmin is reassigned on the next line, so it ends up 10e9 for transmission and 5e9
            // otherwise. freqmax only bounds the first frequency.
            double freqmax = 1e9, freqmin = 10e9;
            if (AutoDelayTransmission) freqmin = 10e9;
            else freqmin = 5e9;
            // Trimming happens only with at least 50 points spanning from 1e9 or below to freqmin
            // or above; otherwise all points are used.
            if (i1 >= 50 && FreqList[i1 - 1] >= freqmin && FreqList[0] <= freqmax)
            {
                ndata = i1;
                // Drops points from the top while the last kept frequency is above freqmin. With
                // ascending frequencies, the loop stops at the last point at or below freqmin.
                for (int i = 0; i < i1; i++)
                {
                    if (FreqList[ndata - 1] <= freqmin) break;
                    else ndata--;
                }
            }
            else ndata = i1;

            // Needs ndata of at least 2 so that there is at least one difference to average.
            DoubleVector dphase = new DoubleVector(ndata - 1);
            DoubleVector df = new DoubleVector(ndata - 1);
            for (int i = 0; i < ndata; i++)
            {
                if (i > 0)
                {
                    dphase[i - 1] = unwrapPhase[i] - unwrapPhase[i - 1];
                    df[i - 1] = FreqList[i] - FreqList[i - 1];
                }
            }

            // The mean of consecutive differences telescopes to (last − first)/(ndata − 1). So the
            // estimate is the end-to-end phase slope, and the points in between do not affect it.
            double mean_dphase = NMathFunctions.DoubleMeanFunc.Invoke(dphase);
            double mean_df = NMathFunctions.DoubleMeanFunc.Invoke(df);

            // For example, a phase drop of 2π over 1e9 Hz gives a delay of 1e-9 s. The phase must
            // be in radians and unwrapped.
            double delay_est = -mean_dphase / ((2.0 * Math.PI) * mean_df);
            return delay_est;
        }

        private void SetupFilterCorrelator_Transmission_Thru(double delay_est, double bandwidth, double delta_f, out double span, out double correlator_delay_factor)
        {
            // span is min(20/bandwidth, 2·|delay_est|). With bandwidth 20e9 and delay 0.3e-9, this
            // is min(1e-9, 0.6e-9), which gives 0.6e-9.
            double span_tmp = 20.0 / bandwidth;
            double h1 = NMathFunctions.Abs(delay_est);

            span = span_tmp;
            double h1_times_2 = 2.0 * h1;
            if (span > h1_times_2) span = h1_times_2;

            double f_half_over_deltaf = 0.5 / delta_f;
            double w1 = 1.0;

            // 0.5/delta_f is half of 1/delta_f, the time window that a frequency step delta_f
            // resolves. The factor equals 0.5 − delta_f·delay_est; for example, delta_f 10e6 and
            // delay 1e-9 give 0.49. correlator_center is 0, so it adds nothing.
            double delay_time = f_half_over_deltaf - w1 * delay_est;
            double correlator_center = 0.0;
            correlator_delay_factor = delta_f * (correlator_center + delay_time);

        }

        // comment: Fixture FEXT S21_Thru is assumed to be same as through
        private void SetupFilterCorrelator_FEXT_Thru(double delay_est, double bandwidth, double delta_f, out double span, out double correlator_delay_factor)
        {
            // Same computation as SetupFilterCorrelator_Transmission_Thru, step for step.
            double span_tmp = 20.0 / bandwidth;
            double h1 = NMathFunctions.Abs(delay_est);

            span = span_tmp;
            double h1_times_2 = 2.0 * h1;
            if (span > h1_times_2) span = h1_times_2;

            double f_half_over_deltaf = 0.5 / delta_f;
            double w1 = 1.0;

            double delay_time = f_half_over_deltaf - w1 * delay_est;
            double correlator_center = 0.0;
            correlator_delay_factor = delta_f * (correlator_center + delay_time);

        }

        private void SetupFilterCorrelator_Transmission_Reflection(double delay_est, double bandwidth, double delta_f, double midpoint_abs_ratio, out double span, out double correlator_delay_factor)
        {
            // The base of 30/bandwidth shrinks by 22·√ratio. A ratio of 0.25 gives 19/bandwidth
            // and a ratio of 1 gives 8/bandwidth. A ratio of zero or below leaves 30/bandwidth,
            // and the result is then capped at 2·|delay_est|.
            double span_tmp = 30.0;
            if (midpoint_abs_ratio > 0.0) span_tmp -= 22.0 * NMathFunctions.Sqrt(midpoint_abs_ratio);
            span_tmp /= bandwidth;
            double h1 = NMathFunctions.Abs(delay_est);

            span = span_tmp;
            double h2 = 2.0 * h1;
            if (span > h2) span = h2;

            double f_half_over_deltaf = 0.5 / delta_f;
            double w1 = 1.0;
            double delay_time = f_half_over_deltaf - w1 * delay_est;

            double correlator_center = 0.0;

            correlator_delay_factor = delta_f * (correlator_center + delay_time);

        }

        private void SetupFilterCorrelator_FEXT_Reflection(double delay_est, double bandwidth, double delta_f, double midpoint_abs_avg, out double span, out double correlator_delay_factor)
        {
            // Same computation as SetupFilterCorrelator_Transmission_Reflection, with the average
            // taking the place of the ratio.
            double span_tmp = 30.0;
            if (midpoint_abs_avg > 0.0) span_tmp -= 22.0 * NMathFunctions.Sqrt(midpoint_abs_avg);
            span_tmp /= bandwidth;
            double h1 = NMathFunctions.Abs(delay_est);

            span = span_tmp;
            double h2 = 2.0 * h1;
            if (span > h2) span = h2;

            double f_half_over_deltaf = 0.5 / delta_f;
            double w1 = 1.0;
            double delay_time = f_half_over_deltaf - w1 * delay_est;

            double correlator_center = 0.0;

            correlator_delay_factor = delta_f * (correlator_center + delay_time);

        }

        private void SetupFilterCorrelator_Outer_Reflection(double delay_est, double bandwidth, double delta_f, out double span, out double correlator_delay_factor)
        {
            // span1 is a threshold for the weight, not a span limit. The span itself is
            // min(120/bandwidth, 0.5·|delay_est|).
            double span1 = 30.0 / bandwidth;
            double span_tmp = 120.0 / bandwidth;
            double h1 = NMathFunctions.Abs(delay_est);

            span = span_tmp;
            double h2 = h1 * 0.5;
            if (span > h2) span = h2;

            double f_half_over_deltaf = 0.5 / delta_f;
            double w1 = 0.4;
            // Below span1, the weight falls by exp(1 − span1/|delay|), which is 1 at |delay| =
            // span1, so the weight is continuous there. At |delay| = span1/2 it is e⁻¹, giving w1
            // ≈ 0.147. A zero delay makes span1/h1 infinite and w1 zero, provided bandwidth is
            // positive.
            if (h1 < span1) w1 *= NMathFunctions.Exp(1.0 - span1 / h1);
            double delay_time = f_half_over_deltaf - w1 * delay_est;

            double correlator_center = 0.0;

            correlator_delay_factor = delta_f * (correlator_center + delay_time);

        }

        private void SetupFilterCorrelator_Outer_NEXT(double delay_est, double bandwidth, double delta_f, out double span, out double correlator_delay_factor)
        {
            // Same pattern as SetupFilterCorrelator_Outer_Reflection, with span =
            // min(60/bandwidth, 0.8·|delay_est|).
            double span1 = 30.0 / bandwidth;
            double span_tmp = 60.0 / bandwidth;
            double h1 = NMathFunctions.Abs(delay_est);

            span = span_tmp;
            double h2 = h1 * 0.8;
            if (span > h2) span = h2;

            double f_half_over_deltaf = 0.5 / delta_f;
            double w1 = 0.5;
            // Base weight 0.5, reduced the same way when |delay_est| is below 30/bandwidth.
            if (h1 < span1) w1 *= NMathFunctions.Exp(1.0 - span1 / h1);
            double delay_time = f_half_over_deltaf - w1 * delay_est;

            double correlator_center = 0.0;

            correlator_delay_factor = delta_f * (correlator_center + delay_time);

        }

        private void SetupFilterCorrelator_Inner_Reflection(double delay_est, double bandwidth, double delta_f, out double span, out double correlator_delay_factor)
        {
            // Same pattern, with span = min(120/bandwidth, 0.4·|delay_est|).
            double span1 = 30.0 / bandwidth;
            double span_tmp = 120.0 / bandwidth;
            double h1 = NMathFunctions.Abs(delay_est);

            span = span_tmp;
            double h2 = h1 * 0.4;
            if (span > h2) span = h2;

            double f_half_over_deltaf = 0.5 / delta_f;
            double w1 = 0.6;
            // Base weight 0.6, with the same reduction below span1.
            if (h1 < span1) w1 *= NMathFunctions.Exp(1.0 - span1 / h1);
            double delay_time = f_half_over_deltaf - w1 * delay_est;

            double correlator_center = 0.0;

            correlator_delay_factor = delta_f * (correlator_center + delay_time);

        }

        private void SetupFilterCorrelator_Inner_NEXT(double delay_est, double bandwidth, double delta_f, out double span, out double correlator_delay_factor)
        {
            // Same pattern, with span = min(60/bandwidth, 0.6·|delay_est|).
            double span1 = 30.0 / bandwidth;
            double span_tmp = 60.0 / bandwidth;
            double h1 = NMathFunctions.Abs(delay_est);

            span = span_tmp;
            double h2 = h1 * 0.6;
            if (span > h2) span = h2;

            double f_half_over_deltaf = 0.5 / delta_f;
            double w1 = 1.0;
            // Base weight 1.0, so above span1 this matches the thru and reflection setups, which
            // subtract the full delay.
            if (h1 < span1) w1 *= NMathFunctions.Exp(1.0 - span1 / h1);
            double delay_time = f_half_over_deltaf - w1 * delay_est;

            double correlator_center = 0.0;

            correlator_delay_factor = delta_f * (correlator_center + delay_time);

        }

        private void MakeFilterCorrelator(double span, double bandwidth, double t_max, DoubleComplex[] FilterCorrelator)
        {
            // The span is widened by 6/bandwidth and never exceeds t_max. At t_max, the gate
            // covers 0..2π, giving 2 at the centre and near-zero elsewhere.
            double span_tmp = span + 6.0 / bandwidth;
            if (span_tmp > t_max) span_tmp = t_max;
            // The coefficients are the Fourier series of a real, even gate that equals 1 for |ω|
            // between arg and arg1. That is a band of half-width π·span_tmp/t_max centred on π.
            double arg = Math.PI * (1.0 - span_tmp / t_max);
            double arg1 = Math.PI * (1.0 + span_tmp / t_max);

            int n = FilterCorrelator.Length;
            DoubleComplex tmp;
            for (int i = 1; i <= n; i++)
            {
                // (n + 1)/2 uses integer division. For n = 5, delta_i runs from −2 to 2.
                int delta_i = (i - (n + 1) / 2);
                // For even n the indices are not symmetric: n = 4 gives delta_i from −1 to 2.
                if (delta_i == 0)
                {
                    // The limit of the general formula as delta_i goes to 0, equal to
                    // 2·span_tmp/t_max.
                    tmp.Real = (arg1 - arg) / Math.PI;
                }
                else
                {
                    // For example, with span_tmp/t_max = 0.25 (arg 0.75π, arg1 1.25π), delta_i =
                    // ±1 gives −0.450, ±2 gives 0.318, and the centre gives 0.5.
                    tmp.Real = (Math.Sin(delta_i * arg1) - Math.Sin(delta_i * arg)) / (delta_i * Math.PI);
                }
                tmp.Imag = 0.0;
                FilterCorrelator[(i - 1)] = tmp;
            }
        }

        private void CalculateWeightedAverageHalves(List<FloatComplex> sparam, List<double> FreqList, out double XL, out double XH)
        {
            int Len = sparam.Count;
            // Points are split at the mean frequency, not the median. A point exactly at the mean
            // goes to the low half.
            double freq_middle = FreqList.Average();
            List<double> x_vertical_low = new List<double>();
            List<double> f_vertical_low = new List<double>();
            List<double> x_vertical_high = new List<double>();
            List<double> f_vertical_high = new List<double>();
            for (int i = 0; i < Len; i++)
            {
                if (FreqList[i] <= freq_middle)
                {
                    // |S|·f summed over a half and divided by the summed f gives a
                    // frequency-weighted mean magnitude. For example, |S| of 1 at 1e9 and 0.5 at
                    // 3e9 gives 1.25e9/2e9 = 0.625, compared with 0.75 unweighted.
                    x_vertical_low.Add(NMathFunctions.Abs(sparam[i]) * FreqList[i]);
                    f_vertical_low.Add(FreqList[i]);

                }
                else
                {
                    x_vertical_high.Add(NMathFunctions.Abs(sparam[i]) * FreqList[i]);
                    f_vertical_high.Add(FreqList[i]);
                }
            }
            // Both halves must be non-empty. Enumerable.Average throws InvalidOperationException
            // on an empty list, for example with one point or with all frequencies equal.
            double xl_tmp = x_vertical_low.Average();
            double xf_tmp = f_vertical_low.Average();
            XL = xl_tmp / xf_tmp;
            double xh_tmp = x_vertical_high.Average();
            double xf_tmp2 = f_vertical_high.Average();
            XH = xh_tmp / xf_tmp2;


        }

        private void CalculateOverRangeMultBeforeAfter(double XL, double XH, out double OverRangeMultBefore, out double OverRangeMultAfter)
        {
            // OverRangeMultBefore
            if (XL > 0.7)
            {
                OverRangeMultBefore = 0.5;
            }
            else if (XL < 0.35)
            {
                OverRangeMultBefore = 0.2;
            }
            else
            {
                // A linear ramp from 0.2 at XL = 0.35 to 0.5 at XL = 0.7, continuous with both
                // clamps. For example, XL = 0.525 gives 0.35.
                OverRangeMultBefore = 0.2 + 0.3 * (XL - 0.35) / 0.35;
            }

            // OverRangeMultAfter
            if (XH > 0.5)
            {
                OverRangeMultAfter = 0.5;
            }
            else if (XH < 0.15)
            {
                OverRangeMultAfter = 0.2;
            }
            else
            {
                // A ramp from 0.2 at XH = 0.15 to 0.5 at XH = 0.5. For example, XH = 0.325 gives
                // 0.35.
                OverRangeMultAfter = 0.2 + 0.3 * (XH - 0.15) / 0.35;
            }

        }

        private void CalculateFittingZoneMultBeforeAfter(double XL, double XH, out double FittingZoneMultBefore, out double FittingZoneMultAfter)
        {
            // FittingZoneMultBefore
            double temp = 1.0;
            // temp is 1 when XL exceeds XH by more than 0.2, and reaches 1 again at exactly 0.2.
            // It grows to 2 at equal values, and beyond 2 when XH exceeds XL.
            if ((XL - XH) <= 0.2)
            {
                temp = 2.0 - 5.0 * (XL - XH);
            }

            if (XL > 0.7)
            {
                FittingZoneMultBefore = 0.15 * temp;
            }
            else if (XL < 0.3)
            {
                FittingZoneMultBefore = 0.2;
            }
            else
            {
                // A ramp from 0.2 at XL = 0.3 to 0.15·temp at XL = 0.7. For example, XL 0.5 and XH
                // 0.4 give temp 1.5 and a result of 0.2125.
                FittingZoneMultBefore = 0.2 + (0.15 * temp - 0.2) * (XL - 0.3) / 0.4;
            }

            // FittingZoneMultAfter

            if (XH > 0.5)
            {
                // Same mapping as OverRangeMultAfter in CalculateOverRangeMultBeforeAfter.
                FittingZoneMultAfter = 0.5;
            }
            else if (XH < 0.15)
            {
                FittingZoneMultAfter = 0.2;
            }
            else
            {
                FittingZoneMultAfter = 0.2 + 0.3 * (XH - 0.15) / 0.35;
            }


        }
    }   // end class BaseCal
}   // end namespace Rendalor.Calibration
