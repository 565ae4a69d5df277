/*
 * Turns complex calibration samples at source frequencies into values at requested frequencies.
 * Each sample is split into magnitude and unwrapped phase, samples are grouped into frequency
 * bins, and a natural cubic spline is fitted per bin. interpSplineFreqBuckets fills the shared
 * fields freqbin, freqbin2, ifreqbin and ifreqbin2, and must run on the same source list before
 * interpSplineBuckets, interpSplineBuckets_rev1 or interpSplineRFFactoryBuckets, which index those
 * fields by bin and sample position. The rev1 variant also passes exact frequency matches through
 * unchanged and can use sub-bin splines at or below 1.5 GHz. interpTSFreq precomputes lookup
 * indices into a filtered frequency list, and several unwrap helpers make phase continuous.
 */
using Rendalor.AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using System;
using System.Collections.Generic;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Interpolates samples known at fromFreqL onto toFreq by splining magnitude and unwrapped
        /// phase separately within frequency bins, and writes the results into toDCV in place.
        /// ifreqbin and freqbin are read by sample index and by bin, so they must come from
        /// interpSplineFreqBuckets called on this same fromFreqL.
        /// </summary>
        public void interpSplineBuckets(List<double> fromFreqL, List<double> toFreq,
            List<FloatComplex> fromDCVL, List<FloatComplex> toDCV, double tolerance)
        {
            try
            {
                // fromFreqL and fromDCVL are paired by index: the binning loop runs over
                // fromFreqL's count but reads mag and phase_unwrapped at the same positions.
                int lengthOfFromList = fromFreqL.Count;
                // Convert from FloatComplex to DoubleComplex
                DoubleComplexVector fromdcvector = new DoubleComplexVector(fromDCVL.Count);
                for (int i = 0; i < fromDCVL.Count; i++)
                    fromdcvector[i] = fromDCVL[i]; //Converting

                // toDCV's count, not toFreq's, sets how many targets are written, so toDCV must be
                // pre-sized and toFreq needs at least that many entries.
                int lengthAskedInFreq = toDCV.Count;
                // minbin stays -1 until the first bin gets a spline, and maxbin tracks the last
                // such bin; together they give the nearest fitted bin for a target bin that has
                // none.
                int minbin = -1;
                int maxbin = 0;
                // The 17 slots match the 17 values getCajaBin returns, 0 to 16.
                bool[] doSpline = new bool[17];

                DoubleVector mag = NMathFunctions.Abs(fromdcvector);
                DoubleVector phase = NMathFunctions.Arg(fromdcvector);
                DoubleVector phase_unwrapped;
                // Arg jumps by about 2π where the phase crosses ±π. Unwrapping makes the phase
                // continuous along the frequency order, so a spline through it stays smooth.
                unwrap_dj(phase, out phase_unwrapped, tolerance);

                DoubleVector[] magbin         = new DoubleVector[17];
                DoubleVector[] phase_unwrappedbin = new DoubleVector[17];
                // The 7-slot arrays follow the coarser getCajaBin_original bands and serve as a
                // fallback when a fine bin has too few points.
                DoubleVector[] magbin2 = new DoubleVector[7];
                DoubleVector[] phase_unwrappedbin2 = new DoubleVector[7];
                for (int j = 0; j < 17; j++)
                {
                    magbin[j] = new DoubleVector();
                    phase_unwrappedbin[j] = new DoubleVector();
                }
                for (int j = 0; j < 7; j++)
                {
                    magbin2[j] = new DoubleVector();
                    phase_unwrappedbin2[j] = new DoubleVector();
                }
                // Each sample is appended to both its fine and its coarse bin in source order.
                // magbin[m] therefore lines up element for element with freqbin[m], which
                // interpSplineFreqBuckets filled from the same list in the same order.
                for (int i = 0; i < lengthOfFromList; i++)
                {
                    magbin[ifreqbin[i]].Append(mag[i]);
                    phase_unwrappedbin[ifreqbin[i]].Append(phase_unwrapped[i]);

                    magbin2[ifreqbin2[i]].Append(mag[i]);
                    phase_unwrappedbin2[ifreqbin2[i]].Append(phase_unwrapped[i]);
                }

                NaturalCubicSpline[] smag = new NaturalCubicSpline[17]; // bins
                NaturalCubicSpline[] sphase = new NaturalCubicSpline[17]; // bins
                // x holds every source frequency, for the last-resort spline over the whole curve.
                DoubleVector x = new DoubleVector(fromFreqL.ToArray());
                for (int m = 0; m < 17; m++)
                {
                    doSpline[m] = false;
                    // A bin needs more than three points, that is at least four, to get a spline
                    // of its own.
                    if (freqbin[m].Length > 3)
                    {
                        doSpline[m] = true;     
                        if (minbin < 0)
                            minbin = m;
                        maxbin = m;     
                        smag[m] = new NaturalCubicSpline(freqbin[m], magbin[m]);
                        sphase[m] = new NaturalCubicSpline(freqbin[m], phase_unwrappedbin[m]);
                    }
                    else
                    {
                        // Fallback to the coarse bin that contains this fine bin. Example: fine
                        // bin 2 (2.5 to 3.175 GHz) maps to coarse bin 1 (2.5 to 5 GHz).
                        if (freqbin2[getCajaBinMap(m)].Length > 3)
                        {
                            doSpline[m] = true;
                            if (minbin < 0)
                                minbin = m;
                            maxbin = m;
                            smag[m] = new NaturalCubicSpline(freqbin2[getCajaBinMap(m)], magbin2[getCajaBinMap(m)]);
                            sphase[m] = new NaturalCubicSpline(freqbin2[getCajaBinMap(m)], phase_unwrappedbin2[getCajaBinMap(m)]);
                        }
                        else
                        {
                            // When neither bin holds four points, the spline runs over the whole
                            // source curve, so this bin still gets entries in smag and sphase.
                            doSpline[m] = true;
                            if (minbin < 0)
                                minbin = m;
                            maxbin = m;
                            smag[m] = new NaturalCubicSpline(x, mag);
                            sphase[m] = new NaturalCubicSpline(x, phase_unwrapped);
                        }
                    }
                }
                double dmag_val;
                double dphase_unwr;
                double line_x;
                for (int i = 0; i < lengthAskedInFreq; i++)
                {
                    line_x = toFreq[i];
                    // Which Bin are we in?  Set it...
                    int thisBin = getCajaBin(line_x);
                    if (doSpline[thisBin])
                    {
                        dmag_val = smag[thisBin].Evaluate(line_x);
                        dphase_unwr = sphase[thisBin].Evaluate(line_x);
                    }
                    else
                    {
                        // A bin without a spline borrows the nearest fitted bin below or above it,
                        // and that spline is evaluated outside its own range.
                        if (thisBin < minbin)
                        {
                            dmag_val = smag[minbin].Evaluate(line_x);
                            dphase_unwr = sphase[minbin].Evaluate(line_x);
                        }
                        else
                        {
                            dmag_val = smag[maxbin].Evaluate(line_x);
                            dphase_unwr = sphase[maxbin].Evaluate(line_x);
                        }
                    }
                    // Magnitude and unwrapped phase go back to rectangular form through FromPolar,
                    // narrowed to single precision.
                    toDCV[i] = FloatComplex.FromPolar((Convert.ToSingle(dmag_val)), (Convert.ToSingle(dphase_unwr)));
                }
            }
            catch
            {
                // Any failure, such as an index out of range when the bucket fields were built
                // from a different list, is replaced by a CalException with a fixed message, and
                // the original exception is not passed along.
                throw new CalException("BaseCal.interpspline: Problem");
            }
        }
        /// <summary>
        /// Same binning and spline fitting as interpSplineBuckets, with two additions for each
        /// target point. A target that exactly equals a source frequency copies that source sample.
        /// A target in fine bin 0 (at most 1.5 GHz) uses a spline from one of 15 sub-bins when
        /// setupLowFreqInterp fitted that sub-bin.
        /// </summary>
        public void interpSplineBuckets_rev1(List<double> fromFreqL, List<double> toFreq,
            List<FloatComplex> fromDCVL, List<FloatComplex> toDCV, double tolerance)
        {
            try
            {
                int lengthOfFromList = fromFreqL.Count;
                // Convert from FloatComplex to DoubleComplex
                DoubleComplexVector fromdcvector = new DoubleComplexVector(fromDCVL.Count);
                for (int i = 0; i < fromDCVL.Count; i++)
                    fromdcvector[i] = fromDCVL[i]; //Converting

                int lengthAskedInFreq = toDCV.Count;
                int minbin = -1;
                int maxbin = 0;
                bool[] doSpline = new bool[17];

                // d_mag and d_ph are declared outside the loop; every path below assigns both of
                // them before the FromPolar call.
                double d_mag = 0;
                double d_ph  = 0;

                DoubleVector mag = NMathFunctions.Abs(fromdcvector);
                DoubleVector phase = NMathFunctions.Arg(fromdcvector);
                DoubleVector phase_unwrapped;
                unwrap_dj(phase, out phase_unwrapped, tolerance);

                DoubleVector[] magbin         = new DoubleVector[17];
                DoubleVector[] phase_unwrappedbin = new DoubleVector[17];
                DoubleVector[] magbin2 = new DoubleVector[7];
                DoubleVector[] phase_unwrappedbin2 = new DoubleVector[7];
                for (int j = 0; j < 17; j++)
                {
                    magbin[j] = new DoubleVector();
                    phase_unwrappedbin[j] = new DoubleVector();
                }
                for (int j = 0; j < 7; j++)
                {
                    magbin2[j] = new DoubleVector();
                    phase_unwrappedbin2[j] = new DoubleVector();
                }
                for (int i = 0; i < lengthOfFromList; i++)
                {
                    magbin[ifreqbin[i]].Append(mag[i]);
                    phase_unwrappedbin[ifreqbin[i]].Append(phase_unwrapped[i]);

                    magbin2[ifreqbin2[i]].Append(mag[i]);
                    phase_unwrappedbin2[ifreqbin2[i]].Append(phase_unwrapped[i]);
                }
                NaturalCubicSpline[] smagmini = new NaturalCubicSpline[15];
                NaturalCubicSpline[] sphasemini = new NaturalCubicSpline[15];
                // Builds splines for the sub-bins of fine bin 0. It also resets and refills the
                // coefficient fields x_mag_rev1, y_mag_rev1, x_ph_rev1 and y_ph_rev1 that the loop
                // below reads, so it must run before that loop.
                setupLowFreqInterp(magbin, phase_unwrappedbin, smagmini, sphasemini);

                NaturalCubicSpline[] smag = new NaturalCubicSpline[17]; // bins
                NaturalCubicSpline[] sphase = new NaturalCubicSpline[17]; // bins
                DoubleVector x = new DoubleVector(fromFreqL.ToArray());
                for (int m = 0; m < 17; m++)
                {
                    doSpline[m] = false;
                    if (freqbin[m].Length > 3)
                    {
                        doSpline[m] = true;     
                        if (minbin < 0)
                            minbin = m;
                        maxbin = m;     
                        smag[m] = new NaturalCubicSpline(freqbin[m], magbin[m]);
                        sphase[m] = new NaturalCubicSpline(freqbin[m], phase_unwrappedbin[m]);
                    }
                    else
                    {
                        if (freqbin2[getCajaBinMap(m)].Length > 3)
                        {
                            doSpline[m] = true;
                            if (minbin < 0)
                                minbin = m;
                            maxbin = m;
                            smag[m] = new NaturalCubicSpline(freqbin2[getCajaBinMap(m)], magbin2[getCajaBinMap(m)]);
                            sphase[m] = new NaturalCubicSpline(freqbin2[getCajaBinMap(m)], phase_unwrappedbin2[getCajaBinMap(m)]);
                        }
                        else
                        {
                            doSpline[m] = true;
                            if (minbin < 0)
                                minbin = m;
                            maxbin = m;
                            smag[m] = new NaturalCubicSpline(x, mag);
                            sphase[m] = new NaturalCubicSpline(x, phase_unwrapped);
                        }
                    }
                }
                int thisbinExact = 0;
                double line_x;
                for (int i = 0; i < lengthAskedInFreq; i++)
                {
                    line_x = toFreq[i];
                    // Is this input exactly match reference?
                    findExactFreqBinarySearch(line_x, fromFreqL, out thisbinExact);
                    if (thisbinExact >= 0)
                    {
                       // Copying the real and imaginary parts directly skips the magnitude and
                       // phase round trip. Such points reproduce the measured value apart from the
                       // narrowing to float.
                       toDCV[i] = new FloatComplex(fromdcvector[thisbinExact].Real, fromdcvector[thisbinExact].Imag);
                    }
                    else
                    {// Does this go in a bin?
                        // Set once a sub-bin spline has produced the value, so the general bin
                        // logic below is skipped.
                        bool notDoneAlready = false;
                        // Which Bin are we in?  Set it...
                        int thisBin = getCajaBin(line_x);
                        // Do we need the rev1, dead bin interp?
                        if (thisBin == 0)
                        {
                            int minibin = 0;
                            // Example: 300e3 Hz is above 255e3 and at most 370e3, so it is sub-bin
                            // 2.
                            minibin = getMiniBin(line_x);
                            double mag_co1 = x_mag_rev1[minibin];
                            double mag_co2 = y_mag_rev1[minibin];
                            double ph_co1 = x_ph_rev1[minibin];
                            double ph_co2 = y_ph_rev1[minibin];
                            // The coefficient fields start at zero on each setup, and lsqfit fills
                            // them only for sub-bins with at least three points, which are also
                            // the only sub-bins given splines. A nonzero magnitude sum is taken as
                            // the sign that smagmini[minibin] exists.
                            if (mag_co1 + mag_co2 != 0)
                            {
                                d_mag = smagmini[minibin].Evaluate(line_x);
                                d_ph = sphasemini[minibin].Evaluate(line_x);
                                notDoneAlready = true;
                            }
                        }
                        // Points above 1.5 GHz, and bin-0 points whose sub-bin has no spline, fall
                        // through to the same fine, coarse or whole-curve spline choice that
                        // interpSplineBuckets makes.
                        if (!notDoneAlready)
                        {
                            if (doSpline[thisBin])
                            {
                                d_mag = smag[thisBin].Evaluate(line_x);
                                d_ph = sphase[thisBin].Evaluate(line_x);
                            }
                            else
                            {
                                if (thisBin < minbin)
                                {
                                    d_mag = smag[minbin].Evaluate(line_x);
                                    d_ph = sphase[minbin].Evaluate(line_x);
                                }
                                else
                                {
                                    d_mag = smag[maxbin].Evaluate(line_x);
                                    d_ph = sphase[maxbin].Evaluate(line_x);
                                }
                            }
                        }
                        toDCV[i] = FloatComplex.FromPolar((Convert.ToSingle(d_mag)), (Convert.ToSingle(d_ph)));
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.interpspline: Problem");
            }
        }
        /// <summary>
        /// Splits the points of fine bin 0 into the 15 getMiniBin sub-bins. For each sub-bin with
        /// more than two points, it records straight-line least-squares coefficients through lsqfit
        /// and builds magnitude and phase splines into the caller's arrays. Sub-bins without enough
        /// points leave their array slots null and their coefficients zero.
        /// </summary>
        private void setupLowFreqInterp(DoubleVector[] magbin, DoubleVector[] phase_unwrappedbin,
            NaturalCubicSpline[] smagmini, NaturalCubicSpline[] sphasemini)
        {
            try
            {
                DoubleVector[] minifreq = new DoubleVector[15];
                DoubleVector[] minimag = new DoubleVector[15];
                DoubleVector[] miniphase = new DoubleVector[15];
                // Reset to all zeros on every call, so coefficients from an earlier data set never
                // carry over into this one.
                x_mag_rev1 = new DoubleVector(15, 0);
                y_mag_rev1 = new DoubleVector(15, 0);
                x_ph_rev1 = new DoubleVector(15, 0);
                y_ph_rev1 = new DoubleVector(15, 0);
                // With four or fewer points in bin 0 nothing is fitted and every coefficient stays
                // zero, so rev1 never takes the sub-bin path.
                if (freqbin[0].Length > 3)
                {
                    for (int z = 0; z < 15; z++)
                    {
                        minifreq[z] = new DoubleVector();
                        minimag[z] = new DoubleVector();
                        miniphase[z] = new DoubleVector();
                    }
                    // freqbin[0], magbin[0] and phase_unwrappedbin[0] were built in the same order
                    // and have the same length, so index k refers to one sample in all three.
                    for (int k = 0; k < freqbin[0].Length; k++)
                    {
                        int thisMinibin = getMiniBin(freqbin[0][k]);
                        minifreq[thisMinibin].Append(freqbin[0][k]);
                        minimag[thisMinibin].Append(magbin[0][k]);
                        miniphase[thisMinibin].Append(phase_unwrappedbin[0][k]);
                    }
                    for (int i = 0; i < 15; i++)
                    {
                        if (minifreq[i].Length > 2)
                        {
                            lsqfit(i, minifreq[i], minimag[i], miniphase[i]);
                            smagmini[i] = new NaturalCubicSpline(minifreq[i], minimag[i]);
                            sphasemini[i] = new NaturalCubicSpline(minifreq[i], miniphase[i]);
                        }
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.setupLowFreqInterp: Problem");
            }
        }
        /// <summary>
        /// Fits a straight line in frequency to a sub-bin's magnitude, and separately to its
        /// unwrapped phase. The two coefficients of each fit are stored at slot i of the
        /// coefficient fields.
        /// </summary>
        private void lsqfit(int i, DoubleVector minifreq, DoubleVector minimag, DoubleVector miniphase)
        {
            double mag_co1 = 0;
            double mag_co2 = 0;
            double ph_co1 = 0;
            double ph_co2 = 0;
            int lensm = minifreq.Length;
            // The one-column design matrix holds the frequencies; DoubleLeastSquares adds the
            // constant column itself because its third argument is true.
            DoubleMatrix bins     = new DoubleMatrix(lensm, 1);
            DoubleVector magP     = new DoubleVector(lensm);
            DoubleVector phaseUnP = new DoubleVector(lensm);

            for (int k = 0; k < lensm; k++)
            {
                bins[k, 0] = minifreq[k];
                magP[k] = minimag[k];
                phaseUnP[k] = miniphase[k];
            }
            // Solve the non-square LS problem
            DoubleLeastSquares qr = new DoubleLeastSquares(bins, magP, true);
            // Examine results
            mag_co1 = qr.X[0];
            // With the intercept added, the solution has two entries: X[0] is the constant term
            // and X[1] is the slope per hertz.
            mag_co2 = qr.X[1];

            qr = new DoubleLeastSquares(bins, phaseUnP, true);
            ph_co1 = qr.X[0];
            ph_co2 = qr.X[1];

            // rev1 tests the sum of the magnitude pair stored here to decide whether this sub-bin
            // was fitted.
            x_mag_rev1[i] = mag_co1;
            y_mag_rev1[i] = mag_co2;
            x_ph_rev1[i] = ph_co1;
            y_ph_rev1[i] = ph_co2;
       }
        /// <summary>
        /// Divides frequencies in hertz into 15 sub-bins, 0 to 14, with inclusive upper edges.
        /// Narrow bands at 245 to 255, 370 to 380 and 495 to 505 kHz alternate with wider ones, and
        /// anything above 25.4 MHz is sub-bin 14.
        /// </summary>
        private int getMiniBin(double thisFreq)
        {
            int newBin = 0;
            if (thisFreq <= 245e3)
                newBin = 0;
            else if (thisFreq <= 255e3)
                newBin = 1;
            else if (thisFreq <= 370e3)
                newBin = 2;
            else if (thisFreq <= 380e3)
                newBin = 3;
            else if (thisFreq <= 495e3)
                newBin = 4;
            else if (thisFreq <= 505e3)
                newBin = 5;
            else if (thisFreq <= 5475e3)
                newBin = 6;
            else if (thisFreq <= 6875e3)
                newBin = 7;
            else if (thisFreq <= 7530e3)
                newBin = 8;
            else if (thisFreq <= 8940e3)
                newBin = 9;
            else if (thisFreq <= 11700e3)
                newBin = 10;
            else if (thisFreq <= 13000e3)
                newBin = 11;
            else if (thisFreq <= 24000e3)
                newBin = 12;
            else if (thisFreq <= 25400e3)
                newBin = 13;
            else
                newBin = 14;
            return newBin;
        }
        /// <summary>
        /// Builds per-bin magnitude and phase splines for one parameter and stores them in the
        /// fc_smag and fc_sphase fields at row param, without evaluating them. It has no coarse-bin
        /// step: a bin with four or fewer points gets the whole-curve spline. It relies on freqbin
        /// and ifreqbin from interpSplineFreqBuckets over the same fromFreqL.
        /// </summary>
        protected void interpSplineRFFactoryBuckets(List<double> fromFreqL, List<FloatComplex> fromDCVL,
            int param, double tolerance)
        {
            try
            {
                int lengthOfFromList = fromFreqL.Count;
                // Convert from FloatComplex to DoubleComplex
                DoubleComplexVector fromdcvector = new DoubleComplexVector(fromDCVL.Count);
                for (int i = 0; i < fromDCVL.Count; i++)
                    fromdcvector[i] = fromDCVL[i]; //Converting

                DoubleVector mag = NMathFunctions.Abs(fromdcvector);
                DoubleVector phase = NMathFunctions.Arg(fromdcvector);
                DoubleVector phase_unwrapped;
                unwrap_dj(phase, out phase_unwrapped, tolerance);

                DoubleVector[] magbin = new DoubleVector[17];
                DoubleVector[] phase_unwrappedbin = new DoubleVector[17];
                for (int j = 0; j < 17; j++)
                {
                    magbin[j] = new DoubleVector();
                    phase_unwrappedbin[j] = new DoubleVector();
                }
                for (int i = 0; i < lengthOfFromList; i++)
                {
                    magbin[ifreqbin[i]].Append(mag[i]);
                    phase_unwrappedbin[ifreqbin[i]].Append(phase_unwrapped[i]);
                }

                DoubleVector x = new DoubleVector(fromFreqL.ToArray());
                for (int m = 0; m < 17; m++)
                {
                    if (freqbin[m].Length > 3)
                    {
                        fc_smag[param,m] = new NaturalCubicSpline(freqbin[m], magbin[m]);
                        fc_sphase[param,m] = new NaturalCubicSpline(freqbin[m], phase_unwrappedbin[m]);
                    }
                    else
                    {
                        fc_smag[param,m] = new NaturalCubicSpline(x, mag);
                        fc_sphase[param,m] = new NaturalCubicSpline(x, phase_unwrapped);
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.interpSplineRFFactoryBuckets: Problem");
            }
        }
        /// <summary>
        /// Assigns each source frequency a fine bin (getCajaBin, 17 bins) and a coarse bin
        /// (getCajaBin_original, 7 bins). Frequencies are stored per bin in freqbin and freqbin2,
        /// and bin numbers per sample in ifreqbin and ifreqbin2. The spline methods read these
        /// fields, so this must run first, and again whenever the source frequency list changes.
        /// </summary>
        public void interpSplineFreqBuckets(List<double> fromFreqL)
        {
            try
            {
                double line_x;
                int lengthOfFromList = fromFreqL.Count;
                // All four fields are replaced rather than appended to, so each call discards the
                // previous bucketing.
                freqbin = new DoubleVector[17];
                freqbin2 = new DoubleVector[7];
                ifreqbin = new List<int>();
                ifreqbin2 = new List<int>();

                for (int i = 0; i < 17; i++)
                {
                    freqbin[i] = new DoubleVector();
                }
                for (int i = 0; i < 7; i++)
                {
                    freqbin2[i] = new DoubleVector();
                }
                for (int i = 0; i < lengthOfFromList; i++)
                {
                    line_x = fromFreqL[i];
                    int thisbin = getCajaBin(line_x);
                    // Example: 3e9 goes to fine bin 2 and coarse bin 1, and ifreqbin and ifreqbin2
                    // get 2 and 1 at this sample's index.
                    freqbin[thisbin].Append(line_x);
                    ifreqbin.Add(thisbin);

                    thisbin = getCajaBin_original(line_x);
                    freqbin2[thisbin].Append(line_x);
                    ifreqbin2.Add(thisbin);
                }
            }
            catch
            {
                throw new CalException("BaseCal.interpsplineFreqBuckets: Problem");
            }
        }
        /// <summary>
        /// This method will generate an index for each freq in the toFreq set.
        /// Purpose: to be called once, thus saving the delay of this look-up in each point thereafter
        /// </summary>
        /// <param name="fromFreqL"></param>
        public void interpTSFreq(List<double> fromFreqL)
        {
            // Filters fromFreqL into temp_fff, then stores in ifreqbinTS, for each of the NPoints
            // entries of Freq, the findFreq index into that filtered list.
            try
            {
                double line_x;
                // NPoints, not fromFreqL's count, sets how many target entries are indexed; Freq
                // and ifreqbinTS need at least that many.
                int lengthAskedInFreq = NPoints;     
                int i = 0;
                temp_fff = new List<double>(fromFreqL.Count);
                temp_fff.Clear();
                for (i = 0; i < fromFreqL.Count; i++)
                {
                    // A frequency inside the inclusive range AC_Fudge_Low to AC_Fudge_Hi is
                    // dropped only when the method is four-port S-parameters and AC_Interp_Check
                    // is set; every other frequency is kept in order. Example: with both
                    // conditions true, a frequency equal to AC_Fudge_Low is left out.
                    if ((fromFreqL[i] >= AC_Fudge_Low) && (fromFreqL[i] <= AC_Fudge_Hi))
                    {
                        if (!((calMethod == MTEnum.CalMethod.FOUR_PORT_S_PARAMS) && AC_Interp_Check))
                        {
                            temp_fff.Add(fromFreqL[i]);
                        }
                    }
                    else
                    {
                        temp_fff.Add(fromFreqL[i]);
                    }
                }
                for (i = 0; i < lengthAskedInFreq; i++)
                {  
                    line_x = Freq[i];
                    // Uses the temp_fff list just built, so the filter above decides which source
                    // points the indices refer to. Each index points to the last kept frequency
                    // not above the target, capped at Count-2.
                    ifreqbinTS[i] = findFreq(line_x);
                }
                // Forces a full collection and blocks until pending finalizers have run, so every
                // call pays that cost.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch
            {
                throw new CalException("BaseCal.interpTSFreq: Problem");
            }
        }
        /// <summary>
        /// This method will generate an index for each freq in the toFreq set.
        /// Purpose: to be called once, thus saving the delay of this time look-up at each point thereafter
        /// </summary>
        public void interpTSFreq()
        {
            // Same as the overload above, but the frequency list and its point count come from the
            // characterization parameters reached through channelAccessPoint.
            try
            {
                double line_x;
                int lengthAskedInFreq = NPoints;     
                int i = 0;
                List<double> ff = channelAccessPoint.TrCalibrator.ACParams.Characterization.frequencies;
                temp_fff = new List<double>(ff.Count);
                temp_fff.Clear();
                // k comes from numpoints, not ff.Count; if numpoints exceeds the list length, the
                // indexer throws and the catch turns that into a CalException.
                int k = channelAccessPoint.TrCalibrator.ACParams.Characterization.numpoints;
                for (i = 0; i < k; i++)
                {
                    if ((ff[i] >= AC_Fudge_Low) && (ff[i] <= AC_Fudge_Hi))
                    {
                        if (!((calMethod == MTEnum.CalMethod.FOUR_PORT_S_PARAMS) && AC_Interp_Check))
                        {
                            temp_fff.Add(ff[i]);
                        }
                    }
                    else
                    {
                        temp_fff.Add(ff[i]);
                    }
                }
                for (i = 0; i < lengthAskedInFreq; i++)
                {  
                    line_x = Freq[i];
                    ifreqbinTS[i] = findFreq(line_x);
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch
            {
                throw new CalException("BaseCal.interpTSFreq: Problem");
            }
        }
        /// <summary>
        /// Seven coarse bands with inclusive upper edges at 2.5, 5, 10, 20, 38 and 40 GHz; anything
        /// above 40 GHz is bin 6. Each of these edges is also an edge of getCajaBin, which is what
        /// lets getCajaBinMap nest fine bins inside coarse ones.
        /// </summary>
        private int getCajaBin_original(double thisFreq)
        {
            int newBin = 0;
            if (thisFreq <= 2.5e9)
                newBin = 0;
            else if (thisFreq <= 5e9)
                newBin = 1;
            else if (thisFreq <= 10e9)
                newBin = 2;
            else if (thisFreq <= 20e9)
                newBin = 3;
            else if (thisFreq <= 38e9)
                newBin = 4;
            else if (thisFreq <= 40e9)
                newBin = 5;
            else
                newBin = 6;
            return newBin;
        }
        /// <summary>
        /// Seventeen fine bands, 0 to 16, with inclusive upper edges. Example: exactly 2.5e9 is bin
        /// 1, while 2.5e9 plus one hertz is bin 2. Anything above 64 GHz is bin 16.
        /// </summary>
        private int getCajaBin(double thisFreq)
        {
            int newBin = 0;
            if (thisFreq <= 1.5e9)
                newBin = 0;
            else if (thisFreq <= 2.5e9)
                newBin = 1;
            else if (thisFreq <= 3.175e9)
                newBin = 2;
            else if (thisFreq <= 5e9)
                newBin = 3;
            else if (thisFreq <= 6.35e9)
                newBin = 4;
            else if (thisFreq <= 8e9)
                newBin = 5;
            else if (thisFreq <= 10e9)
                newBin = 6;
            else if (thisFreq <= 12.7e9)
                newBin = 7;
            else if (thisFreq <= 16e9)
                newBin = 8;
            else if (thisFreq <= 20e9)
                newBin = 9;
            else if (thisFreq <= 25.4e9)
                newBin = 10;
            else if (thisFreq <= 32e9)
                newBin = 11;
            else if (thisFreq <= 38e9)
                newBin = 12;
            else if (thisFreq <= 40e9)
                newBin = 13;
            else if (thisFreq <= 50.8e9)
                newBin = 14;
            else if (thisFreq <= 64e9)
                newBin = 15;
            else
                newBin = 16;
            
            return newBin;
        }
        /// <summary>
        /// Maps a fine bin number to the coarse bin covering the same range: 0 and 1 to 0, 2 and 3
        /// to 1, 4 to 6 to 2, 7 to 9 to 3, 10 to 12 to 4, 13 to 5, and 14 and above to 6. Example:
        /// fine bin 7 (10 to 12.7 GHz) lies in coarse bin 3 (10 to 20 GHz).
        /// </summary>
        private int getCajaBinMap(int newBin)
        {
            int forMap = 0;
            if (newBin <= 1)
                forMap = 0;
            else if (newBin <= 3)
                forMap = 1;
            else if (newBin <= 6)
                forMap = 2;
            else if (newBin <= 9)
                forMap = 3;
            else if (newBin <= 12)
                forMap = 4;
            else if (newBin <= 13)
                forMap = 5;
            else if (newBin <= 16)
                forMap = 6;
            else
                forMap = 6;
            return forMap;
        }
        /// <summary>
        /// Eleven bands, 0 to 10, with inclusive upper edges from 250 MHz to 6 GHz. Example: 3.1e9
        /// is above 3.0e9 and at most 3.2e9, so it is bin 5.
        /// </summary>
        private int getScorpBin(double thisFreq)
        {
            int newBin = 0;
            if (thisFreq <= 250e6)
                newBin = 0;
            else if (thisFreq <= 400e6)
                newBin = 1;
            else if (thisFreq <= 800e6)
                newBin = 2;
            else if (thisFreq <= 1.6e9)
                newBin = 3;
            else if (thisFreq <= 3.0e9)
                newBin = 4;
            else if (thisFreq <= 3.2e9)
                newBin = 5;
            else if (thisFreq <= 4.2e9)
                newBin = 6;
            else if (thisFreq <= 4.8e9)
                newBin = 7;
            else if (thisFreq <= 5.8e9)
                newBin = 8;
            else if (thisFreq <= 6.0e9)
                newBin = 9;
            else
                newBin = 10;
            return newBin;
        }
        /// <summary>
        /// Linear scan that returns the index of the last entry not greater than thisFreq, assuming
        /// ascending order. The loop stops before the final entry, so the result ranges from 0 to
        /// Length-2 and can act as the left end of a bracketing pair. Example with 10, 20, 30, 40:
        /// 25 gives 1, 5 gives 0, and 45 gives 2.
        /// </summary>
        private static void findFreq(double thisFreq, DoubleVector fromFreq, out int indx1)
        {
            int lengthOfFromList = fromFreq.Length;
            indx1 = 0;
            for (int i = 0; i < lengthOfFromList - 1; i++)
            {
                if (fromFreq[i] > thisFreq)
                    break;
                else
                    indx1 = i;
            }
        }
        /// <summary>
        /// Array form of the same scan, with the same 0 to Length-2 range.
        /// </summary>
        private static void findFreq(double thisFreq, double[] fromFreq, out int indx1)
        {
            int lengthOfFromList = fromFreq.Length;
            indx1 = 0;
            for (int i = 0; i < lengthOfFromList - 1; i++)
            {
                if (fromFreq[i] > thisFreq)
                    break;
                else
                    indx1 = i;
            }
        }
        /// <summary>
        /// Narrows low and high by halving. indx1 records the index implied by the last comparison,
        /// and it stays 0 for arrays of two or fewer entries, where the loop never runs.
        /// </summary>
        private static void findFreqBinarySearch(double thisFreq, double[] fromFreq, out int indx1)
        {
            int lengthOfFromList = fromFreq.Length;
            indx1 = 0;
            int low = 0;
            int high = lengthOfFromList - 1;
            int mid = 0;
            while (low < high - 1)
            {
                mid = (low + high) / 2;
                if (fromFreq[mid] <= thisFreq)
                {
                    low = mid + 1;
                    indx1 = low;
                }
                else
                {
                    indx1 = mid - 1;
                    high = mid;
                }
            }
        }
        /// <summary>
        /// Searches an ascending list for an entry exactly equal to thisFreq and returns its index,
        /// or -1 when the range closes without a match. Empty or single-entry lists skip the loop
        /// and return -1.
        /// </summary>
        private static void findExactFreqBinarySearch(double thisFreq, List<double> fromFreq, out int indx1)
        {
            int lengthOfFromList = fromFreq.Count;
            indx1 = -1;
            int low = 0;
            int high = lengthOfFromList - 1;
            int mid = 0;
            while (low <= high-1)
            {
                mid = (low + high) / 2;
                if (fromFreq[mid] == thisFreq)
                {
                    low = mid;
                    indx1 = low;
                    return;
                }
                else if (fromFreq[mid] < thisFreq)
                {
                    low = mid + 1;
                    mid = low;
                    indx1 = -1;
                }
                else
                {
                    high = mid;
                    indx1 = -1;
                }
                // Re-checks the probe after the bounds move. After an upward move, mid was set to
                // low, so this tests the new lower bound before the next halving. Example with 1,
                // 2, 3 and target 3: mid 1 holds 2, low and mid become 2, and this check finds 3
                // and returns 2.
                if (fromFreq[mid]== thisFreq)
                {
                    low = mid;
                    indx1 = low;
                    return;
                }
            }
        }
        /// <summary>
        /// List form of the same linear scan; it also yields 0 for empty or single-entry lists.
        /// </summary>
        private static void findFreq(double thisFreq, List<double> fromFreq, out int indx1)
        {
            int lengthOfFromList = fromFreq.Count;
            indx1 = 0;
            for (int i = 0; i < lengthOfFromList - 1; i++)
            {
                if (fromFreq[i] > thisFreq)
                    break;
                else
                    indx1 = i;
            }
        }
        /// <summary>
        /// Returns the index instead of using an out parameter; the result is the same as from the
        /// static overloads.
        /// </summary>
        private int findFreq(double thisFreq, ref List<double> fromFreq)
        {
            int lengthOfFromList = fromFreq.Count;
            int indx1;
            indx1 = 0;
            for (int i = 0; i < lengthOfFromList - 1; i++)
            {
                if (fromFreq[i] > thisFreq)
                    break;
                else
                    indx1 = i;
            }
            return indx1;
        }
        /// <summary>
        /// Scans the temp_fff field built by interpTSFreq, so that list must be filled before this
        /// is called.
        /// </summary>
        private int findFreq(double thisFreq)
        {
            int lengthOfFromList = temp_fff.Count;
            int indx1;
            indx1 = 0;
            for (int i = 0; i < lengthOfFromList - 1; i++)
            {
                if (temp_fff[i] > thisFreq)
                    break;
                else
                    indx1 = i;
            }
            return indx1;
        }

        /// <summary>
        /// Shifts each value by whole multiples of 2π until it lies within π of the corrected value
        /// before it. The corrections are written back into phasein as well as phaseout, so the
        /// caller's vector changes, and an empty vector fails at index 0. Example: 3.0 followed by
        /// -3.0 differ by 6.0, so 2π is added, giving about 3.283.
        /// </summary>
        private static void unwrap(DoubleVector phasein, out DoubleVector phaseout)
        {
            int nphase = phasein.Length;
            phaseout = new DoubleVector(nphase);
            phaseout[0] = phasein[0];
            for (int k = 1; k < nphase; k++)
            {
                if (Math.Abs(phasein[k - 1] - phasein[k]) > Math.PI)
                {
                    if (phasein[k - 1] > phasein[k])
                        while (Math.Abs(phasein[k - 1] - phasein[k]) > Math.PI)
                            phasein[k] = phasein[k] + (2 * Math.PI);
                    else
                        while (Math.Abs(phasein[k - 1] - phasein[k]) > Math.PI)
                            phasein[k] = phasein[k] - (2 * Math.PI);
                }
                phaseout[k] = phasein[k];
            }
        }
        /// <summary>
        /// List version of the same loop. It also changes the caller's list in place, and the
        /// returned list is a separate copy of the corrected values.
        /// </summary>
        private List<double> unwrap(List<double> phasein)
        {
            int nphase = phasein.Count;
            List<double> phaseout = new List<double>(nphase);
            phaseout.Add(phasein[0]);
            for (int k = 1; k < nphase; k++)
            {
                if (Math.Abs(phasein[k - 1] - phasein[k]) > Math.PI)
                {
                    if (phasein[k - 1] > phasein[k])
                        while (Math.Abs(phasein[k - 1] - phasein[k]) > Math.PI)
                            phasein[k] = phasein[k] + (2 * Math.PI);
                    else
                        while (Math.Abs(phasein[k - 1] - phasein[k]) > Math.PI)
                            phasein[k] = phasein[k] - (2 * Math.PI);
                }
                phaseout.Add(phasein[k]);
            }
            return phaseout;
        }
        private List<double> unwrap(List<double> unwrapped_old,List<double> phasein,int srtindex,int npoints)
        {
            // The purpose of this function is to only unwrap, starting from the startindex through npoints...
            // The other purpose is to help to maintain monotonicity...
            int nphase = phasein.Count;
            // endindex is exclusive. Entries srtindex+1 to endindex-1 are recomputed, while
            // srtindex keeps its old unwrapped value as the anchor. srtindex+npoints must not
            // exceed phasein.Count, and unwrapped_old needs at least phasein.Count entries.
            int endindex = srtindex + npoints;
             List<double> lunwrapped = new List<double>(nphase);
            // Get the old work first.
            for (int k = 0; k < nphase; k++)
            {
                lunwrapped.Add(unwrapped_old[k]);
            }
            for (int k = srtindex + 1; k < endindex; k++)
            {
                // Each entry restarts from the raw phase, so any earlier unwrapping of it is
                // discarded and the shift is chosen relative to the newly corrected neighbour.
                lunwrapped[k] = phasein[k];
                if (Math.Abs(lunwrapped[k - 1] - lunwrapped[k]) > Math.PI)
                {
                    if (lunwrapped[k - 1] > phasein[k])
                        while (Math.Abs(lunwrapped[k - 1] - lunwrapped[k]) > Math.PI)
                            lunwrapped[k] = lunwrapped[k] + (2 * Math.PI);
                    else
                        while (Math.Abs(lunwrapped[k - 1] - lunwrapped[k]) > Math.PI)
                            lunwrapped[k] = lunwrapped[k] - (2 * Math.PI);
                }
            }
            return lunwrapped;
        }
        /// <summary>
        /// Unwraps by summing successive differences of the raw phase, moving each difference by
        /// one 2π when it exceeds π in size; phasein is not modified. Arg values lie within [-π,
        /// π], so a difference is at most 2π and one shift brings it back within π. Example: 3.0
        /// then -3.0 gives a difference of -6.0, so the result is 3.0 + 2π - 6.0, about 3.283.
        /// </summary>
        public static void unwrap_dj(DoubleVector phasein, out DoubleVector myPhaseU, double delta)
        {
            int nphase = phasein.Length;
            myPhaseU = new DoubleVector(nphase);
            DoubleVector diffPh = new DoubleVector(nphase);
            myPhaseU[0] = phasein[0];
            for (int k = 1; k < nphase; k++)
            {
                diffPh[k] = (phasein[k] - phasein[k - 1]);
            }
            for (int k = 1; k < nphase; k++)
            {
                // Default step, overwritten by one of the branches below when the difference jumps
                // past ±π.
                myPhaseU[k] = myPhaseU[k - 1] + diffPh[k];
                if (diffPh[k] > Math.PI)
                {
                    myPhaseU[k] = myPhaseU[k - 1] - (2 * Math.PI) + diffPh[k];
                }
                else if (diffPh[k] < (-1 * Math.PI))
                {
                    myPhaseU[k] = myPhaseU[k - 1] + (2 * Math.PI) + diffPh[k];
                }
            }
       }
    }
} // namespace Rendalor.Calibration
