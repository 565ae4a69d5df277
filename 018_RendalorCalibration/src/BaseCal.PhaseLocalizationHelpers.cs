#region Module Description
//////////////////////////////////////////////////////////////////////////////////////
//     This class implements methods of auto delay, extrapolation data, training     //
//     signal. One may define specific calibration formula classes (e.g. SOLT120Cal //
//     S2P, SOLT600Cal S2P, Cal, and GainCompression), which inherit from     //
//     class BaseCal in order to use this class.
//////////////////////////////////////////////////////////////////////////////////////
#endregion

#region Using directives
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
#endregion

namespace Rendalor.Calibration
{

    /// <summary>
    /// The class implements methods to extrapolate data so that shifted data has a value of 1.0: S21 in the
    /// Transmission/Reflection case is the unknown Device Under Test (DUT) response.  We need to extrapolate
    /// the data in order to avoid discontinuities caused by shifting out of measurement range.
    /// </summary>
    public partial class BaseCal
    {
        #region Protected Methods

        #region Extrapolation method 07/10/2011

        /// <summary>
        /// Make the over range s-parameter data so that we can apply the discrete Fourier transform techniques.
        /// </summary>
        /// <param name="sparam">Original s-parameter data.</param>
        /// <param name="FreqList">Frequency list corresponding to the s-parameter data.</param>
        /// <param name="mag_extrap_before">Extrapolation before, using magnitude.</param>
        /// <param name="mag_extrap_after">Extrapolation after, using magnitude.</param>
        /// <param name="ang_extrap_before">Extrapolation before, using angle.</param>
        /// <param name="ang_extrap_after">Extrapolation after, using angle.</param>
        /// <param name="OverRangeBefore">Number of over range points before actual frequencies.</param>
        /// <param name="OverRangeAfter">Number of over range points after actual frequencies.</param>
        /// <param name="FittingZoneBefore">Number of endpoints for extrapolation before actual frequencies.</param>
        /// <param name="FittingZoneAfter">Number of endpoints for extrapolation after actual frequencies.</param>
        /// <param name="testDataArray">New s-parameter data to be filled.</param>
        private void MakeOverRangeData(List<FloatComplex> sparam, List<double> FreqList,
                                       bool mag_extrap_before, bool mag_extrap_after,
                                       bool ang_extrap_before, bool ang_extrap_after,
                                       int OverRangeBefore, int OverRangeAfter,
                                       int FittingZoneBefore, int FittingZoneAfter,
                                       DoubleComplex[] testDataArray)
        {
            // sparam.Count is the number of S-parameter points, NOT including over range data.
            int testSparamCount = sparam.Count;
              // testDataArray.Length is the number of S-parameter points, including over range data.
            int testDataCount = testDataArray.Length;
            // It is assumed that FittingZoneBefore > 0.
            int firstFitNum = FittingZoneBefore;
            // It is assumed that FittingZoneAfter > 0.
            int secondFitNum = FittingZoneAfter;

            List<double> magData = new List<double>();

            for (int i = 0; i < testSparamCount; i++)
            {
                magData.Add((double)NMathFunctions.Abs(sparam[i]));
            }

            double myMax = magData.Max();
            double myMin = magData.Min();

            // myMin is pulled down to at most 1e-6. So the lower clamp on extrapolated magnitude
            // is never above 1e-6, even when all the measured magnitudes are larger. For example,
            // a measured minimum of 0.3 becomes 1e-6.
            double limit = 1e-6;
            if (myMin > limit)
            {
                myMin = limit;
            }

            // The step size is the span of the fitting zone divided by its point count. For
            // example, fit points at 10, 20, 30 and 40 MHz with FittingZoneBefore = 4 give
            // (40-10)/4 = 7.5 MHz. The zone needs at least two points, or the index and the
            // division below fail.
            double freqInc_before = (FreqList[firstFitNum - 1] - FreqList[0]) / firstFitNum;
            double y0_before = magData[0];
            double arg0_before = NMathFunctions.Arg(sparam[0]);
            // These are two-point defaults from the first two samples. They are used only when the
            // fitting zone is too small for a least-squares fit.
            double slope_before = (magData[1] - magData[0]) / freqInc_before;
            double angle_slope_before = (NMathFunctions.Arg(sparam[1]) - NMathFunctions.Arg(sparam[0])) / freqInc_before;

            if (firstFitNum > 2)
            {
                DoubleMatrix XvalBefore = new DoubleMatrix(firstFitNum, 1);
                DoubleVector YvalBefore = new DoubleVector(firstFitNum);
                DoubleVector ArgvalBefore = new DoubleVector(firstFitNum);

                for (int i = 0; i < firstFitNum; i++)
                {
                    // X is measured from the first frequency, so the fitted intercept X[0] is the
                    // magnitude at the first data point, and X[1] is the slope per unit frequency.
                    XvalBefore[i, 0] = FreqList[i] - FreqList[0];
                    YvalBefore[i] = magData[i];
                    ArgvalBefore[i] = (double)NMathFunctions.Arg(sparam[i]);
                }

                DoubleVector unwrapArgvalBefore;
                // The phase is unwrapped before fitting, so a jump of 2*pi inside the fitting zone
                // does not distort the angle slope.
                unwrap(ArgvalBefore, out unwrapArgvalBefore);

                // Passing true asks the solver for an intercept term, which puts the intercept in
                // X[0] and the slope in X[1].
                DoubleLeastSquares lsvBefore = new DoubleLeastSquares(XvalBefore, YvalBefore, true);

                y0_before = (double)lsvBefore.X[0];
                slope_before = (double)lsvBefore.X[1];

                DoubleLeastSquares lsvBefore2 = new DoubleLeastSquares(XvalBefore, unwrapArgvalBefore, true);
                angle_slope_before = (double)lsvBefore2.X[1];
            }

            // This needs at least secondFitNum + 1 points of data, because it reads one point
            // before the fitting zone.
            double freqInc_after = (FreqList[testSparamCount - 1] - FreqList[testSparamCount - secondFitNum - 1]) / secondFitNum;
            double y0_after = magData[testSparamCount - 1];
            double arg0_after = NMathFunctions.Arg(sparam[testSparamCount - 1]);
            double slope_after = (magData[testSparamCount - 1] - magData[testSparamCount - 2]) / freqInc_after;
            double angle_slope_after = (NMathFunctions.Arg(sparam[testSparamCount - 1]) - NMathFunctions.Arg(sparam[testSparamCount - 2])) / freqInc_after;

            if (secondFitNum > 3)
            {
                DoubleMatrix XvalAfter = new DoubleMatrix(secondFitNum, 1);
                DoubleVector YvalAfter = new DoubleVector(secondFitNum);
                DoubleVector ArgvalAfter = new DoubleVector(secondFitNum);
                for (int i = 0; i < secondFitNum; i++)
                {
                    // X is measured from the last frequency, so here the intercept is the
                    // magnitude at the last data point, and extrapolation starts from there.
                    XvalAfter[i, 0] = FreqList[testSparamCount - secondFitNum + i] - FreqList[testSparamCount - 1];
                    YvalAfter[i] = magData[testSparamCount - secondFitNum + i];
                    ArgvalAfter[i] = (double)NMathFunctions.Arg(sparam[testSparamCount - secondFitNum + i]);
                }
                DoubleVector unwrapArgvalAfter;
                unwrap(ArgvalAfter, out unwrapArgvalAfter);
                DoubleLeastSquares lsvAfter = new DoubleLeastSquares(XvalAfter, YvalAfter, true);

                y0_after = (double)lsvAfter.X[0];
                slope_after = (double)lsvAfter.X[1];
                DoubleLeastSquares lsvAfter2 = new DoubleLeastSquares(XvalAfter, unwrapArgvalAfter, true);
                angle_slope_after = (double)lsvAfter2.X[1];
            }

            // i is 1-based. Indices 1 to OverRangeBefore are extrapolated before the data, the
            // next sparam.Count indices copy the data, and everything after that is extrapolated
            // after the data. testDataArray should therefore be OverRangeBefore + sparam.Count +
            // OverRangeAfter long.
            for (int i = 1; i <= testDataCount; i++)
            {
                DoubleComplex testData;

                //  Original Data
                if ((i > OverRangeBefore) && (i <= (OverRangeBefore + testSparamCount)))
                {
                    testData = (DoubleComplex)sparam[i - 1 - OverRangeBefore];
                }
                // Data before
                else if (i <= OverRangeBefore)
                {
                    double myY = y0_before;
                    if (mag_extrap_before)
                    {
                        // This is the distance in steps back from the first data point. For
                        // example, with OverRangeBefore = 3, i = 1 is 3 steps back and i = 3 is 1
                        // step back.
                        myY -= ((double)(OverRangeBefore + 1 - i) * freqInc_before * slope_before);
                        // The extrapolated magnitude is held between the lowered minimum and the
                        // measured maximum, so a steep slope cannot push it negative or above the
                        // data.
                        if (myY < myMin)
                        {
                            myY = myMin;
                        }
                        else if (myY > myMax)
                        {
                            myY = myMax;
                        }
                    }

                    double myAngle = arg0_before;
                    if (ang_extrap_before)
                    {
                        // The angle is not clamped, so it keeps growing linearly with distance
                        // from the data.
                        myAngle -= ((double)(OverRangeBefore + 1 - i) * freqInc_before * angle_slope_before);
                    }

                    testData.Real = myY * Math.Cos(myAngle);
                    testData.Imag = myY * Math.Sin(myAngle);
                }
                // Data after
                else
                {
                    double myY = y0_after;
                    if (mag_extrap_after)
                    {
                        // This is the distance in steps past the last data point. The first point
                        // after the data is 1 step away.
                        myY += ((double)(i - (OverRangeBefore + testSparamCount)) * freqInc_after * slope_after);
                        if (myY < myMin)
                        {
                            myY = myMin;
                        }
                        else if (myY > myMax)
                        {
                            myY = myMax;
                        }
                    }

                    double myAngle = arg0_after;
                    if (ang_extrap_after)
                    {
                        myAngle += ((double)(i - (OverRangeBefore + testSparamCount)) * freqInc_after * angle_slope_after);
                    }

                    testData.Real = myY * Math.Cos(myAngle);
                    testData.Imag = myY * Math.Sin(myAngle);
                }

                testDataArray[i - 1] = testData;
            }
        }
        #endregion

