/*
 * Converts a trace's complex reflection data into display values: impedance (reference impedance ×
 * (1+Γ)/(1−Γ)), SWR, real part, imaginary part, and inductance or capacitance from stored
 * reactance. Live conversions read InOutDataAfterMFGC over StartProcessIndex..StopProcessIndex and
 * write FinalData. When the parent trace shows a gate with CalculateTDGate set and a non-empty
 * gate buffer, they also convert the gate buffer over every display point into GateData and clear
 * that flag. Memory conversions read MemoryInOutBuf from index 0 into MemoryData. Each method
 * records its written index range on the target set and logs any exception to the event log
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using AC_MiddleTier.Impl;

namespace AC_MiddleTier.Impl.PostProcessing
{
    partial class GraphTypeConversion : PostProcessingControlBase
    {
        #region Instance Methods

        /// <summary>
        /// Picks the reference impedance for the (1+Γ)/(1−Γ) conversions. It starts from the parent
        /// trace's complex impedance and changes it only when the trace's response parameter is
        /// Rmag_deg. The listed mixed-mode S-parameter types double it and the listed loss,
        /// crosstalk, skew and matching types halve it; any other type keeps it as is. Example: 50
        /// Ω becomes 100 Ω for DifferentialModeS11 and 25 Ω for InsertionLoss.
        /// </summary>
        private FloatComplex GetAppropriateTraceImpedance()
        {
            // The trace is looked up by TraceNum in the channel's trace collection, so TraceNum
            // must be a valid index there.
            ITrace t = ChannelComponents.TraceCollection[(int)TraceNum];
            FloatComplex traceImpedance = ParentTrace.TraceImpedanceComplex;
            if (t.Response.ParamName == MTEnum.ResponseEnum.Rmag_deg)
            {
                switch (t.MixedMode.ResponseType)
                {
                    case MTEnum.MixedModeEnum.D11S11:
                    case MTEnum.MixedModeEnum.D12S11:
                    case MTEnum.MixedModeEnum.D21S11:
                    case MTEnum.MixedModeEnum.D22S11:
                    case MTEnum.MixedModeEnum.D11S21:
                    case MTEnum.MixedModeEnum.D12S21:
                    case MTEnum.MixedModeEnum.D21S21:
                    case MTEnum.MixedModeEnum.D22S21:
                    case MTEnum.MixedModeEnum.D11S12:
                    case MTEnum.MixedModeEnum.D12S12:
                    case MTEnum.MixedModeEnum.D21S12:
                    case MTEnum.MixedModeEnum.D22S12:
                    case MTEnum.MixedModeEnum.D11S22:
                    case MTEnum.MixedModeEnum.D12S22:
                    case MTEnum.MixedModeEnum.D21S22:
                    case MTEnum.MixedModeEnum.D22S22:
                    case MTEnum.MixedModeEnum.CommonModeS11:
                    case MTEnum.MixedModeEnum.CommonModeS12:
                    case MTEnum.MixedModeEnum.CommonModeS21:
                    case MTEnum.MixedModeEnum.CommonModeS22:
                    case MTEnum.MixedModeEnum.DifferentialModeS11:
                    case MTEnum.MixedModeEnum.DifferentialModeS12:
                    case MTEnum.MixedModeEnum.DifferentialModeS21:
                    case MTEnum.MixedModeEnum.DifferentialModeS22:
                        // Doubling the reference impedance scales every impedance computed from it
                        // by two, for example Γ = 0 gives 100 Ω instead of 50 Ω.
                        traceImpedance = 2.0f * traceImpedance;
                        break;
                    case MTEnum.MixedModeEnum.InsertionLoss:
                    case MTEnum.MixedModeEnum.NEXT:
                    case MTEnum.MixedModeEnum.ConversionLoss:
                    case MTEnum.MixedModeEnum.CommonModeRejection:
                    case MTEnum.MixedModeEnum.PowerSum:
                    case MTEnum.MixedModeEnum.PSNEXT:
                    case MTEnum.MixedModeEnum.PSFEXT:
                    case MTEnum.MixedModeEnum.ELFEXT:
                    case MTEnum.MixedModeEnum.MCTL:
                    case MTEnum.MixedModeEnum.TCTL:
                    case MTEnum.MixedModeEnum.DifferentialSkew:
                    case MTEnum.MixedModeEnum.CommonSkew:
                    case MTEnum.MixedModeEnum.DifferentialMatching:
                    case MTEnum.MixedModeEnum.CommonMatching:
                    case MTEnum.MixedModeEnum.SkewSum:
                    case MTEnum.MixedModeEnum.SkewDifferential:
                    case MTEnum.MixedModeEnum.MatchingSum:
                    case MTEnum.MixedModeEnum.MatchingDifferential:
                        // Halving follows the same rule the other way, so Γ = 0 gives 25 Ω from a
                        // 50 Ω base.
                        traceImpedance = traceImpedance / 2.0f;
                        break;
                }
            }
            return traceImpedance;
        }

        /// <summary>
        /// Rescales the imaginary values already in FinalData into capacitance or inductance, in
        /// place and over the processed index range. Any graph type other than Inductance or Capacitance
        /// leaves the values untouched, and only the stored index range is updated.
        /// </summary>
        private void PerformLCConversion(MTEnum.GraphTypeEnum tpGraph)
        {
            try
            {
                List<float> realValues = FinalData[MTEnum.FinalDataEnum.RealValue];
                List<float> imagValues = FinalData[MTEnum.FinalDataEnum.ImagValue];
                int startIndex = StartProcessIndex;
                int stopIndex = StopProcessIndex;
                // Frequencies are in hertz; each processed index is mapped to a frequency through
                // FrequencyIndexes, so that table must cover StopProcessIndex.
                List<double> frequencies = ChannelComponents.FrequencyList;
                bool linear = DisplayDataErrorWarning();
                if (tpGraph == MTEnum.GraphTypeEnum.Inductance)
                {
                    double deltaW;
                    for (int i = startIndex; i <= stopIndex; i++)
                    {
                        // Dividing by 1e9 gives gigahertz, and the later division by 1e9 returns
                        // the result to henries, so the net value is X / (2πf). Example: X = 62.83
                        // Ω at 1 GHz gives 62.83 / 6.283 = 10, then 1e-8 H (10 nH).
                        deltaW = frequencies[channelComponents.FrequencyIndexes[i]] / 1e9;
                        // NaN entries and zero frequencies are left unchanged, which keeps the
                        // division by 2πf finite.
                        if ((!float.IsNaN(imagValues[i])) && (deltaW >= float.Epsilon))
                        {
                            imagValues[i] = (float)(imagValues[i] / (2.0 * Math.PI * deltaW));
                            imagValues[i] /= 1.0e9f;
                        }
                    }
                }
                else if (tpGraph == MTEnum.GraphTypeEnum.Capacitance)
                {
                    for (int i = startIndex; i <= stopIndex; i++)
                    {
                        double deltaW = frequencies[channelComponents.FrequencyIndexes[i]] / 1e9;
                        // Zero reactance is skipped as well as NaN and zero frequency, because the
                        // capacitance formula divides by |X|.
                        if ((!float.IsNaN(imagValues[i])) && (Math.Abs(imagValues[i])) >= float.Epsilon && (deltaW >= float.Epsilon))
                        {
                            // The factor 1/1000 with gigahertz makes the product 2πf|X| / 1e12,
                            // and the following division by 1e12 cancels it, so the value is 1 /
                            // (2πf|X|) in farads. Example: |X| = 159.15 Ω at 1 GHz gives 1 / 1.0 =
                            // 1, then 1e-12 F (1 pF). The sign of X is dropped, so the result is
                            // always non-negative.
                            imagValues[i] = (float)(1 / (2.0 * Math.PI / 1000.0 * deltaW * Math.Abs(imagValues[i])));
                            imagValues[i] /= 1.0e12f;
                        }
                    }
                }
                // The range is recorded whichever graph type was passed, even when no values
                // changed.
                FinalData.StartIndex = startIndex;
                FinalData.StopIndex = stopIndex;
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformLCConversion of GraphtypeConversion.cs", ex); }
        }

        /// <summary>
        /// Turns each reflection coefficient Γ in InOutDataAfterMFGC into impedance over the
        /// processing range of FinalData. The imaginary list always gets the reactance. The real
        /// list gets |Z| for ImpedanceMagnitude and the resistance otherwise. Gate data is
        /// converted in the same way when the gate condition holds.
        /// </summary>
        private void PerformImpedanceConversion()
        {
            try
            {
                // The reference impedance is read once before the loop, so a change to the trace's
                // mixed-mode type applies only on the next call.
                FloatComplex traceImpedance = GetAppropriateTraceImpedance();

                FloatComplex temp = new FloatComplex(1.0f, 0);
                List<float> realValues = FinalData[MTEnum.FinalDataEnum.RealValue];
                List<float> imagValues = FinalData[MTEnum.FinalDataEnum.ImagValue];
                ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> displayData = trace.InOutDataAfterMFGC;
                int start = StartProcessIndex;
                int stop = StopProcessIndex;
                bool errorDisplayed = DisplayDataErrorWarning();
                for (int i = start; i <= stop; i++)
                {
                    // Example: Γ = 0.2 + 0j with a 50 Ω reference gives 1.2 / 0.8 × 50 = 75 + 0j
                    // Ω. Γ = 1 makes the denominator zero.
                    temp = (IntMTConstants.OneComplex + displayData[i]) / (IntMTConstants.OneComplex - displayData[i]) * traceImpedance;
                    imagValues[i] = temp.Imag;

                    // GraphType is the control's current graph type, not a parameter, so the same
                    // loop serves both the impedance-magnitude and resistance displays.
                    if (GraphType == MTEnum.GraphTypeEnum.ImpedanceMagnitude)
                    {
                        realValues[i] = NMathFunctions.Sqrt(temp.Real * temp.Real + temp.Imag * temp.Imag);
                    }
                    else
                    {
                        realValues[i] = temp.Real;
                    }

                    // Only the real list is checked for NaN or infinity; the reactance written
                    // above is not.
                    CheckIfNaNOrInfinity(ref realValues, i, DataType.Data, errorDisplayed);
                }

                // The gate buffer is converted only while CalculateTDGate is set, and the flag is
                // cleared afterwards, so it is reconverted only after something sets the flag
                // again.
                if ((ParentTrace.HasGateShown) && (ParentTrace.CalculateTDGate) && trace.GateRawBuf.Count > 0)
                {
                    // The gate range is every display point (0..DisplayNumPoints−1) rather than
                    // the processing range, so GateRawBuf must hold at least DisplayNumPoints
                    // values.
                    PerformImpedanceGateConversion(0, processingParams.DisplayNumPoints - 1, GateData, trace.GateRawBuf);
                    SetCalculateTDGate(false);
                }

                FinalData.StartIndex = start;
                FinalData.StopIndex = stop;
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformImpedanceConversion of GraphtypeConversion.cs", ex); } 
        }

        /// <summary>
        /// Applies the same impedance formula and magnitude-or-resistance choice to a supplied raw
        /// buffer and data set, with no NaN or infinity check. It sets that set's StartIndex and
        /// StopIndex to the given bounds.
        /// </summary>
        private void PerformImpedanceGateConversion(int start, int stop, IFinalData inputData, List<FloatComplex> rawData)
        {
            try
            {
                FloatComplex traceImpedance = GetAppropriateTraceImpedance();

                FloatComplex temp = new FloatComplex(1.0f, 0);
                List<float> realValues = inputData[MTEnum.FinalDataEnum.RealValue];
                List<float> imagValues = inputData[MTEnum.FinalDataEnum.ImagValue];
                for (int i = start; i <= stop; i++)
                {
                    temp = (IntMTConstants.OneComplex + rawData[i]) / (IntMTConstants.OneComplex - rawData[i]) * traceImpedance;
                    imagValues[i] = temp.Imag;

                    if (GraphType == MTEnum.GraphTypeEnum.ImpedanceMagnitude)
                    {
                        realValues[i] = NMathFunctions.Sqrt(temp.Real * temp.Real + temp.Imag * temp.Imag);
                    }
                    else
                    {
                        realValues[i] = temp.Real;
                    }
                }
                inputData.StartIndex = start;
                inputData.StopIndex = stop;
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformImpedanceGateConversion of GraphtypeConversion.cs", ex); } 
        }

        /// <summary>
        /// The memory form of the inductance and capacitance rescaling works on MemoryData's stored
        /// imaginary values. The frequency list is indexed directly by i, without the
        /// FrequencyIndexes mapping used for live data.
        /// </summary>
        private void PerformMemoryLCConversion(MTEnum.GraphTypeEnum tpGraph)
        {
            try
            {
                List<float> realValues = MemoryData[MTEnum.FinalDataEnum.RealValue];
                List<float> imagValues = MemoryData[MTEnum.FinalDataEnum.ImagValue];

                int startIndex = 0;
                // The range covers the whole memory buffer. When the buffer is longer than the
                // real list, the stop index is reduced to MemoryData.Count − 1.
                int stopIndex = this.MemoryInOutBuf.Count - 1;
                if (stopIndex > realValues.Count - 1)
                {
                    stopIndex = this.MemoryData.Count - 1;
                }
                List<double> frequencies = ChannelComponents.FrequencyList;
                bool linear = DisplayDataErrorWarning();
                if (tpGraph == MTEnum.GraphTypeEnum.Inductance)
                {
                    double deltaW;
                    for (int i = startIndex; i <= stopIndex; i++)
                    {
                        // The unit handling matches the live version: f/1e9, then a divide by 1e9,
                        // giving X / (2πf) in henries.
                        deltaW = frequencies[i] / 1e9;
                        if ((!float.IsNaN(imagValues[i])) && (deltaW >= float.Epsilon))
                        {
                            imagValues[i] = (float)(imagValues[i] / (2.0 * Math.PI * deltaW));
                            imagValues[i] /= 1.0e9f;

                        }
                    }
                }
                else if (tpGraph == MTEnum.GraphTypeEnum.Capacitance)
                {
                    for (int i = startIndex; i <= stopIndex; i++)
                    {
                        double deltaW = frequencies[i] / 1e9;
                        // Only NaN and zero frequency are screened here; the reactance value
                        // itself is not tested before it is used as a divisor.
                        if ((!float.IsNaN(imagValues[i])) && (deltaW >= float.Epsilon))
                        {
                            // Same arithmetic as the live branch: 1 / (2πf|X|) in farads after the
                            // 1/1000 and 1e12 scaling.
                            imagValues[i] = (float)(1 / (2.0 * Math.PI / 1000.0 * deltaW * Math.Abs(imagValues[i])));
                            imagValues[i] /= 1.0e12f;
                        }
                    }
                }
                MemoryData.StartIndex = startIndex;
                MemoryData.StopIndex = stopIndex;
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformMemoryImpedanceConversion of GraphtypeConversion.cs", ex); } 
        }

        /// <summary>
        /// Converts the memory buffer's reflection coefficients into impedance in MemoryData, using
        /// the same reference impedance and formula as the live conversion. There is no gate step.
        /// </summary>
        private void PerformMemoryImpedanceConversion()
        {
            try
            {
                FloatComplex traceImpedance = GetAppropriateTraceImpedance();

                FloatComplex temp = new FloatComplex(1.0f, 0);
                List<float> realValues = MemoryData[MTEnum.FinalDataEnum.RealValue];
                List<float> imagValues = MemoryData[MTEnum.FinalDataEnum.ImagValue];
                List<FloatComplex> memRawData = MemoryInOutBuf;
                int startIndex = 0;
                // The stop index is clamped in the same way as in the memory L/C conversion.
                int stopIndex = MemoryInOutBuf.Count - 1;
                if (stopIndex > realValues.Count - 1)
                {
                    stopIndex = this.MemoryData.Count - 1;
                }
                bool linear = DisplayDataErrorWarning();
                for (int i = startIndex; i <= stopIndex; i++)
                {
                    temp = (IntMTConstants.OneComplex + memRawData[i]) / (IntMTConstants.OneComplex - memRawData[i]) * traceImpedance;
                    // The resistance is always written first; for ImpedanceMagnitude it is then
                    // overwritten by |Z|.
                    realValues[i] = temp.Real;
                    imagValues[i] = temp.Imag;

                    if (GraphType == MTEnum.GraphTypeEnum.ImpedanceMagnitude)
                    {
                        realValues[i] = NMathFunctions.Sqrt(temp.Real * temp.Real + temp.Imag * temp.Imag);
                    }
                    // Only the real list is checked here, and the memory data type is passed.
                    CheckIfNaNOrInfinity(ref realValues, i, DataType.MemoryData, linear);
                }

                MemoryData.StartIndex = startIndex;
                MemoryData.StopIndex = stopIndex;
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformMemoryImpedanceConversion of GraphtypeConversion.cs", ex); } 
        }

        /// <summary>
        /// Computes SWR = |(1+|Γ|)/(1−|Γ|)| for each processed point into FinalData's real list. It
        /// converts gate data when the gate condition holds, and then fires the data-ready event
        /// for the range.
        /// </summary>
        private void PerformSwrConversion()
        {
            try
            {
                List<float> realValues = FinalData[MTEnum.FinalDataEnum.RealValue];
                ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> displayData = trace.InOutDataAfterMFGC;
                int start = StartProcessIndex;
                int stop = StopProcessIndex;
                bool errorDisplayed = DisplayDataErrorWarning();
                for (int i = start; i <= stop; i++)
                {
                    // |Γ| is taken as the modulus of the complex value, sqrt(re² + im²).
                    float mag = NMathFunctions.Sqrt(displayData[i].Real * displayData[i].Real + displayData[i].Imag * displayData[i].Imag);
                    // Example: |Γ| = 0.2 gives 1.2 / 0.8 = 1.5. |Γ| = 1 divides by zero, and the
                    // check below sees the non-finite result. The absolute value keeps |Γ| > 1
                    // positive: |Γ| = 3 gives 4 / −2, reported as 2.
                    realValues[i] = NMathFunctions.FloatAbsFunction((1 + mag) / (1 - mag));

                    CheckIfNaNOrInfinity(ref realValues, i, DataType.Data, errorDisplayed);
                }

                if ((ParentTrace.HasGateShown) && (ParentTrace.CalculateTDGate) && trace.GateRawBuf.Count > 0)
                {
                    PerformSwrGateConversion(0, processingParams.DisplayNumPoints - 1, GateData, trace.GateRawBuf);
                    SetCalculateTDGate(false);
                }

                // The index range is stored before the event fires, so listeners see the updated
                // StartIndex and StopIndex.
                FinalData.StartIndex = start;
                FinalData.StopIndex = stop;
                (FinalData as FinalData).FireDataReadyEvent(realValues, start, stop);
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformSwrConversion of GraphtypeConversion.cs", ex); } 
        }

        /// <summary>
        /// Writes SWR from a supplied raw buffer into the given data set's real list over
        /// start..stop, without the NaN or infinity check, and records that range.
        /// </summary>
        private void PerformSwrGateConversion(int start, int stop, IFinalData inputData, List<FloatComplex> rawData)
        {
            try
            {
                List<float> realValues = inputData[MTEnum.FinalDataEnum.RealValue];
                for (int i = start; i <= stop; i++)
                {
                    float mag = NMathFunctions.Sqrt(rawData[i].Real * rawData[i].Real + rawData[i].Imag * rawData[i].Imag);
                    realValues[i] = NMathFunctions.FloatAbsFunction((1 + mag) / (1 - mag));
                }
                inputData.StartIndex = start;
                inputData.StopIndex = stop;
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformSwrGateConversion of GraphtypeConversion.cs", ex); } 
        }

        /// <summary>
        /// Memory SWR covers MemoryInOutBuf from 0 to its last element and writes MemoryData's real
        /// list at the same indices.
        /// </summary>
        private void PerformMemorySwrConversion()
        {
            try
            {
                List<float> realValues = MemoryData[MTEnum.FinalDataEnum.RealValue];
                List<FloatComplex> inMemData = MemoryInOutBuf;
                int startIndex = 0;
                // Unlike the other memory conversions, this stop index is not reduced to the
                // length of the real list.
                int stopIndex = MemoryInOutBuf.Count - 1;
                bool linear=DisplayDataErrorWarning();
                for (int i = startIndex; i <= stopIndex; i++)
                {
                    float mag = NMathFunctions.Sqrt(inMemData[i].Real * inMemData[i].Real + inMemData[i].Imag * inMemData[i].Imag);
                    realValues[i] = NMathFunctions.FloatAbsFunction((1 + mag) / (1 - mag));
                    CheckIfNaNOrInfinity(ref realValues, i, DataType.MemoryData, linear);
                }
                MemoryData.StartIndex = startIndex;
                MemoryData.StopIndex = stopIndex;
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformMemorySwrConversion of GraphtypeConversion.cs", ex); } 
        }

        /// <summary>
        /// Copies the real part of each processed point into FinalData. It converts gate data when
        /// the gate condition holds and fires the data-ready event for the real list.
        /// </summary>
        private void PerformRealConversion()
        {
            try
            {
                List<float> realValues = FinalData[MTEnum.FinalDataEnum.RealValue];
                ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> displayData = trace.InOutDataAfterMFGC;
                int start = StartProcessIndex;
                int stop = StopProcessIndex;
                bool errorDisplayed = DisplayDataErrorWarning();
                for (int i = start; i <= stop; i++)
                {
                    realValues[i] = displayData[i].Real;
                    CheckIfNaNOrInfinity(ref realValues, i, DataType.Data, errorDisplayed);
                }

                if ((ParentTrace.HasGateShown) && (ParentTrace.CalculateTDGate) && trace.GateRawBuf.Count > 0)
                {
                    PerformRealGateConversion(0, processingParams.DisplayNumPoints - 1, GateData, trace.GateRawBuf);
                    // Here the flag is cleared by setting the property directly rather than
                    // through SetCalculateTDGate as the other live conversions do.
                    ParentTrace.CalculateTDGate = false;
                }

                FinalData.StartIndex = start;
                FinalData.StopIndex = stop; 
                (FinalData as FinalData).FireDataReadyEvent(realValues, start, stop);
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformRealConversion of GraphtypeConversion.cs", ex); } 
        }

        /// <summary>
        /// Copies the real parts of a supplied raw buffer into the given set over start..stop and
        /// records that range.
        /// </summary>
        private void PerformRealGateConversion(int start, int stop, IFinalData inputData, List<FloatComplex> rawData)
        {
            try
            {
                List<float> realValues = inputData[MTEnum.FinalDataEnum.RealValue];
                for (int i = start; i <= stop; i++)
                {
                    realValues[i] = rawData[i].Real;
                }
                inputData.StartIndex = start;
                inputData.StopIndex = stop;
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformRealGateConversion of GraphtypeConversion.cs", ex); } 
        }

        /// <summary>
        /// Returns the real part of the point at the truncated index. It reads the memory raw
        /// buffer when useMem is set and the live display buffer otherwise. Example: index 3.7
        /// reads point 3.
        /// </summary>
        private float GetRealValue(float index, IFinalData data, bool useMem)
        {
            float val = 0f;
            // The bound is taken from the supplied data's real list, while the value comes from
            // the trace buffer, so both must be at least as long. An index at or beyond the bound
            // returns 0.
            if ((int)index < data.RealValues.Count)
            {
                int indexInt = (int)index;
                ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> displayData = trace.InOutDataAfterMFGC;
                if (useMem)
                {
                    displayData = trace.MemoryRawBuf;
                }
                val = displayData[indexInt].Real;

            }
            return val;
        }

        /// <summary>
        /// Like GetRealValue but keeps the fractional index and lets GetInterpolatedMrkrValue
        /// interpolate. The true flag is the one the imaginary variant passes as false.
        /// </summary>
        private float GetRealInterpolatedValue(float index, IFinalData data, bool useMem)
        {
            float val = 0f;
            if ((int)index < data.RealValues.Count)
            {
                ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> displayData = trace.InOutDataAfterMFGC;
                if (useMem)
                {
                    displayData = trace.MemoryRawBuf;
                }
                val = GetInterpolatedMrkrValue(index, displayData, true);
            }
            return val;
        }

        /// <summary>
        /// Copies the memory buffer's real parts into MemoryData's real list, checking each value
        /// for NaN or infinity.
        /// </summary>
        private void PerformMemoryRealConversion()
        {
            try
            {
                List<float> realValues = MemoryData[MTEnum.FinalDataEnum.RealValue];
                List<FloatComplex> inMemData = MemoryInOutBuf;
                int startIndex = 0;
                int stopIndex = MemoryInOutBuf.Count - 1;
                // Clamps to the real list so a memory buffer longer than the display data does not
                // index past its end.
                if ( stopIndex > realValues.Count-1)
                {
                    stopIndex = realValues.Count - 1;
                }
                bool linear=DisplayDataErrorWarning();
                for (int i = startIndex; i <= stopIndex; i++)
                {
                    realValues[i] = inMemData[i].Real;
                    CheckIfNaNOrInfinity(ref realValues, i, DataType.MemoryData, linear);
                }
                MemoryData.StartIndex = startIndex;
                MemoryData.StopIndex = stopIndex;
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformMemoryRealConversion of GraphtypeConversion.cs", ex); } 
        }

        /// <summary>
        /// Copies the imaginary part of each processed point into FinalData. It converts gate data
        /// when the gate condition holds and fires the data-ready event with the imaginary list.
        /// </summary>
        private void PerformImagConversion()
        {
            try
            {
                List<float> imagValues = FinalData[MTEnum.FinalDataEnum.ImagValue];
                ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> displayData = trace.InOutDataAfterMFGC;
                int start = StartProcessIndex;
                int stop = StopProcessIndex;
                bool errorDisplayed = DisplayDataErrorWarning();
                for (int i = start; i <= stop; i++)
                {
                    imagValues[i] = displayData[i].Imag;
                    CheckIfNaNOrInfinity(ref imagValues, i, DataType.Data, errorDisplayed);
                }

                if ((ParentTrace.HasGateShown) && (ParentTrace.CalculateTDGate) && trace.GateRawBuf.Count > 0)
                {
                    PerformImagGateConversion(0, processingParams.DisplayNumPoints - 1, GateData, trace.GateRawBuf);
                    SetCalculateTDGate(false);
                }

                FinalData.StartIndex = start;
                FinalData.StopIndex = stop;
                (FinalData as FinalData).FireDataReadyEvent(imagValues, start, stop);
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformImagConversion of GraphtypeConversion.cs", ex); } 
        }

        /// <summary>
        /// Copies the imaginary parts of a supplied raw buffer into the given set over start..stop
        /// and records that range.
        /// </summary>
        private void PerformImagGateConversion(int start, int stop, IFinalData inputData, List<FloatComplex> rawData)
        {
            try
            {
                List<float> imagValues = inputData[MTEnum.FinalDataEnum.ImagValue];
                for (int i = start; i <= stop; i++)
                {
                    imagValues[i] = rawData[i].Imag;
                }
                inputData.StartIndex = start;
                inputData.StopIndex = stop;
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformImagGateConversion of GraphtypeConversion.cs", ex); } 
        }

        /// <summary>
        /// Imaginary counterpart of GetRealValue: the index is truncated, bounded by the supplied
        /// data's imaginary list, and out-of-range indexes return 0.
        /// </summary>
        private float GetImagValue(float index, IFinalData data, bool useMem)
        {
            float val = 0f;
            if ((int)index < data.ImagValue.Count)
            {
                int indexInt = (int)index;
                ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> displayData = trace.InOutDataAfterMFGC;
                if(useMem)
                {
                    displayData = trace.MemoryRawBuf;
                }
                val = displayData[indexInt].Imag;
            }
            return val;
        }

        /// <summary>
        /// Imaginary counterpart of GetRealInterpolatedValue, passing false to
        /// GetInterpolatedMrkrValue.
        /// </summary>
        private float GetImagInterpolatedValue(float index, IFinalData data, bool useMem)
        {
            float val = 0f;
            if ((int)index < data.ImagValue.Count)
            {
                ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> displayData = trace.InOutDataAfterMFGC;
                if (useMem)
                {
                    displayData = trace.MemoryRawBuf;
                }
                val = GetInterpolatedMrkrValue(index, displayData, false);
            }
            return val;
        }

        /// <summary>
        /// Copies memory imaginary parts into MemoryData, with the stop index clamped to the
        /// imaginary list's length.
        /// </summary>
        private void PerformMemoryImagConversion()
        {
            try
            {
                List<float> imagValues = MemoryData[MTEnum.FinalDataEnum.ImagValue];
                List<FloatComplex> inMemData = MemoryInOutBuf;
                int startIndex = 0;
                int stopIndex = MemoryInOutBuf.Count - 1;
                if (stopIndex > imagValues.Count-1 )
                {
                    stopIndex = imagValues.Count - 1;
                }
                bool linear=DisplayDataErrorWarning();
                for (int i = startIndex; i <= stopIndex; i++)
                {
                    imagValues[i] = inMemData[i].Imag;
                    CheckIfNaNOrInfinity(ref imagValues, i, DataType.MemoryData, linear);
                }
                MemoryData.StartIndex = startIndex;
                MemoryData.StopIndex = stopIndex;
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformMemoryImagConversion of GraphtypeConversion.cs", ex); } 
        }

        /// <summary>
        /// Fills both the real and imaginary lists of FinalData from the same points, checking each
        /// list separately. It converts gate data for both parts when the gate condition holds. No
        /// data-ready event is fired here.
        /// </summary>
        private void PerformRealAndImagConversion()
        {
            try
            {
                List<float> realValues = FinalData[MTEnum.FinalDataEnum.RealValue];
                List<float> imagValues = FinalData[MTEnum.FinalDataEnum.ImagValue];
                ITrace trace = ChannelComponents.TraceCollection[(int)TraceNum];
                List<FloatComplex> displayData = trace.InOutDataAfterMFGC;
                int start = StartProcessIndex;
                int stop = StopProcessIndex;
                bool errorDisplayed = DisplayDataErrorWarning();
                for (int i = start; i <= stop; i++)
                {
                    realValues[i] = displayData[i].Real;
                    imagValues[i] = displayData[i].Imag;
                    CheckIfNaNOrInfinity(ref realValues, i, DataType.Data, errorDisplayed);
                    CheckIfNaNOrInfinity(ref imagValues, i, DataType.Data, errorDisplayed);
                }

                if ((ParentTrace.HasGateShown) && (ParentTrace.CalculateTDGate) && trace.GateRawBuf.Count > 0)
                {
                    PerformRealAndImagGateConversion(0, processingParams.DisplayNumPoints - 1, GateData, trace.GateRawBuf);
                    SetCalculateTDGate(false);
                }

                FinalData.StartIndex = start;
                FinalData.StopIndex = stop;
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformRealAndImagConversion of GraphtypeConversion.cs", ex); } 
        }

        /// <summary>
        /// Copies both parts of a supplied raw buffer into the given set over start..stop and
        /// records that range.
        /// </summary>
        private void PerformRealAndImagGateConversion(int start, int stop, IFinalData inputData, List<FloatComplex> rawData)
        {
            try
            {
                List<float> realValues = inputData[MTEnum.FinalDataEnum.RealValue];
                List<float> imagValues = inputData[MTEnum.FinalDataEnum.ImagValue];
                for (int i = start; i <= stop; i++)
                {
                    realValues[i] = rawData[i].Real;
                    imagValues[i] = rawData[i].Imag;
                }
                inputData.StartIndex = start;
                inputData.StopIndex = stop;
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformRealAndImagGateConversion of GraphtypeConversion.cs", ex); } 
        }

        /// <summary>
        /// Memory form of the real-and-imaginary copy. The stop index is clamped to the real list's
        /// length only, so the imaginary list is expected to be at least as long.
        /// </summary>
        private void PerformMemoryRealAndImagConversion()
        {
            try
            {
                List<float> realValues = MemoryData[MTEnum.FinalDataEnum.RealValue];
                List<float> imagValues = MemoryData[MTEnum.FinalDataEnum.ImagValue];
                List<FloatComplex> inMemData = MemoryInOutBuf;
                int startIndex = 0;
                int stopIndex = MemoryInOutBuf.Count - 1;
                if (stopIndex > realValues.Count-1)
                {
                    stopIndex = realValues.Count - 1;
                }
                bool linear=DisplayDataErrorWarning();
                for (int i = startIndex; i <= stopIndex; i++)
                {
                    realValues[i] = inMemData[i].Real;
                    imagValues[i] = inMemData[i].Imag;
                    CheckIfNaNOrInfinity(ref realValues, i, DataType.MemoryData, linear);
                    CheckIfNaNOrInfinity(ref imagValues, i, DataType.MemoryData, linear);
                }
                MemoryData.StartIndex = startIndex;
                MemoryData.StopIndex = stopIndex;
            }
            catch (Exception ex) { MtELWrapper.WriteErrorToEventLog("Error in PerformMemoryRealAndImagConversion of GraphtypeConversion.cs", ex); } 
        }

        #endregion
    }
}
