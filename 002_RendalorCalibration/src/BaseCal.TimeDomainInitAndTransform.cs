/*
 * Computes time-domain transforms of a trace's swept frequency data for the calibration class. The
 * init methods store, in the shared data buffer and keyed by trace number, the sweep frequencies,
 * a window table and a "rotated" frequency list adjusted for microstrip or waveguide lines. The
 * gate method adds gate, window and precomputed FGT tables under further keys. PerformTdCommon
 * reads those tables back by the same keys, runs the myTD engine for the selected mode and writes
 * complex results into an output list. Init and gate creation for a trace must therefore run
 * before PerformTd for that trace, with writer and reader keys matching exactly.
 */
using System;
using System.Collections.Generic;

using CenterSpace.NMath.Core;
using CenterSpace.NMath.Core.Fft;
using Rendalor.Utility.DataBuffer;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;





namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Builds the gate tables for one trace and stores them in the data buffer under keys
        /// ending in the trace number. It reads the sweep frequencies, the range setup and the gate
        /// setup, then chooses low-pass, band-pass or one of three band-limited FGT table sets.
        /// Those keys are the ones PerformTdCommon later reads. The dispersive band-limited branch
        /// reads "TDROTFREQ" back, so CreateTdInit must already have run for this trace.
        /// </summary>
        private void CreateTdGate_Jan28(ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace)
        {
            try
            {
                // The S-parameter kind of the trace is only needed by the FGT precompute calls
                // further down.
                TDSparamType idSpType = checkSPType(myTrace);

                // get the frequency list
                int axisSize = channelAccessPoint.FrequencySweep.NumPoints;
                // The sweep point count sets the axis length, and FrequencyIndexes maps each sweep
                // point to its entry in FrequencyList.
                double[] frequency = new double[axisSize];
                for (int i = 0; i < axisSize; i++)
                {
                    frequency[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                }

                TimeDomainRange rangeSetup = mtTD.RangeSetup;
                GateSetupStuct gateSetup = mtTD.GateSetup;
                TDModeEnum mode = mtTD.DomainType;
                TDResponseEnum isStep = rangeSetup.Response;
                double tStart = rangeSetup.Start;
                double tStop = rangeSetup.Stop;
                TDWindowShapeEnum winShape = rangeSetup.Shape;
                TDDCTerm dcterm = rangeSetup.DCTerm;

                double gateStart = gateSetup.Start;
                double gateStop = gateSetup.Stop;
                bool notchedGate = gateSetup.Notch;
                TDGateShapeEnum gateShape = gateSetup.Shape;

                DoubleComplexVector computedGate = new DoubleComplexVector();
                double[] gate = null;

                int outAxisCount = 0;
                // The gate shape parameter is handed to myTD before any gate is built, so the gate
                // calls below see the current gamma or beta. Other shapes need no parameter.
                if (gateShape == TDGateShapeEnum.DolphChebyshev)
                {
                    myTD.DolphGammaGate(mtTD.GateSetup.DolphChebyShevGamma);
                }
                else if (gateShape == TDGateShapeEnum.KaiserBessel)
                {
                    myTD.KaiserBetaGate(mtTD.GateSetup.KaiserBesselBeta);
                }

                // Low-pass gates use a stop time derived by calcTdStop from the user start and
                // stop. PerformTdCommon uses the same derivation, so the gate and the transform
                // cover the same time span.
                if (mode == TDModeEnum.LowPass)
                {
                    double tStopRef = calcTdStop(tStart, tStop);
                    myTD.CreateLowPassGate_Fast(axisSize, myTrip, frequency, tStart, tStopRef,
                        gateStart, gateStop, notchedGate, winShape, gateShape, dcterm,
                        out outAxisCount, out gate);

                    // Stored as "TDGATELP" plus the trace number. PerformTdCommon takes every
                    // second entry of this array as the low-pass gate.
                    NewDataIn("TDGATELP" + myTrace, ref gate);
                }
                else if (mode == TDModeEnum.BandPass)
                {
                    myTD.CreateBandPassGate_Fast(axisSize, myTrip, frequency, tStart, tStop, gateStart, gateStop, notchedGate,
                        winShape, gateShape, out outAxisCount, out gate);

                    NewDataIn("TDGATEBP" + myTrace, ref gate);
                }

                DoubleVector rotWindow;

                // Dispersive lines, and list sweeps whose points are not uniformly spaced, need
                // the rotated-frequency variants. PerformTdCommon tests the same condition, so a
                // change here must be mirrored there or it will read keys that were never written.
                if (channelAccessPoint.ReferencePlane.LineType == LineType.MicroStrip
                    || channelAccessPoint.ReferencePlane.LineType == LineType.WaveGuide
                    || (channelAccessPoint.ActiveSweepType == SweepTypeEnum.List && !m_isUniform))
                {
                    if (mode == TDModeEnum.BandLimited)
                    {
                        myTD.calcBandPassFGTWindowDisp(axisSize, winShape, out outAxisCount, out rotWindow);
                        NewDataIn("FGTBPWINDOW" + myTrace, ref rotWindow);

                        myTD.calcBPFGT_GateDisp(axisSize, frequency, gateStart, gateStop, notchedGate, gateShape, out gate);

                        double[] newFrequency = new double[axisSize];
                        // The newly allocated array is replaced at once by the rotated frequencies
                        // that CreateTdInit stored for this trace.
                        newFrequency = DataOutDBL("TDROTFREQ" + myTrace);

                        DoubleComplexVector fgtPe;

                        myTD.calcBandPassFGT_Fast_Pre_Disp(axisSize, idSpType, myTrip, newFrequency, tStart, tStop, gateStart, gateStop, notchedGate, rotWindow, gate, out outAxisCount, out fgtPe);

                        NewDataIn("FGTGATEBP" + myTrace, ref gate);
                        // The precomputed complex table goes in through the overload without ref.
                        // PerformTdCommon reads it back with DataOut and casts it to
                        // DoubleComplexVector.
                        NewDataIn("FGTCALBP" + myTrace, fgtPe); //this array is not in TD
                    }
                }
                else
                {
                    // Harmonic sweeps use the low-pass FGT tables (keys with "LP") and pass the
                    // DC-term setting. Otherwise the band-pass FGT tables are used. In both cases
                    // they are built only in BandLimited mode.
                    if (mtTD.IsHarmonicSweep)
                    {
                        if (mode == TDModeEnum.BandLimited)
                        {
                            myTD.calcLowPassFGTWindow(axisSize, winShape, out outAxisCount, out rotWindow);
                            NewDataIn("FGTLPWINDOW" + myTrace, ref rotWindow);

                            myTD.calcLPFGT_Gate(axisSize, frequency, gateStart, gateStop, notchedGate, gateShape, out gate);

                            myTD.calcLowPassFGT_Fast_Pre(axisSize, idSpType, myTrip, frequency, tStart, tStop, gateStart, gateStop, notchedGate, rotWindow, gate, dcterm, out outAxisCount, out computedGate);

                            NewDataIn("FGTGATELP" + myTrace, ref gate);
                            NewDataIn("FGTCALLP" + myTrace, computedGate); //this array is not in TD
                        }
                    }
                    else if (mode == TDModeEnum.BandLimited)
                    {
                        myTD.calcBandPassFGTWindow(axisSize, winShape, out outAxisCount, out rotWindow);
                        NewDataIn("FGTBPWINDOW" + myTrace, ref rotWindow);

                        myTD.calcBPFGT_Gate(axisSize, frequency, gateStart, gateStop, notchedGate, gateShape, out gate);

                        myTD.calcBandPassFGT_Fast_Pre(axisSize, idSpType, myTrip, frequency, tStart, tStop, gateStart, gateStop, notchedGate, rotWindow, gate, out outAxisCount, out computedGate);

                        NewDataIn("FGTGATEBP" + myTrace, ref gate);
                        NewDataIn("FGTCALBP" + myTrace, computedGate); //this array is not in TD
                    }
                }
            }
            catch
            {
                // Any failure, including a missing buffer entry, surfaces as a CalException
                // carrying only this message. The original exception is not attached.
                throw new CalException("BaseCal.CreateTdGate: Problem in cal class");
            }
        }

        /// <summary>
        /// CreateTDInit - called once per calculation - computes tables for the min./max, 
        /// Rotated Frequency values of every trace that has the TimeDomainNeeded flag set
        /// Other tables are computed for the first time domain trace: CreateTdInit, CreateTdGate
        /// </summary>
        /// <param name="myTrace">contains No. in Data Table, Trace No. & Meas. Type</param>
        public void CreateTdInit(ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace)
        { //for low pass sweep
            try
            {
                // Runs the per-trace init: the sweep frequencies are stored as "TDFREQ", the
                // window table comes next, then the adjusted rotated frequencies as "TDROTFREQ".
                // Gate tables are built here only for BandLimited mode.
                int axisSize = channelAccessPoint.FrequencySweep.NumPoints;
                double[] frequency = new double[axisSize];
                for (int i = 0; i < axisSize; i++)
                {
                    frequency[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                }
                NewDataIn("TDFREQ" + myTrace, ref frequency);

                TimeDomainRange rangeSetup = mtTD.RangeSetup;
                TDModeEnum mode = mtTD.DomainType;
                TDResponseEnum isStep = rangeSetup.Response;
                double tStart = rangeSetup.Start;
                double tStop = rangeSetup.Stop;
                TDWindowShapeEnum winShape = rangeSetup.Shape;
                TDDCTerm dcterm = rangeSetup.DCTerm;

                List<double> lpWindow = new List<double>();
                List<double> bpWindow = new List<double>();

                // The window shape parameter has to be set on myTD before the window is
                // calculated.
                if (winShape == TDWindowShapeEnum.DolphChebyshev)
                {
                    myTD.DolphGamma(mtTD.RangeSetup.DolphChebyShevGamma);
                }
                else if (winShape == TDWindowShapeEnum.KaiserBessel)
                {
                    myTD.KaiserBeta(mtTD.RangeSetup.KaiserBesselBeta);
                }

                int outAxisCount = 0;
                // Only BandPass gets the band-pass window. LowPass and BandLimited both fall into
                // the else branch and store "TDLPWINDOW".
                if (mode == TDModeEnum.BandPass)
                {
                    myTD.calcBandPassWindowL(axisSize, winShape, out outAxisCount, bpWindow);
                    NewDataIn("TDBPWINDOW" + myTrace, bpWindow);
                }
                else
                {
                    myTD.calcLowPassWindowL(axisSize, winShape, out outAxisCount, lpWindow);
                    NewDataIn("TDLPWINDOW" + myTrace, lpWindow);
                }

                //NBA is uniformly spaced.
                //VVNA is uniform or nonhomogenous, and the linetype flag indicates this
                //so we have to test if the frequency list is uniformly spaced

                List<double> rotFreq = new List<double>(axisSize);
                // The rotated list starts as a plain copy of the sweep frequencies in sweep order.
                // It is adjusted in place further down.
                for (int i = 0; i < axisSize; i++)
                {

                    rotFreq.Add(channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]]);
                }

                // Uniformity is tested only for list sweeps. For any other sweep type isUniform
                // keeps whatever value it already had.
                if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.List)
                {
                    isUniform = testForUniformFreqList(rotFreq);
                }

                // The uniformity test runs on the unadjusted frequencies, before
                // getAdjustedFrequency rewrites the list for microstrip or waveguide lines.
                getAdjustedFrequency(rotFreq);

                
                //Backup the rotfreqlist in the buffer for use in the TimeDomain functions            
                double[] tempFreq = rotFreq.ToArray();
                // Stored as an array so that PerformTdCommon and the gate builder can read the
                // rotated frequencies back with DataOutDBL.
                NewDataIn("TDROTFREQ" + myTrace, ref tempFreq);

                // The gate is built last because the dispersive band-limited gate path reads the
                // "TDROTFREQ" entry written just above.
                if (mtTD.DomainType == TDModeEnum.BandLimited)
                {
                    CreateTdGate(mtTD, myTrip, myTrace);
                }
            }
            catch
            {
                throw new CalException("BaseCal.CreateTdInit: Problem in cal class");
            }

        }

        /// <summary>
        /// Rewrites rotFreq in place for the reference-plane line type. For microstrip or waveguide
        /// it first pushes the line parameters and then calls the matching adjust method. For any
        /// other line type, or when channelAccessPoint is null, the list is left unchanged.
        /// </summary>
        protected void getAdjustedFrequency(List<double> rotFreq)
        {
            if (channelAccessPoint != null)
            {
                IReferencePlane refPlane = channelAccessPoint.ReferencePlane;
                if (refPlane.LineType == LineType.MicroStrip)
                {
                    // All microstrip parameters must be stored before adjustMSFreq runs, since the
                    // adjustment is done after they are in place.
                    MicroStripDataIn(LineTypeParameters.EffectiveDielectric, refPlane.MicroStripParams.EffectiveDielectric);
                    MicroStripDataIn(LineTypeParameters.ModifiedStripWidth, refPlane.MicroStripParams.StripWidth);
                    MicroStripDataIn(LineTypeParameters.SubstrateRelativeDielectric, refPlane.MicroStripParams.SubstrateDielectric);
                    MicroStripDataIn(LineTypeParameters.SubstrateThickness, refPlane.MicroStripParams.SubstrateThickness);
                    MicroStripDataIn(LineTypeParameters.LineImpedance, refPlane.MicroStripParams.Impedance);

                    adjustMSFreq(rotFreq);
                }
                else if (refPlane.LineType == LineType.WaveGuide)
                {
                    // The waveguide dielectric and cutoff frequency are pushed first, then
                    // adjustWGFreq rewrites the list.
                    WaveGuideDataIn(LineTypeParameters.RelativeDielectric, refPlane.WaveGuideParams.Dielectric);
                    WaveGuideDataIn(LineTypeParameters.CuttofFrequency, refPlane.WaveGuideParams.CutOffFrequency);

                    adjustWGFreq(rotFreq);
                }
            }
        }

        /// <summary>
        /// Same sequence as CreateTdInit, but the window comes back as a DoubleVector from
        /// calcBandPassWindow or calcLowPassWindow. The line-type adjustment is written inline
        /// rather than through getAdjustedFrequency, so it has no null check of channelAccessPoint.
        /// </summary>
        private void CreateTdInit_Jan28(ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace)
        { //for low pass sweep
            try
            {
                int axisSize = channelAccessPoint.FrequencySweep.NumPoints;
                double[] frequency = new double[axisSize];
                for (int i = 0; i < axisSize; i++)
                {
                    frequency[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                }
                NewDataIn("TDFREQ" + myTrace, ref frequency);

                TimeDomainRange rangeSetup = mtTD.RangeSetup;
                TDModeEnum mode = mtTD.DomainType;
                TDResponseEnum isStep = rangeSetup.Response;
                double tStart = rangeSetup.Start;
                double tStop = rangeSetup.Stop;
                TDWindowShapeEnum winShape = rangeSetup.Shape;
                TDDCTerm dcterm = rangeSetup.DCTerm;

                if (winShape == TDWindowShapeEnum.DolphChebyshev)
                {
                    myTD.DolphGamma(mtTD.RangeSetup.DolphChebyShevGamma);
                }
                else if (winShape == TDWindowShapeEnum.KaiserBessel)
                {
                    myTD.KaiserBeta(mtTD.RangeSetup.KaiserBesselBeta);
                }

                DoubleVector lpWindow;
                DoubleVector bpWindow;

                int outAxisCount = 0;
                if (mode == TDModeEnum.BandPass)
                {
                    // As in CreateTdInit, only BandPass gets a band-pass window. Every other mode
                    // stores "TDLPWINDOW".
                    myTD.calcBandPassWindow(axisSize, winShape, out outAxisCount, out bpWindow);
                    NewDataIn("TDBPWINDOW" + myTrace, ref bpWindow);
                }
                else
                {
                    myTD.calcLowPassWindow(axisSize, winShape, out outAxisCount, out lpWindow);
                    NewDataIn("TDLPWINDOW" + myTrace, ref lpWindow);
                }

                //NBA is uniformly spaced.
                //VVNA is uniform or nonhomogenous, and the linetype flag indicates this
                //so we have to test if the frequency list is uniformly spaced

                List<double> rotFreq = new List<double>(axisSize);
                for (int i = 0; i < axisSize; i++)
                {
                    rotFreq.Add(channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]]);
                }

                if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.List)
                {
                    isUniform = testForUniformFreqList(rotFreq);
                }

                // Same ordering rule as getAdjustedFrequency: the parameters are stored first,
                // then the list is adjusted in place.
                IReferencePlane refPlane = channelAccessPoint.ReferencePlane;
                if (refPlane.LineType == LineType.MicroStrip)
                {
                    MicroStripDataIn(LineTypeParameters.EffectiveDielectric, refPlane.MicroStripParams.EffectiveDielectric);
                    MicroStripDataIn(LineTypeParameters.ModifiedStripWidth, refPlane.MicroStripParams.StripWidth);
                    MicroStripDataIn(LineTypeParameters.SubstrateRelativeDielectric, refPlane.MicroStripParams.SubstrateDielectric);
                    MicroStripDataIn(LineTypeParameters.SubstrateThickness, refPlane.MicroStripParams.SubstrateThickness);
                    MicroStripDataIn(LineTypeParameters.LineImpedance, refPlane.MicroStripParams.Impedance);

                    adjustMSFreq(rotFreq);
                }
                else if (refPlane.LineType == LineType.WaveGuide)
                {
                    WaveGuideDataIn(LineTypeParameters.RelativeDielectric, refPlane.WaveGuideParams.Dielectric);
                    WaveGuideDataIn(LineTypeParameters.CuttofFrequency, refPlane.WaveGuideParams.CutOffFrequency);

                    adjustWGFreq(rotFreq);
                }

                //Backup the rotfreqlist in the buffer for use in the TimeDomain functions            
                double[] tempFreq = rotFreq.ToArray();
                NewDataIn("TDROTFREQ" + myTrace, ref tempFreq);

                if (mtTD.DomainType == TDModeEnum.BandLimited)
                {
                    CreateTdGate(mtTD, myTrip, myTrace);
                }
            }
            catch
            {
                throw new CalException("BaseCal.CreateTdInit: Problem in cal class");
            }

        }


        /// <summary>
        /// Returns true only when every step between consecutive frequencies is within 10 of the
        /// first step, and false for fewer than two points. Each step is compared with the first
        /// step, not with its neighbour. For [0, 100, 205] the steps are 100 and 105, and |105 −
        /// 100| = 5 ≤ 10 gives true. For [0, 100, 215] the gap of 15 gives false.
        /// </summary>
        private bool testForUniformFreqList(List<double> rotFreq)
        {
            //Called by CreateTDInit for NBA

            try
            {
                //sets Flag for uniform = All of the differences must be constant within 10 Hz.

                bool result = true;
                double uniFormDifference = 0;

                // Copying the list gives the difference buffer the right length. Entry n−1 keeps
                // the original last frequency, but the comparison loop never reads it.
                List<double> difference = new List<double>(rotFreq);

                int rotFreqListLen = rotFreq.Count;

                for (int i = 0; i < rotFreqListLen - 1; i++)
                {
                    difference[i] = rotFreq[i + 1] - rotFreq[i];  //differencedata
                }

                // With one point, or none, there is no step to compare, so the list is reported as
                // not uniform. Both loops are then empty.
                if (rotFreqListLen >= 2)
                {
                    uniFormDifference = difference[0];
                }
                else
                {
                    result = false;
                }
                // The check starts at the second step because the first step is the reference. A
                // deviation of exactly 10 still counts as uniform, since the test is strictly
                // greater.
                for (int i = 1; i < rotFreqListLen - 1; i++)
                {
                    if (Math.Abs(difference[i] - uniFormDifference) > 10)
                    {
                        result = false;
                        break;
                    }
                }

                return result;
            }
            catch
            {
                throw new CalException("BaseCal.testForUniformFreqList: Problem in cal class");
            }
        }





        /// <summary>
        /// Transforms the trace's own InOutData in place and throws away the gate. The input is
        /// copied to a separate output list, so the transform reads unchanged data while writing
        /// results.
        /// </summary>
        public void PerformTd(ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace)
        {
            try
            {
                TDSparamType idSpType = checkSPType(myTrace);
                
                List<FloatComplex> myDataIn = channelAccessPoint.TraceCollection[myTrace].InOutData;
                // Because the output starts as a copy of the input, a mode that PerformTdCommon
                // does not handle leaves the trace values unchanged after the write-back.
                List<FloatComplex> myDataOut = new List<FloatComplex>(myDataIn);

                List<FloatComplex> myGate;

                PerformTdCommon(mtTD, idSpType, myTrip, myDataIn, myDataOut, myTrace, out myGate);
                // Entries are written back one by one, so the trace keeps the same list object
                // rather than getting a new one.
                for (int i = 0; i < myDataOut.Count; i++)
                {
                    myDataIn[i] = myDataOut[i];
                }

            }
            catch
            {
                throw new CalException("BaseCal.PerformTd: Problem in cal class");
            }
        }

        /// <summary>
        /// Runs the transform between caller-supplied buffers and leaves the trace data alone. The
        /// output buffer is written by index, so it must already hold at least as many entries as
        /// the sweep has points.
        /// </summary>
        public void PerformTd(ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace, List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer)
        {
            try
            {
                TDSparamType idSpType = checkSPType(myTrace);

                List<FloatComplex> myGate;

                PerformTdCommon(mtTD, idSpType, myTrip, myInBuffer, myOutBuffer, myTrace, out myGate);
            }
            catch
            {
                throw new CalException("BaseCal.PerformTd: Problem in cal class");
            }
        }

        /// <summary>
        /// Same in-place transform as the first overload, but it also hands back the gate samples
        /// that PerformTdCommon collected.
        /// </summary>
        public void PerformTd(ITimeDomain mtTD, TDTripDefinitionEnum myTrip, int myTrace, out List<FloatComplex> myGate)
        {
            try
            {
                List<FloatComplex> myDataIn = channelAccessPoint.TraceCollection[myTrace].InOutData;
                List<FloatComplex> myDataOut = new List<FloatComplex>(myDataIn);

                TDSparamType idSpType = checkSPType(myTrace);
                PerformTdCommon(mtTD, idSpType, myTrip, myDataIn, myDataOut, myTrace, out myGate);

                for (int i = 0; i < myDataOut.Count; i++)
                {
                    myDataIn[i] = myDataOut[i];
                }

            }
            catch
            {
                throw new CalException("BaseCal.PerformTd: Problem in cal class");
            }
        }

        /// <summary>
        /// Does the actual transform for one trace. It reads the user time range and the DC-term
        /// setting, converts the input to double precision with NaNs replaced, and then dispatches
        /// on the mode. Windows and gates come from the buffer tables written by the init and gate
        /// methods. Results go into myDataOut, while myGate gets the gate samples in LowPass and
        /// BandPass modes. It has no catch of its own, so errors propagate to the PerformTd
        /// wrapper.
        /// </summary>
        private void PerformTdCommon(ITimeDomain mtTD, TDSparamType mySparamType, TDTripDefinitionEnum myTrip, List<FloatComplex> myDataIn, List<FloatComplex> myDataOut, int myTrace, out List<FloatComplex> myGate)
        {
            int axisSize = channelAccessPoint.FrequencySweep.NumPoints;

            double tStart = mtTD.RangeSetup.Start; //user specified start and stop values
            double tStop = mtTD.RangeSetup.Stop;
            double tmpStart = tStart;

            TDModeEnum mode = mtTD.DomainType;
            IReferencePlane refPlane = channelAccessPoint.ReferencePlane;
            LineType lineType = refPlane.LineType;

            TDWindowShapeEnum shape = mtTD.RangeSetup.Shape;

            // For a low-pass step response that starts at T0, the transform is computed from time
            // 0. The user start is kept in tStart for the later interpolation.
            if(mode == TDModeEnum.LowPass && mtTD.RangeSetup.Response == TDResponseEnum.Step && mtTD.RangeSetup.StartStepAtT0)
            {
                tmpStart = 0;
            }
            
            myGate = new List<FloatComplex>(axisSize);

            TDResponseEnum isStep     = mtTD.RangeSetup.Response;
            TDDCTerm      dcTerm      = mtTD.RangeSetup.DCTerm;
            double        dcValue     = mtTD.RangeSetup.OtherValue;
            // A known real DC value, given as an impedance, is turned into a reflection
            // coefficient with (Z − Zref)/(Z + Zref). For example, Z = 100 against a 50 Ω
            // reference gives 50/150 ≈ 0.333 with an imaginary part of 0.
            if (dcTerm == TDDCTerm.KnownSpecifiedReal)
            {
                DoubleComplex dcSpecified = (DoubleComplex)(double)((dcValue - RefImpedance) / (dcValue + RefImpedance));
                myTD.DCValue(dcSpecified.Real, dcSpecified.Imag);
            }

            bool isPhaseImpulse = mtTD.RangeSetup.IsPhaseImpulse;
            int  outAxisSize;
            DoubleComplexVector bpInMathComplex;
            DoubleComplexVector bpOutMathComplex = new DoubleComplexVector(axisSize);
            DoubleComplexVector bpFgtOutMathComplex;
            bool isGaussGate = false;
            // This small constant is added to every reported gate sample, so no sample in myGate
            // is exactly zero.
            double singularEliminationNumber = 1e-7;

            DoubleComplexVector inputArray = new DoubleComplexVector(axisSize);

            double[] freqAxis = new double[axisSize];
            for (int i = 0; i < axisSize; i++)
            {
                freqAxis[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];

                // A NaN in either part of a point replaces the whole point with 1 + 0j, so the
                // transform never sees a NaN.
                if (float.IsNaN(myDataIn[i].Real) || float.IsNaN(myDataIn[i].Imag))
                {
                    inputArray[i] = new DoubleComplex(1, 0); // cannot do FFT with NaNs in + axis
                }
                else
                {
                    inputArray[i] = (DoubleComplex)myDataIn[i];
                }
            }

            switch (mode)
            {

                case TDModeEnum.LowPass:
                    // The preallocated array is replaced by the stored gate. That stored array is
                    // read at even indices, so it must hold at least 2·axisSize − 1 entries.
                    double[] lpGate = new double[2 * axisSize + 1];
                    // The Gaussian and rectangular branches load the same table, but only Gaussian
                    // sets isGaussGate, so only a Gaussian gate is multiplied into the response.
                    // Any other gate function leaves myGate empty.
                    if (mtTD.GateSetup.Function == TDGateFunctionEnum.Gaussian)
                    {
                        isGaussGate = true;
                        lpGate = DataOutDBL("TDGATELP" + myTrace);

                        // Gate samples are taken from every second entry. With axisSize = 3,
                        // entries 0, 2 and 4 are used.
                        int j = 0;
                        for (int i = 0; i < axisSize; i++)
                        {
                            myGate.Add(new FloatComplex(lpGate[j] + singularEliminationNumber, 0));
                            j += 2;
                        }
                    }
                    else if (mtTD.GateSetup.Function == TDGateFunctionEnum.Rectangular)
                    {
                        isGaussGate = false;
                        lpGate = DataOutDBL("TDGATELP" + myTrace);

                        int j = 0;
                        for (int i = 0; i < axisSize; i++)
                        {
                            myGate.Add(new FloatComplex(lpGate[j] + singularEliminationNumber, 0));
                            j += 2;
                        }
                    }

                    DoubleVector lpWindow = DataOutDV("TDLPWINDOW" + myTrace);
                    TDExtrapolationMethodType extrapType = mtTD.RangeSetup.ExtrapolationMethod;

                    // The stop time is derived from tmpStart, so a step response that starts at T0
                    // is computed over [0, derived stop].
                    double tStopRef = calcTdStop(tmpStart, tStop);

                    myTD.calcLowPass(axisSize, mySparamType, myTrip, ref freqAxis, inputArray, tmpStart, tStopRef, ref lpWindow, dcTerm, extrapType, out outAxisSize, out bpInMathComplex);
                    // The Gaussian gate is applied sample by sample over the outAxisSize points
                    // the transform returned. A NaN result is replaced by the gate value itself
                    // rather than a product.
                    if (isGaussGate)
                    {
                        for (int i = 0; i < outAxisSize; i++)
                        {
                            if (double.IsNaN(bpInMathComplex[i].Real) || double.IsNaN(bpInMathComplex[i].Imag))
                            {
                                bpInMathComplex[i] = lpGate[i];  // type double
                            }
                            else
                            {
                                bpInMathComplex[i] = bpInMathComplex[i] * lpGate[i];
                            }
                        }
                    }

                    // A step response needs a second pass, calcLowPassStep_Fast. That pass takes
                    // the gated impulse result as its second input.
                    if (isStep == TDResponseEnum.Step)
                    {
                        myTD.calcLowPassStep_Fast(axisSize, mySparamType, myTrip, ref freqAxis, inputArray, tmpStart,
                            tStopRef, winShape: shape, dcterm: dcTerm, outAxisCount: outAxisSize, inputArray2: bpInMathComplex,
                            outputArray: out bpFgtOutMathComplex);
                        
                        
                        // When the step was computed from 0, it is interpolated back onto the
                        // user's tStart..tStop range.
                        if(mtTD.RangeSetup.StartStepAtT0)
                        {
                            doInterpolation(ref bpFgtOutMathComplex, tStart, tStop);
                        }

                        // As with the gate, only every second output sample is kept, so the
                        // transform output needs at least 2·axisSize − 1 entries.
                        int j = 0;
                        for (int i = 0; i < axisSize; i++)
                        {
                            bpOutMathComplex[i] = bpFgtOutMathComplex[j];
                            j += 2;
                        }
                    }
                    else
                    {
                        int j = 0;
                        for (int i = 0; i < axisSize; i++)
                        {
                            bpOutMathComplex[i] = bpInMathComplex[j];
                            j += 2;
                        }
                    }

                    // The double-precision results are narrowed back to FloatComplex for the
                    // output list.
                    for (int i = 0; i < axisSize; i++)
                    {
                        myDataOut[i] = new FloatComplex(bpOutMathComplex[i].Real, bpOutMathComplex[i].Imag);
                    }

                    break;

                case TDModeEnum.BandPass:
                    // The stored band-pass gate is indexed directly. Its last reported sample
                    // repeats entry axisSize−2, so axisSize must be at least 2.
                    double[] bpGate = new double[axisSize];
                    if (mtTD.GateSetup.Function == TDGateFunctionEnum.Gaussian)
                    {
                        isGaussGate = true;
                        bpGate = DataOutDBL("TDGATEBP" + myTrace);

                        for (int i = 0; i < axisSize - 1; i++)
                        {
                            myGate.Add(new FloatComplex(bpGate[i] + singularEliminationNumber, 0));
                        }

                        // With axisSize = 4, myGate holds gate[0], gate[1], gate[2] and gate[2]
                        // again.
                        myGate.Add(new FloatComplex(bpGate[axisSize - 2] + singularEliminationNumber, 0));
                    }
                    else if (mtTD.GateSetup.Function == TDGateFunctionEnum.Rectangular)
                    {
                        isGaussGate = false;
                        bpGate = DataOutDBL("TDGATEBP" + myTrace);
                        for (int i = 0; i < axisSize - 1; i++)
                        {
                            myGate.Add(new FloatComplex(bpGate[i] + singularEliminationNumber, 0));
                        }

                        myGate.Add(new FloatComplex(bpGate[axisSize - 2] + singularEliminationNumber, 0));
                    }

                    DoubleVector bpWindow = DataOutDV("TDBPWINDOW" + myTrace);
                    // The phase-impulse and plain band-pass paths differ only in the myTD call.
                    // Dispersive lines and non-uniform list sweeps use the rotated frequencies
                    // from "TDROTFREQ" instead of the raw sweep axis.
                    if (isPhaseImpulse)
                    {
                        if (lineType == LineType.WaveGuide || lineType == LineType.MicroStrip ||
                            (channelAccessPoint.ActiveSweepType == SweepTypeEnum.List && !m_isUniform))
                        {
                            double[] freqOnTiming = new double[axisSize];
                            freqOnTiming = DataOutDBL("TDROTFREQ" + myTrace);
                            myTD.calcBandPassPhasorDisp(axisSize, mySparamType, myTrip, ref freqOnTiming, inputArray, tmpStart, tStop, ref bpWindow, out outAxisSize, out bpInMathComplex);
                        }
                        else
                        {
                            myTD.calcBandPassPhasor(axisSize, mySparamType, myTrip, ref freqAxis, inputArray, tmpStart, tStop, ref bpWindow, out outAxisSize, out bpInMathComplex);
                        }

                        // The Gaussian gate is applied just as in the low-pass path, with NaN
                        // results replaced by the gate value.
                        if (isGaussGate)
                        {
                            for (int i = 0; i < outAxisSize; i++)
                            {
                                if (double.IsNaN(bpInMathComplex[i].Real) || double.IsNaN(bpInMathComplex[i].Imag))
                                {
                                    bpInMathComplex[i] = bpGate[i];  // type double
                                }
                                else
                                {
                                    bpInMathComplex[i] = bpInMathComplex[i] * bpGate[i];
                                }
                            }
                        }

                        // Only the first axisSize−1 transform points are copied. The final point
                        // duplicates the one before it, matching the gate layout above.
                        for (int i = 0; i < axisSize - 1; i++)
                        {
                            bpOutMathComplex[i] = bpInMathComplex[i];
                        }
                        bpOutMathComplex[axisSize - 1] = bpOutMathComplex[axisSize - 2];
                    }
                    else
                    {
                        if (lineType == LineType.WaveGuide || lineType == LineType.MicroStrip || 
                            (channelAccessPoint.ActiveSweepType == SweepTypeEnum.List && !m_isUniform))
                        {
                            double[] freqOnTiming = new double[axisSize];
                            freqOnTiming = DataOutDBL("TDROTFREQ" + myTrace);
                            myTD.calcBandPassDisp(axisSize, mySparamType,myTrip, ref freqOnTiming, inputArray, tmpStart, tStop, ref bpWindow, out outAxisSize, out bpInMathComplex);
                        }
                        else
                        {
                            myTD.calcBandPass(axisSize, mySparamType, myTrip, ref freqAxis, inputArray, tmpStart, tStop, ref bpWindow, out outAxisSize, out bpInMathComplex);
                        }

                        // Same Gaussian gating as the phase-impulse branch.
                        if (isGaussGate)
                        {
                            for (int i = 0; i < outAxisSize; i++)
                            {
                                if (double.IsNaN(bpInMathComplex[i].Real) || double.IsNaN(bpInMathComplex[i].Imag))
                                {
                                    bpInMathComplex[i] = bpGate[i];  // type double
                                }
                                else
                                {
                                    bpInMathComplex[i] = bpInMathComplex[i] * bpGate[i];
                                }
                            }
                        }

                        // Same copy rule as the phase-impulse branch: the final point repeats
                        // point axisSize−2.
                        for (int i = 0; i < axisSize - 1; i++)
                        {
                            bpOutMathComplex[i] = bpInMathComplex[i];
                        }
                        bpOutMathComplex[axisSize-1] = bpOutMathComplex[axisSize-2];
                    }

                    for (int i = 0; i < axisSize; i++)
                    {
                        myDataOut[i] = new FloatComplex(bpOutMathComplex[i].Real, bpOutMathComplex[i].Imag);
                    }

                    break;

                // Band-limited mode uses the FGT tables that CreateTdGate_Jan28 precomputed. No
                // gate is added to myGate here, and no Gaussian multiplication is done.
                case TDModeEnum.BandLimited:

                    double fgtLowPts = mtTD.GateSetup.Start;
                    double fgtHighPts = mtTD.GateSetup.Stop;
                    bool notchedFgtGate = mtTD.GateSetup.Notch;

                    DoubleComplexVector fgtPe = new DoubleComplexVector();
                    bpInMathComplex = new DoubleComplexVector();

                    // This condition is tested before the harmonic-sweep case, in the same order
                    // the gate builder uses. A dispersive harmonic sweep therefore still reads the
                    // band-pass tables.
                    if (lineType == LineType.WaveGuide || lineType == LineType.MicroStrip || 
                        (channelAccessPoint.ActiveSweepType == SweepTypeEnum.List && !m_isUniform))
                    {
                        double[] TdRotFreq = new double[axisSize];
                        TdRotFreq = DataOutDBL("TDROTFREQ" + myTrace);

                        DoubleVector fGTBPWindow = DataOutDV("FGTBPWINDOW" + myTrace);
                        double[] fgtBPGate = DataOutDBL("FGTGATEBP" + myTrace);
                        DoubleComplexVector calFgtBPInOut = (DoubleComplexVector)DataOut("FGTCALBP" + myTrace);
                        myTD.calcBandPassFGT_Fast_Disp(axisSize, mySparamType, myTrip, ref TdRotFreq, inputArray, tmpStart, tStop, fgtLowPts, fgtHighPts, notchedFgtGate, 
                            ref fGTBPWindow, ref fgtBPGate, calFgtBPInOut, out outAxisSize, out bpInMathComplex);
                    }
                    else if (mtTD.IsHarmonicSweep) 
                    {
                        DoubleVector fGTLPWindow = DataOutDV("FGTLPWINDOW" + myTrace);

                        double[] fgtLPGate = DataOutDBL("FGTGATELP" + myTrace);

                        DoubleComplexVector calFgtLPInOut = (DoubleComplexVector)DataOut("FGTCALLP" + myTrace);

                        myTD.calcLowPassFGT_Fast(axisSize, mySparamType, myTrip, ref  freqAxis, inputArray, tmpStart, tStop, fgtLowPts, fgtHighPts, notchedFgtGate, ref fGTLPWindow, 
                            ref fgtLPGate, dcTerm, calFgtLPInOut, out outAxisSize, out bpInMathComplex);
                    }
                    else
                    {
                        DoubleVector fGTBPWindow = DataOutDV("FGTBPWINDOW" + myTrace);
                        double[] fgtBPGate = DataOutDBL("FGTGATEBP" + myTrace);
                        DoubleComplexVector calFgtBPInOut = (DoubleComplexVector)DataOut("FGTCALBP" + myTrace);
                        
                        myTD.calcBandPassFGT_Fast(axisSize, mySparamType, myTrip, ref  freqAxis, inputArray, tmpStart, tStop, fgtLowPts, fgtHighPts, notchedFgtGate, ref fGTBPWindow, 
                            ref fgtBPGate, calFgtBPInOut, out outAxisSize, out bpInMathComplex);
                    }

                    // The FGT result is copied point by point without decimation. It must
                    // therefore hold at least axisSize entries.
                    for (int i = 0; i < axisSize; i++)
                    {
                        myDataOut[i] = new FloatComplex(bpInMathComplex[i].Real, bpInMathComplex[i].Imag);
                    }

                    break;
            }
        }

    }
}
