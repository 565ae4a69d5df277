/*
 * Interpolates complex calibration data from a source frequency list onto target frequencies,
 * using natural cubic splines of magnitude and unwrapped phase fitted separately for each
 * frequency bin, and also builds factory frequency grids and bin lookups. interpSplineFreqBuckets
 * must run first on the same source frequency list: it fills the shared freqbin/freqbin2 arrays
 * and the per-point bin indices ifreqbin/ifreqbin2. The spline methods then sort each point's
 * magnitude and phase into matching bins and fit one spline per 17-way bin, falling back to the
 * 7-way coarse bin or to the whole data set when a bin has three points or fewer. Each target
 * frequency is then evaluated in the spline of its bin and rebuilt with FromPolar. The rev1
 * variant also copies exact frequency matches straight through and splits the lowest bin into 15
 * mini bins whose least-squares coefficients live in shared fields. Any exception is replaced by a
 * CalException carrying only a fixed message.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Resamples fromDCVL (given at fromFreqL) onto toFreq, writing the results into toDCV in
        /// place. It depends on freqbin, freqbin2, ifreqbin and ifreqbin2 having been built by
        /// interpSplineFreqBuckets from this same fromFreqL, because spline x values come from
        /// freqbin while y values are gathered here by ifreqbin position.
        /// </summary>
        public void interpSplineBuckets(List<double> fromFreqL, List<double> toFreq, List<FloatComplex> fromDCVL, List<FloatComplex> toDCV, double tolerance)
        {
            try
            {
                int index, a, i;
                double thisFreq;

                // The binning loop below reads magvec, ph_unwrapped and ifreqbin at every index
                // below a, so fromDCVL and ifreqbin must each hold at least fromFreqL.Count
                // entries.
                a = fromFreqL.Count;

                DoubleComplexVector fromDCV = new DoubleComplexVector(fromDCVL.Count);

                for (i = 0; i < fromDCVL.Count; i++)
                {
                    fromDCV[i] = (DoubleComplex)fromDCVL[i];
                }

                double imag, real;

                // toDCV sets the output size rather than toFreq: the caller must supply a list
                // already holding the target count of entries, and toFreq must have at least that
                // many frequencies.
                index = toDCV.Count; //number of datapoints for interpolated list

                int min_lt_flag = -1;
                int maxflag = 0;

                bool[] interpolate_flag = new bool[17];

                // Magnitude and phase are splined separately instead of real and imaginary parts;
                // the phase splines fit the unwrap_dj output (built with the caller's tolerance),
                // not the wrapped Arg values.
                DoubleVector magvec = NMathFunctions.Abs(fromDCV);
                DoubleVector ph_wrapped = NMathFunctions.Arg(fromDCV);
                DoubleVector ph_unwrapped;
                unwrap_dj(ph_wrapped, out ph_unwrapped, tolerance);

                // Index c of magbin/phase_unwrappedbin matches bin c of freqbin (17 bins from
                // getCajaBin); the _2 arrays match the 7 coarse bins of freqbin2 from
                // getCajaBin_original.
                DoubleVector[] magbin = new DoubleVector[17];
                DoubleVector[] phase_unwrappedbin = new DoubleVector[17];

                DoubleVector[] magbin_2 = new DoubleVector[7];
                DoubleVector[] phase_unwrappedbin_2 = new DoubleVector[7];

                for (int c = 0; c < 17; c++)
                {
                    magbin[c] = new DoubleVector();
                    phase_unwrappedbin[c] = new DoubleVector();
                }

                for (int c = 0; c < 7; c++)
                {
                    magbin_2[c] = new DoubleVector();
                    phase_unwrappedbin_2[c] = new DoubleVector();
                }

                // Points are appended in source order, just as interpSplineFreqBuckets appended
                // their frequencies, so magbin[c] and phase_unwrappedbin[c] stay
                // element-for-element parallel to freqbin[c], as the spline constructors need.
                for (int j = 0; j < a; j++)
                {
                    magbin[ifreqbin[j]].Append(magvec[j]);
                    phase_unwrappedbin[ifreqbin[j]].Append(ph_unwrapped[j]);

                    magbin_2[ifreqbin2[j]].Append(magvec[j]);
                    phase_unwrappedbin_2[ifreqbin2[j]].Append(ph_unwrapped[j]);

                }

            #region new spline interpolation

                //Spline interpolation and calculation is done here

                NaturalCubicSpline[] newCajabin_smag = new NaturalCubicSpline[17];
                NaturalCubicSpline[] newCajabin_sphase = new NaturalCubicSpline[17];

                // Holds every source frequency; it is the x axis of the whole-data spline used
                // when neither a fine bin nor its coarse bin has enough points.
                DoubleVector tempForOneDataPoint = new DoubleVector(fromFreqL.ToArray());

                // A bin needs more than 3 points for its own spline. Example: if fine bin 5 (6.35
                // to 8 GHz) holds 2 points, getCajaBinMap(5) gives coarse bin 2 (5 to 10 GHz); if
                // that holds 10 points, both splines for bin 5 are fitted over the coarse bin's
                // points.
                for (int c = 0; c < 17; c++)
                {
                    interpolate_flag[c] = false;
                    if (freqbin[c].Length > 3)
                    {
                        interpolate_flag[c] = true;

                        if (min_lt_flag < 0)
                        {
                            min_lt_flag = c;
                        }
                        maxflag = c;


                        newCajabin_smag[c] = new NaturalCubicSpline(freqbin[c], magbin[c]);
                        newCajabin_sphase[c] = new NaturalCubicSpline(freqbin[c], phase_unwrappedbin[c]);
                    }
                    else if (freqbin2[getCajaBinMap(c)].Length > 3) //too few data points, use the coarser bin map
                    {
                        interpolate_flag[c] = true;

                        if (min_lt_flag < 0)
                        {
                            min_lt_flag = c;
                        }
                        maxflag = c;

                        newCajabin_smag[c] = new NaturalCubicSpline(freqbin2[getCajaBinMap(c)], magbin_2[getCajaBinMap(c)]);
                        newCajabin_sphase[c] = new NaturalCubicSpline(freqbin2[getCajaBinMap(c)], phase_unwrappedbin_2[getCajaBinMap(c)]);
                    }
                    else
                    {
                        interpolate_flag[c] = true;

                        if (min_lt_flag < 0)
                        {
                            min_lt_flag = c;
                        }
                        maxflag = c;

                        // Last resort: the bin's splines span all source points, paired with the
                        // full magvec and ph_unwrapped vectors.
                        newCajabin_smag[c] = new NaturalCubicSpline(tempForOneDataPoint, magvec);
                        newCajabin_sphase[c] = new NaturalCubicSpline(tempForOneDataPoint, ph_unwrapped);
                    }
                }

                // Each target frequency is evaluated in the splines of the bin that getCajaBin
                // assigns it, so bins whose splines come from a coarse or whole-data set are still
                // evaluated over their own range.
                for (int i_whatthisisi_AC = 0; i_whatthisisi_AC < index; i_whatthisisi_AC++)
                {
                    thisFreq = toFreq[i_whatthisisi_AC];

                    // Example: 7.9 GHz gives bin 5, while exactly 8 GHz gives bin 6, because
                    // getCajaBin treats each bound as the start of the next bin.
                    int cb = getCajaBin(thisFreq);

                    if (interpolate_flag[cb] == true)
                    {
                        real = ((OneVariableFunction)newCajabin_smag[cb]).Evaluate(thisFreq);
                        imag = ((OneVariableFunction)newCajabin_sphase[cb]).Evaluate(thisFreq);
                    }
                    else if (cb < min_lt_flag)
                    {
                        real = ((OneVariableFunction)newCajabin_smag[min_lt_flag]).Evaluate(thisFreq);
                        imag = ((OneVariableFunction)newCajabin_sphase[min_lt_flag]).Evaluate(thisFreq);
                    }
                    else
                    {
                        real = ((OneVariableFunction)newCajabin_smag[maxflag]).Evaluate(thisFreq);
                        imag = ((OneVariableFunction)newCajabin_sphase[maxflag]).Evaluate(thisFreq);
                    }

                    // Here real holds the interpolated magnitude and imag the unwrapped phase,
                    // which FromPolar takes in that order; both are narrowed to float.
                    toDCV[i_whatthisisi_AC] = FloatComplex.FromPolar((float)real, (float)imag);
                }

            #endregion

            }
            catch { throw new CalException("BaseCal.interpspline: Problem"); }
        }

        /// <summary>
        /// Same binning and 17 spline fits as interpSplineBuckets, with three additions: target
        /// frequencies exactly present in fromFreqL are copied from the source, frequencies in bin
        /// 0 use the 15 mini-bin splines when their mini bin was fitted, and each spline evaluation
        /// is replaced by myExtrap whenever checkExtrap returns nonzero.
        /// </summary>
        public void interpSplineBuckets_rev1(List<double> fromFreqL, List<double> toFreq, List<FloatComplex> fromDCVL, List<FloatComplex> toDCV, double tolerance)
        {
            try
            {
                int index, a, i;
                double thisFreq;

                a = fromFreqL.Count;

                DoubleComplexVector fromDCV = new DoubleComplexVector(fromDCVL.Count);

                for (i = 0; i < fromDCVL.Count; i++)
                {
                    fromDCV[i] = (DoubleComplex)fromDCVL[i];
                }

                double imag = 0.0, real = 0.0;

                index = toDCV.Count; //number of datapoints for interpolated list

                int min_lt_flag = -1;
                int maxflag = 0;

                bool[] interpolate_flag = new bool[17];

                DoubleVector magvec = NMathFunctions.Abs(fromDCV);
                DoubleVector ph_wrapped = NMathFunctions.Arg(fromDCV);
                DoubleVector ph_unwrapped;
                unwrap_dj(ph_wrapped, out ph_unwrapped, tolerance);

                DoubleVector[] magbin = new DoubleVector[17];
                DoubleVector[] phase_unwrappedbin = new DoubleVector[17];

                DoubleVector[] magbin_2 = new DoubleVector[7];
                DoubleVector[] phase_unwrappedbin_2 = new DoubleVector[7];

                for (int c = 0; c < 17; c++)
                {
                    magbin[c] = new DoubleVector();
                    phase_unwrappedbin[c] = new DoubleVector();
                }

                for (int c = 0; c < 7; c++)
                {
                    magbin_2[c] = new DoubleVector();
                    phase_unwrappedbin_2[c] = new DoubleVector();
                }

                for (int j = 0; j < a; j++)
                {
                    magbin[ifreqbin[j]].Append(magvec[j]);
                    phase_unwrappedbin[ifreqbin[j]].Append(ph_unwrapped[j]);

                    magbin_2[ifreqbin2[j]].Append(magvec[j]);
                    phase_unwrappedbin_2[ifreqbin2[j]].Append(ph_unwrapped[j]);
                }

                //lowest bin is split into 15 mini bins
                NaturalCubicSpline[] smagmini = new NaturalCubicSpline[15];
                NaturalCubicSpline[] sphasemini = new NaturalCubicSpline[15];
                // Must follow the binning loop, since it reads magbin[0] and
                // phase_unwrappedbin[0]; it also resets and refills the shared
                // x_mag_rev1/y_mag_rev1 coefficient fields that the evaluation loop reads.
                setupLowFreqInterp(magbin, phase_unwrappedbin, smagmini, sphasemini);



                //Spline interpolation and calculation is done here

            #region new spline interpolation

                NaturalCubicSpline[] newCajabin_smag = new NaturalCubicSpline[17];
                NaturalCubicSpline[] newCajabin_sphase = new NaturalCubicSpline[17];

                DoubleVector tempForOneDataPoint = new DoubleVector(fromFreqL.ToArray());

                // Bin selection is identical to interpSplineBuckets: own bin with more than 3
                // points, else the coarse bin, else all source points.
                for (int c = 0; c < 17; c++)
                {
                    interpolate_flag[c] = false;
                    if (freqbin[c].Length > 3)
                    {
                        interpolate_flag[c] = true;

                        if (min_lt_flag < 0)
                        {
                            min_lt_flag = c;
                        }
                        maxflag = c;


                        newCajabin_smag[c] = new NaturalCubicSpline(freqbin[c], magbin[c]);
                        newCajabin_sphase[c] = new NaturalCubicSpline(freqbin[c], phase_unwrappedbin[c]);
                    }
                    else if (freqbin2[getCajaBinMap(c)].Length > 3) //too few data points, use the coarser bin map
                    {
                        interpolate_flag[c] = true;

                        if (min_lt_flag < 0)
                        {
                            min_lt_flag = c;
                        }
                        maxflag = c;

                        newCajabin_smag[c] = new NaturalCubicSpline(freqbin2[getCajaBinMap(c)], magbin_2[getCajaBinMap(c)]);
                        newCajabin_sphase[c] = new NaturalCubicSpline(freqbin2[getCajaBinMap(c)], phase_unwrappedbin_2[getCajaBinMap(c)]);
                    }
                    else
                    {
                        interpolate_flag[c] = true;

                        if (min_lt_flag < 0)
                        {
                            min_lt_flag = c;
                        }
                        maxflag = c;

                        newCajabin_smag[c] = new NaturalCubicSpline(tempForOneDataPoint, magvec);
                        newCajabin_sphase[c] = new NaturalCubicSpline(tempForOneDataPoint, ph_unwrapped);
                    }
                }

                int bin_idx = 0; Boolean interp = false;
                for (int i_whatthisisi_AC = 0; i_whatthisisi_AC < index; i_whatthisisi_AC++)
                {
                    thisFreq = toFreq[i_whatthisisi_AC];

                    // Exact double equality against the ascending source list; bin_idx is -1 when
                    // no source frequency equals thisFreq.
                    findExactFreqBinarySearch(thisFreq, fromFreqL, out bin_idx);
                    // A hit copies the measured value without any spline, so measured frequencies
                    // come back unchanged.
                    if (bin_idx >= 0)
                    {
                        //regular value
                        toDCV[i_whatthisisi_AC] = new FloatComplex(fromDCV[bin_idx].Real, fromDCV[bin_idx].Imag);
                    }
                    else
                    {
                        interp = false;
                        int cb = getCajaBin(thisFreq);
                        // Only bin 0 (below 1.5 GHz) goes to the mini bins; interp stays false for
                        // every other bin so the 17-bin splines are used.
                        if (cb == 0)
                        {
                            //lower frequencies in 15 minibins
                            int miniBin = getMiniBin(thisFreq);
                            // Both coefficients were zeroed in setupLowFreqInterp and are set only
                            // by lsqfit, which runs only for mini bins with more than 2 points,
                            // exactly those with splines in smagmini; a zero sum sends the point
                            // to the 17-bin splines instead.
                            double smagx = x_mag_rev1[miniBin];
                            double smagy = y_mag_rev1[miniBin];

                            if (smagx + smagy != 0.0)
                            {
                                // Zero means evaluate the spline directly; any other value is
                                // passed to myExtrap with the same spline for both magnitude and
                                // phase.
                                int thisvarible = checkExtrap(thisFreq, miniBin, smagmini);

                                if (thisvarible == 0)
                                {
                                    real = ((OneVariableFunction)smagmini[miniBin]).Evaluate(thisFreq);
                                    imag = ((OneVariableFunction)sphasemini[miniBin]).Evaluate(thisFreq);
                                }
                                else
                                {
                                    real = myExtrap(thisFreq, smagmini[miniBin], thisvarible);
                                    imag = myExtrap(thisFreq, sphasemini[miniBin], thisvarible);
                                }

                                interp = true;
                            }
                        }

                        // Reached for bins other than 0, and for bin-0 frequencies whose mini bin
                        // had no fit; checkExtrap is asked about the 17-bin magnitude spline of
                        // bin cb.
                        if (interp == false)
                        {
                            int thisvarible = checkExtrap(thisFreq, cb, newCajabin_smag);

                            if (interpolate_flag[cb] == true)
                            {
                                if (thisvarible == 0)
                                {
                                    real = ((OneVariableFunction)newCajabin_smag[cb]).Evaluate(thisFreq);
                                    imag = ((OneVariableFunction)newCajabin_sphase[cb]).Evaluate(thisFreq);
                                }
                                else
                                {
                                    real = myExtrap(thisFreq, newCajabin_smag[cb], thisvarible);
                                    imag = myExtrap(thisFreq, newCajabin_sphase[cb], thisvarible);
                                }
                            }
                            else if (cb < min_lt_flag)
                            {
                                if (thisvarible == 0)
                                {
                                    real = ((OneVariableFunction)newCajabin_smag[min_lt_flag]).Evaluate(thisFreq);
                                    imag = ((OneVariableFunction)newCajabin_sphase[min_lt_flag]).Evaluate(thisFreq);
                                }
                                else
                                {
                                    real = myExtrap(thisFreq, newCajabin_smag[min_lt_flag], thisvarible);
                                    imag = myExtrap(thisFreq, newCajabin_sphase[min_lt_flag], thisvarible);
                                }
                            }
                            else
                            {
                                if (thisvarible == 0)
                                {
                                    real = ((OneVariableFunction)newCajabin_smag[maxflag]).Evaluate(thisFreq);
                                    imag = ((OneVariableFunction)newCajabin_sphase[maxflag]).Evaluate(thisFreq);
                                }
                                else
                                {
                                    real = myExtrap(thisFreq, newCajabin_smag[maxflag], thisvarible);
                                    imag = myExtrap(thisFreq, newCajabin_sphase[maxflag], thisvarible);
                                }
                            }
                        }

                        // As in interpSplineBuckets, magnitude and phase become a complex value
                        // through FromPolar; exact matches skip this line.
                        toDCV[i_whatthisisi_AC] = FloatComplex.FromPolar((float)real, (float)imag);
                    }
                }

            #endregion

            }
            catch { throw new CalException("BaseCal.interpspline: Problem"); }
        }

        //splines and linear fits for the mini bins of the lowest frequency bin
        private void setupLowFreqInterp(DoubleVector[] magbin, DoubleVector[] phase_unwrappedbin, NaturalCubicSpline[] smagmini, NaturalCubicSpline[] sphasemini)
        {
            // Fills smagmini/sphasemini with splines for mini bins of the lowest bin and records
            // straight-line coefficients per mini bin; entries of those arrays for mini bins with
            // too few points stay null.
            try
            {
                DoubleVector[] minifreqbin = new DoubleVector[15];
                DoubleVector[] minimagbin = new DoubleVector[15];
                DoubleVector[] miniphasebin = new DoubleVector[15];

                // The four coefficient fields are reset to 15 zeros on every call, so a zero pair
                // later marks a mini bin that was not fitted in this run.
                x_mag_rev1 = new DoubleVector(15, 0.0);
                y_mag_rev1 = new DoubleVector(15, 0.0);
                x_ph_rev1 = new DoubleVector(15, 0.0);
                y_ph_rev1 = new DoubleVector(15, 0.0);

                //low frequencies
                if (freqbin[0].Length > 3)
                {
                    // Runs only when bin 0 has more than 3 frequencies; otherwise every mini-bin
                    // spline stays null and every coefficient stays zero.
                    for (int loop = 0; loop < 15; loop++)
                    {
                        minimagbin[loop] = new DoubleVector();
                        minifreqbin[loop] = new DoubleVector();
                        miniphasebin[loop] = new DoubleVector();
                    }

                    // freqbin[0], magbin[0] and phase_unwrappedbin[0] are parallel, so the same
                    // loop index splits all three into the same mini bin.
                    for (int loop = 0; loop < freqbin[0].Length; loop++)
                    {
                        int pos = getMiniBin(freqbin[0][loop]);
                        minifreqbin[pos].Append(freqbin[0][loop]);
                        minimagbin[pos].Append(magbin[0][loop]);
                        miniphasebin[pos].Append(phase_unwrappedbin[0][loop]);
                    }

                    for (int loop = 0; loop < 15; loop++)
                    {
                        // A mini bin needs at least 3 points for both the line fit and the two
                        // splines.
                        if (minifreqbin[loop].Length > 2)
                        {
                            lsqfit(loop, minifreqbin[loop], minimagbin[loop], miniphasebin[loop]);
                            smagmini[loop] = new NaturalCubicSpline(minifreqbin[loop], minimagbin[loop]);
                            sphasemini[loop] = new NaturalCubicSpline(minifreqbin[loop], miniphasebin[loop]);
                        }
                    }
                }
            }
            catch { throw new CalException("BaseCal.setupLowFreqInterp: Problem"); }
        }

        /// <summary>
        /// Fits straight lines of magnitude and of phase against frequency for mini bin i and
        /// stores the two coefficients of each fit at index i of the shared _rev1 fields.
        /// </summary>
        private void lsqfit(int i, DoubleVector minifreq, DoubleVector minimag, DoubleVector miniphase)
        {
            double magx = 0.0;
            double magy = 0.0;
            double phasex = 0.0;
            double phasey = 0.0;

            int len = minifreq.Length;

            // A one-column design matrix of frequencies; the intercept column is added by the
            // least-squares constructor because its third argument is true.
            DoubleMatrix x = new DoubleMatrix(len, 1);
            DoubleVector ymag = new DoubleVector(len);
            DoubleVector yphase = new DoubleVector(len);


            for (int j = 0; j < len; j++)
            {
                x[j, 0] = minifreq[j];
                ymag[j] = minimag[j];
                yphase[j] = miniphase[j];
            }

            // With the intercept added, X holds two coefficients, so X[0] and X[1] are read from
            // each fit.
            DoubleLeastSquares fit = new DoubleLeastSquares(x, ymag, true);
            magx = fit.X[0];
            magy = fit.X[1];

            fit = new DoubleLeastSquares(x, yphase, true);
            phasex = fit.X[0];
            phasey = fit.X[1];

            x_mag_rev1[i] = magx;
            y_mag_rev1[i] = magy;
            x_ph_rev1[i] = phasex;
            y_ph_rev1[i] = phasey;

        }

        /// <summary>
        /// Maps a frequency in Hz to one of 15 mini bins by ascending inclusive upper bounds; bins
        /// above 9 are returned as the constants EP1L, EX12, ED3, ET31 and ET32.
        /// </summary>
        private int getMiniBin(double thisFreq)
        {
            // Example: 250,000 Hz is above 245,000 and at most 255,000, so it returns 1; any
            // frequency above 25,400,000 Hz, including most of bin 0 up to 1.5 GHz, returns ET32.
            int a = 0;

            //find which element to use
            if (thisFreq <= 245000) //<= 245,000 Hz (fudge factor)
                a = 0;
            else if (thisFreq <= 255000) //<=255,000 Hz (Add data point here)
                a = 1;
            else if (thisFreq <= 370000) //<= 370,000 Hz (should be 375kHz)
                a = 2;
            else if (thisFreq <= 380000) //<= 380,000 Hz (Add data point here)
                a = 3;
            else if (thisFreq <= 495000) //<= 495,000 Hz (should be 500kHz)
                a = 4;
            else if (thisFreq <= 505000) //<= 505,000 Hz (Add data point here)
                a = 5;
            else if (thisFreq <= 5475000) //<= 5,475,000Hz (Add 3.0 point here)
                a = 6;
            else if (thisFreq <= 6875000) //<= 6,875,000Hz (Add point here)
                a = 7;
            else if (thisFreq <= 7530000) //<= 7,530,000Hz (Add .1s point here)
                a = 8;
            else if (thisFreq <= 8940000) //<= 8,940,000Hz (Add .2s point here)
                a = 9;
            else if (thisFreq <= 11700000) //<= 11,700,000Hz (between 2.1s and caja start)
                a = EP1L;
            else if (thisFreq <= 13000000) //<= 13,000,000Hz
                a = EX12;
            else if (thisFreq <= 24000000) //<= 24,000,000Hz (should be ~20MHz)
                a = ED3;
            else if (thisFreq <= 25400000) //<= 25,400,000Hz (should be ~25MHz)
                a = ET31;
            else
                a = ET32;

            return a;

        }

        /// <summary>
        /// Factory variant that stores splines in the shared fc_smag and fc_sphase arrays at row
        /// param, one per fine bin, instead of evaluating them. It uses only the 17 fine bins, so
        /// interpSplineFreqBuckets must have run on the same frequency list first.
        /// </summary>
        protected void interpSplineRFFactoryBuckets(List<double> fromFreqL, List<FloatComplex> fromDCVL, int param, double tolerance)
        {
            try
            {
                int a, i;

                a = fromFreqL.Count;

                DoubleComplexVector fromDCV = new DoubleComplexVector(fromDCVL.Count);
                for (i = 0; i < fromDCVL.Count; i++)
                {
                    fromDCV[i] = (DoubleComplex)fromDCVL[i];
                }

                DoubleVector magvec = NMathFunctions.Abs(fromDCV);
                DoubleVector ph_wrapped = NMathFunctions.Arg(fromDCV);
                DoubleVector ph_unwrapped;
                unwrap_dj(ph_wrapped, out ph_unwrapped, tolerance);

                DoubleVector[] magbin = new DoubleVector[17];
                DoubleVector[] phase_unwrappedbin = new DoubleVector[17];

                for (int c = 0; c < 17; c++)
                {
                    magbin[c] = new DoubleVector();
                    phase_unwrappedbin[c] = new DoubleVector();
                }

                // Source order is kept so magbin[c] stays parallel to freqbin[c].
                for (int j = 0; j < a; j++)
                {
                    magbin[ifreqbin[j]].Append(magvec[j]);
                    phase_unwrappedbin[ifreqbin[j]].Append(ph_unwrapped[j]);
                }

                //Spline interpolation and calculation is done here

                #region new spline interpolation

                DoubleVector tempForOneDataPoint = new DoubleVector(fromFreqL.ToArray());

                // Every one of the 17 entries in row param is replaced on each call; there is no
                // coarse-bin fallback here.
                for (int c = 0; c < 17; c++)
                {
                    if (freqbin[c].Length > 3)
                    {

                        fc_smag[param, c] = new NaturalCubicSpline(freqbin[c], magbin[c]);
                        fc_sphase[param, c] = new NaturalCubicSpline(freqbin[c], phase_unwrappedbin[c]);
                    }
                    else //too few data points
                    {
                        // Three points or fewer: the bin gets a spline over all source points.
                        fc_smag[param, c] = new NaturalCubicSpline(tempForOneDataPoint, magvec);
                        fc_sphase[param, c] = new NaturalCubicSpline(tempForOneDataPoint, ph_unwrapped);
                    }
                }

                #endregion
            }
            catch { throw new CalException("BaseCal.interpSplineRFFactoryBuckets: Problem"); }
        }


        /// <summary>
        /// Builds an ascending list of factory frequencies from startFreq to stopFreq. Bins 0 to 6
        /// get nPtsPerBin points each, bins from 7 up to the first bin starting at 40 GHz get
        /// nPtsOver10GHz points each, and the bins from 40 GHz up get about one point per 40 MHz.
        /// </summary>
        public List<double> fillFactoryFreqList(double startFreq, double stopFreq, int nPtsPerBin, int nPtsOver10GHz)
        {
            //Buckets interpolation
            double[] bounds = { 0.0, 1.5E9, 2.5E9, 3.175E9, 5E9, 6.35E9, 8E9, 1E10, 1.27E10, 1.6E10, 2E10, 2.54E10, 3.2E10, 3.8E10, 4E10, 5.08E10, 6.4E10, 5E12 };
            // The loop copies all 18 bounds, so lBounds must hold at least 18 entries; bounds[k]
            // and bounds[k+1] delimit bin k of getCajaBin.
            long[] lBounds = new long[EP3L];

            for (int j = 0; j <= 17; ++j)
                lBounds[j] = (long)bounds[j];
            int maxRF = 0;

            // numBins is the count of bins that reach below stopFreq; maxRF is set to
            // lBounds.Length - 2.
            int numBins = calcBins((long)stopFreq, lBounds, ref maxRF);
            // 4E10 is present in bounds (index 14), so the search hits it; the complement branch
            // would choose the bound just below an absent value.
            int indFirstAnyOptBin = Array.BinarySearch(lBounds, 40000000000);
            if (indFirstAnyOptBin < 0) indFirstAnyOptBin = (~indFirstAnyOptBin) - 1;
            // With exactly 18 bounds, maxRF is 16 and firstBin is 16 - 14 + 1 = 3: the bins from
            // 40 GHz up (14, 15 and 16) get 40 MHz spacing.
            int firstBin = maxRF - indFirstAnyOptBin + 1;
            int numSlots = 7;

            int[] other4GHzPts = new int[firstBin];
            int total = 0;
            for (int ix = 0; ix < firstBin - 1; ++ix)
            {
                // Full-width bins from 40 GHz: (5.08E10 - 4E10) / 40E6 = 270 points for bin 14,
                // (6.4E10 - 5.08E10) / 40E6 = 330 points for bin 15.
                other4GHzPts[ix] = (int)Math.Ceiling((lBounds[indFirstAnyOptBin + ix + 1] - lBounds[indFirstAnyOptBin + ix]) / 40.0E6); //not counting partial band in ix = 0
                total += other4GHzPts[ix];
            }

            // The last 40 MHz-spaced bin is sized from stopFreq instead of its upper bound.
            other4GHzPts[firstBin - 1] = (int)Math.Ceiling((stopFreq - lBounds[ET23]) / 40.0E6); //make sure to add another 40-MHz for partial band 
            total += other4GHzPts[firstBin - 1];

            int optBin = numBins - numSlots;
            // sf is the expected total count: 7 bins at nPtsPerBin, (numBins - 7 - firstBin) bins
            // at nPtsOver10GHz, plus the 40 MHz points. For numBins 17 and firstBin 3, bins 7 to
            // 13 use nPtsOver10GHz.
            int sf = nPtsPerBin * numSlots + nPtsOver10GHz * (optBin - firstBin) + total;

            List<double> theFreqs = new List<double>(sf);

            int increment;
            double[] delF = new double[1];

            // Bins below the 40 GHz group; the break drops bins wholly above stopFreq.
            for (int bin = 0; bin < (17 - firstBin); ++bin)
            {
                if (bin >= numBins) break;
                // Each range is pulled 1 Hz inside its bounds so no point falls exactly on a bin
                // edge, then clipped to the start and stop frequencies.
                double minF = lBounds[bin] + 1.0;
                double maxF = lBounds[bin + 1] - 1.0;
                if (startFreq > minF) minF = startFreq;
                if (stopFreq < maxF) maxF = stopFreq;

                if (bin < numSlots)
                {
                    increment = nPtsPerBin;
                    // Dividing by n - 1 puts the first and last points on minF and maxF. Example:
                    // bin 1 with 5 points gives 1,500,000,001, 1,750,000,000, 2,000,000,000,
                    // 2,249,999,999 and 2,499,999,999 after flooring.
                    delF[0] = (maxF - minF) / (nPtsPerBin - 1.0);
                }
                else
                {
                    increment = nPtsOver10GHz;
                    delF[0] = (maxF - minF) / (nPtsOver10GHz - 1.0);
                }

                for (int n = 0; n < increment; n++)
                {
                    // Points are floored to whole hertz.
                    double thisFreq = Math.Floor(minF + n * delF[0]);
                    theFreqs.Add(thisFreq);
                    // When the list reaches the expected total, its last entry is replaced by
                    // stopFreq so the list ends on the requested frequency.
                    if (theFreqs.Count == sf)
                        theFreqs[sf - 1] = stopFreq;
                }
            }

            // The bins from 40 GHz up, indexed into other4GHzPts from 0.
            for (int bin = 17 - firstBin; bin < 17; ++bin)
            {
                if (bin >= numBins) break;
                double minF = lBounds[bin] + 1.0;
                double maxF = lBounds[bin + 1] - 1.0;
                if (startFreq > minF) minF = startFreq;
                if (stopFreq < maxF) maxF = stopFreq;

                increment = other4GHzPts[bin - (17 - firstBin)];
                // Dividing by the point count, not count minus one, gives about 40 MHz spacing
                // that stops one step short of maxF; in bin 14 the last of 270 points is near
                // 5.076E10.
                delF[0] = (maxF - minF) / (increment); //bin 0 is partial bin, already setup for it

                for (int n = 0; n < increment; n++)
                {
                    double thisFreq = Math.Floor(minF + n * delF[0]);
                    theFreqs.Add(thisFreq);
                    if (theFreqs.Count == sf)
                        theFreqs[sf - 1] = stopFreq;
                }
            }
            return theFreqs;
        }


        /// <summary>
        /// Counts the bins of bounds that lie at least partly below stopFreq, treating 20 GHz as
        /// the least stop frequency, and sets idxMaxRealisticFreq to the second-to-last bound
        /// index.
        /// </summary>
        private int calcBins(long stopFreq, long[] bounds, ref int idxMaxRealisticFreq)
        {
            int nBoundNum = bounds.GetLength(0);
            idxMaxRealisticFreq = nBoundNum - 2;
            long lMinVNAFreq = 20000000000L;
            // Any stop at or below 20 GHz yields the 10 bins that end at 20 GHz.
            if (stopFreq <= lMinVNAFreq) return 10;
            // At or above the second-to-last bound (6.4E10 with the 18 factory bounds) all 17 bins
            // are counted.
            if (stopFreq >= bounds[idxMaxRealisticFreq]) return 17;
            // start is the index of 20 GHz (10 in the factory bounds), so 10 + (bin - start)
            // reduces to the bound index itself.
            int start = Array.BinarySearch(bounds, lMinVNAFreq);
            int bin = Array.BinarySearch(bounds, stopFreq);
            // A hit returns the index of the matching bound; a miss returns the insertion index.
            // Example: stop 3.5E10 lies between 3.2E10 (index 12) and 3.8E10 (index 13), so 13
            // bins are counted.
            if (bin >= 0)
                return 10 + (bin - start);
            else
                return 10 + (~bin - start);

        }

        /// <summary>
        /// Builds the shared bin tables that the spline methods read: freqbin/ifreqbin for the 17
        /// fine bins and freqbin2/ifreqbin2 for the 7 coarse bins. All four are reallocated on each
        /// call, so it must be repeated whenever the source frequency list changes.
        /// </summary>
        public void interpSplineFreqBuckets(List<double> fromFreqL)
        {
            try
            {
                double thisFreq;

                int a, i, j;

                a = fromFreqL.Count; //number of points for freq list interpolated from
                freqbin = new DoubleVector[17];   //freq data for each spline interpolation 
                freqbin2 = new DoubleVector[7];

                // ifreqbin[j] and ifreqbin2[j] record the bin of source point j; the spline
                // methods use them to sort data values in the same order.
                ifreqbin = new List<int>();
                ifreqbin2 = new List<int>();

                //initialize the vectors so that they are not null
                for (i = 0; i < 17; i++)
                {
                    freqbin[i] = new DoubleVector();
                }
                for (i = 0; i < 7; i++)
                {
                    freqbin2[i] = new DoubleVector();
                }

                //assign each freq to their respective spline interpolation
                for (j = 0; j < a; j++)
                {
                    thisFreq = fromFreqL[j];
                    // Fine bins use exclusive upper bounds from getCajaBin.
                    i = getCajaBin(thisFreq);
                    freqbin[i].Append(thisFreq);
                    ifreqbin.Add(i);

                    //map freq to new bin
                    i = getCajaBin_original(thisFreq);
                    // Coarse bins use inclusive upper bounds from getCajaBin_original, so a
                    // frequency exactly on a shared boundary can land on different sides. Example:
                    // 2.5E9 goes to fine bin 2 but coarse bin 0.
                    freqbin2[i].Append(thisFreq);
                    ifreqbin2.Add(i);
                }
            }
            catch { throw new CalException("BaseCal.interpsplineFreqBuckets: Problem"); }
        }

        /// <summary>
        /// Rebuilds temp_fff from fromFreqL and then fills ifreqbinTS for the first NPoints entries
        /// of Freq; the second step does not use fromFreqL.
        /// </summary>
        public void interpTSFreq(List<double> fromFreqL)
        {
            try
            {
                double thisFreq;
                int index = NPoints; //number of datapoints for interpolated list
                int i = 0;

                temp_fff = new List<double>(fromFreqL.Count);
                temp_fff.Clear();

                //skip frequencies in the AC fudge range when AC interpolation check is on
                for (i = 0; i < fromFreqL.Count; i++)
                {
                    // The range check is inclusive at both ends; frequencies in it are dropped
                    // only under AbsoluteCal with AC_Interp_Check set, and every other frequency
                    // is kept.
                    if ((fromFreqL[i] >= AC_Fudge_Low) && (fromFreqL[i] <= AC_Fudge_Hi))
                    {
                        if ((calMethod == MTEnum.CalMethod.AbsoluteCal) && AC_Interp_Check)
                        { //don't add
                        }
                        else
                        {
                            temp_fff.Add(fromFreqL[i]);
                        }
                    }
                    else
                    {
                        temp_fff.Add(fromFreqL[i]);
                    }
                }

                // Freq and ifreqbinTS must each hold at least NPoints entries.
                for (i = 0; i < index; i++)
                {
                    thisFreq = Freq[i]; //from points

                    ifreqbinTS[i] = findFreq(thisFreq);
                }
            }
            catch { throw new CalException("BaseCal.interpTSFreq: Problem"); }
        }

        /// <summary>
        /// Same as the overload above, but the frequencies come from the channel's characterization
        /// data.
        /// </summary>
        public void interpTSFreq()
        {
            try
            {
                double thisFreq;
                int index = NPoints; //number of datapoints for interpolated list
                int i = 0;

                // The characterization list is read directly; only its first numpoints entries are
                // filtered.
                List<double> fromFreqL = channelAccessPoint.TrCalibrator.ACParams.Characterization.frequencies;

                temp_fff = new List<double>(fromFreqL.Count);
                temp_fff.Clear();

                // numpoints must not exceed the list's length, or the indexing fails and becomes a
                // CalException.
                int numfreqs = channelAccessPoint.TrCalibrator.ACParams.Characterization.numpoints;

                //this code removes flag data for running AC quick cal
                for (i = 0; i < numfreqs; i++)
                {
                    if ((fromFreqL[i] >= AC_Fudge_Low) && (fromFreqL[i] <= AC_Fudge_Hi))
                    {
                        if ((calMethod == MTEnum.CalMethod.AbsoluteCal) && AC_Interp_Check)
                        { //don't add
                        }
                        else
                        {
                            temp_fff.Add(fromFreqL[i]);
                        }
                    }
                    else
                    {
                        temp_fff.Add(fromFreqL[i]);
                    }
                }

                for (i = 0; i < index; i++)
                {
                    thisFreq = Freq[i]; //from points

                    ifreqbinTS[i] = findFreq(thisFreq);
                }
            }
            catch { throw new CalException("BaseCal.interpTSFreq: Problem"); }
        }

        /// <summary>
        /// Seven coarse bins with inclusive upper bounds: up to 2.5, 5, 10, 20, 38 and 40 GHz, then
        /// above 40 GHz. Example: exactly 5E9 returns 1.
        /// </summary>
        public int getCajaBin_original(double thisFreq)
        {
            int cajabin;


            if (thisFreq <= 2.5E9) //<= 2.5 GHz
                cajabin = 0;
            else if (thisFreq <= 5E9) //<= 5 GHz
                cajabin = 1;
            else if (thisFreq <= 1E10) //<= 10 GHz
                cajabin = 2;
            else if (thisFreq <= 2E10) //<= 20 GHz
                cajabin = 3;
            else if (thisFreq <= 3.8E10) //<= 38 GHz
                cajabin = 4;
            else if (thisFreq <= 4E10) //<= 40 GHz
                cajabin = 5;
            else
                cajabin = 6;

            return cajabin;
        }

        /// <summary>
        /// Seventeen fine bins whose bounds equal the factory bounds in fillFactoryFreqList; bins
        /// 10 to 14 are returned as named constants.
        /// </summary>
        public int getCajaBin(double thisFreq)
        {
            int cajabin;


            // Each bound is exclusive, so a frequency exactly on it goes to the higher bin.
            // Example: 1.5E9 returns 1 and 5E9 returns 4.
            if (thisFreq < 1.5E9) //<=1.5E9
                cajabin = 0;
            else if (thisFreq < 2.5E9) //<= 2.5 GHz (Add .1 point here)
                cajabin = 1;
            else if (thisFreq < 3.175E9) //<= 3.175 GHz (Add .2 point here)
                cajabin = 2;
            else if (thisFreq < 5E9) //<= 5 GHz
                cajabin = 3;
            else if (thisFreq < 6.35E9) //<= 6.35 GHz (Add 3.0 point here)
                cajabin = 4;
            else if (thisFreq < 8E9) //<= 8 GHz (Add point here)
                cajabin = 5;
            else if (thisFreq < 1E10) //<= 10 GHz
                cajabin = 6;
            else if (thisFreq < 1.27E10) //<= 12.7 GHz (Add point here)
                cajabin = 7;
            else if (thisFreq < 1.6E10) //<= 16 GHz (Add .1s point here)
                cajabin = 8;
            else if (thisFreq < 2E10) //<= 20 GHz (Add .2s point here)
                cajabin = 9;
            else if (thisFreq < 2.54E10) //<= 25.4 GHz (between 2.1s and caja start)
                cajabin = EP1L;
            else if (thisFreq < 3.2E10) //<= 32 GHz (should be 31-40 GHz)
                cajabin = EX12;
            else if (thisFreq < 3.8E10) //<= 38 GHz (should be 31-40 GHz)
                cajabin = ED3;
            else if (thisFreq < 4E10) //<= 40 GHz (caja start)
                cajabin = ET31;
            else if (thisFreq < 5.08E10) //<= 50.8 GHz (GHz band 3200,3175.5)
                cajabin = ET32;
            else if (thisFreq < 6.4E10) //<= 64 GHz
                cajabin = 15;
            else
                cajabin = 16;

            return cajabin;
        }

        /// <summary>
        /// Same 17 bounds as getCajaBin, but the upper bounds are inclusive apart from the 2.5 GHz
        /// test.
        /// </summary>
        public int getCajaBin_012414(double thisFreq)
        {
            int cajabin;


            // Example: 1.5E9 returns 0 and 3.175E9 returns 2, whereas 2.5E9 returns 2.
            if (thisFreq <= 1.5E9) //<= 1.5 GHz
                cajabin = 0;
            else if (thisFreq < 2.5E9) //<= 2.5 GHz (Add .1 point here)
                cajabin = 1;
            else if (thisFreq <= 3.175E9) //<= 3.175 GHz (Add .2 point here)
                cajabin = 2;
            else if (thisFreq <= 5E9) //<= 5 GHz
                cajabin = 3;
            else if (thisFreq <= 6.35E9) //<= 6.35 GHz (Add 3.0 point here)
                cajabin = 4;
            else if (thisFreq <= 8E9) //<= 8 GHz (Add point here)
                cajabin = 5;
            else if (thisFreq <= 1E10) //<= 10 GHz
                cajabin = 6;
            else if (thisFreq <= 1.27E10) //<= 12.7 GHz (Add point here)
                cajabin = 7;
            else if (thisFreq <= 1.6E10) //<= 16 GHz (Add .1s point here)
                cajabin = 8;
            else if (thisFreq <= 2E10) //<= 20 GHz (Add .2s point here)
                cajabin = 9;
            else if (thisFreq <= 2.54E10) //<= 25.4 GHz (between 2.1s and caja start)
                cajabin = EP1L;
            else if (thisFreq <= 3.2E10) //<= 32 GHz (should be 31-40 GHz)
                cajabin = EX12;
            else if (thisFreq <= 3.8E10) //<= 38 GHz (should be 31-40 GHz)
                cajabin = ED3;
            else if (thisFreq <= 4E10) //<= 40 GHz (caja start)
                cajabin = ET31;
            else if (thisFreq <= 5.08E10) //<= 50.8 GHz (GHz band 3200,3175.5)
                cajabin = ET32;
            else if (thisFreq <= 6.4E10) //<= 64 GHz
                cajabin = 15;
            else
                cajabin = 16;

            return cajabin;
        }

        /// <summary>
        /// Maps a fine bin index from getCajaBin to the coarse bin of getCajaBin_original whose
        /// range contains it, so a sparse fine bin can borrow the coarse bin's points.
        /// </summary>
        private int getCajaBinMap(int newBin)
        {
            int cajabin;


            // Example: fine bins 4 to 6 (5 to 10 GHz) map to coarse bin 2; indices above ET31 all
            // map to 6.
            if (newBin <= 1)
                cajabin = 0;
            else if (newBin <= 3)
                cajabin = 1;
            else if (newBin <= 6)
                cajabin = 2;
            else if (newBin <= 9)
                cajabin = 3;
            else if (newBin <= ED3)
                cajabin = 4;
            else if (newBin <= ET31)
                cajabin = 5;
            else if (newBin <= ET23)
                cajabin = 6;
            else
                cajabin = 6;

            return cajabin;
        }

        /// <summary>
        /// Eleven frequency bins up to 6 GHz with inclusive upper bounds; anything above 6 GHz
        /// returns EP1L.
        /// </summary>
        private int getScorpBin(double thisFreq)
        {
            // Example: 3.1 GHz is above 3.0 GHz and at most 3.2 GHz, so the result is 5.
            int cajabin;

            //find which element to use
            if (thisFreq <= 250000000.0) //<= 250 MHz
                cajabin = 0;
            else if (thisFreq <= 400000000.0) //<= 400 MHZ
                cajabin = 1;
            else if (thisFreq <= 800000000.0) //<= 800 MHz
                cajabin = 2;
            else if (thisFreq <= 1600000000.0) //<= 1.6 GHz
                cajabin = 3;
            else if (thisFreq <= 3000000000.0) //<= 3 GHz
                cajabin = 4;
            else if (thisFreq <= 3200000000.0) //<= 3.2 GHz
                cajabin = 5;
            else if (thisFreq <= 4200000000.0) //<= 4.2 GHz
                cajabin = 6;
            else if (thisFreq <= 4800000000.0) //<= 4.8 GHz
                cajabin = 7;
            else if (thisFreq <= 5800000000.0) //<= 5.8 GHz
                cajabin = 8;
            else if (thisFreq <= 6000000000.0) //<= 6 GHz
                cajabin = 9;
            else
                cajabin = EP1L;

            return cajabin;
        }

        /// <summary>
        /// Finds the lower index of the interval of an ascending list that brackets thisFreq: the
        /// last j up to a - 2 with fromFreq[j] &lt;= thisFreq.
        /// </summary>
        static private void findFreq(double thisFreq, DoubleVector fromFreq, out int indx1)
        {
            int j;
            int a = fromFreq.Length; //number of points for freq list interpolated from
            indx1 = 0;
            // Stopping at a - 2 keeps indx1 + 1 a valid index. Example: for [1, 2, 3, 4], 3.5 and
            // 10 both give 2, while 0.5 gives 0 because indx1 starts at 0.
            for (j = 0; (j < a - 1); j++)
            {
                if (fromFreq[j] <= thisFreq)
                {
                    indx1 = j;
                }
                else
                    break; //optimize search
            }
        }

        /// <summary>
        /// Array overload with the same scan and results as the DoubleVector version.
        /// </summary>
        static private void findFreq(double thisFreq, double[] fromFreq, out int indx1)
        {
            int j;
            int a = fromFreq.Length; //number of points for freq list interpolated from
            indx1 = 0;
            for (j = 0; (j < a - 1); j++)
            {
                if (fromFreq[j] <= thisFreq)
                {
                    indx1 = j;
                }
                else
                    break; //optimize search
            }
        }

        /// <summary>
        /// Binary search of an ascending list for an element exactly equal to thisFreq; indx1 is
        /// its index, or -1 when no element matches or the list is empty.
        /// </summary>
        static private void findExactFreqBinarySearch(double thisFreq, List<double> fromFreq, out int indx1)
        {
            int a = fromFreq.Count; //number of points for freq list interpolated from
            indx1 = -1;
            int begin = 0;
            int end = a-1;
            int middle;
            // The loop runs while begin < end; a larger probe moves end to middle, and a smaller
            // one moves begin and middle past it.
            while (begin <= end - 1)
            {
                middle = (begin + end) / 2;
                if (fromFreq[middle] == thisFreq)
                { 
                    begin = middle; 
                    indx1 = begin; 
                    break; 
           
                }
                else if (fromFreq[middle] < thisFreq)
                { indx1 = -1; begin = middle + 1; middle = begin; }
                else
                    { indx1 = -1;  end = middle;}
                // Tests the probe just moved to, so a value reached by moving begin is found in
                // the same pass. Example: searching 3 in [1, 2, 3] probes index 1, moves begin and
                // middle to 2, and matches there.
                if (fromFreq[middle] == thisFreq) 
                    { begin = middle; indx1 = begin; break; }
            }
        }
    }
}
