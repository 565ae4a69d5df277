/*
 * Finds where a sampled trace crosses a marker's target value, and reads marker values from the
 * trace at whole or fractional point indices. The crossing search starts at FindTargetIndex, which
 * picks a rising, falling or either-direction scan from the marker's Transition. Each scan walks
 * adjacent sample pairs from start up to stop, appends one search item per crossing to the
 * caller's collection, and reports through a ref flag whether it found any. The public value
 * readers return early unless DisplayDatapoints is positive, clamp the caller's index in place,
 * choose FinalData or MemoryData, and switch on GraphType to decide which stored list or
 * conversion helper fills the upper and lower outputs. Fractional indices are resolved by linear
 * interpolation between the two points around the index, and exceptions in the search and public
 * methods are logged through MtELWrapper rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CenterSpace.NMath.Core;


namespace AC_MiddleTier.Impl.PostProcessing
{
    partial class GraphTypeConversion : PostProcessingControlBase 
    {
        /// <summary>
        /// Scans each adjacent pair (i, i + 1), with i running from start to stop - 1, and records
        /// a crossing when the target lies between the two samples in either order, equality
        /// included. At most maxCount items are added. The count is tested before each of the two
        /// checks, so one pair adds two items only when both checks pass, which needs both samples
        /// to equal the target. Items are appended to whatever the collection already holds, and
        /// targetFound ends true exactly when this call added at least one.
        /// </summary>
        internal void FindMultiTargetIndexForBothTransition(List<float> data, ref IMarkerSearchItemCollection items, AC_MiddleTierPublic.IMarkerTargetVariable targetMkr, int start, int stop, ref bool targetFound, int maxCount)
        {
            try
            {
                float searchValue = targetMkr.TargetValue;
                int totalMultiTargetsFound = 0;

                // An empty range (stop <= start) runs no steps, so targetFound is reported false.
                for (int i = start; i < stop; i++)
                {
                    // Each step reads data[i + 1], so the scan stops one sample before the end. A
                    // stop beyond data.Count is therefore cut short at the final pair instead of
                    // throwing.
                    if ((i + 1) >= data.Count)
                        break;

                    if (totalMultiTargetsFound < maxCount)
                    {
                        // Rising test: the left sample is at or below the target and the right one
                        // at or above it. With target 5, samples 3 then 6 match. A sample equal to
                        // the target matches the pair ending at it and also the pair starting at
                        // it, so 4, 5, 7 yield two items.
                        if ((data[i] <= searchValue) && (data[i + 1] >= searchValue))
                        {
                            totalMultiTargetsFound++;
                            IMarkerSearchItem item = new MarkerSearchItem();
                            // MinIndex and MinVal hold the left sample, and MaxIndex and MaxVal
                            // hold the right one.
                            item.MaxIndex = i + 1;
                            item.MinIndex = i;
                            item.MaxVal = data[i + 1];
                            item.MinVal = data[i];
                            // Crossings in both directions are tagged Both, so the item does not
                            // record which way the trace moved.
                            item.TransitionType = AC_MiddleTierPublic.MTEnum.TransitionEnum.Both;

                            float maxDistance = Math.Abs(item.MaxVal - searchValue);
                            float minDistance = Math.Abs(item.MinVal - searchValue);

                            // The peak is the sample nearer the target. With target 5, samples 3
                            // and 6 give distances 2 and 1, so the peak is 6 at i + 1. A tie such
                            // as 4 and 6 fails the strict test and takes the left sample.
                            if (maxDistance < minDistance)
                            {
                                item.PeakVal = item.MaxVal;
                                item.PeakIndex = item.MaxIndex;
                            }
                            else
                            {
                                item.PeakVal = item.MinVal;
                                item.PeakIndex = item.MinIndex;
                            }
                            items.SearchItems.Add(item);
                        }
                    }

                    // Falling test on the same pair, run after the rising one. The cap is read
                    // again because the rising branch may have just reached it.
                    if (totalMultiTargetsFound < maxCount)
                    {
                        if ((data[i] >= searchValue) && (data[i + 1] <= searchValue))
                        {
                            totalMultiTargetsFound++;

                            IMarkerSearchItem item = new MarkerSearchItem();
                            // On a falling pair MaxVal comes from the right sample and is the
                            // smaller or equal value, because the fields follow position, not
                            // size.
                            item.MaxIndex = i + 1;
                            item.MinIndex = i;
                            item.MaxVal = data[i + 1];
                            item.MinVal = data[i];
                            item.TransitionType = AC_MiddleTierPublic.MTEnum.TransitionEnum.Both;
                            float maxDistance = Math.Abs(item.MaxVal - searchValue);
                            float minDistance = Math.Abs(item.MinVal - searchValue);

                            // Same nearest-sample rule. With target 5, samples 7 then 4 give a
                            // distance of 1 for the right sample and 2 for the left, so the peak
                            // is 4 at i + 1.
                            if (maxDistance < minDistance)
                            {
                                item.PeakVal = item.MaxVal;
                                item.PeakIndex = item.MaxIndex;
                            }
                            else
                            {
                                item.PeakVal = item.MinVal;
                                item.PeakIndex = item.MinIndex;
                            }

                            items.SearchItems.Add(item);
                        }
                    }
                }

                // Only crossings counted in this call set the flag; items that were already in the
                // collection do not.
                if (totalMultiTargetsFound > 0)
                {
                    targetFound = true;
                }
                else
                    targetFound = false;
            }
            catch (Exception ex)
            {
                // A failure, such as a null data list or collection, is logged and swallowed.
                // Items added before it stay in the collection, and targetFound keeps the value
                // the caller passed in.
                MtELWrapper.WriteErrorToEventLog("Error in FindMultiTargetIndexForBothTransition of GraphtypeConversion.cs", ex);
            }
        }

        /// <summary>
        /// Runs the either-direction scan with a cap of stop - start, which is the number of steps
        /// the scan can take. The cap can cut results only when some pair yields two items. The
        /// inner scan logs its own exceptions, so after a failure the local flag stays false and
        /// this method reports no target, even if some items were already added.
        /// </summary>
        void FindTargetIndexForBothTransition(List<float> data, ref IMarkerSearchItemCollection items, AC_MiddleTierPublic.IMarkerTargetVariable targetMkr, int start, int stop, ref bool targetFound)
        {
            try
            {
                bool foundTarget = false;
                float searchValue = targetMkr.TargetValue;

                // The local flag starts false so that a failed inner scan reads as "not found".
                FindMultiTargetIndexForBothTransition(data, ref items, targetMkr, start, stop, ref foundTarget, (stop - start));

                // Copies the local result out, so targetFound is always overwritten unless this
                // method itself throws.
                if (foundTarget == true)
                {
                    targetFound = true;
                }
                else
                    targetFound = false;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in FindTargetIndexForPositiveTransition of GraphtypeConversion.cs", ex);
            }
            return;
        }

        /// <summary>
        /// Rising-only variant of the scan. Each pair adds at most one item, tagged Positive, and
        /// otherwise the rules of the either-direction scan apply: the cap is checked before each
        /// add, items are appended, and the flag reflects only this call.
        /// </summary>
        internal void FindMultiTargetIndexForPositiveTransition(List<float> data, ref IMarkerSearchItemCollection items, AC_MiddleTierPublic.IMarkerTargetVariable targetMkr, int start, int stop, ref bool targetFound, int maxCount)
        {
            try
            {
                float searchValue = targetMkr.TargetValue;
                int totalMultiTargetsFound = 0;

                // The loop runs from start up to stop - 1, and the data.Count check below ends it
                // early on short data.
                for (int i = start; i < stop; i++)
                {
                    if ((i + 1) >= data.Count)
                        break;

                    if (totalMultiTargetsFound < maxCount)
                    {
                        // With target 5, samples 3 then 6 match and 6 then 3 do not. Samples 4, 5,
                        // 6 yield two items, for the pairs (4, 5) and (5, 6).
                        if ((data[i] <= searchValue) && (data[i + 1] >= searchValue))
                        {
                            totalMultiTargetsFound++;

                            IMarkerSearchItem item = new MarkerSearchItem();
                            // Here MaxVal is never below MinVal, because the right sample is at or
                            // above the target and the left one at or below it.
                            item.MaxIndex = i + 1;
                            item.MinIndex = i;
                            item.MaxVal = data[i + 1];
                            item.MinVal = data[i];
                            item.TransitionType = AC_MiddleTierPublic.MTEnum.TransitionEnum.Positive;
                            float maxDistance = Math.Abs(item.MaxVal - searchValue);
                            float minDistance = Math.Abs(item.MinVal - searchValue);

                            // The peak is the nearer sample, and ties go to the left one. With
                            // target 5, samples 2 and 6 put the peak at 6 on i + 1.
                            if (maxDistance < minDistance)
                            {
                                item.PeakVal = item.MaxVal;
                                item.PeakIndex = item.MaxIndex;
                            }
                            else
                            {
                                item.PeakVal = item.MinVal;
                                item.PeakIndex = item.MinIndex;
                            }

                            items.SearchItems.Add(item);
                        }
                    }
                }

                // True only if this call added at least one item.
                if (totalMultiTargetsFound > 0)
                {
                    targetFound = true;
                }
                else
                    targetFound = false;
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so partial results remain in items and targetFound is left
                // as it came in.
                MtELWrapper.WriteErrorToEventLog("Error in FindMultiTargetIndexForPositiveTransition of GraphtypeConversion.cs", ex);
            }
        }

        /// <summary>
        /// The cap stop - start equals the number of steps, and a rising-only scan adds at most one
        /// item per step, so the cap never limits this search. As with the either-direction
        /// wrapper, an exception logged inside the scan leaves the result false.
        /// </summary>
        void FindTargetIndexForPositiveTransition(List<float> data, ref IMarkerSearchItemCollection items, AC_MiddleTierPublic.IMarkerTargetVariable targetMkr, int start, int stop, ref bool targetFound)
        {
            try
            {
                bool foundTarget = false;
                float searchValue = targetMkr.TargetValue;

                // The local flag isolates the caller's flag from the inner scan until it returns.
                FindMultiTargetIndexForPositiveTransition(data, ref items, targetMkr, start, stop, ref foundTarget, (stop - start));

                // Always overwrites targetFound with the scan's outcome.
                if (foundTarget == true)
                {
                    targetFound = true;
                }
                else
                    targetFound = false;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in FindTargetIndexForPositiveTransition of GraphtypeConversion.cs", ex);
            }
            return;
        }

        /// <summary>
        /// Mirror of the rising scan. A pair matches when the left sample is at or above the target
        /// and the right one at or below it, and each match adds one item tagged Negative, subject
        /// to the same cap, append and flag rules.
        /// </summary>
        internal void FindMultiTargetIndexForNegativeTransition(List<float> data, ref IMarkerSearchItemCollection items, AC_MiddleTierPublic.IMarkerTargetVariable targetMkr, int start, int stop, ref bool targetFound, int maxCount)
        {
            try
            {
                float searchValue = targetMkr.TargetValue;
                int totalMultiTargetsFound = 0;

                for (int i = start; i < stop; i++)
                {
                    if ((i + 1) >= data.Count)
                        break;

                    if (totalMultiTargetsFound < maxCount)
                    {
                        // With target 5, samples 8 then 2 match. Samples 6, 5, 4 yield two items,
                        // for the pairs (6, 5) and (5, 4).
                        if ((data[i] >= searchValue) && (data[i + 1] <= searchValue))
                        {
                            totalMultiTargetsFound++;
                            IMarkerSearchItem item = new MarkerSearchItem();
                            // MaxVal comes from the right sample, so on these falling pairs it is
                            // never above MinVal.
                            item.MaxIndex = i + 1;
                            item.MinIndex = i;
                            item.MaxVal = data[i + 1];
                            item.MinVal = data[i];
                            item.TransitionType = AC_MiddleTierPublic.MTEnum.TransitionEnum.Negative;
                            float maxDistance = Math.Abs(item.MaxVal - searchValue);
                            float minDistance = Math.Abs(item.MinVal - searchValue);

                            // With target 5, samples 8 and 4 give distances 1 for the right sample
                            // and 3 for the left, so the peak is 4 at i + 1. Ties pick the left
                            // sample.
                            if (maxDistance < minDistance)
                            {
                                item.PeakVal = item.MaxVal;
                                item.PeakIndex = item.MaxIndex;
                            }
                            else
                            {
                                item.PeakVal = item.MinVal;
                                item.PeakIndex = item.MinIndex;
                            }

                            items.SearchItems.Add(item);
                        }
                    }
                }

                // True only when this call appended a crossing.
                if (totalMultiTargetsFound > 0)
                {
                    targetFound = true;
                }
                else
                    targetFound = false;
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so items already appended stay and targetFound keeps its
                // incoming value.
                MtELWrapper.WriteErrorToEventLog("Error in FindMultiTargetIndexForNegativeTransition of GraphtypeConversion.cs", ex);
            }
        }

        /// <summary>
        /// The falling-only scan adds at most one item per step, so the cap stop - start never
        /// limits it. The outcome is relayed through a local flag, which stays false if the scan
        /// logged an exception.
        /// </summary>
        void FindTargetIndexForNegativeTransition(List<float> data, ref IMarkerSearchItemCollection items, AC_MiddleTierPublic.IMarkerTargetVariable targetMkr, int start, int stop, ref bool targetFound)
        {
            try
            {
                bool foundTarget = false;
                float searchValue = targetMkr.TargetValue;

                // The cap equals the step count, so every falling crossing in the range is kept.
                FindMultiTargetIndexForNegativeTransition(data, ref items, targetMkr, start, stop, ref foundTarget, (stop - start));

                if (foundTarget == true)
                {
                    targetFound = true;
                }
                else
                    targetFound = false;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in FindTargetIndexForNegativeTransition of GraphtypeConversion.cs", ex);
            }
            return;
        }

        /// <summary>
        /// Dispatches on the marker's Transition to the matching scan over the pairs from start to
        /// stop - 1. targetFound is only ever set to true here, never cleared, so a flag reused
        /// across several searches reads true if any of them found a crossing. The collection is
        /// not cleared either, so repeated calls keep adding to it.
        /// </summary>
        void FindTargetIndex(List<float> data, AC_MiddleTierPublic.IMarkerTargetVariable targetMkr, int start, int stop, ref IMarkerSearchItemCollection items, ref bool targetFound)
        {
            try
            {
                bool result = false;

                // A Transition value outside these three cases runs no scan and leaves items and
                // targetFound untouched.
                switch (targetMkr.Transition)
                {
                    case AC_MiddleTierPublic.MTEnum.TransitionEnum.Both:
                        FindTargetIndexForBothTransition(data, ref items, targetMkr, start, stop, ref result);
                        break;
                    case AC_MiddleTierPublic.MTEnum.TransitionEnum.Positive:
                        FindTargetIndexForPositiveTransition(data, ref items, targetMkr, start, stop, ref result);
                        break;
                    case AC_MiddleTierPublic.MTEnum.TransitionEnum.Negative:
                        FindTargetIndexForNegativeTransition(data, ref items, targetMkr, start, stop, ref result);
                        break;
                }

                // A false result leaves targetFound as the caller passed it.
                if (result == true)
                {
                    targetFound = true;
                }

                return;
            }
            catch (Exception ex)
            {
                // Any exception escaping the dispatch is logged here, and targetFound keeps
                // whatever it held before.
                MtELWrapper.WriteErrorToEventLog("Error in FindMinMax of GraphtypeConversion.cs", ex);
            }
        }
        
        
        /// <summary>
        /// Interpolates a Smith marker at a fractional point. It first computes the impedance or
        /// admittance marker pair, chosen by GraphType, at the whole points on either side of the
        /// index, then blends each output linearly. The upper output is blended from upper1 and
        /// upper2, and the lower output from lower1 and lower2, using the same weight.
        /// </summary>
        void GetInterpolatedSmithMrkrValue(float index, AC_MiddleTierPublic.IFinalData dataBuff, ref float upperValue, ref float lowerValue, bool useMem)
        {
            // The neighbours are ceil(index) - 1 and ceil(index), so they are always one apart.
            // For index 3.25 they are points 3 and 4 with weight 0.25. For a whole index such as
            // 4.0 they are points 3 and 4 with weight 1, which gives the values of point 4
            // exactly.
            double upperIndex = Math.Ceiling(index);
            double lowerIndex = upperIndex - 1;

            int upperVal = (int)upperIndex;

            float upper1 = 0;
            float upper2 = 0;
            float lower1 = 0;
            float lower2 = 0;
            double interpolatedUpperValue = index;
            double rtnVal = 0;
            double rtnVal2 = 0;

              // A ceiling of zero, meaning an index in (-1, 0], has no left neighbour, so the else
              // branch uses point 0 unblended. The same branch is taken when the ceiling exceeds
              // ImagValue.Count.
              if ((upperVal != 0) && (upperVal <= dataBuff.ImagValue.Count))
               { 
                // A GraphType other than these four leaves all four samples at 0, so both outputs
                // come out as 0.
                switch (GraphType)
                {
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Admittance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittance:
                        GetSmithAdmittanceMrkr((int)lowerIndex, ref upper1, ref lower1, dataBuff, useMem);
                        GetSmithAdmittanceMrkr((int)upperIndex, ref upper2, ref lower2, dataBuff, useMem);
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Impedance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedance:
                        GetSmithImpedanceMrkr((int)lowerIndex, ref upper1, ref lower1, dataBuff, useMem);
                        GetSmithImpedanceMrkr((int)upperIndex, ref upper2, ref lower2, dataBuff, useMem);
                        break;
                }

                // The denominator is always 1, so percent is simply index - lowerIndex.
                double percent = (interpolatedUpperValue - lowerIndex) / (upperIndex - lowerIndex);
                rtnVal = upper1 + (upper2 - upper1) * percent;
                rtnVal2 = lower1 + (lower2 - lower1) * percent;

            }
            else
              {
                // No blend here: both outputs take the marker values of point 0.
                switch (GraphType)
                {
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Admittance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittance:
                        GetSmithAdmittanceMrkr(0, ref upper1, ref lower1, dataBuff, useMem);
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Impedance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedance:
                        GetSmithImpedanceMrkr(0, ref upper1, ref lower1, dataBuff, useMem);
                        break;
                }
               
                rtnVal = upper1;
                rtnVal2 = lower1;
             }

            // The blend runs in double, and the results are narrowed to float only at this step.
            upperValue = (float)rtnVal;
            lowerValue = (float)rtnVal2;

        }

        /// <summary>
        /// Same two-point blend as the Smith version, but it reads the stored RealValues into the
        /// upper output and ImagValue into the lower output directly, without converting each
        /// point.
        /// </summary>
        void GetInterpolatedPolarMrkrValue(float index, AC_MiddleTierPublic.IFinalData dataBuff, ref float upperValue, ref float lowerValue, bool useMem)
        {
            double upperIndex = Math.Ceiling(index);
            double lowerIndex = upperIndex - 1;

            int upperVal = (int)upperIndex;

            float upper1 = 0;
            float upper2 = 0;
            float lower1 = 0;
            float lower2 = 0;
            double interpolatedUpperValue = index;
            double rtnVal = 0;
            double rtnVal2 = 0;


            // A blend needs a ceiling other than zero so that point upperVal - 1 exists. The range
            // test uses ImagValue.Count for both lists.
            if ((upperVal != 0) && (upperVal <= dataBuff.ImagValue.Count))
            {
                // Example: index 2.5 reads points 2 and 3. With RealValues 10 and 14 there, the
                // upper output is 10 + (14 - 10) * 0.5 = 12.
                upper1 = dataBuff.RealValues[upperVal - 1];
                lower1 = dataBuff.ImagValue[upperVal - 1];
                upper2 = dataBuff.RealValues[upperVal];
                lower2 = dataBuff.ImagValue[upperVal];


                double percent = (interpolatedUpperValue - lowerIndex) / (upperIndex - lowerIndex);
                rtnVal = upper1 + (upper2 - upper1) * percent;
                rtnVal2 = lower1 + (lower2 - lower1) * percent;

            }
            else
            {
                // When the ceiling is zero, this reads point 0 without blending.
                rtnVal = dataBuff.RealValues[upperVal];
                rtnVal2 = dataBuff.ImagValue[upperVal];
            }

            upperValue = (float)rtnVal;
            lowerValue = (float)rtnVal2;

        }

        /// <summary>
        /// Linear interpolation on a plain float list. The result is dataBuff[ceil - 1] plus the
        /// fraction past that point times the step to dataBuff[ceil]. Index 2.5 with values 10 and
        /// 14 at points 2 and 3 gives 10 + 0.5 * 4 = 12. A whole index k returns dataBuff[k],
        /// because its fraction past k - 1 is 1.
        /// </summary>
        float GetInterpolatedMrkrValue(float index, List<float> dataBuff)
        {
            float rtnVal = 0;

            double upperIndex = Math.Ceiling(index);
            double lowerIndex = upperIndex - 1;
            
            int upperVal = (int)upperIndex;

            float upperValue1;
            float upperValue2;
            double interpolatedUpperValue = index;
            double returnVal = 0;


            // Requires a positive ceiling so that upperVal - 1 is a valid index. Otherwise the
            // value at the ceiling is returned unblended, which for a ceiling of 0 is dataBuff[0].
            if ((upperVal > 0) && (upperVal <= dataBuff.Count))
            {
                upperValue1 = dataBuff[upperVal - 1];
                upperValue2 = dataBuff[upperVal];

                // upperIndex - lowerIndex is always 1, so this reduces to v1 + fraction * (v2 -
                // v1).
                returnVal = upperValue1 + (interpolatedUpperValue - lowerIndex) * ((upperValue2 - upperValue1) / (upperIndex - lowerIndex));
            }
            else
            {
                returnVal = dataBuff[upperVal];
            }

            rtnVal = (float)returnVal;

            return rtnVal;
        }


        /// <summary>
        /// Same interpolation over a list of NMath FloatComplex values: useUpper true blends the
        /// real parts, and false blends the imaginary parts. The same positive-ceiling test and
        /// unblended fallback apply.
        /// </summary>
        float GetInterpolatedMrkrValue(float index, List<FloatComplex> dataBuff, bool useUpper)
        {
            float rtnVal = 0;

            double upperIndex = Math.Ceiling(index);
            double lowerIndex = upperIndex - 1;

            int upperVal = (int)upperIndex;
          
            float upperValue1;
            float upperValue2;
            double interpolatedUpperValue = index;
            double returnVal = 0;


            // A ceiling of 0 or one above the count skips the blend and goes to the direct read
            // below.
            if ((upperVal > 0) && (upperVal <= dataBuff.Count))
            {
              
                if (useUpper == true)
                {
                    upperValue1 = dataBuff[upperVal - 1].Real;
                    upperValue2 = dataBuff[upperVal].Real;
                }
                else
                {
                    upperValue1 = dataBuff[upperVal - 1].Imag;
                    upperValue2 = dataBuff[upperVal].Imag;
                }

                // Example: index 1.75 with real parts 2 and 6 at points 1 and 2 gives 2 + 0.75 * 4
                // = 5.
                returnVal = upperValue1 + (interpolatedUpperValue - lowerIndex) * ((upperValue2 - upperValue1) / (upperIndex - lowerIndex));
            }
            else
            {
                // A ceiling of zero returns the real or imaginary part of element 0 as it is.
                if (useUpper == true)
                {
                    returnVal = dataBuff[upperVal].Real;
                }
                else
                {
                    returnVal = dataBuff[upperVal].Imag;
                }
            }

            rtnVal = (float)returnVal;
           
            return rtnVal;
        }

       /// <summary>
       /// Interpolates the real list (useUpper true) or the imaginary list of the buffer the trace
       /// is currently showing. It clamps the caller's index in place before reading. If no display
       /// points are configured, it returns without touching rtnVal.
       /// </summary>
       void GetInterpolatedMrkrValue(ref float index, ref float rtnVal, bool useUpper)
       {
           if (DataPointReady() == false)
                return;

            // This clamp uses the ceiling, like the public entry points below, so with 10 points
            // an index of 9.5 becomes 9 and its ceiling stays within the samples.
            if ((int)Math.Ceiling(index) >= ActionClass.DisplayDatapoints)
                index = ActionClass.DisplayDatapoints - 1;

            // No list count is checked here; the only bound applied is the clamp above, which
            // keeps the ceiling below DisplayDatapoints.
            double upperIndex = Math.Ceiling(index);
            double lowerIndex = upperIndex - 1;

            int upperVal = (int)upperIndex;
          
            float upperValue1;
            float upperValue2;
            double interpolatedUpperValue = index;
            double returnVal = 0;

            // Reads the live FinalData unless the parent trace is in Memory view mode, in which
            // case MemoryData is used.
            AC_MiddleTierPublic.IFinalData dataBuff = FinalData;

            if (ParentTrace.ViewTraceMode == AC_MiddleTierPublic.MTEnum.ViewTraceEnum.Memory)
            {
                dataBuff = MemoryData;
            }

            // A ceiling of zero, meaning an index in (-1, 0], skips the blend and reads point 0.
            if (upperVal != 0)
            {
                if (useUpper == true)
                {
                    upperValue1 = dataBuff.RealValues[upperVal - 1];
                    upperValue2 = dataBuff.RealValues[upperVal];
                }
                else
                {
                    upperValue1 = dataBuff.ImagValue[upperVal - 1];
                    upperValue2 = dataBuff.ImagValue[upperVal];
                }

                // Example: index 4.5 with real values 1 and 3 at points 4 and 5 gives 1 + 0.5 * 2
                // = 2.
                returnVal = upperValue1 + (interpolatedUpperValue - lowerIndex) * ((upperValue2 - upperValue1) / (upperIndex - lowerIndex));
            }
            else
            {
                if (useUpper == true)
                {
                    returnVal = dataBuff.RealValues[upperVal];
                }
                else
                {
                    returnVal = dataBuff.ImagValue[upperVal];
                }
            }

            rtnVal = (float)returnVal;
       }

        /// <summary>
        /// Fills upperValue and/or lowerValue for a marker at a fractional index, using the
        /// interpolation that matches GraphType. Single-quantity types set one output and leave the
        /// other as passed in. Paired types set both. Types with no case set neither. The caller's
        /// index is clamped in place, and nothing is written when no display points are configured.
        /// </summary>
        public void GetMrkrInterpolatedValue(ref float index, ref float upperValue, ref float lowerValue)
        {
            if (DataPointReady() == false)
                return;

            try
            {
                bool useMemData = false;

                // Clamped by ceiling: with 10 display points, index 9.2 has a ceiling of 10 and
                // becomes 9, so the blend reads points 8 and 9.
                if ((int)Math.Ceiling(index) >= ActionClass.DisplayDatapoints)
                {
                    index = ActionClass.DisplayDatapoints - 1;
                }

                AC_MiddleTierPublic.IFinalData dataBuff = FinalData;

                // useMemData follows the view mode and is passed on to the conversion helpers,
                // together with the chosen buffer.
                if (ParentTrace.ViewTraceMode == AC_MiddleTierPublic.MTEnum.ViewTraceEnum.Memory)
                {
                    dataBuff = MemoryData;
                    useMemData = true;
                }

                switch (GraphType)
                {
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Phase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearMagnitude:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagnitude:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SWR:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealValue:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ContracrWaveGamma:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ExpWavePlaneGamma:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Parallel:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Series:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ReflectionZ0:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ComplexZ0:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerK:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Real:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.GroupDelay:
                        // Types drawn from the real list set only upperValue.
                        upperValue = GetInterpolatedMrkrValue(index, dataBuff.RealValues);
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Angle:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImagValue:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Inductance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Capacitance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AngleofPowerK:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ComplexZ0Phase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Imag:
                        // Types drawn from the imaginary list set only lowerValue, and upperValue
                        // keeps the caller's value.
                        lowerValue = GetInterpolatedMrkrValue(index, dataBuff.ImagValue);
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealMagnitude:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ComplexGamma:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.MetallicReflectionGamma:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerKComplex:
                        // These types blend both stored lists independently, using the same
                        // fractional weight.
                        upperValue = GetInterpolatedMrkrValue(index, dataBuff.RealValues);
                        lowerValue = GetInterpolatedMrkrValue(index, dataBuff.ImagValue);
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.R_X_IMP:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.R_X_ADM:
                        // The R_X types blend the real list into the upper output and the
                        // imaginary list into the lower output through the polar helper.
                        GetInterpolatedPolarMrkrValue(index, dataBuff, ref upperValue, ref lowerValue, useMemData);
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.UnwrapLinearPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolar:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMagAndPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
                        // Magnitude goes to the upper output and phase to the lower, each computed
                        // by its own helper.
                        upperValue = GetLinMagInterpolatedValue(index, dataBuff, useMemData);
                        lowerValue = GetPhaseInterpolatedValue(index, dataBuff, useMemData);
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.UnwrapLogPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolar:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagAndPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                        upperValue = GetLogMagInterpolatedValue(index, dataBuff, useMemData);
                        lowerValue = GetPhaseInterpolatedValue(index, dataBuff, useMemData);
                        break;


                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.DielectricConstant:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LossTangent:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.CPermittivity:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LossFactor:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealAndImag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolarRealImag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolarRealImag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
                        // Real part to the upper output and imaginary part to the lower.
                        upperValue = GetRealInterpolatedValue(index, dataBuff, useMemData);
                        lowerValue = GetImagInterpolatedValue(index, dataBuff, useMemData);
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Admittance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Impedance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedance:
                        // Smith impedance and admittance types convert each neighbouring point
                        // before blending, and the helper checks GraphType again to pick the
                        // conversion.
                        GetInterpolatedSmithMrkrValue(index, dataBuff, ref upperValue, ref lowerValue, useMemData);
                        break;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetMrkrInterpolatedValue of GraphtypeConversion.cs", ex);
            }
            return;

        }

        /// <summary>
        /// Returns only the upper-side interpolated value for the marker. It returns 0 when no
        /// display points are configured or when GraphType has no case; LogMag and Phase have none
        /// here. Imaginary-list types return their imaginary value in place of the upper one, and
        /// paired types return only their first quantity, while any lower output a helper produces
        /// goes to a local that is dropped.
        /// </summary>
        public float GetMrkrInterpolatedValueIgnoreLower(ref float index)
        {
            float rtnVal = 0;
            float lowerValue = 0;

            if (DataPointReady() == false)
                return rtnVal;

            try
            {
                bool useMemData = false;

                // Same ceiling clamp as in GetMrkrInterpolatedValue, which also changes the
                // caller's index.
                if ((int)Math.Ceiling(index) >= ActionClass.DisplayDatapoints)
                {
                    index = ActionClass.DisplayDatapoints - 1;
                }

                AC_MiddleTierPublic.IFinalData dataBuff = FinalData;

                // Memory view mode switches both the buffer and the flag passed to the helpers.
                if (ParentTrace.ViewTraceMode == AC_MiddleTierPublic.MTEnum.ViewTraceEnum.Memory)
                {
                    dataBuff = MemoryData;
                    useMemData = true;
                }

                switch (GraphType)
                {
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearMagnitude:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagnitude:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SWR:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealValue:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ContracrWaveGamma:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ExpWavePlaneGamma:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Parallel:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Series:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ReflectionZ0:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ComplexZ0:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerK:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Real:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.GroupDelay:
                        rtnVal = GetInterpolatedMrkrValue(index, dataBuff.RealValues);
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Angle:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImagValue:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Inductance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Capacitance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AngleofPowerK:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ComplexZ0Phase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Imag:
                        // For these types the imaginary list is the quantity shown, so it becomes
                        // the returned value.
                        rtnVal = GetInterpolatedMrkrValue(index, dataBuff.ImagValue);
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealMagnitude:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ComplexGamma:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.MetallicReflectionGamma:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerKComplex:
                        // Only the real side of these paired types is returned.
                        rtnVal = GetInterpolatedMrkrValue(index, dataBuff.RealValues);
                        break;
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.R_X_IMP:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.R_X_ADM:
                        // lowerValue receives the imaginary blend, but it is not returned.
                        GetInterpolatedPolarMrkrValue(index, dataBuff, ref rtnVal, ref lowerValue, useMemData);
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.UnwrapLinearPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolar:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMagAndPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
                        // Only the magnitude is returned; phase is not computed.
                        rtnVal = GetLinMagInterpolatedValue(index, dataBuff, useMemData);
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.UnwrapLogPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolar:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagAndPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                        rtnVal = GetLogMagInterpolatedValue(index, dataBuff, useMemData);
                        break;


                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.DielectricConstant:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LossTangent:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.CPermittivity:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LossFactor:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealAndImag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolarRealImag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolarRealImag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
                        rtnVal = GetRealInterpolatedValue(index, dataBuff, useMemData);
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Admittance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Impedance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedance:
                        // The Smith helper fills lowerValue as well, but only the upper output is
                        // returned.
                        GetInterpolatedSmithMrkrValue(index, dataBuff, ref rtnVal, ref lowerValue, useMemData);
                        break;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetMrkrInterpolatedValueIgnoreLower of GraphtypeConversion.cs", ex);
            }

            return rtnVal;
        }

        /// <summary>
        /// Non-interpolated counterpart: it reads the point at the truncated index, so 3.9 reads
        /// point 3, and returns only the upper-side value. It returns 0 when no display points are
        /// configured or when the type has no case, and LogMag and Phase have none.
        /// </summary>
        public float GetMrkrValueIgnoreLower(ref float index)
        {
            float upperValue = 0;
            float lowerValue = 0;
            if (DataPointReady() == false)
                return upperValue;

            try
            {
                bool useMemData = false;

                // Clamps by truncation rather than ceiling. With 10 points, 9.7 stays 9.7 and
                // reads point 9, while 10.2 becomes 9.
                if ((int)index >= ActionClass.DisplayDatapoints)
                {
                    index = ActionClass.DisplayDatapoints - 1;
                }

                AC_MiddleTierPublic.IFinalData dataBuff = FinalData;

                if (ParentTrace.ViewTraceMode == AC_MiddleTierPublic.MTEnum.ViewTraceEnum.Memory)
                {
                    dataBuff = MemoryData;
                    useMemData = true;
                }

                switch (GraphType)
                {
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearMagnitude:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagnitude:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SWR:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealValue:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ContracrWaveGamma:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ExpWavePlaneGamma:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Parallel:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Series:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ReflectionZ0:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ComplexZ0:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerK:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Real:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.GroupDelay:
                        // Direct read with no bounds test beyond the clamp above.
                        upperValue = dataBuff.RealValues[(int)index];
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Angle:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImagValue:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Inductance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Capacitance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AngleofPowerK:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ComplexZ0Phase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Imag:
                        // Imaginary-list types return their imaginary value through upperValue.
                        upperValue = dataBuff.ImagValue[(int)index];
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealMagnitude:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ComplexGamma:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.MetallicReflectionGamma:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerKComplex:
                    // R_X types read the stored real value directly here rather than through the
                    // polar helper.
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.R_X_IMP:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.R_X_ADM:
                        upperValue = dataBuff.RealValues[(int)index];
                        break;


                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.UnwrapLinearPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolar:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMagAndPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
                        // The magnitude helpers receive the clamped float index and the memory
                        // flag.
                        upperValue = GetLinMagValue(index, dataBuff, useMemData);
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.UnwrapLogPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolar:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagAndPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                        upperValue = GetLogMagValue(index, dataBuff, useMemData);
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.DielectricConstant:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LossTangent:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.CPermittivity:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LossFactor:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealAndImag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolarRealImag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolarRealImag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
                        // Only the real part is returned for these paired types.
                        upperValue = GetRealValue(index, dataBuff, useMemData);
                        break;

                    // Impedance and both Smith types use the impedance marker helper, and only
                    // Admittance uses the admittance one. The lowerValue from either helper is
                    // dropped.
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Impedance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittance:
                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedance:
                        GetSmithImpedanceMrkr(index, ref upperValue, ref lowerValue, dataBuff, useMemData);
                        break;

                    case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Admittance:
                        GetSmithAdmittanceMrkr(index, ref upperValue, ref lowerValue, dataBuff, useMemData);
                        break;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetMrkrValueIgnoreLower of GraphtypeConversion.cs", ex);
            }
            return upperValue;
        }


        /// <summary>
        /// Reads upper and lower marker values at the truncated index. The source is MemoryData
        /// when useMemData is true and FinalData otherwise, whatever the view mode. The whole read
        /// holds a lock on the FinalData object, even when MemoryData is the source, so it excludes
        /// only other code that locks that same object. Outputs change only when DisplayDatapoints
        /// is positive, the clamped index is below the buffer's NumPoints, and GraphType has a
        /// case; Phase has none.
        /// </summary>
        public void GetMrkrValue(ref float index, ref float upperValue, ref float lowerValue, bool useMemData)
        {
            try
            {
                if (DataPointReady() == false)
                    return;

                lock (FinalData)
                {
                    // Truncating clamp on the caller's index: with 10 points, 12.4 becomes 9,
                    // while 9.8 stays as it is.
                    if ((int)index >= ActionClass.DisplayDatapoints)
                        index = ActionClass.DisplayDatapoints - 1;

                    AC_MiddleTierPublic.IFinalData dataBuff = FinalData;

                    if (useMemData == true)
                    {
                        dataBuff = MemoryData;
                    }

                    // A second bound against the chosen buffer's own NumPoints, which guards the
                    // reads when that buffer holds fewer points than DisplayDatapoints. When it
                    // fails, both outputs keep the caller's values.
                    if (index < dataBuff.NumPoints)
                    {
                        switch (GraphType)
                        {
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMag:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearMagnitude:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagnitude:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SWR:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealValue:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ContracrWaveGamma:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ExpWavePlaneGamma:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Parallel:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Series:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ReflectionZ0:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ComplexZ0:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerK:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMag:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Real:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.GroupDelay:
                                // Real-list types also return the imaginary value as lowerValue.
                                upperValue = dataBuff.RealValues[(int)index];
                                lowerValue = dataBuff.ImagValue[(int)index];
                                break;

                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Angle:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImagValue:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Inductance:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Capacitance:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AngleofPowerK:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ComplexZ0Phase:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Imag:
                                // Imaginary-list types set only lowerValue here, and upperValue is
                                // left as passed in.
                                lowerValue = dataBuff.ImagValue[(int)index];
                                break;

                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealMagnitude:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ComplexGamma:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.MetallicReflectionGamma:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.PowerKComplex:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.R_X_IMP:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.R_X_ADM:
                                // Both stored values are returned as they are, real in upper and
                                // imaginary in lower.
                                upperValue = dataBuff.RealValues[(int)index];
                                lowerValue = dataBuff.ImagValue[(int)index];
                                break;

                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolar:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPhase:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.UnwrapLinearPhase:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMagAndPhase:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
                                // Magnitude into upper and phase into lower, using the
                                // non-interpolated helpers at the same index.
                                upperValue = GetLinMagValue(index, dataBuff, useMemData);
                                lowerValue = GetPhaseValue(index, dataBuff, useMemData);

                                break;

                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolar:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPhase:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.UnwrapLogPhase:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagAndPhase:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                                upperValue = GetLogMagValue(index, dataBuff, useMemData);
                                lowerValue = GetPhaseValue(index, dataBuff, useMemData);
                                break;

                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.DielectricConstant:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LossTangent:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.CPermittivity:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LossFactor:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealAndImag:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolarRealImag:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolarRealImag:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
                                // Real part into upper and imaginary part into lower, through the
                                // helpers with the chosen buffer.
                                upperValue = GetRealValue(index, dataBuff, useMemData);
                                lowerValue = GetImagValue(index, dataBuff, useMemData);
                                break;

                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Impedance:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittance:
                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedance:
                                // Impedance and both Smith types go through the impedance marker
                                // helper. Only Admittance, below, uses the admittance one.
                                GetSmithImpedanceMrkr(index, ref upperValue, ref lowerValue, dataBuff, useMemData);
                                break;

                            case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Admittance:
                                GetSmithAdmittanceMrkr(index, ref upperValue, ref lowerValue, dataBuff, useMemData);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including any raised while taking the lock, are logged, and the
                // outputs keep whatever was written before the failure.
                MtELWrapper.WriteErrorToEventLog("Error in GetMrkrValue of GraphtypeConversion.cs", ex);
            }
        }

        /// <summary>
        /// True when ActionClass.DisplayDatapoints is positive. The public readers call it first
        /// and return before any clamp or read when it is false, so their outputs stay unchanged.
        /// </summary>
        bool DataPointReady()
        {
            bool dataReady = true;

            if (ActionClass.DisplayDatapoints <= 0)
            {
                dataReady = false;
            }
            return dataReady;
        }


         /// <summary>
         /// The same test on a count supplied by the caller, which also writes the given function
         /// name to the event log when the count is zero or negative.
         /// </summary>
         bool DataPointReady(int numCount, string funcName)
         {
            bool dataReady = true;

            if (numCount <= 0)
            {
                dataReady = false;
                MtELWrapper.WriteErrorToEventLog("Data not ready in function " + funcName);               
            }
            return dataReady;
         }

   }
}