        #region Training Signal Methods

        /// <summary>
        /// Build a training signal exp(-j * 2 * pi * f * delay_est) over the frequency list, extended out with
        /// over range points before and after the actual frequencies.
        /// </summary>
        /// <param name="delay_est">The estimated delay.</param>
        /// <param name="FreqList">The frequency list, sweep start to sweep stop, with sweep points in between.</param>
        /// <param name="OverRangeBefore">Number of points to extend out before the data.</param>
        /// <param name="OverRangeAfter">Number of points to extend out after the data.</param>
        /// <param name="FittingZoneBefore">Number of endpoints to average before the data.</param>
        /// <param name="FittingZoneAfter">Number of endpoints to average after the data.</param>
        /// <param name="trainingSignal">An array in which to place the training signal.</param>
        /// <param name="trimmed_trainingSignal">A list to which the training signal without over range points is added.</param>
        private void MakeOverRangeTrainingSignal(double delay_est, List<double> FreqList,
                                                 int OverRangeBefore, int OverRangeAfter,
                                                 int FittingZoneBefore, int FittingZoneAfter,
                                                 DoubleComplex[] trainingSignal,
                                                 List<DoubleComplex> trimmed_trainingSignal)
        {
            int testSparamCount = FreqList.Count;
            int testTrainingSignalCount = trainingSignal.Length;
            // It is not assumed that FittingZoneBefore is less than SectSparamCount.
            int firstFitNum = FittingZoneBefore;
            // It is not assumed that FittingZoneAfter is less than SectSparamCount.
            int secondFitNum = FittingZoneAfter;
            // Only the before-zone is capped at the list length. The after-zone still needs
            // FittingZoneAfter < FreqList.Count, because of the index on the next lines.
            if (firstFitNum > testSparamCount)
            {
                firstFitNum = testSparamCount;
            }


            double freqInc_before = (FreqList[firstFitNum - 1] - FreqList[0]) / firstFitNum;
            double freqInc_after = (FreqList[testSparamCount - 1] - FreqList[testSparamCount - secondFitNum - 1]) / secondFitNum;
            // Each sample is exp(j * omega * f) = exp(-j*2*pi*f*delay_est), a pure delay with unit
            // magnitude.
            double omega = -2.0 * Math.PI * delay_est;

            for (int i = 1; i <= testTrainingSignalCount; i++)
            {
                // Frequency data
                double freqData;
                //  Original Frequency Data
                if ((i > OverRangeBefore) && (i <= (OverRangeBefore + testSparamCount)))
                {
                    freqData = FreqList[i - 1 - OverRangeBefore];
                }
                // Frequency extrapolation before
                else if (i <= OverRangeBefore)
                {

                    // Over-range frequencies are spaced by the same step that MakeOverRangeData
                    // uses, so the training signal lines up with the extrapolated data point for
                    // point.
                    freqData = FreqList[0];
                    freqData -= ((double)(OverRangeBefore + 1 - i) * freqInc_before);
                }
                // Frequency extrapolation after
                else
                {
                    freqData = FreqList[testSparamCount - 1];
                    freqData += ((double)(i - (OverRangeBefore + testSparamCount)) * freqInc_after);
                }

                DoubleComplex rad = new DoubleComplex(0.0, omega * freqData);
                trainingSignal[i - 1] = NMathFunctions.Exp(rad);
            }

            // trainingSignal must hold at least OverRangeBefore + FreqList.Count entries. The
            // trimmed copy is appended to trimmed_trainingSignal, so anything already in the list
            // is kept in front.
            for (int i = 0; i < testSparamCount; i++)
            {
                trimmed_trainingSignal.Add(trainingSignal[OverRangeBefore + i]);
            }
        }

