/*
 * Smooths complex trace data one chunk [myStart, myStop] of an nPts-point trace at a time, and
 * fits a group delay from the slope of phase against gdfreq. Between chunk calls the caller keeps
 * the sliding window samples in myBuffer and the range of written outputs in the
 * displayStart/displayStop ref pair, and passes them back on the next chunk; smoothStartFlag,
 * indexed by trace, carries a pending restart from one call to the next. Windows are primed with
 * mirrored samples before the first point and topped up with mirrored samples after the last
 * point, so most outputs are centred on their input index. Single-point chunks go to the _1pt
 * variants, the smoothing methods turn any exception into a CalException, and
 * PerformFlexCorrection picks a correction routine by port count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NMath = CenterSpace.NMath.Core.NMathFunctions;
using AC_MiddleTierPublic;
using IEnumerator = System.Collections.IEnumerator;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region SMOOTH_GENERAL
        /// <summary>
        /// Smooths one chunk. The magnitude of output i is the Gaussian-weighted sum of |z| over
        /// nWindow samples centred on in[i]. Its phase is the weighted sum of the unwrapped phases,
        /// except for the first and last maxDisplay outputs, which keep the raw phase of in[i].
        /// Writes in the main loop are not range-checked, unlike those in the tail block, so
        /// myOutBuffer must already hold every index the chunk reaches.
        /// </summary>
        public void comPerformSmoothing(List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer,
                                        List<FloatComplex> myBuffer, int nWindow, ref int displayStart, ref int displayStop,
                                        int myStart, int myStop, int nPts,
                                        int myTrace)
        {
            try
            {
                // A chunk of exactly one point is handled entirely by the _1pt variant, which
                // builds its window differently.
                if (myStart == myStop)
                {
                    comPerformSmoothing_1pt(myInBuffer, myOutBuffer, myBuffer, nWindow, ref displayStart, ref displayStop,
                                            myStart, myStop, nPts, myTrace);
                    return;
                }

                // A chunk that starts at the first point cancels any restart left pending on this
                // trace.
                if (myStart == 0)
                {
                    smoothStartFlag[myTrace] = false;
                }

                double pi = System.Math.PI;
                // Gaussian weights for this width, fetched or built by getSmoothingWindow.
                DoubleVector myWindow = getSmoothingWindow(nWindow);

                int c = nWindow / 2; //cenentr of window ~ if nWindow=2, actually beginning of window
                int displayCount = 0;

                int maxDisplay;
                // For any non-negative nWindow both branches give nWindow / 2, the same value as
                // c; 2 gives 1, 5 gives 2, 7 gives 3. It counts the outputs at each end that keep
                // the raw phase.
                if (nWindow == 2)
                {
                    maxDisplay = 1;
                }
                else
                {
                    maxDisplay = (int)System.Math.Floor((double)nWindow / 2);
                }
                // First index of the last maxDisplay outputs. With nPts=10 and nWindow=5 it is 8,
                // so outputs 8 and 9 keep the raw phase in the tail block.
                int endOffset = nPts - maxDisplay;

                // The chunk ends before the first window centre can be reached, so no output is
                // made. The flag makes the next call restart from index 0 and rebuild the window
                // from the start of the trace.
                if (c > myStop)
                {
                    smoothStartFlag[myTrace] = true;
                    displayStart = 0;
                    displayStop = 0;
                }
                else if (nWindow > 1)
                {
                    // Restart case: a new trace, a repeated chunk (displayStart equal to myStart),
                    // or a pending restart. The prime is in[c] down to in[1] whatever myStart is,
                    // so a window that starts at index 0 is mirrored about in[0].
                    if (displayStart == myStart || myStart == 0 || smoothStartFlag[myTrace])
                    {
                        // With a pending restart, the points of the earlier skipped chunks are
                        // read again from index 0.
                        if (smoothStartFlag[myTrace])
                            myStart = 0;
                        smoothStartFlag[myTrace] = false;
                        // Clearing drops whatever the previous chunk left, so the restarted window
                        // holds only the new prime and the reads that follow.
                        myBuffer.Clear();
                        // Adds c samples. With c=2 the buffer becomes [in2, in1], and the loop
                        // below adds in0, in1 and in2 to make the first full window, centred on
                        // in0.
                        for (int k = myStart - c; k < myStart; k++)
                        {
                            myBuffer.Add(myInBuffer[myStart - k]);
                        }
                        displayStart = myStart;
                        displayStop = myStart;
                    }
                    else if (displayStart == 0 && myStart == c + 1)
                    {
                        // The continuation cases each move displayStart just past the last output
                        // of the previous chunk. If none of them matches, displayStart keeps its
                        // incoming value.
                        displayStart = displayStop + 1;
                    }
                    else if (displayStop > displayStart)
                    {
                        displayStart = displayStop + 1;
                    }
                    else if (displayStop == displayStart && myStart >= c + 1)
                    {
                        displayStart = displayStop + 1;
                    }

                    // i is the output index. After a restart at 0, each full window read at n
                    // becomes output n - c; with c=2, reading in[4] produces output 2.
                    int i = displayStart;
                    for (int n = myStart; n <= myStop; n++)
                    {
                        // The last point is added here as well. The tail block below produces the
                        // outputs whose windows run past it.
                        if (myBuffer.Count < nWindow && n < nPts)
                            myBuffer.Add(myInBuffer[n]);
                        // Full window: compute one output, then drop the oldest sample so the next
                        // read can fill the window again.
                        if (myBuffer.Count == nWindow)
                        {
                            displayStop = i;
                            DoubleComplexVector dvIn = new DoubleComplexVector(nWindow);
                            for (int j = 0; j < nWindow; j++)
                            {
                                // Samples are widened to DoubleComplex for the NMath vector
                                // functions.
                                dvIn[j] = (DoubleComplex)myBuffer[j];
                            }

                            // Magnitude is the window-weighted sum of |z| over the buffered
                            // samples.
                            DoubleVector magSmooth = NMath.Abs(dvIn);
                            magSmooth *= myWindow;
                            double sumMagSmooth = NMath.Sum(magSmooth);

                            DoubleVector phase =
                                NMath.Arg(dvIn);

                            DoubleVector phase_unwrapped;
                            // unwrap_dj, given pi, unwraps the per-sample phases before they are
                            // weighted.
                            unwrap_dj(phase, out phase_unwrapped, pi);

                            double phaseDisplay = 0;
                            // The first maxDisplay outputs, whose windows include mirrored primed
                            // samples, keep the raw phase of in[i]. Only their magnitude is
                            // smoothed.
                            if (i < maxDisplay)
                            {
                                phaseDisplay = NMath.Arg(myInBuffer[i]);
                            }
                            else
                            {
                                phase_unwrapped = phase_unwrapped * myWindow;
                                phaseDisplay = NMath.Sum(phase_unwrapped);
                            }

                            // Output is rebuilt from the smoothed magnitude and the chosen phase,
                            // both narrowed to float.
                            myOutBuffer[i] = FloatComplex.FromPolar(Convert.ToSingle(sumMagSmooth), Convert.ToSingle(phaseDisplay));

                            i++;
                            displayCount++;
                            // Removing index 0 leaves nWindow - 1 samples between outputs. The
                            // next chunk and the tail block both build on that state.
                            myBuffer.RemoveAt(0);
                        }
                    }

                    // Only the chunk that ends on the last point runs the tail. It feeds the
                    // mirrored samples in[nPts-2], in[nPts-3], and so on, to produce the outputs
                    // whose windows reach past the end.
                    if (myStop == nPts - 1)
                    {
                        int j = 1;
                        // This loop makes maxDisplay + 1 passes. With nPts=10 and nWindow=5 the
                        // buffer holds in6..in9, and the passes add in8, in7 and in6 to give
                        // outputs 8, 9 and 10.
                        for (int n = endOffset; n <= nPts; n++)
                        {
                            myBuffer.Add(myInBuffer[nPts - 1 - j]);
                            j++;
                            displayStop = i;
                            DoubleComplexVector dvIn = new DoubleComplexVector(nWindow);
                            for (int k = 0; k < nWindow; k++)
                            {
                                dvIn[k] = (DoubleComplex)myBuffer[k];
                            }

                            DoubleVector magSmooth = NMath.Abs(dvIn);
                            magSmooth *= myWindow;
                            double sumMagSmooth = NMath.Sum(magSmooth);

                            DoubleVector phase =
                                NMath.Arg(dvIn);

                            DoubleVector phase_unwrapped;
                            unwrap_dj(phase, out phase_unwrapped, pi);

                            double phaseDisplay = 0;
                            // Outputs from endOffset up keep the raw phase of in[i]. The second
                            // test avoids reading past myInBuffer on the extra pass.
                            if (i >= endOffset && i < myInBuffer.Count)
                            {
                                phaseDisplay = NMath.Arg(myInBuffer[i]);
                            }
                            else
                            {
                                phase_unwrapped = phase_unwrapped * myWindow;
                                phaseDisplay = NMath.Sum(phase_unwrapped);
                            }
                            // The last pass can reach index nPts, which a list of nPts entries
                            // does not hold, so that write is skipped.
                            if (i < myOutBuffer.Count)
                            {
                                myOutBuffer[i] = FloatComplex.FromPolar(Convert.ToSingle(sumMagSmooth), Convert.ToSingle(phaseDisplay));
                            }

                            i++;
                            displayCount++;
                            myBuffer.RemoveAt(0);
                        }
                        // After tracking each tail output, displayStop is set to the chunk's last
                        // input index.
                        displayStop = myStop;
                    }

                    // When the chunk wrote nothing, both markers move back by one; for example,
                    // displayStart 8 and displayStop 7 become 7 and 6.
                    if (displayCount == 0 && displayStart > 0)
                    {
                        displayStart = displayStart - 1;
                        displayStop = displayStop - 1;
                    }
                }
            }
            catch
            {
                // Any failure, including an index past the end of a list, is replaced by this
                // CalException. It has a fixed message and no inner exception.
                throw new CalException("BaseCal.comPerformSmoothing: Problem in cal class");
            }
        }

        /// <summary>
        /// Handles a chunk of one point, where myStart equals myStop. Apart from rebuilding the
        /// buffer, it adds at most one input and makes at most one main output, plus the tail
        /// outputs when the point is the last one.
        /// </summary>
        public void comPerformSmoothing_1pt(List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer,
                                            List<FloatComplex> myBuffer, int nWindow, ref int displayStart, ref int displayStop,
                                            int myStart, int myStop, int nPts,
                                            int myTrace)
        {
            try
            {
                if (myStart == 0)
                {
                    smoothStartFlag[myTrace] = false;
                }
                double pi = System.Math.PI;
                DoubleVector myWindow = getSmoothingWindow(nWindow);

                int c = nWindow / 2; //cenentr of window ~ if nWindow=2, actually beginning of window
                int displayCount = 0;

                int maxDisplay;
                if (nWindow == 2)
                {
                    maxDisplay = 1;
                }
                else
                {
                    maxDisplay = (int)System.Math.Floor((double)nWindow / 2);
                }
                int endOffset = nPts - maxDisplay;

                // Before the centre, the buffer holds only copies of in[myStart]: c copies, then
                // myStart more, and the step below adds one more. With nWindow=5 that is never
                // more than 4, so no output is made. The flag makes the first call at or past the
                // centre rebuild the buffer.
                if (myStart < c)
                {
                    smoothStartFlag[myTrace] = true;
                    displayStart = 0;
                    displayStop = 0;
                    myBuffer.Clear();
                    for (int k = myStart - c; k < myStart; k++)
                    {
                        myBuffer.Add(myInBuffer[myStart]);
                    }
                    for (int k = 0; k < myStart; k++)
                    {
                        myBuffer.Add(myInBuffer[myStart]);
                    }
                }
                else if (nWindow > 1)
                {
                    // Restart at or past the centre. Unlike comPerformSmoothing, output restarts
                    // at index 0, and the buffer gets the mirrored prime plus every input up to
                    // myStart.
                    if (displayStart == myStart || myStart == 0 || smoothStartFlag[myTrace])
                    {
                        displayStart = 0;
                        displayStop = 0;
                        myBuffer.Clear();
                        for (int k = myStart - c; k < myStart; k++)
                        {
                            myBuffer.Add(myInBuffer[myStart - k]);
                        }
                        // After the c mirrored samples, in[0] up to in[myStart] are added. With
                        // nWindow=5 and myStart=2 the buffer is [2,1,0,1,2], already full, and it
                        // goes to output 0.
                        for (int k = 0; k <= myStart; k++)
                        {
                            myBuffer.Add(myInBuffer[k]);
                        }
                        smoothStartFlag[myTrace] = false;

                    }
                    else if (displayStart == 0 && myStart == c + 1)
                    {
                        displayStart = displayStop + 1;
                    }
                    else if (displayStop > displayStart)
                    {
                        displayStart = displayStop + 1;
                    }
                    else if (displayStop == displayStart && myStart >= c + 1)
                    {
                        displayStart = displayStop + 1;
                    }
                    else if ((displayStop == displayStart) && ((c * 2 == nWindow) && myStart >= c))
                    {
                        // This extra case is only for even windows: once myStart reaches c, a
                        // range that ends with displayStart equal to displayStop moves on by one.
                        displayStart = displayStop + 1;
                    }
                }

                // This step runs after whichever branch ran above, including the pre-centre fill.
                // It adds in[myStart] only if the buffer still has room.
                int i = displayStart;
                int n = myStart;
                if (myBuffer.Count < nWindow && n < nPts)
                    myBuffer.Add(myInBuffer[n]);

                // Records whether this single point produced an output.
                bool smoothExecuted = false;
                if (myBuffer.Count == nWindow)
                {
                    smoothExecuted = true;
                    displayStop = i;
                    DoubleComplexVector dvIn = new DoubleComplexVector(nWindow);
                    for (int j = 0; j < nWindow; j++)
                    {
                        dvIn[j] = (DoubleComplex)myBuffer[j];
                    }

                    DoubleVector magSmooth = NMath.Abs(dvIn);
                    magSmooth *= myWindow;
                    double sumMagSmooth = NMath.Sum(magSmooth);

                    DoubleVector phase =
                        NMath.Arg(dvIn);

                    DoubleVector phase_unwrapped;
                    unwrap_dj(phase, out phase_unwrapped, pi);

                    double phaseDisplay = 0;
                    if (i < maxDisplay)
                    {
                        phaseDisplay = NMath.Arg(myInBuffer[i]);
                    }
                    else
                    {
                        phase_unwrapped = phase_unwrapped * myWindow;
                        phaseDisplay = NMath.Sum(phase_unwrapped);
                    }

                    myOutBuffer[i] = FloatComplex.FromPolar(Convert.ToSingle(sumMagSmooth), Convert.ToSingle(phaseDisplay));

                    i++;
                    displayCount++;
                    myBuffer.RemoveAt(0);
                }

                // Same tail as comPerformSmoothing: maxDisplay + 1 mirrored passes, with writes at
                // or past myOutBuffer.Count skipped.
                if (myStop == nPts - 1)
                {
                    int j = 1;
                    for (n = endOffset; n <= nPts; n++)
                    {
                        myBuffer.Add(myInBuffer[nPts - 1 - j]);
                        j++;
                        displayStop = i;
                        DoubleComplexVector dvIn = new DoubleComplexVector(nWindow);
                        for (int k = 0; k < nWindow; k++)
                        {
                            dvIn[k] = (DoubleComplex)myBuffer[k];
                        }

                        DoubleVector magSmooth = NMath.Abs(dvIn);
                        magSmooth *= myWindow;
                        double sumMagSmooth = NMath.Sum(magSmooth);

                        DoubleVector phase =
                            NMath.Arg(dvIn);

                        DoubleVector phase_unwrapped;
                        unwrap_dj(phase, out phase_unwrapped, pi);

                        double phaseDisplay = 0;
                        if (i >= endOffset && i < myInBuffer.Count)
                        {
                            phaseDisplay = NMath.Arg(myInBuffer[i]);
                        }
                        else
                        {
                            phase_unwrapped = phase_unwrapped * myWindow;
                            phaseDisplay = NMath.Sum(phase_unwrapped);
                        }
                        if (i < myOutBuffer.Count)
                        {
                            myOutBuffer[i] = FloatComplex.FromPolar(Convert.ToSingle(sumMagSmooth), Convert.ToSingle(phaseDisplay));
                        }
                        i++;
                        displayCount++;
                        myBuffer.RemoveAt(0);
                    }
                    displayStop = myStop;
                }

                if (displayCount == 0 && displayStart > 0)
                {
                    if (smoothExecuted)
                    {
                        displayStart = displayStart - 1;
                        displayStop = displayStop - 1;
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.comPerformSmoothing: Problem in cal class");
            }
        }

        /// <summary>
        /// Returns the weighted mean of the unwrapped phase over the upper half of the window,
        /// indices maxDisplay to nWindow - 1. The window weights are rescaled to sum to 1 over that
        /// half. For nWindow=5, indices 2, 3 and 4 are used, and each weight is divided by w2 + w3
        /// + w4.
        /// </summary>
        private double smoothHalfPhase(DoubleVector phase_unwrapped, DoubleVector myWindow)
        {
            try
            {
                int nWindow = phase_unwrapped.Length;
                int maxDisplay = 0;
                if (nWindow == 2)
                {
                    maxDisplay = 1;
                }
                else
                {
                    maxDisplay = (int)System.Math.Floor((double)nWindow / 2);
                }
                // Doubling every weight cancels out in the division below, so the result does not
                // depend on it.
                myWindow = myWindow * 2;
                double ws = 0;
                for (int i = maxDisplay; i < nWindow; i++)
                {
                    ws = ws + myWindow[i];
                }
                // If the half-window weights sum to zero, this double division gives infinities or
                // NaN and does not throw.
                myWindow = myWindow / ws;
                ws = 0;
                for (int i = maxDisplay; i < nWindow; i++)
                {
                    ws = ws + myWindow[i] * phase_unwrapped[i];
                }
                return ws;
            }
            catch
            {
                throw new CalException("BaseCal.comPerformSmoothing-smoothHalfPhase: Problem in cal class");
            }
        }

        /// <summary>
        /// Lower-half counterpart of smoothHalfPhase, using indices 0 to maxDisplay inclusive. For
        /// nWindow=5 that is indices 0, 1 and 2. For nWindow=2, where maxDisplay is 1, it is the
        /// whole window.
        /// </summary>
        private double smoothHalfPhaseEnd(DoubleVector phase_unwrapped, DoubleVector myWindow)
        {
            try
            {
                int nWindow = phase_unwrapped.Length;
                int maxDisplay = 0;
                if (nWindow == 2)
                {
                    maxDisplay = 1;
                }
                else
                {
                    maxDisplay = (int)System.Math.Floor((double)nWindow / 2);
                    // Only windows wider than 2 are doubled. As in smoothHalfPhase, the factor is
                    // removed by the normalisation below.
                    myWindow = myWindow * 2;
                }
                double ws = 0;
                for (int i = 0; i <= maxDisplay; i++)
                {
                    ws = ws + myWindow[i];
                }
                myWindow = myWindow / ws;
                ws = 0;
                for (int i = 0; i <= maxDisplay; i++)
                {
                    ws = ws + myWindow[i] * phase_unwrapped[i];
                }
                return ws;
            }
            catch
            {
                throw new CalException("BaseCal.comPerformSmoothing-smoothHalfPhase: Problem in cal class");
            }
        }

        /// <summary>
        /// Estimates a group delay at each window centre with a least-squares line through the
        /// unwrapped phase in degrees against gdfreq. It writes -slope/360 into the real part of
        /// myInOut in place, so gdfreq must be indexed like myInOut. There is no mirrored prime:
        /// the first and last maxDisplay entries copy the nearest computed value.
        /// </summary>
        public void comPerformGDSimple(List<double> gdfreq, List<FloatComplex> myInOut,
                                        List<FloatComplex> myBuffer, int nWindow, ref int displayStart, ref int displayStop,
                                        int myStart, int myStop, int nPts)
        {
            try
            {
                double pi = System.Math.PI;

                int c = nWindow / 2;  //cenentr of window ~ if nWindow=2, actually beginning of window
                int displayCount = 0;
                double phaseDisplay = 0;
                int maxDisplay;
                if (nWindow == 2)
                {
                    maxDisplay = 1;
                }
                else
                {
                    maxDisplay = (int)System.Math.Floor((double)nWindow / 2);
                }
                DoubleVector phase_unwrapped;
                int endOffset = nPts - maxDisplay;

                if (nWindow > 1)
                {
                    // Restart on a new trace or a repeated chunk. The first output from index 0
                    // lands at maxDisplay, the centre of the first full window, so displayStart is
                    // raised to that.
                    if (displayStart == myStart || myStart == 0)
                    {
                        myBuffer.Clear();
                        displayStart = myStart;
                        if (myStart < maxDisplay)
                        {
                            displayStart = maxDisplay;
                        }
                        displayStop = myStart;
                    }
                    else if (displayStop > displayStart)
                    {
                        displayStart = displayStop + 1;
                    }

                    int i = displayStart;
                    // After a restart at 0 with nWindow=5, the window ending at n=4 writes index
                    // 2, so each myInOut[n] is read before any write reaches that index.
                    for (int n = myStart; n <= myStop; n++)
                    {
                        // Every input is buffered unprimed, so nWindow - 1 reads pass before the
                        // first output.
                        myBuffer.Add(myInOut[n]);
                        if (myBuffer.Count == nWindow)
                        {
                            displayStop = i;
                            DoubleVector myInput = new DoubleVector(nWindow);
                            for (int j = 0; j < nWindow; j++)
                            {
                                myInput[j] = NMath.Arg(myBuffer[j]);
                            }
                            unwrap_dj(myInput, out phase_unwrapped, pi);
                            // Unwrapped phase is converted to degrees.
                            phase_unwrapped = phase_unwrapped * 180 / Math.PI;

                            // Despite their names, these hold sums over the window, not means. The
                            // formulas below are the least-squares fit written with sums.
                            double meanx = 0, meany = 0, meanx2 = 0, meanxy = 0;
                            double meanPhase = 0;
                            // bufStart is the gdfreq index of the oldest buffered sample, so
                            // gdfreq[bufStart + j] pairs with buffer entry j.
                            int bufStart = n - nWindow + 1;
                            for (int j = 0; j < nWindow; j++)
                            {
                                meanx += gdfreq[bufStart + j];
                                meanPhase += phase_unwrapped[j];
                                meanx2 += gdfreq[bufStart + j] * gdfreq[bufStart + j];
                                meanxy += gdfreq[bufStart + j] * phase_unwrapped[j];
                            }
                            // den is N·Σx² − (Σx)². It is zero when every gdfreq value in the
                            // window is equal, and the double divisions then give infinity or NaN.
                            // b1 is the intercept and b2 the slope in degrees per unit of gdfreq.
                            double den = nWindow * meanx2 - (meanx * meanx);
                            double b1 = (meanx2 * meanPhase - meanx * meanxy) / den;
                            double b2 = (nWindow * meanxy - meanx * meanPhase) / den;
                            // The slope is negated and divided by 360 degrees; a slope of -720
                            // gives 2.
                            float GD_meters = (float)(-b2 / 360);

                            myInOut[i] = new FloatComplex(GD_meters, 0);
                            // At the first output, indices 0 to maxDisplay - 1 have no full window
                            // and take the same value. displayStart drops to 0 so that the
                            // reported range covers them.
                            if (i == maxDisplay)
                            {
                                for (int j = 0; j < maxDisplay; j++)
                                {
                                    myInOut[j] = new FloatComplex(GD_meters, 0);
                                }
                                displayStart = 0;
                            }

                            i++;
                            myBuffer.RemoveAt(0);
                        }
                    }

                    if (myStop == nPts - 1)
                    {
                        // On the last chunk, the final maxDisplay entries from endOffset copy the
                        // value at i - 1. If this call computed nothing, that is whatever
                        // myInOut[i - 1] already held.
                        float lastGD = myInOut[i-1].Real;
                        for (int j = endOffset; j < nPts; j++)
                        {
                            myInOut[j] = new FloatComplex(lastGD, 0);
                        }
                        displayStop = myStop;
                    }

                }
            }
            catch
            {
                throw new CalException("BaseCal.comPerformGDSimple: Problem in cal class");
            }
        }

        #endregion

        /// <summary>
        /// Same chunked flow and priming as comPerformSmoothing, but it smooths the real part only.
        /// Each output is the window-weighted sum of Re(z) over the window. Phase plays no part, so
        /// no unwrapping is done.
        /// </summary>
        public void comPerformSmoothingGD(List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer,
                                        List<FloatComplex> myBuffer, int nWindow, ref int displayStart, ref int displayStop,
                                        int myStart, int myStop, int nPts,
                                        int myTrace)
        {
            try
            {
                if (myStart == myStop)
                {
                    comPerformSmoothingGD_1pt(myInBuffer, myOutBuffer, myBuffer, nWindow, ref displayStart, ref displayStop,
                                            myStart, myStop, nPts, myTrace);
                    return;
                }

                if (myStart == 0)
                {
                    smoothStartFlag[myTrace] = false;
                }

                DoubleVector myWindow = getSmoothingWindow(nWindow);

                int c = nWindow / 2; //cenentr of window ~ if nWindow=2, actually beginning of window
                int displayCount = 0;

                int maxDisplay;
                if (nWindow == 2)
                {
                    maxDisplay = 1;
                }
                else
                {
                    maxDisplay = (int)System.Math.Floor((double)nWindow / 2);
                }
                int endOffset = nPts - maxDisplay;

                // As in comPerformSmoothing, a chunk that ends before the centre makes no output
                // and marks a restart from index 0.
                if (c > myStop)
                {
                    smoothStartFlag[myTrace] = true;
                    displayStart = 0;
                    displayStop = 0;
                }
                else if (nWindow > 1)
                {
                    if (displayStart == myStart || myStart == 0 || smoothStartFlag[myTrace])
                    {
                        if (smoothStartFlag[myTrace])
                            myStart = 0;
                        smoothStartFlag[myTrace] = false;
                        myBuffer.Clear();
                        for (int k = myStart - c; k < myStart; k++)
                        {
                            myBuffer.Add(myInBuffer[myStart - k]);
                        }
                        displayStart = myStart;
                        displayStop = myStart;
                    }
                    else if (displayStart == 0 && myStart == c + 1)
                    {
                        // Unlike comPerformSmoothing, there is no case for displayStop equal to
                        // displayStart. Such a chunk starts writing at the index the previous
                        // chunk last wrote.
                        displayStart = displayStop + 1;
                    }
                    else if (displayStop > displayStart)
                    {
                        displayStart = displayStop + 1;
                    }

                    int i = displayStart;
                    for (int n = myStart; n <= myStop; n++)
                    {
                        if (myBuffer.Count < nWindow && n < nPts)
                            myBuffer.Add(myInBuffer[n]);
                        if (myBuffer.Count == nWindow)
                        {
                            displayStop = i;
                            DoubleComplexVector dvIn = new DoubleComplexVector(nWindow);
                            for (int j = 0; j < nWindow; j++)
                            {
                                dvIn[j] = (DoubleComplex)myBuffer[j];
                            }

                            // displaying GD
                            DoubleVector groupDelay =
                                NMath.Real(dvIn);

                            groupDelay *= myWindow;
                            double sumGroupDelay = NMath.Sum(groupDelay);
                            double phaseDisplay = 0;

                            // FromPolar with angle 0 gives a real output equal to the weighted
                            // sum, sign included.
                            myOutBuffer[i] = FloatComplex.FromPolar(Convert.ToSingle(sumGroupDelay), Convert.ToSingle(phaseDisplay));

                            i++;
                            displayCount++;
                            myBuffer.RemoveAt(0);
                        }
                    }

                    if (myStop == nPts - 1)
                    {
                        int j = 1;
                        // The tail starts no later than displayStop, so when the main loop stopped
                        // short of endOffset, extra passes run. With nPts=10, nWindow=5 and
                        // displayStop 7, four passes add in8, in7, in6 and in5, and writes at or
                        // past myOutBuffer.Count are skipped.
                        if (endOffset > displayStop)
                        {
                            endOffset = displayStop;
                        }
                        for (int n = endOffset; n <= nPts; n++)
                        {
                            myBuffer.Add(myInBuffer[nPts - 1 - j]);
                            j++;
                            displayStop = i;
                            DoubleComplexVector dvIn = new DoubleComplexVector(nWindow);
                            for (int k = 0; k < nWindow; k++)
                            {
                                dvIn[k] = (DoubleComplex)myBuffer[k];
                            }

                            // displaying GD
                            DoubleVector groupDelay =
                                NMath.Real(dvIn);

                            groupDelay *= myWindow;
                            double sumGroupDelay = NMath.Sum(groupDelay);
                            double phaseDisplay = 0;
                            if (i < myOutBuffer.Count)
                            {
                                myOutBuffer[i] = FloatComplex.FromPolar(Convert.ToSingle(sumGroupDelay), Convert.ToSingle(phaseDisplay));
                            }

                            i++;
                            displayCount++;
                            myBuffer.RemoveAt(0);
                        }
                        displayStop = myStop;
                    }

                    if (displayCount == 0 && displayStart > 0)
                    {
                        displayStart = displayStart - 1;
                        displayStop = displayStop - 1;
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.comPerformSmoothing: Problem in cal class");
            }
        }

        /// <summary>
        /// Single-point form of comPerformSmoothingGD. Up to the centre it only rebuilds the buffer
        /// and makes no output. Later calls run the same restart, continuation, loop and tail logic
        /// as comPerformSmoothingGD.
        /// </summary>
        public void comPerformSmoothingGD_1pt(List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer,
                                            List<FloatComplex> myBuffer, int nWindow, ref int displayStart, ref int displayStop,
                                            int myStart, int myStop, int nPts,
                                            int myTrace)
        {
            try
            {
                if (myStart == 0)
                {
                    smoothStartFlag[myTrace] = false;
                }

                DoubleVector myWindow = getSmoothingWindow(nWindow);

                int c = nWindow / 2; //cenentr of window ~ if nWindow=2, actually beginning of window
                int displayCount = 0;

                int maxDisplay;
                if (nWindow == 2)
                {
                    maxDisplay = 1;
                }
                else
                {
                    maxDisplay = (int)System.Math.Floor((double)nWindow / 2);
                }
                int endOffset = nPts - maxDisplay;

                // Up to and including the centre, the buffer is rebuilt from the mirrored prime
                // plus in[0] up to in[myStart], and output restarts at 0.
                if (myStart <= c)
                {
                    // The flag is set and then cleared within this branch, so it always ends false
                    // here.
                    smoothStartFlag[myTrace] = true;
                    displayStart = 0;
                    displayStop = 0;
                    myBuffer.Clear();
                    for (int i = myStart - c; i < myStart; i++)
                    {
                        myBuffer.Add(myInBuffer[myStart - i]);
                    }
                    for (int i = 0; i <= myStart; i++)
                    {
                        myBuffer.Add(myInBuffer[i]);
                    }
                    smoothStartFlag[myTrace] = false;

                }

                else if (nWindow > 1)
                {
                    if (displayStart == myStart || myStart == 0 || smoothStartFlag[myTrace])
                    {
                        if (smoothStartFlag[myTrace])
                            myStart = 0;
                        smoothStartFlag[myTrace] = false;
                        myBuffer.Clear();
                        for (int k = myStart - c; k < myStart; k++)
                        {
                            myBuffer.Add(myInBuffer[myStart - k]);
                        }
                        displayStart = myStart;
                        displayStop = myStart;
                    }
                    else if (displayStart == 0 && displayStop == 0 && myStart == c + 1)
                    {
                        // For odd nWindow, the call just after a fill at myStart=c finds the
                        // buffer already full with the window centred on in[0], so output stays at
                        // index 0.
                        displayStart = 0;
                    }
                    else if (displayStart == 0 && myStart == c + 1)
                    {
                        // Same result when displayStop is not zero.
                        displayStart = 0;
                    }
                    else if (displayStop > displayStart)
                    {
                        displayStart = displayStop + 1;
                    }
                    else if ((displayStop == displayStart) && (myStart > (c + 1)))
                    {
                        // When the range holds one index, it moves past that index only once
                        // myStart is beyond c + 1.
                        displayStart = displayStop + 1;
                    }

                    int i = displayStart;
                    for (int n = myStart; n <= myStop; n++)
                    {
                        // Input is added only while the buffer has room. A buffer that is already
                        // full is smoothed without this call's sample.
                        if (myBuffer.Count < nWindow && n < nPts)
                            myBuffer.Add(myInBuffer[n]);

                        if (myBuffer.Count == nWindow)
                        {
                            displayStop = i;
                            DoubleComplexVector dvIn = new DoubleComplexVector(nWindow);
                            for (int j = 0; j < nWindow; j++)
                            {
                                dvIn[j] = (DoubleComplex)myBuffer[j];
                            }

                            // displaying GD
                            DoubleVector groupDelay =
                                NMath.Real(dvIn);

                            groupDelay *= myWindow;
                            double sumGroupDelay = NMath.Sum(groupDelay);
                            double phaseDisplay = 0;

                            myOutBuffer[i] = FloatComplex.FromPolar(Convert.ToSingle(sumGroupDelay), Convert.ToSingle(phaseDisplay));

                            i++;
                            displayCount++;
                            myBuffer.RemoveAt(0);
                        }
                    }

                    if (myStop == nPts - 1)
                    {
                        int j = 1;
                        for (int n = endOffset; n <= nPts; n++)
                        {
                            myBuffer.Add(myInBuffer[nPts - 1 - j]);
                            j++;
                            displayStop = i;
                            DoubleComplexVector dvIn = new DoubleComplexVector(nWindow);
                            for (int k = 0; k < nWindow; k++)
                            {
                                dvIn[k] = (DoubleComplex)myBuffer[k];
                            }

                            // displaying GD
                            DoubleVector groupDelay =
                                NMath.Real(dvIn);

                            groupDelay *= myWindow;
                            double sumGroupDelay = NMath.Sum(groupDelay);
                            double phaseDisplay = 0;
                            if (i < myOutBuffer.Count)
                            {
                                myOutBuffer[i] = FloatComplex.FromPolar(Convert.ToSingle(sumGroupDelay), Convert.ToSingle(phaseDisplay));
                            }

                            i++;
                            displayCount++;
                            myBuffer.RemoveAt(0);
                        }
                        displayStop = myStop;
                    }

                    if (displayCount == 0 && displayStart > 0)
                    {
                        displayStart = displayStart - 1;
                        displayStop = displayStop - 1;
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.comPerformSmoothing: Problem in cal class");
            }
        }

        #region SMOOTH_GOOD
        /// <summary>
        /// Variant of comPerformSmoothing with no restart flag or trace index. The magnitude is
        /// smoothed the same way, but the phase of every output, tail included, is the raw phase of
        /// in[i]. The tail is bounded by nPts instead of by a check on myOutBuffer.Count.
        /// </summary>
        public void comPerformSmoothing_good(List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer,
                                        List<FloatComplex> myBuffer, int nWindow, ref int displayStart, ref int displayStop,
                                        int myStart, int myStop, int nPts)
        {
            try
            {
                double pi = System.Math.PI;
                DoubleVector myWindow = getSmoothingWindow(nWindow);

                int c = nWindow / 2; //cenentr of window ~ if nWindow=2, actually beginning of window
                int displayCount = 0;

                int maxDisplay;
                if (nWindow == 2)
                {
                    maxDisplay = 1;
                }
                else
                {
                    maxDisplay = (int)System.Math.Floor((double)nWindow / 2);
                }
                int endOffset = nPts - maxDisplay;

                if (nWindow > 1)
                {
                    // Restart only on a new trace or a repeated chunk, with the same in[c] down to
                    // in[1] prime.
                    if (displayStart == myStart || myStart == 0)
                    {
                        myBuffer.Clear();
                        for (int k = myStart - c; k < myStart; k++)
                        {
                            myBuffer.Add(myInBuffer[myStart - k]);
                        }
                        displayStart = myStart;
                        displayStop = myStart;
                    }
                    else if (displayStart == 0 && myStart == c + 1)
                    {
                        displayStart = displayStop + 1;
                    }
                    else if (displayStop > displayStart)
                    {
                        displayStart = displayStop + 1;
                    }

                    int i = displayStart;
                    for (int n = myStart; n <= myStop; n++)
                    {
                        if (myBuffer.Count < nWindow && n < nPts)
                            myBuffer.Add(myInBuffer[n]);
                        if (myBuffer.Count == nWindow)
                        {
                            displayStop = i;
                            DoubleComplexVector dvIn = new DoubleComplexVector(nWindow);
                            for (int j = 0; j < nWindow; j++)
                            {
                                dvIn[j] = (DoubleComplex)myBuffer[j];
                            }

                            DoubleVector magSmooth = NMath.Abs(dvIn);
                            magSmooth *= myWindow;
                            double sumMagSmooth = NMath.Sum(magSmooth);

                            DoubleVector phase =
                                NMath.Arg(dvIn);
                            DoubleVector phase_unwrapped;
                            unwrap_dj(phase, out phase_unwrapped, pi);

                            phase_unwrapped *= myWindow;
                            // The output phase comes straight from in[i], so myInBuffer must reach
                            // every output index.
                            double phaseDisplay = NMath.Arg(myInBuffer[i]);

                             myOutBuffer[i] = FloatComplex.FromPolar(Convert.ToSingle(sumMagSmooth), Convert.ToSingle(phaseDisplay));

                            i++;
                            displayCount++;
                            myBuffer.RemoveAt(0);
                        }
                    }

                    if (myStop == nPts - 1)
                    {
                        int j = 1;
                        // At most maxDisplay tail passes run here, stopping once the last output
                        // index is written.
                        for (int n = endOffset; n < nPts && i < nPts; n++)
                        {
                            myBuffer.Add(myInBuffer[nPts - 1 - j]);
                            j++;
                            displayStop = i;
                            DoubleComplexVector dvIn = new DoubleComplexVector(nWindow);
                            for (int k = 0; k < nWindow; k++)
                            {
                                dvIn[k] = (DoubleComplex)myBuffer[k];
                            }

                            DoubleVector magSmooth = NMath.Abs(dvIn);
                            magSmooth *= myWindow;
                            double sumMagSmooth = NMath.Sum(magSmooth);

                            DoubleVector phase =
                                NMath.Arg(dvIn); ;
                            DoubleVector phase_unwrapped;
                            unwrap_dj(phase, out phase_unwrapped, pi);
                            phase_unwrapped *= myWindow;
                            // The loop test keeps i below nPts, so in[i] and out[i] stay in range
                            // when both lists hold nPts entries.
                            double phaseDisplay = NMath.Arg(myInBuffer[i]);
                            myOutBuffer[i] = FloatComplex.FromPolar(Convert.ToSingle(sumMagSmooth), Convert.ToSingle(phaseDisplay));
                            i++;
                            displayCount++;
                            myBuffer.RemoveAt(0);
                        }
                        displayStop = myStop;
                    }

                    if (displayCount == 0 && displayStart > 0)
                    {
                        displayStart = displayStart - 1;
                        displayStop = displayStop - 1;
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.comPerformSmoothing: Problem in cal class");
            }
        }
        #endregion

        /// <summary>
        /// Returns the Gaussian window for myPts points. When m_HashTable holds it under
        /// "SMOOTHING_" plus the width, that stored window is returned. Otherwise it is computed by
        /// myTD.calcNormalizedWindow and handed to NewDataIn under that key. The smoothing methods
        /// other than comPerformGDSimple fetch their window here.
        /// </summary>
        private DoubleVector getSmoothingWindow(int myPts)
        {
            try
            {
                string Key = "SMOOTHING_" + myPts.ToString();
                DoubleVector myVector;
                if (m_HashTable.ContainsKey(Key))
                {
                    myVector = (DoubleVector)m_HashTable[Key];
                    return myVector;
                }
                myVector = myTD.calcNormalizedWindow(myPts, MTEnum.TDWindowShapeEnum.Gaussian);
                NewDataIn(Key, ref myVector);
                return myVector;
            }
            catch
            {
                throw new CalException("BaseCal.getSmoothingWindow: Problem in cal class");
            }
        }
        /// <summary>
        /// Dispatches by port count: exactly 2 ports go to PerformFlexCorrection_2, and any other
        /// count goes to PerformFlexCorrection_4. The selection map is passed to whichever one
        /// runs.
        /// </summary>
        public void PerformFlexCorrection(IDictionary<MTEnum.ResponseEnum, bool> myFlexCalSelection)
        {
            if (NPorts == 2)
            {
                PerformFlexCorrection_2(myFlexCalSelection);
            }
            else
            {
                PerformFlexCorrection_4(myFlexCalSelection);
            }
        }
    }
}
