/*
 * Turns one trace of complex sweep samples into time-domain results for a calibration object, and
 * stores network-extraction error terms. PerformTdCommon picks low-pass, band-pass or
 * frequency-gating processing from the time-domain setup. It fetches windows, gates and gate
 * impedances by a name plus the trace number, runs the matching transform, can apply an impulse
 * gate, and writes one value per sweep point into a list the caller supplies. Low-pass results
 * come on a half-step grid, so only every second sample is kept; calcTdStop sizes that grid, and
 * doInterpolation moves step responses onto a start above zero. PerformTdCommon_GateLocalImpedance
 * reuses the low-pass path to read impedance at the gate edges, while the two extraction methods
 * write twenty named error-term sets around a call to an extraction routine.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;

using AC_MiddleTierPublic; 
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{    
    public partial class BaseCal
    {
        #region TD Tools

        /// <summary>
        /// Estimates the local impedance at the gate start and the gate stop. The trace is turned
        /// into a low-pass step response over a range that begins at zero or earlier. That response
        /// is moved onto the gate range when the gate starts after zero, then thinned to every
        /// second sample. The first and last real values are taken as reflection coefficients Γ and
        /// converted with Z = Zref·(1+Γ)/(1−Γ); for Zref = 50 and Γ = 0.2 that gives 50·1.2/0.8 =
        /// 75. myDataIn must hold at least NumPoints entries.
        /// </summary>
        public void PerformTdCommon_GateLocalImpedance(  ITimeDomain mtTD, 
                                                MTEnum.TDSparamType mySparamType, 
                                                MTEnum.TDTripDefinitionEnum myTrip, 
                                                List<FloatComplex> myDataIn,
                                                int myTrace,
                                                out double gateStartLocalImped,
                                                out double gateStopLocalImped)
        {
            // Any exception in the steps below is replaced by a CalException with a fixed message.
            // The original exception is not attached, so callers lose its type and stack.
            try
            {
                // Each gate edge has its own reference impedance, and the start and stop
                // conversions at the end use them separately.
                double refImped_tdStart  = mtTD.GateSetup.StartGateImpedance.ReferenceImpedance;
                double refImped_tdStop   = mtTD.GateSetup.StopGateImpedance.ReferenceImpedance;

                int numPoints = channelAccessPoint.FrequencySweep.NumPoints;
                double tdStart = mtTD.GateSetup.Start;
                double tdStop = mtTD.GateSetup.Stop;
                // The transform starts at the gate start only when that start is negative;
                // otherwise it starts at zero and the step is later resampled onto the gate range.
                // For a gate of 2 ns to 10 ns, calStart is 0 and calStop is 10 ns.
                double calStart = (tdStart < 0) ? tdStart : 0;
                double calStop = tdStop;


                MTEnum.TDWindowShapeEnum tdwindow = mtTD.RangeSetup.Shape;

                #region DC Data Setup
                MTEnum.TDDCTerm tdDC = mtTD.RangeSetup.DCTerm;
                double dcOL = mtTD.RangeSetup.OtherValue; // GetOpenLoad
                DoubleComplex tdDCValue;
                // For a user-specified DC load, the DC term is passed as its reflection
                // coefficient (Z − RefImpedance)/(Z + RefImpedance). For Z = 75 and RefImpedance =
                // 50 that is 25/125 = 0.2. Other DC term settings pass no value here.
                if (tdDC == MTEnum.TDDCTerm.OtherLoad)
                {
                    tdDCValue = (DoubleComplex)((dcOL - RefImpedance) / (dcOL + RefImpedance));
                    myTD.DCValue(tdDCValue.Real, tdDCValue.Imag);
                }
                #endregion

                #region Create Frequency and Trace Data Arrays
                double[] myFrequencyArray = new double[numPoints];
                DoubleComplexVector tdRF1Data = new DoubleComplexVector(numPoints);
                for (int i = 0; i < numPoints; i++)
                {
                    // FrequencyIndexes maps sweep point i to its entry in FrequencyList, so the
                    // frequency array follows the active sweep points in order.
                    myFrequencyArray[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];

                    // Uncorrected indata may have NaN's embedded in it in Cal Verification.  Since we can't filter for NaN's, we replace with (1,0)
                    if (Single.IsNaN(myDataIn[i].Real) || Single.IsNaN(myDataIn[i].Imag))
                    {
                        tdRF1Data[i] = new DoubleComplex((Single)1, (Single)0);
                    }
                    else
                    {
                        tdRF1Data[i] = (DoubleComplex)myDataIn[i];                       
                    }
                }
                #endregion

                // The low-pass window is fetched by name plus trace number; for trace 2 the key is
                // TDLPWINDOW2.
                DoubleVector myTDWindow = DataOutDV("TDLPWINDOW" + myTrace);

                #region Low Pass -- Single Trace
                int tdSizeOut1;
                DoubleComplexVector tdRESPLP1;
                MTEnum.TDExtrapolationMethodType tdExtrapolate = mtTD.RangeSetup.ExtrapolationMethod;
                // calcTdStop stretches the stop so that the even samples of the transform's
                // half-step grid land on the requested grid.
                double tdCalStop = calcTdStop(calStart, calStop);

                // The impulse response and its size are computed first, because the step
                // calculation takes both as input.
                myTD.calcLowPass(numPoints, mySparamType, myTrip, ref myFrequencyArray, tdRF1Data, calStart, tdCalStop,
                         ref myTDWindow, tdDC, tdExtrapolate, out tdSizeOut1, out tdRESPLP1);
                  
                DoubleComplexVector tdStepRF1;

                myTD.calcLowPassStep_Fast( numPoints, mySparamType, myTrip, ref myFrequencyArray, tdRF1Data, calStart, tdCalStop, tdwindow, tdDC, tdSizeOut1, tdRESPLP1, out tdStepRF1);

                // Holds one thinned step value per sweep point.
                DoubleComplexVector tdARStep = new DoubleComplexVector(numPoints);

                // With a start after zero the step was computed from zero, so doInterpolation
                // resamples it in place onto the start..stop range.
                if (tdStart > 0)
                {
                    doInterpolation(ref tdStepRF1, tdStart, tdStop);
                }

                // The step response lies on a half-step grid. Reading samples 0, 2, 4, … gives one
                // value per sweep point, so tdStepRF1 needs at least 2·numPoints − 1 entries.
                int count = 0;
                for (int i = 0; i < numPoints; i++)
                {
                    tdARStep[i] = tdStepRF1[count];
                    count = count + 2;
                }
                // Only the real part of the first and last thinned samples is used. A Γ of exactly
                // 1 divides by zero and yields an infinite impedance rather than an exception.
                double gamma_start = tdARStep[0].Real;
                gateStartLocalImped = refImped_tdStart * (1.0 + gamma_start) / (1.0 - gamma_start);
                double gamma_stop  = tdARStep[numPoints - 1].Real;
                gateStopLocalImped = refImped_tdStop  * (1.0 + gamma_stop)  / (1.0 - gamma_stop);
                #endregion
            }
            catch (Exception)
            {
                throw new CalException("BaseCal.PerformTdCommon_GateLocalImpedance: Problem in cal class");
            }
        }

        /// <summary>
        /// Computes the time-domain view of one trace and the gate shape it used. The mode selects
        /// low-pass, band-pass or frequency gating. Each path overwrites the first nP entries of
        /// myDataOut by index, so that list must already hold at least nP items. myGate receives
        /// gate samples in the low-pass and band-pass paths when the gate function is Impulse or
        /// Advanced, and stays empty otherwise. A mode other than these three leaves myDataOut
        /// unchanged.
        /// </summary>
        private void PerformTdCommon(   ITimeDomain mtTD, 
                                        MTEnum.TDSparamType mySparamType, 
                                        MTEnum.TDTripDefinitionEnum myTrip, 
                                        List<FloatComplex> myDataIn, 
                                        List<FloatComplex> myDataOut,
                                        int myTrace,
                                        out List<FloatComplex> myGate)
        {
            int nP = channelAccessPoint.FrequencySweep.NumPoints;

			double tdStart = mtTD.RangeSetup.Start;
			double tdStop = mtTD.RangeSetup.Stop;
		    double calStart = tdStart;

	        MTEnum.TDModeEnum tdMode = mtTD.DomainType;
	        IReferencePlane myRp = channelAccessPoint.ReferencePlane;
			MTEnum.LineType lineType = myRp.LineType;
            MTEnum.TDWindowShapeEnum tdwindow = mtTD.RangeSetup.Shape;
            // A low-pass step that should start at t = 0 with a positive start is computed from
            // zero and later resampled onto tdStart..tdStop by doInterpolation. Every other case
            // transforms from tdStart directly.
            if (tdMode == MTEnum.TDModeEnum.LowPass && mtTD.RangeSetup.Response == MTEnum.TDResponseEnum.Step && mtTD.RangeSetup.StartStepAtT0 && tdStart > 0)
            {
                calStart = 0;
            }
	        // Starts with capacity nP; entries are appended only in the gate branches below.
	        myGate = new List<FloatComplex>(nP);

            #region DC Data Setup
            MTEnum.TDResponseEnum tdresponse = mtTD.RangeSetup.Response;
            MTEnum.TDDCTerm tdDC = mtTD.RangeSetup.DCTerm;
            double dcOL = mtTD.RangeSetup.OtherValue; // GetOpenLoad
            bool isPhaseImpulse = mtTD.RangeSetup.IsPhaseImpulse;

            DoubleComplex tdDCValue;
            if (tdDC == MTEnum.TDDCTerm.OtherLoad)
            {
                tdDCValue = (DoubleComplex)((dcOL - RefImpedance) / (dcOL+RefImpedance));
                myTD.DCValue(tdDCValue.Real, tdDCValue.Imag);
            }
            #endregion

            #region Create Frequency and Trace Data Arrays
            // This offset is added to every gate sample written to myGate, so a gate value of 0 is
            // reported as 1e-7.
            double constant = 1.0e-07;
            double[] myFrequencyArray = new double[nP];
            DoubleComplexVector tdDataOut = new DoubleComplexVector(nP);
            DoubleComplexVector tdRF1Data = new DoubleComplexVector(nP);
            for (int i = 0; i < nP; i++)
            {
                myFrequencyArray[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];

                // Uncorrected indata may have NaN's embedded in it in Cal Verification.  Since we can't filter for NaN's, we replace with (1,0)
                if (Single.IsNaN(myDataIn[i].Real) || Single.IsNaN(myDataIn[i].Imag))
                {
                    tdRF1Data[i] = new DoubleComplex((Single)1, (Single)0);
                }
                else
                {
                    tdRF1Data[i] = (DoubleComplex)myDataIn[i];                        
                }
            }

            #endregion

            #region Single Trace Calculation


            // Low-pass results come on a 2·nP + 1 half-step grid and are thinned to nP points.
            // Band-pass and frequency-gating results already have one value per point.
            if (tdMode == MTEnum.TDModeEnum.LowPass)
            {
                #region Low Pass (Single Trace)
                // The low-pass gate holds 2·nP + 1 samples on the half-step grid. If the gate
                // function is neither Impulse nor Advanced, this zero array stays in place, myGate
                // stays empty and no gating is applied.
                double[] tdGate = new Double[2 * nP + 1];
                var tdGateComplex = new DoubleComplexVector(2 * nP + 1);
                bool isGateImplicit = false;
                // Impulse gating both reports the gate and later multiplies it into the response;
                // Advanced only reports it.
                if (mtTD.GateSetup.Function == MTEnum.TDGateFunctionEnum.Impulse)
                {
                    isGateImplicit = true;
                    tdGate = DataOutDBL("TDGATELP" + myTrace);
                    // Every second gate sample is reported, matching the thinning applied to the
                    // response below.
                    int count1 = 0;
                    for (int i = 0; i < nP; i++)
                    {
                        myGate.Add(new FloatComplex((Single)(tdGate[count1] + constant), 0));
                        count1 = count1 + 2;
                    }
                }
                else if (mtTD.GateSetup.Function == MTEnum.TDGateFunctionEnum.Advanced)
                {
                    isGateImplicit = false; //don't multiply out the gate
                    tdGate = DataOutDBL("TDGATELP" + myTrace);
                    var count1 = 0;
                    for (int i = 0; i < nP; i++)
                    {
                        myGate.Add(new FloatComplex((Single)(tdGate[count1] + constant), 0));
                        count1 = count1 + 2;
                    }
                }

                if (isGateImplicit)
                {
                    // The gate impedance is added to each gated sample, or subtracted for a notch,
                    // so it must be at least tdSizeOut long.
                    tdGateComplex = (DoubleComplexVector)DataOut("TDGATEIMPEDLP" + myTrace);
                }


		        DoubleVector myTDWindow = DataOutDV("TDLPWINDOW" + myTrace);

                #region Time Domain Stuff
                int tdSizeOut;
                DoubleComplexVector tdRESPLP;
                MTEnum.TDExtrapolationMethodType tdExtrapolate = mtTD.RangeSetup.ExtrapolationMethod;
		        // calStart may be 0 here in the shifted-start step case; calcTdStop stretches the
		        // stop from that start.
		        double calStop = calcTdStop(calStart, tdStop);
                myTD.calcLowPass(nP, mySparamType, myTrip, ref myFrequencyArray, tdRF1Data, calStart, calStop,
                                    ref myTDWindow, tdDC, tdExtrapolate, out tdSizeOut, out tdRESPLP);

		        // Each of tdSizeOut impulse samples is multiplied by the gate, and a NaN sample is
		        // replaced by the gate value instead of staying NaN. For a sample 0.5, gate 0.8
		        // and gate impedance 0.1, the result is 0.5·0.8 + 0.1 = 0.5, or 0.3 with a notch.
		        if (isGateImplicit)
		        {
			        for (int i = 0; i < tdSizeOut; i++)
			        {
                        if (Double.IsNaN(tdRESPLP[i].Real) || Double.IsNaN(tdRESPLP[i].Imag))
                        {
                            tdRESPLP[i] = tdGate[i];
                        }
                        else
                        {
                            tdRESPLP[i] = tdRESPLP[i] * tdGate[i];                            
                        }
				        if (mtTD.GateSetup.Notch)
					        tdRESPLP[i] = tdRESPLP[i] - tdGateComplex[i];
				        else
					        tdRESPLP[i] = tdRESPLP[i] + tdGateComplex[i];
			        }
		        }
                #endregion
                DoubleComplexVector tdARStep;
                if (tdresponse == MTEnum.TDResponseEnum.Step)
                {
	                // Dolph and Kaiser-Bessel windows take a shape parameter, which is set on myTD
	                // before the step calculation; other window shapes pass none.
	                if (tdwindow == MTEnum.TDWindowShapeEnum.Dolph)
		                myTD.DolphGamma(mtTD.RangeSetup.DolphChebyShevGamma);
	                else if (tdwindow == MTEnum.TDWindowShapeEnum.KaiserBessel)
		                myTD.KaiserBeta(mtTD.RangeSetup.KaiserBesselBeta);

	                // The step calculation receives the already gated impulse response and its
	                // size.
	                myTD.calcLowPassStep_Fast(nP, mySparamType, myTrip, ref myFrequencyArray, tdRF1Data, calStart, calStop, tdwindow, tdDC, tdSizeOut, tdRESPLP, out tdARStep);

                    // Only the shifted-start case, which was computed from zero, is resampled;
                    // other step cases already cover tdStart..tdStop.
                    if (mtTD.RangeSetup.StartStepAtT0 && tdStart > 0)
                    {
                        doInterpolation(ref tdARStep, tdStart, tdStop);
                    }

	                // The even samples of the half-step grid become the nP output points.
	                var countx = 0;
	                for (int i = 0; i < nP; i++)
	                {
		                tdDataOut[i] = tdARStep[countx];
		                countx = countx + 2;
	                }
                }
                else // System Response
                {
	                // Any response other than Step outputs the gated impulse response, thinned the
	                // same way.
	                var count3 = 0;
	                for (int i = 0; i < nP; i++)
	                {
		                tdDataOut[i] = tdRESPLP[count3];
		                count3 = count3 + 2;
	                }
                }

                // Force the data to be double precision for TD. 
                for (int i = 0; i < nP; i++)
                {
                    // Overwrites myDataOut entries 0 to nP − 1, so the list must already have that
                    // many items.
                    myDataOut[i] = new FloatComplex(tdDataOut[i].Real, tdDataOut[i].Imag);
                }
                #endregion
                }
		    else if (tdMode == MTEnum.TDModeEnum.BandPass)
            {
                #region Bandpass (Single Trace)
                // Band-pass data lies on the sweep grid itself: the gate has nP samples and no
                // thinning is needed.
                double[] tdGate = new double[nP];
                var tdGateComplex = new DoubleComplexVector(nP);
                bool isGateImplicit = false;
                if (mtTD.GateSetup.Function == MTEnum.TDGateFunctionEnum.Impulse)
                {
                    isGateImplicit = true;
                    tdGate = DataOutDBL("TDGATEBP" + myTrace);
                    // Only the first nP − 1 gate samples are reported, and sample nP − 2 is
                    // repeated for the last entry, so myGate still ends with nP items. This needs
                    // nP ≥ 2.
                    for (int i = 0; i < nP - 1; i++)
                    {
                        myGate.Add(new FloatComplex((Single)(tdGate[i] + constant), 0));

                    }
                    myGate.Add(new FloatComplex((Single)(tdGate[nP - 2] + constant), 0));
                }
                else if (mtTD.GateSetup.Function == MTEnum.TDGateFunctionEnum.Advanced)
                {
                    isGateImplicit = false; //don't multiply out the gate
                    tdGate = DataOutDBL("TDGATEBP" + myTrace);
                    for (var i = 0; i < nP - 1; i++)
                    {
                        myGate.Add(new FloatComplex((Single)(tdGate[i] + constant), 0));
                    }
                    myGate.Add(new FloatComplex((Single)(tdGate[nP - 2] + constant), 0));
                }

                if (isGateImplicit)
                {
                    // The band-pass gate impedance is read only when the gate will be applied.
                    tdGateComplex = (DoubleComplexVector)DataOut("TDGATEIMPEDBP" + myTrace);
                }

                DoubleVector myTDWindow = DataOutDV("TDBPWINDOW" + myTrace);
                #region Time Domain Stuff
                int tdSizeOut;
                DoubleComplexVector tdRESPBP;
                // IsPhaseImpulse selects the phasor variants of the band-pass transform; the
                // gating and output steps after each variant are the same.
                if (isPhaseImpulse)
                {
                    // Rectangular and Dispersive112 line types, and a FixedPowerStep sweep when
                    // m_isUniform is false, use the per-trace TDROTFREQ frequency array in place
                    // of the sweep frequencies.
                    if (lineType == MTEnum.LineType.Rectangular || lineType == MTEnum.LineType.Dispersive112 || (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.FixedPowerStep && !m_isUniform))
                    {
                        // The new array is replaced at once by the lookup result, so only the
                        // lookup's contents reach the transform.
                        double[] tdROTFREQ = new double[nP];
                        tdROTFREQ = DataOutDBL("TDROTFREQ" + myTrace);
                        myTD.calcBandPassPhasorDisp(nP, mySparamType,
                                                    myTrip, ref tdROTFREQ, tdRF1Data, tdStart, tdStop,
                                                    ref myTDWindow, out tdSizeOut, out tdRESPBP);
                    }
                    else
                    {
                        myTD.calcBandPassPhasor(nP, mySparamType,
                                                myTrip, ref myFrequencyArray, tdRF1Data, tdStart, tdStop,
                                                ref myTDWindow, out tdSizeOut, out tdRESPBP);
                    }
                    // Same gating rule as the low-pass path: multiply by the gate, use the gate
                    // value for NaN samples, then add the gate impedance or, for a notch, subtract
                    // it.
                    if (isGateImplicit)
                    {
                        for (int i = 0; i < tdSizeOut; i++)
                        {
                            if (Double.IsNaN(tdRESPBP[i].Real) || Double.IsNaN(tdRESPBP[i].Imag))
                            {
                                tdRESPBP[i] = tdGate[i];
                            }
                            else
                            {
                                tdRESPBP[i] = tdRESPBP[i] * tdGate[i];
                            }
                            if (mtTD.GateSetup.Notch)
                            {
                                tdRESPBP[i] = tdRESPBP[i] - tdGateComplex[i];
                            }
                            else
                            {
                                tdRESPBP[i] = tdRESPBP[i] + tdGateComplex[i];
                            }
                        }
                    }

                    // Band-pass output copies the first nP − 1 samples and repeats sample nP − 2
                    // as the last one, like the reported gate.
                    for (int i = 0; i < nP - 1; i++)
                    {
                        tdDataOut[i] = tdRESPBP[i];
                    }
                    tdDataOut[nP - 1] = tdDataOut[nP - 2];
                }
                else
                {
                    // The non-phasor transforms choose between the TDROTFREQ array and the sweep
                    // frequencies by the same rule as above.
                    if (lineType == MTEnum.LineType.Rectangular || lineType == MTEnum.LineType.Dispersive112 || (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.FixedPowerStep && !m_isUniform))
                    {
                        double[] tdROTFREQ = new double[nP];
                        tdROTFREQ = DataOutDBL("TDROTFREQ" + myTrace);
                        myTD.calcBandPassDisp(nP, mySparamType,
                                                myTrip, ref tdROTFREQ, tdRF1Data, tdStart, tdStop,
                                                ref myTDWindow, out tdSizeOut, out tdRESPBP);
                    }
                    else
                    {
                        myTD.calcBandPass(nP, mySparamType,
                                            myTrip, ref myFrequencyArray, tdRF1Data, tdStart, tdStop,
                                            ref myTDWindow, out tdSizeOut, out tdRESPBP);
                    }
                    if (isGateImplicit)
                    {
                        for (int i = 0; i < tdSizeOut; i++)
                        {
                            if (Double.IsNaN(tdRESPBP[i].Real) || Double.IsNaN(tdRESPBP[i].Imag))
                            {
                                tdRESPBP[i] = tdGate[i];
                            }
                            else
                            {
                                tdRESPBP[i] = tdRESPBP[i] * tdGate[i];
                            }
                            if (mtTD.GateSetup.Notch)
                            {
                                tdRESPBP[i] = tdRESPBP[i] - tdGateComplex[i];
                            }
                            else
                            {
                                tdRESPBP[i] = tdRESPBP[i] + tdGateComplex[i];
                            }
                        }
                    }
                    // Same copy-and-repeat rule as the phasor branch, so tdRESPBP needs at least
                    // nP − 1 samples.
                    for (int i = 0; i < nP - 1; i++)
                    {
                        tdDataOut[i] = tdRESPBP[i];
                    }
                    tdDataOut[nP - 1] = tdDataOut[nP - 2];
                }

                // Force the data to be double precision for TD. 
                for (int i = 0; i < nP; i++)
                {
                    myDataOut[i] = new FloatComplex(tdDataOut[i].Real, tdDataOut[i].Imag);
                }
                #endregion
                #endregion
            }
            else if (tdMode == MTEnum.TDModeEnum.FrequencyGating)
            {
                #region FGT (Single Trace)
                #region Create Frequency Array
                // Frequency gating takes its gate edges from the gate start and stop, while
                // tdStart and tdStop still set the transform range. fgtNotch selects a notch
                // instead of a pass gate.
                double fgtStart = mtTD.GateSetup.Start; ;
                double fgtStop = mtTD.GateSetup.Stop;
                bool fgtNotch = mtTD.GateSetup.Notch;
                int tdNP;
                // Starts empty; each branch below replaces it through its out argument.
                DoubleComplexVector tdARStep = new DoubleComplexVector();
                // Dispersive lines and FixedPowerStep sweeps with m_isUniform false use TDROTFREQ
                // with band-pass windows and gates. Harmonic sweeps use low-pass data and also
                // pass the DC term. All other sweeps use band-pass data on the sweep frequencies.
                if (lineType == MTEnum.LineType.Rectangular || lineType == MTEnum.LineType.Dispersive112 || (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.FixedPowerStep && !m_isUniform))
                {
                    double[] tdROTFREQ = new double[nP];
                    tdROTFREQ = DataOutDBL("TDROTFREQ" + myTrace);
                    DoubleVector tdFGTBPWINDOW = DataOutDV("FGTBPWINDOW" + myTrace);
                    double[] tdFGTGATEBP = DataOutDBL("FGTGATEBP" + myTrace);
                    // The gate impedance comes from the same TDGATEIMPEDBP entry that band-pass
                    // impulse gating reads.
                    DoubleComplexVector tdFGTGATEBP_IMPED = (DoubleComplexVector)DataOut("TDGATEIMPEDBP" + myTrace);
                    DoubleComplexVector tdFGTCALBP = (DoubleComplexVector)DataOut("FGTCALBP" + myTrace);
                    myTD.calcBandPassFGT_Fast_Disp(nP, mySparamType, myTrip,
                        ref tdROTFREQ, tdRF1Data, tdStart, tdStop, fgtStart, fgtStop, fgtNotch,
                        ref tdFGTBPWINDOW, ref tdFGTGATEBP, tdFGTGATEBP_IMPED, tdFGTCALBP,
                        out tdNP, out tdARStep);
                }
                else if (mtTD.IsHarmonicSweep)
                {
                    DoubleVector tdFGTLPWINDOW = DataOutDV("FGTLPWINDOW" + myTrace);
                    double[] tdFGTGATELP = DataOutDBL("FGTGATELP" + myTrace);
                    // The low-pass branch likewise reads the TDGATEIMPEDLP entry used by low-pass
                    // impulse gating.
                    DoubleComplexVector tdFGTGATELP_IMPED = (DoubleComplexVector)DataOut("TDGATEIMPEDLP" + myTrace);
                    DoubleComplexVector tdFGTCALLP = (DoubleComplexVector)DataOut("FGTCALLP" + myTrace);
                    myTD.calcLowPassFGT_Fast(nP, mySparamType, myTrip,
                        ref myFrequencyArray, tdRF1Data, tdStart, tdStop, fgtStart, fgtStop, fgtNotch,
                        ref tdFGTLPWINDOW, ref tdFGTGATELP, tdFGTGATELP_IMPED, tdDC, tdFGTCALLP,
                        out tdNP, out tdARStep);
                }
                else
                {
                    DoubleVector tdFGTBPWINDOW = DataOutDV("FGTBPWINDOW" + myTrace);
                    double[] tdFGTGATEBP = DataOutDBL("FGTGATEBP" + myTrace);
                    DoubleComplexVector tdFGTGATEBP_IMPED = (DoubleComplexVector)DataOut("TDGATEIMPEDBP" + myTrace);
                    DoubleComplexVector tdFGTCALBP = (DoubleComplexVector)DataOut("FGTCALBP" + myTrace);
                    myTD.calcBandPassFGT_Fast(nP, mySparamType, myTrip,
                        ref myFrequencyArray, tdRF1Data, tdStart, tdStop, fgtStart, fgtStop, fgtNotch,
                        ref tdFGTBPWINDOW, ref tdFGTGATEBP, tdFGTGATEBP_IMPED, tdFGTCALBP,
                        out tdNP, out tdARStep);
                }
                #endregion
                #region Create Frequency and Trace Data Arrays
               

			    // Force the data to be double precision for TD. 
			    for (var i = 0; i < nP; i++)
			    {
				    myDataOut[i] = new FloatComplex(tdARStep[i].Real, tdARStep[i].Imag);
			    }
			    #endregion
				#endregion


            }

            #endregion
        }
        
        /// <summary>
        /// Resamples a step response computed from time 0 to stopRange onto startRange..stopRange,
        /// in place, keeping the same length. Source sample k sits at k·stopRange/Length, and
        /// output sample i sits at startRange + i·(stopRange − startRange)/Length. Each output lies
        /// on a straight line through the two source samples around it, and only the real part is
        /// kept. stopRange must be nonzero.
        /// </summary>
        private void doInterpolation(ref DoubleComplexVector tdARStep, double startRange, double stopRange)
        {
            double numerator = stopRange - startRange;
            int leftPointer = 0;
            // gammaCal is the share of the range after the start. 1 − gammaCal equals
            // startRange/stopRange, so rightPointer starts at Length·startRange/stopRange, the
            // source index nearest the start.
            double gammaCal = numerator / stopRange; // dispersive time offset
            int rightPointer = (int)(tdARStep.Length * (1 - gammaCal));
            rightPointer = (rightPointer < 0) ? 0 : rightPointer;
            // The copy is read while tdARStep is overwritten, so no output is built from
            // already-resampled values.
            DoubleComplexVector tempARStep = new DoubleComplexVector(tdARStep);
            double leftDenominator = numerator / tdARStep.Length;
            double rightDenominator = stopRange / tdARStep.Length;
            // Worked case: Length 10, startRange 2 and stopRange 10 give rightPointer 2, an output
            // step of 0.8 and a source step of 1.0. Output 0 sits at 2.0 and equals source 2.
            // Output 1 sits at 2.8, 0.8 of the way from source 2 to source 3; since 3 − 2.8 < 0.8,
            // the pointer moves to 3 before output 2 at 3.6.
            for (int i = leftPointer; i < tdARStep.Length; i++)
            {
                // Capping at Length − 2 keeps leftIndex + 1 in range; targets past the last pair
                // are extrapolated along that pair.
                int leftIndex = Math.Min(rightPointer, tdARStep.Length - 2);
                double locationLeft = rightDenominator * (leftIndex);
                double locationIndex = (leftDenominator * i + startRange);
                double locationRight = rightDenominator * (leftIndex + 1);

                double locationLeftVal = tempARStep[leftIndex].Real;
                double locationRightVal = tempARStep[leftIndex + 1].Real;
                // This is straight-line interpolation between source samples leftIndex
                // and leftIndex+1.
                double value = (locationIndex - locationLeft) * (locationRightVal - locationLeftVal) / (locationRight - locationLeft) +
                    locationLeftVal;
                tdARStep[i] = new DoubleComplex(value);
                // The pointer moves at most one step per output. Because the output step is no
                // larger than the source step when startRange ≥ 0, the next target never falls
                // before the new left sample.
                if ((locationRight - locationIndex) < leftDenominator)
                {
                    rightPointer++;
                }
            }

        }

        /// <summary>
        /// Produces only the gate samples that PerformTdCommon reports, without transforming any
        /// trace. Low-pass mode yields every second TDGATELP sample; band-pass mode yields the
        /// TDGATEBP samples with sample numPoints − 2 repeated last. Unlike PerformTdCommon, it
        /// does not check the gate function, and any other mode leaves myGate empty.
        /// </summary>
        private void PerformTdCommonGate( ITimeDomain mtTD,
                                       int myTrace,
                                       out List<FloatComplex> myGate)
        {
            int numPoints = channelAccessPoint.FrequencySweep.NumPoints;

            MTEnum.TDModeEnum tdMode = mtTD.DomainType;
            IReferencePlane myRp = channelAccessPoint.ReferencePlane;
            myGate = new List<FloatComplex>(numPoints);
            double constant = 1.0e-07;

            if (tdMode == MTEnum.TDModeEnum.LowPass)
            {
                #region Low Pass (Single Trace)
                // The allocation is replaced by the lookup, which must return at least 2·numPoints
                // − 1 samples for the even-index reads.
                double[] tdGate = new Double[2 * numPoints + 1];
                tdGate = DataOutDBL("TDGATELP" + myTrace);
                int count1 = 0;
                for (int i = 0; i < numPoints; i++)
                {
                    myGate.Add(new FloatComplex((Single)(tdGate[count1] + constant), 0));
                    count1 = count1 + 2;
                }
                #endregion
            }
            else if (tdMode == MTEnum.TDModeEnum.BandPass)
            {
                #region Bandpass (Single Trace)
                double[] tdGate = new Double[numPoints];
                tdGate = DataOutDBL("TDGATEBP" + myTrace);
                // Needs numPoints ≥ 2 for the repeated final sample.
                for (int i = 0; i < numPoints - 1; i++)
                {
                    myGate.Add(new FloatComplex((Single)(tdGate[i] + constant), 0));
                }
                myGate.Add(new FloatComplex((Single)(tdGate[numPoints - 2] + constant), 0));
                #endregion
            }
        }

        /// <summary>
        /// Returns the stop of a half-step grid of 2·NAppPoints + 1 points whose even samples fall
        /// on an NAppPoints-point grid starting at startRange. This simplifies to startRange +
        /// NAppPoints·delta, one grid step past stopRange. For start 0, stop 10 and NAppPoints 11:
        /// delta 1, MM 23, result 22·0.5 = 11. NAppPoints must be above 1 for a finite delta.
        /// </summary>
        private double calcTdStop(double startRange, double stopRange)
        {
            double delta = (stopRange - startRange) / (NAppPoints - 1);
            int MM = 2 * NAppPoints + 1;
            double calStop = (MM - 1) * (delta / 2) + startRange;

            return calStop;
        }

        /// <summary>
        /// Maps a mixed-mode parameter to the single-ended reflection type used by the time-domain
        /// calls. Each listed case gives S11, and every other value, including unlisted ones, gives
        /// S22.
        /// </summary>
        private MTEnum.TDSparamType testmmRefl(MTEnum.MixedModeEnum mmode)
        {
            MTEnum.TDSparamType mmRefl = MTEnum.TDSparamType.S22;
            switch (mmode)
            {
                case MTEnum.MixedModeEnum.Sdd11:
                case MTEnum.MixedModeEnum.Sdd21:
                case MTEnum.MixedModeEnum.Sdc11:
                case MTEnum.MixedModeEnum.Scc21:
                case MTEnum.MixedModeEnum.Sds11:
                case MTEnum.MixedModeEnum.Sds21:
                case MTEnum.MixedModeEnum.Sds31:
                case MTEnum.MixedModeEnum.Sds41:
                case MTEnum.MixedModeEnum.Ssd11:
                case MTEnum.MixedModeEnum.Ssd12:
                case MTEnum.MixedModeEnum.Ssd13:
                case MTEnum.MixedModeEnum.Ssd14:
                case MTEnum.MixedModeEnum.Scs11:
                case MTEnum.MixedModeEnum.Scs21:
                case MTEnum.MixedModeEnum.Scs31:
                case MTEnum.MixedModeEnum.Scs41:
                case MTEnum.MixedModeEnum.Ssc11:
                case MTEnum.MixedModeEnum.Ssc12:
                case MTEnum.MixedModeEnum.Ssc13:
                case MTEnum.MixedModeEnum.Ssc14:
                case MTEnum.MixedModeEnum.Sss11:
                case MTEnum.MixedModeEnum.Sss21:
                case MTEnum.MixedModeEnum.Sss31:
                    mmRefl = MTEnum.TDSparamType.S11;
                    break;
                default:
                    mmRefl = MTEnum.TDSparamType.S22;
                    break;
            }
            return mmRefl;
        }

        #endregion



        #region NE Data Management Tools

        /// <summary>
        /// Stores ten error terms from each of two coefficient collections under names prefixed A
        /// and B, each with its own collection's frequency list. It then runs NetworkExtractionP on
        /// the same four inputs, after all twenty stores.
        /// </summary>
        public void NetworkExtraction(AC_MiddleTierPublic.IRFCalCoefficientCollection A, AC_MiddleTierPublic.IRFCalCoefficientCollection B, 
                                        AC_MiddleTierPublic.PostProcessing.Calibration.IMTS2PData myS2P1, 
                                        AC_MiddleTierPublic.PostProcessing.Calibration.IMTS2PData myS2P2 )
        {
            // Forward terms map to names ending in 1 and reverse terms to names ending in 2; for
            // example NL_EDF goes to ANED1 and NL_EDR to ANED2.
            writeNEStandard("ANED1", A[MTEnum.ErrorTerms.NL_EDF].DataValue, A.FrequencyList);
            writeNEStandard("ANED2", A[MTEnum.ErrorTerms.NL_EDR].DataValue, A.FrequencyList);
            writeNEStandard("ANEP1S", A[MTEnum.ErrorTerms.NL_EXF].DataValue, A.FrequencyList);
            writeNEStandard("ANEP2S", A[MTEnum.ErrorTerms.NL_EXR].DataValue, A.FrequencyList);
            writeNEStandard("ANET11", A[MTEnum.ErrorTerms.NL_ETFF].DataValue, A.FrequencyList);
            writeNEStandard("ANET22", A[MTEnum.ErrorTerms.NL_ETRR].DataValue, A.FrequencyList);
            writeNEStandard("ANET21", A[MTEnum.ErrorTerms.NL_ETRF].DataValue, A.FrequencyList);
            writeNEStandard("ANET12", A[MTEnum.ErrorTerms.NL_ETFR].DataValue, A.FrequencyList);
            writeNEStandard("ANEP2L", A[MTEnum.ErrorTerms.NL_EPR].DataValue, A.FrequencyList);
            writeNEStandard("ANEP1L", A[MTEnum.ErrorTerms.NL_EPF].DataValue, A.FrequencyList);

            writeNEStandard("BNED1", B[MTEnum.ErrorTerms.NL_EDF].DataValue, B.FrequencyList);
            writeNEStandard("BNED2", B[MTEnum.ErrorTerms.NL_EDR].DataValue, B.FrequencyList);
            writeNEStandard("BNEP1S", B[MTEnum.ErrorTerms.NL_EXF].DataValue, B.FrequencyList);
            writeNEStandard("BNEP2S", B[MTEnum.ErrorTerms.NL_EXR].DataValue, B.FrequencyList);
            writeNEStandard("BNET11", B[MTEnum.ErrorTerms.NL_ETFF].DataValue, B.FrequencyList);
            writeNEStandard("BNET22", B[MTEnum.ErrorTerms.NL_ETRR].DataValue, B.FrequencyList);
            writeNEStandard("BNET21", B[MTEnum.ErrorTerms.NL_ETRF].DataValue, B.FrequencyList);
            writeNEStandard("BNET12", B[MTEnum.ErrorTerms.NL_ETFR].DataValue, B.FrequencyList);
            writeNEStandard("BNEP2L", B[MTEnum.ErrorTerms.NL_EPR].DataValue, B.FrequencyList);
            writeNEStandard("BNEP1L", B[MTEnum.ErrorTerms.NL_EPF].DataValue, B.FrequencyList);
            
            NetworkExtractionP(A, B, myS2P1, myS2P2);
        }

        /// <summary>
        /// Network extraction for a chosen port pair with an adapter length. The ports are ordered
        /// by numeric value before init_NE_Quad, and that order decides which collection is passed
        /// first to NetworkExtractionP_TypeA. The error terms are then stored through the index
        /// members EDi to EPiL, which are used only after init_NE_Quad has run with the ordered
        /// pair.
        /// </summary>
        public void NetworkExtraction_TypeA(AC_MiddleTierPublic.IRFCalCoefficientCollection A, 
                                            AC_MiddleTierPublic.IRFCalCoefficientCollection B, 
                                            AC_MiddleTierPublic.PostProcessing.Calibration.IMTS2PData myS2P1, 
                                            double adapterLength,
                                            MTEnum.CalPort PortA,
                                            MTEnum.CalPort PortB)
        {

            // When PortA's value exceeds PortB's, init_NE_Quad gets the swapped pair and A goes
            // first. Otherwise, including equal values, the pair keeps its order and B goes first.
            // For PortA valued 3 and PortB valued 1, init_NE_Quad receives (PortB, PortA) and A
            // leads.
            if((int)PortA > (int)PortB)
            {
                init_NE_Quad(PortB,PortA);
                NetworkExtractionP_TypeA(A, B, myS2P1, adapterLength);
            }
            else
            {
                init_NE_Quad(PortA,PortB);
                NetworkExtractionP_TypeA(B, A, myS2P1,adapterLength);
            }

            // Here the stores follow the extraction call, the reverse of NetworkExtraction. Terms
            // with suffix i go to the names ending in 1, and terms with suffix j go to the names
            // ending in 2.
            writeNEStandard("ANED1", A[EDi].DataValue, A.FrequencyList);
            writeNEStandard("ANED2", A[EDj].DataValue, A.FrequencyList);
            writeNEStandard("ANEP1S", A[EPiS].DataValue, A.FrequencyList);
            writeNEStandard("ANEP2S", A[EPjS].DataValue, A.FrequencyList);
            writeNEStandard("ANET11", A[ETii].DataValue, A.FrequencyList);
            writeNEStandard("ANET22", A[ETjj].DataValue, A.FrequencyList);
            writeNEStandard("ANET21", A[ETji].DataValue, A.FrequencyList);
            writeNEStandard("ANET12", A[ETij].DataValue, A.FrequencyList);
            writeNEStandard("ANEP2L", A[EPjL].DataValue, A.FrequencyList);
            writeNEStandard("ANEP1L", A[EPiL].DataValue, A.FrequencyList);

            writeNEStandard("BNED1", B[EDi].DataValue, B.FrequencyList);
            writeNEStandard("BNED2", B[EDj].DataValue, B.FrequencyList);
            writeNEStandard("BNEP1S", B[EPiS].DataValue, B.FrequencyList);
            writeNEStandard("BNEP2S", B[EPjS].DataValue, B.FrequencyList);
            writeNEStandard("BNET11", B[ETii].DataValue, B.FrequencyList);
            writeNEStandard("BNET22", B[ETjj].DataValue, B.FrequencyList);
            writeNEStandard("BNET21", B[ETji].DataValue, B.FrequencyList);
            
            writeNEStandard("BNET12", B[ETij].DataValue, B.FrequencyList);
            writeNEStandard("BNEP2L", B[EPjL].DataValue, B.FrequencyList);
            writeNEStandard("BNEP1L", B[EPiL].DataValue, B.FrequencyList);

        }
        #endregion
    }
}