        #endregion

        #region Event Hold Method

        /// <summary>
        /// Shift an s-parameter data set with the specified factor.
        /// This factor can be positive or negative, so it can both advance and retard the phase.
        /// </summary>
        /// <param name="dataY">The original s-parameter data set.</param>
        /// <param name="delay_factor">The factor to shift with.</param>
        /// <param name="shiftedDataX">An array in which to store the new, shifted, data set.</param>
        private void CorrelatorPhaseShift(DoubleComplex[] dataY, double delay_factor, DoubleComplex[] shiftedDataX)
        {
            int dataLen = dataY.Length;

            // The phase step depends on the sample index, not the frequency: sample i is rotated
            // by -2*pi*delay_factor*i, with i starting at 1. A negative factor rotates the other
            // way.
            double omega = -2.0 * Math.PI * delay_factor;
            for (int i = 1; i <= dataLen; i++)
            {
                // Each element is read before its slot is written, so dataY and shiftedDataX may
                // be the same array, as in the calls that undo the shift.
                DoubleComplex expArgument = new DoubleComplex(0.0, i * omega);
                DoubleComplex fmvrComplex = dataY[i - 1] * NMathFunctions.Exp(expArgument);
                shiftedDataX[i - 1] = fmvrComplex;
            }

        }

        /// <summary>
        /// Convolve the data with the kernel and trim the result.
        /// </summary>
        /// <param name="kernel">The convolution kernel.</param>
        /// <param name="data">The data to convolve.</param>
        /// <returns>The trimmed convolution result.</returns>
        private FloatComplex[] PerformFloatConvolution(FloatComplex[] kernel, FloatComplex[] data)
        {
            FloatComplex1DConvolution conv = new FloatComplex1DConvolution(new FloatComplexVector(kernel), data.Length);
            FloatComplexVector result = new FloatComplexVector(conv.Length);

            conv.Convolve(new FloatComplexVector(data), ref result);

            // FullKernelOverlap keeps only the part of the output where the kernel fully overlaps
            // the data. The length returned therefore depends on the kernel length as well as the
            // data length.
            FloatComplexVector trimmed = conv.TrimConvolution(result, ConvolutionBase.Windowing.FullKernelOverlap);

            return trimmed.ToArray();
        }


