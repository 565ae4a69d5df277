/*
 * Smooths measured trace data along frequency. It handles complex points, whose magnitude and
 * unwrapped phase are each weighted by getSmoothingWindow and then recombined, and group-delay
 * values held in the real part. It also estimates group delay from the phase slope. Work arrives
 * in chunks myStart..myStop of a trace of nPts points. Between calls the code keeps three pieces
 * of state: the trace's SmoothingBuffer as a sliding window, the trace's smoothStartFlag entry,
 * and the ref displayStart/displayStop range that reports which output indices were written. Both
 * trace ends are padded by mirroring samples about the first and last point. Every method rethrows
 * any failure as CalException.
 */
using System;
using System.Collections.Generic;
using AC_CommonDefinitions;
using AC_CommonInterfaces;
using AC_MiddleTierPublic;
using AC_OtherDefinitions;
using CenterSpace.NMath.Core;
using SANTA_PublicTypes;

namespace Rendalor.Calibration
{
public partial class BaseCal
{
/// <summary>
/// Reads the point count, window length and the trace's window from channelAccessPoint, then passes
/// the caller's separate input and output lists to the group-delay or ordinary smoother, chosen by
/// GDFlag.
/// </summary>
public void PerformSmoothing(int myTrace, ref int displayStart, ref int displayStop, int myStart, int myStop, List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer, bool GDFlag)
{
try
{
	int numberPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
	int nWindow = channelAccessPoint.TraceCollection[myTrace].Smoothing.SmoothingPoints;
	// This list belongs to the trace, so the window keeps its samples from one call to the next
	// for that trace.
	List<FloatComplex> myBuffer = channelAccessPoint.TraceCollection[myTrace].Smoothing.SmoothingBuffer;
	List<double> freqs = channelAccessPoint.FrequencyList;
	if (GDFlag)
    comPerformSmoothingGD(myInBuffer, myOutBuffer, myBuffer, nWindow, ref displayStart, ref displayStop, myStart, myStop, numberPoints, myTrace);
	else
	comPerformSmoothing(myInBuffer, myOutBuffer, myBuffer, nWindow, ref displayStart, ref displayStop, myStart, myStop, numberPoints, myTrace);
}
	catch
{
	throw new CalException("BaseCal.PerformGroupDelay: Problem in cal class");
}
}
/// <summary>
/// Input points between startX and startY will be smoothed to produce outputs.
/// The trace in and out are the same.
/// Input and output data use the same buffer.
/// </summary>
public void PerformSmoothing(int myTrace, ref int displayStart, ref int displayStop,
	int myStart, int myStop)
{
    try
    {
        List<FloatComplex> myInBuffer = channelAccessPoint.TraceCollection[myTrace].InOutData;
        int numberPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
        int nWindow = channelAccessPoint.TraceCollection[myTrace].Smoothing.SmoothingPoints;
        List<FloatComplex> myBuffer = channelAccessPoint.TraceCollection[myTrace].Smoothing.SmoothingBuffer;
        // Outputs go into a copy rather than into InOutData. The smoothing routines read input
        // samples by index after some outputs exist, at the mirrored tail and for raw phase near
        // the ends, so writing in place would feed smoothed values back in.
        List<FloatComplex> myOutBuffer = new List<FloatComplex>(myInBuffer);
        comPerformSmoothing(myInBuffer, myOutBuffer, myBuffer, nWindow, ref displayStart, ref displayStop, myStart, myStop, numberPoints, myTrace);
        // Only the reported range is copied back, and the rest of the trace keeps its values. When
        // the routine defers because too few points have arrived, the range is 0..0, so index 0 is
        // copied back unchanged.
        for (int i = displayStart; i <= displayStop; i++)
            myInBuffer[i] = myOutBuffer[i];
    }
    catch
    {
        throw new CalException("BaseCal.PerformSmoothing: Problem in cal class");
    }
}
/// <summary>
/// Input points between startX and startY will be smoothed to produce outputs.
/// The trace in and out are the same.
/// Input and output data use the same buffer.
/// </summary>
public void PerformSmoothing(int myTrace, ref int displayStart, ref int displayStop,
	int myStart, int myStop, bool GDFlag)
{
    try
    {
        List<FloatComplex> myInBuffer = channelAccessPoint.TraceCollection[myTrace].InOutData;
        int numberPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
        int nWindow = channelAccessPoint.TraceCollection[myTrace].Smoothing.SmoothingPoints;
        List<FloatComplex> myBuffer = channelAccessPoint.TraceCollection[myTrace].Smoothing.SmoothingBuffer;
        List<FloatComplex> myOutBuffer = new List<FloatComplex>(myInBuffer);
        // Uses the same copy and copy-back scheme as the overload above; GDFlag only picks which
        // smoother fills the copy.
        if (GDFlag)
            comPerformSmoothingGD(myInBuffer, myOutBuffer, myBuffer, nWindow, ref displayStart, ref displayStop, myStart, myStop, numberPoints, myTrace);
        else
            comPerformSmoothing(myInBuffer, myOutBuffer, myBuffer, nWindow, ref displayStart, ref displayStop, myStart, myStop, numberPoints, myTrace);
        for (int i = displayStart; i <= displayStop; i++)
            myInBuffer[i] = myOutBuffer[i];
    }
    catch
    {
        throw new CalException("BaseCal.PerformSmoothing: Problem in cal class");
    }
}

/// <summary>
/// Estimates group delay at each point as the least-squares slope of unwrapped phase, in degrees,
/// against gdfreq over a sliding window of nWindow points, and overwrites myInOut in place. Points
/// within halfN of either end take the nearest computed estimate.
/// </summary>
public void comPerformGDSimple(List<double> gdfreq, List<FloatComplex> myInOut,
	List<FloatComplex> myBuffer, int nWindow,
	ref int displayStart, ref int displayStop, int myStart, int myStop, int nPts)
{
try
{
	double z = Math.PI;
	int halfN;
	double new_gd;
	if (nWindow == 2) halfN = 1;
	else halfN = (int) Math.Floor((double)nWindow/2);
	// startpt_gd is the first of the last halfN points, which have no centred window and are
	// filled once the chunk ending at nPts - 1 arrives.
	int startpt_gd = nPts - halfN;
	if (nWindow > 1)
	{
		// A restart clears the window, and output begins at index halfN, where the first full
		// window is centred. For example, with nWindow 5 the first window covers 0..4 and writes k
		// = 2.
		if ((displayStart == myStart) || (myStart == 0)) 
		{
			myBuffer.Clear();
			displayStart = myStart;
			if (myStart < halfN) 
				displayStart = halfN;
			displayStop = myStart;
		}
		else if (displayStop > displayStart) 
		{
			// Otherwise output resumes one past the last written index, while myBuffer still holds
			// the end of the previous chunk.
			displayStart = displayStop + 1;
		}

		int k = displayStart;
		for (int i = myStart; i <= myStop; i++)
		{
			// Overwriting in place works because each sample is copied into myBuffer before it can
			// be overwritten; in a run from index 0, k starts at halfN when i is nWindow - 1, so k
			// never passes i.
			myBuffer.Add(myInOut[i]);

			if (myBuffer.Count == nWindow)
			{
				displayStop = k;
				DoubleVector phase = new DoubleVector(nWindow);
				DoubleVector phase_unwrapped = new DoubleVector(nWindow);
				for (int j = 0; j < nWindow; j++)
				{
					phase[j] = NMathFunctions.Arg(myBuffer[j]);
				}
				// The phase is unwrapped with π passed as the third argument, then converted from
				// radians to degrees, so the slope below is in degrees per gdfreq unit.
				unwrap_dj(phase, out phase_unwrapped, z);
				phase_unwrapped = (phase_unwrapped * 180) / Math.PI;
				double sum_xxyz = 0;
				double sum_xxyy = 0;
				double sum_xx = 0;
				double sum_yy = 0;
				// This is the index of the oldest sample in the window. It assumes myBuffer holds
				// myInOut[i - nWindow + 1 .. i] in order, so that the frequencies line up with the
				// phases.
				int this_startpt_gd =  i - nWindow + 1;
				for (int j = 0; j < nWindow; j++)
				{
					sum_yy = sum_yy + gdfreq[this_startpt_gd + j];
					sum_xx = sum_xx + phase_unwrapped[j];
					sum_xxyy = sum_xxyy + gdfreq[this_startpt_gd + j] * gdfreq[this_startpt_gd + j];
					sum_xxyz = sum_xxyz + gdfreq[this_startpt_gd + j] * phase_unwrapped[j];
				}
				// Frequency is x and phase is y, whatever the sum names suggest: a1 = (n·Σfφ −
				// Σf·Σφ)/(n·Σf² − (Σf)²), and the delay is −a1/360. Example: frequencies 0, 1, 2
				// with phases 0, −90, −180 give den = 15 − 9 = 6, a1 = (−1350 + 810)/6 = −90, and
				// new_gd = 0.25.
				double den = nWindow * sum_xxyy - sum_yy * sum_yy;
				double a1 = (nWindow * sum_xxyz - sum_yy * sum_xx) / den;
				new_gd = - a1 / 360;

				myInOut[k] = new FloatComplex(new_gd, 0);
				// The first estimate also fills indices 0..halfN-1, which have no full window, and
				// displayStart drops to 0 so the caller copies them.
				if (k == halfN)
				{
					for (int ii = 0; ii < halfN; ii++)
						myInOut[ii] = new FloatComplex(new_gd, 0);
					displayStart = 0;
				}
				k++;
				myBuffer.RemoveAt(0);
			}
		}

		// When the final point is in, the last halfN points take the value at k − 1, the last
		// estimate written.
		if (myStop == (nPts - 1))
		{
			new_gd = myInOut[k - 1].Real;
			for (int ii = startpt_gd; ii < nPts; ii++) 
				myInOut[ii] = new FloatComplex(new_gd, 0);
			displayStop = myStop;
		}
	}		
}
	catch
{
	throw new CalException("BaseCal.comPerformGDSimple: Problem in cal class");
}
}
/// <summary>
/// Input points between startX and startY will be smoothed to produce outputs.
/// The trace in and out are different buffers.
/// </summary>
public void comPerformSmoothing(List<FloatComplex> myInBuffer,
	List<FloatComplex> myOutBuffer, List<FloatComplex> myBuffer, int nWindow,
	ref int displayStart, ref int displayStop, int myStart, int myStop, int nPts, int myTrace)
{
try
{
    // Input and output buffer might not be same size.
	if (myStart == myStop)	// one point on the display case
	{
		// A chunk of one point goes to the one-point variant, which has its own reset and
		// continuation rules for that case.
		comPerformSmoothing_1pt(myInBuffer, myOutBuffer, myBuffer, nWindow, ref displayStart, ref displayStop, myStart, myStop, nPts, myTrace);
		return;
	}
    // A chunk starting at index 0 begins a new pass and clears any deferral left by an earlier
    // short chunk.
    if (myStart == 0)
    	smoothStartFlag[myTrace] = false;
	double z = Math.PI;
	// w holds nWindow weights; the magnitude and the unwrapped phase are each reduced to a
	// weighted sum with them.
	DoubleVector w = getSmoothingWindow(nWindow);

	int halfN = nWindow / 2;
    // The mirrored start needs input up to index halfN. Until myStop reaches it, the flag makes
    // the next call restart from 0, and 0..0 reports that nothing was written.
    if (halfN > myStop)
    {
        smoothStartFlag[myTrace] = true;
        displayStart = 0;
        displayStop = 0;
    }
	else if (nWindow > 1)
	{
		int maxCount = 0;
		int halfN_init;
		// In this branch nWindow > 1, so halfN_init always equals halfN. startpt_init is the first
		// of the last halfN indices.
		if (nWindow == 2) 
			halfN_init = 1;
		else 
			halfN_init = (int) Math.Floor((double)nWindow/2);
		int startpt_init = nPts - halfN_init;

		// Restart clears the window and primes it with halfN samples mirrored about myStart. For
		// example, with myStart 0 and halfN 2 it adds x2 then x1, so once x0..x2 arrive a 5-point
		// window reads x2, x1, x0, x1, x2, centred on x0. If the flag is set, the deferred start
		// is redone from index 0.
		if ((displayStart == myStart) || (myStart == 0) || (smoothStartFlag[myTrace])) 
		{
            if (smoothStartFlag[myTrace])
                myStart = 0;
            smoothStartFlag[myTrace] = false;
			myBuffer.Clear();
			for (int i = myStart - halfN; i < myStart; i++) 
			{
				myBuffer.Add(myInBuffer[myStart - i]);
			}
			displayStart = myStart;
			displayStop = myStart;
			
		}
		else if ((displayStart == 0) && (myStart == halfN + 1))
			displayStart = displayStop+1;
		else if (displayStop > displayStart) 
		{
			// A continuing chunk resumes one past the last written output index.
			displayStart = displayStop + 1;
		}
		else if ((displayStop == displayStart) && (myStart >= halfN + 1)) 
		{
			displayStart = displayStop + 1;
		}

		// After a restart, j trails i by nWindow − halfN − 1, which is halfN for an odd window.
		// For example, with nWindow 5 the first output is j = 0 at i = 2.
		int j = displayStart;
		for (int i = myStart; i <= myStop; i++)
		{
			// The last point is pushed here too; the tail block below feeds the mirrored
			// samples past the end of the trace.
			if (myBuffer.Count < nWindow && i < nPts) 
			{
				myBuffer.Add(myInBuffer[i]);
			}
						
			// A full window yields one output at j, and the oldest sample is then dropped so the
			// next sample slides in.
			if (myBuffer.Count == nWindow)
			{
				displayStop = j;
				DoubleComplexVector cVec = new DoubleComplexVector(nWindow);
				for (int ii = 0; ii < nWindow; ii++) 
					cVec[ii] = myBuffer[ii];
				DoubleVector mag = NMathFunctions.Abs(cVec);
				mag = mag * w;
				double yen = NMathFunctions.Sum(mag); 
				//************************** Phase ****************************
				DoubleVector phase = NMathFunctions.Arg(cVec);
				DoubleVector phase_unwrapped;
				unwrap_dj(phase, out phase_unwrapped, z);
				double spd = 0;
				// The first halfN outputs, whose windows contain mirrored samples, keep their own
				// raw phase and have only their magnitude smoothed. Beyond them, the phase is
				// unwrapped before weighting so that a jump at ±π inside the window does not
				// distort the sum.
				if (j < halfN)
                {
					spd = NMathFunctions.Arg(myInBuffer[j]);
                }
				else
				{
					phase_unwrapped = phase_unwrapped * w;
					spd = NMathFunctions.Sum(phase_unwrapped); 
				}
										
				// FromPolar recombines the smoothed magnitude and phase, both narrowed to float.
				myOutBuffer[j] = FloatComplex.FromPolar(Convert.ToSingle(yen),Convert.ToSingle(spd));
				j++;
				maxCount++;
				myBuffer.RemoveAt(0);
			}
		}

		// After the final point, the tail pushes samples mirrored about x[nPts−1] to finish the
		// last windows. For example, in a run from 0 with nPts 10 and nWindow 5, the loop runs for
		// i = 8, 9, 10. It adds x8, x7 and x6 and writes j = 8 and 9; the Count check drops the
		// third result at j = 10.
		if (myStop == nPts - 1)
		{
			int addCount = 1;
			for (int i = startpt_init; i <= nPts; i++ )
			{
				myBuffer.Add(myInBuffer[nPts - 1 - addCount]);
				addCount++;				
				displayStop = j;
				DoubleComplexVector cVec = new DoubleComplexVector(nWindow);
				for (int ii = 0; ii < nWindow; ii++) 
					cVec[ii] = myBuffer[ii];
				DoubleVector mag = NMathFunctions.Abs(cVec);
				mag = mag * w;
				double yen = NMathFunctions.Sum(mag); 
				//************************** Phase ****************************
				DoubleVector phase = NMathFunctions.Arg(cVec);
				DoubleVector phase_unwrapped;
				unwrap_dj(phase, out phase_unwrapped, z);
                double spd = 0;
                // The last halfN outputs likewise keep their raw phase, and the Count check keeps
                // the read inside the input.
                if ((j >= startpt_init) && (j < myInBuffer.Count))
                {
                    spd = NMathFunctions.Arg(myInBuffer[j]);
                }
                else
                {
                    phase_unwrapped = phase_unwrapped * w;
                    spd = NMathFunctions.Sum(phase_unwrapped); 

                }
				
                if ( j < myOutBuffer.Count)
                myOutBuffer[j] = FloatComplex.FromPolar(Convert.ToSingle(yen),Convert.ToSingle(spd));
				j++;
				maxCount++;
				myBuffer.RemoveAt(0);
			}
			
			// The reported range ends at the chunk's last index, whatever j reached.
			displayStop = myStop;
		}
        // A call that wrote nothing moves both ends of the reported range back by one.
        if (maxCount == 0 && displayStart > 0)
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
/// Handles a chunk of exactly one point with the same window, mirroring and tail rules as
/// comPerformSmoothing. It yields at most one output from the point itself, plus the tail outputs
/// when that point is the last.
/// </summary>
public void comPerformSmoothing_1pt(List<FloatComplex> myInBuffer,
	List<FloatComplex> myOutBuffer, List<FloatComplex> myBuffer, int nWindow,
	ref int displayStart, ref int displayStop, int myStart, int myStop, int nPts, int myTrace)
{
try
{
	if (myStart == 0) //startX = start of trace
		smoothStartFlag[myTrace] = false;

	double z = Math.PI;
	DoubleVector w = getSmoothingWindow(nWindow);

	int halfN = nWindow / 2;
	int maxCount = 0;
	int halfN_init;
	if (nWindow == 2) 
		halfN_init = 1;
	else 
		halfN_init = (int) Math.Floor((double)nWindow/2);
	int startpt_init = nPts - halfN_init;
    // At index 0 the window is reset and primed with x[halfN]..x[1], which reads halfN entries
    // beyond the single point received. The flag is set and then cleared inside this block, so it
    // ends false.
    if (myStart == 0)
    {
        smoothStartFlag[myTrace] = true;
        displayStart = 0;
        displayStop = 0;
        myBuffer.Clear();
        displayStart = myStart;
        displayStop = myStart;
        for (int i = myStart - halfN; i < myStart; i++)
        {
            myBuffer.Add(myInBuffer[myStart - i]);
        }
        smoothStartFlag[myTrace] = false;
    }
    if (displayStop > displayStart)
    {
        displayStart = displayStop + 1;
    }
    else if ((displayStop == displayStart) && (myStart >= halfN + 1))
    {
        displayStart = displayStop + 1;
    }
    else if ((displayStop == displayStart) && ((halfN * 2) == nWindow) && (myStart >= halfN))
    {
        // The output index advances only after a first output exists. An odd window first outputs
        // at myStart = halfN and an even one at halfN − 1, so the even case advances from halfN
        // instead of halfN + 1.
        displayStart = displayStop + 1;
    }
    int j = displayStart;
    int pt = myStart;
    if (myBuffer.Count < nWindow && pt < nPts)
    {
        myBuffer.Add(myInBuffer[pt]);
    }
    // Records whether this call wrote an output from the point itself.
    bool writeDone = false;
    if (myBuffer.Count == nWindow)
    {
        writeDone = true;
        displayStop = j;
        DoubleComplexVector cVec = new DoubleComplexVector(nWindow);
        for (int ii = 0; ii < nWindow; ii++)
            cVec[ii] = myBuffer[ii];
        DoubleVector mag = NMathFunctions.Abs(cVec);
        mag = mag * w;
        double yen = NMathFunctions.Sum(mag);
        //************************** Phase ****************************
        DoubleVector phase = NMathFunctions.Arg(cVec);
        DoubleVector phase_unwrapped;
        unwrap_dj(phase, out phase_unwrapped, z);
        double spd = 0;
        if (j < halfN)
        {
            spd = NMathFunctions.Arg(myInBuffer[j]);
        }
        else
        {
            phase_unwrapped = phase_unwrapped * w;
            spd = NMathFunctions.Sum(phase_unwrapped);
        }
        myOutBuffer[j] = FloatComplex.FromPolar(Convert.ToSingle(yen), Convert.ToSingle(spd));
        j++;
        maxCount++;
        myBuffer.RemoveAt(0);
    }

    if (myStop == nPts - 1)
    {
        int addCount = 1;
        for (int k = startpt_init; k <= nPts; k++)
        {
            myBuffer.Add(myInBuffer[nPts - 1 - addCount]);
            addCount++;
            displayStop = j;
            DoubleComplexVector cVec = new DoubleComplexVector(nWindow);
            for (int ii = 0; ii < nWindow; ii++)
                cVec[ii] = myBuffer[ii];
            DoubleVector mag = NMathFunctions.Abs(cVec);
            mag = mag * w;
            double yen = NMathFunctions.Sum(mag);
            //************************** Phase ****************************
            DoubleVector phase = NMathFunctions.Arg(cVec);
            DoubleVector phase_unwrapped;
            unwrap_dj(phase, out phase_unwrapped, z);
            double spd = 0;
            if ((j >= startpt_init) && (j < myInBuffer.Count))
            {
                spd = NMathFunctions.Arg(myInBuffer[j]);
            }
            else
            {
                phase_unwrapped = phase_unwrapped * w;
                spd = NMathFunctions.Sum(phase_unwrapped);
            }
            if (j < myOutBuffer.Count)
                myOutBuffer[j] = FloatComplex.FromPolar(Convert.ToSingle(yen), Convert.ToSingle(spd));
            j++;
            maxCount++;
            myBuffer.RemoveAt(0);
        }

        displayStop = myStop;
    }
    if (maxCount == 0 && displayStart > 0)
    {
        if (writeDone)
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
/// Smooths group-delay traces, whose values sit in the real part, as a weighted sum of real parts
/// with no phase handling. Otherwise it follows comPerformSmoothing: the same deferral while halfN
/// &gt; myStop, the same mirrored priming and continuation, and the same tail.
/// </summary>
public void comPerformSmoothingGD(List<FloatComplex> myInBuffer,
	List<FloatComplex> myOutBuffer, List<FloatComplex> myBuffer, int nWindow,
	ref int displayStart, ref int displayStop, int myStart, int myStop, int nPts, int myTrace)
{
try
{
    if (myStart == myStop)
    {
	    comPerformSmoothingGD_1pt(myInBuffer, myOutBuffer, myBuffer, nWindow, ref displayStart, ref displayStop, myStart, myStop, nPts, myTrace);
        return;
    }
    if (myStart == 0)
    	smoothStartFlag[myTrace] = false;
	DoubleVector w = getSmoothingWindow(nWindow);
	int halfN = nWindow / 2;
    if (halfN > myStop)
    {
        smoothStartFlag[myTrace] = true;
        displayStart = 0;
        displayStop = 0;
    }
	else if (nWindow > 1)
	{
		int maxCount = 0;
		int halfN_init;
		if (nWindow == 2) 
			halfN_init = 1;
		else 
			halfN_init = (int) Math.Floor((double)nWindow/2);
		int startpt_init = nPts - halfN_init;

		if ((displayStart == myStart) || (myStart == 0) || (smoothStartFlag[myTrace])) 
		{
            if (smoothStartFlag[myTrace])
                myStart = 0;
            smoothStartFlag[myTrace] = false;
			myBuffer.Clear();
			for (int i = myStart - halfN; i < myStart; i++) 
			{
				myBuffer.Add(myInBuffer[myStart - i]);
			}
			displayStart = myStart;
			displayStop = myStart;
			
		}
		else if ((displayStart == 0) && (myStart == halfN + 1))
			displayStart = displayStop+1;
		else if (displayStop > displayStart) 
		{
			displayStart = displayStop + 1;
		}

		int j = displayStart;
		for (int i = myStart; i <= myStop; i++)
		{
			if (myBuffer.Count < nWindow && i < nPts) 
			{
				myBuffer.Add(myInBuffer[i]);
			}
						
			if (myBuffer.Count == nWindow)
			{
				displayStop = j;
				DoubleComplexVector cVec = new DoubleComplexVector(nWindow);
				for (int ii = 0; ii < nWindow; ii++) 
					cVec[ii] = myBuffer[ii];
				DoubleVector real_p = NMathFunctions.Real(cVec);
				real_p = real_p * w;
				double gd = NMathFunctions.Sum(real_p); 
				double spd = 0;
			    // With angle 0, FromPolar gives (gd, 0), so a negative delay stays negative in the
			    // real part.
			    myOutBuffer[j] = FloatComplex.FromPolar(Convert.ToSingle(gd),Convert.ToSingle(spd));
				j++;
				maxCount++;
				myBuffer.RemoveAt(0);
			}
		}

		if (myStop == nPts - 1)
		{
			int addCount = 1;
            // Pulling startpt_init back to displayStop lengthens the tail loop, which runs nPts −
            // startpt_init + 1 times. For example, with nPts 10, halfN 2 and displayStop 6, it
            // runs for i = 6..10, five passes instead of three.
            if (startpt_init > displayStop)
                startpt_init = displayStop;
			for (int i = startpt_init; i <= nPts; i++ )
			{
				myBuffer.Add(myInBuffer[nPts - 1 - addCount]);
				addCount++;				
				displayStop = j;
				DoubleComplexVector cVec = new DoubleComplexVector(nWindow);
				for (int ii = 0; ii < nWindow; ii++) 
					cVec[ii] = myBuffer[ii];
				DoubleVector real_p = NMathFunctions.Real(cVec);
				real_p = real_p * w;
				double gd = NMathFunctions.Sum(real_p); 
				double spd = 0;
                if ( j < myOutBuffer.Count)
                    myOutBuffer[j] = FloatComplex.FromPolar(Convert.ToSingle(gd),Convert.ToSingle(spd));
				j++;
				maxCount++;
				myBuffer.RemoveAt(0);
			}
			
			displayStop = myStop;
		}
        if (maxCount == 0 && displayStart > 0)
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
/// One-point group-delay variant. While myStart ≤ halfN it only rebuilds the window, from
/// x[myStart+halfN]..x[myStart+1] followed by x0..x[myStart], reports 0..0 and writes nothing.
/// Later points follow the continuation and tail rules of comPerformSmoothingGD.
/// </summary>
public void comPerformSmoothingGD_1pt(List<FloatComplex> myInBuffer,
List<FloatComplex> myOutBuffer, List<FloatComplex> myBuffer, int nWindow,
ref int displayStart, ref int displayStop, int myStart, int myStop, int nPts, int myTrace)
{
    try
    {
        if (myStart == 0)
            smoothStartFlag[myTrace] = false;
        DoubleVector w = getSmoothingWindow(nWindow);
        int halfN = nWindow / 2;
        if (myStart <= halfN)
        {
            smoothStartFlag[myTrace] = true;
            displayStart = 0;
            displayStop = 0;
            myBuffer.Clear();
            for (int i = myStart - halfN; i < myStart; i++)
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
            int maxCount = 0;
            int halfN_init;
            if (nWindow == 2)
                halfN_init = 1;
            else
                halfN_init = (int)Math.Floor((double)nWindow / 2);
            int startpt_init = nPts - halfN_init;
            if ((displayStart == myStart) || (myStart == 0) || (smoothStartFlag[myTrace]))
            {
                if (smoothStartFlag[myTrace])
                    myStart = 0;
                smoothStartFlag[myTrace] = false;
                myBuffer.Clear();
                for (int i = myStart - halfN; i < myStart; i++)
                {
                    myBuffer.Add(myInBuffer[myStart - i]);
                }
                displayStart = myStart;
                displayStop = myStart;
            }
            else if ((displayStart == 0) && (displayStop == 0) && (myStart == halfN + 1))
                displayStart = 0;
            else if ((displayStart == 0) && (myStart == halfN + 1))
                displayStart = 0;
            else if (displayStop > displayStart)
            {
                displayStart = displayStop + 1;
            }
            else if ((displayStop == displayStart) && (myStart > halfN + 1))
            {
                displayStart = displayStop + 1;
            }
            int j = displayStart;
            for (int i = myStart; i <= myStop; i++)
            {
                if (myBuffer.Count < nWindow && i < nPts)
                {
                    myBuffer.Add(myInBuffer[i]);
                }

                if (myBuffer.Count == nWindow)
                {
                    displayStop = j;
                    DoubleComplexVector cVec = new DoubleComplexVector(nWindow);
                    for (int ii = 0; ii < nWindow; ii++)
                        cVec[ii] = myBuffer[ii];
                    DoubleVector real_p = NMathFunctions.Real(cVec);
                    real_p = real_p * w;
                    double gd = NMathFunctions.Sum(real_p);
                    double spd = 0;
                    myOutBuffer[j] = FloatComplex.FromPolar(Convert.ToSingle(gd), Convert.ToSingle(spd));
                    j++;
                    maxCount++;
                    myBuffer.RemoveAt(0);
                }
            }

            if (myStop == nPts - 1)
            {
                int addCount = 1;
                for (int i = startpt_init; i <= nPts; i++)
                {
                    myBuffer.Add(myInBuffer[nPts - 1 - addCount]);
                    addCount++;
                    displayStop = j;
                    DoubleComplexVector cVec = new DoubleComplexVector(nWindow);
                    for (int ii = 0; ii < nWindow; ii++)
                        cVec[ii] = myBuffer[ii];
                    DoubleVector real_p = NMathFunctions.Real(cVec);
                    real_p = real_p * w;
                    double gd = NMathFunctions.Sum(real_p);
                    double spd = 0;
                    if (j < myOutBuffer.Count)
                        myOutBuffer[j] = FloatComplex.FromPolar(Convert.ToSingle(gd), Convert.ToSingle(spd));
                    j++;
                    maxCount++;
                    myBuffer.RemoveAt(0);
                }

                displayStop = myStop;
            }
            if (maxCount == 0 && displayStart > 0)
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
/// Returns a weighted average of the upper half of the phases, indices halfN..n−1, with the window
/// renormalised to sum to 1 over that half. Example: window 0.25, 0.5, 0.25 with phases 0, 10, 20
/// gives weights 2/3 and 1/3 on 10 and 20, a result of 13.33.
/// </summary>
private double smoothHalfPhase(DoubleVector phase_unwrapped, DoubleVector myWindow)
{
	try
{
	int nPhases = phase_unwrapped.Length;
	int halfN = 0; 
	if (nPhases == 2) 
		halfN = 1;
	else 
		halfN = (int) Math.Floor((double)nPhases/2);
	myWindow = myWindow * 2;
	double sum = 0;
	for (int i = halfN; i < nPhases; i++) sum += myWindow[i];
	myWindow = myWindow / sum;
	sum = 0;
	for (int i = halfN; i < nPhases; i++) sum += myWindow[i] * phase_unwrapped[i];
	return sum;
}
	catch
{
	throw new CalException("BaseCal.comPerformSmoothing-smoothHalfPhase: Problem in cal class");
}
}

/// <summary>
/// Works like smoothHalfPhase over the lower half, indices 0..halfN inclusive. The same example
/// gives weights 1/3 and 2/3 on 0 and 10, a result of 6.67. With two phases halfN is 1, so both
/// entries are used.
/// </summary>
private double smoothHalfPhaseEnd(DoubleVector phase_unwrapped, DoubleVector myWindow)
{
try
{
	int nPhases = phase_unwrapped.Length;
	int halfN = 0; 
	if (nPhases == 2) 
		halfN = 1;
	else 
	{
		halfN = (int) Math.Floor((double)nPhases/2);
		myWindow = myWindow * 2;
	}
	double sum = 0;
	for (int i = 0; i <= halfN; i++) sum += myWindow[i];
	myWindow = myWindow / sum;
	sum = 0;
	for (int i = 0; i <= halfN; i++) sum += myWindow[i] * phase_unwrapped[i];
	return sum;
}
	catch
{
	throw new CalException("BaseCal.comPerformSmoothing-smoothHalfPhase: Problem in cal class");
}
}

}
}
