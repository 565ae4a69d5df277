using System;
using System.Collections.Generic;
using System.Drawing;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Abstract parent class of Upper and Lower Limit Helper
    /// This class contains common code and methods for helping evaluate limit
    /// </summary>
    internal abstract class LimitHelper 
    {
        /// <summary>
        /// States of the second pass. SearchStart skips sentinel points; SearchStop extends the
        /// current line until a sentinel point closes it.
        /// </summary>
        internal enum LineProcessState { SearchStart, SearchStop };

        /// <summary>
        /// Check if the segment is being tested
        /// </summary>
        /// <param name="segment"></param>
        /// <returns></returns>
        protected abstract bool IsTargetTestType(ILimitSegment segment);

        /// <summary>
        /// Check if the point is considered above or below the boundary where
        /// the boundary is intentionally place above or below possible data range
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        protected abstract bool IsAboveBelowBoundaryPoint(PointF point);

        /// <summary>
        /// Check if the y value (limit), violated the minimum or maximum limit 
        /// where the min is something large and the max is something small. Hence,
        /// the violation could be max exceeding a small number or min under a big number
        /// </summary>
        /// <param name="point">boundary point</param>
        /// <param name="y">y value (limit)</param>
        /// <returns>true if violated the abstract expected limit</returns>
        protected abstract bool IsExceedMinMaxLimit(PointF point, float y);

        /// <summary>
        /// Must return exactly numPoints entries, each holding the sentinel Y, because both passes
        /// index it by data point.
        /// </summary>
        protected abstract List<PointF> GetBoundaryPointsBuffer(int numPoints);

        /// <summary>
        /// Older version of GetLimitLines. Y is stepped per point index, not per frequency, so
        /// uneven point spacing is not taken into account.
        /// </summary>
        public virtual List<List<PointF>> GetLimitLines_org(LimitController HostController)
        {
            // 51 is only the starting capacity; the list grows if more lines are found.
            List<List<PointF>> limitLinesGraph = new List<List<PointF>>(51);

            // Create an initial limit point array.  This will support the linear approximation between 
            // test limit line points. The array is constructed to the same length as the data, and intialized 
            // to the max/min appropriate value (based on an upper/lower limit line). The linear approximation is 
            // then performed to constuct the final list of points.

            // Initialize the limit points buffer
            List<PointF> boundaryPointsBuffer;
            int numPoints = HostController.NumberOfDataPoint;
            boundaryPointsBuffer = this.GetBoundaryPointsBuffer(numPoints);


            // First pass. Each index keeps the most extreme Y of all matching segments: the
            // smallest for upper limits and the largest for lower limits.
            foreach (ILimitSegment segment in HostController.LimitCollection)
            {
                if (this.IsTargetTestType(segment))
                {
                    if (segment.StopIndex > segment.StartIndex)
                    {
                        // Worked example: StartIndex 2, StopIndex 7, Y1 0, Y2 10 gives indexSpan 5 and
                        // a step of 2, so indexes 2 to 7 get 0, 2, 4, 6, 8, 10.
                        int indexSpan = ((int)(segment.StopIndex) - (int)(segment.StartIndex));
                        float yStepinFreq = (segment.Y2 - segment.Y1) / indexSpan;
                        float segmentStepSum = 0;
                        for (int i = (int)(segment.StartIndex); i <= (int)(segment.StopIndex); i++)
                        {
                            // Evaluate the Resultant Y and compare it to the boundary to see if this limit is the most extreme
                            float resultantY = segment.Y1 + segmentStepSum;
                            if (this.IsExceedMinMaxLimit(boundaryPointsBuffer[i], resultantY))
                            {
                                boundaryPointsBuffer[i] = new PointF(i, resultantY);
                            }

                            segmentStepSum += yStepinFreq;
                        }
                    }
                    else
                    {
                        // A segment with StopIndex at or below StartIndex adds only Y1 at
                        // StartIndex.
                        float yToCompare = segment.Y1;
                        int pointToPutIn = (int)(segment.StartIndex);
                        if (this.IsExceedMinMaxLimit(boundaryPointsBuffer[pointToPutIn], yToCompare))
                        {
                            boundaryPointsBuffer[pointToPutIn] = new PointF(pointToPutIn, yToCompare);
                        }
                    }
                }
            }

            // The limit points buffer now has all the values necessary to construct the final list of line segments
            // A second pass through the limit points buffer will construct the final line segments.
            LineProcessState lineProcessState = LineProcessState.SearchStart;
            List<PointF> limitLine = new List<PointF>(numPoints);
            // Second pass. Each run of non-sentinel points becomes one polyline; a sentinel point
            // ends the run.
            foreach (PointF point in boundaryPointsBuffer)
            {
                switch (lineProcessState)
                {
                    case LineProcessState.SearchStart:
                        // We're looking for a pair of freqency/y points to start a new line, so if the point 
                        // isn't at or beyond the boundary point, then we have a break in a line and we need 
                        // to close the current line and go back to searching for the start of a new line.
                        if (this.IsAboveBelowBoundaryPoint(point))
                        {
                            // Found a start point, so lets add it to a new line
                            limitLine = new List<PointF>(numPoints);
                            limitLine.Add(point);

                            // Go look if there's a stop point to complete this line 
                            // might need to look at adding more lines if there is a gap  
                            lineProcessState = LineProcessState.SearchStop;
                        }
                        break;

                    case LineProcessState.SearchStop:
                        // We're looking for the second pair of freqency/y points to complete a line.  
                        if (this.IsAboveBelowBoundaryPoint(point))
                        {
                            limitLine.Add(new PointF(point.X, point.Y));
                        }
                        else
                        {
                            limitLinesGraph.Add(limitLine);
                            lineProcessState = LineProcessState.SearchStart;
                        }
                        break;
                }
            }

            // Make sure the last list gets added to the list of limit lines.
            if (lineProcessState == LineProcessState.SearchStop)
            {
                limitLinesGraph.Add(limitLine);
            }

            //If there's just 1 point in the lineSegment just duplicate it to make it a line.
            if (limitLine.Count < 2 & limitLine.Count > 0)
            {
                PointF p;
                p = limitLine[0];
                PointF limitPoint = new PointF(0, p.Y);
                limitLine.Add(limitPoint);
            }

            return limitLinesGraph;
        }

        /// <summary>
        /// Like GetLimitLines_org, but Y is stepped by the real x distance between points, so
        /// uneven frequency, power, time or distance spacing is followed.
        /// </summary>
        public virtual List<List<PointF>> GetLimitLines(LimitController HostController)
        {
            List<int> freqIndexesMidtier = null;
            List<double> freqOrTimeListMidtier = null;
            // Picks the x values and index map for the sweep kind. The x value of a data point is
            // freqOrTimeListMidtier[freqIndexesMidtier[point]].
            switch (((LimitControllerImp)HostController).LimitTestDataType)
            {
                case LimitController.LimitTestDataTypeEnum.Power:
                    IPowerSweepPortPower powerSweepPortPower = ((LimitControllerImp)HostController).GetAppropriatePowerSweepPort;
                    freqIndexesMidtier = powerSweepPortPower.PowerIndexList;
                    List<float> powerList = ((PowerSweepPortPower)powerSweepPortPower).EffPowerList;
                    freqOrTimeListMidtier = powerList.ConvertAll(HelperFunctions.FloatToDouble);
                    break;
                case LimitController.LimitTestDataTypeEnum.Time:
                    freqIndexesMidtier = HostController.ChannelComponent.FrequencyIndexes;
                    freqOrTimeListMidtier = ((LimitControllerImp)HostController).HostTrace.TimeDomain.RangeSetup.TimeList;
                    break;
                case LimitController.LimitTestDataTypeEnum.Distance:
                    freqIndexesMidtier = HostController.ChannelComponent.FrequencyIndexes;
                    freqOrTimeListMidtier = ((LimitControllerImp)HostController).HostTrace.TimeDomain.RangeSetup.DistanceList;
                    break;
                default:
                    freqIndexesMidtier = HostController.ChannelComponent.FrequencyIndexes;
                    freqOrTimeListMidtier = HostController.ChannelComponent.FrequencyList;
                    break;
            }

            // Create an initial limit point array.  This will support the linear approximation between 
            // test limit line points. The array is constructed to the same length as the data, and intialized 
            // to the max/min appropriate value (based on an upper/lower limit line). The linear approximation is 
            // then performed to constuct the final list of points.

            List<List<PointF>> limitLinesGraph = new List<List<PointF>>(51);

            // Initialize the limit points buffer
            List<PointF> boundaryPointsBuffer;
            int numPoints = HostController.NumberOfDataPoint;
            boundaryPointsBuffer = this.GetBoundaryPointsBuffer(numPoints);

            // On polar graphs a segment draws a flat line at CircleRadius instead of the Y1 to Y2
            // slope.
            bool grapeTypeIsPolar = (HelperFunctions.GetGraphTypeGroup(HostController.GraphType) == MTEnum.GraphTypeGroup.Polar);
            foreach (ILimitSegment segment in HostController.LimitCollection)
            {
                if (this.IsTargetTestType(segment))
                {
                    if (segment.StopIndex > segment.StartIndex)
                    {
                        double stopFrequency = freqOrTimeListMidtier[freqIndexesMidtier[(int)segment.StopIndex]];
                        double startFrequency = freqOrTimeListMidtier[freqIndexesMidtier[(int)segment.StartIndex]];
                        // The segment's X1 to X2 may not fall exactly on data points, so the end Y
                        // values are moved to the real start and stop x before the slope is taken.
                        float rawStep = GetRawStep(segment);
                        float resultantY2 = GetResultantY2(segment, stopFrequency, rawStep);
                        float resultantY1 = GetResultantY1(segment, startFrequency, rawStep);
                        // Slope in Y per unit of x over the data points the segment actually
                        // covers.
                        float resultantStep = GetResultantSteps(stopFrequency, startFrequency, resultantY2, resultantY1);

                        if (grapeTypeIsPolar)
                        {
                            rawStep = 0;
                            resultantY2 = segment.CircleRadius;
                            resultantY1 = segment.CircleRadius;
                            resultantStep = GetResultantSteps(stopFrequency, startFrequency, resultantY2, resultantY1);
                        }

                        // A flat segment adds a zero step, so every covered index gets yCoor.
                        if (resultantStep == 0)
                        {
                            float segmentStepSum = 0;
                            float yCoor = grapeTypeIsPolar ? segment.CircleRadius : segment.Y1;
                            for (int i = (int)(segment.StartIndex); i <= (int)(segment.StopIndex); i++)
                            {
                                // Evaluate the Resultant Y and compare it to the boundary to see if this limit is the most extreme
                                float resultantY = yCoor + segmentStepSum;
                                if (this.IsExceedMinMaxLimit(boundaryPointsBuffer[i], resultantY))
                                {
                                    boundaryPointsBuffer[i] = new PointF(i, resultantY);
                                }

                                segmentStepSum += resultantStep;
                            }
                        }
                        else
                        {
                            double tempFreqDiff;
                            float segmentStepSum = 0;
                            float tempStep;
                            float tempResultantY;
                            for (int i = (int)(segment.StartIndex); i <= (int)(segment.StopIndex); i++)
                            {
                                // Evaluate the Resultant Y and compare it to the boundary to see if this limit is the most extreme
                                tempResultantY = resultantY1 + segmentStepSum;
                                if (this.IsExceedMinMaxLimit(boundaryPointsBuffer[i], tempResultantY))
                                {
                                    boundaryPointsBuffer[i] = new PointF(i, tempResultantY);
                                }
                                // The step for point i uses the real gap to the next x value. The
                                // guard keeps i + 1 off the index map's closing -1 entry, so the
                                // last step added is the one to the last point.
                                if (i + 1 < freqIndexesMidtier.Count - 1)
                                {
                                    tempFreqDiff = freqOrTimeListMidtier[freqIndexesMidtier[(i + 1)]] - freqOrTimeListMidtier[freqIndexesMidtier[i]];
                                    // Example: a gap of 1e6 Hz with a slope of 2e-6 per Hz adds 2
                                    // to the running Y.
                                    tempStep = (float)tempFreqDiff * resultantStep;
                                    segmentStepSum += tempStep;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A segment with StopIndex at or below StartIndex adds only Y1 at
                        // StartIndex, as in the older method.
                        float yToCompare = segment.Y1;
                        int pointToPutIn = (int)(segment.StartIndex);
                        if (this.IsExceedMinMaxLimit(boundaryPointsBuffer[pointToPutIn], yToCompare))
                        {
                            boundaryPointsBuffer[pointToPutIn] = new PointF(pointToPutIn, yToCompare);
                        }
                    }
                }
            }

            // The limit points buffer now has all the values necessary to construct the final list of line segments
            // A second pass through the limit points buffer will construct the final line segments.
            LineProcessState lineProcessState = LineProcessState.SearchStart;
            List<PointF> limitLine = new List<PointF>(numPoints);
            foreach (PointF point in boundaryPointsBuffer)
            {
                switch (lineProcessState)
                {
                    case LineProcessState.SearchStart:
                        // We're looking for a pair of freqency/y points to start a new line, so if the point 
                        // isn't at or beyond the boundary point, then we have a break in a line and we need 
                        // to close the current line and go back to searching for the start of a new line.
                        if (this.IsAboveBelowBoundaryPoint(point))
                        {
                            // Found a start point, so lets add it to a new line
                            limitLine = new List<PointF>(numPoints);
                            limitLine.Add(point);

                            // Go look if there's a stop point to complete this line 
                            // might need to look at adding more lines if there is a gap  
                            lineProcessState = LineProcessState.SearchStop;
                        }
                        break;

                    case LineProcessState.SearchStop:
                        // We're looking for the second pair of freqency/y points to complete a line.  
                        if (this.IsAboveBelowBoundaryPoint(point))
                        {
                            limitLine.Add(new PointF(point.X, point.Y));
                        }
                        else
                        {
                            limitLinesGraph.Add(limitLine);
                            lineProcessState = LineProcessState.SearchStart;
                        }
                        break;
                }
            }

            // Make sure the last list gets added to the list of limit lines.
            if (lineProcessState == LineProcessState.SearchStop)
            {
                limitLinesGraph.Add(limitLine);
            }

            //If there's just 1 point in the lineSegment just duplicate it to make
            //it a line.
            if (limitLine.Count < 2 & limitLine.Count > 0)
            {
                PointF p;
                p = limitLine[0];
                PointF limitPoint = new PointF(p.X, p.Y);
                limitLine.Add(limitPoint);
            }

            return limitLinesGraph;
        }

        /// <summary>
        /// Returns -1 when no segment matches. Otherwise, upper segments keep the smallest radius
        /// and lower segments keep the largest.
        /// </summary>
        public virtual float GetLimitCircleRadius(LimitController HostController)
        {
            // NaN marks that no radius has been taken yet, so the first matching segment is used
            // as it is.
            float radius = float.NaN;
            foreach (ILimitSegment segment in HostController.LimitCollection)
            {
                if (this.IsTargetTestType(segment))
                {
                    if (float.IsNaN(radius))
                    {
                        radius = segment.CircleRadius;
                    }
                    else
                    {
                        if (segment.TestType == MTEnum.LimitTestType.Upper)
                        {
                            radius = Math.Min(radius, segment.CircleRadius);
                        }
                        if (segment.TestType == MTEnum.LimitTestType.Lower)
                        {
                            radius = Math.Max(radius, segment.CircleRadius);
                        }
                    }
                }
            }
            if (float.IsNaN(radius))
            {
                radius = -1f;
            }
            return radius;
        }

        /// <summary>
        /// A start and stop at the same x divide by zero and give infinity or NaN. Single-point
        /// segments never reach this, because they take the other branch.
        /// </summary>
        private float GetResultantSteps(double stopFrequency, double startFrequency, float y2, float y1)
        {
            double deltaFrequency = stopFrequency - startFrequency;

            return Convert.ToSingle((y2 - y1) / deltaFrequency);
        }

        /// <summary>
        /// Example: X1 1e9, X2 2e9, Y1 -10, Y2 -20 gives -1e-8 per unit of x. X1 equal to X2 gives
        /// infinity or NaN.
        /// </summary>
        private static float GetRawStep(ILimitSegment segment)
        {
            double deltaFrequency = segment.X2 - segment.X1;

            return Convert.ToSingle((segment.Y2 - segment.Y1) / deltaFrequency);
        }

        /// <summary>
        /// Returns the resultant Y from the start of the limit segment initialy set. Please not that this is the Y for the first segment of the limit. It will be the
        /// starting point for the line.
        /// </summary>
        /// <param name="segment"></param>
        /// <param name="startFrequency"></param>
        /// <param name="rawStep"></param>
        /// <returns></returns>
        private static float GetResultantY1(ILimitSegment segment, double startFrequency, float rawStep)
        {
            float resultantY = segment.Y1;

            // Check if the start is the same as the line segment.
            if (startFrequency > segment.X1)
            {
                // If they differ then we need to shift the Y start point.
                double deltaFrequency = startFrequency - segment.X1;
                // Example: X1 1e9, start 1.5e9, rawStep 1e-8 gives an offset of 5, so Y1 -10
                // becomes -5 below.
                float yOffsetFromStart = Convert.ToSingle(deltaFrequency * rawStep);

                // The offset carries the sign of the slope, so it is added to the first limit
                // whether the line is decreasing or increasing in frequency.
                resultantY = segment.Y1 + yOffsetFromStart;
            }

            return resultantY;
        }

        private static float GetResultantY2(ILimitSegment segment, double stopFrequency, float rawStep)
        {
            float resultantY = segment.Y2;

            // Check if the stop is the same as the line segment.
            if (stopFrequency < segment.X2)
            {
                // If they differ then we need to shift the Y stop point.
                double deltaFrequency = segment.X2 - stopFrequency;
                // Example: X2 2e9, stop 1.5e9, rawStep 1e-8 gives an offset of 5, so Y2 -20
                // becomes -25 below.
                float yOffsetFromStart = Convert.ToSingle(deltaFrequency * rawStep);

                // The offset carries the sign of the slope, so it is subtracted from the stop limit
                // whether the line is increasing or decreasing in frequency.
                resultantY = segment.Y2 - yOffsetFromStart;
            }

            return resultantY;
        }

    }
}