        /// <summary>
        /// Convolve the data with the kernel and trim the result.
        /// </summary>
        /// <param name="kernel">The convolution kernel.</param>
        /// <param name="data">The data to convolve.</param>
        /// <returns>The trimmed convolution result.</returns>
        private DoubleComplex[] PerformFloatConvolution(DoubleComplex[] kernel, DoubleComplex[] data)
        {
            DoubleComplex1DConvolution conv = new DoubleComplex1DConvolution(new DoubleComplexVector(kernel), data.Length);
            DoubleComplexVector result = new DoubleComplexVector(conv.Length);

            conv.Convolve(new DoubleComplexVector(data), ref result);

            DoubleComplexVector trimmed = conv.TrimConvolution(result, ConvolutionBase.Windowing.CenterWindow);

            return trimmed.ToArray();
        }

        /// <summary>
        /// Determine if a number/array value is even or not (Boolean, Mod 2).
        /// </summary>
        /// <param name="val">Mod result value.</param>
        /// <returns>Boolean value indicating if the number/array is even.</returns>
        private bool IsNumEven(int val)
        {
            bool evenVal = false;
            // This also works for negative values: an odd negative value gives -1, which is not 0,
            // so it counts as odd.
            if ((val % 2) == 0)
            {
                evenVal = true;
            }

            return evenVal;
        }

        #endregion

        #region Helper Functions/Methods

        /// <summary>
        /// Divide one list by another list and return the result.
        /// </summary>
        /// <param name="numerator">The data to be divided.</param>
        /// <param name="denominator">The inverse of this data will be multiplied by the numerator.</param>
        /// <returns>The result of the quotient, in the form of a List.</returns>
        private List<DoubleComplex> ListDivide(List<DoubleComplex> numerator, List<DoubleComplex> denominator)
        {

            // The length is taken from the numerator, so the denominator must be at least as long.
            // In the double and float overloads, a zero denominator gives infinity or NaN rather
            // than an exception.
            int myCount = numerator.Count;
            List<DoubleComplex> result = new List<DoubleComplex>(myCount);
            for (int i = 0; i < myCount; i++)
            {
                result.Add(numerator[i] / denominator[i]);
            }

            return result;
        }

        /// <summary>
        /// Divide one list by another list and return the result.
        /// </summary>
        /// <param name="numerator">The data to be divided.</param>
        /// <param name="denominator">The inverse of this data will be multiplied by the numerator.</param>
        /// <returns>The result of the quotient, in the form of a List.</returns>
        private List<FloatComplex> ListDivide(List<FloatComplex> numerator, List<FloatComplex> denominator)
        {

            int myCount = numerator.Count;
            List<FloatComplex> result = new List<FloatComplex>(myCount);
            for (int i = 0; i < myCount; i++)
            {
                result.Add(numerator[i] / denominator[i]);
            }

            return result;
        }

        /// <summary>
        /// Divide one list by another list and return the result.
        /// </summary>
        /// <param name="numerator">The data to be divided.</param>
        /// <param name="denominator">The inverse of this data will be multiplied by the numerator.</param>
        /// <returns>The result of the quotient, in the form of a List.</returns>
        private List<double> ListDivide(List<double> numerator, List<double> denominator)
        {

            int myCount = numerator.Count;
            List<double> result = new List<double>(myCount);
            for (int i = 0; i < myCount; i++)
            {
                result.Add(numerator[i] / denominator[i]);
            }

            return result;
        }

        /// <summary>
        /// Divide one list by another list and return the result.
        /// </summary>
        /// <param name="numerator">The data to be divided.</param>
        /// <param name="denominator">The inverse of this data will be multiplied by the numerator.</param>
        /// <returns>The result of the quotient, in the form of a List.</returns>
        private List<float> ListDivide(List<float> numerator, List<float> denominator)
        {

            int myCount = numerator.Count;
            List<float> result = new List<float>(myCount);
            for (int i = 0; i < myCount; i++)
            {
                result.Add(numerator[i] / denominator[i]);
            }

            return result;
        }


