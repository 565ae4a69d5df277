using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Drawing;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// A ripple limit helper
    /// </summary>
    internal abstract class RippleLimitHelper
    {
        /// <summary>
        /// A line process state
        /// </summary>
        internal enum LineProcessState
        {
            SearchStart,
            SearchStop
        }
        /// <summary>
        /// determine the target test type of internal abstract bool has been exceed
        /// </summary>
        /// <param name="segment"></param>
        /// <returns></returns>
        protected abstract bool IsTargetTestType(IRippleLimitSegment segment);
        /// <summary>
        /// determine the is above below internal abstract bool exceed min max limit boundary point
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        protected abstract bool IsAboveBelowBoundaryPoint(System.Drawing.PointF point);
        /// <summary>
        /// determine the is exceed internal abstract bool exceed min max limit
        /// </summary>
        /// <param name="point"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        protected abstract bool IsExceedMinMaxLimit(System.Drawing.PointF point, float y);
        /// <summary>
        /// get boundary points buffer
        /// </summary>
        /// <param name="numPoints"></param>
        /// <returns></returns>
        protected abstract List<System.Drawing.PointF> GetBoundaryPointsBuffer(int numPoints);
        /// <summary>
        /// Older single-pass builder. It draws every target segment of the collection into one
        /// shared boundary buffer, so overlapping or touching segments merge into a single line. It
        /// does not set LineIndex.
        /// </summary>
        public virtual List<List<System.Drawing.PointF>> GetLimitLines_org(RippleLimitController HostController)
        {
            /*
             * Y                                       Y2(5).
             *                  Y2(1)*                      *                  *
             *               *      *                  *       *          *       *        *            *   <- Upper limit lines
             * ------------------------------------------------------------------------------------------
             *
             *
             *
             *             *     *                    *      *
             *                *                     *          *
             *                                     Y1(5)         *
             *             Y1(1)                               *        *       *      *
             * ------------------------------------------------------------------------------------------
             *         *               *          *        *   *           *         * *   *    *   <- Lower limit lines
             *     *            *          *          *  *      *     *
             *        *     *        *
             *   From 0                                                                            To Number of Freq.
            */

            // Create buffer List to store lines coordinate
            List<List<System.Drawing.PointF>> tLimitList = new List<List<System.Drawing.PointF>>(51);
            // Every segment index must lie in 0..NumberOfDataPoint-1, because the index is used
            // directly as a position in the boundary buffer.
            int tNumDataPoint = HostController.NumberOfDataPoint;
            // Create the working List to draw limit lines, fill it with 1000 for the upper list and -1000 for the lower list.
            List<System.Drawing.PointF> tBoundaryPointList = this.GetBoundaryPointsBuffer(tNumDataPoint);

            // Draw limit segment
            foreach (Pair<IRippleLimitSegment, IRippleLimitSegment> tPair in HostController.LimitCollection)
            {
                // if the segmene is a target type
                if (this.IsTargetTestType(tPair.First))
                {
                    // A segment whose stop index is not greater than its start index is drawn as a
                    // single point at StartIndex.
                    if (tPair.First.StopIndex > tPair.First.StartIndex)
                    {
                        // This counts intervals, not points: indices 2..5 give 3, so the ramp ends
                        // exactly on Y2.
                        int tNumPointBuffer = (int)tPair.First.StopIndex - (int)tPair.First.StartIndex;
                        float tAccumY = 0.0f;
                        // Straight interpolation in index space. For example, Y1 = 0, Y2 = 3 and
                        // indices 2..5 give a step of 1, so the values are 0, 1, 2, 3.
                        float tStep = ((tPair.First.Y2 - tPair.First.Y1) / tNumPointBuffer);

                        for (int tCountPoint = (int)tPair.First.StartIndex; tCountPoint <= (int)tPair.First.StopIndex; ++tCountPoint)
                        {
                            float tY = tPair.First.Y1 + tAccumY;
                            // Where segments overlap, the buffer keeps the tighter value: the
                            // lower Y for upper limits and the higher Y for lower limits. A
                            // still-empty slot always loses to a real value.
                            if (this.IsExceedMinMaxLimit(tBoundaryPointList[tCountPoint], tY))
                            {
                                // Fill the Get boundary points list
                                tBoundaryPointList[tCountPoint] = new System.Drawing.PointF(tCountPoint, tY);
                            }
                            // The value is accumulated rather than computed as Y1 + k*step, so
                            // float rounding can build up over long segments.
                            tAccumY += tStep;
                        }
                    }
                    else
                    {
                        float tY = tPair.First.Y1;
                        int tPoint = (int)tPair.First.StartIndex;
                        if (this.IsExceedMinMaxLimit(tBoundaryPointList[tPoint], tY))
                        {
                            // Fill the Get boundary points list
                            tBoundaryPointList[tPoint] = new System.Drawing.PointF(tPoint, tY);
                        }
                    }
                }
            }

            // Считываем список границ целиком и делим на линии, считывая только вверх или только вниз

            LineProcessState tLineProcessState = LineProcessState.SearchStart;
            {
                // This initial container is only a placeholder. A new list is created each time a
                // line starts, so one that has already been added is never refilled.
                List<System.Drawing.PointF> tLineContainer = new List<System.Drawing.PointF>(tNumDataPoint);
                // The points are scanned left to right. A run of consecutive filled slots becomes
                // one line, and the first empty slot closes it.
                for(int tBoundaryCountPoint = 0; tBoundaryCountPoint < tBoundaryPointList.Count; tBoundaryCountPoint++)
                {
                    System.Drawing.PointF tCurrentPoint = tBoundaryPointList[tBoundaryCountPoint];
                    switch (tLineProcessState)
                    {
                        // Empty slots before a line are skipped. The first filled slot starts a
                        // new line.
                        case LineProcessState.SearchStart:
                            {
                                // Если текущая точка от 0
                                if (this.IsAboveBelowBoundaryPoint(tCurrentPoint))
                                {
                                    tLineContainer = new List<System.Drawing.PointF>(tNumDataPoint);
                                    tLineContainer.Add(tCurrentPoint);
                                    tLineProcessState = LineProcessState.SearchStop;
                                }
                                break;
                            }
                        // While a line is open, filled slots extend it. An empty slot hands the
                        // line to the result list and the scan goes back to looking for a start.
                        case LineProcessState.SearchStop:
                            {
                                // Если текущая точка от 0
                                if (this.IsAboveBelowBoundaryPoint(tCurrentPoint))
                                {
                                    tLineContainer.Add(new System.Drawing.PointF(tCurrentPoint.X, tCurrentPoint.Y));
                                }
                                else
                                {
                                    tLimitList.Add(tLineContainer);
                                    tLineProcessState = LineProcessState.SearchStart;
                                }
                                break;
                            }
                    } 
                }
                // A line that runs to the last data point has no empty slot after it, so it is
                // closed here.
                if (tLineProcessState == LineProcessState.SearchStop)
                {
                    tLimitList.Add(tLineContainer);
                }
                // This only looks at the last container. It is already in the result list by
                // reference, so the added point changes the stored line as well. A one-point line
                // gets a second point so it can be drawn.
                if (tLineContainer.Count < 2 && tLineContainer.Count > 0)
                {
                    // this is a special case where there are only 1 ticks should be
                    // there
                    System.Drawing.PointF tPt = new System.Drawing.PointF(tLineContainer[0].X, tLineContainer[0].Y);
                    // In this method the padding point has the X of the existing point.
                    tLineContainer.Add(tPt);
                }
            }
            return tLimitList;
        }

        /// <summary>
        /// Builds the lower-limit lines from the Second member of each pair. Each segment gets its
        /// own boundary buffer, so lines from different segments stay separate even when they
        /// touch. The method also records the index of each segment's line in LineIndex.
        /// </summary>
        public virtual List<List<System.Drawing.PointF>> GetLowerLimitLines(RippleLimitController HostController)
        {
            List<int> tPointingIndexes = null;
            List<double> tPointingValues = null;

            // This selects the x-axis values used for slope interpolation. tPointingIndexes maps a
            // data-point index to a position in tPointingValues.
            switch((HostController as RippleLimitControllerImp).LimitTestDataType)
            {
                case RippleLimitController.LimitTestDataTypeEnum.Power:
                    {
                        // The Power case requires the sweep port to be a PowerSweepPortPower; any
                        // other implementation makes the cast throw.
                        IPowerSweepPortPower tAppropriateSweepPortPower = (HostController as RippleLimitControllerImp).GetAppropriatePowerSweepPort;
                        tPointingIndexes = tAppropriateSweepPortPower.PowerIndexList;
                        // Effective power values are widened to double so every data type shares
                        // one List<double> path.
                        List<float> tEffPowerList = ((PowerSweepPortPower)tAppropriateSweepPortPower).EffPowerList;
                        tPointingValues = tEffPowerList.ConvertAll(new Converter<float, double>(HelperFunctions.FloatToDouble));
                        break;
                    }
                case RippleLimitController.LimitTestDataTypeEnum.Time:
                    {
                        // Time and Distance still map through FrequencyIndexes, with the time or
                        // distance list supplying the values.
                        tPointingIndexes = HostController.ChannelComponent.FrequencyIndexes;
                        tPointingValues = (HostController as RippleLimitControllerImp).HostTrace.TimeDomain.RangeSetup.TimeList;
                        break;
                    }
                case RippleLimitController.LimitTestDataTypeEnum.Distance:
                    {
                        tPointingIndexes = HostController.ChannelComponent.FrequencyIndexes;
                        tPointingValues = (HostController as RippleLimitControllerImp).HostTrace.TimeDomain.RangeSetup.DistanceList;
                        break;
                    }
                default:
                    {
                        tPointingIndexes = HostController.ChannelComponent.FrequencyIndexes;
                        tPointingValues = HostController.ChannelComponent.FrequencyList;
                        break;
                    }
            }
            List<List<System.Drawing.PointF>> tLowerLimitList = new List<List<System.Drawing.PointF>>(51);

            // tCount follows the enumeration position, so LimitCollection[tCount] is the same pair
            // as tPair.
            int tCount; // index of the current limit segment
            // tTriggerFreq counts lines across all segments, so it always equals the position of
            // the next line in tLowerLimitList.
            int tTriggerFreq; // index of the next limit line
            tCount = 0;
            tTriggerFreq = 0;
            // LineIndex is reset to -1 first. A segment that produces no line, including a
            // non-Lower segment, keeps -1.
            foreach (Pair<IRippleLimitSegment, IRippleLimitSegment> tPair in HostController.LimitCollection)
            {
                // Прежде установим Line Index в -1
                (HostController as RippleLimitControllerImp).LimitCollection[tCount].Second.LineIndex = -1;
                int tNumDataPoint = HostController.NumberOfDataPoint;
                // Create the working List to draw limit lines, fill it with 1000 for the upper list and -1000 for the lower list.
                List<System.Drawing.PointF> tBoundaryPointList = this.GetBoundaryPointsBuffer(tNumDataPoint);

                // check it is A Lower Limit. Only those with Lower Limit is allow to be draw
                bool tUsingLogarithmicScale = HelperFunctions.GetGraphTypeGroup(HostController.GraphType) == MTEnum.GraphTypeGroup.Logarithmic;
                // The Second member is tested for Lower, while the center value below is taken
                // from the First member's index range.
                if (this.IsTargetTestType(tPair.Second))
                {
                    // Depends on the Plot Type, it will have different way of generate the limit line
                    // if PlotType start frequency > endy frequency OR "BAR", it will generate straight line
                    // if  PlotType start frequency < endy frequency OR "X-Y", it will generate Slant lline
                    if (tPair.Second.StopIndex > tPair.Second.StartIndex)
                    {
                        // You need External Calculation

                        //   >---------------->My Function--------------->
                        //   ^                                           ^
                        // |FreqStart|                                 |FreqEnd|
                        //                         ||
                        //                         ||
                        //                         \/
                        //             Compare With Trace Points      
                        //               The Array would be different 
                        //               I can use an Array IndexCount[i] = (FreqEnd - FreqStart)/(trace point - 1)
                        //                                                                
                        //                                                                
                        //             This would be the Frequency for one trace point  . 
                        //                                                              . . 
                        //                                                            .   . 
                        //                                                          .     . 
                        //                                                        .       . 
                        //                                                      .         . 
                        //   NOTE In the Plot Type   .           .              .           .    
                        //   That would be                 .  .  .            .             . 
                        // Straight Line                            .          .               . 
                        //                                            .      .                 . 
                        //                                              . .  .                   .
                        //                                                                at this point 
                        //                                                                We need to 
                        //                                                                interpolate
                        //                                                                for which Y1 to
                        //                                                                draw for that
                        //                                                                point 

                        // These calculation would more worthy because Limit Line are often plotted along Frequency Axis.
                        // Furthermore, after the frequency calibration
                        // the Frequency Index would used to indicarte that which index of frequency might have filter peak in stop band
                        // Therefore, this would be important to calculate the segement of the Limit.

                        double tStopFrequency = tPointingValues[tPointingIndexes[(int)tPair.Second.StopIndex]];
                        // Segment X1/X2 are compared with these actual axis values, not with
                        // indices. This lets a segment that starts or ends between data points be
                        // clipped to the points it covers.
                        double tStartFrequency = tPointingValues[tPointingIndexes[(int)tPair.Second.StartIndex]];
                        // Drawn Y values are offset from this center value of the trace over the
                        // segment, not from zero.
                        float tY2 = (float)(HostController as RippleLimitControllerImp).ComputeCenterValueLimits((int)tPair.First.StartIndex, (int)tPair.First.StopIndex);
                        float tRawStep = RippleLimitHelper.GetRawStep(tPair.Second);
                        // The end values are first adjusted to the axis values at the segment's
                        // first and last data points, and then turned into a slope per axis unit.
                        float tY1Top = RippleLimitHelper.GetResultantY2(tPair.Second, tStopFrequency, tRawStep);
                        float tY1 = RippleLimitHelper.GetResultantY1(tPair.Second, tStartFrequency, tRawStep);
                        float tResultantStep = this.GetResultantSteps(tStopFrequency, tStartFrequency, tY1Top, tY1);
                        // On a logarithmic graph the limit is flat at CircleRadius. Both ends are
                        // equal, so the recomputed step is 0 and the flat branch below is taken.
                        if (tUsingLogarithmicScale)
                        {
                            tRawStep = 0.0f;
                            tY1Top = tPair.Second.CircleRadius;
                            tY1 = tPair.Second.CircleRadius;
                            tResultantStep = this.GetResultantSteps(tStopFrequency, tStartFrequency, tY1Top, tY1);
                        }
                        // With a zero step every point in the range gets the same value.
                        // Comparisons use the segment value, and the stored point is the center
                        // value plus half that value.
                        if (tResultantStep == 0.0f)
                        {
                            float tAccumY2 = 0.0f;
                            float tStartY = tUsingLogarithmicScale ? tPair.Second.CircleRadius : tPair.Second.Y1;
                            for (int tY1Point = (int)tPair.Second.StartIndex; tY1Point <= (int)tPair.Second.StopIndex; ++tY1Point)
                            {
                                float tSecondY = tStartY + tAccumY2;
                                if (this.IsExceedMinMaxLimit(tBoundaryPointList[tY1Point], tSecondY))
                                {
                                    // Example: a center of -1.0 and a start value of 0.4 store a
                                    // point at Y = -0.8.
                                    tBoundaryPointList[tY1Point] = new System.Drawing.PointF(tY1Point, tY2 + (tStartY / 2.0f));
                                }
                                tAccumY2 += tResultantStep;
                            }
                        }
                        else
                        {
                            // With a sloped segment, the comparison value grows by slope times the
                            // real axis spacing between neighbouring points. This keeps the ramp
                            // correct when points are unevenly spaced.
                            float tAccumY2 = 0.0f;
                            float tSecondY = tY1;
                            for (int tY1Point = (int)tPair.Second.StartIndex; tY1Point <= (int)tPair.Second.StopIndex; ++tY1Point)
                            {
                                float tThirdY = tSecondY + tAccumY2;
                                if (this.IsExceedMinMaxLimit(tBoundaryPointList[tY1Point], tThirdY))
                                {
                                    // The stored Y is built from the start value, not from
                                    // tThirdY, so every point of the range is drawn at the same
                                    // height.
                                    tBoundaryPointList[tY1Point] = new System.Drawing.PointF(tY1Point, tY2 + (tSecondY / 2.0f));
                                }
                                // The increment is skipped for the last pointing index and the one
                                // before it. Indexing tY1Point + 1 therefore stays inside
                                // tPointingIndexes.
                                if (tY1Point + 1 < (tPointingIndexes.Count - 1))
                                {
                                    double tNextY1Frequency = tPointingValues[tPointingIndexes[tY1Point + 1]];
                                    double tNowY1Frequency = tPointingValues[tPointingIndexes[tY1Point]];
                                    double tChangeY1 = tNextY1Frequency - tNowY1Frequency;
                                    // Example: points 1.0e9 and 1.1e9 apart with a slope of 2e-9
                                    // per unit add 0.2 to the running value.
                                    float tAccumY2Step = ((float)tChangeY1 * tResultantStep);
                                    tAccumY2 += tAccumY2Step;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Set the Y1(just a point in Trace)

                        float tPointY1 = tPair.Second.Y1;
                        // A one-point segment uses Y1 directly, without any log-scale
                        // substitution.
                        int tPoint = (int)tPair.Second.StartIndex;
                        float tY2 = (float)(HostController as RippleLimitControllerImp).ComputeCenterValueLimits((int)tPair.First.StartIndex, (int)tPair.First.StopIndex);
                        if (this.IsExceedMinMaxLimit(tBoundaryPointList[tPoint], tPointY1))
                        {
                            tBoundaryPointList[tPoint] = new System.Drawing.PointF(tPoint, tY2 + (tPointY1 / 2.0f));
                        }
                    }

                }
                // Считываем список границ целиком и делим на линии, считывая только вверх или только вниз

                LineProcessState tLineProcessState = LineProcessState.SearchStart;
                {
                    // This is the same run-splitting scan as in GetLimitLines_org, applied to this
                    // segment's buffer only.
                    List<System.Drawing.PointF> tLineContainer = new List<System.Drawing.PointF>(tNumDataPoint);
                    foreach (System.Drawing.PointF tCurrentPoint in tBoundaryPointList)
                    {
                        switch (tLineProcessState)
                        {
                            case LineProcessState.SearchStart:
                                // Если текущая точка от 0
                                if (this.IsAboveBelowBoundaryPoint(tCurrentPoint))
                                {
                                    tLineContainer = new List<System.Drawing.PointF>(tNumDataPoint);
                                    tLineContainer.Add(tCurrentPoint);
                                    tLineProcessState = LineProcessState.SearchStop;
                                }
                                break;
                            case LineProcessState.SearchStop:
                                // Если текущая точка от 0
                                if (this.IsAboveBelowBoundaryPoint(tCurrentPoint))
                                {
                                    tLineContainer.Add(new System.Drawing.PointF(tCurrentPoint.X, tCurrentPoint.Y));
                                }
                                else
                                {
                                    // The segment's LineIndex is overwritten for each line it
                                    // closes, so it ends up holding the index of the segment's
                                    // last line.
                                    tLowerLimitList.Add(tLineContainer);
                                    (HostController as RippleLimitControllerImp).LimitCollection[tCount].Second.LineIndex = tTriggerFreq;
                                    tTriggerFreq++;
                                    tLineProcessState = LineProcessState.SearchStart;
                                }
                                break;
                        }
                    }
                    if (tLineProcessState == LineProcessState.SearchStop)
                    {
                        tLowerLimitList.Add(tLineContainer);
                        (HostController as RippleLimitControllerImp).LimitCollection[tCount].Second.LineIndex = tTriggerFreq;
                        tTriggerFreq++;
                    }
                    // After the loop this refers to the last line closed for this segment. Because
                    // that line is already stored by reference, adding a copy of its single point
                    // turns it into a two-point line.
                    if (tLineContainer.Count < 2 && tLineContainer.Count > 0)
                    {
                        // this is a special case where there are only 1 ticks should be
                        // there
                        System.Drawing.PointF tPoint = tLineContainer[0];
                        System.Drawing.PointF tPt = new System.Drawing.PointF(tPoint.X, tPoint.Y);
                        tLineContainer.Add(tPt);
                    }
                }
                // The count advances for every pair, including skipped ones, so
                // LimitCollection[tCount] stays aligned with tPair.
                tCount++;
            }
            return tLowerLimitList;
        }

        /// <summary>
        /// Recomputes absolute ripple and margin per pair. The two lists are cleared and then
        /// appended in collection order, so entry i always belongs to pair i.
        /// </summary>
        public virtual void SetRippleValuesRippleLimit(RippleLimitController HostController)
        {
            (HostController as RippleLimitControllerImp).LimitCollection.AbsoluteValue.Clear();
            (HostController as RippleLimitControllerImp).LimitCollection.MarginValue.Clear();
            int tCount = 0;
            foreach (Pair<IRippleLimitSegment, IRippleLimitSegment> tPair in HostController.LimitCollection)
            {
                // Both halves of a pair are measured over the First member's index range.
                float tAbsValue = (HostController as RippleLimitControllerImp).ComputeAbsoluteValueLimits((int)tPair.First.StartIndex, (int)tPair.First.StopIndex);

                (HostController as RippleLimitControllerImp).LimitCollection.AbsoluteValue.Add(tAbsValue);
                (HostController as RippleLimitControllerImp).LimitCollection.MarginValue.Add(tAbsValue - Math.Abs(tPair.First.Y1));

                (HostController as RippleLimitControllerImp).LimitCollection[tCount].First.AbsoluteValue = tAbsValue;
                (HostController as RippleLimitControllerImp).LimitCollection[tCount].Second.AbsoluteValue = tAbsValue;
                (HostController as RippleLimitControllerImp).LimitCollection[tCount].First.MarginValue = tAbsValue - Math.Abs(tPair.First.Y1);
                (HostController as RippleLimitControllerImp).LimitCollection[tCount].Second.MarginValue = tAbsValue - Math.Abs(tPair.First.Y1);

                // Example: an absolute value of 1.5 with First.Y1 = -0.5 gives a margin of 1.0.
                // The same two numbers are written to both First and Second.
                tCount++;
            }
        }

        /// <summary>
        /// Mirror of GetLowerLimitLines for the First member of each pair and the Upper test type.
        /// The line indexes are counted separately from the lower lines.
        /// </summary>
        public virtual List<List<System.Drawing.PointF>> GetUpperLimitLines(RippleLimitController HostController)
        {
            List<int> tPointingIndexes = null;
            List<double> tPointingValues = null;

            // The same axis selection as for the lower lines. In the Power case the sweep port
            // must be a PowerSweepPortPower.
            switch((HostController as RippleLimitControllerImp).LimitTestDataType)
            {
                case RippleLimitController.LimitTestDataTypeEnum.Power:
                    {
                        IPowerSweepPortPower tAppropriateSweepPortPower = (HostController as RippleLimitControllerImp).GetAppropriatePowerSweepPort;
                        tPointingIndexes = tAppropriateSweepPortPower.PowerIndexList;
                        List<float> tEffPowerList = ((PowerSweepPortPower)tAppropriateSweepPortPower).EffPowerList;
                        tPointingValues = tEffPowerList.ConvertAll(new Converter<float, double>(HelperFunctions.FloatToDouble));
                        break;
                    }
                case RippleLimitController.LimitTestDataTypeEnum.Time:
                    {
                        tPointingIndexes = HostController.ChannelComponent.FrequencyIndexes;
                        tPointingValues = (HostController as RippleLimitControllerImp).HostTrace.TimeDomain.RangeSetup.TimeList;
                        break;
                    }
                case RippleLimitController.LimitTestDataTypeEnum.Distance:
                    {
                        tPointingIndexes = HostController.ChannelComponent.FrequencyIndexes;
                        tPointingValues = (HostController as RippleLimitControllerImp).HostTrace.TimeDomain.RangeSetup.DistanceList;
                        break;
                    }
                default:
                    {
                        tPointingIndexes = HostController.ChannelComponent.FrequencyIndexes;
                        tPointingValues = HostController.ChannelComponent.FrequencyList;
                        break;
                    }
            }
            List<List<System.Drawing.PointF>> tUpperLimitList = new List<List<System.Drawing.PointF>>(51);

            // tCount follows the enumeration position, so LimitCollection[tCount] is the same pair
            // as tPair.
            int tCount; // index of the current limit segment
            // tTriggerFreq always equals the position of the next line in tUpperLimitList.
            int tTriggerFreq; // index of the next limit line
            tCount = 0;
            tTriggerFreq = 0;
            // First.LineIndex is reset to -1 before building. A pair that yields no upper line
            // keeps -1.
            foreach (Pair<IRippleLimitSegment, IRippleLimitSegment> tPair in HostController.LimitCollection)
            {
                // Прежде установим Line Index в -1
                (HostController as RippleLimitControllerImp).LimitCollection[tCount].First.LineIndex = -1;
                // Each segment starts from a fresh buffer filled with the empty value, so upper
                // lines never merge across segments.
                int tNumDataPoint = HostController.NumberOfDataPoint;
                // Create the working List to draw limit lines, fill it with 1000 for the upper list and -1000 for the lower list.
                List<System.Drawing.PointF> tBoundaryPointList = this.GetBoundaryPointsBuffer(tNumDataPoint);

                // check it is A Upper Limit. Only those with Upper Limit is allow to be draw
                bool tUsingLogarithmicScale = HelperFunctions.GetGraphTypeGroup(HostController.GraphType) == MTEnum.GraphTypeGroup.Logarithmic;
                if (this.IsTargetTestType(tPair.First))
                {
                    // Depends on the Plot Type, it will have different way of generate the limit line
                    // if PlotType start frequency > endy frequency OR "BAR", it will generate straight line
                    // if  PlotType start frequency < endy frequency OR "X-Y", it will generate Slant lline
                    if (tPair.First.StopIndex > tPair.First.StartIndex)
                    {
                        // You need External Calculation

                        //   >---------------->My Function--------------->
                        //   ^                                           ^
                        // |FreqStart|                                 |FreqEnd|
                        //                         ||
                        //                         ||
                        //                         \/
                        //             Compare With Trace Points      
                        //               The Array would be different 
                        //               I can use an Array IndexCount[i] = (FreqEnd - FreqStart)/(trace point - 1)
                        //                                                                
                        //                                                                
                        //             This would be the Frequency for one trace point  . 
                        //                                                              . . 
                        //                                                            .   . 
                        //                                                          .     . 
                        //                                                        .       . 
                        //                                                      .         . 
                        //   NOTE In the Plot Type   .           .              .           .    
                        //   That would be                 .  .  .            .             . 
                        // Straight Line                            .          .               . 
                        //                                            .      .                 . 
                        //                                              . .  .                   .
                        //                                                                at this point 
                        //                                                                We need to 
                        //                                                                interpolate
                        //                                                                for which Y1 to
                        //                                                                draw for that
                        //                                                                point 

                        // These calculation would more worthy because Limit Line are often plotted along Frequency Axis.
                        // Furthermore, after the frequency calibration
                        // the Frequency Index would used to indicarte that which index of frequency might have filter peak in stop band
                        // Therefore, this would be important to calculate the segement of the Limit.

                        double tStopFrequency = tPointingValues[tPointingIndexes[(int)tPair.First.StopIndex]];
                        // Segment X1/X2 are compared with these axis values to clip the segment's
                        // end values to the covered data points.
                        double tStartFrequency = tPointingValues[tPointingIndexes[(int)tPair.First.StartIndex]];
                        // Drawn points are offset from the trace's center value over the segment.
                        float tY2 = (float)(HostController as RippleLimitControllerImp).ComputeCenterValueLimits((int)tPair.First.StartIndex, (int)tPair.First.StopIndex);
                        float tRawStep = RippleLimitHelper.GetRawStep(tPair.First);
                        float tY1Top = RippleLimitHelper.GetResultantY2(tPair.First, tStopFrequency, tRawStep);
                        float tY1 = RippleLimitHelper.GetResultantY1(tPair.First, tStartFrequency, tRawStep);
                        float tResultantStep = this.GetResultantSteps(tStopFrequency, tStartFrequency, tY1Top, tY1);
                        // A logarithmic graph forces a flat limit at CircleRadius with a zero
                        // step.
                        if (tUsingLogarithmicScale)
                        {
                            tRawStep = 0.0f;
                            tY1Top = tPair.First.CircleRadius;
                            tY1 = tPair.First.CircleRadius;
                            tResultantStep = this.GetResultantSteps(tStopFrequency, tStartFrequency, tY1Top, tY1);
                        }
                        // With a zero step every point in the range gets the same value.
                        // Comparisons use the segment value, and the stored point is the center
                        // value plus half that value.
                        if (tResultantStep == 0.0f)
                        {
                            float tAccumY2 = 0.0f;
                            float tStartY = tUsingLogarithmicScale ? tPair.First.CircleRadius : tPair.First.Y1;
                            for (int tY1Point = (int)tPair.First.StartIndex; tY1Point <= (int)tPair.First.StopIndex; ++tY1Point)
                            {
                                float tSecondY = tStartY + tAccumY2;
                                if (this.IsExceedMinMaxLimit(tBoundaryPointList[tY1Point], tSecondY))
                                {
                                    tBoundaryPointList[tY1Point] = new System.Drawing.PointF(tY1Point, tY2 + (tStartY / 2.0f));
                                }
                                tAccumY2 += tResultantStep;
                            }
                        }
                        else
                        {
                            // With a sloped segment, the comparison value advances by slope times
                            // the axis spacing between neighbouring points.
                            float tAccumY2 = 0.0f;
                            float tSecondY = tY1;
                            for (int tY1Point = (int)tPair.First.StartIndex; tY1Point <= (int)tPair.First.StopIndex; ++tY1Point)
                            {
                                float tThirdY = tSecondY + tAccumY2;
                                if (this.IsExceedMinMaxLimit(tBoundaryPointList[tY1Point], tThirdY))
                                {
                                    tBoundaryPointList[tY1Point] = new System.Drawing.PointF(tY1Point, tY2 + (tSecondY / 2.0f));
                                }
                                // Increments stop before the last two pointing indices, which
                                // keeps tY1Point + 1 within range.
                                if (tY1Point + 1 < (tPointingIndexes.Count - 1))
                                {
                                    double tNextY1Frequency = tPointingValues[tPointingIndexes[tY1Point + 1]];
                                    double tNowY1Frequency = tPointingValues[tPointingIndexes[tY1Point]];
                                    double tChangeY1 = tNextY1Frequency - tNowY1Frequency;
                                    float tAccumY2Step = ((float)tChangeY1 * tResultantStep);
                                    tAccumY2 += tAccumY2Step;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Set the Y1(just a point in Trace)
                        float tPointY1 = tPair.First.Y1;
                        // A one-point segment uses Y1 as is; a logarithmic scale does not affect
                        // it.
                        float tY2 = (float)(HostController as RippleLimitControllerImp).ComputeCenterValueLimits((int)tPair.First.StartIndex, (int)tPair.First.StopIndex);
                        int tPoint = (int)tPair.First.StartIndex;
                        if (this.IsExceedMinMaxLimit(tBoundaryPointList[tPoint], tPointY1))
                        {
                            tBoundaryPointList[tPoint] = new System.Drawing.PointF(tPoint, tY2 + (tPointY1 / 2.0f));
                        }
                    }

                }
                // Считываем список границ целиком и делим на линии, считывая только вверх или только вниз

                LineProcessState tLineProcessState = LineProcessState.SearchStart;
                {
                    // This is the same run-splitting scan as in GetLimitLines_org, applied to this
                    // segment's buffer.
                    List<System.Drawing.PointF> tLineContainer = new List<System.Drawing.PointF>(tNumDataPoint);
                    foreach (System.Drawing.PointF tCurrentPoint in tBoundaryPointList)
                    {
                        switch (tLineProcessState)
                        {
                            case LineProcessState.SearchStart:
                                // Если текущая точка от 0
                                if (this.IsAboveBelowBoundaryPoint(tCurrentPoint))
                                {
                                    tLineContainer = new List<System.Drawing.PointF>(tNumDataPoint);
                                    tLineContainer.Add(tCurrentPoint);
                                    tLineProcessState = LineProcessState.SearchStop;
                                }
                                break;
                            case LineProcessState.SearchStop:
                                // Если текущая точка от 0
                                if (this.IsAboveBelowBoundaryPoint(tCurrentPoint))
                                {
                                    tLineContainer.Add(new System.Drawing.PointF(tCurrentPoint.X, tCurrentPoint.Y));
                                }
                                else
                                {
                                    // LineIndex ends up holding the index of this segment's last
                                    // closed line.
                                    tUpperLimitList.Add(tLineContainer);
                                    (HostController as RippleLimitControllerImp).LimitCollection[tCount].First.LineIndex = tTriggerFreq;
                                    tTriggerFreq++;
                                    tLineProcessState = LineProcessState.SearchStart;
                                }
                                break;
                        }
                    }
                    if (tLineProcessState == LineProcessState.SearchStop)
                    {
                        tUpperLimitList.Add(tLineContainer);
                        (HostController as RippleLimitControllerImp).LimitCollection[tCount].First.LineIndex = tTriggerFreq;
                        tTriggerFreq++;
                    }
                    // A single-point final line gets a duplicate point so it can be drawn.
                    if (tLineContainer.Count < 2 && tLineContainer.Count > 0)
                    {
                        // this is a special case where there are only 1 ticks should be
                        // there
                        System.Drawing.PointF tPoint = tLineContainer[0];
                        System.Drawing.PointF tPt = new System.Drawing.PointF(tPoint.X, tPoint.Y);
                        tLineContainer.Add(tPt);
                    }
                }
                // The count advances for every pair so it stays aligned with the enumeration.
                tCount++;
            }
            return tUpperLimitList;
        }

        /* determine the limit circle ration
         */
        public virtual float GetLimitCircleRadius(RippleLimitController HostController)
        {
            // NaN marks "no target segment seen yet". The first matching segment sets the value
            // without any min or max.
            float tResult = float.NaN;
            foreach (Pair<IRippleLimitSegment, IRippleLimitSegment> tPair in HostController.LimitCollection)
            {
                // if the segmene is a target type
                if (this.IsTargetTestType(tPair.First))
                {
                    if (float.IsNaN(tResult))
                    {
                        tResult = tPair.First.CircleRadius;
                    }
                    else
                    {
                        // For upper limits the smallest radius is kept. Only one of these branches
                        // can match, since IsTargetTestType already filters by type.
                        if (tPair.First.TestType == MTEnum.LimitTestType.Upper)
                        {
                            tResult = Math.Min(tResult, tPair.First.CircleRadius);
                        }
                        if (tPair.First.TestType == MTEnum.LimitTestType.Lower)
                        {
                            // For lower limits the largest radius is kept.
                            tResult = Math.Max(tResult, tPair.First.CircleRadius);
                        }
                    }
                }
            }
            if (float.IsNaN(tResult))
            {
                // -1 is returned when the collection has no segment of the target type, including
                // an empty collection.
                tResult = -1;
            }
            return tResult;
        }

        /* determine the resultant steps
         */
        private float GetResultantSteps(double stopFrequency, double startFrequency, float y2, float y1)
        {
            // Slope per axis unit between two clipped end values. Example: y1 = -3 at 1e9 and y2 =
            // -1 at 2e9 give 2e-9. Equal frequencies make this a double division by zero.
            double tResultFreq = stopFrequency - startFrequency;
            return Convert.ToSingle((y2 - y1) / tResultFreq);
        }

        /* determine the raw step
         */
        private static float GetRawStep(IRippleLimitSegment segment)
        {
            // Slope of the segment as defined by its own X/Y ends. Example: X1 = 1, X2 = 3, Y1 =
            // 0, Y2 = 4 give 2.
            double tFreqSegment = segment.X2 - segment.X1;
            return Convert.ToSingle((segment.Y2 - segment.Y1) / tFreqSegment);
        }

        /* determine the result y1 of segment,
         * startFrequency, rawStep
         */
        private static float GetResultantY1(IRippleLimitSegment segment,
            double startFrequency, float rawStep)
        {
            float tResultY1 = segment.Y1;
            // The start value is only adjusted when the first covered axis value lies after X1.
            // Otherwise Y1 is returned unchanged.
            if (startFrequency > segment.X1)
            {
                double tSubtracFreq = startFrequency - segment.X1;
                float tCasted = Convert.ToSingle(tSubtracFreq * rawStep);
                // In both branches Y1 moves down by the magnitude of distance times slope.
                // Example: X1 = 1, start = 2 and a slope of 2 or -2 both turn Y1 = 0 into -2.
                if (rawStep < 0.0f)
                {
                    tResultY1 = segment.Y1 + tCasted;
                }
                else
                {
                    tResultY1 = segment.Y1 - tCasted;
                }
            }
            return tResultY1;
        }

        /* determine the result y 2 of segment, 
         * stopFrequency, rawStep
         */
        private static float GetResultantY2(IRippleLimitSegment segment,
            double stopFrequency, float rawStep)
        {
            float tResultY2 = segment.Y2;
            // The end value is only adjusted when the last covered axis value lies before X2.
            if (stopFrequency < segment.X2)
            {
                double tSubtracFreq = segment.X2 - stopFrequency;
                float tCasted = Convert.ToSingle(tSubtracFreq * rawStep);
                // In both branches Y2 moves up by the magnitude of distance times slope. Example:
                // X2 = 3, stop = 2 and a slope of ±2 turn Y2 = 4 into 6.
                if (rawStep < 0.0f)
                {
                    tResultY2 = segment.Y2 - tCasted;
                }
                else
                {
                    tResultY2 = segment.Y2 + tCasted;
                }
            }
            return tResultY2;
        }
    }
    /// <summary>
    /// An upper ripple limit helper
    /// </summary>
    internal class UpperRippleLimitHelper : RippleLimitHelper
    {
        /// <summary>
        /// determine the target test type of upper ripple limit
        /// </summary>
        /// <param name="segment"></param>
        /// <returns></returns>
        protected override bool IsTargetTestType(IRippleLimitSegment segment)
        {
            // Upper segments only. Segments of other types are skipped and keep LineIndex -1.
            return segment.TestType == MTEnum.LimitTestType.Upper;
        }

        protected override List<System.Drawing.PointF> GetBoundaryPointsBuffer(int numPoints)
        {
            // 1000 is the empty value for an upper buffer. Any real upper limit below it replaces
            // it, and the X of 0 is overwritten together with it.
            List<System.Drawing.PointF> tResult = new List<System.Drawing.PointF>(numPoints);
            for (int tCountPoint = 0; tCountPoint < numPoints; ++tCountPoint)
            {
                tResult.Add(new System.Drawing.PointF(0.0f, 1000.0f));
            }
            return tResult;
        }
        /// <summary>
        /// determine the is above below boundary point of upper ripple limit
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        protected override bool IsAboveBelowBoundaryPoint(System.Drawing.PointF point)
        {
            // A slot counts as part of a line only once a real value has replaced the 1000
            // placeholder.
            return point.Y < 1000.0f;
        }

        /// <summary>
        /// determine the is exceed min max limit of upper ripple limit
        /// </summary>
        /// <param name="point"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        protected override bool IsExceedMinMaxLimit(System.Drawing.PointF point, float y)
        {
            // The stored value is replaced only when the new value is lower, so overlapping upper
            // limits keep the tighter, lower one.
            return point.Y > y;
        }
    }
    /// <summary>
    /// A lower ripple limit helper
    /// </summary>
    internal class LowerRippleLimitHelper : RippleLimitHelper
    {
        /// <summary>
        /// determine the target test type of lower
        /// </summary>
        /// <param name="segment"></param>
        /// <returns></returns>
        protected override bool IsTargetTestType(IRippleLimitSegment segment)
        {
            // Lower segments only.
            return segment.TestType == MTEnum.LimitTestType.Lower;
        }

        protected override List<System.Drawing.PointF> GetBoundaryPointsBuffer(int numPoints)
        {
            // -1000 is the empty value for a lower buffer, the mirror of the upper placeholder.
            List<System.Drawing.PointF> tResult = new List<System.Drawing.PointF>(numPoints);
            for (int tCountPoint = 0; tCountPoint < numPoints; ++tCountPoint)
            {
                tResult.Add(new System.Drawing.PointF(0.0f, -1000.0f));
            }
            return tResult;
        }
        /// <summary>
        /// determine the is above below boundary point of lower
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        protected override bool IsAboveBelowBoundaryPoint(System.Drawing.PointF point)
        {
            // A slot is filled once any value above -1000 has been written to it.
            return point.Y > -1000.0f;
        }

        /// <summary>
        /// determine the is exceed min max limit of lower
        /// </summary>
        /// <param name="point"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        protected override bool IsExceedMinMaxLimit(System.Drawing.PointF point, float y)
        {
            // The stored value is replaced only when the new value is higher, so overlapping lower
            // limits keep the tighter, higher one.
            return point.Y < y;
        }
    }
}
