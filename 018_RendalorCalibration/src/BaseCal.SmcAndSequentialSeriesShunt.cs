/*
 * Turns a trace's frequency-domain data into gated time-domain results and keeps intermediate
 * arrays in a per-trace store, keyed by a name plus the trace number. CreateSmcInit has to run
 * first: it stores the sweep frequencies (TDFREQ), the adjusted frequencies (TDROTFREQ) and a
 * range window. PerformSmcFirstPass reads these to build a dB magnitude check trace. PerformSmc
 * calls CreateSmcGate to build and store the gate, window and precomputed calibration vectors,
 * then reads them back and applies them to the data. Each step picks a path with the same test:
 * dispersive for Coax or SPFin lines or non-uniform segment sweeps, otherwise low-pass for
 * harmonic sweeps, otherwise band-pass, and the _old pair covers only the dispersive and band-pass
 * paths. Two more methods remove a line delay from a measured reflection and model it as a series
 * impedance or shunt admittance, filling symmetric two-port S-parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Base calibration class.
    /// </summary>
    public partial class BaseCal
    {
        #region Cal Methods
        /// <summary>
        /// Older gated-correction entry point: it rebuilds the gate through CreateSmcGate_old, then
        /// applies the stored band-pass FGT window, gate, gate impedance and calibration vector to
        /// the trace, using the dispersive call with TDROTFREQ or the plain one with TDFREQ.
        /// myOutBuffer is written by index, so it must already hold at least n entries; any
        /// exception, including a failed store read, surfaces as a CalException with a fixed
        /// message.
        /// </summary>
        public void PerformSmc_old(ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace, List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer, TDSparamType mySparamType)
        {
            try
            {
                // n comes from the current sweep, not from the buffer sizes, so myInBuffer must
                // hold at least n points.
                int n = channelAccessPoint.FrequencySweep.NumPoints;

                int failedPts;
                DoubleComplexVector NwData = new DoubleComplexVector(n);

                for (int cnt = 0; cnt < n; cnt++)
                {
                    // A NaN point is replaced by 1+0j so that one invalid sample does not carry
                    // NaN into the transform; valid points are widened from float to double.
                    if (float.IsNaN(myInBuffer[cnt].Real) || float.IsNaN(myInBuffer[cnt].Imag))
                    {
                        NwData[cnt] = new DoubleComplex(1f, 0f);
                    }
                    else
                    {
                        NwData[cnt] = (DoubleComplex)myInBuffer[cnt];
                    }
                }

                // Must run before the reads below, because it writes the FGT*BP entries for this
                // trace that are fetched next.
                CreateSmcGate_old(mtTD, myTrip, myTrace, mySparamType);

                double rangeStart = mtTD.RangeSetup.Start;
                double rangeStop = mtTD.RangeSetup.Stop;
                double gateStart = mtTD.GateSetup.Start;
                double gateStop = mtTD.GateSetup.Stop;
                bool notch = mtTD.GateSetup.Notch;

                DoubleVector BPWindow = DataOutDV("FGTBPWINDOW" + myTrace);
                double[] gate = new double[n];
                gate = DataOutDBL("FGTGATEBP" + myTrace);

                DoubleComplexVector gateImpedance = (DoubleComplexVector)DataOut("TDGATEIMPEDBP" + myTrace);
                DoubleComplexVector fgtCal = (DoubleComplexVector)DataOut("FGTCALBP" + myTrace);
                DoubleComplexVector NewSParam = new DoubleComplexVector();

                IReferencePlane refPlane = channelAccessPoint.ReferencePlane;
                LineType lineType = refPlane.LineType;
                // Dispersive path: Coax or SPFin lines, or a segment sweep with non-uniform
                // spacing, use the adjusted TDROTFREQ frequencies; this test must match the one in
                // CreateSmcGate_old so that the stored vectors were built for the same path.
                if ((lineType == LineType.Coax) || (lineType == LineType.SPFin)
                    || ((channelAccessPoint.ActiveSweepType == SweepTypeEnum.Segment) && !m_isUniform))
                {
                    double[] rotFreq = new double[n];
                    rotFreq = DataOutDBL("TDROTFREQ" + myTrace);
                    myTD.calcBandPassFGT_Fast_Disp(n, mySparamType, myTrip, ref rotFreq, NwData,
                        rangeStart, rangeStop, gateStart, gateStop, notch, ref BPWindow, ref gate,
                        gateImpedance, fgtCal, out failedPts, out NewSParam);
                }
                else
                {
                    double[] freq = new double[n];
                    freq = DataOutDBL("TDFREQ" + myTrace);
                    myTD.calcBandPassFGT_Fast(n, mySparamType, myTrip, ref freq, NwData,
                        rangeStart, rangeStop, gateStart, gateStop, notch, ref BPWindow, ref gate,
                        gateImpedance, fgtCal, out failedPts, out NewSParam);
                }

                // Move the result into the output buffer
                for (int cnt = 0; cnt < n; cnt++)
                {
                    // Results are narrowed back to single precision; only the first n entries of
                    // NewSParam are copied.
                    myOutBuffer[cnt] = new FloatComplex((float)NewSParam[cnt].Real, (float)NewSParam[cnt].Imag);
                }
            }
            catch
            {
                throw new CalException("BaseCal.PerformSmc: Problem in cal class");
            }
        }

        /// <summary>
        /// Older gate builder: it computes frequencies straight from the channel, builds a
        /// band-pass gate and saves it as TDGATEBP, then builds the FGT window, gate and
        /// calibration vector for the dispersive or band-pass path and saves them under
        /// FGTBPWINDOW, FGTGATEBP, FGTCALBP and TDGATEIMPEDBP for PerformSmc_old.
        /// </summary>
        private void CreateSmcGate_old(ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace, TDSparamType mySparamType)
        {
            try
            {
                int n = channelAccessPoint.FrequencySweep.NumPoints;

                double[] freq = new double[n];
                for (int cnt = 0; cnt < n; cnt++)
                {
                    // FrequencyIndexes maps each sweep point to its entry in FrequencyList, so
                    // freq[cnt] is the frequency of point cnt in sweep order.
                    freq[cnt] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[cnt]];
                }

                double rangeStart = mtTD.RangeSetup.Start;
                double rangeStop = mtTD.RangeSetup.Stop;
                TDWindowShapeEnum rangeShape = mtTD.RangeSetup.Shape;
                double gateStart = mtTD.GateSetup.Start;
                double gateStop = mtTD.GateSetup.Stop;
                bool gateNotch = mtTD.GateSetup.Notch;
                TDGateShapeEnum gateShape = mtTD.GateSetup.Shape;

                int failedPts = 0;
                double[] gate;
                DoubleComplexVector gateImpedance;
                // The gate from this call is saved only as TDGATEBP; gate and gateImpedance are
                // both overwritten later by the FGT gate calls.
                myTD.CreateBandPassGate_Fast(n, myTrip, freq, rangeStart, rangeStop, gateStart, gateStop, gateNotch, rangeShape, gateShape, out failedPts, out gate, out gateImpedance, mtTD.GateSetup);

                // Save the gate---it is different for segment mode
                NewDataIn("TDGATEBP" + myTrace, ref gate);

                List<double> bpWindow = new List<double>();
                // Create the FGT BP Window
                DoubleComplexVector fgtCal;
                IReferencePlane refPlane = channelAccessPoint.ReferencePlane;
                LineType lineType = refPlane.LineType;
                if ((lineType == LineType.SPFin) || (lineType == LineType.Coax)
                    || ((channelAccessPoint.ActiveSweepType == SweepTypeEnum.Segment) && !m_isUniform))
                {
                    // Use the equivalent permittivity calculation
                    myTD.calcBandPassFGTWindowDispL(n, rangeShape, out failedPts, bpWindow);
                    // The window is filled into a List and read back from the store as a
                    // DoubleVector further down, so the store round trip also supplies the vector
                    // type the precompute call takes.
                    this.NewDataIn("FGTBPWINDOW" + myTrace, bpWindow);

                    // We need the awtd gate
                    myTD.calcBPFGT_GateDisp(n, freq, gateStart, gateStop, gateNotch, rangeShape, gateShape,
                        out gate, out gateImpedance, mtTD.GateSetup);

                    // back to using assumed Zo
                    for (int i = 0; i < gateImpedance.Length; i++)
                    {
                        // Every gate impedance point is reset to 0+0j after the gate call, so the
                        // TDGATEIMPEDBP entry is all zeros whatever calcBPFGT_GateDisp returned.
                        gateImpedance[i] = new DoubleComplex(0f, 0f);
                    }

                    // Use the rotated freq
                    double[] rotFreq = new double[n];
                    // TDROTFREQ must already have been stored by CreateSmcInit for this trace.
                    rotFreq = DataOutDBL("TDROTFREQ" + myTrace);
                    DoubleVector window = DataOutDV("FGTBPWINDOW" + myTrace);
                    myTD.calcBandPassFGT_Fast_Pre_Disp(n, mySparamType, myTrip, rotFreq, rangeStart,
                        rangeStop, gateStart, gateStop, gateNotch, window, gate, out failedPts, out fgtCal);

                    //save data
                    NewDataIn("FGTGATEBP" + myTrace, ref gate);
                    // These keys are the ones PerformSmc_old reads back, so renaming any of them
                    // here breaks the correction step.
                    NewDataIn("FGTCALBP" + myTrace, fgtCal);
                    NewDataIn("TDGATEIMPEDBP" + myTrace, gateImpedance);
                }
                else
                {
                    // Non-dispersive path: same sequence as above, but with the plain window and
                    // gate routines and the sweep frequencies instead of TDROTFREQ.
                    myTD.calcBandPassFGTWindowL(n, rangeShape, out failedPts, bpWindow);
                    NewDataIn("FGTBPWINDOW" + myTrace, bpWindow);

                    // We need the awtd gate
                    myTD.calcBPFGT_Gate(n, freq, gateStart, gateStop, gateNotch, rangeShape, gateShape, out gate, out gateImpedance, mtTD.GateSetup);

                    // back to using assumed Zo
                    for (int i = 0; i < gateImpedance.Length; i++)
                    {
                        gateImpedance[i] = new DoubleComplex(0f, 0f);
                    }

                    DoubleVector window = DataOutDV("FGTBPWINDOW" + myTrace);
                    myTD.calcBandPassFGT_Fast_Pre(n, mySparamType, myTrip, freq, rangeStart,
                        rangeStop, gateStart, gateStop, gateNotch, window, gate, out failedPts, out fgtCal);

                    //save data
                    NewDataIn("FGTGATEBP" + myTrace, ref gate);
                    NewDataIn("FGTCALBP" + myTrace, fgtCal);
                    NewDataIn("TDGATEIMPEDBP" + myTrace, gateImpedance);
                }
            }
            catch
            {
                throw new CalException("BaseCal.CreateSmcGate: Problem in cal class");
            }
        }

        /// <summary>
        /// Sets up the per-trace data that the other steps read. It stores the sweep frequencies as
        /// TDFREQ, the adjusted list as TDROTFREQ, and a range window as TDBPWINDOW or TDLPWINDOW.
        /// Call it for a trace before PerformSmcFirstPass, PerformSmc or CreateSmcGate. The line
        /// type and sweep mode should not change in between, since each of those methods repeats
        /// the path test to choose which keys to read.
        /// </summary>
        public void CreateSmcInit(ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace, TDSparamType mySparamType)
        {
            try
            {
                int n = channelAccessPoint.FrequencySweep.NumPoints;

                double[] freq = new double[n];
                for (int cnt = 0; cnt < n; cnt++)
                {
                    freq[cnt] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[cnt]];
                }
                NewDataIn("TDFREQ" + myTrace, ref freq);

                // A second copy is built as a List; its contents after getAdjustedFrequency are
                // what become TDROTFREQ, while freq stays the unadjusted TDFREQ.
                List<double> freqlist = new List<double>(n);
                for (int cnt = 0; cnt < n; cnt++)
                {
                    freqlist.Add(channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[cnt]]);
                }
                // Check for segments---some will have uniform steps
                if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.Segment)
                {
                    // Only segment sweeps are tested here; for other sweep types the uniform flag
                    // keeps whatever value it already had.
                    isUniform = testForUniformFreqList(freqlist);
                }

                // Adjust the frequency list
                getAdjustedFrequency(freqlist);
                double[] rotFreq = freqlist.ToArray();
                NewDataIn("TDROTFREQ" + myTrace, ref rotFreq);

                // The initial range window always uses NORMAL shape, not mtTD.RangeSetup.Shape;
                // the gate builders use the configured shape for the FGT windows.
                TDWindowShapeEnum rangeShape = TDWindowShapeEnum.NORMAL;
                int failedPts;
                List<double> bpWindow = new List<double>();
                List<double> lpWindow = new List<double>();

                IReferencePlane refPlane = channelAccessPoint.ReferencePlane;
                LineType lineType = refPlane.LineType;
                // The dispersive cases are checked before the harmonic flag, so a harmonic sweep
                // on a Coax line still gets a band-pass window; PerformSmcFirstPass makes the same
                // choice when reading it back.
                if ((lineType == LineType.SPFin) || (lineType == LineType.Coax)
                    || ((channelAccessPoint.ActiveSweepType == SweepTypeEnum.Segment) && !m_isUniform))
                {
                    myTD.calcBandPassWindowL(n, rangeShape, out failedPts, bpWindow);
                    this.NewDataIn("TDBPWINDOW" + myTrace, bpWindow);
                }
                else if (mtTD.IsHarmonicSweep)
                {
                    myTD.calcLowPassWindowL(n, rangeShape, out failedPts, lpWindow);
                    this.NewDataIn("TDLPWINDOW" + myTrace, lpWindow);
                }
                else
                {
                    myTD.calcBandPassWindowL(n, rangeShape, out failedPts, bpWindow);
                    this.NewDataIn("TDBPWINDOW" + myTrace, bpWindow);
                }
            }
            catch
            {
                throw new CalException("BaseCal.CreateSmcInit: Problem in cal class");
            }
        }

        /// <summary>
        /// Produces an ungated check trace: it transforms the data over the range setup with the
        /// window stored by CreateSmcInit and appends n dB magnitudes to mySmcCheckOutBuffer. The
        /// buffer is appended to, not indexed, so it should be empty on entry. n must be at least
        /// 2, otherwise the final duplicate read fails and a CalException is thrown.
        /// </summary>
        public void PerformSmcFirstPass(ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace, List<FloatComplex> myInBuffer, List<float> mySmcCheckOutBuffer, TDSparamType sparamType)
        {
            try
            {
                int n = channelAccessPoint.FrequencySweep.NumPoints;
                DoubleComplexVector NwData = new DoubleComplexVector(n);

                // Get the Frequency List
                double[] freq = new double[n];
                // TDFREQ serves the harmonic and band-pass paths; the dispersive path reads
                // TDROTFREQ instead.
                freq = DataOutDBL("TDFREQ" + myTrace);

                for (int cnt = 0; cnt < n; cnt++)
                {
                    if (float.IsNaN(myInBuffer[cnt].Real) || float.IsNaN(myInBuffer[cnt].Imag))
                    {
                        NwData[cnt] = new DoubleComplex(1f, 0f);
                    }
                    else
                    {
                        NwData[cnt] = (DoubleComplex)myInBuffer[cnt];
                    }
                }

                TDSparamType localSparamType = sparamType;
                double localRangeStart = mtTD.RangeSetup.Start;
                double localRangeStop = mtTD.RangeSetup.Stop;

                int failedPts;
                DoubleComplexVector result = new DoubleComplexVector(n);
                // Are we in Segment mode?  Need TDROTFREQ for calculations
                IReferencePlane refPlane = channelAccessPoint.ReferencePlane;
                LineType lineType = refPlane.LineType;
                if ((lineType == LineType.SPFin) || (lineType == LineType.Coax)
                    || ((channelAccessPoint.ActiveSweepType == SweepTypeEnum.Segment) && !m_isUniform))
                {
                    DoubleVector windowData = DataOutDV("TDBPWINDOW" + myTrace);
                    // Use the rotated freq
                    double[] rotFreq = new double[n];
                    rotFreq = DataOutDBL("TDROTFREQ" + myTrace);
                    myTD.calcBandPassDisp(n, localSparamType, myTrip, ref rotFreq, NwData, localRangeStart, localRangeStop,
                    ref windowData, out failedPts, out result);
                }
                else if (mtTD.IsHarmonicSweep == true)
                {
                    //TDBackward4: Add lowpass term to smcCheck
                    DoubleVector windowData = DataOutDV("TDLPWINDOW" + myTrace);
                    TDDCTerm lowPassDCTerm = mtTD.RangeSetup.DCTerm;
                    double rangeOtherValue = mtTD.RangeSetup.OtherValue;
                    DoubleComplex newsParamVal;
                    if (lowPassDCTerm == TDDCTerm.OTHER)
                    {
                        // With an OTHER DC term, the given DC impedance is turned into a
                        // reflection coefficient (Z - Zref)/(Z + Zref); for example, 100 ohm
                        // against a 50 ohm reference gives 50/150 = 0.333, which is passed to
                        // DCValue before the transform.
                        newsParamVal = (DoubleComplex)((rangeOtherValue - RefImpedance) / (rangeOtherValue + RefImpedance));
                        myTD.DCValue((double)(newsParamVal.Real), (double)(newsParamVal.Imag));
                    }
                    TDExtrapolationMethodType lowPassExtrapMethod = mtTD.RangeSetup.ExtrapolationMethod;

                    // The low-pass transform takes a stop value from calcTdStop instead of the raw
                    // range stop used by the other two paths.
                    double tdStop = calcTdStop(localRangeStart, localRangeStop);
                    // Use the low pass terms for calculation
                    DoubleComplexVector matchResult;
                    myTD.calcLowPass(n, localSparamType, myTrip, ref freq, NwData, localRangeStart, tdStop, ref windowData, lowPassDCTerm, lowPassExtrapMethod, out failedPts, out matchResult);
                    // move the value to the output of calcBandPass
                    int indexMatch = 0;
                    // Only every second element of matchResult is taken (indices 0, 2, 4, ...
                    // 2n-2), so it must hold at least 2n-1 entries; with n = 3, the values at 0, 2
                    // and 4 become result[0], result[1] and result[2].
                    for (int count = 0; count < n; count++)
                    {
                        result[count] = matchResult[indexMatch];
                        indexMatch += 2;
                    }
                }
                else
                {
                    DoubleVector windowData = DataOutDV("TDBPWINDOW" + myTrace);
                    myTD.calcBandPass(n, localSparamType, myTrip, ref freq, NwData, localRangeStart, localRangeStop,
                    ref windowData, out failedPts, out result);
                }

                // Move the result into the output buffer
                for (int cnt = 0; cnt < n - 1; cnt++)
                {
                    // Ten times log10 of the squared magnitude gives the magnitude in dB, equal to
                    // 20*log10|result|; for example, 0.1+0j gives 10*log10(0.01) = -20 dB. Only
                    // the first n-1 points are converted.
                    float mag = (float)(10.0 * NMathFunctions.Log10((result[cnt].Real * result[cnt].Real) 
                        + (result[cnt].Imag * result[cnt].Imag)));
                    mySmcCheckOutBuffer.Add(mag);
                }
                // The last point is not computed; the value at index n-2 is repeated so the buffer
                // ends with n entries. For n = 4, entries 0 to 2 are computed and entry 2 is added
                // again.
                mySmcCheckOutBuffer.Add(mySmcCheckOutBuffer[n - 2]);
            }
            catch
            {
                throw new CalException("BaseCal.PerformSmcFirstPass: Problem in cal class");
            }
        }

        /// <summary>
        /// Applies the gated correction to a trace. CreateSmcGate first rebuilds and stores the
        /// gate, window, zeroed gate impedance and calibration vector for the current setup. The
        /// matching stored set is then read back and passed with the data to the dispersive,
        /// low-pass or band-pass FGT routine. myOutBuffer is written by index and must already hold
        /// n entries; NaN inputs become 1+0j as in the first pass.
        /// </summary>
        public void PerformSmc(ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace, List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer, TDSparamType mySparamType)
        {
            try
            {
                int n = channelAccessPoint.FrequencySweep.NumPoints;

                int failedPts;
                DoubleComplexVector NwData = new DoubleComplexVector(n);

                for (int cnt = 0; cnt < n; cnt++)
                {
                    if (float.IsNaN(myInBuffer[cnt].Real) || float.IsNaN(myInBuffer[cnt].Imag))
                    {
                        NwData[cnt] = new DoubleComplex(1f, 0f);
                    }
                    else
                    {
                        NwData[cnt] = (DoubleComplex)myInBuffer[cnt];
                    }
                }

                // The gate is rebuilt on every call, so changes to the gate or range setup since
                // the last call take effect on this trace.
                CreateSmcGate(mtTD, myTrip, myTrace, mySparamType);

                double rangeStart = mtTD.RangeSetup.Start;
                double rangeStop = mtTD.RangeSetup.Stop;
                double gateStart = mtTD.GateSetup.Start;
                double gateStop = mtTD.GateSetup.Stop;
                bool notch = mtTD.GateSetup.Notch;

                DoubleComplexVector NewSParam = new DoubleComplexVector();
                // Are we in Segment mode?  Need TDROTFREQ for calculations
                IReferencePlane refPlane = channelAccessPoint.ReferencePlane;
                LineType lineType = refPlane.LineType;
                // This path test is the same one CreateSmcGate uses, so each branch reads the keys
                // that were just written for it.
                if ((lineType == LineType.SPFin) || (lineType == LineType.Coax)
                    || ((channelAccessPoint.ActiveSweepType == SweepTypeEnum.Segment) && !m_isUniform))
                {
                    double[] freq = new double[n];
                    // In the dispersive branch, freq holds the adjusted TDROTFREQ list, not the
                    // sweep frequencies.
                    freq = DataOutDBL("TDROTFREQ" + myTrace);

                    DoubleVector BPWindow = DataOutDV("FGTBPWINDOW" + myTrace);
                    double[] gate = new double[n];
                    gate = DataOutDBL("FGTGATEBP" + myTrace);
                    DoubleComplexVector gateImpedance = (DoubleComplexVector)DataOut("TDGATEIMPEDBP" + myTrace);
                    DoubleComplexVector fgtCal = (DoubleComplexVector)DataOut("FGTCALBP" + myTrace);
                    myTD.calcBandPassFGT_Fast_Disp(n, mySparamType, myTrip, ref freq, NwData,
                        rangeStart, rangeStop, gateStart, gateStop, notch, ref BPWindow, ref gate,
                        gateImpedance, fgtCal, out failedPts, out NewSParam);
                }
                else if (mtTD.IsHarmonicSweep == true)
                {
                    // The low-pass branch reads the *LP keys and also passes the range DC term,
                    // which only this path uses.
                    double[] freq = new double[n];
                    freq = DataOutDBL("TDFREQ" + myTrace);

                    DoubleVector LPWindow = DataOutDV("FGTLPWINDOW" + myTrace);
                    double[] gate = new double[n];
                    gate = DataOutDBL("FGTGATELP" + myTrace);
                    DoubleComplexVector gateImpedance = (DoubleComplexVector)DataOut("TDGATEIMPEDLP" + myTrace);

                    //TDBackward4: Reading new TD terms for lowpass algorithm only
                    TDDCTerm lowPassDCTerm = mtTD.RangeSetup.DCTerm;
                    DoubleComplexVector fgtCal = (DoubleComplexVector)DataOut("FGTCALLP" + myTrace);
                    myTD.calcLowPassFGT_Fast(n, mySparamType, myTrip, ref freq, NwData,
                        rangeStart, rangeStop, gateStart, gateStop, notch, ref LPWindow, ref gate,
                        gateImpedance, lowPassDCTerm, fgtCal, out failedPts, out NewSParam);
                }
                else
                {
                    double[] freq = new double[n];
                    freq = DataOutDBL("TDFREQ" + myTrace);

                    DoubleVector BPWindow = DataOutDV("FGTBPWINDOW" + myTrace);
                    double[] gate = new double[n];
                    gate = DataOutDBL("FGTGATEBP" + myTrace);
                    DoubleComplexVector gateImpedance = (DoubleComplexVector)DataOut("TDGATEIMPEDBP" + myTrace);
                    DoubleComplexVector fgtCal = (DoubleComplexVector)DataOut("FGTCALBP" + myTrace);
                    myTD.calcBandPassFGT_Fast(n, mySparamType, myTrip, ref freq, NwData,
                        rangeStart, rangeStop, gateStart, gateStop, notch, ref BPWindow, ref gate,
                        gateImpedance, fgtCal, out failedPts, out NewSParam);
                }

                // Move the result into the output buffer
                for (int cnt = 0; cnt < n; cnt++)
                {
                    myOutBuffer[cnt] = new FloatComplex((float)NewSParam[cnt].Real, (float)NewSParam[cnt].Imag);
                }
            }
            catch
            {
                throw new CalException("BaseCal.PerformSmc: Problem in cal class");
            }
        }

        /// <summary>
        /// Builds the FGT window, gate and calibration vector for the current range and gate setup.
        /// It stores them for PerformSmc under *BP keys on the dispersive and band-pass paths, or
        /// under *LP keys on the low-pass path. Unlike CreateSmcGate_old, it takes frequencies from
        /// the stored TDFREQ, so CreateSmcInit must have run for this trace.
        /// </summary>
        private void CreateSmcGate(ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace, TDSparamType mySparamType)
        {
            try
            {
                int n = channelAccessPoint.FrequencySweep.NumPoints;

                double[] freq = new double[n];
                freq = DataOutDBL("TDFREQ" + myTrace);

                double rangeStart = mtTD.RangeSetup.Start;
                double rangeStop = mtTD.RangeSetup.Stop;
                TDWindowShapeEnum rangeShape = mtTD.RangeSetup.Shape;
                TDDCTerm rangeDcTerm = mtTD.RangeSetup.DCTerm;
                double gateStart = mtTD.GateSetup.Start;
                double gateStop = mtTD.GateSetup.Stop;
                bool gateNotch = mtTD.GateSetup.Notch;
                TDGateShapeEnum gateShape = mtTD.GateSetup.Shape;

                int failedPts = 0;

                List<double> bpWindow = new List<double>();
                List<double> lpWindow = new List<double>();

                double[] gate;
                DoubleComplexVector gateImpedance;
                DoubleComplexVector fgtCal;

                IReferencePlane refPlane = channelAccessPoint.ReferencePlane;
                LineType lineType = refPlane.LineType;
                if ((lineType == LineType.SPFin) || (lineType == LineType.Coax)
                    || ((channelAccessPoint.ActiveSweepType == SweepTypeEnum.Segment) && !m_isUniform))
                {
                    // Create awtd window and gate with Zeff
                    // Create the awtd window
                    myTD.calcBandPassFGTWindowDispL(n, rangeShape, out failedPts, bpWindow);
                    // The window is stored and then read straight back as a DoubleVector, so the
                    // precompute call gets the same window that PerformSmc will use later.
                    NewDataIn("FGTBPWINDOW" + myTrace, bpWindow);

                    // We need the awtd gate
                    myTD.calcBPFGT_GateDisp(n, freq, gateStart, gateStop, gateNotch, rangeShape, gateShape,
                        out gate, out gateImpedance, mtTD.GateSetup);

                    // back to using assumed Zo
                    for (int i = 0; i < gateImpedance.Length; i++)
                    {
                        // Gate impedance is zeroed in every branch of this method, so PerformSmc
                        // receives all-zero impedance vectors.
                        gateImpedance[i] = new DoubleComplex(0f, 0f);
                    }

                    // Use the rotated freq
                    double[] rotFreq = new double[n];
                    rotFreq = DataOutDBL("TDROTFREQ" + myTrace);
                    DoubleVector window = DataOutDV("FGTBPWINDOW" + myTrace);
                    myTD.calcBandPassFGT_Fast_Pre_Disp(n, mySparamType, myTrip, rotFreq, rangeStart,
                        rangeStop, gateStart, gateStop, gateNotch, window, gate, out failedPts, out fgtCal);

                    //save data
                    NewDataIn("FGTGATEBP" + myTrace, ref gate);
                    NewDataIn("FGTCALBP" + myTrace, fgtCal);
                    NewDataIn("TDGATEIMPEDBP" + myTrace, gateImpedance);
                }
                else if (mtTD.IsHarmonicSweep)
                {
                    //TDBackward4: add lowpass terms
                    myTD.calcLowPassFGTWindowL(n, rangeShape, out failedPts, lpWindow);
                    // Low-pass results go to separate FGTLPWINDOW, FGTGATELP, FGTCALLP and
                    // TDGATEIMPEDLP keys, so band-pass entries stored earlier for the trace are
                    // left as they were.
                    NewDataIn("FGTLPWINDOW" + myTrace, lpWindow);

                    // We need the awtd gate
                    myTD.calcLPFGT_Gate(n, freq, gateStart, gateStop, gateNotch, rangeShape, gateShape, out gate, out gateImpedance, mtTD.GateSetup);

                    // back to using assumed Zo
                    for (int i = 0; i < gateImpedance.Length; i++)
                    {
                        gateImpedance[i] = new DoubleComplex(0f, 0f);
                    }

                    DoubleVector window = DataOutDV("FGTLPWINDOW" + myTrace);
                    // The range DC term goes into the low-pass precompute, so the DC setting at
                    // gate-build time is part of the stored FGTCALLP vector.
                    myTD.calcLowPassFGT_Fast_Pre(n, mySparamType, myTrip, freq, rangeStart, rangeStop,
                        gateStart, gateStop, gateNotch, window, gate, rangeDcTerm, out failedPts, out fgtCal);

                    //save data
                    NewDataIn("FGTGATELP" + myTrace, ref gate);
                    NewDataIn("FGTCALLP" + myTrace, fgtCal);
                    NewDataIn("TDGATEIMPEDLP" + myTrace, gateImpedance);
                }
                else
                {
                    // Create the awtd window
                    myTD.calcBandPassFGTWindowL(n, rangeShape, out failedPts, bpWindow);
                    NewDataIn("FGTBPWINDOW" + myTrace, bpWindow);

                    // We need the awtd gate
                    myTD.calcBPFGT_Gate(n, freq, gateStart, gateStop, gateNotch, rangeShape, gateShape, out gate, out gateImpedance, mtTD.GateSetup);

                    // back to using assumed Zo
                    for (int i = 0; i < gateImpedance.Length; i++)
                    {
                        gateImpedance[i] = new DoubleComplex(0f, 0f);
                    }

                    DoubleVector window = DataOutDV("FGTBPWINDOW" + myTrace);
                    myTD.calcBandPassFGT_Fast_Pre(n, mySparamType, myTrip, freq, rangeStart,
                        rangeStop, gateStart, gateStop, gateNotch, window, gate, out failedPts, out fgtCal);

                    //save data
                    NewDataIn("FGTGATEBP" + myTrace, ref gate);
                    NewDataIn("FGTCALBP" + myTrace, fgtCal);
                    NewDataIn("TDGATEIMPEDBP" + myTrace, gateImpedance);
                }
            }
            catch
            {
                throw new CalException("BaseCal.CreateSmcGate: Problem in cal class");
            }
        }
        #endregion Cal Methods

        #region SegmentedSweep
        /// <summary>
        /// Treats the measured reflection as coming from a lumped series impedance. Each point is
        /// rotated by the delay defectLocation to remove the line, converted to an impedance
        /// against RefImpedance, and turned into a transmission value. Results are written into
        /// s2pData by index, so its S-parameter lists and measured_data.DataBuffer must hold at
        /// least NumPoints entries.
        /// </summary>
        private void SequentialExtractionSeriesZ(IMTS2PData s2pData, IRatioData measured_data, double defectLocation)
        {
            int n = s2pData.NumPoints;
            List<double> t_Hz = s2pData.FreqList;
            double td = defectLocation;
            // exPt1 is j*2*pi*td; multiplied by each FreqList value, it gives the phase factor
            // exp(j*2*pi*f*td) that rotates the reflection back by td, so td must be in the
            // reciprocal unit of FreqList.
            DoubleComplex exPt1 = new DoubleComplex(0d, 2d * Math.PI * td);
            float testZ = (float)RefImpedance;
            List<FloatComplex> sParam = measured_data.DataBuffer;

            for (int i = 0; i < n; i++)
            {
                // For a series element between two reference lines, S11 = Z/(Z + 2Zref), so Z =
                // 2*Zref*S11/(1 - S11) and S21 = 2/(2 + Z/Zref) = 1 - S11. For example, Zref = 50
                // and S11 = 0.2 give Z = 25 and S21 = 0.8. An S11 of exactly 1 makes the impedance
                // denominator zero, and all of this math runs in single precision.
                DoubleComplex exPt = NMathFunctions.Exp(t_Hz[i] * exPt1);
                FloatComplex factor = new FloatComplex((float)exPt.Real, (float)exPt.Imag);

                // remove line effects
                FloatComplex S11 = sParam[i] * factor;

                // convert S11 to Z
                FloatComplex Z = 2 * testZ * S11 / (1 - S11);

                // de-embed lumped series element
                FloatComplex S21 = 2f / (2f + Z / testZ);

                // save results
                s2pData.S11[i] = S11;
                // A lumped element is symmetric, so the port-2 values are copies of the port-1
                // values.
                s2pData.S22[i] = S11; // same for both ports;
                s2pData.S21[i] = S21;
                s2pData.S12[i] = S21; // same for both ports;
            }
        }

        /// <summary>
        /// Same sequence as SequentialExtractionSeriesZ, but it models the reflection as a lumped
        /// shunt element; the value held in Z is an admittance, since it is divided by the
        /// reference impedance.
        /// </summary>
        private void SequentialExtractionShuntY(IMTS2PData s2pData, IRatioData measured_data, double defectLocation)
        {
            int n = s2pData.NumPoints;
            List<double> t_Hz = s2pData.FreqList;
            double td = defectLocation;
            DoubleComplex exPt1 = new DoubleComplex(0d, 2d * Math.PI * td);
            float testZ = (float)RefImpedance;
            List<FloatComplex> sParam = measured_data.DataBuffer;

            for (int i = 0; i < n; i++)
            {
                // For a shunt admittance Y between reference lines, S11 = -Y*Zref/(2 + Y*Zref), so
                // Y = -2*S11/(Zref*(1 + S11)) and S21 = 2/(2 + Y*Zref) = 1 + S11. For example,
                // Zref = 50 and S11 = -0.2 give Y = 0.01 S and S21 = 0.8. An S11 of exactly -1
                // makes the denominator zero.
                DoubleComplex exPt = NMathFunctions.Exp(t_Hz[i] * exPt1);
                FloatComplex factor = new FloatComplex((float)exPt.Real, (float)exPt.Imag);

                // remove line effects
                FloatComplex S11 = sParam[i] * factor;

                // convert S11 to Z
                FloatComplex Z = -2 * S11 / (testZ * (1 + S11));

                // de-embed lumped shunt element
                FloatComplex S21 = 2f / (2f + Z * testZ);

                // save results
                s2pData.S11[i] = S11;
                s2pData.S22[i] = S11; // same for both ports
                s2pData.S21[i] = S21;
                s2pData.S12[i] = S21; // same for both ports
            }
        }
        #endregion
    }
}