        /// <summary>
        /// Perform a frequency shift, in the frequency domain.
        /// </summary>
        /// <param name="sparam">List of complex s-parameters (S21 or S11).</param>
        /// <param name="FreqList">The frequency list, sweep start to sweep stop, with sweep points in between.</param>
        /// <param name="mag_extrap">True = Magnitude extrapolation will be used</param>
        /// <param name="ang_extrap">True = Angle extrapolation will be used</param>
        /// <param name="filter">S21 Training Signal Array = An s21 = | ref1/test2 | * e^(j*an * ang(ref1/test2)) array - that is it is an array beginning with 1 and transitioning to the uncorrected full phase shift, which normally occurs over at least the first 50 MHz of the frequency.</param>
        /// <param name="delay_factor">The delay factor to adjust by.</param>
        /// <param name="overRangeBefore">Number of over range data points before actual data.</param>
        /// <param name="overRangeAfter">Number of over range data points after actual data.</param>
        /// <param name="fittingZoneBefore">Number of endpoints to consider for curve fitting before actual data.</param>
        /// <param name="fittingZoneAfter">Number of endpoints to consider for curve fitting after actual data.</param>
        /// <returns>The phase localized data, without over range points.</returns>
        private List<DoubleComplex> PhaseLocalizeData(List<FloatComplex> sparam,
                                                      List<double> FreqList,
                                                      bool mag_extrap,
                                                      bool ang_extrap,
                                                      DoubleComplex[] filter,
                                                      double delay_factor, //"1" is for auto-delay
                                                      int overRangeBefore,
                                                      int overRangeAfter,
                                                      int fittingZoneBefore,
                                                      int fittingZoneAfter)
        {
            int testSparamCount = sparam.Count;
            int testDataCount = testSparamCount + (overRangeBefore + overRangeAfter);
            List<DoubleComplex> result = new List<DoubleComplex>(testSparamCount);

            // By defining DataIn to the right size, we gets a big speed advantage.
            // Also, to save space. below (The original code creates a new DataIn arrays
            //           for each creation and trimming, with repeated allocation/de-allocation)
            DoubleComplex[] dataOverRange = new DoubleComplex[testDataCount];


            #region Make_Over_Range_Data-Phase-Locolization
            MakeOverRangeData(sparam, FreqList,
                              mag_extrap, mag_extrap,
                              ang_extrap, ang_extrap,
                              overRangeBefore, overRangeAfter,
                              fittingZoneBefore, fittingZoneAfter,
                              dataOverRange);
            #endregion

            DoubleComplex[] shiftedData = new DoubleComplex[testDataCount];
            CorrelatorPhaseShift(dataOverRange, 1.0 * delay_factor, shiftedData);

            DoubleComplex[] localizedData = new DoubleComplex[testDataCount];
            // This replaces the array allocated above with the trimmed convolution result. The
            // loops below index it up to testDataCount, and the centered trim keeps exactly that
            // many points.
            localizedData = PerformFloatConvolution(filter, shiftedData);

            // Divide by two here, because when we convolve we include the reflection at both ends in the calculation, so we route
            // all power twice as long as normal.  In order to offset this effect we divide the data by two, so our calculation of
            // the performance at each end of the line doesn't skew the other.
            for (int k = 0; k < testDataCount; k++)
            {
                localizedData[k] /= 2.0;
            }

            // The same delay is removed after convolution, so the net phase of the output is set
            // by the filter alone.
            CorrelatorPhaseShift(localizedData, -1.0 * delay_factor, localizedData);


            // This phase shift is very odd.
            DoubleComplex oddity;
            // This is a sign of +1 or -1 that depends only on the parity of the total length, over
            // range included.
            if (IsNumEven(testDataCount))
            {
                oddity = new DoubleComplex(1.0, 0.0);
            }
            else
            {
                oddity = new DoubleComplex(-1.0, 0.0);
            }

            for (int i = 0; i < testSparamCount; i++)
            {
                // Only the points that match the original data are returned; the over-range points
                // are dropped.
                result.Add(oddity * localizedData[i + overRangeBefore]);
            }

            return result;
        }

