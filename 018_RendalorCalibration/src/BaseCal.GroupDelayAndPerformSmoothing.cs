/*
 * Computes group delay from complex measurement samples and hands trace smoothing on to
 * comPerformSmoothing or comPerformSmoothingGD. Group delay comes from a least-squares line fitted
 * to unwrapped phase against frequency over a sliding window of samples. The group-delay routines
 * run chunk by chunk over a sweep, one call per consecutive [myStart, myStop] range. Between calls
 * the window is carried by the same myBuffer, the by-ref displayStart/displayStop, and per-trace
 * fields such as GDStartFlag. A chunk that starts at 0 restarts the window, one-point chunks go to
 * comPerformGD_1pt, and the chunk that ends at nPts - 1 also fills the tail of the output. The
 * PerformSmoothing overloads read point counts and smoothing settings from channelAccessPoint;
 * when no buffers are given, they smooth the trace's InOutData through a copy and write back only
 * the reported range.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
     public partial class BaseCal
    {
        /// <summary>
        /// Copies given input array to given output phase array within given bounds.
        /// </summary>
        /// <param name="myInBuffer">Input array.</param>
        /// <param name="myPhaseBuffer">Output phase array.</param>
        /// <param name="myStart">Start position in the array.</param>
        /// <param name="myStop">End position in the array.</param>
        private void copyInPhase(List<FloatComplex> myInBuffer, List<FloatComplex> myPhaseBuffer,  int myStart, int myStop)
        {
            // Both bounds are inclusive, so myStop must be a valid index in both lists. Only this
            // range of myPhaseBuffer is overwritten, and entries outside it keep whatever they
            // held before.
            for (int i = myStart; i <= myStop; ++i)
            {
                myPhaseBuffer[i] = myInBuffer[i];
            }
        }


         ///<summary>
        ///common Groupdelay routine for Standard Analyzer. Used for Normal/Smoothing/GD
        ///</summary>
        ///<param name="gdfreq">frequency application data of current Sweep.</param>
        ///<param name="myInBuffer">collection of all meas. phase</param>
        ///<param name="myOutBuffer">collection of all meas. phase for the trace being processed</param>
        ///<param name="myBuffer">toekn buffer to hold group of phase measurements that result in a single group delay point.</param>
        ///<param name="nWindow">Number of points in each group over with a group delay measurement is made.</param>
        ///<param name="displayStart">byRef Variable to hold the index in the out data, in which first group delay measurements is made for this chunk of sweep.</param>
        ///<param name="displayStop">byRef Variable to hold the last index of out data, where a group delay measurement has been used for this chunk of the sweep.</param>
        ///<param name="myStart">Start index in the meas data for this chunk of the sweep</param>
        ///<param name="myStop">End index of the Meas data for this chunk of the sweep</param>
        ///<param name="nPts">No. of points in the Application space</param>
        ///<param name="myTrace">current trace index</param>
        public void comPerformGD_1pt(List<double> gdfreq, List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer, List<FloatComplex> myBuffer,
                         int nWindow, ref int displayStart, ref int displayStop, int myStart, int myStop, int nPts, int myTrace)
        {

            // Any exception raised inside, such as an index past the end of gdfreq, myInBuffer or
            // myOutBuffer, is replaced by a CalException with a fixed message. The original
            // exception type and stack are not passed on.
            try
            {
                if (myStart == 0)
                {
                    GDStartFlag[myTrace] = false;
                }

                double pi = 3.141592653589793;
                // wind_size is half the window, rounded down by integer division: nWindow 7 gives
                // 3, and nWindow 3 gives 1. It sets how many samples a fresh window needs before
                // its first fit, with a floor of 2 applied below.
                int wind_size = nWindow / 2;
                double t;
                int counter = 0;
                int num_avg;
                if (nWindow == 2)
                {
                    num_avg = 1;
                }
                else
                {
                    num_avg = (int)System.Math.Floor(nWindow / 2.0);
                }

                // A one-point chunk at index 0 starts a new sweep. The window buffer is emptied,
                // both display indices go to 0 and only the first sample is stored. No delay is
                // written yet, because a line fit needs at least two samples, and GDStartFlag ends
                // false.
                if ((myStart == 0))
                {
                    GDStartFlag[myTrace] = true;
                    displayStart = 0;
                    displayStop = 0;

                    myBuffer.Clear();
                    displayStart = myStart;
                    displayStop = myStart;
                    myBuffer.Add((myInBuffer[0]));
                    GDStartFlag[myTrace] = false;

                }
                else if ((nWindow > 1) )
                {
                    int wind_num;
                    // The window restarts when the chunk begins at displayStart, at index 0, or
                    // when this trace's GDStartFlag is set. A set flag also moves myStart back to
                    // 0, so buffering begins again from the first sample of the sweep.
                    if (displayStart == myStart || myStart == 0 || GDStartFlag[myTrace])
                    {
                        if (GDStartFlag[myTrace])
                        {
                            myStart = 0;
                        }
                        GDStartFlag[myTrace] = false;
                        myBuffer.Clear();
                        displayStart = myStart;
                        displayStop = myStart;
                        // A fresh window makes its first fit once it holds wind_size samples, but
                        // never fewer than 2, because the slope formula needs two frequencies. For
                        // example, nWindow 3 gives wind_size 1, which is raised to 2.
                        wind_num = wind_size;
                        if (wind_num < 2)
                        {
                            wind_num = 2;
                        }
                    }
                    else
                    {
                        // This branch continues a sweep with the buffer carried over from the
                        // previous call. If the buffer is already at least wind_size long, the
                        // next fit happens as soon as one more sample is added (wind_num = Count +
                        // 1). Otherwise the buffer keeps filling toward wind_size.
                        if (myBuffer.Count >= wind_size)
                        {
                            wind_num = myBuffer.Count + 1;
                        }
                        else
                        {
                            wind_num = wind_size;
                            if (wind_num < 2)
                            {
                                wind_num = 2;
                            }
                        }

                        // These cases place displayStart for this chunk's output. It stays 0 when
                        // nothing has moved past index 0 and this chunk starts at wind_size + 1.
                        // Otherwise it moves to the index after the last written displayStop, both
                        // when displayStop is ahead of displayStart and when the two are equal
                        // with myStart past wind_size + 1.
                        if (displayStart == 0 && displayStop == 0 && myStart == (wind_size + 1))
                        {
                            displayStart = 0;
                        }
                        else if (displayStart == 0 && myStart == (wind_size + 1))
                        {
                            displayStart = 0;
                        }
                        else if (displayStop > displayStart)
                        {
                            displayStart = displayStop + 1;
                        }
                        else if (displayStop == displayStart && myStart > (wind_size + 1))
                        {
                            displayStart = displayStop + 1;
                        }
                    }

                    // Output is written at dp, taken from the display indices and not from the
                    // input index. The delay values therefore trail the input points while the
                    // window is filling.
                    int dp = displayStart;
                    int m_pt = myStart;
                    // Only this chunk's single sample is appended, and only while the buffer holds
                    // fewer than nWindow samples.
                    if (myBuffer.Count < nWindow)
                    {
                        myBuffer.Add(myInBuffer[m_pt]);
                    }

                    // A fit runs only when the buffer size equals wind_num exactly. Otherwise this
                    // call just stores the sample, writes nothing and leaves counter at 0, which
                    // triggers the step-back at the end.
                    if (myBuffer.Count == wind_num)
                    {
                        displayStop = dp;
                        var m_x = new DoubleVector(nWindow);
                        var m_y2u = new DoubleVector(nWindow);
                        var m_y2 = new DoubleVector(nWindow);
                        for (int i = 0; i < wind_num; i++)
                        {
                            // NMathFunctions.Arg gives each buffered sample's phase in radians.
                            // The vector is unwrapped and then scaled to degrees, which matches
                            // the division by 360 further down.
                            m_y2[i] = NMathFunctions.Arg(myBuffer[i]);
                        }

                        // The buffered samples stand for input indices m_pt - wind_num + 1 through
                        // m_pt, so their frequencies start at fsel1. For example, m_pt 10 and
                        // wind_num 4 use gdfreq[7] through gdfreq[10].
                        int fsel1 = m_pt - wind_num + 1;
                        for (int i = 0; i < wind_num; i++)
                        {
                            m_x[i] = gdfreq[fsel1 + i];
                        }

                        unwrap_dj(m_y2, out m_y2u, pi);
                        m_y2u = m_y2u * 180.0 / Math.PI;


                        // This is the ordinary least-squares slope, (n·Sxy − Sx·Sy) / (n·Sxx −
                        // Sx²). Take x = 0, 1, 2 and y = 0, −360, −720: Sx = 3, Sy = −1080, Sxx =
                        // 5 and Sxy = −1800. The denominator is 3·5 − 9 = 6, the numerator is
                        // −5400 + 3240 = −2160, and the slope is −360. If every frequency in the
                        // window is equal, the denominator is 0 and the double division yields a
                        // non-finite value rather than an exception.
                        double Sxx = 0.0, Sxy = 0.0, Sx = 0.0, Sy = 0.0;
                        for (int i = 0; i < wind_num; i++)
                        {
                            Sx += m_x[i];
                            Sy += m_y2u[i];
                            Sxx += m_x[i] * m_x[i];
                            Sxy += m_x[i] * m_y2u[i];
                        }
                        double denominator = wind_num * Sxx - Sx * Sx;
                        double saved1 = (wind_num * Sxy - Sx * Sy) / denominator;

                        // The delay is the negative phase slope divided by 360 degrees per cycle,
                        // so the slope of −360 from the example gives t = 1, in units reciprocal
                        // to gdfreq. Only the real part of the stored FloatComplex carries the
                        // delay.
                        t = -saved1 / 360.0;
                        // The bound check keeps the write inside nPts points. dp and counter still
                        // advance even when the write is skipped.
                        if (dp < nPts)
                        {
                            myOutBuffer[dp] = new FloatComplex(t, 0);
                        }
                        dp = dp + 1;
                        counter = counter + 1;
                        // wind_num grows by one per fit, up to nWindow + 1, and at that size the
                        // oldest sample is dropped so the window slides forward by one input.
                        // wind_num is local, so this growth only matters to the end-of-sweep
                        // section below. The next call derives wind_num again from myBuffer.Count.
                        if (wind_num <= nWindow)
                        {
                            wind_num = wind_num + 1;
                        }
                        if (wind_num == nWindow + 1)
                        {
                            myBuffer.RemoveAt(0);
                        }
                    }

                    // at the end of window 
                    if (myStop == nPts - 1)
                    {
                        // This section runs only when the chunk ends at the sweep's last point. It
                        // fills the output positions from dp onward, so the trace has a value at
                        // each index up to myStop.
                        int pt_end = dp;
                        wind_num = nWindow - 1;
                        // When nWindow is 2 or less, wind_num is below 2 and no fit is possible.
                        // The last computed delay is copied forward into every remaining index,
                        // and displayStop ends at myStop. Index 0 is skipped because it has no
                        // value before it to copy.
                        if (wind_num < 2)
                        {
                            for (m_pt = pt_end; m_pt <= myStop; m_pt++)
                            {
                                if (m_pt > 0)
                                {
                                    myOutBuffer[m_pt] = myOutBuffer[m_pt - 1];
                                }
                                displayStop = m_pt;
                                counter = counter + 1;
                            }
                        }
                        else
                        {
                            // Otherwise the tail loop covers indices pt_end to myStop - 1 and
                            // makes at most one fit per index. Each fit uses the current buffer,
                            // writes at dp and then drops the oldest sample, so the window shrinks
                            // by one each time. Once only 2 samples remain, no more are dropped
                            // and later passes refit the same two.
                            for (m_pt = pt_end; m_pt < myStop; m_pt++)
                            {


                                if (myBuffer.Count == wind_num)
                                {
                                    displayStop = dp;
                                    var m_x = new DoubleVector(nWindow);
                                    var m_y2u = new DoubleVector(nWindow);
                                    var m_y2 = new DoubleVector(nWindow);
                                    for (int i = 0; i < wind_num; i++)
                                    {
                                        m_y2[i] = NMathFunctions.Arg(myBuffer[i]); 
                                    }

                                    // In the tail, the frequencies are taken from gdfreq starting
                                    // at myStop - wind_num, measured from the sweep's last index
                                    // rather than from m_pt.
                                    int fsel1 = myStop - wind_num;
                                    for (int i = 0; i < (wind_num); i++)
                                    {
                                        m_x[i] = gdfreq[fsel1 + i];
                                    }

                                    unwrap_dj(m_y2, out m_y2u, pi);
                                    m_y2u = m_y2u * 180.0 / Math.PI;


                                    double Sxx = 0.0, Sxy = 0.0, Sx = 0.0, Sy = 0.0;
                                    for (int i = 0; i < wind_num; i++)
                                    {
                                        Sx += m_x[i];
                                        Sy += m_y2u[i];
                                        Sxx += m_x[i] * m_x[i];
                                        Sxy += m_x[i] * m_y2u[i];
                                    }
                                    double denominator = wind_num * Sxx - Sx * Sx;
                                    double saved1 = (wind_num * Sxy - Sx * Sy) / denominator;
                                    t = -saved1 / 360.0;
                                    if (dp < nPts)
                                    {
                                        myOutBuffer[dp] = new FloatComplex(t, 0);
                                    }
                                    dp = dp + 1;
                                    counter = counter + 1;
                                    if (myBuffer.Count > 2)
                                    {
                                        myBuffer.RemoveAt(0);
                                        wind_num = myBuffer.Count;
                                    }
                                }
                            }
                            // After the tail fits, the index at dp is filled by copying the delay
                            // before it, so the last output point repeats its neighbour.
                            // displayStop is then set to the sweep's last index.
                            if (dp > 0)
                            {
                                myOutBuffer[dp] = myOutBuffer[dp - 1];
                            }
                            displayStop = myStop;
                        }
                    }
                    // When this call wrote no delay and displayStart is above 0, both display
                    // indices move back by one, so the reported range begins one index earlier.
                    if (counter == 0 && displayStart > 0)
                    {
                        displayStart = displayStart - 1; displayStop = displayStop - 1;
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.comPerformGD: Problem in cal class");
            }
        }


        /// <summary>
        ///common Groupdelay routine for Standard Analyzer. Used for Normal/Smoothing/GD
        /// </summary>
        /// <param name="gdfreq">freqeunct application data of current Sweep.</param>
        /// <param name="myInBuffer">collection of all meas. phase</param>
        /// <param name="myOutBuffer">collection of all meas. GD for the trace being processed</param>
        /// <param name="myBuffer">toekn buffer to hold group of phase measurements that result in a single group delay point.</param>
        /// <param name="nWindow">Number of points in each group over with a group delay measurement is made.</param>
        /// <param name="displayStart">byRef Variable to hold the index in the out data, in which first group delay measurements is made for this chunk of sweep.</param>
        /// <param name="displayStop">byRef Variable to hold the last index of out data, where a group delay measurement has been used for this chunk of the sweep.</param>
        /// <param name="myStart">Start index in the meas data for this chunk of the sweep</param>
        /// <param name="myStop">End index of the Meas data for this chunk of the sweep</param>
        /// <param name="nPts">No. of points in the Application space</param>
        /// <param name="myTrace">current trace index</param>
        public void comPerformGD_old(List<double> gdfreq, List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer, List<FloatComplex> myBuffer,
                                    int nWindow, ref int displayStart, ref int displayStop, int myStart, int myStop, int nPts, int myTrace)
        {
            try
            {
                // The whole one-point chunk is handed over, including its index-0 reset, and none
                // of the code below runs for it.
                if (myStart == myStop)  //for one point go to dedicated routine
                {
                    comPerformGD_1pt(gdfreq, myInBuffer, myOutBuffer, myBuffer, nWindow, ref displayStart, ref displayStop, myStart, myStop, nPts, myTrace);
                    return;
                }
                // Clearing GDStartFlag at index 0 means a sweep start never forces myStart back
                // below. The window is reset anyway, because myStart == 0 satisfies the restart
                // condition.
                if (myStart == 0)
                {
                    GDStartFlag[myTrace] = false;
                }

                double pi = 3.141592653589793;
                // wind_size and the floor of 2 on wind_num work as in comPerformGD_1pt. nWindow 5
                // gives wind_size 2, so a fresh window makes its first fit after two samples.
                int wind_size = nWindow / 2;
                double t;
                int counter = 0;
                int num_avg;
                if (nWindow == 2)
                {
                    num_avg = 1;
                }
                else
                {
                    num_avg = (int)System.Math.Floor(nWindow / 2.0);
                }

                if ((myStart == 0) && (myStop == myStart))
                {
                    GDStartFlag[myTrace] = true;
                    displayStart = 0;
                    displayStop = 0;

                }
                else if ((nWindow > 1))
                {
                    int wind_num;
                    // The restart and continuation rules match comPerformGD_1pt. A chunk starting
                    // at displayStart or at 0, or a set GDStartFlag, empties the buffer and aligns
                    // both display indices with myStart.
                    if (displayStart == myStart || myStart == 0 || GDStartFlag[myTrace])
                    {
                        if (GDStartFlag[myTrace])
                        {
                            myStart = 0;
                        }
                        GDStartFlag[myTrace] = false;
                        myBuffer.Clear();
                        displayStart = myStart;
                        displayStop = myStart;
                        wind_num = wind_size;
                        if (wind_num < 2)
                        {
                            wind_num = 2;
                        }
                    }
                    else
                    {
                        if (myBuffer.Count >= wind_size)
                        {
                            wind_num = myBuffer.Count + 1;
                        }
                        else
                        {
                            wind_num = wind_size;
                            if (wind_num < 2)
                            {
                                wind_num = 2;
                            }
                        }

                        // The continuation cases here are fewer than in comPerformGD_1pt. When
                        // output is still at 0 and the chunk starts at wind_size + 1, displayStart
                        // moves to displayStop + 1. When displayStop equals displayStart at a
                        // later start, displayStart is left unchanged.
                        if (displayStart == 0 && myStart == (wind_size + 1))
                        {
                            displayStart = displayStop + 1;
                        }
                        else if (displayStop > displayStart)
                        {
                            displayStart = displayStop + 1;
                        }
                    }

                    int dp = displayStart;
                    // Every input point in the chunk is appended, and a fit is made whenever the
                    // buffer size reaches wind_num. Take nWindow 5 starting at index 0. Inputs 1,
                    // 2 and 3 write outputs 0, 1 and 2 from inputs 0..1, 0..2 and 0..3. wind_num
                    // then reaches 5 and input 0 is dropped, so input 4 only refills the buffer.
                    // From input 5 on, each input writes one output two places behind it: input 5
                    // writes output 3 from inputs 1..5.
                    for (int m_pt = myStart; m_pt <= myStop; m_pt++)
                    {
                        if (myBuffer.Count < nWindow)
                        {
                            myBuffer.Add(myInBuffer[m_pt]);
                        }

                        if (myBuffer.Count == wind_num)
                        {
                            displayStop = dp;
                            var m_x = new DoubleVector(nWindow);
                            var m_y2u = new DoubleVector(nWindow);
                            var m_y2 = new DoubleVector(nWindow);
                            for (int i = 0; i < wind_num; i++)
                            {
                                m_y2[i] = NMathFunctions.Arg(myBuffer[i]);
                            }

                            // The window's frequencies start at m_pt - wind_num + 1, so they line
                            // up with the samples currently held in the buffer.
                            int fsel1 = m_pt - wind_num + 1;
                            for (int i = 0; i < wind_num; i++)
                            {
                                m_x[i] = gdfreq[fsel1 + i];
                            }
                            // The phase is unwrapped across the buffered window and converted from
                            // radians to degrees, so the slope below is in degrees per frequency
                            // unit.
                            unwrap_dj(m_y2, out m_y2u, pi);
                            m_y2u = m_y2u * 180.0 / Math.PI;

                           
                            // This is the same least-squares slope and delay conversion as in
                            // comPerformGD_1pt, written at dp only when dp is below nPts.
                            double Sxx = 0.0, Sxy = 0.0, Sx = 0.0, Sy = 0.0;
                            for (int i = 0; i < wind_num; i++)
                            {
                                Sx += m_x[i];
                                Sy += m_y2u[i];
                                Sxx += m_x[i] * m_x[i];
                                Sxy += m_x[i] * m_y2u[i];
                            }
                            double denominator = wind_num * Sxx - Sx * Sx;
                            double saved1 = (wind_num * Sxy - Sx * Sy) / denominator;
                            t = -saved1 / 360.0;
                            if (dp < nPts)
                            {
                                myOutBuffer[dp] = new FloatComplex(t, 0);
                            }
                            dp++;
                            counter++;
                            // wind_num is capped at nWindow. Once it reaches the cap, every fit
                            // drops the oldest sample, leaving nWindow - 1 in the buffer, so the
                            // next append fills it again and triggers the next fit.
                            if (wind_num < nWindow)
                            {
                                wind_num++;
                            }
                            if (wind_num == nWindow)
                            {
                                myBuffer.RemoveAt(0);
                            }
                        }
                    }

                    // at the end of window 
                    if (myStop == nPts - 1)
                    {
                        // Following the nWindow 5 example to the last chunk: the main loop leaves
                        // dp at myStop - 1 and inputs myStop - 3 through myStop in the buffer. The
                        // tail loop then makes one fit from those four samples at output myStop -
                        // 1, and the copy after the loop fills myStop.
                        int pt_end = dp;
                        wind_num = nWindow - 1;
                        if (wind_num < 2)
                        {
                            for (int m_pt = pt_end; m_pt <= myStop; m_pt++)
                            {
                                if (m_pt > 0)
                                {
                                    myOutBuffer[m_pt] = myOutBuffer[m_pt - 1];
                                }
                                displayStop = m_pt;
                                counter++;
                            }
                        }
                        else
                        {
                            for (int m_pt = pt_end; m_pt < myStop; m_pt++)
                            {


                                if (myBuffer.Count == wind_num)
                                {
                                    displayStop = dp;
                                    var m_x = new DoubleVector(nWindow);
                                    var m_y2u = new DoubleVector(nWindow);
                                    var m_y2 = new DoubleVector(nWindow);
                                    for (int i = 0; i < wind_num; i++)
                                    {
                                        m_y2[i] = NMathFunctions.Arg(myBuffer[i]); 
                                    }

                                    int fsel1 = myStop - wind_num;
                                    for (int i = 0; i < (wind_num); i++)
                                    {
                                        m_x[i] = gdfreq[fsel1 + i];
                                    }

                                    unwrap_dj(m_y2, out m_y2u, pi);
                                    m_y2u *= 180.0 / Math.PI;

                         
                                    double Sxx = 0.0, Sxy = 0.0, Sx = 0.0, Sy = 0.0;
                                    for (int i = 0; i < wind_num; i++)
                                    {
                                        Sx += m_x[i];
                                        Sy += m_y2u[i];
                                        Sxx += m_x[i] * m_x[i];
                                        Sxy += m_x[i] * m_y2u[i];
                                    }
                                    double denominator = wind_num * Sxx - Sx * Sx;
                                    double saved1 = (wind_num * Sxy - Sx * Sy) / denominator;

                                    t = -saved1 / 360.0;
                                    if (dp < nPts)
                                    {
                                        myOutBuffer[dp] = new FloatComplex(t, 0);
                                    }
                                    dp++;
                                    counter++;
                                    // Each tail fit drops the oldest sample and sets wind_num to
                                    // the new count, so the next pass matches again. This stops at
                                    // 2 samples, which keeps at least two points in every fit.
                                    if (myBuffer.Count > 2)
                                    {
                                        myBuffer.RemoveAt(0);
                                        wind_num = myBuffer.Count;
                                    }
                                }
                            }
                            if (dp > 0)
                            {
                                myOutBuffer[dp] = myOutBuffer[dp - 1];
                            }
                            displayStop = myStop;
                        }
                    }
                    // This is the same step-back as in comPerformGD_1pt when this call wrote no
                    // delay value.
                    if (counter == 0 && displayStart > 0)
                    {
                        displayStart = displayStart - 1; displayStop = displayStop - 1;
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.comPerformGD: Problem in cal class");
            }
        }

        /// <summary>
        ///common Groupdelay routine for Standard Analyzer. Used for Normal/Smoothing/GD
        /// </summary>
        /// <param name="gdfreq">freqeunct application data of current Sweep.</param>
        /// <param name="myInBuffer">collection of all meas. phase</param>
        /// <param name="myOutBuffer">collection of all meas. GD for the trace being processed</param>
        /// <param name="myBuffer">toekn buffer to hold group of phase measurements that result in a single group delay point.</param>
        /// <param name="nWindow">Number of points in each group over with a group delay measurement is made.</param>
        /// <param name="displayStart">byRef Variable to hold the index in the out data, in which first group delay measurements is made for this chunk of sweep.</param>
        /// <param name="displayStop">byRef Variable to hold the last index of out data, where a group delay measurement has been used for this chunk of the sweep.</param>
        /// <param name="myStart">Start index in the meas data for this chunk of the sweep</param>
        /// <param name="myStop">End index of the Meas data for this chunk of the sweep</param>
        /// <param name="nPts">No. of points in the Application space</param>
        /// <param name="myTrace">current trace index</param>
        public void comPerformGD(List<double> gdfreq, List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer, List<FloatComplex> myBuffer,
                                    int nWindow, ref int displayStart, ref int displayStop, int myStart, int myStop, int nPts, int myTrace)
        {
            try
            {
                // The per-trace phase copy is rebuilt from the whole input when it is missing or
                // its length differs from nPts. Then only this chunk's range is refreshed from
                // myInBuffer, so indices past myStop keep values from that first copy or from an
                // earlier call.
                if (myPhaseBuffer[myTrace] == null || myPhaseBuffer[myTrace].Count != nPts)
                {
                    myPhaseBuffer[myTrace] = new List<FloatComplex>(myInBuffer);
                }
                copyInPhase( myInBuffer, myPhaseBuffer[myTrace], myStart, myStop);

                // The phase copy is refreshed even for a one-point chunk before it is handed over
                // to comPerformGD_1pt.
                if (myStart == myStop)  //for one point go to dedicated routine
                {
                    comPerformGD_1pt(gdfreq, myInBuffer, myOutBuffer, myBuffer, nWindow, ref displayStart, ref displayStop, myStart, myStop, nPts, myTrace);
                    return;
                }
                if (myStart == 0)
                {
                    GDStartFlag[myTrace] = false;
                }

                int wind_size = nWindow / 2;

                double t;
                // The whole per-trace phase list is unwrapped on every call into myPhase, which is
                // indexed by input position. The fits below read phase from myPhase by input
                // index; myBuffer only counts samples to decide when a fit is due.
                List<double> myPhase = new List<double>(myInBuffer.Count);

                unwrap_dj_fast(myPhaseBuffer[myTrace], myPhase);

                int counter = 0;
                int num_avg;
                if (nWindow == 2)
                {
                    num_avg = 1;
                }
                else
                {
                    num_avg = (int)System.Math.Floor(nWindow / 2.0);
                }

                if ((myStart == 0) && (myStop == myStart))
                {
                    GDStartFlag[myTrace] = true;
                    displayStart = 0;
                    displayStop = 0;

                }
                else if ((nWindow > 1)  )
                {
                    int wind_num;
                    // The restart conditions match the other routines. The display-start cases
                    // match comPerformGD_1pt, except that output still at 0 with a start at
                    // wind_size + 1 moves to displayStop + 1.
                    if (displayStart == myStart || myStart == 0 || GDStartFlag[myTrace])
                    {
                        if (GDStartFlag[myTrace])
                        {
                            myStart = 0;
                        }
                        GDStartFlag[myTrace] = false;
                        myBuffer.Clear();
                        displayStart = myStart;
                        displayStop = myStart;
                        wind_num = wind_size;
                        if (wind_num < 2)
                        {
                            wind_num = 2;
                        }
                    }
                    else
                    {
                        if (myBuffer.Count >= wind_size)
                        {
                            wind_num = myBuffer.Count + 1;
                        }
                        else
                        {
                            wind_num = wind_size;
                            if (wind_num < 2)
                            {
                                wind_num = 2;
                            }
                        }

                        if (displayStart == 0 && myStart == (wind_size + 1))
                        {
                            displayStart = displayStop + 1;
                        }
                        else if (displayStop > displayStart)
                        {
                            displayStart = displayStop + 1;
                        }
                        else if (displayStop == displayStart && myStart > (wind_size + 1))
                        {
                            displayStart = displayStop + 1;
                        }
                    }

                    int dp = displayStart;
                    // This loop follows the same fill-and-fit rule as comPerformGD_old, but the
                    // oldest sample is dropped only once the buffer really holds nWindow samples.
                    // With nWindow 5 from index 0, inputs 1, 2 and 3 write outputs 0 to 2, and
                    // input 4 writes output 3 from inputs 0..4. Each later input then writes one
                    // output one place behind it.
                    for (int m_pt = myStart; m_pt <= myStop; m_pt++)
                    {
                        if (myBuffer.Count < nWindow)
                        {
                            myBuffer.Add(myInBuffer[m_pt]);
                        }

                        if (myBuffer.Count == wind_num)
                        {
                            displayStop = dp;
                           
                            // fsel1 is the window's first input index. The sums run over myPhase
                            // at fsel1 through fsel1 + wind_num - 1, which is the same range as
                            // the buffered samples.
                            int fsel1 = m_pt - wind_num + 1;
                            double Sxx = 0.0, Sxy = 0.0, Sx = 0.0, Sy = 0.0, x = 0;
                            if (fsel1 <= myStop)
                            {

                                for (int i = 0; i < wind_num; i++)
                                {
                                    // Dividing frequencies by 1e9 makes the fitted slope 1e9 times
                                    // larger, and dividing t by 1e9 when writing the output undoes
                                    // that. For example, a phase fall of 360 per 1e9 in gdfreq
                                    // fits as a slope of −360, gives t = 1, and is stored as 1e-9.
                                    x = gdfreq[fsel1 + i] / 1.0e9;
                                    Sx += x;
                                    Sy += myPhase[fsel1 + i];
                                    Sxx += x * x;
                                    Sxy += x * myPhase[fsel1 + i];
                                }
                                // The four sums are kept per trace, together with lastfreq and
                                // lastphase for the window's first point. That lets a later window
                                // be formed by adding its newest point and subtracting the point
                                // that leaves.
                                Sx_saved[myTrace] = Sx;
                                Sy_saved[myTrace] = Sy;
                                Sxx_saved[myTrace] = Sxx;
                                Sxy_saved[myTrace] = Sxy;
                            }
                            else  //use the saved sums of the previous window
                            {
                                x = gdfreq[fsel1 + wind_num - 1] / 1.0e9;
                                double y2 = myPhase[fsel1 + wind_num - 1];
                                Sx = Sx_saved[myTrace] + x - lastfreq[myTrace];
                                Sy = Sy_saved[myTrace] + y2 - lastphase[myTrace];
                                Sxx = Sxx_saved[myTrace] + x*x - lastfreq[myTrace]*lastfreq[myTrace];
                                Sxy = Sxy_saved[myTrace] + x*y2 - lastfreq[myTrace]*lastphase[myTrace];
                                //these are the new saved values
                                Sx_saved[myTrace] = Sx;
                                Sy_saved[myTrace] = Sy;
                                Sxx_saved[myTrace] = Sxx;
                                Sxy_saved[myTrace] = Sxy;
                            }
                            double denominator = wind_num * Sxx - Sx * Sx;
                            double saved1 = (wind_num * Sxy - Sx * Sy) / denominator;

                            // After each fit, lastfreq and lastphase hold the first point of the
                            // window just fitted. They are scaled the same way as the sums.
                            lastfreq[myTrace] = gdfreq[fsel1] / 1.0e9;
                            lastphase[myTrace] = myPhase[fsel1];

                            t = -saved1 / 360.0;
                            if (dp < nPts)
                            {
                                myOutBuffer[dp] = new FloatComplex(t / 1.0e9, 0);
                            }
                            dp = dp + 1;
                            counter = counter + 1;
                            if (wind_num < nWindow)
                            {
                                wind_num = wind_num + 1;
                            }
                            // The removal needs a full buffer as well as wind_num at nWindow. That
                            // is why input 4 in the example both fits and slides, instead of only
                            // refilling the buffer.
                            if (wind_num == nWindow && myBuffer.Count == nWindow)
                            {
                                myBuffer.RemoveAt(0);
                            }
                        }
                    }

                    // at the end of window 
                    if (myStop == nPts - 1)
                    {
                        int pt_end = dp;
                        wind_num = nWindow - 1;
                        if (wind_num < 2)
                        {
                            for (int m_pt = pt_end; m_pt <= myStop; m_pt++)
                            {
                                if (m_pt > 0)
                                {
                                    myOutBuffer[m_pt] = myOutBuffer[m_pt - 1];
                                }
                                displayStop = m_pt;
                                counter = counter + 1;
                            }
                        }
                        else
                        {
                            for (int m_pt = pt_end; m_pt < myStop; m_pt++)
                            {

                                if (myBuffer.Count == wind_num)
                                {
                                    displayStop = dp;

                                    // The tail fits read myPhase directly at indices myStop -
                                    // wind_num through myStop - 1, with the same 1e9 scaling. They
                                    // do not update the per-trace saved sums.
                                    int fsel1 = myStop - wind_num;
                                    double Sxx = 0.0, Sxy = 0.0, Sx = 0.0, Sy = 0.0, x=0;
                                    for (int i = 0; i < (wind_num); i++)
                                    {
                                        x = gdfreq[fsel1 + i] / 1.0e9;
                                        Sx += x;
                                        Sy += myPhase[fsel1 + i];
                                        Sxx += x * x;
                                        Sxy += x * myPhase[fsel1 + i];
                                    }
                                    double denominator = wind_num * Sxx - Sx * Sx;
                                    double saved1 = (wind_num * Sxy - Sx * Sy) / denominator;

                                    t = -saved1 / 360.0;
                                    if (dp < nPts)
                                    {
                                        myOutBuffer[dp] = new FloatComplex(t / 1.0e9, 0);
                                    }
                                    dp = dp + 1;
                                    counter = counter + 1;
                                    if (myBuffer.Count > 2)
                                    {
                                        myBuffer.RemoveAt(0);
                                        wind_num = myBuffer.Count;
                                    }
                                }
                            }
                            if (dp > 0)
                            {
                                myOutBuffer[dp] = myOutBuffer[dp - 1];
                            }
                            displayStop = myStop;
                        }
                    }
                    if (counter == 0 && displayStart > 0)
                    {
                        displayStart = displayStart - 1; displayStop = displayStop - 1;
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.comPerformGD: Problem in cal class");
            }
        }



        public void comPerformGD_Base(List<double> gdfreq, List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer, List<FloatComplex> myBuffer,
                                    int nWindow, ref int displayStart, ref int displayStop, int myStart, int myStop, int nPts, int myTrace)
        {
            try
            {

                // A one-point chunk goes to comPerformGD_1pt, which unwraps with unwrap_dj and
                // fits on the buffer directly, so the result does not depend on this routine's
                // phase list.
                if (myStart == myStop)  //for one point go to dedicated routine
                {
                    comPerformGD_1pt(gdfreq, myInBuffer, myOutBuffer, myBuffer, nWindow, ref displayStart, ref displayStop, myStart, myStop, nPts, myTrace);
                    return;
                }

                if (myStart == 0)
                {
                    GDStartFlag[myTrace] = false;
                }

                int wind_size = nWindow / 2;

                double t;
                int counter = 0;
                int num_avg;
                if (nWindow == 2)
                {
                    num_avg = 1;
                }
                else
                {
                    num_avg = (int)System.Math.Floor(nWindow / 2.0);
                }

                if ((myStart == 0) && (myStop == myStart))
                {
                    GDStartFlag[myTrace] = true;
                    displayStart = 0;
                    displayStop = 0;

                }
                else if ((nWindow > 1))
                {
                    int wind_num;
                    if (displayStart == myStart || myStart == 0 || GDStartFlag[myTrace])
                    {
                        if (GDStartFlag[myTrace])
                        {
                            myStart = 0;
                        }
                        GDStartFlag[myTrace] = false;
                        myBuffer.Clear();
                        displayStart = myStart;
                        displayStop = myStart;
                        wind_num = wind_size;
                        if (wind_num < 2)
                        {
                            wind_num = 2;
                        }
                    }
                    else
                    {
                        if (myBuffer.Count >= wind_size)
                        {
                            wind_num = myBuffer.Count + 1;
                        }
                        else
                        {
                            wind_num = wind_size;
                            if (wind_num < 2)
                            {
                                wind_num = 2;
                            }
                        }

                        if (displayStart == 0 && myStart == (wind_size + 1))
                        {
                            displayStart = displayStop + 1;
                        }
                        else if (displayStop > displayStart)
                        {
                            displayStart = displayStop + 1;
                        }
                    }

                    int dp = displayStart;
                    // Here the phase comes from unwrapping only the buffered window into myphase,
                    // read by buffer position i. comPerformGD instead unwraps the whole trace once
                    // per call.
                    List<double> myphase = new List<double>(nWindow);
                    for (int m_pt = myStart; m_pt <= myStop; m_pt++)
                    {
                        if (myBuffer.Count < nWindow)
                        {
                            myBuffer.Add(myInBuffer[m_pt]);
                        }

                        // Fits happen on the same schedule as in comPerformGD_old, including the
                        // dropped sample when wind_num reaches nWindow, so the output lag traced
                        // there applies here too.
                        if (myBuffer.Count == wind_num)
                        {
                            displayStop = dp;

                            int fsel1 = m_pt - wind_num + 1;
                            unwrap_dj_fast(myBuffer, myphase);
                            double Sxx = 0.0, Sxy = 0.0, Sx = 0.0, Sy = 0.0, x = 0;
                            for (int i = 0; i < wind_num; i++)
                            {
                                // Frequencies are used unscaled here, and t is written without the
                                // 1e9 factor that comPerformGD applies. The output is therefore in
                                // units reciprocal to gdfreq directly.
                                x = gdfreq[fsel1 + i];
                                Sx += x;
                                Sy += myphase[i];
                                Sxx += x * x;
                                Sxy += x * myphase[i];
                            }
                            double denominator = wind_num * Sxx - Sx * Sx;
                            double saved1 = (wind_num * Sxy - Sx * Sy) / denominator;

                            t = -saved1 / 360.0;
                            if (dp < nPts)
                            {
                                myOutBuffer[dp] = new FloatComplex(t, 0);
                            }
                            dp = dp + 1;
                            counter = counter + 1;
                            if (wind_num < nWindow)
                            {
                                wind_num = wind_num + 1;
                            }
                            if (wind_num == nWindow)
                            {
                                myBuffer.RemoveAt(0);
                            }
                        }
                    }

                    // at the end of window 
                    if (myStop == nPts - 1)
                    {
                        // The end-of-sweep fill works as in comPerformGD_old. The difference is
                        // that each tail fit unwraps the shrinking buffer again before summing.
                        int pt_end = dp;
                        wind_num = nWindow - 1;
                        if (wind_num < 2)
                        {
                            for (int m_pt = pt_end; m_pt <= myStop; m_pt++)
                            {
                                if (m_pt > 0)
                                {
                                    myOutBuffer[m_pt] = myOutBuffer[m_pt - 1];
                                }
                                displayStop = m_pt;
                                counter = counter + 1;
                            }
                        }
                        else
                        {
                            for (int m_pt = pt_end; m_pt < myStop; m_pt++)
                            {

                                if (myBuffer.Count == wind_num)
                                {
                                    displayStop = dp;

                                    int fsel1 = myStop - wind_num;
                                    unwrap_dj_fast(myBuffer, myphase);
                                    double Sxx = 0.0, Sxy = 0.0, Sx = 0.0, Sy = 0.0, x = 0;
                                    for (int i = 0; i < wind_num; i++)
                                    {
                                        x = gdfreq[fsel1 + i];

                                        Sx += x;
                                        Sy += myphase[i];
                                        Sxx += x*x;
                                        Sxy += x*myphase[i];
                                    }
                                    double denominator = wind_num * Sxx - Sx * Sx;
                                    double saved1 = (wind_num * Sxy - Sx * Sy) / denominator;

                                    t = -saved1 / 360.0;
                                    if (dp < nPts)
                                    {
                                        myOutBuffer[dp] = new FloatComplex(t, 0);
                                    }
                                    dp = dp + 1;
                                    counter = counter + 1;
                                    if (myBuffer.Count > 2)
                                    {
                                        myBuffer.RemoveAt(0);
                                        wind_num = myBuffer.Count;
                                    }
                                }
                            }
                            if (dp > 0)
                            {
                                myOutBuffer[dp] = myOutBuffer[dp - 1];
                            }
                            displayStop = myStop;
                        }
                    }
                    if (counter == 0 && displayStart > 0)
                    {
                        displayStart = displayStart - 1; displayStop = displayStop - 1;
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.comPerformGD: Problem in cal class");
            }
        }
       
		#region Functions supporting Smoothing
		/// <summary>
		/// Carry out smoothing operation on the Trace. The source and destination (in/outData) are same. do the smoothing operation
		/// </summary>
		/// <param name="myTrace">TraceID to carry out filtering operation on.</param>
		/// <Param name="displayStart">start of the filtered points</Param>
		/// <Param name="displayStop">end of the filtered points</Param>
		/// <Param name="myStart">start of the displayed points</Param>
		/// <Param name="myStop">end of the displayed points</Param>
		public void PerformSmoothing(int myTrace, ref int displayStart, ref int displayStop, int myStart, int myStop, 
		                                List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer)
		{
			try
			{
				// The point count passed on is ApplicationNumPoints, replaced by DisplayNumPoints
				// when IsCProfileDigitizerMode is set. The smoothing routine uses it as the sweep
				// length.
				int nDisPts = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
				if (channelAccessPoint.IsCProfileDigitizerMode)
				{
					nDisPts = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
				}
				// The window size and the carry-over buffer come from this trace's own Smoothing
				// settings, so each trace keeps separate state between chunked calls.
				int SmoothPoints = channelAccessPoint.TraceCollection[myTrace].Smoothing.SmoothingPoints;
				List<FloatComplex> SmoothingBuff = channelAccessPoint.TraceCollection[myTrace].Smoothing.SmoothingBuffer;
				var appFreqList = channelAccessPoint.FrequencyList;
				// Smoothing reads myInBuffer and writes myOutBuffer. displayStart and displayStop
				// come back by ref to tell the caller which output indices changed.
				comPerformSmoothing(myInBuffer, myOutBuffer, SmoothingBuff, SmoothPoints, ref displayStart, ref displayStop, myStart, myStop, nDisPts, myTrace);

			
			}
			catch
			{
                 // Any failure, including a bad trace index, is replaced by a CalException with a
                 // fixed message.
                 throw new CalException("BaseCal.PerformGroupDelay: Problem in cal class");

			}
		
		}

        /// <summary>
        /// Carry out smoothing and GD operation on the Trace. The source and destination (in/outData) are different. do the smoothing and Groupdelay
        /// </summary>
        /// <param name="myTrace">TraceID to carry out filtering operation on.</param>
        /// <param name="displayStart">start of the filtered points</param>
        /// <param name="displayStop">end of the filtered points</param>
        /// <param name="myStart">start of the displayed points</param>
        /// <param name="myStop">end of the displayed points</param>
        /// <param name="myInBuffer">in buffer</param>
        /// <param name="myOutBuffer">out buffer</param>
		public void PerformSmoothing(int myTrace, ref int displayStart, ref int displayStop, int myStart, int myStop, 
		                                List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer, bool GDFlag)
		{
			try
			{
				int nDisPts = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
				if (channelAccessPoint.IsCProfileDigitizerMode)
				{
					nDisPts = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
				}
				int SmoothPoints = channelAccessPoint.TraceCollection[myTrace].Smoothing.SmoothingPoints;
				List<FloatComplex> SmoothingBuff = channelAccessPoint.TraceCollection[myTrace].Smoothing.SmoothingBuffer;
				var appFreqList = channelAccessPoint.FrequencyList;
                // GDFlag chooses comPerformSmoothingGD over plain smoothing. Both take the same
                // arguments and update the display range by ref.
                if(GDFlag)
                    comPerformSmoothingGD(myInBuffer, myOutBuffer, SmoothingBuff, SmoothPoints, ref displayStart, ref displayStop, myStart, myStop, nDisPts, myTrace);
                else
                    comPerformSmoothing(myInBuffer, myOutBuffer, SmoothingBuff, SmoothPoints, ref displayStart, ref displayStop, myStart, myStop, nDisPts, myTrace);

			
			}
			catch
			{
                 throw new CalException("BaseCal.PerformGroupDelay: Problem in cal class");

			}
		
		}


		/// <summary>
		/// Carry out filtering operation on the Trace. this buffer is a temp buffer used during a sweep for group delay and smoothing
		/// </summary>
		/// <param name="myTrace">TraceID to carry out filtering operation on.</param>
		/// <Param name="displayStart">start of the filtered points</Param>
		/// <Param name="displayStop">end of the filtered points</Param>
		/// <Param name="myStart">start of the displayed points</Param>
		/// <Param name="myStop">end of the displayed points</Param>
		public void PerformSmoothing(int myTrace, ref int displayStart, ref int displayStop, int myStart, int myStop)
		{
			try
			{
				List<FloatComplex> meas = channelAccessPoint.TraceCollection[myTrace].InOutData;//here use in out data as the source, it is consistent accross cal and non cal 
				int nDisPts = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
				if (channelAccessPoint.IsCProfileDigitizerMode)
				{
					nDisPts = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
				}
				int SmoothPoints = channelAccessPoint.TraceCollection[myTrace].Smoothing.SmoothingPoints;
				List<FloatComplex> SmoothingBuff = channelAccessPoint.TraceCollection[myTrace].Smoothing.SmoothingBuffer;
                List<FloatComplex> SmoothInBuffer = new List<FloatComplex>(meas); //since desitnation is same as source, copy it to a new
                comPerformSmoothing(meas, SmoothInBuffer, SmoothingBuff, SmoothPoints, ref displayStart, ref displayStop, myStart, myStop, nDisPts, myTrace);
                // Only the range reported in displayStart..displayStop is written back into
                // InOutData. Points outside it keep their unsmoothed values, even though the whole
                // trace was copied.
                for (int i = displayStart; i <= displayStop; ++i)
                {
                    meas[i] = SmoothInBuffer[i];
                }


			}
			catch
			{
				 // The original exception is dropped, and only a CalException with a fixed message
				 // reaches the caller.
				 throw new CalException("BaseCal.PerformSmoothing: Problem in cal class");

			}
		
		}

        /// <summary>
        /// Carry out filtering operation and GD calc on the Trace. this buffer is a temp buffer used during a sweep for group delay and smoothing
        /// </summary>
        /// <param name="myTrace">TraceID to carry out filtering operation on.</param>
        /// <param name="displayStart">start of the filtered points</param>
        /// <param name="displayStop">end of the filtered points</param>
        /// <param name="myStart">start of the displayed points</param>
        /// <param name="myStop">end of the displayed points</param>
        public void PerformSmoothing(int myTrace, ref int displayStart, ref int displayStop, int myStart, int myStop, bool GDFlag)
        {
            try
            {
                List<FloatComplex> meas = channelAccessPoint.TraceCollection[myTrace].InOutData;//here use in out data as the source, it is consistent accross cal and non cal 
                int nDisPts = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                if (channelAccessPoint.IsCProfileDigitizerMode)
                {
                    nDisPts = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                }
                int SmoothPoints = channelAccessPoint.TraceCollection[myTrace].Smoothing.SmoothingPoints;
                List<FloatComplex> SmoothingBuff = channelAccessPoint.TraceCollection[myTrace].Smoothing.SmoothingBuffer;
                List<FloatComplex> SmoothInBuffer = new List<FloatComplex>(meas); //since desitnation is same as source, copy it to a new
                // GDFlag selects comPerformSmoothingGD. In either case the result lands in the
                // copy, not in InOutData itself.
                if(GDFlag)
                    comPerformSmoothingGD(meas, SmoothInBuffer, SmoothingBuff, SmoothPoints, ref displayStart, ref displayStop, myStart, myStop, nDisPts, myTrace);
                else
                    comPerformSmoothing(meas, SmoothInBuffer, SmoothingBuff, SmoothPoints, ref displayStart, ref displayStop, myStart, myStop, nDisPts, myTrace);

                // As in the overload without GDFlag, only indices displayStart through displayStop
                // are copied back, so the in-place trace changes just over the range the smoothing
                // routine reported.
                for (int i = displayStart; i <= displayStop; ++i)
                {
                    meas[i] = SmoothInBuffer[i];
                }


            }
            catch
            {
                throw new CalException("BaseCal.PerformSmoothing: Problem in cal class");

            }

        }

		#endregion

        }
    }
