/*
 * Turns the trace's converted display data into values for markers, limit tests and trace
 * statistics, and finds level crossings and peaks in that data. Most reads pick FinalData, or
 * MemoryData when the parent trace is in memory view mode or the caller passes useMem. Methods
 * that take the trace's GraphType pick the upper list, the lower list or both from it. Marker and
 * statistic refreshes run only when a marker index lies inside the range
 * StartProcessIndex..StopProcessIndex being processed. Limit reporting, full-span statistics and
 * marker search also wait for CheckIfEndSweep. Most methods log exceptions through MtELWrapper and
 * return, leaving their ref outputs as the caller passed them.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using AC_MiddleTier.Impl.PostProcessing;

namespace AC_MiddleTier.Impl.PostProcessing
{
    internal partial class GraphTypeConversion : PostProcessingControlBase
    {

        #region Functions ***************************************************
        /// <summary>
        /// Get Smith Admittance marker
        /// </summary>
        /// <param name="index"></param>
        /// <param name="upperValue"></param>
        /// <param name="lowerValue"></param>
        /// <param name="data"></param>
        private void GetSmithAdmittanceMrkr(float index, ref float upperValue, ref float lowerValue, IFinalData data, bool useMem)
        {
            // Converts one complex reflection point to admittance for a marker: upperValue
            // receives the conductance and lowerValue the susceptance. Both ref values keep the
            // caller's values when the index is out of range, the source buffer fails
            // DataPointReady, or an exception is caught.
            try
            {
                // The fractional marker position is truncated toward zero, so an index of 12.7
                // reads point 12; the bound check below uses the count of data.RealValues while
                // the values themselves come from the trace buffer.
                int dataIndex = (int)index;

                // Sometimes ActiveMarker.AbsoluteIndex > data.RealValues.Count -1
                // This is a way to bypass the error

                if (dataIndex < data.RealValues.Count)
                {
                    // The reference impedance is complex, so its imaginary part enters the
                    // impedance formulas below.
                    FloatComplex zo = GetAppropriateTraceImpedance();
                    ITrace trace = ChannelComponents.TraceCollection[(Int32)TraceNum];

                    // By default the trace's data after MFGC is read; with useMem the memory raw
                    // buffer is used instead, and both are indexed with the same dataIndex.
                    List<FloatComplex> sData = trace.InOutDataAfterMFGC;
                    if (useMem == true)
                    {
                        sData = trace.MemoryRawBuf;
                    }

                    if (DataPointReady(sData.Count, "GetSmithAdmittanceMrkr") == false)
                    {
                        // Returning here skips both assignments, so the caller keeps its previous
                        // marker values for this point.
                        return;
                    }
                    // For a reflection Γ = a + jb this is |1 − Γ|², the shared denominator of Z =
                    // zo·(1 + Γ)/(1 − Γ); for Γ = 0.5 it is 0.25.
                    float a2b2 = ((1.0f - sData[dataIndex].Real) * (1.0f - sData[dataIndex].Real)) + (sData[dataIndex].Imag * sData[dataIndex].Imag);
                    // Despite the name this is 1 − |Γ|², the real part of (1 + Γ)(1 − conj Γ); for
                    // Γ = 0.5 it is 0.75.
                    float a2b2minus1 = 1.0f - (sData[dataIndex].Real * sData[dataIndex].Real) - (sData[dataIndex].Imag * sData[dataIndex].Imag);
                    // Real part of zo·(1 − |Γ|² + 2jb)/|1 − Γ|²; with zo = 50 and Γ = 0.5 this
                    // gives 0.75·50/0.25 = 150 ohms.
                    float realZ_zo = (a2b2minus1 * zo.Real - 2.0f * zo.Imag * sData[dataIndex].Imag) / a2b2;
                    // Imaginary part of the same product, the reactance; with a real zo it reduces
                    // to 2·b·zo.Real/|1 − Γ|².
                    float imaginaryZ_zo = (2.0f * sData[dataIndex].Imag * zo.Real + (a2b2minus1) * zo.Imag) / a2b2;
                    // |Z|², used to invert Z into Y = (R − jX)/|Z|² without a complex division.
                    float z_zo = realZ_zo * realZ_zo + imaginaryZ_zo * imaginaryZ_zo;
                    // Conductance G = R/|Z|²; for Γ = 0 and zo = 50, R = 50, |Z|² = 2500, so G =
                    // 0.02; for Γ = 0.5, G = 1/150 ≈ 0.00667.
                    upperValue = realZ_zo / z_zo;
                    // Susceptance B = −X/|Z|²; with Γ = 1 both numerator and denominator above are
                    // zero, so the float math yields NaN rather than throwing.
                    lowerValue = (-imaginaryZ_zo / z_zo);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so a failed marker read leaves the
                // caller's values unchanged.
                MtELWrapper.WriteErrorToEventLog("Error in GetSmithAdmittanceMrkr of GraphtypeConversion.cs", ex);
            }
        }


        /// <summary>
        /// Perform memory smith admittance plot individually
        /// </summary>
        private void PerformMemorySmithAdmittanceRealImagConversion()
        {
            // Copies the memory trace's complex points into the memory upper and lower lists as
            // real and imaginary parts. StartIndex and StopIndex of MemoryData are then set to the
            // range that was filled.
            try
            {
                FloatComplex zo = new FloatComplex(ChanRefImped, 0.0f);

                List<float> upperData = MemoryData[MTEnum.FinalDataEnum.UpperData];
                List<float> lowerData = MemoryData[MTEnum.FinalDataEnum.LowerData];
                List<float> squareData = MemoryData.ConjugateSquare;

                // The source is the memory in/out buffer; its element i maps to upper[i] and
                // lower[i] with no resampling.
                List<FloatComplex> data = MemoryInOutBuf;


                Int32 start = 0;
                // An empty memory buffer gives stop = −1, so the loop below does nothing and the
                // published range becomes 0..−1.
                Int32 stop = MemoryInOutBuf.Count - 1;
                // Limiting stop to the upper list keeps the writes inside the destination; the
                // lower list is indexed with the same range, so it is expected to be at least as
                // long.
                if (stop > upperData.Count - 1)
                {
                    // it should not occur
                    stop = upperData.Count - 1;
                }
                // The warning flag is read once before the loop, so every point in this pass is
                // checked with the same setting.
                bool needToShowMsg = DisplayDataErrorWarning();
                for (int i = start; i <= stop; i++)
                {
                    // Each value is written first and then handed by ref to CheckIfNaNOrInfinity,
                    // so the check sees the newly converted value rather than the previous
                    // sweep's.
                    upperData[i] = data[i].Real;
                    lowerData[i] = data[i].Imag;
                    CheckIfNaNOrInfinity(ref upperData, i, DataType.MemoryData, needToShowMsg);
                    CheckIfNaNOrInfinity(ref lowerData, i, DataType.MemoryData, needToShowMsg);
                }
                // The range is published only after the whole loop, so StartIndex and StopIndex
                // describe entries that have already been written.
                MemoryData.StartIndex = start;
                MemoryData.StopIndex = stop;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in PerformMemorySmithAdmittanceRealImagConversion of GraphtypeConversion.cs", ex);
            }
        }

        /// <summary>
        /// Perform Limit detection processing
        /// </summary>
        private void PerformLimitDetection()
        {
            // The trace's own limit result is computed first, because the system-level pass at end
            // of sweep reads every channel's result. Neither call is wrapped in try/catch here, so
            // exceptions reach the caller.
            ParentTrace.LimitController.ProcessLimit(parentTrace.FinalData);
            // At the end of a sweep the system's limit test gathers each channel's result and
            // reports it (pass/fail sign, rear panel output).
            if (CheckIfEndSweep())
                ((SystemLimitController)SysCtrl.SystemLimitController).ProcessLimit(SysCtrl.ChannelCollection);
        }


        /// <summary>
        /// Update Markers if needed
        /// </summary>
        private void UpdateMarker()
        {
            // Refreshes each marker that is switched on and whose position falls in the range
            // processed in this pass. A failed cast or update ends the loop for the remaining
            // markers, because the catch sits outside the foreach.
            try
            {
                foreach (IMarker marker in ParentTrace.MarkerCollection)
                {
                    if (marker.IsOn == true)
                    {
                        // Discrete mode compares the stored position directly; otherwise the
                        // fractional position is rounded up before the range test.
                        if (ParentTrace.MarkerCollection.IsDiscreteMode == true)
                        {
                            // The range test is inclusive at both ends, so a marker on
                            // StartProcessIndex or StopProcessIndex is updated in this pass.
                            if ((marker.MarkerDataPointValue >= StartProcessIndex) && (marker.MarkerDataPointValue <= StopProcessIndex))
                            {
                                // The interface is cast with 'as', so a marker that is not a
                                // Marker becomes null and the call throws into the catch below.
                                Marker tmpMarker = marker as Marker;
                                tmpMarker.UpdateMarker();
                            }
                        }
                        else
                        {
                            // Rounding up means a marker at 4.2 is updated only when point 5, the
                            // later of the two points it lies between, is inside the processed
                            // range.
                            double value = Math.Ceiling(marker.MarkerDataPointValue);
                            if ((value >= StartProcessIndex) && (value <= StopProcessIndex))
                            {
                                Marker tmpMarker = marker as Marker;
                                tmpMarker.UpdateMarker();
                            }
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in UpdateMarker of GraphtypeConversion.cs", ex);
            }
        }


        /// <summary>
        /// Get the data buffer to use for the specified Graphtype as current trace
        /// </summary>
        /// <returns>A data buffer</returns>
        internal List<float> GetAppropriateDataBufferToUse()
        {
            // Stays null when GraphType matches none of the cases below or an exception is caught,
            // so callers must handle a null list.
            List<float> indexBasedData = null;

            try
            {
                // Locks the current trace's InOutDataAfterMFGC list, so the buffer choice is
                // serialized with any other code that locks that same list.
                lock (this.GetCurrentTrace().InOutDataAfterMFGC)
                {
                    IFinalData finalData = this.FinalData;
                    // In memory view mode the memory result lists are returned instead of the live
                    // ones.
                    if (ParentTrace.ViewTraceMode == MTEnum.ViewTraceEnum.Memory)
                    {
                        // Use Memory
                        finalData = this.MemoryData;
                    }

                    List<float> upperData = finalData[MTEnum.FinalDataEnum.UpperData];
                    List<float> lowerData = finalData[MTEnum.FinalDataEnum.LowerData];


                    // Same mapping as GetStatisticInfo and GetPeakIndex: the first group uses the
                    // upper list, the second group uses the lower list, and every other listed
                    // type uses the upper list.
                    switch (GraphType)
                    {
                        // Upper Stat/Marker Calculation
                        case MTEnum.GraphTypeEnum.LogMagnitude:
                        case MTEnum.GraphTypeEnum.Phase:
                        case MTEnum.GraphTypeEnum.Real:
                        case MTEnum.GraphTypeEnum.Imaginary:
                        case MTEnum.GraphTypeEnum.Impulse:
                        case MTEnum.GraphTypeEnum.Step:
                        case MTEnum.GraphTypeEnum.Delay:
                        case MTEnum.GraphTypeEnum.Group:
                        case MTEnum.GraphTypeEnum.PhaseUnwrap:
                        case MTEnum.GraphTypeEnum.MultiPhaseUnWrap:
                            indexBasedData = upperData;
                            break;

                        // Imaginary Only Calculation (Lower Stat/Marker Calculation)
                        case MTEnum.GraphTypeEnum.Imaginary2:
                        case MTEnum.GraphTypeEnum.LinMagnitude:
                        case MTEnum.GraphTypeEnum.SWR:
                        case MTEnum.GraphTypeEnum.LogNotationalMagnitude:
                        case MTEnum.GraphTypeEnum.Smith:
                        case MTEnum.GraphTypeEnum.Polar:
                            // These types keep their single plotted quantity in the lower list, so
                            // searches and statistics for them must read it from there.
                            indexBasedData = lowerData;
                            break;


                        //********* (Different Scema of Real / Imaginary Plot)  ********/
                        case MTEnum.GraphTypeEnum.SmithAdmittance:
                        case MTEnum.GraphTypeEnum.ComplexConjugate:
                        case MTEnum.GraphTypeEnum.RealImaginary:
                        case MTEnum.GraphTypeEnum.SmithAdmittanceImpedance:
                        case MTEnum.GraphTypeEnum.SmithAdmittanceImpedanceImag:
                        case MTEnum.GraphTypeEnum.SmithAdmittanceMagCond:
                            // For the two-list graph types only the upper list is returned, even
                            // though GetStatisticInfo computes statistics on both lists for them.
                            indexBasedData = upperData;
                            break;

                        case MTEnum.GraphTypeEnum.SmithAdmittanceImpedance2:
                        case MTEnum.GraphTypeEnum.ComplexConjugate2:
                            indexBasedData = upperData;
                            break;


                        case MTEnum.GraphTypeEnum.SmithAdmittanceMag:
                        case MTEnum.GraphTypeEnum.SmithAdmittanceMag2:
                            indexBasedData = upperData;
                            break;

                        case MTEnum.GraphTypeEnum.SmithAdmittancePhase:
                        case MTEnum.GraphTypeEnum.SmithAdmittancePhase2:
                        case MTEnum.GraphTypeEnum.SmithAdmittanceReactance:
                        case MTEnum.GraphTypeEnum.SmithAdmittanceReactance2:
                            indexBasedData = upperData;
                            break;

                        case MTEnum.GraphTypeEnum.SmithAdmittanceRin:
                            indexBasedData = upperData;
                            break;

                        case MTEnum.GraphTypeEnum.Magnitude:
                            indexBasedData = upperData;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetAppropriateDataBufferToUse of GraphtypeConversion.cs", ex);
            }
            // The returned list is the live list held by FinalData or MemoryData, so a caller that
            // changes it changes the trace's data.
            return indexBasedData;
        }

        internal void FindAppropriateLeftRightIndexTraversingLeft(List<float> data, ISearchLeftRightProp prop, ref ISearchLeftRightResult result, ref Boolean targetFound)
        {
            // Walks left from prop.StartIndex to find the first adjacent pair that brackets
            // prop.SearchValue and stores it as RightResult. It then keeps walking left from that
            // pair's lower index to find the next bracketing pair and stores it as LeftResult.
            // Example: data [0,5,10,5,0], value 5, start 4: pair (3,4) becomes RightResult, then
            // pair (2,3) becomes LeftResult, and targetFound is true.
            try
            {
                Boolean foundRightSide = false;
                Boolean foundLeftSide = false;
                float val = prop.SearchValue;
                int startIndex = prop.StartIndex;

                int searchMax = prop.MaxRange;

                int indexA = 0;
                int indexB = 0;
                int searchMin = prop.MinRange;
                // A negative MinRange is raised to 0, so the walk never reads below data[0];
                // MaxRange is read but plays no part in this leftward search.
                if (searchMin < 0)
                {
                    searchMin = 0;
                }

                // Move Left
                for (int i = startIndex; i > searchMin; i--)
                {
                    // The test is inclusive at both ends, so a point equal to the search value
                    // counts as a crossing whether the data rises or falls there.
                    if (val <= data[i] && val >= data[i - 1] ||
                        val >= data[i] && val <= data[i - 1])
                    {
                        indexB = i;
                        indexA = i - 1;
                        foundRightSide = true;
                        ISearchResult res = new SearchResult(indexA, data[indexA], indexB, data[indexB]);
                        result.RightResult = res;
                        break;
                    }
                }

                if (foundRightSide == true)
                {
                    // The second walk starts at the lower index of the first pair, so the two
                    // pairs can share an index, as with index 3 in the example above.
                    startIndex = indexA;
                    for (int i = startIndex; i > searchMin; i--)
                    {
                        if (val <= data[i] && val >= data[i - 1] ||
                            val >= data[i] && val <= data[i - 1])
                        {
                            indexB = i;
                            indexA = i - 1;
                            foundLeftSide = true;
                            ISearchResult res = new SearchResult(indexA, data[indexA], indexB, data[indexB]);
                            result.LeftResult = res;
                            break;
                        }
                    }
                }

                // Both crossings are required; RightResult may already be set on the result object
                // even when targetFound ends up false.
                if (foundRightSide == true && foundLeftSide != false)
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
                MtELWrapper.WriteErrorToEventLog("Error in FindAppropriateLeftRightIndex of GraphtypeConversion.cs", ex);
                // On an exception, such as a StartIndex past the end of the list, targetFound is
                // not assigned and keeps the caller's value.
                return;
            }
        }


        internal void FindAppropriateLeftRightIndex(List<float> data, ISearchLeftRightProp prop, ref ISearchLeftRightResult result, ref Boolean targetFound)
        {
            // Finds a crossing of prop.SearchValue on each side of prop.StartIndex. The right walk
            // compares data[i] with data[i + 1] and stores RightResult; the left walk compares
            // data[i] with data[i − 1] and stores LeftResult. Example: data [0,10,0], value 5,
            // start 1, MinRange 0, MaxRange 2 gives right pair (1,2), left pair (0,1) and
            // targetFound true.
            try
            {
                Boolean foundLeftSide = false;
                Boolean foundRightSide = false;
                float val = prop.SearchValue;
                int startIndex = prop.StartIndex;

                int searchMax = prop.MaxRange;

                int indexA = 0;
                int indexB = 0;

                int searchMin = prop.MinRange;
                if (searchMin < 0)
                {
                    searchMin = 0;
                }

                // Move Right
                for (int i = startIndex; i < searchMax; i++)
                {
                    // The loop reads data[i + 1] up to i = searchMax − 1, so MaxRange must not
                    // exceed data.Count − 1; a larger value throws into the catch.
                    if (val <= data[i] && val >= data[i + 1] ||
                        val >= data[i] && val <= data[i + 1])
                    {
                        indexB = i + 1;
                        indexA = i;
                        foundRightSide = true;
                        ISearchResult res = new SearchResult(indexA, data[indexA], indexB, data[indexB]);
                        result.RightResult = res;
                        break;
                    }
                }

                // The left walk runs only after a right crossing is found, and it restarts from
                // the original StartIndex, so both pairs may include the start point.
                if (foundRightSide == true)
                {
                    // Move Left
                    for (int i = startIndex; i > searchMin; i--)
                    {
                        if (val <= data[i] && val >= data[i - 1] ||
                            val >= data[i] && val <= data[i - 1])
                        {
                            indexB = i;
                            indexA = i - 1;
                            foundLeftSide = true;
                            ISearchResult res = new SearchResult(indexA, data[indexA], indexB, data[indexB]);
                            result.LeftResult = res;
                            break;
                        }
                    }
                }

                // targetFound is true only when both sides were found; on an exception it is not
                // assigned at all.
                if (foundRightSide == true && foundLeftSide != false)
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
                MtELWrapper.WriteErrorToEventLog("Error in FindAppropriateLeftRightIndex of GraphtypeConversion.cs", ex);
                return;
            }
        }


        /// <summary>
        /// Get max / min / average / std deviation of the specified data between the start and stop index
        /// </summary>
        /// <param name="upperStat">upper stat</param>
        /// <param name="lowerStat">lower stat</param>
        /// <param name="start">start index</param>
        /// <param name="stop">stop index</param>
        private void GetStatInfo(ref IIStatStruct upperStat, ref IIStatStruct lowerStat, Int32 start, Int32 stop, Boolean useMem)
        {
            // Computes peak-to-peak, mean and sample standard deviation for the upper and lower
            // lists over the inclusive range start..stop, writing the results through the two ref
            // stat values. The caller must pass start ≤ stop, both inside the lists.
            try
            {
                IFinalData finalData = this.FinalData;
                if (useMem == true)
                {
                    finalData = this.MemoryData;
                }

                List<float> upperData = finalData[MTEnum.FinalDataEnum.UpperData];
                List<float> lowerData = finalData[MTEnum.FinalDataEnum.LowerData];
                // Max and min are seeded from the first point of the range, not from extreme
                // constants, so a range of one point gives a peak-to-peak of 0.
                double max = upperData[start];
                double min = upperData[start];
                double sum = 0;
                double varianceSum = 0;
                double lMax = lowerData[start];
                double lMin = lowerData[start];
                double lSum = 0;
                double lVarianceSum = 0;
                // The range is inclusive: start 3 and stop 10 give count 8; stop < start gives a
                // count of zero or less and a meaningless mean.
                Int32 count = stop - start + 1;

                for (Int32 i = start; i <= stop; i++)
                {
                    // else-if is enough here, because a value above the running max cannot also
                    // lie below the running min, which never exceeds the max.
                    if (upperData[i] > max)
                    {
                        max = upperData[i];
                    }
                    else if (upperData[i] < min)
                    {
                        min = upperData[i];
                    }

                    // A NaN point fails both comparisons and is skipped for max and min, but it
                    // still turns the sum, and so the mean, into NaN.
                    sum = sum + upperData[i];

                    if (lowerData[i] > lMax)
                    {
                        lMax = lowerData[i];
                    }
                    else if (lowerData[i] < lMin)
                    {
                        lMin = lowerData[i];
                    }

                    lSum += lowerData[i];
                }
                double averageVal = 0;
                // Example: upper values 1, 2, 3 give sum 6, count 3 and mean 2.
                averageVal = sum / count;

                double lAveVal = 0;
                lAveVal = lSum / count;

                upperStat.PeakToPeakVal = (float)(max - min);
                lowerStat.PeakToPeakVal = (float)(lMax - lMin);

                double value = 0;
                double lValue = 0;


                // The second pass takes deviations from the mean found in the first pass; for 1,
                // 2, 3 the squared deviations sum to 2.
                for (Int32 i = start; i <= stop; i++)
                {
                    value = upperData[i] - averageVal;
                    varianceSum += (value * value);
                    lValue = lowerData[i] - lAveVal;
                    lVarianceSum += (lValue * lValue);
                }

                upperStat.MeanVal = (float)averageVal;
                lowerStat.MeanVal = (float)lAveVal;


                // Sample standard deviation divides by count − 1: sqrt(2/2) = 1 for the example.
                // With one point StdDevVal is not written and keeps its previous value.
                if (count != 1)
                {
                    upperStat.StdDevVal = (float)(Math.Sqrt(varianceSum / (count - 1)));
                    lowerStat.StdDevVal = (float)(Math.Sqrt(lVarianceSum / (count - 1)));
                }

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetStatInfo of GraphtypeConversion.cs", ex);
            }
        }


        /// <summary>
        /// Get max / min / average / std deviation of the specified data between the start and stop index
        /// </summary>
        /// <param name="stat">stat</param>
        /// <param name="useLower">use the lower data</param>
        /// <param name="start">start index</param>
        /// <param name="stop">stop index</param>
        private void GetStatInfo(ref IIStatStruct stat, Boolean useLower, Int32 start, Int32 stop, Boolean useMem)
        {
            // Same statistics as the two-list overload, but for one list only: useLower swaps in
            // the lower list while the variable keeps the name upperData.
            try
            {
                IFinalData finalData = this.FinalData;
                if (useMem == true)
                {
                    finalData = this.MemoryData;
                }

                List<float> upperData = finalData[MTEnum.FinalDataEnum.UpperData];
                if (useLower == true)
                {
                    upperData = finalData[MTEnum.FinalDataEnum.LowerData];
                }

                double max = upperData[start];
                double min = upperData[start];
                double sum = 0;
                double varianceSum = 0;

                // The range is inclusive: start 0 and stop 200 give 201 points.
                Int32 count = stop - start + 1;

                for (Int32 i = start; i <= stop; i++)
                {
                    if (upperData[i] > max)
                    {
                        max = upperData[i];
                    }
                    else if (upperData[i] < min)
                    {
                        min = upperData[i];
                    }

                    sum = sum + upperData[i];
                }
                double averageVal = 0;
                averageVal = sum / count;

                stat.PeakToPeakVal = (float)(max - min);

                double value = 0;
                for (Int32 i = start; i <= stop; i++)
                {
                    value = upperData[i] - averageVal;
                    varianceSum += (value * value);
                }

                stat.MeanVal = (float)averageVal;

                // With a single point the division by count − 1 is skipped and StdDevVal keeps
                // whatever the caller's value held.
                if (count != 1)
                {
                    stat.StdDevVal = (float)(Math.Sqrt(varianceSum / (count - 1)));
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetStatInfo of GraphtypeConversion.cs", ex);
            }
        }


        /// <summary>
        /// Get statistic info between the specified Start and End Index
        /// </summary>
        /// <param name="upperStat">upper Stat</param>
        /// <param name="lowerStat">lower Stat</param>
        /// <param name="strtIndex">Start Index</param>
        /// <param name="stpIndex">End Index</param>
        public void GetStatisticInfo(ref IIStatStruct upperStat, ref IIStatStruct lowerStat, int strtIndex, int stpIndex)
        {
            // Orders and limits the requested range, then fills upperStat, lowerStat or both from
            // the list or lists that the current graph type plots. Graph types not listed leave
            // both stats untouched.
            try
            {
                bool useMem = false;

                // The indices are swapped when given in reverse, so a request for 10..3 is
                // computed as 3..10.
                if (stpIndex < strtIndex)
                {
                    int cache = stpIndex;
                    stpIndex = strtIndex;
                    strtIndex = cache;
                }

                // Only the stop index is limited: with 201 display points, a stop of 500 becomes
                // 200, while the start index is used as given.
                if (stpIndex >= ActionClass.DisplayDatapoints)
                {
                    stpIndex = ActionClass.DisplayDatapoints - 1;
                }

                if (ParentTrace.ViewTraceMode == MTEnum.ViewTraceEnum.Memory)
                {
                    useMem = true;
                }

                // The first group fills only upperStat, the second only lowerStat, and all
                // remaining listed types fill both, each through a separate single-list pass.
                switch (GraphType)
                {
                    // Upper Stat/Marker Calculation
                    case MTEnum.GraphTypeEnum.LogMagnitude:
                    case MTEnum.GraphTypeEnum.Phase:
                    case MTEnum.GraphTypeEnum.Real:
                    case MTEnum.GraphTypeEnum.Imaginary:
                    case MTEnum.GraphTypeEnum.Impulse:
                    case MTEnum.GraphTypeEnum.Step:
                    case MTEnum.GraphTypeEnum.Delay:
                    case MTEnum.GraphTypeEnum.Group:
                    case MTEnum.GraphTypeEnum.PhaseUnwrap:
                    case MTEnum.GraphTypeEnum.MultiPhaseUnWrap:
                        GetStatInfo(ref upperStat, false, strtIndex, stpIndex, useMem);
                        break;

                    // Imaginary Only Calculation (Lower Stat/Marker Calculation)
                    case MTEnum.GraphTypeEnum.Imaginary2:
                    case MTEnum.GraphTypeEnum.LinMagnitude:
                    case MTEnum.GraphTypeEnum.SWR:
                    case MTEnum.GraphTypeEnum.LogNotationalMagnitude:
                    case MTEnum.GraphTypeEnum.Smith:
                    case MTEnum.GraphTypeEnum.Polar:
                        GetStatInfo(ref lowerStat, true, strtIndex, stpIndex, useMem);
                        break;


                    //********* (Different Scema of Real / Imaginary Plot)  ********/
                    case MTEnum.GraphTypeEnum.SmithAdmittance:
                    case MTEnum.GraphTypeEnum.ComplexConjugate:
                    case MTEnum.GraphTypeEnum.RealImaginary:
                    case MTEnum.GraphTypeEnum.SmithAdmittanceImpedance:
                    case MTEnum.GraphTypeEnum.SmithAdmittanceImpedanceImag:
                    case MTEnum.GraphTypeEnum.SmithAdmittanceMagCond:
                        GetStatInfo(ref upperStat, false, strtIndex, stpIndex, useMem);
                        GetStatInfo(ref lowerStat, true, strtIndex, stpIndex, useMem);
                        break;

                    case MTEnum.GraphTypeEnum.SmithAdmittanceImpedance2:
                    case MTEnum.GraphTypeEnum.ComplexConjugate2:
                        GetStatInfo(ref upperStat, false, strtIndex, stpIndex, useMem);
                        GetStatInfo(ref lowerStat, true, strtIndex, stpIndex, useMem);
                        break;


                    case MTEnum.GraphTypeEnum.SmithAdmittanceMag:
                    case MTEnum.GraphTypeEnum.SmithAdmittanceMag2:
                        GetStatInfo(ref upperStat, false, strtIndex, stpIndex, useMem);
                        GetStatInfo(ref lowerStat, true, strtIndex, stpIndex, useMem);
                        break;

                    case MTEnum.GraphTypeEnum.SmithAdmittancePhase:
                    case MTEnum.GraphTypeEnum.SmithAdmittancePhase2:
                    case MTEnum.GraphTypeEnum.SmithAdmittanceReactance:
                    case MTEnum.GraphTypeEnum.SmithAdmittanceReactance2:
                        GetStatInfo(ref upperStat, false, strtIndex, stpIndex, useMem);
                        GetStatInfo(ref lowerStat, true, strtIndex, stpIndex, useMem);
                        break;

                    case MTEnum.GraphTypeEnum.SmithAdmittanceRin:
                        GetStatInfo(ref upperStat, false, strtIndex, stpIndex, useMem);
                        GetStatInfo(ref lowerStat, true, strtIndex, stpIndex, useMem);
                        break;

                    case MTEnum.GraphTypeEnum.Magnitude:
                        GetStatInfo(ref upperStat, false, strtIndex, stpIndex, useMem);
                        GetStatInfo(ref lowerStat, true, strtIndex, stpIndex, useMem);
                        break;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetStatisticInfo of GraphtypeConversion.cs", ex);
            }
        }


        /// <summary>
        /// Performs statistic update
        /// </summary>
        private void UpdateStatistic()
        {
            // Recomputes the trace statistics only while they are displayed, and only when this
            // processing pass makes it worthwhile.
            try
            {
                IStatistic statInfo = ParentTrace.MarkerCollection.StatisticInfo;
                if (statInfo.IsStatisticDisplay == true)
                {
                    Boolean doNeedToUpdate = false;
                    // As long as Stat is ON it will be always updated
                    if (statInfo.StatisticRange == MTEnum.StatisticRangeEnum.FullSpan)
                    {
                        // Check if it's full sweep
                        if ((CheckIfEndSweep() == true))
                        {
                            // For a full-span range the statistics wait for the end of the sweep,
                            // so they are computed over a completely processed trace.
                            doNeedToUpdate = true;
                        }
                    }
                    else
                    {
                        // For a marker-bounded range, the larger of the active and delta-reference
                        // marker positions decides when to update.
                        float updateNeededIndex = 0.0f;
                        // first check if one of (or both) markers are hit by process range then udpate it
                        if (ParentTrace.MarkerCollection.DeltaRefMarker.MarkerDataPointValue > ParentTrace.MarkerCollection.ActiveMarker.MarkerDataPointValue)
                        {
                            updateNeededIndex = ParentTrace.MarkerCollection.DeltaRefMarker.MarkerDataPointValue;
                        }
                        else
                        {
                            updateNeededIndex = ParentTrace.MarkerCollection.ActiveMarker.MarkerDataPointValue;
                        }


                        // Example: markers at 30 and 80 trigger no update while points 0..50 are
                        // processed and an update once points 60..100 are processed, that is, when
                        // processing reaches the later marker.
                        if ((updateNeededIndex >= StartProcessIndex) && (updateNeededIndex <= StopProcessIndex))
                        {
                            doNeedToUpdate = true;
                        }
                    }
                    if (doNeedToUpdate == true)
                    {
                        // The interface is cast with 'as'; if it is not a Statistics instance the
                        // call throws into the catch and is logged.
                        Statistics stat = statInfo as Statistics;
                        stat.UpdateStatistic();
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in UpdateStatistic of GraphtypeConversion.cs", ex);
            }
        }

        /// <summary>
        /// Perform Marker Search at the end of Sweep or if user press PeakSearch or MkrUpdate button
        /// </summary>
        private void PerformMarkerSearch()
        {
           // Marker search runs only at the end of a sweep; the collection decides whether any
           // search is needed. There is no try/catch here, so an exception or a failed cast
           // reaches the caller.
           if ((CheckIfEndSweep() == true))
            {
                MarkerCollection mkrColl = (MarkerCollection)(ParentTrace.MarkerCollection);
                mkrColl.PerformMarkerSearchIfNeeded();
            }
        }

        /// <summary>
        /// Find min / max index of the specified GraphTypeConversion data (data type dependent)
        /// </summary>
        /// <param name="start">start index</param>
        /// <param name="stop">stop index</param>
        /// <param name="val">val</param>
        /// <param name="index">returned index</param>
        /// <param name="foundIt">indicator flag to see if it found min or max</param>
        internal void GetPeakIndex(int start, int stop, IMarkerPeakVariable targetPeak, ref IMarkerSearchItemCollection items, ref bool foundIt)
        {
            try
            {
               // This lock is on InOutData, a different object from the InOutDataAfterMFGC list
               // locked in GetAppropriateDataBufferToUse, so the two methods do not block each
               // other.
               lock (this.GetCurrentTrace().InOutData)
               {
                   IFinalData finalData = this.FinalData;
                   if (ParentTrace.ViewTraceMode == MTEnum.ViewTraceEnum.Memory)
                   {
                       // Use Memory
                       finalData = this.MemoryData;
                   }

                   List<float> upperData = finalData[MTEnum.FinalDataEnum.UpperData];
                   List<float> lowerData = finalData[MTEnum.FinalDataEnum.LowerData];

                    // Uses the same graph-type-to-list mapping as GetAppropriateDataBufferToUse;
                    // for a graph type not listed, items and foundIt are left as the caller passed
                    // them.
                    switch (GraphType)
                    {
                        // Upper Stat/Marker Calculation
                        case MTEnum.GraphTypeEnum.LogMagnitude:
                        case MTEnum.GraphTypeEnum.Phase:
                        case MTEnum.GraphTypeEnum.Real:
                        case MTEnum.GraphTypeEnum.Imaginary:
                        case MTEnum.GraphTypeEnum.Impulse:
                        case MTEnum.GraphTypeEnum.Step:
                        case MTEnum.GraphTypeEnum.Delay:
                        case MTEnum.GraphTypeEnum.Group:
                        case MTEnum.GraphTypeEnum.PhaseUnwrap:
                        case MTEnum.GraphTypeEnum.MultiPhaseUnWrap:
                            FindPeakIndex(upperData, targetPeak, start, stop, ref items, ref foundIt);
                            break;

                        case MTEnum.GraphTypeEnum.Imaginary2:
                        case MTEnum.GraphTypeEnum.LinMagnitude:
                        case MTEnum.GraphTypeEnum.SWR:
                        case MTEnum.GraphTypeEnum.LogNotationalMagnitude:
                        case MTEnum.GraphTypeEnum.Smith:
                        case MTEnum.GraphTypeEnum.Polar:
                            FindPeakIndex(lowerData, targetPeak, start, stop, ref items, ref foundIt);
                            break;


                        //********* (Different Scema of Real / Imaginary Plot)  ********/
                        case MTEnum.GraphTypeEnum.SmithAdmittance:
                        case MTEnum.GraphTypeEnum.ComplexConjugate:
                        case MTEnum.GraphTypeEnum.RealImaginary:
                        case MTEnum.GraphTypeEnum.SmithAdmittanceImpedance:
                        case MTEnum.GraphTypeEnum.SmithAdmittanceImpedanceImag:
                        case MTEnum.GraphTypeEnum.SmithAdmittanceMagCond:
                            FindPeakIndex(upperData, targetPeak, start, stop, ref items, ref foundIt);
                            break;

                        case MTEnum.GraphTypeEnum.SmithAdmittanceImpedance2:
                        case MTEnum.GraphTypeEnum.ComplexConjugate2:
                            FindPeakIndex(upperData, targetPeak, start, stop, ref items, ref foundIt);
                            break;


                        case MTEnum.GraphTypeEnum.SmithAdmittanceMag:
                        case MTEnum.GraphTypeEnum.SmithAdmittanceMag2:
                            FindPeakIndex(upperData, targetPeak, start, stop, ref items, ref foundIt);
                            break;

                        case MTEnum.GraphTypeEnum.SmithAdmittancePhase:
                        case MTEnum.GraphTypeEnum.SmithAdmittancePhase2:
                        case MTEnum.GraphTypeEnum.SmithAdmittanceReactance:
                        case MTEnum.GraphTypeEnum.SmithAdmittanceReactance2:
                            FindPeakIndex(upperData, targetPeak, start, stop, ref items, ref foundIt);
                            break;

                        case MTEnum.GraphTypeEnum.SmithAdmittanceRin:
                            FindPeakIndex(upperData, targetPeak, start, stop, ref items, ref foundIt);
                            break;

                        case MTEnum.GraphTypeEnum.Magnitude:
                            FindPeakIndex(upperData, targetPeak, start, stop, ref items, ref foundIt);
                            break;
                    }
                }// end of lock
             
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetMinMaxIndex of GraphtypeConversion.cs", ex);
            }
        }


        /// <summary>
        /// Find min/max index based on given mode
        /// </summary>
        /// <param name="data">Data to search</param>
        /// <param name="items">Found search items (OUT)</param>
        /// <param name="targetMkr">Peak search settings</param>
        /// <param name="start">Desired Search Range_start</param>
        /// <param name="stop">Desired Search Range_stop</param>
        /// <param name="targetFound">Searched Result</param>
        private void FindPeakIndexForBothTransition(List<float> data, ref IMarkerSearchItemCollection items, IMarkerPeakVariable targetMkr, int start, int stop, ref bool targetFound)
        {
            // Runs a single peak search in the direction given by LastSearchType, or a multi-peak
            // search. A point counts as a peak where the slope changes direction, its value is at
            // or above Threshold, and the data moves by Excursion on both sides, as judged by
            // FindAppropriateLeftRightIndexForPeak. The first peak found is appended to items and
            // ends the search.
            try
            {
                Boolean indexFound = false;
                float excursion = targetMkr.Excursion;
                float threshold = targetMkr.Threshold;
                int indexCurrent = 0;
                int indexNear = 0;

                MTEnum.SlopeEnum currSlope = MTEnum.SlopeEnum.Positive;
                MTEnum.SlopeEnum prevSlope = MTEnum.SlopeEnum.None;

                // start_ always equals start; it is passed on as one end of the range handed to
                // the left/right crossing search.
                int start_ = 0;
                switch (targetMkr.LastSearchType)
                {
                    case MTEnum.MarkerPeakSearchType.Right:
                        start_ = start;
                        // The first slope is taken from start and start + 1, so a rightward search
                        // needs start + 1 inside the list.
                        prevSlope = HelperFunctions.GetSlope(data[start], data[start + 1]);

                        // starting from left hand side
                        for (Int32 i = start; i < stop; i++)
                        {
                            // Each step compares point i with i + 1, so i runs only to stop − 1
                            // and stop must itself be a valid index.
                            currSlope = HelperFunctions.GetSlope(data[i], data[i + 1]);
                            if (indexFound == false)
                            {
                                // check to see if it's transition
                                if (currSlope != prevSlope)
                                {
                                    // check if it's Max / Min
                                    if (currSlope == MTEnum.SlopeEnum.Positive ||
                                        currSlope == MTEnum.SlopeEnum.Negative)
                                    {
                                        // The vertex value must reach Threshold, for a dip as well
                                        // as for a rise; i != start stops the seed point itself
                                        // from counting as a transition.
                                        if (data[i] >= threshold && i != start)
                                        {
                                            // it is;
                                            ISearchLeftRightProp prop = new SearchLeftRightProp();
                                            // The crossing search is limited to start..stop and
                                            // centred on the candidate vertex i.
                                            prop.MinRange = start_;
                                            prop.MaxRange = stop;
                                            prop.StartIndex = i;
                                            ISearchLeftRightResult res = new SearchLeftRightResult();


                                            if (prevSlope == MTEnum.SlopeEnum.Positive)
                                            {
                                                // After a Positive slope the vertex is a maximum, so
                                                // the search value is Excursion below it: a vertex
                                                // of −3 with Excursion 3 searches for −6.
                                                prop.SearchValue = data[i] - excursion;
                                                FindAppropriateLeftRightIndexForPeak(data, prop, ref res, ref indexFound, MTEnum.TransitionEnum.Positive);
                                            }
                                            else if (prevSlope == MTEnum.SlopeEnum.Negative)
                                            {
                                                // After a Negative slope the vertex is a minimum, so
                                                // the search value is Excursion above it.
                                                prop.SearchValue = data[i] + excursion;
                                                FindAppropriateLeftRightIndexForPeak(data, prop, ref res, ref indexFound, MTEnum.TransitionEnum.Negative);
                                            }

                                            if (indexFound == true)
                                            {
                                                // The recorded pair is i and i + 1, with the peak
                                                // taken as point i itself.
                                                indexNear = i;
                                                indexCurrent = i + 1;
                                                IMarkerSearchItem itm = new MarkerSearchItem(indexNear, indexCurrent, data[indexNear], data[indexCurrent], targetMkr.Polarity);
                                                itm.PeakIndex = i;
                                                itm.PeakVal = data[i];
                                                items.SearchItems.Add(itm);
                                                break;
                                            }
                                        }
                                        // prevSlope changes only at a Positive or Negative
                                        // transition, so any other slope value returned by
                                        // GetSlope does not reset the comparison.
                                        prevSlope = currSlope;
                                    }
                                }
                            }
                        }
                        break;
                    case MTEnum.MarkerPeakSearchType.Left:
                        start_ = start;
                        // A leftward search seeds the slope from start and start − 1 and walks
                        // down to stop + 1, so here stop is expected to be below start.
                        prevSlope = HelperFunctions.GetSlope(data[start], data[start - 1]);

                        for (Int32 i = start; i > stop; i--)
                        {
                            currSlope = HelperFunctions.GetSlope(data[i], data[i - 1]);
                            if (indexFound == false)
                            {
                                // check to see if it's transition
                                if (currSlope != prevSlope)
                                {
                                    // check if it's Max / Min
                                    if (currSlope == MTEnum.SlopeEnum.Positive ||
                                        currSlope == MTEnum.SlopeEnum.Negative)
                                    {
                                        if (data[i] >= threshold && i != start)
                                        {
                                            // it is;
                                            ISearchLeftRightProp prop = new SearchLeftRightProp();
                                            // The range is passed as stop..start, so MinRange
                                            // stays below MaxRange while the walk runs downward.
                                            prop.MinRange = stop;
                                            prop.MaxRange = start_;
                                            prop.StartIndex = i;
                                            ISearchLeftRightResult res = new SearchLeftRightResult();
                                            if (prevSlope == MTEnum.SlopeEnum.Positive)
                                            {
                                                prop.SearchValue = data[i] - excursion;
                                                FindAppropriateLeftRightIndexForPeak(data, prop, ref res, ref indexFound, MTEnum.TransitionEnum.Positive);
                                            }
                                            else if (prevSlope == MTEnum.SlopeEnum.Negative)
                                            {
                                                prop.SearchValue = data[i] + excursion;
                                                FindAppropriateLeftRightIndexForPeak(data, prop, ref res, ref indexFound, MTEnum.TransitionEnum.Negative);
                                            }
                                            if (indexFound == true)
                                            {
                                                indexNear = i;
                                                // Even when walking left the item records i and i +
                                                // 1, the same layout as the rightward search.
                                                indexCurrent = i + 1;
                                                IMarkerSearchItem itm = new MarkerSearchItem(indexNear, indexCurrent, data[indexNear], data[indexCurrent], targetMkr.Polarity);
                                                itm.PeakIndex = i;
                                                itm.PeakVal = data[i];
                                                items.SearchItems.Add(itm);
                                                break;
                                            }
                                        }
                                        prevSlope = currSlope;
                                    }
                                }
                            }
                        }

                        break;

                    case MTEnum.MarkerPeakSearchType.Multi:
                        // The multi-peak search receives the span stop − start as its final
                        // argument and reports through the same indexFound flag.
                        FindMultiPeakIndexForPositiveTransition(data, ref items, targetMkr, start, stop, ref indexFound, (stop - start));
                        break;

                }

                // A LastSearchType not handled above leaves indexFound false, so targetFound is
                // set to false; after an exception targetFound is not assigned.
                if (indexFound == true)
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
                MtELWrapper.WriteErrorToEventLog("Error in FindPeakIndexForBothTransition of GraphtypeConversion.cs", ex);
            }
        }
        #endregion Functions ***************************************************
    }
}