        /// <summary>
        /// Perform a frequency shift, in the frequency domain.
        /// </summary>
        /// <param name="dataOverRange">List of complex s-parameters which has already had the over-range extrapolation applied.</param>
        /// <param name="filter">S21 Training Signal Array = An s21 = | ref1/test2 | * e^(j*an * ang(ref1/test2)) array - that is it is an array beginning with 1 and transitioning to the uncorrected full phase shift, which normally occurs over at least the first 50 MHz of the frequency.</param>
        /// <param name="delay_factor">The delay factor to adjust by.</param>
        /// <param name="numPts">Number of points across the sweep of frequencies.</param>
        /// <param name="overRangeBefore">Number of over range data points before actual data.</param>
        /// <param name="overRangeAfter">Number of over range data points after actual data.</param>
        /// <returns>The phase localized data, without over range points.</returns>
        private List<DoubleComplex> PhaseLocalizeData(DoubleComplex[] dataOverRange,
                                                      DoubleComplex[] filter,
                                                      double delay_factor, //"1" is for auto-delay
                                                      int numPts,
                                                      int overRangeBefore,
                                                      int overRangeAfter)
        {
            // dataOverRange must already hold numPts + overRangeBefore + overRangeAfter points, as
            // MakeOverRangeData produces them.
            int testDataCount = numPts + (overRangeBefore + overRangeAfter);
            List<DoubleComplex> result = new List<DoubleComplex>(numPts);

            // By defining DataIn to the right size, we gets a big speed advantage.
            // Also, to save space. below (The original code creates a new DataIn arrays
            //           for each creation and trimming, with repeated allocation/de-allocation).



            DoubleComplex[] shiftedData = new DoubleComplex[testDataCount];
            CorrelatorPhaseShift(dataOverRange, 1.0 * delay_factor, shiftedData);

            DoubleComplex[] localizedData = new DoubleComplex[testDataCount];
            localizedData = PerformFloatConvolution(filter, shiftedData);

            // Divide by two here, because when we convolve we include the reflection at both ends in the calculation, so we route
            // all power twice as long as normal.  In order to offset this effect we divide the data by two, so our calculation of
            // the performance at each end of the line doesn't skew the other.
            for (int k = 0; k < testDataCount; k++)
            {
                localizedData[k] /= 2.0;
            }

            CorrelatorPhaseShift(localizedData, -1.0 * delay_factor, localizedData);


            // This phase shift is very odd.
            DoubleComplex oddity;
            // The sign follows the parity of the full length, as in the overload above.
            if (IsNumEven(testDataCount))
            {
                oddity = new DoubleComplex(1.0, 0.0);
            }
            else
            {
                oddity = new DoubleComplex(-1.0, 0.0);
            }

            for (int i = 0; i < numPts; i++)
            {
                result.Add(oddity * localizedData[i + overRangeBefore]);
            }


            return result;
        }

        /// <summary>
        /// Multiply the convolved data by the ratio of the trimmed training signal to the convolved training signal.
        /// </summary>
        /// <param name="trimmed_trainingSignal">The training signal without over range points.</param>
        /// <param name="convolved_trainingSignal">The convolved training signal.</param>
        /// <param name="convolved_data">The convolved data, corrected in place.</param>
        private void ApplyTrainingSignalRatio(List<DoubleComplex> trimmed_trainingSignal, List<DoubleComplex> convolved_trainingSignal, ref List<DoubleComplex> convolved_data)
        {
            // The count comes from convolved_data, so both training signal lists must be at least
            // that long. A zero in convolved_trainingSignal makes the ratio divide by zero.
            int myCount = convolved_data.Count;
            for (int i = 0; i < myCount; i++)
            {
                DoubleComplex trainingSignal_ratio = trimmed_trainingSignal[i] / convolved_trainingSignal[i];

                convolved_data[i] = convolved_data[i] * trainingSignal_ratio;
            }

        }

        /// <summary>
        /// Obtain a measurement of the calibration kit adapter length (offset).
        /// </summary>
        /// <param name="neFreq">List of frequencies extending out to over-range.</param>
        /// <param name="adapterLength">Adapter length, if known.</param>
        /// <param name="unwrapPhase_s21">List of phase angles unwrapped.</param>
        /// <returns>The estimated length.</returns>
        private double GetEstimatedLength(List<double> neFreq, double adapterLength, List<double> unwrapPhase_s21)
        {
            double estimated_length;
            // Only a positive adapterLength is taken as given. Zero or a negative value falls
            // through to the automatic estimate.
            if (adapterLength > 0.0)
            {
                estimated_length = adapterLength;
            }
            else
            {
                double myEstDelay = GetAutoDelay(neFreq, unwrapPhase_s21, false);
                // The phase passed in is of the squared S21, which carries twice the delay, so the
                // estimate is halved.
                myEstDelay /= 2.0;
                // The buffer stores the estimate in both the real and the imaginary part.
                DoubleComplex[] myBuffer = { new DoubleComplex(myEstDelay, myEstDelay) };
                writeBuffer("AutoDelay", myBuffer);
                estimated_length = myEstDelay;
            }

            return estimated_length;
        }

