/*
 * Searches a float trace between two indices for peak or valley markers and appends each confirmed
 * hit to an IMarkerSearchItemCollection. FindPeakIndex dispatches on the marker's polarity to a
 * positive, negative or both-transition search. Each of those then branches on LastSearchType into
 * a first-hit forward scan (Single), a first-hit backward scan (Last) or a multi-hit scan. Every
 * candidate turning point is confirmed by FindAppropriateLeftRightIndexForPeak, which requires the
 * trace to cross the candidate value shifted by the marker's excursion on both sides before it
 * turns back. GetTargetIndex is a separate entry point: under a lock on the trace data, it chooses
 * the log- or linear-magnitude list by graph type and hands it to FindTargetIndex.
 */
namespace AC_MiddleTier.Impl.PostProcessing
{
    using System;

    using AC_MiddleTierPublic;

    using CenterSpace.NMath.Core;
    using System.Collections.Generic;

    /// <summary>
    /// Class for graph type conversion calculation
    /// </summary>
    internal partial class GraphTypeConversion : PostProcessingControlBase
    {
        /// <summary>
        /// Collects up to maxCount peaks in order and sets targetFound to whether at least one was
        /// added. Both Multi and Single walk forward from start towards stop; Last walks backward
        /// from start down to stop. Forward walks read data[i + 1] while i &lt; stop, so stop must
        /// be at most data.Count - 1 and below start's end of the range. Backward walks read data[i
        /// - 1] while i &gt; stop, so stop must be at least 0. Items already in the collection are
        /// kept, and new hits are appended after them.
        /// </summary>
        internal void FindMultiPeakIndexForPositiveTransition(List<float> data, ref IMarkerSearchItemCollection items, IMarkerPeakVariable targetMkr, int start, int stop, ref bool targetFound, int maxCount)
        {
            try
            {
               // Shared by every candidate in the walk: each call to
               // FindAppropriateLeftRightIndexForPeak overwrites it, so it only reflects the most
               // recent candidate.
               bool targetLeftRightFound = false;
                // Excursion is how far the trace must drop on each side of a candidate top.
                // Threshold is the lowest value a candidate may have.
                float excursion = targetMkr.Excursion;
                float threshold = targetMkr.Threshold;
                int founIndex = 0;
                int foundIndex1 = 0;
                MTEnum.SlopeEnum slope = MTEnum.SlopeEnum.Positive;
                int tempStart = start;
                int actualStart = 0;
                int count = 0;
                // Any LastSearchType other than the three cases handled here adds nothing, so
                // count stays 0.
                switch (targetMkr.LastSearchType)
                {
                    case MTEnum.MarkerPeakSearchType.Multi:
                    case MTEnum.MarkerPeakSearchType.Single:
                        tempStart = start;
                        // Advances tempStart to the first index whose slope to the next point is
                        // Positive. If there is none, tempStart ends at stop and the main loop
                        // does not run.
                        for (; tempStart < stop; tempStart++)
                        {
                            slope = HelperFunctions.GetSlope(data[tempStart], data[tempStart + 1]);
                            if (slope == MTEnum.SlopeEnum.Positive)
                            {
                                break;
                            }
                        }
                        // Kept as the left limit for confirmation, so a peak's left crossing is
                        // never sought before the first rising segment.
                        actualStart = tempStart;
                        // Besides the index bound, the walk ends once count reaches maxCount.
                        for (int i = tempStart; i < stop && count < maxCount; i++)
                        {
                            slope = HelperFunctions.GetSlope(data[i], data[i + 1]);
                            // A Negative slope reached after Positive ones marks the top at i. The
                            // start index itself is never accepted, even when it already meets the
                            // slope and threshold tests.
                            if (slope == MTEnum.SlopeEnum.Negative && data[i] >= threshold && i != start)
                            {
                                //We found valid point;
                                var prop = new SearchLeftRightProp();
                                prop.MinRange = actualStart;
                                prop.MaxRange = stop;
                                prop.StartIndex = i;
                                // Worked example: a top of 9 with excursion 4 gives 5 as the level
                                // the trace must reach on both sides. With data 1, 5, 9, 6, 2 and
                                // i = 2, the right crossing is between indices 3 and 4, and the
                                // left crossing is between 1 and 2.
                                prop.SearchValue = data[i] - excursion;
                                ISearchLeftRightResult propResult = new SearchLeftRightResult();
                                // The call fills propResult's RightResult and LeftResult and sets
                                // targetLeftRightFound only when both crossings exist without the
                                // trace rising first.
                                FindAppropriateLeftRightIndexForPeak(data, prop, ref propResult, ref targetLeftRightFound, MTEnum.TransitionEnum.Positive);
                                if (targetLeftRightFound)
                                {
                                    count++;
                                    founIndex = i;
                                    foundIndex1 = i + 1;
                                    // The item records the index pair (i, i + 1) with their values
                                    // and copies the marker's polarity. PeakIndex and PeakVal then
                                    // pin the top itself.
                                    IMarkerSearchItem searchItem1 = new MarkerSearchItem(founIndex, foundIndex1, data[founIndex], data[foundIndex1], targetMkr.Polarity);
                                    searchItem1.PeakIndex = i;
                                    searchItem1.PeakVal = data[i];
                                    items.SearchItems.Add(searchItem1);
                                    // Resumes from the right crossing result's MaxIndex, so the
                                    // falling edge of this peak is not scanned again. The loop's
                                    // i++ then applies on top.
                                    i = propResult.RightResult.MaxIndex;
                                }

                            }
                            // After any non-Positive slope (a confirmed peak, a failed candidate
                            // or a descent below threshold), i jumps to the next index with a
                            // Positive slope. The following i++ moves one point beyond it.
                            if (slope != MTEnum.SlopeEnum.Positive)
                            {
                                int temp = i;
                                for (; temp < stop; temp++)
                                {
                                    slope = HelperFunctions.GetSlope(data[temp], data[temp + 1]);
                                    if (slope == MTEnum.SlopeEnum.Positive)
                                    {
                                        break;
                                    }
                                }
                                i = temp;

                            }
                        }
                        break;
                    // Mirrors the forward case from the right end: start is the high index and
                    // stop the low one, and each slope is taken from data[i] toward data[i - 1].
                    case MTEnum.MarkerPeakSearchType.Last:
                        tempStart = start;
                        //Indentify the slope
                        for (; tempStart > stop; tempStart--)
                        {
                            slope = HelperFunctions.GetSlope(data[tempStart], data[tempStart - 1]);
                            if (slope == MTEnum.SlopeEnum.Positive)
                            {
                                break;
                            }
                        }
                        // In the backward walk the first rising index becomes the right limit for
                        // confirmation, and stop becomes the left limit.
                        actualStart = tempStart;
                        for (int i = tempStart; i > stop && count < maxCount; i--)
                        {
                            slope = HelperFunctions.GetSlope(data[i], data[i - 1]);
                            // The item below still pairs i with i + 1, even though this walk moves
                            // toward lower indices.
                            if (slope == MTEnum.SlopeEnum.Negative && data[i] >= threshold && i != start)
                            {
                                var prop = new SearchLeftRightProp();
                                prop.MinRange = stop;
                                prop.MaxRange = actualStart;
                                prop.StartIndex = i;
                                prop.SearchValue = data[i] - excursion;
                                ISearchLeftRightResult propResult = new SearchLeftRightResult();
                                FindAppropriateLeftRightIndexForPeak(data, prop, ref propResult, ref targetLeftRightFound, MTEnum.TransitionEnum.Positive);

                                if (targetLeftRightFound)
                                {
                                    count++;
                                    founIndex = i;
                                    foundIndex1 = i + 1;
                                    IMarkerSearchItem searchItem1 = new MarkerSearchItem(founIndex, foundIndex1, data[founIndex], data[foundIndex1], targetMkr.Polarity);
                                    searchItem1.PeakIndex = i;
                                    searchItem1.PeakVal = data[i];
                                    items.SearchItems.Add(searchItem1);
                                    // Continues from the left crossing result's MinIndex, which
                                    // skips the rest of this peak's left flank. The loop's i--
                                    // then applies.
                                    i = propResult.LeftResult.MinIndex;
                                }
                            }
                            // Skips backward over non-rising points to the next index whose slope
                            // toward data[temp - 1] is Positive, stopping at stop.
                            if (slope != MTEnum.SlopeEnum.Positive)
                            {
                                int temp = i;
                                for (; temp > stop; temp--)
                                {
                                    slope = HelperFunctions.GetSlope(data[temp], data[temp - 1]);
                                    if (slope == MTEnum.SlopeEnum.Positive)
                                    {
                                        break;
                                    }
                                }
                                i = temp;
                            }
                        }
                        break;
                }
                // Success is judged by the number of items this call added, not by the last
                // confirmation result.
                if (count > 0)
                {
                    targetFound = true;
                }
                else
                {
                    targetFound = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including an index beyond the list, are logged and not rethrown.
                // targetFound then keeps its value on entry, and items keeps whatever was added
                // before the failure.
                MtELWrapper.WriteErrorToEventLog("Error in FindMultiTargetIndexForPositiveTransition of GraphtypeConversion.cs", ex);
            }
        }
        /// <summary>
        /// Finds the first confirmed peak for a Positive-polarity marker and adds it to items, or
        /// delegates to the multi-peak search when LastSearchType is Multi. targetFound is always
        /// assigned on a normal exit, true only if a peak was confirmed.
        /// </summary>
        private void FindPeakIndexForPositiveTransition(List<float> data, ref IMarkerSearchItemCollection items, IMarkerPeakVariable targetMkr, int start, int stop, ref bool targetFound)
        {
            try
            {
                bool targetLeftRightFound = false;
                float excursion = targetMkr.Excursion;
                float threshold = targetMkr.Threshold;
                int foundIndex = 0;
                int foundIndex1 = 0;
                MTEnum.SlopeEnum slope = MTEnum.SlopeEnum.Positive;
                int tempStart = start;
                int actualStart = 0;

                // Single walks forward from start to stop, Last walks backward from start to stop,
                // and Multi is handed off. Any other value leaves targetLeftRightFound false.
                switch (targetMkr.LastSearchType)
                {
                    case MTEnum.MarkerPeakSearchType.Single:
                        tempStart = start;
                        // If no Positive slope occurs before stop, tempStart equals stop and no
                        // candidate is examined.
                        for (; tempStart < stop; tempStart++)
                        {
                            slope = HelperFunctions.GetSlope(data[tempStart], data[tempStart + 1]);
                            if (slope == MTEnum.SlopeEnum.Positive)
                            {
                                break;
                            }
                        }
                        actualStart = tempStart;
                        for (int i = tempStart; i < stop; i++)
                        {
                            slope = HelperFunctions.GetSlope(data[i], data[i + 1]);
                            // Same candidate test as the multi-peak search, guarded by
                            // targetLeftRightFound so that nothing runs once a peak has been
                            // confirmed.
                            if (targetLeftRightFound == false && slope == MTEnum.SlopeEnum.Negative && data[i] >= threshold && i != start)
                            {
                                //We found valid point;
                                var prop = new SearchLeftRightProp();
                                prop.MinRange = actualStart;
                                prop.MaxRange = stop;
                                prop.StartIndex = i;
                                prop.SearchValue = data[i] - excursion;
                                ISearchLeftRightResult propResult = new SearchLeftRightResult();
                                FindAppropriateLeftRightIndexForPeak(data, prop, ref propResult, ref targetLeftRightFound, MTEnum.TransitionEnum.Positive);
                                if (targetLeftRightFound)
                                {
                                    foundIndex = i;
                                    foundIndex1 = i + 1;
                                    IMarkerSearchItem searchItem1 = new MarkerSearchItem(foundIndex, foundIndex1, data[foundIndex], data[foundIndex1], targetMkr.Polarity);
                                    searchItem1.PeakIndex = i;
                                    searchItem1.PeakVal = data[i];
                                    items.SearchItems.Add(searchItem1);
                                    // Single mode stops at the first confirmed peak, so at most
                                    // one item is added.
                                    break;
                                }

                            }
                            // An unconfirmed candidate or a sub-threshold descent skips ahead to
                            // the next rising index before the search continues.
                            if (slope != MTEnum.SlopeEnum.Positive)
                            {
                                int temp = i;
                                for (; temp < stop; temp++)
                                {
                                    slope = HelperFunctions.GetSlope(data[temp], data[temp + 1]);
                                    if (slope == MTEnum.SlopeEnum.Positive)
                                    {
                                        break;
                                    }
                                }
                                i = temp;

                            }
                        }
                        break;
                    case MTEnum.MarkerPeakSearchType.Last:
                        tempStart = start;
                        //Indentify the slope
                        for (; tempStart > stop; tempStart--)
                        {
                            slope = HelperFunctions.GetSlope(data[tempStart], data[tempStart - 1]);
                            if (slope == MTEnum.SlopeEnum.Positive)
                            {
                                break;
                            }
                        }
                        actualStart = tempStart;
                        // Walks backward from the first rising index found from the right, reading
                        // data[i - 1], so stop must be at least 0.
                        for (int i = tempStart; i > stop; i--)
                        {
                            slope = HelperFunctions.GetSlope(data[i], data[i - 1]);
                            if (targetLeftRightFound == false && slope == MTEnum.SlopeEnum.Negative && data[i] >= threshold && i != start)
                            {
                                var prop = new SearchLeftRightProp();
                                prop.MinRange = stop;
                                prop.MaxRange = actualStart;
                                prop.StartIndex = i;
                                prop.SearchValue = data[i] - excursion;
                                ISearchLeftRightResult propResult = new SearchLeftRightResult();
                                FindAppropriateLeftRightIndexForPeak(data, prop, ref propResult, ref targetLeftRightFound, MTEnum.TransitionEnum.Positive);

                                if (targetLeftRightFound)
                                {
                                    foundIndex = i;
                                    foundIndex1 = i + 1;
                                    IMarkerSearchItem searchItem1 = new MarkerSearchItem(foundIndex, foundIndex1, data[foundIndex], data[foundIndex1], targetMkr.Polarity);
                                    searchItem1.PeakIndex = i;
                                    searchItem1.PeakVal = data[i];
                                    items.SearchItems.Add(searchItem1);
                                    // Last mode keeps only the first confirmed peak met from the
                                    // right-hand end.
                                    break;
                                }
                            }
                            if (slope != MTEnum.SlopeEnum.Positive)
                            {
                                int temp = i;
                                for (; temp > stop; temp--)
                                {
                                    slope = HelperFunctions.GetSlope(data[temp], data[temp - 1]);
                                    if (slope == MTEnum.SlopeEnum.Positive)
                                    {
                                        break;
                                    }
                                }
                                i = temp;
                            }
                        }
                        break;
                    case MTEnum.MarkerPeakSearchType.Multi:
                        // The maximum count is the width of the index span. For start 10 and stop
                        // 110 that allows 100 peaks, one per index. The callee's success flag
                        // lands in targetLeftRightFound.
                        this.FindMultiPeakIndexForPositiveTransition(data, ref items, targetMkr, start, stop, ref targetLeftRightFound,
                            stop - start);
                        break;
                }
                // This flag covers all three branches: a Single or Last confirmation, or the multi
                // search having added at least one item.
                if (targetLeftRightFound)
                {
                    targetFound = true;
                }
                else
                {
                    targetFound = false;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in FindPeakIndexForPositiveTransition of GraphtypeConversion.cs", ex);
            }
        }

        /// <summary>
        /// Valley counterpart of the positive multi-peak search. It first moves to a Negative
        /// slope, takes the point where the slope turns Positive as the bottom, and confirms it
        /// against the bottom value plus the excursion. The walk directions, bounds, maxCount cap
        /// and result rules match the positive version.
        /// </summary>
        internal void FindMultiPeakIndexForNegativeTransition(List<float> data, ref IMarkerSearchItemCollection items, IMarkerPeakVariable targetMkr, int start, int stop, ref bool targetFound, int maxCount)
        {
            try
            {
                bool targetLeftRightFound = false;
                float excursion = targetMkr.Excursion;
                float threshold = targetMkr.Threshold;
                int founIndex = 0;
                int foundIndex1 = 0;
                MTEnum.SlopeEnum slope = MTEnum.SlopeEnum.Negative;
                int tempStart = start;
                int actualStart = 0;
                int count = 0;
                switch (targetMkr.LastSearchType)
                {
                    case MTEnum.MarkerPeakSearchType.Multi:
                    case MTEnum.MarkerPeakSearchType.Single:
                        tempStart = start;
                        for (; tempStart < stop; tempStart++)
                        {
                            slope = HelperFunctions.GetSlope(data[tempStart], data[tempStart + 1]);
                            // Moves to the first index whose slope to the next point is Negative.
                            // A valley can only be recognised after a descent.
                            if (slope == MTEnum.SlopeEnum.Negative)
                            {
                                break;
                            }
                        }
                        actualStart = tempStart;
                        for (int i = tempStart; i < stop && count < maxCount; i++)
                        {
                            slope = HelperFunctions.GetSlope(data[i], data[i + 1]);
                            // A Positive slope after Negative ones marks the bottom at i. The
                            // threshold test is the same as for peaks: the valley value must be at
                            // or above threshold.
                            if (slope == MTEnum.SlopeEnum.Positive && data[i] >= threshold && i != start)
                            {
                                //We found valid point;
                                var prop = new SearchLeftRightProp();
                                prop.MinRange = actualStart;
                                prop.MaxRange = stop;
                                prop.StartIndex = i;
                                // Worked example: with data 8, 4, 1, 3, 6, excursion 2 and i = 2,
                                // the target level is 3. The right crossing is between indices 2
                                // and 3 (values 1 and 3, bounds inclusive), and the left crossing
                                // is between 1 and 2.
                                prop.SearchValue = data[i] + excursion;
                                ISearchLeftRightResult propResult = new SearchLeftRightResult();
                                // With Negative transition the confirmation aborts if the trace
                                // keeps falling on either side before reaching the raised level.
                                FindAppropriateLeftRightIndexForPeak(data, prop, ref propResult, ref targetLeftRightFound, MTEnum.TransitionEnum.Negative);
                                if (targetLeftRightFound)
                                {
                                    count++;
                                    founIndex = i;
                                    foundIndex1 = i + 1;
                                    IMarkerSearchItem searchItem1 = new MarkerSearchItem(founIndex, foundIndex1, data[founIndex], data[foundIndex1], targetMkr.Polarity);
                                    searchItem1.PeakIndex = i;
                                    searchItem1.PeakVal = data[i];
                                    items.SearchItems.Add(searchItem1);
                                    // Resumes after the valley's rising edge, at the right
                                    // crossing result's MaxIndex.
                                    i = propResult.RightResult.MaxIndex;
                                }

                            }
                            // Any slope that is not Negative moves i on to the next descending
                            // index, so each valley is preceded by a descent.
                            if (slope != MTEnum.SlopeEnum.Negative)
                            {
                                int temp = i;
                                for (; temp < stop; temp++)
                                {
                                    slope = HelperFunctions.GetSlope(data[temp], data[temp + 1]);
                                    if (slope == MTEnum.SlopeEnum.Negative)
                                    {
                                        break;
                                    }
                                }
                                i = temp;


                            }
                        }
                        break;
                    // Backward valley search from start down to stop. Slopes are measured from
                    // data[i] toward data[i - 1].
                    case MTEnum.MarkerPeakSearchType.Last:
                        tempStart = start;
                        //Indentify the slope
                        for (; tempStart > stop; tempStart--)
                        {
                            slope = HelperFunctions.GetSlope(data[tempStart], data[tempStart - 1]);
                            if (slope == MTEnum.SlopeEnum.Negative)
                            {
                                break;
                            }
                        }
                        actualStart = tempStart;
                        for (int i = tempStart; i > stop && count < maxCount; i--)
                        {
                            slope = HelperFunctions.GetSlope(data[i], data[i - 1]);
                            // Same valley test as the forward walk, with i never equal to start.
                            if (slope == MTEnum.SlopeEnum.Positive && data[i] >= threshold && i != start)
                            {
                                var prop = new SearchLeftRightProp();
                                prop.MinRange = stop;
                                prop.MaxRange = actualStart;
                                prop.StartIndex = i;
                                prop.SearchValue = data[i] + excursion;
                                ISearchLeftRightResult propResult = new SearchLeftRightResult();
                                FindAppropriateLeftRightIndexForPeak(data, prop, ref propResult, ref targetLeftRightFound, MTEnum.TransitionEnum.Negative);

                                if (targetLeftRightFound)
                                {
                                    count++;
                                    founIndex = i;
                                    foundIndex1 = i + 1;
                                    IMarkerSearchItem searchItem1 = new MarkerSearchItem(founIndex, foundIndex1, data[founIndex], data[foundIndex1], targetMkr.Polarity);
                                    searchItem1.PeakIndex = i;
                                    searchItem1.PeakVal = data[i];
                                    items.SearchItems.Add(searchItem1);
                                    // Backward walks continue from the left crossing result's
                                    // MinIndex, past the valley's left flank.
                                    i = propResult.LeftResult.MinIndex;
                                }
                            }
                            if (slope != MTEnum.SlopeEnum.Negative)
                            {
                                int temp = i;
                                for (; temp > stop; temp--)
                                {
                                    slope = HelperFunctions.GetSlope(data[temp], data[temp - 1]);
                                    if (slope == MTEnum.SlopeEnum.Negative)
                                    {
                                        break;
                                    }
                                }

                                i = temp;
                            }
                        }
                        break;
                }
                // The result depends only on whether this call added any valley.
                if (count>0)
                {
                    targetFound = true;
                }
                else
                {
                    targetFound = false;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. targetFound then keeps its value on
                // entry, and items keeps whatever was added before the exception.
                MtELWrapper.WriteErrorToEventLog("Error in FindMultiTargetIndexForPositiveTransition of GraphtypeConversion.cs", ex);
            }
        }

        /// <summary>
        /// Finds the first confirmed valley for a Negative-polarity marker, walking forward
        /// (Single) or backward (Last), or delegates to the multi-valley search for Multi.
        /// targetFound is always assigned on a normal exit.
        /// </summary>
        private void FindPeakIndexForNegativeTransition(List<float> data, ref IMarkerSearchItemCollection items, IMarkerPeakVariable targetMkr, int start, int stop, ref bool targetFound)
        {
            try
            {
                bool targetLeftRightFound = false;
                float excursion = targetMkr.Excursion;
                float threshold = targetMkr.Threshold;
                int foundIndex = 0;
                int foundIndex1 = 0;
                MTEnum.SlopeEnum slope = MTEnum.SlopeEnum.Negative;
                int tempStart = start;
                int actualStart = 0;

                switch (targetMkr.LastSearchType)
                {
                    case MTEnum.MarkerPeakSearchType.Single:
                        tempStart = start;
                        // A search that never meets a Negative slope before stop examines no
                        // candidates.
                        for (; tempStart < stop; tempStart++)
                        {
                            slope = HelperFunctions.GetSlope(data[tempStart], data[tempStart + 1]);
                            if (slope == MTEnum.SlopeEnum.Negative)
                            {
                                break;
                            }
                        }
                        actualStart = tempStart;
                        for (int i = tempStart; i < stop; i++)
                        {
                            slope = HelperFunctions.GetSlope(data[i], data[i + 1]);
                            // The flag guard stops further candidates after the first
                            // confirmation, although the break below already leaves the loop.
                            if (targetLeftRightFound == false && slope == MTEnum.SlopeEnum.Positive && data[i] >= threshold && i != start)
                            {
                                //We found valid point;
                                var prop = new SearchLeftRightProp();
                                prop.MinRange = actualStart;
                                prop.MaxRange = stop;
                                prop.StartIndex = i;
                                prop.SearchValue = data[i]+ excursion;
                                ISearchLeftRightResult propResult=new SearchLeftRightResult();
                                FindAppropriateLeftRightIndexForPeak(data,prop, ref propResult, ref targetLeftRightFound, MTEnum.TransitionEnum.Negative);
                                if (targetLeftRightFound)
                                {
                                    foundIndex = i;
                                    foundIndex1 = i + 1;
                                    IMarkerSearchItem searchItem1 = new MarkerSearchItem(foundIndex, foundIndex1, data[foundIndex], data[foundIndex1], targetMkr.Polarity);
                                    searchItem1.PeakIndex = i;
                                    searchItem1.PeakVal = data[i];
                                    items.SearchItems.Add(searchItem1);
                                    // Single mode keeps only the first confirmed valley.
                                    break;
                                }

                            }
                            if (slope != MTEnum.SlopeEnum.Negative)
                            {
                                int temp = i;
                                for (; temp < stop; temp++)
                                {
                                    slope = HelperFunctions.GetSlope(data[temp], data[temp + 1]);
                                    if (slope == MTEnum.SlopeEnum.Negative)
                                    {
                                        break;
                                    }
                                }
                                i = temp;


                            }
                        }
                        break;
                    case MTEnum.MarkerPeakSearchType.Last:
                        tempStart = start;
                        //Indentify the slope
                        for (; tempStart > stop; tempStart--)
                        {
                            slope = HelperFunctions.GetSlope(data[tempStart], data[tempStart - 1]);
                            if (slope == MTEnum.SlopeEnum.Negative)
                            {
                                break;
                            }
                        }
                        actualStart = tempStart;
                        // Walks toward lower indices, reading data[i - 1], until just above stop.
                        for (int i = tempStart; i > stop; i--)
                        {
                            slope = HelperFunctions.GetSlope(data[i], data[i - 1]);
                            if (targetLeftRightFound == false && slope == MTEnum.SlopeEnum.Positive && data[i] >= threshold && i != start)
                            {
                                var prop = new SearchLeftRightProp();
                                prop.MinRange = stop;
                                prop.MaxRange = actualStart;
                                prop.StartIndex = i;
                                prop.SearchValue = data[i] + excursion;
                                ISearchLeftRightResult propResult = new SearchLeftRightResult();
                                FindAppropriateLeftRightIndexForPeak(data, prop, ref propResult, ref targetLeftRightFound, MTEnum.TransitionEnum.Negative);

                                if (targetLeftRightFound)
                                {
                                    foundIndex = i;
                                    foundIndex1 = i + 1;
                                    IMarkerSearchItem searchItem1 = new MarkerSearchItem(foundIndex, foundIndex1, data[foundIndex], data[foundIndex1], targetMkr.Polarity);
                                    searchItem1.PeakIndex = i;
                                    searchItem1.PeakVal = data[i];
                                    items.SearchItems.Add(searchItem1);
                                    // Last mode keeps only the first confirmed valley met from the
                                    // high end.
                                    break;
                                }
                            }
                            if (slope != MTEnum.SlopeEnum.Negative)
                            {
                                int temp = i;
                                for (; temp > stop; temp--)
                                {
                                    slope = HelperFunctions.GetSlope(data[temp], data[temp - 1]);
                                    if (slope == MTEnum.SlopeEnum.Negative)
                                    {
                                        break;
                                    }
                                }

                                i = temp;
                            }
                        }
                        break;
                    case MTEnum.MarkerPeakSearchType.Multi:
                        // Allows as many valleys as there are indices between start and stop,
                        // passed as maxCount.
                        this.FindMultiPeakIndexForNegativeTransition(data, ref items, targetMkr, start, stop, ref targetLeftRightFound,
                            stop - start);
                        break;
                }
                if (targetLeftRightFound)
                {
                    targetFound = true;
                }
                else
                {
                    targetFound = false;
                }

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in FindPeakIndexForNegativeTransition of GraphtypeConversion.cs", ex);
            }
        }
        /// <summary>
        /// Entry point for a peak marker: it picks the search by the marker's polarity and hands on
        /// items, which receives any hits. targetFound is only ever set to true here, so the caller
        /// must reset it before the call. Otherwise a failed search reports the caller's earlier
        /// value.
        /// </summary>
        internal void FindPeakIndex(List<float> data, IMarkerPeakVariable targetMkr, int start, int stop, ref IMarkerSearchItemCollection items, ref bool targetFound)
        {
            try
            {
                bool targetMinMaxFound = false;
                // A polarity other than Both, Positive or Negative runs no search and adds
                // nothing.
                switch (targetMkr.Polarity)
                {
                    case MTEnum.TransitionEnum.Both:
                        this.FindPeakIndexForBothTransition(data, ref items, targetMkr, start, stop,
                                                            ref targetMinMaxFound);
                        break;
                    case MTEnum.TransitionEnum.Positive:
                        this.FindPeakIndexForPositiveTransition(data, ref items, targetMkr, start, stop,
                                                                ref targetMinMaxFound);
                        break;
                    case MTEnum.TransitionEnum.Negative:
                        this.FindPeakIndexForNegativeTransition(data, ref items, targetMkr, start, stop,
                                                                ref targetMinMaxFound);
                        break;
                }
                // A search that fails or throws leaves targetMinMaxFound false, and then
                // targetFound is not touched.
                if (targetMinMaxFound)
                {
                    targetFound = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the dispatch are logged here and not rethrown. The per-polarity
                // searches also catch their own.
                MtELWrapper.WriteErrorToEventLog("Error in FindMinMax of GraphtypeConversion.cs", ex);
            }
        }

        /// <summary>
        /// Reports whether the step from data1 to data2 moves in the given direction: Positive
        /// means data2 is greater, Negative means data1 is greater, and Both means they differ.
        /// Equal values, and any comparison involving NaN, give false. An unhandled polarity also
        /// returns false.
        /// </summary>
        private bool SlopeFound(float data1, float data2,
                                        MTEnum.TransitionEnum polarity)
        {
            bool slopeFound = false;
            MTEnum.TransitionEnum transit = polarity;
            switch (transit)
            {
                case MTEnum.TransitionEnum.Positive:
                    if (data2 > data1)
                    {
                        slopeFound = true;
                    }
                    break;
                case MTEnum.TransitionEnum.Negative:
                    if (data1 > data2)
                    {
                        slopeFound = true;
                    }
                    break;
                case MTEnum.TransitionEnum.Both:
                    if ((data2 > data1) || (data1 > data2))
                    {
                        slopeFound = true;
                    }
                    break;
            }
            return slopeFound;
        }

        /// <summary>
        /// Confirms a turning point at prop.StartIndex by looking for where the trace reaches
        /// prop.SearchValue on each side. It scans right first and then left, and each scan gives
        /// up if the trace moves in the transition direction before the crossing. On success it
        /// fills result.RightResult and result.LeftResult and sets targetFound to true. Otherwise
        /// it sets targetFound to false, though a partially filled result may remain. prop.MaxRange
        /// must be at most data.Count - 1, because data[i + 1] is read.
        /// </summary>
        private void FindAppropriateLeftRightIndexForPeak(List<float> data, ISearchLeftRightProp prop, ref ISearchLeftRightResult result, ref bool targetFound, MTEnum.TransitionEnum transition)
        {
            try
            {
                bool targetRightFound = false;
                bool targetLeftFound = false;
                float searchValue = prop.SearchValue;
                int searchStartIndex = prop.StartIndex;
                float startDataExactly = data[searchStartIndex];
                int rightMaxRange = prop.MaxRange;
                int rightFoundIndex = 0;
                int leftFoundIndex = 0;
                int leftMinIndex = prop.MinRange;
                // A negative MinRange is raised to 0, so the left scan never reads below data[0].
                // MaxRange gets no such bound.
                if (leftMinIndex < 0)
                {
                    leftMinIndex = 0;
                }
                // Right scan: for each i from StartIndex, the pair (i, i + 1) is checked for a
                // crossing of searchValue.
                for (int i = searchStartIndex; i < rightMaxRange; i++)
                {
                    // A crossing counts when searchValue lies between data[i] and data[i + 1]
                    // inclusive, in either order. With zero excursion, searchValue equals
                    // data[StartIndex], so the crossing is found at StartIndex itself.
                    if (((searchValue <= data[i]) && (searchValue >= data[i + 1])) || (searchValue >= data[i] && searchValue <= data[i + 1]))
                    {
                        leftFoundIndex = i + 1;
                        rightFoundIndex = i;
                        targetRightFound = true;
                        // The right result is built as (i, data[i], i + 1, data[i + 1]), the pair
                        // that brackets the crossing.
                        ISearchResult search = new SearchResult(rightFoundIndex, data[rightFoundIndex], leftFoundIndex, data[leftFoundIndex]);
                        result.RightResult = search;

                        break;
                    }
                    else
                    {
                        // Abort example for a peak: with data 1, 5, 9, 8, 10, start index 2 and
                        // searchValue 5, the step from 8 to 10 rises before 5 is reached, so no
                        // right crossing is recorded.
                        if (SlopeFound(data[i], data[i + 1], transition))
                        {
                            targetRightFound = false;
                            break;
                        }
                    }
                }
                // The left side is only searched when the right side succeeded. If the right scan
                // ends without a crossing and without an abort, the left search is skipped and the
                // result is false.
                if (targetRightFound)
                {
                    // Left scan: walks from StartIndex down to just above the clamped MinRange and
                    // checks each pair (i - 1, i).
                    for (int i = searchStartIndex; i > leftMinIndex; i--)
                    {
                        if (((searchValue <= data[i]) && (searchValue >= data[i - 1])) || (searchValue >= data[i] && searchValue <= data[i - 1]))
                        {
                            leftFoundIndex = i;
                            rightFoundIndex = i - 1;
                            targetLeftFound = true;
                            // The left result is built as (i - 1, data[i - 1], i, data[i]), the
                            // pair that brackets the left crossing.
                            ISearchResult search = new SearchResult(rightFoundIndex, data[rightFoundIndex], leftFoundIndex, data[leftFoundIndex]);
                            result.LeftResult = search;
                            break;
                        }
                        else
                        {
                            // Slopes here are taken from data[i] toward data[i - 1]. For a peak, a
                            // higher value on the left ends the search, and it clears
                            // targetRightFound so the overall result becomes false.
                            if (SlopeFound(data[i], data[i - 1], transition))
                            {
                                targetRightFound = false;
                                break;
                            }
                        }
                    }
                }
                // Both sides must have a crossing. If the left loop runs out of range without a
                // crossing, targetLeftFound stays false.
                if ((targetRightFound && targetLeftFound) != false)
                {
                    targetFound = true;
                }
                else
                {
                    targetFound = false;
                }
            }
            catch (Exception ex)
            {
                // An exception, such as StartIndex or MaxRange beyond the list, is logged and
                // swallowed. targetFound keeps its entry value and result may be partly filled.
                MtELWrapper.WriteErrorToEventLog("Error in FindAppropriateLeftRightIndex of GraphtypeConversion.cs", ex);
            }
        }

        /// <summary>
        /// Picks the data list that matches the current graph type and runs FindTargetIndex on it
        /// over start to stop. It uses memory data when the parent trace is viewed in memory mode,
        /// and final data otherwise. foundIt and items are passed straight through. A graph type
        /// not listed in the switch runs no search and leaves both unchanged.
        /// </summary>
        internal void GetTargetIndex(int start, int stop, IMarkerTarget targetMarker, ref IMarkerSearchItemCollection items, ref bool foundIt)
        {
            try
            {
                List<float> data2;
                // The lock is on the current trace's InOutData object and stays held through the
                // search. Other code locking that object waits until the search has finished
                // reading the list.
                lock (GetCurrentTrace().InOutData)
                {
                    IFinalData finalData = this.FinalData;
                    // Memory mode swaps the source to MemoryData. Every other view mode reads
                    // FinalData.
                    if (ParentTrace.ViewTraceMode == MTEnum.ViewTraceEnum.Memory)
                    {
                        finalData = this.MemoryData;
                    }
                    // The LogMag list serves the dB-style and phase/delay graph types below, and
                    // the LinMag list serves the linear, polar and Smith-style ones.
                    var data1 = finalData[MTEnum.FinalDataEnum.LogMag];
                    data2 = finalData[MTEnum.FinalDataEnum.LinMag];
                    // Each graph type selects either data1 (LogMag) or data2 (LinMag). The case
                    // groups differ only in which list they pass.
                    switch (this.GraphType)
                    {
                        case MTEnum.GraphTypeEnum.MagdB:
                        case MTEnum.GraphTypeEnum.ExpandedLogM:
                        case MTEnum.GraphTypeEnum.Phase:
                        case MTEnum.GraphTypeEnum.GrpDelay:
                        case MTEnum.GraphTypeEnum.SwrMag:
                        case MTEnum.GraphTypeEnum.LinearPhase:
                        case MTEnum.GraphTypeEnum.ExpandedGrpDelay:
                        case MTEnum.GraphTypeEnum.Real:
                        case MTEnum.GraphTypeEnum.Imag:
                        case MTEnum.GraphTypeEnum.NoiseFigMag:
                            this.FindTargetIndex(data1, targetMarker, start, stop, ref items, ref foundIt);
                            break;
                        case MTEnum.GraphTypeEnum.MagLin:
                        case MTEnum.GraphTypeEnum.Polar:
                        case MTEnum.GraphTypeEnum.AbsGrpDelay:
                        case MTEnum.GraphTypeEnum.VSWR:
                        case MTEnum.GraphTypeEnum.Smith:
                        case MTEnum.GraphTypeEnum.Inv_Smith:
                            this.FindTargetIndex(data2, targetMarker, start, stop, ref items, ref foundIt);
                            break;
                        case MTEnum.GraphTypeEnum.Return_PowdBm:
                        case MTEnum.GraphTypeEnum.PhaseUnWrapped:
                        case MTEnum.GraphTypeEnum.ExpandedPhase:
                        case MTEnum.GraphTypeEnum.ExpandedAbsGrpDelay:
                            this.FindTargetIndex(data1, targetMarker, start, stop, ref items, ref foundIt);
                            break;
                        case MTEnum.GraphTypeEnum.Return_PowLin:
                        case MTEnum.GraphTypeEnum.Imp:
                        case MTEnum.GraphTypeEnum.NoiseFigPhase:
                        case MTEnum.GraphTypeEnum.LinearMag:
                        case MTEnum.GraphTypeEnum.ExpandedSwrMag:
                            this.FindTargetIndex(data2, targetMarker, start, stop, ref items, ref foundIt);
                            break;
                        case MTEnum.GraphTypeEnum.Port_PowdBm:
                            this.FindTargetIndex(data1, targetMarker, start, stop, ref items, ref foundIt);
                            break;
                        case MTEnum.GraphTypeEnum.Port_PowLin:
                        case MTEnum.GraphTypeEnum.Meas_Ipow:
                        case MTEnum.GraphTypeEnum.NoiseFigGroupDelay:
                        case MTEnum.GraphTypeEnum.Meas_Rpow:
                            this.FindTargetIndex(data2, targetMarker, start, stop, ref items, ref foundIt);
                            break;
                        case MTEnum.GraphTypeEnum.Sourcedbm:
                        case MTEnum.GraphTypeEnum.Meas_Iipow:
                        case MTEnum.GraphTypeEnum.UnteroatedPhase:
                        case MTEnum.GraphTypeEnum.Meas_ReferLogM:
                            this.FindTargetIndex(data1, targetMarker, start, stop, ref items, ref foundIt);
                            break;
                        case MTEnum.GraphTypeEnum.Sourcelin:
                        case MTEnum.GraphTypeEnum.Sourcedbuv:
                        case MTEnum.GraphTypeEnum.Meas_rRefLogM:
                        case MTEnum.GraphTypeEnum.DSPlot:
                        case MTEnum.GraphTypeEnum.PhaseA:
                        case MTEnum.GraphTypeEnum.AEC:
                            this.FindTargetIndex(data2, targetMarker, start, stop, ref items, ref foundIt);
                            break;
                        case MTEnum.GraphTypeEnum.NoiseFigGain:
                        case MTEnum.GraphTypeEnum.NoiseFigNoiseR:
                        case MTEnum.GraphTypeEnum.NoiseTemp:
                        case MTEnum.GraphTypeEnum.Meas_LogRef:
                            this.FindTargetIndex(data1, targetMarker, start, stop, ref items, ref foundIt);
                            break;
                        case MTEnum.GraphTypeEnum.Meas_rNom:
                            this.FindTargetIndex(data2, targetMarker, start, stop, ref items, ref foundIt);
                            break;
                        case MTEnum.GraphTypeEnum.Limit_dB:
                            this.FindTargetIndex(data1, targetMarker, start, stop, ref items, ref foundIt);
                            break;
                        case MTEnum.GraphTypeEnum.Limit_lin:
                            this.FindTargetIndex(data2, targetMarker, start, stop, ref items, ref foundIt);
                            break;
                        case MTEnum.GraphTypeEnum.BalancedInOut:
                            this.FindTargetIndex(data1, targetMarker, start, stop, ref items, ref foundIt);
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetTargetIndex of GraphtypeConversion.cs", ex);
            }
        }
        /// <summary>
        /// Multi-turning-point search for markers of Both polarity. Walking forward, it accepts
        /// peaks and valleys at each slope change. Walking backward (Last), it looks for peaks
        /// only, using the same steps as the positive-transition backward search. At most maxCount
        /// items are added, and targetFound reports whether any were.
        /// </summary>
        internal void FindMultiPeakIndexForBothTransition(List<float> data, ref IMarkerSearchItemCollection items, IMarkerPeakVariable targetMkr, int start, int stop, ref bool targetFound, int maxCount)
        {
            try
            {
                bool targetLeftRightFound = false;
                float excursion = targetMkr.Excursion;
                float threshold = targetMkr.Threshold;
                int foundIndex = 0;
                int foundIndex1 = 0;
                MTEnum.SlopeEnum slope = MTEnum.SlopeEnum.Positive;
                // Holds the slope of the previous direction run. A change away from it marks a
                // turning point.
                MTEnum.SlopeEnum initSlope = MTEnum.SlopeEnum.Both;
                int tempStart = start;
                int actualStart = 0;
                int count = 0;
                switch (targetMkr.LastSearchType)
                {
                    case MTEnum.MarkerPeakSearchType.Multi:
                    case MTEnum.MarkerPeakSearchType.Single:
                        // Unlike the single-polarity searches, the forward walk does not first
                        // skip to a rising segment, so the left limit for confirmation is start
                        // itself.
                        actualStart = start;
                        // Reads data[start + 1] before any bounds check, so start + 1 must be a
                        // valid index.
                        initSlope = HelperFunctions.GetSlope(data[start], data[start + 1]);
                        for (int i = tempStart; i < stop && count < maxCount; i++)
                        {
                            slope = HelperFunctions.GetSlope(data[i], data[i + 1]);
                            // Only a change to a Positive or Negative slope counts as a turning
                            // point. Other slope values are skipped without updating initSlope.
                            if (slope != initSlope)
                            {
                                if (slope == MTEnum.SlopeEnum.Positive || slope == MTEnum.SlopeEnum.Negative)
                                {
                                    // The threshold applies to valleys as well as peaks, and the
                                    // start index itself is never reported.
                                    if (data[i] >= threshold && i != start)
                                    {
                                        //We found valid point;
                                        var prop = new SearchLeftRightProp();
                                        prop.MinRange = actualStart;
                                        prop.MaxRange = stop;
                                        prop.StartIndex = i;
                                        ISearchLeftRightResult propResult = new SearchLeftRightResult();
                                        // If the run before the turn was Positive, i is a top,
                                        // checked against data[i] - excursion with Positive
                                        // transition. Any other previous run treats i as a bottom,
                                        // checked against data[i] + excursion with Negative
                                        // transition.
                                        if (initSlope == MTEnum.SlopeEnum.Positive)
                                        {
                                            prop.SearchValue = data[i] - excursion;
                                            this.FindAppropriateLeftRightIndexForPeak(data, prop, ref propResult, ref targetLeftRightFound,
                                                                            MTEnum.TransitionEnum.Positive);
                                        }
                                        else
                                        {

                                            prop.SearchValue = data[i] + excursion;
                                            this.FindAppropriateLeftRightIndexForPeak(data, prop, ref propResult, ref targetLeftRightFound,
                                                                            MTEnum.TransitionEnum.Negative);
                                        }

                                        if (targetLeftRightFound)
                                        {
                                            count++;
                                            foundIndex = i;
                                            foundIndex1 = i + 1;
                                            IMarkerSearchItem searchItem1 = new MarkerSearchItem(foundIndex, foundIndex1, data[foundIndex], data[foundIndex1], targetMkr.Polarity);
                                            searchItem1.PeakIndex = i;
                                            searchItem1.PeakVal = data[i];
                                            items.SearchItems.Add(searchItem1);
                                            // After a hit, the walk resumes from the right
                                            // crossing result's MaxIndex. initSlope is still set
                                            // to the slope at the turning point, not at the new
                                            // position.
                                            i = propResult.RightResult.MaxIndex;
                                        }
                                    }
                                    // Updated after every Positive or Negative change, whether or
                                    // not the point passed threshold or confirmation, so the next
                                    // turn is compared against the current run.
                                    initSlope = slope;
                                }
                            }
                        }
                        break;
                    // This backward case handles peaks only, with Positive transition and data[i]
                    // - excursion, whatever the marker's polarity.
                    case MTEnum.MarkerPeakSearchType.Last:
                        tempStart = start;
                        //Indentify the slope
                        for (; tempStart > stop; tempStart--)
                        {
                            slope = HelperFunctions.GetSlope(data[tempStart], data[tempStart - 1]);
                            if (slope == MTEnum.SlopeEnum.Positive)
                            {
                                break;
                            }
                        }
                        actualStart = tempStart;
                        for (int i = tempStart; i > stop && count < maxCount; i--)
                        {
                            slope = HelperFunctions.GetSlope(data[i], data[i - 1]);
                            if (slope == MTEnum.SlopeEnum.Negative && data[i] >= threshold && i != start)
                            {
                                var prop = new SearchLeftRightProp();
                                prop.MinRange = stop;
                                prop.MaxRange = actualStart;
                                prop.StartIndex = i;
                                prop.SearchValue = data[i] - excursion;
                                ISearchLeftRightResult propResult = new SearchLeftRightResult();
                                FindAppropriateLeftRightIndexForPeak(data, prop, ref propResult, ref targetLeftRightFound, MTEnum.TransitionEnum.Positive);

                                if (targetLeftRightFound)
                                {
                                    count++;
                                    foundIndex = i;
                                    foundIndex1 = i + 1;
                                    IMarkerSearchItem searchItem1 = new MarkerSearchItem(foundIndex, foundIndex1, data[foundIndex], data[foundIndex1], targetMkr.Polarity);
                                    searchItem1.PeakIndex = i;
                                    searchItem1.PeakVal = data[i];
                                    items.SearchItems.Add(searchItem1);
                                    // Continues below the peak's left crossing, at the left
                                    // result's MinIndex.
                                    i = propResult.LeftResult.MinIndex;
                                }
                            }
                            if (slope != MTEnum.SlopeEnum.Positive)
                            {
                                int temp = i;
                                for (; temp > stop; temp--)
                                {
                                    slope = HelperFunctions.GetSlope(data[temp], data[temp - 1]);
                                    if (slope == MTEnum.SlopeEnum.Positive)
                                    {
                                        break;
                                    }
                                }
                                i = temp;
                            }
                        }
                        break;
                }
                // Success means at least one item was added by this call in either direction.
                if (count > 0)
                {
                    targetFound = true;
                }
                else
                {
                    targetFound = false;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. targetFound then keeps its entry value,
                // and items keeps whatever was already added.
                MtELWrapper.WriteErrorToEventLog("Error in FindMultiTargetIndexForPositiveTransition of GraphtypeConversion.cs", ex);
            }
        }
    }
}
