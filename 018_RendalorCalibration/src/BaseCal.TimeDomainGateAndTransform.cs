/*
 * Turns swept-frequency trace data into time-domain results, gates and eye diagrams for a
 * calibration channel, with the numeric work done by myTD. CreateTdInit and CreateTdGate read the
 * channel sweep and time-domain settings, build frequency lists, windows and gates, and store them
 * in keyed buffers through NewDataIn. Each key is a name plus the trace number, such as
 * "TDLPWINDOW2". Later steps read these back with DataOutDV or DataOutDBL, so setup for a trace
 * must run before processing reads its keys. The PerformTd overloads differ mainly in where input
 * comes from and whether results are copied back in place, and each hands the work to
 * PerformTdCommon. PerformTd_EyeDiagram runs a two-pass peak search and then a final eye-diagram
 * transform centered on the peak it found.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using PostProcessing = AC_MiddleTierPublic.PostProcessing;

#region Namespace

namespace Rendalor.Calibration
{
    #region BaseCal
    public partial class BaseCal
    {
        #region public void checkSPType
        /// <summary>
        /// Classifies a response as Reflection or Transmission for the time-domain routines. Any
        /// response not listed in the switch keeps the Reflection default set before the switch.
        /// </summary>
        public MTEnum.TDSparamType checkSPType(MTEnum.ResponseEnum sparam)
        {
            MTEnum.TDSparamType mySpType = MTEnum.TDSparamType.Reflection;
            switch (sparam)
            {
                case MTEnum.ResponseEnum.S11A:
                case MTEnum.ResponseEnum.S11B:
                case MTEnum.ResponseEnum.S21D:
                case MTEnum.ResponseEnum.S21R:
                case (MTEnum.ResponseEnum)EX12:
                case (MTEnum.ResponseEnum)ED3:
                case (MTEnum.ResponseEnum)ET31:
                case (MTEnum.ResponseEnum)ET32:
                case MTEnum.ResponseEnum.S22B:
                case (MTEnum.ResponseEnum)ET23:
                case MTEnum.ResponseEnum.S22F:
                case (MTEnum.ResponseEnum)EP3L:
                    mySpType = MTEnum.TDSparamType.Reflection; ;
                    break;
                // Only these four responses are treated as transmission.
                case MTEnum.ResponseEnum.S21F:
                case MTEnum.ResponseEnum.S21:
                case (MTEnum.ResponseEnum)EP1L:
                case (MTEnum.ResponseEnum)EP3S:
                    mySpType = MTEnum.TDSparamType.Transmission;
                    break;
            }
            return mySpType;
        }
        #endregion public void checkSPType


        #region public void PerformTdGate
        /// <summary>
        /// Apply the time domain gate to the trace data based upon the gate settings and trip type passed in.
        /// </summary>
        /// <param name="mtTD">Current channel time domain settings</param>
        /// <param name="myTrip">Trip type to apply to the data.</param>
        /// <param name="myTrace">Trace data has to be Gated</param>
        /// <param name="myGate">Gate applied to the data.</param>
        public void PerformTdGate(PostProcessing.ITimeDomain mtTD, MTEnum.TDTripDefinitionEnum myTrip, Int32 myTrace, out List<FloatComplex> myGate)
        {
            try
            {
                // Any exception, including a CalException raised inside, is replaced by a new
                // CalException with a fixed message, so the inner details do not reach the caller.
                PerformTdCommonGate(mtTD, myTrace, out myGate);
            }
            catch
            {
                throw new CalException("BaseCal.PerformTd: Problem in cal class");
            }
        }
        #endregion public void PerformTdGate

        #region public void PerformTdEquationEditor
        /// <summary>
        /// Process the time domain based upon the equation editor inputs.
        /// </summary>
        /// <param name="mtTD">Current channel time domain settings</param>
        /// <param name="myTrace">In memory trace being used in the Equation editor</param>
        /// <param name="myInOut">Equations have to be processed for PerformTdCommon_Equation_Editor to pass 
        /// in correct arguments.</param>
        public void PerformTdEquationEditor(PostProcessing.ITimeDomain mtTD, Int32 myTrace, List<FloatComplex> myInOut)
        {
            try
            {
                List<FloatComplex> myTraceGatedData = new List<FloatComplex>();
                // Equation-editor processing always uses the Range_Time_Length_Only trip, both for
                // setup and for the transform.
                MTEnum.TDTripDefinitionEnum myTrip = MTEnum.TDTripDefinitionEnum.Range_Time_Length_Only;
                // A copy of the input serves as the output buffer, so PerformTdCommon reads the
                // original values from myInOut while writing results into the copy.
                List<FloatComplex> myWorkSpace = new List<FloatComplex>(myInOut);
                MTEnum.TDSparamType type = checkSPType(myTrace);
                // Setup is rebuilt on every call. This makes the windows, the rotated frequency
                // list and, for FGT, the gate stored for this trace match the current settings
                // before PerformTdCommon reads them.
                CreateTdInit(mtTD, MTEnum.TDTripDefinitionEnum.Range_Time_Length_Only, myTrace, type);
                PerformTdCommon(mtTD, type, myTrip, myInOut, myWorkSpace, myTrace, out myTraceGatedData);
                // Results are copied back by index, so the caller's list object is updated in
                // place rather than replaced; both lists start with equal length.
                for (Int32 i = 0; i < myWorkSpace.Count; i++)
                {
                    myInOut[i] = myWorkSpace[i];
                }
            }
            catch (ApplicationException)
            {
                // Exceptions of type ApplicationException, or derived from it, pass through
                // unchanged; any other failure is wrapped in a CalException.
                throw;
            }
            catch
            {
                throw new CalException("BaseCal.PerformTd: Problem in cal class");
            }
        }
        #endregion public void PerformTdEquationEditor

        #region public void PerformTd only (no display)
        /// <summary>
        /// Processes response data only and returns it to the caller.
        /// </summary>
        /// <param name="mtTD">Current channel time domain settings</param>
        /// <param name="myTrip">Time domain trip type</param>
        /// <param name="myTrace">Trace being gated</param>
        /// <param name="myGate">Returned gate being used</param>
        /// <param name="myInBuffer">Raw data</param>
        /// <param name="myOutBuffer">gated data</param>
        public void PerformTd(PostProcessing.ITimeDomain mtTD, MTEnum.TDTripDefinitionEnum myTrip, Int32 myTrace, out List<FloatComplex> myGate, List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer)
        {
            try
            {
                // Results go straight into the caller's myOutBuffer, and nothing is copied back
                // into myInBuffer here.
                MTEnum.TDSparamType mySpType = checkSPType(myTrace);                
                PerformTdCommon(mtTD, mySpType, myTrip, myInBuffer, myOutBuffer, myTrace, out myGate);
            }
            catch
            {
                throw new CalException("BaseCal.PerformTd: Problem in cal class");
            }
        }
        #endregion public void PerformTd only (no display)

        #region public void CreateTdGate
        /// <summary>
        /// Create the gate being used for time domain.
        /// </summary>
        /// <param name="mtTD">Current channel time domain settings</param>
        /// <param name="myTrip">Time domain trip type</param>
        /// <param name="myTrace">Trace being gated</param>
        /// <param name="mySparamType">Transmission or Reflection</param>
        public void CreateTdGate(PostProcessing.ITimeDomain mtTD, MTEnum.TDTripDefinitionEnum myTrip, int myTrace, MTEnum.TDSparamType mySparamType)
        {
            try
            {
                // Frequencies are taken in sweep order by mapping each point through
                // FrequencyIndexes into FrequencyList, so FrequencyIndexes needs at least
                // NumPoints entries.
                Int32 nThePoints = channelAccessPoint.FrequencySweep.NumPoints;
                double[] freqList = new double[nThePoints];
                for (int i = 0; i < nThePoints; i++)
                {
                    freqList[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                }

                double rstart = mtTD.RangeSetup.Start;
                double rstop = mtTD.RangeSetup.Stop;
                MTEnum.TDWindowShapeEnum wtype = mtTD.RangeSetup.Shape;
                MTEnum.TDDCTerm DCTerm = mtTD.RangeSetup.DCTerm;

                double gstart = mtTD.GateSetup.Start;
                double gstop = mtTD.GateSetup.Stop;
                Boolean gNotch = mtTD.GateSetup.Notch;
                MTEnum.TDGateShapeEnum gtype = mtTD.GateSetup.Shape;

                // The gate shape parameter is pushed into myTD before any gate is built; other
                // gate shapes need no extra parameter.
                if (gtype == MTEnum.TDGateShapeEnum.DolphChebyshev)
                {
                    myTD.DolphGammaGate(mtTD.GateSetup.DolphChebyShevGamma);
                }
                else if (gtype == MTEnum.TDGateShapeEnum.KaiserBessel)
                {
                    myTD.KaiserBetaGate(mtTD.GateSetup.KaiserBesselBeta);
                }

                double[] aTimeList;
                DoubleComplexVector gateImpedence;
                int numActualPoints = 0;
                // Only Lowpass and Bandpass build a gate here. For FGT neither branch runs, and
                // the gate comes from the FGT section below.
                if (mtTD.DomainType == MTEnum.TDModeEnum.Lowpass)
                {
                    // Low-pass uses the stop time adjusted by calcTdStop, while band-pass below
                    // passes rstop unchanged.
                    double fstop = calcTdStop(rstart, rstop);
                    myTD.CreateLowPassGate_Fast(nThePoints, myTrip, freqList, rstart, fstop, gstart, gstop, gNotch,
                        wtype, gtype, out numActualPoints, out aTimeList, out gateImpedence, mtTD.GateSetup);
                    // Results are stored per trace, so trace 3 gives the keys TDGATELP3 and
                    // TDGATEIMPEDLP3, and different traces do not overwrite each other.
                    this.NewDataIn("TDGATELP" + myTrace, ref aTimeList);
                    this.NewDataIn("TDGATEIMPEDLP" + myTrace, gateImpedence);
                }
                else if (mtTD.DomainType == MTEnum.TDModeEnum.Bandpass)
                {
                    myTD.CreateBandPassGate_Fast(nThePoints, myTrip, freqList, rstart, rstop, gstart, gstop, gNotch,
                        wtype, gtype, out numActualPoints, out aTimeList, out gateImpedence, mtTD.GateSetup);

                    this.NewDataIn("TDGATEBP" + myTrace, ref aTimeList);
                    this.NewDataIn("TDGATEIMPEDBP" + myTrace, gateImpedence);
                }

                List<Double> myLocWin = new List<Double>();
                List<Double> myLPWin = new List<Double>();
                DoubleComplexVector FGTCal;
                PostProcessing.IReferencePlane rp = channelAccessPoint.ReferencePlane;
                MTEnum.LineType lt = rp.LineType;
                
                // This test runs for every domain type, but each branch below acts only for FGT.
                // Microstrip or waveguide lines, or a frequency sweep with m_isUniform false, take
                // the dispersive band-pass path. A harmonic sweep takes the low-pass path, and
                // anything else takes the plain band-pass path.
                if (lt == MTEnum.LineType.Microstrip || lt == MTEnum.LineType.WaveGuide || (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.Frequency && !m_isUniform))
                {
                    if (mtTD.DomainType == MTEnum.TDModeEnum.FGT)
                    {
                        myTD.calcBandPassFGTWindowDispL(nThePoints, wtype, out numActualPoints, myLocWin);
                        this.NewDataIn("FGTBPWINDOW"+myTrace, myLocWin);
                        myTD.calcBPFGT_GateDisp(nThePoints, freqList,gstart,gstop, gNotch, wtype, gtype, out aTimeList, out gateImpedence,mtTD.GateSetup);
                        // The window is read back from the key just stored, so the NewDataIn call
                        // above must come first.
                        DoubleVector FGTTrace = DataOutDV("FGTBPWINDOW"+myTrace);
                        double[] FGTFreq = new double[nThePoints];
                        // This path uses the line-type adjusted frequencies stored by CreateTdInit
                        // under TDROTFREQ, so that must already exist for this trace. The array
                        // allocated just above is replaced by the stored one.
                        FGTFreq = DataOutDBL("TDROTFREQ"+myTrace);
                        myTD.calcBandPassFGT_Fast_Pre_Disp(nThePoints, mySparamType, myTrip, FGTFreq, rstart, rstop, gstart, gstop, gNotch, FGTTrace, aTimeList, out numActualPoints, out FGTCal);
                        this.NewDataIn("FGTGATEBP"+myTrace, ref aTimeList);
                        this.NewDataIn("FGTCALBP"+myTrace, FGTCal);
                        // Uses the same key as the Bandpass branch, so readers of TDGATEIMPEDBP
                        // find the FGT gate impedance here.
                        this.NewDataIn("TDGATEIMPEDBP"+myTrace, gateImpedence);
                    }
                }
                else if (mtTD.IsHarmonicSweep)
                {
                    if (mtTD.DomainType == MTEnum.TDModeEnum.FGT)
                    {
                        myTD.calcLowPassFGTWindowL(nThePoints, wtype, out numActualPoints, myLPWin);
                        this.NewDataIn("FGTLPWINDOW"+myTrace, myLPWin);
                        myTD.calcLPFGT_Gate(nThePoints, freqList, gstart, gstop, gNotch, wtype, gtype, out aTimeList, out gateImpedence, mtTD.GateSetup);
                        DoubleVector FGTTrace = DataOutDV("FGTLPWINDOW"+myTrace);
                        // This harmonic path is the only FGT path that passes the DC term setting.
                        myTD.calcLowPassFGT_Fast_Pre(nThePoints, mySparamType, myTrip, freqList, rstart, rstop, gstart, gstop, gNotch, FGTTrace, aTimeList, DCTerm, out numActualPoints,out FGTCal);
                        this.NewDataIn("FGTGATELP"+myTrace, ref aTimeList);
                        this.NewDataIn("FGTCALLP"+myTrace, FGTCal);
                        this.NewDataIn("TDGATEIMPEDLP"+myTrace, gateImpedence);
                    }
                }
                else
                {
                    if (mtTD.DomainType == MTEnum.TDModeEnum.FGT)
                    {
                        myTD.calcBandPassFGTWindowL(nThePoints, wtype, out numActualPoints, myLocWin);
                        this.NewDataIn("FGTBPWINDOW"+myTrace, myLocWin);
                        myTD.calcBPFGT_Gate(nThePoints, freqList,gstart,gstop, gNotch, wtype, gtype, out aTimeList, out gateImpedence,mtTD.GateSetup);
                        DoubleVector FGTTrace = DataOutDV("FGTBPWINDOW"+myTrace);
                        // The plain band-pass FGT path works on the unadjusted sweep frequencies
                        // rather than on TDROTFREQ.
                        myTD.calcBandPassFGT_Fast_Pre(nThePoints, mySparamType, myTrip, freqList, rstart, rstop, gstart, gstop, gNotch, FGTTrace, aTimeList, out numActualPoints,out FGTCal);
                        this.NewDataIn("FGTGATEBP"+myTrace, ref aTimeList);
                        this.NewDataIn("FGTCALBP"+myTrace, FGTCal);
                        this.NewDataIn("TDGATEIMPEDBP"+myTrace, gateImpedence);
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.CreateTdGate: Problem in cal class");
            }
        }
        #endregion public void CreateTdGate

        #region public void CreateTdInit
        /// <summary>
        /// Setup the initial time domain
        /// </summary>
        /// <param name="mtTD">Current channel time domain settings</param>
        /// <param name="myTrip">Time domain trip type</param>
        /// <param name="myTrace">Trace being gated</param>
        /// <param name="mySparamType">Transmission or Reflection</param>
        public void CreateTdInit(PostProcessing.ITimeDomain mtTD, MTEnum.TDTripDefinitionEnum myTrip, int myTrace, MTEnum.TDSparamType mySparamType)
        {
            try
            {
                Int32 nThePoints = channelAccessPoint.FrequencySweep.NumPoints;
                double[] freqList = new double[nThePoints];
                int numActualPoints = 0;
                for (int i = 0; i < nThePoints; i++)
                {
                    freqList[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                }

                // The raw sweep frequencies are stored per trace under TDFREQ before any line-type
                // adjustment.
                NewDataIn("TDFREQ" + myTrace, ref freqList);

                MTEnum.TDWindowShapeEnum wtype = mtTD.RangeSetup.Shape;
                List<Double> wind = new List<Double>();
                List<Double> wind2 = new List<Double>();

                // Range window parameters go to myTD before the window is computed; Rectangular
                // and other shapes need none.
                if (wtype == MTEnum.TDWindowShapeEnum.DolphChebyshev)
                {
                    myTD.DolphGamma(mtTD.RangeSetup.DolphChebyShevGamma);
                }
                else if (wtype == MTEnum.TDWindowShapeEnum.KaiserBessel)
                {
                    myTD.KaiserBeta(mtTD.RangeSetup.KaiserBesselBeta);
                }
                
                // Only Bandpass gets a band-pass window. Lowpass, FGT and any other mode store a
                // low-pass window under TDLPWINDOW, which the eye-diagram routines later read.
                if (mtTD.DomainType == MTEnum.TDModeEnum.Bandpass)
                {
                    myTD.calcBandPassWindowL(nThePoints, wtype, out numActualPoints, wind);
                    this.NewDataIn("TDBPWINDOW"+myTrace, wind);
                }
                else
                {
                    myTD.calcLowPassWindowL(nThePoints, wtype, out numActualPoints, wind2);
                    this.NewDataIn("TDLPWINDOW"+myTrace, wind2);
                }
                
                List<Double> rotFreq = new List<Double>(nThePoints);

                for (int n = 0; n < nThePoints; n++)
                {
                    rotFreq.Add(channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[n]]);
                }

                // Uniformity is tested on the unadjusted frequencies, and only for frequency
                // sweeps; for other sweep types isUniform keeps its previous value.
                if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.Frequency)
                {
                    isUniform = testForUniformFreqList(rotFreq);
                }

                // rotFreq is changed in place for microstrip or waveguide lines; for other line
                // types it is stored unchanged.
                getAdjustedFrequency(rotFreq);
                double[] result = rotFreq.ToArray();
                this.NewDataIn("TDROTFREQ" + myTrace, ref result);

                // CreateTdGate runs last because its dispersive FGT path reads TDROTFREQ and the
                // uniformity flag set above.
                if (mtTD.DomainType == MTEnum.TDModeEnum.FGT)
                {
                    CreateTdGate(mtTD, myTrip, myTrace, mySparamType);
                }
            }
            catch
            {
                throw new CalException("BaseCal.CreateTdInit: Problem in cal class");
            }
        }
        #endregion public void CreateTdInit

        #region protected void getAdjustedFrequency
        /// <summary>
        /// Retrieve adjusted frequency  values based upon line type.
        /// </summary>
        /// <param name="rotFreq"></param>
        protected void getAdjustedFrequency(List<Double> rotFreq)
        {
            // With no channel, or with a line type other than microstrip or waveguide, the list is
            // left untouched.
            if (channelAccessPoint != null)
            {
                PostProcessing.IReferencePlane currentReferencePlane = channelAccessPoint.ReferencePlane;

                MTEnum.LineType rPlaneType = currentReferencePlane.LineType;
                if (rPlaneType == MTEnum.LineType.Microstrip)
                {

                    // All five line parameters are pushed before adjustMSFreq, which changes the
                    // list in place; the waveguide branch follows the same order.
                    MicroStripDataIn(MTEnum.LineTypeParameters.LineTypeEffDielectricParam,
                        currentReferencePlane.MicroStripParams.EffectiveDielectric);
                    MicroStripDataIn(MTEnum.LineTypeParameters.LineTypeStripWidthParam,
                        currentReferencePlane.MicroStripParams.StripWidth);
                    MicroStripDataIn(MTEnum.LineTypeParameters.LineTypeSubDielectricParam,
                        currentReferencePlane.MicroStripParams.SubstrateDielectric);
                    MicroStripDataIn(MTEnum.LineTypeParameters.LineTypeSubThicknessParam,
                        currentReferencePlane.MicroStripParams.SubstrateThickness);
                    MicroStripDataIn(MTEnum.LineTypeParameters.LineTypeImpedanceParam,
                        currentReferencePlane.MicroStripParams.Impedance);
                    adjustMSFreq(rotFreq);
                }
                else if (rPlaneType == MTEnum.LineType.WaveGuide)
                {
                    WaveGuideDataIn(MTEnum.LineTypeParameters.LineTypeWGDielectricParam,
                        currentReferencePlane.WaveGuideParams.Dielectric);
                    WaveGuideDataIn(MTEnum.LineTypeParameters.LineTypeWGMinFreqParam,
                        currentReferencePlane.WaveGuideParams.CutOffFrequency);
                    adjustWGFreq(rotFreq);
                }
            }
        }
        #endregion protected void getAdjustedFrequency

        #region private Boolean testForUniformFreqList
        private Boolean testForUniformFreqList(List<Double> rotFreq)
        {
            try
            {
                Boolean UniformFreqList = true;
                double deltaFreq = 0.0;
                // Starting from a copy gives the list the right length for index writes. Only the
                // first Count-1 slots are overwritten with steps, and the last slot is never read.
                List<Double> deltaBetweenFreq = new List<double>(rotFreq);

                int numPoints = rotFreq.Count;
                for (int i = 0; i < numPoints - 1; i++)
                {
                    deltaBetweenFreq[i] = rotFreq[i + 1] - rotFreq[i];
                }

                // Fewer than two points cannot define a spacing, so an empty or single-point list
                // counts as non-uniform. Exactly two points count as uniform because the check
                // loop below does not run.
                if (numPoints >= 2)
                {
                    deltaFreq = deltaBetweenFreq[0];
                }
                else
                {
                    UniformFreqList = false;
                }

                for (int i = 1; i < numPoints - 1; i++)
                {
                    // Each step is compared with the first step, not with its neighbour, using an
                    // absolute tolerance of 10 in the list's units. Example: 1.0e9, 1.1e9, 1.2e9
                    // gives steps of 1e8 and 1e8, so the list is uniform. Changing the last value
                    // to 1.2e9+20 gives a difference of 20, so it is non-uniform.
                    if (Math.Abs(deltaBetweenFreq[i] - deltaFreq) > 10.0)
                    {
                        UniformFreqList = false;
                        break;
                    }
                }
                return UniformFreqList;
            }
            catch
            {
                throw new CalException("BaseCal.testForUniformFreqList: Problem in cal class");
            }
        }
        #endregion private Boolean testForUniformFreqList

        #region public void PerformTd
        /// <summary>
        /// Process the time domain for the current active channel trace.
        /// </summary>
        /// <param name="mtTD">Current channel time domain settings</param>
        /// <param name="myTrip">Time domain trip type</param>
        /// <param name="myTrace">Trace being gated</param>
        public void PerformTd(PostProcessing.ITimeDomain mtTD, MTEnum.TDTripDefinitionEnum myTrip, Int32 myTrace)
        {
            try
            {
                MTEnum.TDSparamType mySpType = checkSPType(myTrace);
                // The trace's own list is the input and a copy is the output. The copy-back loop
                // then writes the results into the trace's list, so the stored trace holds the
                // time-domain data. The gate returned by PerformTdCommon is discarded.
                List<FloatComplex> localInOutData = channelAccessPoint.TraceCollection[myTrace].InOutData;
                List<FloatComplex> myWorkSpace = new List<FloatComplex>(localInOutData);
                List<FloatComplex> myTraceGatedData;                

                PerformTdCommon(mtTD, mySpType, myTrip, localInOutData, myWorkSpace, myTrace, out myTraceGatedData);

                for (Int32 i = 0; i < myWorkSpace.Count; i++)
                {
                    localInOutData[i] = myWorkSpace[i];
                }
            }
            catch
            {
                throw new CalException("BaseCal.PerformTd: Problem in cal class");
            }
        }
        #endregion public void PerformTd

        #region public void PerformTdForSavingGatedData
        /// <summary>
        /// Process the time domain for the current active channel trace for saving gated data.
        /// </summary>
        /// <param name="mtTD">Current channel time domain settings</param>
        /// <param name="myTrip">Time domain trip type</param>
        /// <param name="myTrace">Trace being gated</param>
        /// <param name="myTraceGatedData">Cloned trace data</param>
        /// <param name="mySparamType">Sparameter type Transmission or Reflection</param>
        public void PerformTdForSavingGatedData(PostProcessing.ITimeDomain mtTD, MTEnum.TDTripDefinitionEnum myTrip, Int32 myTrace,
            List<FloatComplex> myTraceGatedData, MTEnum.TDSparamType mySparamType)
        {
            try
            {
                // The caller's list is both the input and the final destination. The S-parameter
                // type comes from the caller rather than from checkSPType.
                List<FloatComplex> myInOutBuffer = myTraceGatedData;
                List<FloatComplex> myOutBuffer = new List<FloatComplex>(myInOutBuffer);
                List<FloatComplex> myGate;               

                PerformTdCommon(mtTD, mySparamType, myTrip, myInOutBuffer, myOutBuffer, myTrace, out myGate);

                for (Int32 i = 0; i < myOutBuffer.Count; i++)
                {
                    myInOutBuffer[i] = myOutBuffer[i];
                }
            }
            catch
            {
                throw new CalException("Exception in PerformTdForSavingGatedData");
            }
        }
        #endregion PerformTdForSavingGatedData

        #region public void PerformTd only (no display) - overloaded
        /// <summary>
        /// Process time domain data only
        /// </summary>
        /// <param name="mtTD">Current channel time domain settings</param>
        /// <param name="myTrip">Time domain trip type</param>
        /// <param name="myTrace">Trace being gated</param>
        /// <param name="myInBuffer">Unprocessed data</param>
        /// <param name="myOutBuffer">Processed data</param>
        public void PerformTd(PostProcessing.ITimeDomain mtTD, MTEnum.TDTripDefinitionEnum myTrip, Int32 myTrace, List<FloatComplex> myInBuffer, List<FloatComplex> myOutBuffer)
        {
            try
            {
                List<FloatComplex> myTraceGatedData;  
                // Output goes into the caller's myOutBuffer, and the gate is discarded.
                MTEnum.TDSparamType mySpType = checkSPType(myTrace);

                PerformTdCommon(mtTD, mySpType, myTrip, myInBuffer, myOutBuffer, myTrace, out myTraceGatedData);
            }
            catch
            {
                throw new CalException("BaseCal.PerformTd: Problem in cal class");
            }
        }
        #endregion public void PerformTd only (no display) - overloaded

        #region public void PerformTdForSavingGatedData - overloaded
        /// <summary>
        /// Process the time domain for the current active channel trace for saving gated data.
        /// </summary>
        /// <param name="mtTD">Current channel time domain settings</param>
        /// <param name="myTrip">Time domain trip type</param>
        /// <param name="myTrace">Trace being gated</param>
        /// <param name="myGate">Returned gate being used</param>
        /// <param name="myTraceGatedData">Cloned trace data</param>
        /// <param name="mySparamType">Sparameter type Transmission or Reflection</param>
        public void PerformTdForSavingGatedData(PostProcessing.ITimeDomain mtTD, MTEnum.TDTripDefinitionEnum myTrip, 
            Int32 myTrace, out List<FloatComplex> myGate, List<FloatComplex> myTraceGatedData,
            MTEnum.TDSparamType mySparamType)
        {
            try
            {
                // Works like the other saving overload, but the gate is also returned to the
                // caller.
                List<FloatComplex> myInOutBuffer = myTraceGatedData;
                List<FloatComplex> myOutBuffer=new List<FloatComplex>(myInOutBuffer);
                
                PerformTdCommon(mtTD, mySparamType, myTrip, myInOutBuffer, myOutBuffer, myTrace, out myGate);
                for (Int32 i = 0; i < myOutBuffer.Count; i++)
                {
                    myInOutBuffer[i] = myOutBuffer[i];
                }
            }
            catch
            {
                throw new CalException("Exception in PerformTdForSavingGatedData");
            }
        }
        #endregion PerformTdForSavingGatedData - overloaded

        #region public void PerformTd - overloaded too
        /// <summary>
        /// Processes the time domain for the active channel.
        /// </summary>
        /// <param name="mtTD">Current channel time domain settings</param>
        /// <param name="myTrip">Time domain trip type</param>
        /// <param name="myTrace">Trace being processed</param>
        /// <param name="myGate">Gate being used</param>
        public void PerformTd(PostProcessing.ITimeDomain mtTD, MTEnum.TDTripDefinitionEnum myTrip, Int32 myTrace, out List<FloatComplex> myGate)
        {
            try
            {
                // Works like the trace-only overload, but the gate is returned, and
                // ApplicationException passes through unwrapped.
                List<FloatComplex> localInOutData = channelAccessPoint.TraceCollection[myTrace].InOutData;
                List<FloatComplex> myWorkSpace = new List<FloatComplex>(localInOutData);
                MTEnum.TDSparamType mySpType = checkSPType(myTrace);

                PerformTdCommon(mtTD, mySpType, myTrip, localInOutData, myWorkSpace, myTrace, out myGate);
                for (Int32 i = 0; i < myWorkSpace.Count; i++)
                {
                    localInOutData[i] = myWorkSpace[i];
                }
            }
            catch (ApplicationException)
            {
                throw;
            }
            catch
            {
                throw new CalException("BaseCal.PerformTd: Problem in cal class");
            }
        }
        #endregion public void PerformTd - overloaded too

        #region public void PerformTd_EyeDiagram
        /// <summary>
        /// Process the time domain into an eye diagram for the active channel trace 
        /// </summary>
        /// <param name="mtTD">Current channel time domain settings</param>
        /// <param name="timeStepinPicoSec">Current channel's time step</param>
        /// <param name="myTrip">Time domain trip type --Currently unused by the processing code.</param>
        /// <param name="myTrace">Trace being processed</param>
        /// <param name="inOutBuf">Raw and processed data in input/output array</param>
        public void PerformTd_EyeDiagram(PostProcessing.ITimeDomain mtTD, double timeStepinPicoSec, MTEnum.TDTripDefinitionEnum myTrip, Int32 myTrace, 
            List<FloatComplex> inOutBuf)
        {
            try
            {
                // myWorkSpace is the caller's list itself, not a copy; only myOutBuffer is a new
                // list.
                List<FloatComplex> myWorkSpace = inOutBuf;
                List<FloatComplex> myOutBuffer = new List<FloatComplex>(myWorkSpace); 
                double maxPeakTimeLocinSec = 0.0;

                // The peak search runs twice on the same ref variable. The first pass scans a wide
                // window around zero time, and the second narrows to one eye-diagram length
                // centered on the first result. The final transform is then centered on the
                // refined peak. The passes must stay in this order because the second reads the
                // first one's output.
                bool findFirstTimePeak = true;
                FindMaximumPeakTime(mtTD, timeStepinPicoSec, findFirstTimePeak, ref maxPeakTimeLocinSec, inOutBuf, myTrace);
                findFirstTimePeak = false;
                FindMaximumPeakTime(mtTD, timeStepinPicoSec, findFirstTimePeak, ref maxPeakTimeLocinSec, inOutBuf, myTrace);

                PerformTdCommon_EyeDiagram(mtTD, timeStepinPicoSec, maxPeakTimeLocinSec, myWorkSpace, myOutBuffer, myTrace);

                // Results are copied back by index into the caller's list.
                for (Int32 i = 0; i < myOutBuffer.Count; i++)
                {
                    inOutBuf[i] = myOutBuffer[i];
                }
            }
            catch
            {
                throw new CalException("BaseCal.PerformTd_EyeDiagram: Problem in cal class");
            }
        }
        #endregion public void PerformTd_EyeDiagram

        #region private void FindMaximumPeakTime
        /// <summary>
        /// Finds the maximum peak time.
        /// </summary>
        /// <param name="mtTD">Current channel time domain settings</param>
        /// <param name="timeStepinPicoSec">Current channel's time step</param>
        /// <param name="findFirstTimePeak">wether or not to find the first time peak by time range locations, or 
        /// the maximum value of the eye diagram.</param>
        /// <param name="tMaxInSec">time domain value being returned as the calculated maximum peak in seconds</param>
        /// <param name="myDataIn">Incoming data to be processed to find the time period</param>
        /// <param name="myTrace">Trace being gated</param>
        private void FindMaximumPeakTime(PostProcessing.ITimeDomain mtTD, double timeStepinPicoSec, bool findFirstTimePeak, ref double tMaxInSec, List<FloatComplex> myDataIn, Int32 myTrace)
        {
            // w collects the real parts of the time-domain samples so that the peak index can be
            // found.
            List<float> w = new List<float>(myDataIn.Count);
            int numPoints = channelAccessPoint.FrequencySweep.NumPoints;
            double tStart, tStop;
            double eyeDiagramTime;

            if (findFirstTimePeak)
            {
                /* Loop through the first wrap around time range to find the maximum peak time */
                /* Compute frequency spacing */
                double frequencySpacingInHz = channelAccessPoint.FrequencySweep.FreqList[2] -
                    channelAccessPoint.FrequencySweep.FreqList[1];

                /* Loop though slightly less than the first wraparound time which is the inverse of the frequency spacing */
                tStart = -0.45 / frequencySpacingInHz;
                // Example: if FreqList[1] and FreqList[2] differ by 10 MHz, 1/Δf is 100 ns, and
                // the scan covers -45 ns to 45 ns. The sweep needs at least three points for these
                // indexes.
                tStop = 0.45 / frequencySpacingInHz;
            }
            else
            {
                /* Loop through the specified time range to find the maximum peak time */
                eyeDiagramTime = timeStepinPicoSec * (numPoints - 1) * 1.0E-12;
                // Example: a 10 ps step and 201 points give 10*200*1e-12 = 2 ns, so the scan runs
                // from the incoming peak minus 1 ns to the peak plus 1 ns.
                tStart = tMaxInSec - eyeDiagramTime / 2.0;
                tStop = tMaxInSec + eyeDiagramTime / 2.0;
            }

            MTEnum.TDDCTerm d = mtTD.RangeSetup.DCTerm;
            double o = mtTD.RangeSetup.OtherValue;
            // With a user DC value, o is turned into a reflection coefficient against RefImpedance
            // and passed to myTD. For example, o = 75 and RefImpedance = 50 give (75-50)/(75+50) =
            // 0.2. Other DC term settings set nothing here.
            if (d == MTEnum.TDDCTerm.Other)
            {
                DoubleComplex rp = (DoubleComplex)((o - RefImpedance) / (o + RefImpedance));
                myTD.DCValue(rp.Real, rp.Imag);
            }
            

            int nThePointsInTimeDomain;
            DoubleComplexVector myTraceGatedData, locCal = new DoubleComplexVector(numPoints);
            DoubleComplexVector locData = new DoubleComplexVector(numPoints);
            double[] freqList = new double[numPoints];
            for (int i = 0; i < numPoints; i++)
            {
                freqList[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                // NaN points are replaced by 1+0j so that NaN does not enter the transform.
                if ((float.IsNaN(myDataIn[i].Real)) || (float.IsNaN(myDataIn[i].Imag)))
                {
                    locData[i] = new DoubleComplex(1.0f, 0.0f);
                }
                else
                {
                    locData[i] = (DoubleComplex)(myDataIn[i]);
                }
            }



            // Reads the low-pass window stored by CreateTdInit or CreateTdInit_GateLocalImpedance
            // for this trace, so one of them must have run first.
            DoubleVector locWin = DataOutDV("TDLPWINDOW" + myTrace);

            MTEnum.TDExtrapolationMethodType extrapType = mtTD.RangeSetup.ExtrapolationMethod;


            double tStopAdjusted = calcTdStop(tStart, tStop);
            bool timeFlag = true;
            // This call passes timeFlag true, while the final transform in
            // PerformTdCommon_EyeDiagram passes false.
            myTD.calcEyeDiagram(timeStepinPicoSec, numPoints, ref freqList,
                locData, tStart, tStopAdjusted, ref locWin, d, extrapType,
                out nThePointsInTimeDomain, out myTraceGatedData, timeFlag);

            // Every second output sample is kept, so index i maps to output 2i, and
            // myTraceGatedData must hold at least 2*numPoints-1 values.
            int p = 0;
            for (int i = 0; i < numPoints; i++)
            {
                locCal[i] = myTraceGatedData[p];
                p += 2;
            }

            float myFloatValue;
            for (int i = 0; i < numPoints; i++)
            {
                w.Add(Convert.ToSingle(locCal[i].Real));
            }

            // IndexOf returns the first index holding the maximum, so ties resolve to the earliest
            // time.
            myFloatValue = w.Max();
            int maxIndex = w.IndexOf(myFloatValue);

            double tStep;
            // The step divides by numPoints, not numPoints-1. For example, a 90 ns span, 200
            // points and index 100 give a peak at tStart + 45 ns.
            tStep = (tStopAdjusted - tStart) / numPoints;

            tMaxInSec = tStart + maxIndex * tStep;
        }
        #endregion private void FindMaximumPeakTime

        #region private void PerformTdCommon_EyeDiagram
        /// <summary>
        /// Private version of PerformTd_EyeDiagram - Designed to be called internally only.
        /// Process the time domain into an eye diagram for the active channel trace 
        /// </summary>
        /// <param name="mtTD">Current channel time domain settings</param>
        /// <param name="timeStepinPicoSec">Current channel's time step</param>
        /// <param name="maxPeakTimeLocinSec">Time length where maximum peak time value has been found.</param>
        /// <param name="myDataIn">Incoming data reference pointer</param>
        /// <param name="myDataOut">Outgoing data reference pointer</param>
        /// <param name="myTrace">Trace being processed</param>
        private void PerformTdCommon_EyeDiagram(PostProcessing.ITimeDomain mtTD, double timeStepinPicoSec, 
            double maxPeakTimeLocinSec, List<FloatComplex> myDataIn,
            List<FloatComplex> myDataOut, Int32 myTrace)
        {
            // The window is one eye-diagram length centered on the peak from FindMaximumPeakTime,
            // using the same formula as its second pass.
            int numPoints = channelAccessPoint.FrequencySweep.NumPoints;
            double locEyeDiagramTime = timeStepinPicoSec * (numPoints - 1) * 1.0E-12;
            double tStart = maxPeakTimeLocinSec - locEyeDiagramTime / 2.0;
            double tStop = maxPeakTimeLocinSec + locEyeDiagramTime / 2.0;

            // The DC value is set again, with the same formula, before the final transform.
            MTEnum.TDDCTerm d = mtTD.RangeSetup.DCTerm;
            double o = mtTD.RangeSetup.OtherValue;
            if (d == MTEnum.TDDCTerm.Other)
            {
                DoubleComplex rp = (DoubleComplex)((o - RefImpedance) / (o + RefImpedance));
                myTD.DCValue(rp.Real, rp.Imag);
            }
            

            int nThePointsInTimeDomain;
            DoubleComplexVector myTraceGatedData, locCal = new DoubleComplexVector(numPoints);
            DoubleComplexVector locData = new DoubleComplexVector(numPoints);
            double[] freqList = new double[numPoints];
            for (int i = 0; i < numPoints; i++)
            {
                freqList[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                if ((float.IsNaN(myDataIn[i].Real)) || (float.IsNaN(myDataIn[i].Imag)))
                {
                    locData[i] = new DoubleComplex(1.0f, 0.0f);
                }
                else
                {
                    locData[i] = (DoubleComplex)(myDataIn[i]);
                }
            }


            DoubleVector locWin = DataOutDV("TDLPWINDOW" + myTrace);

            MTEnum.TDExtrapolationMethodType extrapType = mtTD.RangeSetup.ExtrapolationMethod;


            double tStopAdjusted = calcTdStop(tStart, tStop);
            bool timeFlag = false;
            myTD.calcEyeDiagram(timeStepinPicoSec, numPoints, ref freqList,
                locData, tStart, tStopAdjusted, ref locWin, d, extrapType,
                out nThePointsInTimeDomain, out myTraceGatedData, timeFlag);

            // Output is decimated by two as in FindMaximumPeakTime. Here the complex values,
            // narrowed to float, become the output, so myDataOut must have at least numPoints
            // elements.
            int p = 0;
            for (int i = 0; i < numPoints; i++)
            {
                locCal[i] = myTraceGatedData[p];
                p += 2;
            }

            for (int i = 0; i < numPoints; i++)
            {
                myDataOut[i] = new FloatComplex(locCal[i].Real, locCal[i].Imag);
            }
        }
        #endregion private void PerformTdCommon_EyeDiagram

        #region public void CreateTdInit_GateLocalImpedance
        /// <summary>
        /// set up low pass gate local impedances after creation of Gate Handled Time domain
        /// </summary>
        /// <param name="mtTD">Current channel time domain settings</param>
        /// <param name="myTrip">Time domain trip type</param>
        /// <param name="myTrace">Trace being gated</param>
        /// <param name="mySparamType">Transmission or Reflection</param>
        public void CreateTdInit_GateLocalImpedance(PostProcessing.ITimeDomain mtTD, MTEnum.TDTripDefinitionEnum myTrip, int myTrace, MTEnum.TDSparamType mySparamType)
        {
            try
            {
                Int32 nThePoints = channelAccessPoint.FrequencySweep.NumPoints;

                // A rectangular low-pass window replaces whatever TDLPWINDOW held for this trace,
                // whatever the range window shape. Later reads of that key, including those in the
                // eye-diagram routines, use this window.
                MTEnum.TDWindowShapeEnum wtype = MTEnum.TDWindowShapeEnum.Rectangular;
                int numActualPoints = 0;
                List<Double> rotFreq = new List<Double>();
                myTD.calcLowPassWindowL(nThePoints, wtype, out numActualPoints, rotFreq);
                this.NewDataIn("TDLPWINDOW" + myTrace, rotFreq);
            }
            catch
            {
                throw new CalException("BaseCal.CreateTdInit_GateLocalImpedance: Problem in cal class");
            }
        }
        #endregion public void CreateTdInit_GateLocalImpedance

    }
    #endregion BaseCal
}

#endregion Namespace