        /// <summary>
        /// Take the square root of squared S21 data, choosing the sign from the estimated delay.
        /// </summary>
        /// <param name="S21_Squared">The squared S21 data.</param>
        /// <param name="frequencyList">The frequency list.</param>
        /// <param name="estimatedDelay">Estimated delay, if known.</param>
        /// <returns>The square root of the data.</returns>
        private List<DoubleComplex> DoSquareRoot(List<DoubleComplex> S21_Squared, List<double> frequencyList, double estimatedDelay)
        {
            List<DoubleComplex> result = new List<DoubleComplex>(S21_Squared.Count);
            double two_pi = 2.0 * Math.PI;
            double eDelta, eDelay, eMod, eShift;
            DoubleComplex toAdd = new DoubleComplex(1.0);
            double myArg;
            List<double> plotAngle = new List<double>();
            for (int i = 0; i < S21_Squared.Count; i++)
            {
                plotAngle.Add(NMathFunctions.Arg(S21_Squared[i]));
            }
            // The angle is unwrapped before halving, so half the angle follows the phase
            // continuously instead of folding back at +/-pi.
            List<double> plotAngleUnwrapped = this.unwrap(plotAngle, Math.PI);


            double est_length = GetEstimatedLength(frequencyList, estimatedDelay, plotAngleUnwrapped);
            for (int i = 0; i < S21_Squared.Count; i++)
            {
                // The sign factor is reset to +1 at every point, so a flip applies only to its own
                // point.
                toAdd.Real = 1.0;
                eDelta = two_pi * frequencyList[i];
                eDelay = -eDelta * est_length;

                myArg = plotAngleUnwrapped[i];
                // This is how far half the measured phase lies from the phase the estimated delay
                // predicts. C# % keeps the sign of the dividend, so eMod lies in (-2*pi, 2*pi).
                // For example, at 1 GHz with a 1 ns length, eDelay = -2*pi, and a half-angle near
                // -2*pi gives eMod near 0, so there is no flip.
                eMod = (myArg / 2.0 - eDelay) % (two_pi);
                eShift = NMathFunctions.Abs(S21_Squared[i]);


                // When the half-angle root is more than pi away from the delay prediction, the
                // other square root, which has the opposite sign, is chosen.
                if ((eMod > Math.PI) || (eMod < -Math.PI))
                {
                    toAdd.Real = -1.0;
                }

                // This is sqrt(|S21^2|) * exp(j * angle/2), one of the two square roots. The sign
                // factor chosen above is then applied.
                result.Add(new DoubleComplex(NMathFunctions.Sqrt(eShift)) * NMathFunctions.Exp(new DoubleComplex(0.0, myArg / 2.0)));
                result[i] = result[i] * toAdd;
            }

            return result;
        }


        /// <summary>
        /// Rotate s-parameter data by a scale factor and a delay.
        /// </summary>
        /// <param name="sparam">List of complex s-parameters (S21 or S11).</param>
        /// <param name="FreqList">List of frequencies extending out to over-range.</param>
        /// <param name="alpha">Alpha to apply.</param>
        /// <param name="beta_delay">Beta to apply.</param>
        /// <param name="sparam_rotated">Match data which is rotated.</param>
        private void RotateGammaDelay(List<DoubleComplex> sparam, List<double> FreqList, double alpha, double beta_delay, List<DoubleComplex> sparam_rotated)
        {
            int dataLength = FreqList.Count;

            // Each point is multiplied by alpha * exp(-j*2*pi*f*beta_delay), a real scale followed
            // by a delay rotation.
            double omega = -2.0 * Math.PI * beta_delay;

            for (int i = 0; i < dataLength; i++)
            {
                DoubleComplex rad = new DoubleComplex(0.0, omega * FreqList[i]);
                // This writes by index, so sparam_rotated must already hold at least
                // FreqList.Count elements. The result goes into that list, not the one passed as
                // sparam.
                sparam_rotated[i] = sparam[i] * (alpha * NMathFunctions.Exp(rad));
            }


        }

        /// <summary>
        /// Perform impedance shift - from 50 or 75 Ohm to something different.
        /// </summary>
        /// <param name="Sxx">S11 or S22 (S_end) data.</param>
        /// <param name="Syx">S21 or S12 (S_through) data.</param>
        /// <param name="FreqList">List of frequencies extending to over-range.</param>
        /// <param name="Kx">Amount of shift.</param>
        /// <param name="tau_c">Delay applied to the shift term.</param>
        /// <param name="shiftImped">TRUE if impedance shifting is to be performed.</param>
        /// <param name="Sxx_imped">List to which the shifted data is added.</param>
        private void ShiftImpedance(List<DoubleComplex> Sxx, List<DoubleComplex> Syx, List<double> FreqList, double Kx, double tau_c, bool shiftImped, List<DoubleComplex> Sxx_imped)
        {
            int SET_PTS = FreqList.Count;

            double omega = -2.0 * Math.PI * tau_c;

            for (int z = 0; z < SET_PTS; z++)
            {

                DoubleComplex vals_temp = Sxx[z];
                if (shiftImped == true)
                {
                    double temp_imp_val = NMathFunctions.Abs(Syx[z]);
                    // The added term is Kx * |Syx|^2 rotated by exp(-j*2*pi*f*tau_c). For example,
                    // |Syx| = 0.5 with Kx = 0.1 adds 0.025 in magnitude.
                    temp_imp_val = Kx * temp_imp_val * temp_imp_val;
                    DoubleComplex rad = new DoubleComplex(0.0, omega * FreqList[z]);

                    vals_temp = vals_temp + temp_imp_val * NMathFunctions.Exp(rad);
                }

                // Results are appended to Sxx_imped. When shiftImped is false, this is a straight
                // copy of Sxx.
                Sxx_imped.Add(vals_temp);
            }
        }

