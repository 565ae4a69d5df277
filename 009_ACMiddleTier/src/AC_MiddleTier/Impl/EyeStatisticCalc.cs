/*
 * Computes eye-diagram statistics from a folded histogram stored as one flat list, where the
 * sample at index i belongs to column i % xPoints, so each run of xPoints values forms one row.
 * CalcStatistics (NRZ) or CalcPam4Statistics first sorts the middle-column samples into a low
 * level and a high level. The time pass then uses those levels to find the crossing points, the
 * rise and fall times, the times at the mean level, the duty cycle distortion and the crossing
 * percentage. The level and crossing properties read the four MathStat fields, so the amplitude
 * pass must run before the time pass and before any property is read. GetPoint hands back one
 * shared EyePoint that each call overwrites.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Description: This class calculates various statistics of eye diagram such as Eye-open height, Eye-open width,
    /// Rise time, Fall time, Eye crossing percentage, Amplitude, Duty Cyycle etc. 
    /// </summary>
    public class EyeStatisticCalc
    {
        /// <summary>
        /// Holds the middle-column samples of the low level; the level, mean, amplitude, height and
        /// SNR properties all read its result.
        /// </summary>
        MathStat eyeLevel0 = new MathStat();
        MathStat eyeLevel1 = new MathStat();
        /// <summary>
        /// Holds the X columns of near-mean points in the left half of the row; EyeWidth and both
        /// jitter properties read it.
        /// </summary>
        MathStat eyeLeftCross = new MathStat();
        MathStat eyeRightCross = new MathStat();
        /// <summary>
        /// Every GetPoint call reuses this instance, so a point returned by GetPoint keeps its
        /// values only until the next call.
        /// </summary>
        EyePoint eyePoint = new EyePoint();
        /// <summary>
        /// Used only to name the debug file; CalcPam4Statistics does not set it, so it keeps
        /// whatever the last CalcStatistics call stored.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.TraceEnum traceNum;
        /// <summary>
        /// A fraction of the amplitude, not a percent: 0.1 puts the rise/fall thresholds at 10% and
        /// 90% of the way from level 0 to level 1.
        /// </summary>
        float riseFallTimeLowerPercentage;

        /// <summary>
        /// Lower percentage limit for rise\fall time calculation.
        /// </summary>
        private float RiseFallTimeLowerPercentage
        {
            get { return riseFallTimeLowerPercentage; }
            set { riseFallTimeLowerPercentage = value; }
        }

        /// <summary>
        /// Higher percentage limit for rise\fall time calculation.
        /// </summary>
        private float RiseFallTimeHigherPercentage
        {
            // Mirrors the lower limit, so 0.2 gives 0.8 and the two thresholds sit symmetrically
            // about the eye mean.
            get { return (1 - riseFallTimeLowerPercentage); }
        }

        /// <summary>
        /// WriteData writes the crossing lists to disk only when this is true; otherwise it does
        /// nothing.
        /// </summary>
        protected bool Write_DEBUG = false;

        /// <summary>
        /// Main function to call statistics calculation.
        /// </summary>
        /// <param name="finalData">Y values for the folded eye diagram histogram.</param>
        /// <param name="xPoints">This determines the number of X pointer positions.</param>
        /// <param name="trace">Trace number (Collect 1,2,3) for which we need power data.</param>
        /// <param name="lowerPercentage">Lower percentage limit to calculate rise/fall times.</param>
        public void CalcStatistics(List<float> finalData, int xPoints, AC_MiddleTierPublic.MTEnum.TraceEnum trace,float lowerPercentage)
        {
            // Both values are stored before the passes run because CalcTimeStatistics reads them.
            // The amplitude pass runs first because the time pass needs EyeLevel0, EyeAmplitude,
            // EyeMean and EyeHeight.
            traceNum = trace;
            riseFallTimeLowerPercentage = lowerPercentage;
            CalcAmplitudeStatistics(finalData, xPoints);
            CalcTimeStatistics(finalData, xPoints);
        }

        /// <summary>
        /// PAM4 variant. The index picks which pair of the stacked levels becomes level 0 and level
        /// 1, and the two extra lists supply the midpoints that separate the outer levels from the
        /// central one.
        /// </summary>
        public void CalcPam4Statistics(List<float> finalData, int xPoints, int index, List<float> eyeLevelLeft, List<float> eyeLevelright, float lowerPercentage)
        {
            this.riseFallTimeLowerPercentage = lowerPercentage;
            CalcPam4AmplitudeStatistics(finalData, xPoints, index, eyeLevelLeft, eyeLevelright);
            CalcTimeStatistics(finalData, xPoints);
        }

        /// <summary>
        /// Calculates amplitude statistics.
        /// </summary>
        /// <param name="finalData">Y values for the folded eye diagram histogram.</param>
        /// <param name="xPoints">X range of the folded eye diagram data.</param>
        private void CalcAmplitudeStatistics(List<float> finalData, int xPoints)
        {
            try
            {
                this.eyeLevel1.Init();
                this.eyeLevel0.Init();
                if (finalData.Count > 0)
                {
                    // The threshold lies halfway between the extremes. With max 1.0 and min 0.0 it
                    // is 0.5: a sample of 0.8 goes to level 1, and a sample of exactly 0.5 goes to
                    // level 0 because the test is strict.
                    double mean = (finalData.Max() + finalData.Min()) / 2;

                    // Starting at xPoints/2 and stepping by xPoints visits only the middle column
                    // of each row; with xPoints 100 the indices are 50, 150, 250 and so on.
                    for (int i = xPoints / 2; i < finalData.Count; i += xPoints)
                    {
                        if (finalData[i] > mean)
                        {
                            this.eyeLevel1.AddData(finalData[i]);
                        }
                        else
                        {
                            this.eyeLevel0.AddData(finalData[i]);
                        }
                    }
                    this.eyeLevel1.Analyze();
                    this.eyeLevel0.Analyze();
                }
                else
                {
                    // Only the crossing percentage is reset here; both levels were already
                    // re-initialised above.
                    this.ClearAmplitudeStatistics();
                }
            }
            catch (Exception )
            {
            }
        }

        private void CalcPam4AmplitudeStatistics(List<float> finalData, int xPoints, int eyeOpeningIndex, List<float> eyeLevelLeft, List<float> eyeLevelright)
        {
            var eyeLevelLeft1 = eyeLevelLeft;
            var eyeLevelRight0 = eyeLevelright;
            // These are replaced with new objects rather than re-initialised, so an index other
            // than 0, 1 or 2 leaves both levels empty.
            this.eyeLevel0 = new MathStat();
            this.eyeLevel1 = new MathStat();
            double mean, meanLeft, meanRight;
            MathStat statsPam4_L0 = new MathStat();
            MathStat statsPam4_L1_Left = new MathStat();
            MathStat statsPam4_L1_Right = new MathStat();
            MathStat statsPam4_L2 = new MathStat();
            try
            {
                if (finalData.Count > 0)
                {
                    mean = (finalData.Max() + finalData.Min()) / 2;
                    // Each value is the midpoint of its helper list, or 0 when that list is empty.
                    meanLeft = (eyeLevelLeft1.Count > 0) ? (eyeLevelLeft1.Max() + eyeLevelLeft1.Min()) / 2 : 0;
                    meanRight = (eyeLevelRight0.Count > 0) ? (eyeLevelRight0.Max() + eyeLevelRight0.Min()) / 2 : 0;
                    // For index 0, samples between meanLeft and mean go to level 1 and samples
                    // below meanLeft go to level 0. Samples equal to a boundary, or above mean,
                    // are skipped.
                    if (eyeOpeningIndex == 0)
                    {
                        for (int i = xPoints / 2; i < finalData.Count; i += xPoints)
                        {
                            if (finalData[i] > meanLeft && finalData[i] < mean)
                            {
                                this.eyeLevel1.AddData(finalData[i]);
                            }
                            else if (finalData[i] < meanLeft)
                            {
                                this.eyeLevel0.AddData(finalData[i]);
                            }
                        }
                    }
                    // For index 1, the band between meanLeft and mean becomes the low level and
                    // the band between mean and meanRight becomes the high level.
                    if (eyeOpeningIndex == 1)
                    {
                        for (int i = xPoints / 2; i < finalData.Count; i += xPoints)
                        {
                            if (finalData[i] > meanLeft && finalData[i] < mean)
                            {
                                statsPam4_L0.AddData(finalData[i]);
                            }
                            else if (finalData[i] < meanRight && finalData[i] > mean)
                            {
                                statsPam4_L1_Left.AddData(finalData[i]);
                            }
                        }
                    }
                    // For index 2, samples above meanRight become the high level and the band
                    // between mean and meanRight becomes the low level.
                    if (eyeOpeningIndex == 2)
                    {
                        for (int i = xPoints / 2; i < finalData.Count; i += xPoints)
                        {
                            if (finalData[i] > meanRight)
                            {
                                statsPam4_L2.AddData(finalData[i]);
                            }
                            else if (finalData[i] < meanRight && finalData[i] > mean)
                            {
                                statsPam4_L1_Right.AddData(finalData[i]);
                            }
                        }
                    }
                    // Moves the collections for index 1 or 2 into the fields the properties read;
                    // index 0 already filled those fields directly.
                    if (eyeOpeningIndex == 1)
                    {
                        this.eyeLevel0 = statsPam4_L0;
                        this.eyeLevel1 = statsPam4_L1_Left;
                    }
                    else if (eyeOpeningIndex == 2)
                    {
                        this.eyeLevel0 = statsPam4_L1_Right;
                        this.eyeLevel1 = statsPam4_L2;
                    }
                    // Analyze runs on whichever pair of collections now sits in the fields.
                    this.eyeLevel0.Analyze();
                    this.eyeLevel1.Analyze();
                }
                else
                {
                    this.ClearAmplitudeStatistics();
                }
            }
            catch (Exception)
            {
            }

        }

        private void ClearAmplitudeStatistics()
        {
            this.EyeCrossingPercentage = 0;
        }

        private void ClearTimeStatistics()
        {
            this.EyeRiseTime = 0;
            this.EyeFallTime = 0;
            this.EyeDutyCycDistortion = 0;
        }

        /// <summary>
        /// Writes each list under a header line, one index and value per line separated by a tab,
        /// into a .txt file named after param. The file goes in a DJData folder under C:\, which is
        /// created if missing; any IO error is rethrown.
        /// </summary>
        internal void WriteData(string param, List<double> dataLeft, List<double> dataRight)
        {
            try
            {
                string fileName = param;
#pragma warning disable CS0162 // Unreachable code detected
                if (Write_DEBUG == true)
                {
                    string folderPath = @"C:\";
                    if (!System.IO.Directory.Exists(folderPath + "DJData"))
                        System.IO.Directory.CreateDirectory(folderPath + "DJData");
                    string dataFilename = @folderPath + @"\DJData\";
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(dataFilename + fileName + ".txt");
                    int length = dataLeft.Count;
                    sw.WriteLine("---------------------Eye Left Cross Data---------------------");
                    for (int index = 0; index < length; index++)
                    {
                        sw.WriteLine("{0}\t{1}", index, dataLeft[index]);
                    }
                    length = dataRight.Count;
                    sw.WriteLine("---------------------Eye Right Cross Data---------------------");
                    for (int index = 0; index < length; index++)
                    {
                        sw.WriteLine("{0}\t{1}", index, dataRight[index]);
                    }
                    sw.Close();
                }
#pragma warning restore CS0162 // Unreachable code detected
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Calculate time statistics.
        /// </summary>
        /// <param name="finalData">Y values for the folded eye diagram histogram.</param>
        /// <param name="xPoints">X range of the folded eye diagram data.</param>
        private void CalcTimeStatistics(List<float> finalData, int xPoints)
        {
            try
            {
                this.eyeLeftCross.Init();
                this.eyeRightCross.Init();
                if (finalData.Count > 0)
                {
                    // The band is 10% of the eye height on either side of the eye mean. With
                    // levels 0 and 1 and EyeHeight 0.8, points with Y strictly between 0.42 and
                    // 0.58 count as crossings.
                    double allowedXDiff = 0.10 * this.EyeHeight;
                    double yMean = this.EyeMean;
                    int index;
                    for (index = 0; index < finalData.Count; index++)
                    {
                        EyePoint point = GetPoint(finalData[index], index, xPoints);
                        if (Math.Abs(point.Y - yMean) < allowedXDiff)
                        {
                            // Integer half of the row decides the side: with xPoints 100, columns
                            // 0–49 count as left and 50–99 as right.
                            if (point.X < xPoints / 2)
                            {
                                this.eyeLeftCross.AddData(point.X);
                            }
                            else
                            {
                                this.eyeRightCross.AddData(point.X);
                            }
                        }
                    }

                    // Dumps the raw crossing columns before Analyze; nothing is written unless
                    // Write_DEBUG is set.
                    WriteData("EyeCrossData" + traceNum.ToString(), eyeLeftCross.DataList, eyeRightCross.DataList);
                    this.eyeLeftCross.Analyze();
                    this.eyeRightCross.Analyze();

                    // Eye Rise and Fall time
                    CalcRiseTime(finalData, xPoints);
                    CalcFallTime(finalData, xPoints);
                    int leftTimeAtMean = 0, rightTimeAtMean = 0;
                    // Both values stay 0 when no point lies near the mean; the duty-cycle and
                    // crossing steps below depend on them.
                    CalcLeftRightTimesAtMean(finalData, xPoints, ref leftTimeAtMean, ref rightTimeAtMean);

                    // Duty Cycle Distortion
                    CalcEyeDutyCycDistortion(leftTimeAtMean, rightTimeAtMean);

                    // Eye Crossing Percentage
                    CalcEyeCrossingPercentage(finalData, xPoints, leftTimeAtMean, rightTimeAtMean);
                }
                else
                {
                    // With no data only the time results are reset; the crossing lists were
                    // already re-initialised above.
                    this.ClearTimeStatistics();
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gets the left-side rise-fall time means.
        /// </summary>
        /// <param name="finalData">Histogram data.</param>
        /// <param name="xPoints">X bits.</param>
        /// <param name="topMean">The left-side top mean calculated.</param>
        /// <param name="bottomMean">The left-side bottom mean calculated.</param>
        private void GetLeftRiseFallMean(List<float> finalData, int xPoints, ref int topMean, ref int bottomMean)
        {
            // With level 0 at 0, amplitude 1 and a lower limit of 0.2, the thresholds are 0.2 and
            // 0.8 and the tolerance is 0.01. Points near 0.2 feed the bottomMean output, and
            // points near 0.8 feed the topMean output.
            double RiseTimeTopThreshold = this.EyeLevel0 + RiseFallTimeLowerPercentage * this.EyeAmplitude;
            double RiseTimeBottomThreshold = this.EyeLevel0 + RiseFallTimeHigherPercentage * this.EyeAmplitude;
            double yAllowedDifferenceMag = 0.01 * this.EyeAmplitude;
            MeanCalculator leftBottomMean = new MeanCalculator();
            MeanCalculator leftTopMean = new MeanCalculator();

            // Only columns left of the larger of two bounds count: the left-crossing mean plus a
            // quarter row, or half a row. With a left mean of 30 and xPoints 100 the bound is
            // max(55, 50) = 55.
            int leftOpenMax = (int)Math.Max(this.eyeLeftCross.Result.Mean + (xPoints / 4d), (xPoints / 2d));
            for (int index = 0; index < finalData.Count; index++)
            {
                EyePoint point = GetPoint(finalData[index], index, xPoints);
                if (Math.Abs(point.Y - RiseTimeTopThreshold) < yAllowedDifferenceMag && point.X < leftOpenMax)
                {
                    leftBottomMean.AddData(point.X);
                }
                else if (Math.Abs(point.Y - RiseTimeBottomThreshold) < yAllowedDifferenceMag && point.X < leftOpenMax)
                {
                    leftTopMean.AddData(point.X);
                }
            }
            // Both results are rounded to whole columns; an empty collection gives 0 because
            // MeanCalculator divides by 1.
            topMean = (int)Math.Round(leftTopMean.Mean);
            bottomMean = (int)Math.Round(leftBottomMean.Mean);
        }

        /// <summary>
        /// Calculates eye Rise Time.
        /// </summary>
        /// <param name="finalData">Y values for the folded eye diagram histogram.</param>
        /// <param name="xPoints">X range of the folded eye diagram data.</param>
        private void CalcRiseTime(List<float> finalData, int xPoints)
        {
            try
            {
                this.EyeRiseTime = 0;
                double RiseTimeBottomThreshold = this.EyeLevel0 + RiseFallTimeLowerPercentage * this.EyeAmplitude;
                double RiseTimeTopThreshold = this.EyeLevel0 + RiseFallTimeHigherPercentage * this.EyeAmplitude;
                int topMean = 0, bottomMean = 0;
                MeanCalculator rightBottomMean = new MeanCalculator();
                MeanCalculator rightTopMean = new MeanCalculator();
                double yAllowedDifferenceMag = 0.01 * this.EyeAmplitude;
               
                // The left-side columns bound the search below: bottom-threshold points must lie
                // left of bottomMean, and top-threshold points must lie right of topMean and left
                // of rightOpenMin.
                GetLeftRiseFallMean(finalData, xPoints, ref topMean, ref bottomMean);
                // Uses the same bound as leftOpenMax in GetLeftRiseFallMean, derived from the left
                // crossing.
                int rightOpenMin = (int)Math.Max(this.eyeLeftCross.Result.Mean + (xPoints / 4d), (xPoints / 2d));
                for (int index = 0; index < finalData.Count; index++)
                {
                    EyePoint point = GetPoint(finalData[index], index, xPoints);
                    if (Math.Abs(point.Y - RiseTimeBottomThreshold) < yAllowedDifferenceMag && point.X < bottomMean)
                    {
                        rightBottomMean.AddData(point.X);
                    }
                    else if (Math.Abs(point.Y - RiseTimeTopThreshold) < yAllowedDifferenceMag && point.X > topMean && point.X < rightOpenMin )
                    {
                        rightTopMean.AddData(point.X);
                    }
                }

                double x2 = rightTopMean.Mean;

                double x1 = rightBottomMean.Mean;

                // The result is in columns: bottom points averaging 20 and top points averaging 28
                // give 8. An empty collection contributes a mean of 0.
                EyeRiseTime = x2 - x1;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Calculates eye Fall Time.
        /// </summary>
        /// <param name="finalData">Y values for the folded eye diagram histogram.</param>
        /// <param name="xPoints">X range of the folded eye diagram data.</param>
        private void CalcFallTime(List<float> finalData, int xPoints)
        {
            try
            {
                this.EyeFallTime = 0;
                double RiseTimeBottomThreshold = this.EyeLevel0 + RiseFallTimeLowerPercentage * this.EyeAmplitude;
                double RiseTimeTopThreshold = this.EyeLevel0 + RiseFallTimeHigherPercentage * this.EyeAmplitude;
                int topMean = 0, bottomMean = 0;
                MeanCalculator rightBottomMean = new MeanCalculator();
                MeanCalculator rightTopMean = new MeanCalculator();
                double yAllowedDifferenceMag = 0.01 * this.EyeAmplitude;

                // Reuses the left-side columns: bottom-threshold points here must lie between
                // bottomMean and rightOpenMin, and top-threshold points must lie left of topMean.
                GetLeftRiseFallMean(finalData, xPoints, ref topMean, ref bottomMean);
                int rightOpenMin = (int)Math.Max(this.eyeLeftCross.Result.Mean + (xPoints / 4d), (xPoints / 2d));
                for (int index = 0; index < finalData.Count; index++)
                {
                    EyePoint point = GetPoint(finalData[index], index, xPoints);
                    if (Math.Abs(point.Y - RiseTimeBottomThreshold) < yAllowedDifferenceMag && point.X > bottomMean && point.X < rightOpenMin)
                    {
                        rightBottomMean.AddData(point.X);
                    }
                    else if (Math.Abs(point.Y - RiseTimeTopThreshold) < yAllowedDifferenceMag && point.X < topMean)
                    {
                        rightTopMean.AddData(point.X);
                    }
                }

                double x2 = rightTopMean.Mean;

                double x1 = rightBottomMean.Mean;

                // Fall time is bottom minus top, positive when the lower threshold is reached
                // after the upper one: top at 30 and bottom at 37 give 7.
                EyeFallTime = x1 - x2;
            }
            catch (Exception)
            {
            }
        }

        private void CalcEyeDutyCycDistortion(int leftTimeAtMean, int rightTimeAtMean)
        {
            this.EyeDutyCycDistortion = 0;
            double tempEyeCross;
            // Needs two distinct, non-zero times at the mean; otherwise the distortion stays 0.
            if (leftTimeAtMean != rightTimeAtMean && leftTimeAtMean != 0 && rightTimeAtMean != 0)
            {
                tempEyeCross = this.eyeRightCross.Result.Mean - this.eyeLeftCross.Result.Mean;
                if (tempEyeCross != 0)
                {
                    // Expresses the gap between the two times as a percent of the crossing span.
                    // Times 19 and 23 with crossing means 25 and 75 give 4 / 50 * 100 = 8. The
                    // division promotes the int difference to double.
                    this.EyeDutyCycDistortion = ((rightTimeAtMean - leftTimeAtMean) / tempEyeCross) * 100;
                }
            }
        }

        private void CalcLeftRightTimesAtMean(List<float> finalData, int xPoints, ref int leftTimeAtMean, ref int rightTimeAtMean)
        {
            // The tolerance is 1% of the amplitude, much tighter than the 10% eye-height band used
            // for the crossings.
            double yAllowedDifferenceMean = 0.01 * this.EyeAmplitude;
            double yMean = this.EyeMean;
            MeanCalculator leftMean = new MeanCalculator();
            int index;
            for (index = 0; index < finalData.Count; index++)
            {
                EyePoint point = GetPoint(finalData[index], index, xPoints);
                if (Math.Abs(point.Y - yMean) < yAllowedDifferenceMean && point.X < xPoints / 2)
                {
                    leftMean.AddData(point.X);
                }
            }
            // The first pass finds the centre of the near-mean points in the left half; the second
            // pass splits those same points around that centre.
            int leftMeanTime = (int)Math.Round(leftMean.Mean);
            MeanCalculator leftMeanData = new MeanCalculator();
            MeanCalculator rightMeanData = new MeanCalculator();
            for (int xIndex = 0; xIndex < finalData.Count; xIndex++)
            {
                EyePoint point = GetPoint(finalData[xIndex], xIndex, xPoints);
                if (Math.Abs(point.Y - yMean) < yAllowedDifferenceMean)
                {
                    if (point.X < xPoints / 2)
                    {
                        // For example, near-mean points at columns 18, 20, 22 and 24 give a centre
                        // of 21, so the left time is 19 and the right time is 23. Both results
                        // always fall below xPoints/2.
                        if (point.X <= leftMeanTime)
                        {
                            leftMeanData.AddData(point.X);
                        }
                        else
                        {
                            rightMeanData.AddData(point.X);
                        }
                    }
                }
            }
            leftTimeAtMean = (int)Math.Round(leftMeanData.Mean);
            rightTimeAtMean = (int)Math.Round(rightMeanData.Mean);
        }

        private void CalcEyeCrossingPercentage(List<float> finalData, int xPoints, int leftTimeAtMean, int rightTimeAtMean)
        {
            this.EyeCrossingPercentage = 0;
            // Only points strictly inside the band count, from 2% of the eye height above level 0
            // to 2% below level 1.
            double allowedYDiff = 0.02 * this.EyeHeight;
            MeanCalculator crossPercentLeft = new MeanCalculator();
            MeanCalculator crossPercentRight = new MeanCalculator();
            for (int index = 0; index < finalData.Count; index++)
            {
                EyePoint point = GetPoint(finalData[index], index, xPoints);
                if (point.Y > this.EyeLevel0 + allowedYDiff && point.Y < this.EyeLevel1 - allowedYDiff)
                {
                    // Columns must match exactly; when both times are equal, a point counts only
                    // for the left side.
                    if (point.X == leftTimeAtMean)
                    {
                        crossPercentLeft.AddData(point.Y);
                    }
                    else if (point.X == rightTimeAtMean)
                    {
                        crossPercentRight.AddData(point.Y);
                    }
                }
            }
            double yDataLeft = crossPercentLeft.Mean;
            double yDataRight = crossPercentRight.Mean;
            if (this.EyeAmplitude != 0)
            {
                MeanCalculator crossingPercentage = new MeanCalculator();
                // A side whose mean is exactly 0, which is also what an empty side gives, is left
                // out of the average, so one side alone can set the result.
                if (yDataRight != 0)
                {
                    crossingPercentage.AddData(yDataRight);
                }
                if (yDataLeft != 0)
                {
                    crossingPercentage.AddData(yDataLeft);
                }
                // Gives the crossing level as a percent of the amplitude. With level 0 at 0,
                // amplitude 1 and sides at 0.48 and 0.52, the result is 50. If both sides were
                // dropped, the mean is 0 and the result is −level0 / amplitude * 100.
                this.EyeCrossingPercentage = ((crossingPercentage.Mean - this.EyeLevel0) / this.EyeAmplitude) * 100;
            }
        }

        /// <summary>
        /// Gets an EyePoint for a given yData and index in the yData vector.
        /// </summary>
        /// <param name="yData">Y component of the point.</param>
        /// <param name="index">Index of the point in yData vector.</param>
        /// <param name="xPoints">X range of the folded eye diagram data.</param>
        /// <returns>EyePointQueried.</returns>
        private EyePoint GetPoint(float yData, int index, int xPoints)
        {
            // The column comes from the position in the flat list: index 250 with xPoints 100
            // gives X 50.
            eyePoint.X = index % xPoints;
            eyePoint.Y = yData;
            return eyePoint;
        }

        public double EyeLevel0
        {
            get { return this.eyeLevel0.Result.Mean; }
        }
        public double EyeLevel1
        {
            get { return this.eyeLevel1.Result.Mean; }
        }
        public double EyeMean
        {
            get { return (this.EyeLevel0 + this.EyeLevel1) / 2; }
        }
        public double EyeAmplitude
        {
            get { return this.EyeLevel1 - this.EyeLevel0; }
        }
        public double EyeHeight
        {
            // The inner opening is the top level's mean minus its ThreeSigma, less the bottom
            // level's mean plus its ThreeSigma; it is negative when the two bands overlap.
            get { return eyeLevel1.Result.Mean - eyeLevel1.Result.ThreeSigma - (eyeLevel0.Result.Mean + eyeLevel0.Result.ThreeSigma); }
        }
        public double EyeOpeningFactor 
        {
            get
            {
                if (this.EyeAmplitude != 0)
                {
                    // This is a ratio in decibels: a height equal to the amplitude gives 0 and
                    // smaller heights give negative values. Math.Log10 returns NaN for a negative
                    // ratio and negative infinity for zero.
                    return 20 * Math.Log10(this.EyeHeight / this.EyeAmplitude);
                }
                else
                {
                    return 0;
                }
            }
        }
        public double EyeSNR
        {
            get
            {
                // This is the sum of the two level spreads; when both are 0, the property returns
                // 0 instead of dividing.
                double amp = this.eyeLevel0.Result.StdDev + this.eyeLevel1.Result.StdDev;
                if (amp != 0)
                {
                    return (EyeLevel1 - EyeLevel0) / amp;
                }
                else
                {
                    return 0;
                }
            }
        }
        public double EyeWidth
        {
            // Applies the same three-sigma narrowing as EyeHeight to the crossing columns.
            get { return eyeRightCross.Result.Mean - eyeRightCross.Result.ThreeSigma - (eyeLeftCross.Result.Mean + eyeLeftCross.Result.ThreeSigma); }
        }
        public double EyeCrossingPercentage
        {
            get;
            internal set;
        }
        public double PPJitter
        {
            // Both jitter figures use only the left crossing.
            get { return eyeLeftCross.Result.Max - eyeLeftCross.Result.Min; }
        }
        public double RMSJitter
        {
            get { return eyeLeftCross.Result.StdDev; }
        }
        public double EyeRiseTime
        {
            get;
            internal set;
        }
        public double EyeFallTime
        {
            get;
            internal set;
        }
        public double EyeDutyCycDistortion
        {
            get;
            internal set;
        }
    }

}
