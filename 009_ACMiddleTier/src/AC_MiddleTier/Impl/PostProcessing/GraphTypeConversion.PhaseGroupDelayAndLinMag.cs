/*
 * Converts a trace's complex samples into display values: phase, group delay, linear magnitude,
 * log magnitude with phase, and linear magnitude with phase. It does this for the live trace, for
 * its stored memory trace and for its time-domain gate. Live conversions read the channel trace's
 * InOutDataAfterMFGC from StartProcessIndex to StopProcessIndex and write into FinalData lists.
 * Memory conversions read MemoryInOutBuf from zero up to the shorter of that buffer and the target
 * list, and gate conversions fill GateData across the display points from GateRawBuf when the
 * parent trace asks for it. Phase is atan2 in degrees, optionally shifted by 360 against
 * lowerBound or upperBound, or replaced by an unwrapped series. Each pass ends by setting
 * StartIndex and StopIndex; exceptions are logged rather than thrown, and marker getters recompute
 * single values at a float index.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl.PostProcessing
{
    partial class GraphTypeConversion : PostProcessingControlBase
    {
        //Refactored for code reusability 
        private void ApplyPhaseWrappingIfNeeded(List<float> phaseValues,List<FloatComplex> rawData,int start,int stop)
        {            
            // Replaces phaseValues with an unwrapped phase in degrees, but only when
            // ApplyPhaseUnWrapping is set; otherwise the list is left as the caller filled it. The
            // start argument is not read, so the series always begins at index 0 and every point
            // up to stop inclusive is rewritten.
            if (ApplyPhaseUnWrapping)
            {
                List<double> angleValues = new List<double>();

                // A stop of zero or less makes count1 zero, so a one-point or empty range writes
                // nothing. count1 only sets the initial capacity; stop + 1 angles are added below.
                int count1 = Math.Max(stop, 0);
                if (count1 > 0)
                {
                    List<double> angleValues1 = new List<double>(count1);
                    // Collects the angle of each complex sample from index 0 through stop
                    // inclusive, in radians as returned by NMathFunctions.Arg.
                    for (int i = 0; i <= stop; i++)
                    {
                        angleValues1.Add(NMathFunctions.Arg(rawData[i]));
                    }
                    // The list returned by unwrap replaces angleValues and is then indexed from 0
                    // to stop, so it must hold at least stop + 1 entries.
                    angleValues = unwrap(angleValues1);
              
                    //now do a bunch of conversions
                    for (int i = 0; i <= stop; i++)
                    {
                        // Radians to degrees; for example an angle of π/2 becomes 90.
                        angleValues[i] = (angleValues[i] * 180.0) / Math.PI;
                    }
                    for (int i = 0; i <= stop; i++)
                    {
                        // Narrows each value to float as it is stored. The phaseOffset shift
                        // against lowerBound and upperBound, used on the wrapped paths, is not
                        // applied to this series.
                        phaseValues[i] = (float)angleValues[i];
                    }
                    angleValues = null;
                }
            }
        }
    
        //Base module for the phase conversion
        #region private methods
        private void PerformPhaseConversion()
        {
            // Phase display for the live trace. HandlePhaseCalculations fills the Phase list over
            // the processing range, then the gate is refreshed if requested, and finally the range
            // is recorded and the data-ready event is raised. An exception anywhere is logged and
            // swallowed, so a failed pass skips the StartIndex and StopIndex update and the event.
            try
            {
                List<float> inOutDataPhase = FinalData[MTEnum.FinalDataEnum.Phase];
                // TraceNum indexes the channel's trace collection. That trace's InOutDataAfterMFGC
                // is the complex source for all live conversions here.
                ITrace channelTrace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> inoutBuff = channelTrace.InOutDataAfterMFGC;
           
                int start = StartProcessIndex;
                int stop = StopProcessIndex;
                // DisplayDataErrorWarning is read once here and passed on as the flag that governs
                // NaN and infinity handling for the whole range.
                HandlePhaseCalculations(inOutDataPhase, inoutBuff, start, stop,DisplayDataErrorWarning());

                // The gate is recomputed only when the parent trace both shows it and has
                // CalculateTDGate set. Clearing the flag right after the recompute makes later
                // passes skip the gate until the flag is set again.
                if (ParentTrace.HasGateShown && ParentTrace.CalculateTDGate)
                {
                    // With an empty GateRawBuf the flag stays set, so the gate is attempted again
                    // on the next pass.
                    if (channelTrace.GateRawBuf.Count > 0)
                    {
                        // The gate always covers the whole display, index 0 through
                        // DisplayNumPoints - 1, whatever the processed start and stop are. Both
                        // GateRawBuf and the gate lists must hold at least that many points.
                        PerformPhaseGateConversion(0, processingParams.DisplayNumPoints - 1, GateData, channelTrace.GateRawBuf);
                        SetCalculateTDGate(false);
                    }
                }

                // StartIndex and StopIndex are set before the event is raised, so a handler that
                // reads them sees the same range it is passed.
                FinalData.StartIndex = start;
                FinalData.StopIndex = stop;
                (FinalData as FinalData).FireDataReadyEvent(inOutDataPhase, start, stop);
                
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in PerformPhaseConversion of GraphtypeConversion.cs", ex);
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Group delay reads the same post-processing buffer as the other live conversions. Callers
        /// obtain it through this method rather than reading the property directly.
        /// </summary>
        private List<FloatComplex> GetAppropriateGroupDelayBuffToUse(ITrace currentTrace)
        {
            return currentTrace.InOutDataAfterMFGC;
        }

        /// <summary>
        /// Group-delay display for the live trace. The real part of each complex sample is copied
        /// as it is into the Phase slot of FinalData, and the imaginary parts are ignored.
        /// </summary>
        private void PerformGroupDelayConversion()
        {
            try
            {
                // The Phase list doubles as the output list for group delay.
                List<float> inOutDataReal = FinalData[MTEnum.FinalDataEnum.Phase];
                ITrace channelTrace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> inoutBuff = GetAppropriateGroupDelayBuffToUse(channelTrace);                

                int start = StartProcessIndex;
                int stop = StopProcessIndex;

                // Requires start >= 0 and stop > 0. With a single-point range (stop of 0) or a
                // negative range nothing is written, StartIndex and StopIndex keep their old
                // values, and no data-ready event is raised.
                if (start >= 0 && stop > 0)
                {
                    bool stopNaNAndInfinityDisplay = DisplayDataErrorWarning();
                    // Example: a sample of (2.5e-9, 0.3) stores 2.5e-9.
                    for (int i = start; i <= stop; i++)
                    {
                        float realVal = (float)(inoutBuff[i].Real);
                        inOutDataReal[i] = realVal;

                        // Each value is checked right after it is written, using the live-data
                        // type and the flag read once before the loop.
                        CheckIfNaNOrInfinity(ref inOutDataReal, i, DataType.Data,stopNaNAndInfinityDisplay);

                    }

                   

                    FinalData.StartIndex = start;
                    FinalData.StopIndex = stop;
                    (FinalData as FinalData).FireDataReadyEvent(inOutDataReal, start, stop);
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in PerformGroupDelayConversion of GraphtypeConversion.cs", ex);
            }
        }
        #endregion
        #region private methods
        /// <summary>
        /// Group delay for the stored memory trace, over index 0 up to the shorter of
        /// MemoryInOutBuf and the Phase memory list. With GroupDelayOrder Two the values go through
        /// BaseCalModule.PerformGroupDelay; any other order copies the memory samples' real parts
        /// directly. No event is raised here; only MemoryData's range is updated.
        /// </summary>
        private void PerformMemoryGroupDelayConversion()
        {
            try
            {
                List<float> memoryDataReal = MemoryData[MTEnum.FinalDataEnum.Phase];
                ITrace channelTrace = ChannelComponents.TraceCollection[(int)TraceNum];

                int start = 0;
                // stop is clamped to the last index both lists share. For example, a 201-point
                // buffer with a 101-entry list gives stop 100. An empty buffer gives stop -1, so
                // no loop runs and StopIndex becomes -1.
                int stop = MemoryInOutBuf.Count - 1;
                if (stop > memoryDataReal.Count - 1)
                {
                    stop = memoryDataReal.Count - 1;
                }
                // Both are passed by ref to PerformGroupDelay; the values it returns in them are
                // not read here.
                int g_out1 = 0;
                int g_out2 = 0;

                bool stopNaNAndInfinityDisplay = DisplayDataErrorWarning();
                if (ParentTrace.GroupDelayOrder == MTEnum.GroupDelayOrderTypeEnum.Two)
                {
                    // unitsG starts as stop + 1 entries of 1 + 0i and is read back after the call.
                    // If PerformGroupDelay left the list unchanged, every point would show 1.
                    List<FloatComplex> unitsG = new List<FloatComplex>();
                    FloatComplex one = new FloatComplex(1.0F);
                    for (int i = 0; i <= stop; ++i)
                    {
                        unitsG.Add(one);
                    }
                    // PerformGroupDelay reads memoryInOutBuf for this trace number over start to
                    // stop. That range must fit both memoryInOutBuf and unitsG.
                    ChannelComponents.BaseCalModule.PerformGroupDelay((int)TraceNum, ref g_out1, ref g_out2, start, stop, memoryInOutBuf, unitsG);
                    for (int i = start; i <= stop; ++i)
                    {
                        // Only the real part of each entry read back from unitsG is displayed.
                        memoryDataReal[i] = (float)(unitsG[i].Real);

                        CheckIfNaNOrInfinity(ref memoryDataReal, i, DataType.MemoryData,stopNaNAndInfinityDisplay);
                    }
                }
                else
                {
                    // Other orders copy the memory buffer's real parts directly, the same as the
                    // live group-delay path.
                    for (int i = start; i <= stop; i++)
                    {
                        float realVal = (float)(memoryInOutBuf[i].Real);
                        memoryDataReal[i] = realVal;

                        CheckIfNaNOrInfinity(ref memoryDataReal, i, DataType.MemoryData,stopNaNAndInfinityDisplay);
                    }
                }
                MemoryData.StartIndex = start;
                MemoryData.StopIndex = stop;

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in PerformGroupDelayConversion of GraphtypeConversion.cs", ex);
            }
        }
        #endregion

        #region Phase Gate Conversion
        /// <summary>
        /// Writes the gate data's phase, in degrees, into inputData's Phase list over start to
        /// stop. Without unwrapping, each point is atan2(imag, real) times 57.29578 (degrees per
        /// radian), which lands in [-180, 180] with no phaseOffset shift and no NaN or infinity
        /// check. With unwrapping, the series comes from ApplyPhaseWrappingIfNeeded, which starts
        /// at index 0 whatever start is.
        /// </summary>
        private void PerformPhaseGateConversion(int start, int stop, IFinalData inputData, List<FloatComplex> rawData)
        {
            try
            {
                List<float> rawGateData = inputData[MTEnum.FinalDataEnum.Phase];

                if (ApplyPhaseUnWrapping == false)
                {
                    for (int i = start; i <= stop; i++)
                    {
                        // Example: rawData[i] = (0, -1) gives atan2(-1, 0) = -π/2, stored as -90.
                        rawGateData[i] = (float)(57.29578 * NMathFunctions.Atan2(rawData[i].Imag, rawData[i].Real));
                    }
                }
                else
                {
                    ApplyPhaseWrappingIfNeeded(rawGateData, rawData, start, stop);
                }

                inputData.StartIndex = start;
                inputData.StopIndex = stop;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in PerformPhaseGateConversion of GraphtypeConversion.cs", ex);
            }
        }
        #endregion

        #region Private method
        /// <summary>
        /// Phase in degrees of one point, for a marker. The float index is checked against
        /// data.ImagValue.Count and then truncated, so 3.7 reads sample 3; an index at or beyond
        /// the count returns 0. useMem switches the source from the live buffer to MemoryRawBuf,
        /// which must be at least as long as ImagValue for the read to stay in range.
        /// </summary>
        private float GetPhaseValue(float index, IFinalData data, bool useMem)
        {
            float imagVal = 0;
            if (index < data.ImagValue.Count)
            {
                int indx = (int)index;
                ITrace channelTrace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> inoutBuff = channelTrace.InOutDataAfterMFGC;
                if (useMem)
                {
                    inoutBuff = channelTrace.MemoryRawBuf;
                }
                // Uses the same atan2-to-degrees form as the wrapped display paths, so the marker
                // matches the trace when unwrapping is off.
                imagVal = (float)(57.29578 * NMathFunctions.Atan2(inoutBuff[indx].Imag, inoutBuff[indx].Real));
                // Applies the display's 360-degree shift. With phaseOffset positive and, say,
                // lowerBound at -90, a phase of -120 becomes 240; with phaseOffset negative, a
                // phase above upperBound drops by 360. A zero phaseOffset leaves the value in
                // [-180, 180].
                if (phaseOffset > 0.0 && imagVal < lowerBound)
                {
                    imagVal += 360.0f;
                }
                else if (phaseOffset < 0.0 && imagVal > upperBound)
                {
                    imagVal -= 360.0f;
                }
            }
            return imagVal;
        }
        #endregion
        //Interpolated values
        #region private methods
        private float GetPhaseInterpolatedValue(float index, IFinalData data, bool useMemory)
        {
            // Interpolated variant of GetPhaseValue. The real and imaginary parts are each
            // obtained from GetInterpolatedMrkrValue at the fractional index, and the angle is
            // taken from those two components rather than from angles of neighbouring samples.
            // Out-of-range indexes return 0.
            float imagVal = 0;
            if (index < data.ImagValue.Count)
            {              
                ITrace channelTrace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> inoutBuff = channelTrace.InOutDataAfterMFGC;
                if (useMemory)
                {
                    inoutBuff = channelTrace.MemoryRawBuf;
                }

                // The boolean picks the component: true for the real part, false for the imaginary
                // part.
                float realPart = GetInterpolatedMrkrValue(index, inoutBuff, true);
                float imagPart = GetInterpolatedMrkrValue(index, inoutBuff, false);
                imagVal = (float)(57.29578 * NMathFunctions.Atan2(imagPart, realPart));
                // Same bound shift as GetPhaseValue, so interpolated and exact markers stay in the
                // same angle window.
                if (phaseOffset > 0.0 && imagVal < lowerBound)
                {
                    imagVal += 360.0f;
                }
                else if (phaseOffset < 0.0 && imagVal > upperBound)
                {
                    imagVal -= 360.0f;
                }
            }
            return imagVal;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Phase for the stored memory trace. The range runs from 0 to the shorter of
        /// MemoryInOutBuf and the Phase memory list, HandlePhaseCalculations does the work, and
        /// only MemoryData's range is recorded; no event is raised.
        /// </summary>
        private void PerformMemoryPhaseConversion()
        {
            try
            {
                List<float> memoryDataPhase = MemoryData[MTEnum.FinalDataEnum.Phase];
                List<FloatComplex> inoutBuff = MemoryInOutBuf;
                
                int start = 0;
                // Same clamping as the memory group-delay path; an empty buffer leaves stop at -1.
                int stop = MemoryInOutBuf.Count - 1;
                if (stop > memoryDataPhase.Count - 1)
                {
                    stop = memoryDataPhase.Count - 1;
                }
                HandlePhaseCalculations(memoryDataPhase, inoutBuff, start, stop,DisplayDataErrorWarning());

                MemoryData.StartIndex = start;
                MemoryData.StopIndex = stop;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in PerformMemoryPhaseConversion of GraphtypeConversion.cs", ex);
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Log magnitude and phase for the live trace, written into the ReOrMag and ImOrDeg lists.
        /// Magnitude is 10·log10(re² + im²), which equals 20·log10|z|. For (3, 4) that gives
        /// 10·log10(25) ≈ 13.98, with phase atan2(4, 3) ≈ 53.13 degrees. No data-ready event is
        /// raised by this conversion.
        /// </summary>
        private void PerformLogMagPhaseConversion()
        {
            try
            {
                List<float> inOutDataReal = FinalData[MTEnum.FinalDataEnum.ReOrMag];
                List<float> inOutDataImag = FinalData[MTEnum.FinalDataEnum.ImOrDeg];
                ITrace channelTrace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> inoutBuff = channelTrace.InOutDataAfterMFGC;
                
                int start = StartProcessIndex;
                int stop = StopProcessIndex;

                // The lock on the source list is held for the whole pass, so code that locks the
                // same list cannot change it between the magnitude and phase reads. The gate step
                // below runs after the lock is released.
                lock (channelTrace.InOutDataAfterMFGC)
                {
                    // The flag is read once for the whole pass, inside the lock.
                    bool stopNaNAndInfinityDisplay = DisplayDataErrorWarning();
                    if (ApplyPhaseUnWrapping == false)
                    {
                        // Wrapped path: magnitude and phase are written point by point, and each
                        // phase may be moved by 360 against lowerBound or upperBound before it is
                        // checked.
                        for (int i = start; i <= stop; i++)
                        {
                            float realval = 10.0f * NMathFunctions.Log10(inoutBuff[i].Real * inoutBuff[i].Real
                               + inoutBuff[i].Imag * inoutBuff[i].Imag);
                            float phase = (float)(57.29578 * NMathFunctions.Atan2(inoutBuff[i].Imag, inoutBuff[i].Real));

                            inOutDataReal[i] = realval;

                            inOutDataImag[i] = phase;
                            // The shift is applied to the value already stored in the list, so the
                            // check below sees the shifted phase.
                            if (phaseOffset > 0.0 && inOutDataImag[i] < lowerBound)
                            {
                                inOutDataImag[i] += 360.0f;
                            }
                            else if (phaseOffset < 0.0 && inOutDataImag[i] > upperBound)
                            {
                                inOutDataImag[i] -= 360.0f;
                            }

                            CheckIfNaNOrInfinity(ref inOutDataReal, i, DataType.Data,stopNaNAndInfinityDisplay);
                            CheckIfNaNOrInfinity(ref inOutDataImag, i, DataType.Data,stopNaNAndInfinityDisplay);
                        }
                    }
                    else
                    {
                        // Unwrapped path: every magnitude is written first, then the whole phase
                        // series is rebuilt from the same buffer in a single call.
                        for (int i = start; i <= stop; i++)
                        {
                            float realval = 10.0f * NMathFunctions.Log10(inoutBuff[i].Real * inoutBuff[i].Real
                               + inoutBuff[i].Imag * inoutBuff[i].Imag);
                            inOutDataReal[i] = realval;
                            CheckIfNaNOrInfinity(ref inOutDataReal, i, DataType.Data,stopNaNAndInfinityDisplay);
                        }
                        ApplyPhaseWrappingIfNeeded(inOutDataImag, inoutBuff, start, stop,stopNaNAndInfinityDisplay);
                    }
                }

                if (ParentTrace.HasGateShown && ParentTrace.CalculateTDGate)
                {
                    if (channelTrace.GateRawBuf.Count > 0)
                    {
                        // The full display range is used here, as in the phase path, independent
                        // of the live start and stop.
                        PerformLogMagPhaseGateConversion(0, processingParams.DisplayNumPoints - 1, GateData, channelTrace.GateRawBuf);
                        SetCalculateTDGate(false);
                    }
                }

                FinalData.StartIndex = start;
                FinalData.StopIndex = stop;
            }
            catch (Exception ex)
            {
                // A failure partway through a loop leaves the points already written in place and
                // leaves StartIndex and StopIndex unchanged.
                MtELWrapper.WriteErrorToEventLog("Error in PerformLogMagPhaseConversion of GraphtypeConversion.cs", ex);
            }

        }
        #endregion

        #region Log Mag Phase Gate Conversion
        /// <summary>
        /// Gate version of the log magnitude and phase conversion, over start to stop. Magnitudes
        /// use the same 10·log10 of the squared modulus. Phases are raw atan2 degrees without the
        /// phaseOffset shift and without NaN or infinity checks, or an unwrapped series when
        /// ApplyPhaseUnWrapping is set.
        /// </summary>
        private void PerformLogMagPhaseGateConversion(int start, int stop, IFinalData inputData, List<FloatComplex> rawData)
        {
            try
            {
                List<float> rawGateDataReal = inputData[MTEnum.FinalDataEnum.ReOrMag];
                List<float> rawGateDataPhase = inputData[MTEnum.FinalDataEnum.ImOrDeg];
                if (ApplyPhaseUnWrapping == false)
                {
                    for (int i = start; i <= stop; i++)
                    {
                        float realval = 10.0f * NMathFunctions.Log10(rawData[i].Real * rawData[i].Real
                               + rawData[i].Imag * rawData[i].Imag);
                        // Uses the float literal for degrees per radian, whereas the live paths
                        // multiply in double and then narrow, so the two results can differ in the
                        // last bits.
                        float phase = 57.29578f * NMathFunctions.Atan2(rawData[i].Imag, rawData[i].Real);


                        rawGateDataReal[i] = realval;

                        rawGateDataPhase[i] = phase;
                    }
                }
                else
                {
                    for (int i = start; i <= stop; i++)
                    {
                        float realval = 10.0f * NMathFunctions.Log10(rawData[i].Real * rawData[i].Real + rawData[i].Imag * rawData[i].Imag);                       
                        rawGateDataReal[i] = realval;                      
                    }

                    // Rewrites the phase from index 0 through stop, not from start.
                    ApplyPhaseWrappingIfNeeded(rawGateDataPhase, rawData, start, stop);
                }

                inputData.StartIndex = start;
                inputData.StopIndex = stop;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in PerformLogMagPhaseGateConversion of GraphtypeConversion.cs", ex);
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Log magnitude and phase for the memory trace, clamped like the other memory paths to the
        /// shorter of MemoryInOutBuf and the ReOrMag memory list. The ImOrDeg memory list must be
        /// at least that long for the phase writes to stay in range.
        /// </summary>
        private void PerformMemoryLogMagPhaseConversion()
        {
            try
            {
                List<float> memoryDataReal = MemoryData[MTEnum.FinalDataEnum.ReOrMag];
                List<float> memoryDataPhase = MemoryData[MTEnum.FinalDataEnum.ImOrDeg];
                List<FloatComplex> inoutBuff = MemoryInOutBuf;
                
                int start = 0;
                int stop = MemoryInOutBuf.Count - 1;

                if (stop > memoryDataReal.Count - 1)
                {
                    stop = memoryDataReal.Count - 1;
                }

                bool stopNaNAndInfinityDisplay = DisplayDataErrorWarning();
                // Same wrapped and unwrapped branches as the live log-magnitude path, except that
                // checks use DataType.MemoryData and no lock is taken.
                if (ApplyPhaseUnWrapping == false)
                {
                    for (int i = start; i <= stop; i++)
                    {
                        float realval = 10.0f * NMathFunctions.Log10(inoutBuff[i].Real * inoutBuff[i].Real
                           + inoutBuff[i].Imag * inoutBuff[i].Imag);
                        float phase = 57.29578f * NMathFunctions.Atan2(inoutBuff[i].Imag, inoutBuff[i].Real);


                        memoryDataReal[i] = realval;

                        memoryDataPhase[i] = phase;
                        // Same 360-degree shift against lowerBound and upperBound as the live
                        // trace, so memory and live phases share one window.
                        if (phaseOffset > 0.0 && memoryDataPhase[i] < lowerBound)
                        {
                            memoryDataPhase[i] += 360.0f;
                        }
                        else if (phaseOffset < 0.0 && memoryDataPhase[i] > upperBound)
                        {
                            memoryDataPhase[i] -= 360.0f;
                        }

                        CheckIfNaNOrInfinity(ref memoryDataReal, i, DataType.MemoryData, stopNaNAndInfinityDisplay);
                        CheckIfNaNOrInfinity(ref memoryDataPhase, i, DataType.MemoryData, stopNaNAndInfinityDisplay);
                    }
                }
                else
                {
                    for (int i = start; i <= stop; i++)
                    {
                        float realval = 10.0f * NMathFunctions.Log10(inoutBuff[i].Real * inoutBuff[i].Real
                           + inoutBuff[i].Imag * inoutBuff[i].Imag);
                        memoryDataReal[i] = realval;
                        CheckIfNaNOrInfinity(ref memoryDataReal, i, DataType.MemoryData, stopNaNAndInfinityDisplay);
                    }

                    // Unwrapped memory phase is rebuilt from index 0 after all magnitudes are
                    // written.
                    ApplyPhaseWrappingIfNeeded(memoryDataPhase, inoutBuff, start, stop,stopNaNAndInfinityDisplay);
                }

                MemoryData.StartIndex = start;
                MemoryData.StopIndex = stop;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in PerformMemoryLogMagPhaseConversion of GraphtypeConversion.cs", ex);
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Linear magnitude for the live trace, written into ReOrMag as sqrt(re² + im²), so (3, 4)
        /// gives 5. Analog-input responses instead keep the signed real part. The pass runs under
        /// the source list's lock, then refreshes the gate if requested, records the range and
        /// raises the data-ready event.
        /// </summary>
        private void PerformLinMagConversion()
        {
            try
            {
                List<float> inOutDataReal = FinalData[MTEnum.FinalDataEnum.ReOrMag];
                ITrace channelTrace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> inoutBuff = channelTrace.InOutDataAfterMFGC;               

                int start = StartProcessIndex;
                int stop = StopProcessIndex;

                lock (channelTrace.InOutDataAfterMFGC)
                {
                    bool stopNaNAndInfinityDisplay = DisplayDataErrorWarning();
                    for (int i = start; i <= stop; i++)
                    {
                        // Evaluated for each point. For AnalogIn1 or AnalogIn2, a real part of
                        // -0.5 is shown as -0.5 rather than as a magnitude of 0.5.
                        if (IsExternalAnalogIn())
                        {
                            inOutDataReal[i] = (float)(inoutBuff[i].Real);
                        }
                        else
                        {                        
                            inOutDataReal[i] = (float)(NMathFunctions.Sqrt(inoutBuff[i].Real * inoutBuff[i].Real
                               + inoutBuff[i].Imag * inoutBuff[i].Imag));
                        }

                        CheckIfNaNOrInfinity(ref inOutDataReal, i, DataType.Data, stopNaNAndInfinityDisplay);
                    }
                }

                if (ParentTrace.HasGateShown && ParentTrace.CalculateTDGate)
                {
                    if (channelTrace.GateRawBuf.Count > 0)
                    {
                        // The gate covers the full display range and reads GateRawBuf, not the
                        // live buffer.
                        PerformLinMagGateConversion(0, processingParams.DisplayNumPoints - 1, GateData, channelTrace.GateRawBuf);
                        SetCalculateTDGate(false);
                    }

                }

                FinalData.StartIndex = start;
                FinalData.StopIndex = stop;
                (FinalData as FinalData).FireDataReadyEvent(inOutDataReal, start, stop);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in PerformLinMagConversion of GraphtypeConversion.cs", ex);
            }
        }
        #endregion      

        #region Lin Mag Gate Conversion
        /// <summary>
        /// Gate version of linear magnitude: the same analog-input rule, applied over start to stop
        /// of inputData's ReOrMag list, with no NaN or infinity checks.
        /// </summary>
        private void PerformLinMagGateConversion(int start, int stop, IFinalData inputData, List<FloatComplex> rawData)
        {
            try
            {
                List<float> rawGateData = inputData[MTEnum.FinalDataEnum.ReOrMag];

                for (int i = start; i <= stop; i++)
                {
                    if (IsExternalAnalogIn())
                    {
                        rawGateData[i] = rawData[i].Real;
                    }
                    else
                    {

                        rawGateData[i] = NMathFunctions.Sqrt(rawData[i].Real * rawData[i].Real
                           + rawData[i].Imag * rawData[i].Imag);
                    }

                }
                inputData.StartIndex = start;
                inputData.StopIndex = stop;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in PerformLinMagGateConversion of GraphtypeConversion.cs", ex);
            }
        }
        #endregion

        /// <summary>
        /// True only when the parent trace's response is AnalogIn1 or AnalogIn2. Every
        /// linear-magnitude path here uses this to show the signed real part instead of a complex
        /// magnitude.
        /// </summary>
        private bool IsExternalAnalogIn()
        {
            bool isExternal = false;
            if (ParentTrace.Response.ParamName == MTEnum.ResponseEnum.AnalogIn1 ||
                ParentTrace.Response.ParamName == MTEnum.ResponseEnum.AnalogIn2)
            {
                isExternal = true;
            }
            return isExternal;
        }

        #region Private method
        /// <summary>
        /// Linear magnitude of one point, for a marker. It uses the same index guard, truncation
        /// and source selection as GetPhaseValue, and the same analog-input rule as the display;
        /// out-of-range indexes return 0.
        /// </summary>
        private float GetLinMagValue(float index, IFinalData data, bool useMemory)
        {
            float lmVal = 0;
            if (index < data.ImagValue.Count)
            {
                int indx = (int)index;
                ITrace channelTrace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> inoutBuff = channelTrace.InOutDataAfterMFGC;
                if (useMemory)
                {
                    inoutBuff = channelTrace.MemoryRawBuf;
                }

                if (IsExternalAnalogIn())
                {
                    lmVal = (float)(inoutBuff[indx].Real);
                }
                else
                {                  
                    lmVal = (float)(NMathFunctions.Sqrt(inoutBuff[indx].Real * inoutBuff[indx].Real
                       + inoutBuff[indx].Imag * inoutBuff[indx].Imag));
                }

            }
            return lmVal;
        }
        #endregion
        //Interpolated values
        #region private methods
        private float GetLinMagInterpolatedValue(float index, IFinalData data, bool useMemory)
        {
            // Interpolated linear magnitude: the two components are interpolated separately and
            // then combined. For analog input the result is just the interpolated real part, and
            // the interpolated imaginary part goes unused.
            float lmVal = 0;
            if (index < data.ImagValue.Count)
            {
                ITrace channelTrace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> inoutBuff = channelTrace.InOutDataAfterMFGC;
                if (useMemory)
                {
                    inoutBuff = channelTrace.MemoryRawBuf;
                }
                float realPart = GetInterpolatedMrkrValue(index, inoutBuff, true);
                float imagPart = GetInterpolatedMrkrValue(index, inoutBuff, false);

                if (IsExternalAnalogIn())
                {
                    lmVal = realPart;
                }
                else
                {                    
                    lmVal = (float)(NMathFunctions.Sqrt(realPart * realPart + imagPart * imagPart));
                }
            }
            return lmVal;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Linear magnitude for the memory trace, over 0 to the shorter of MemoryInOutBuf and the
        /// ReOrMag memory list. It applies the analog-input rule and memory-type checks, records
        /// the range and raises no event.
        /// </summary>
        private void PerformMemoryLinMagConversion()
        {
            try
            {
                List<float> memoryDataReal = MemoryData[MTEnum.FinalDataEnum.ReOrMag];
                List<FloatComplex> inoutBuff = MemoryInOutBuf;
                
                int start = 0;
                int stop = MemoryInOutBuf.Count - 1;

                if (stop > memoryDataReal.Count - 1)
                {
                    stop = memoryDataReal.Count - 1;
                }

                bool stopNaNAndInfinityDisplay = DisplayDataErrorWarning();
                for (int i = start; i <= stop; i++)
                {
                    if (IsExternalAnalogIn())
                    {
                        memoryDataReal[i] = (float)(inoutBuff[i].Real);
                    }
                    else
                    {                       
                        memoryDataReal[i] = (float)(NMathFunctions.Sqrt(inoutBuff[i].Real * inoutBuff[i].Real
                           + inoutBuff[i].Imag * inoutBuff[i].Imag));
                    }
                    CheckIfNaNOrInfinity(ref memoryDataReal, i, DataType.MemoryData,stopNaNAndInfinityDisplay);
                }

                MemoryData.StartIndex = start;
                MemoryData.StopIndex = stop;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in PerformMemoryLinMagConversion of GraphtypeConversion.cs", ex);
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Linear magnitude with phase for the live trace. It combines the linear-magnitude rule
        /// with the phase handling of the log-magnitude path, refreshes the gate if requested and
        /// records the range; no data-ready event is raised.
        /// </summary>
        private void PerformLinMagAndPhaseConversion()
        {
            try
            {
                List<float> inOutDataReal = FinalData[MTEnum.FinalDataEnum.ReOrMag];
                List<float> inOutDataImag = FinalData[MTEnum.FinalDataEnum.ImOrDeg];
                ITrace channelTrace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> inoutBuff = channelTrace.InOutDataAfterMFGC;
                
                int start = StartProcessIndex;
                int stop = StopProcessIndex;

                bool stopNaNAndInfinityDisplay = DisplayDataErrorWarning();
                // The flag read just above is shared by both branches and every check in the pass.
                if (ApplyPhaseUnWrapping==false)
                {
                    for (int i = start; i <= stop; i++)
                    {
                        if (IsExternalAnalogIn())
                        {
                            inOutDataReal[i] = (float)(inoutBuff[i].Real);
                        }
                        else
                        {                        
                            inOutDataReal[i] = (float)(NMathFunctions.Sqrt(inoutBuff[i].Real * inoutBuff[i].Real
                           + inoutBuff[i].Imag * inoutBuff[i].Imag));
                        }

                        // Example: (0, 2) gives magnitude 2 and phase 90 degrees; with phaseOffset
                        // positive, 90 is shifted only if lowerBound is above 90.
                        inOutDataImag[i] = (float)(57.29578 * NMathFunctions.Atan2(inoutBuff[i].Imag, inoutBuff[i].Real));
                        if (phaseOffset > 0.0 && inOutDataImag[i] < lowerBound)
                        {
                            inOutDataImag[i] += 360.0f;
                        }
                        else if (phaseOffset < 0.0 && inOutDataImag[i] > upperBound)
                        {
                            inOutDataImag[i] -= 360.0f;
                        }
                        CheckIfNaNOrInfinity(ref inOutDataReal, i, DataType.Data,stopNaNAndInfinityDisplay);
                        CheckIfNaNOrInfinity(ref inOutDataImag, i, DataType.Data,stopNaNAndInfinityDisplay);
                    }
                }
                else
                {
                    // Unwrapped path: magnitudes first, then the phase series is rebuilt from
                    // index 0 through stop.
                    for (int i = start; i <= stop; i++)
                    {                        
                        if (IsExternalAnalogIn())
                        {
                            inOutDataReal[i] = (float)(inoutBuff[i].Real);
                        }
                        else
                        {                           
                            inOutDataReal[i] = (float)(NMathFunctions.Sqrt(inoutBuff[i].Real * inoutBuff[i].Real
                           + inoutBuff[i].Imag * inoutBuff[i].Imag));                            
                        }

                        CheckIfNaNOrInfinity(ref inOutDataReal, i, DataType.Data,stopNaNAndInfinityDisplay);
                    }
                    ApplyPhaseWrappingIfNeeded(inOutDataImag, inoutBuff, start, stop,stopNaNAndInfinityDisplay);
                }

                if (ParentTrace.HasGateShown && ParentTrace.CalculateTDGate)
                {
                    if (channelTrace.GateRawBuf.Count > 0)
                    {
                        // The gate is computed over the full display and the request flag is
                        // cleared afterwards.
                        PerformLinMagAndPhaseGateConversion(0, processingParams.DisplayNumPoints - 1, GateData, channelTrace.GateRawBuf);
                        SetCalculateTDGate(false);
                    }
                }

                FinalData.StartIndex = start;
                FinalData.StopIndex = stop;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in PerformLinMagAndPhaseConversion of GraphtypeConversion.cs", ex);
            }
        }
        #endregion

        #region Lin Mag  & Phase Gate Conversion
        /// <summary>
        /// Gate version of linear magnitude with phase. It uses the analog-input rule for the
        /// magnitude, and raw atan2 degrees or an unwrapped series for the phase, with no
        /// phaseOffset shift and no NaN or infinity checks.
        /// </summary>
        private void PerformLinMagAndPhaseGateConversion(int start, int stop, IFinalData inputData, List<FloatComplex> rawData)
        {
            try
            {
                List<float> rawGateDataReal = inputData[MTEnum.FinalDataEnum.ReOrMag];
                List<float> rawGateDataPhase = inputData[MTEnum.FinalDataEnum.ImOrDeg];
                if (ApplyPhaseUnWrapping == false)
                {
                    for (int i = start; i <= stop; i++)
                    {
                        if (IsExternalAnalogIn())
                        {
                            rawGateDataReal[i] = rawData[i].Real;
                        }
                        else
                        {

                            rawGateDataReal[i] = NMathFunctions.Sqrt(rawData[i].Real * rawData[i].Real
                               + rawData[i].Imag * rawData[i].Imag);
                        }

                        rawGateDataPhase[i] = (float)(57.29578 * NMathFunctions.Atan2(rawData[i].Imag, rawData[i].Real));
                    }
                }
                else
                {
                    for (int i = start; i <= stop; i++)
                    {
                        if (IsExternalAnalogIn())
                        {
                            rawGateDataReal[i] = rawData[i].Real;
                        }
                        else
                        {

                            rawGateDataReal[i] = NMathFunctions.Sqrt(rawData[i].Real * rawData[i].Real
                               + rawData[i].Imag * rawData[i].Imag);
                        }

                   }
                   
                    // Runs once after every magnitude is stored and rewrites phase from index 0.
                    ApplyPhaseWrappingIfNeeded(rawGateDataPhase, rawData, start, stop);
                }

                inputData.StartIndex = start;
                inputData.StopIndex = stop;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in PerformLinMagAndPhaseGateConversion of GraphtypeConversion.cs", ex);
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Memory version of linear magnitude with phase, clamped to the ReOrMag memory list. It
        /// follows the same branches and 360-degree shift as the live path, with checks against
        /// DataType.MemoryData; the ImOrDeg memory list must be at least as long as the clamped
        /// range.
        /// </summary>
        private void PerformMemoryLinMagAndPhaseConversion()
        {
            try
            {
                List<float> memoryDataReal = MemoryData[MTEnum.FinalDataEnum.ReOrMag];
                List<float> memoryDataPhase = MemoryData[MTEnum.FinalDataEnum.ImOrDeg];
                List<FloatComplex> inoutBuff = MemoryInOutBuf;
                
                int start = 0;
                int stop = MemoryInOutBuf.Count - 1;
                if (stop > memoryDataReal.Count - 1)
                {
                    stop = memoryDataReal.Count - 1;
                }

                bool stopNaNAndInfinityDisplay = DisplayDataErrorWarning();
                if (ApplyPhaseUnWrapping == false)
                {
                    for (int i = start; i <= stop; i++)
                    {
                        if (IsExternalAnalogIn())
                        {
                            memoryDataReal[i] = (float)(inoutBuff[i].Real);
                        }
                        else
                        {                          
                            memoryDataReal[i] = (float)(NMathFunctions.Sqrt(inoutBuff[i].Real * inoutBuff[i].Real
                           + inoutBuff[i].Imag * inoutBuff[i].Imag));
                        }
                                               
                        memoryDataPhase[i] = (float)(57.29578 * NMathFunctions.Atan2(inoutBuff[i].Imag, inoutBuff[i].Real));
                        if (phaseOffset > 0.0 && memoryDataPhase[i] < lowerBound)
                        {
                            memoryDataPhase[i] += 360.0f;
                        }
                        else if (phaseOffset < 0.0 && memoryDataPhase[i] > upperBound)
                        {
                            memoryDataPhase[i] -= 360.0f;
                        }
                        CheckIfNaNOrInfinity(ref memoryDataReal, i, DataType.MemoryData, stopNaNAndInfinityDisplay);
                        CheckIfNaNOrInfinity(ref memoryDataPhase, i, DataType.MemoryData, stopNaNAndInfinityDisplay);
                    }
                }
                else
                {
                    for (int i = start; i <= stop; i++)
                    {
                        if (IsExternalAnalogIn())
                        {
                            memoryDataReal[i] = (float)(inoutBuff[i].Real);
                        }
                        else
                        {                          
                            memoryDataReal[i] = (float)(NMathFunctions.Sqrt(inoutBuff[i].Real * inoutBuff[i].Real
                           + inoutBuff[i].Imag * inoutBuff[i].Imag));
                        }
                        
                        CheckIfNaNOrInfinity(ref memoryDataReal, i, DataType.MemoryData, stopNaNAndInfinityDisplay);
                    }
                    ApplyPhaseWrappingIfNeeded(memoryDataPhase, inoutBuff, start, stop,stopNaNAndInfinityDisplay);
                }

                MemoryData.StartIndex = start;
                MemoryData.StopIndex = stop;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in PerformMemoryLinMagAndPhaseConversion of GraphtypeConversion.cs", ex);
            }
        }
        #endregion
    }
}