        #endregion
        #endregion

        #region Inner Plane Impedance Transformation
        /// <summary>
        /// Transform the s-parameters to another impedance (usually 50 Ohms from 75), as viewed at the inner plane of the Calibration Kit (CalKit).
        /// </summary>
        /// <param name="Z_ref">Reference impedance.</param>
        /// <param name="Z_one">Impedance of port one.</param>
        /// <param name="Z_two">Impedance of port two.</param>
        /// <param name="myS2P">2-port S-parameter data, transformed in place.</param>
        public void InnerPlaneImpedanceTransform(double Z_ref, double Z_one, double Z_two, IMTS2PData myS2P)
        {
            try
            {
                // The transform is fixed at two ports. Index 0 is port one and index 1 is port
                // two, chosen through IsNumEven below.
                int nPorts = 2;
                int numPts = myS2P.NumPoints;
                DoubleComplex DC_Z_ref = new DoubleComplex(Z_ref, 0.0);
                DoubleComplex DC_Z_one = new DoubleComplex(Z_one, 0.0);
                DoubleComplex DC_Z_two = new DoubleComplex(Z_two, 0.0);
                DoubleComplex Z_norm = DC_Z_ref;

                DoubleComplexVector ZZ = new DoubleComplexVector(nPorts);
                DoubleComplexMatrix G = new DoubleComplexMatrix(nPorts, nPorts);
                DoubleComplexMatrix K = new DoubleComplexMatrix(nPorts, nPorts);

                for (int i = 0; i < nPorts; i++)
                {
                    ZZ[i] = IsNumEven(i) ? DC_Z_one : DC_Z_two;
                    // G holds the diagonal reflection coefficient of each port impedance against
                    // the reference. For example, a 75 Ohm port on a 50 Ohm reference gives
                    // (75-50)/(75+50) = 0.2. When a port impedance equals Z_ref, G is 0 and K is
                    // 1, so that port passes through unchanged.
                    G[i, i] = (ZZ[i] - Z_norm) / (ZZ[i] + Z_norm);
                    // K is the diagonal scaling term. It uses only the real parts in the square
                    // root, so the impedances are treated as real, as they are built above with
                    // zero imaginary part. A port impedance of zero, or a sum of zero, makes this
                    // divide by zero.
                    K[i, i] = NMathFunctions.Sqrt(Z_norm.Real / ZZ[i].Real) * NMathFunctions.Abs(ZZ[i] / Z_norm) * 2.0 * Z_norm / (ZZ[i] + Z_norm);
                }

                // K is diagonal and does not change with frequency, so it is inverted once here
                // rather than at every point.
                DoubleComplexMatrix Z_I = myMatrixInverse(K);
                DoubleComplexMatrix Z_r = DoubleComplexMatrix.Identity(nPorts);
                DoubleComplexMatrix U = new DoubleComplexMatrix(nPorts, nPorts);
                DoubleComplexMatrix H = new DoubleComplexMatrix(nPorts, nPorts);
                DoubleComplexMatrix Sf = new DoubleComplexMatrix(nPorts, nPorts);
                DoubleComplexMatrix Temp = new DoubleComplexMatrix(nPorts, nPorts);

                for (int i = 0; i < numPts; i++)
                {
                    U[0, 0] = (DoubleComplex)myS2P.S11[i];
                    U[0, 1] = (DoubleComplex)myS2P.S12[i];
                    U[1, 0] = (DoubleComplex)myS2P.S21[i];
                    U[1, 1] = (DoubleComplex)myS2P.S22[i];
                    // Each point computes Sf = K^-1 * (U - G) * (I - G*U)^-1 * K, where U is the
                    // measured 2x2 S-matrix. The order of the matrix products matters, because the
                    // matrices do not commute.
                    H = Z_r - NMathFunctions.Product(G, U);
                    Temp = NMathFunctions.Product(myMatrixInverse(H), K);
                    Sf = NMathFunctions.Product(Z_I, (U - G));
                    Sf = NMathFunctions.Product(Sf, Temp);
                    // The double-precision result is narrowed back to FloatComplex and written
                    // over the input, so myS2P is changed in place and loses precision beyond
                    // single.
                    myS2P.S11[i] = new FloatComplex(Sf[0, 0].Real, Sf[0, 0].Imag);
                    myS2P.S12[i] = new FloatComplex(Sf[0, 1].Real, Sf[0, 1].Imag);
                    myS2P.S21[i] = new FloatComplex(Sf[1, 0].Real, Sf[1, 0].Imag);
                    myS2P.S22[i] = new FloatComplex(Sf[1, 1].Real, Sf[1, 1].Imag);
                }
            }
            catch
            {
                throw new Rendalor.Calibration.CalException("BaseCal.InnerPlaneImpedanceTransform S2P: Processing Error");
            }
        }
        #endregion
    }
}
