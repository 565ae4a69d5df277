/*
 * Computes and applies reference-plane rotation factors for measured trace data. RotatationSet
 * turns each reference port's distance, loss and phase offset, plus the plane's dielectric, into
 * one complex factor per frequency point, stored in shared vectors (rot1, rot2, rot12 and, with
 * four ports, rot3, rot4, rot13, rot14, rot23, rot24, rot34). RotationTransform then multiplies a
 * trace's data in place by the vector its response type selects. RotatationAutoLengthCW works the
 * other way round, estimating a length from the mean phase of the first few points. adjustMSFreq
 * and adjustWGFreq rescale frequencies in place so that microstrip and waveguide dielectric
 * effects are folded into the frequency itself.
 */
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using CenterSpace.NMath.Core;
using System;
using System.Collections.Generic;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region CalculateRotations

        /// <summary>
        /// Estimates a line length from the measured phase: it averages the phase of the first few
        /// points, converts it to a length through the first frequency, removes the coax
        /// dielectric, and halves the result for responses that RotationTransform rotates with a
        /// single port's doubled distance. Worked example: mean phase -pi/2 at 1 GHz gives
        /// (pi/2)*Light_Speed/(2*pi*1e9) = Light_Speed/4e9; a coax plane with dielectric 4 divides
        /// that by 2, and a Gamma trace halves it again to Light_Speed/16e9.
        /// </summary>
        private double RotatationAutoLengthCW(IReferencePlane myRefPlane, int myTrace, List<FloatComplex> myTraceData)
        {
            int start = 0;
            // At most three points are averaged, or fewer if the application uses fewer. Index 0
            // is always read later, so at least one point is required.
            int numCutoffPts = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
            int NumberOfPointsToRead = 3;

            if (numCutoffPts > NumberOfPointsToRead)
            {
                numCutoffPts = NumberOfPointsToRead;
            }

            // ppData is a shared field; after the unnumbered assignment below it refers to
            // myTraceData, and other methods that read ppData see this trace until it is
            // reassigned.
            double result = 0.0;

            // Set the list of S data
            ppData = myTraceData;

            // The response name and the numerator/denominator pair decide, at the end, whether the
            // length is halved.
            ResponseEnum rspParam = channelAccessPoint.TraceCollection[myTrace].TraceResponseName;
            ParamDefEnum chk1 = channelAccessPoint.TraceCollection[myTrace].Response.Numerator;
            ParamDefEnum chk2 = channelAccessPoint.TraceCollection[myTrace].Response.Denominator;

            // For coax the dielectric is applied to the length below. Microstrip and waveguide
            // instead fold their dielectric into the scaled frequency below.
            RpDiel1 = myRefPlane.DielectricVal;
            // One phase slot and one frequency for each point that will be averaged.
            DoubleVector cutoffPhase = new DoubleVector(numCutoffPts);
            List<double> myCutoffFreq = new List<double>(numCutoffPts);

            for (int i = 0; i < numCutoffPts; i++)
            {
                // Frequencies are looked up through FrequencyIndexes, so entry i is the frequency
                // of the i-th processed point and not necessarily FrequencyList[i].
                myCutoffFreq.Add(channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]]);
            }

            LineType linetype = myRefPlane.LineType;
            if (linetype == LineType.Microstrip)
            {
                // The line parameters are stored before the frequencies are rescaled;
                // RotatationSet keeps the same order before its own call to adjustMSFreq.
                MicroStripDataIn(LineTypeParameters.Meden, myRefPlane.MicroStripParams.EffectiveDielectric);
                MicroStripDataIn(LineTypeParameters.Strip_Width, myRefPlane.MicroStripParams.StripWidth);
                MicroStripDataIn(LineTypeParameters.Substrate_Dielectric, myRefPlane.MicroStripParams.SubstrateDielectric);
                MicroStripDataIn(LineTypeParameters.Substrate_Thickness, myRefPlane.MicroStripParams.SubstrateThickness);
                MicroStripDataIn(LineTypeParameters.Impedance, myRefPlane.MicroStripParams.Impedance);
                // Rescales myCutoffFreq in place by the square root of the microstrip effective
                // dielectric.
                adjustMSFreq(myCutoffFreq);
            }
            else if (linetype == LineType.Waveguide)
            {
                WaveGuideDataIn(LineTypeParameters.DIELECTRIC, myRefPlane.WaveGuideParams.Dielectric);
                WaveGuideDataIn(LineTypeParameters.CUTOFF_FREQ, myRefPlane.WaveGuideParams.CutOffFrequency);
                // Rescales myCutoffFreq in place using the waveguide cutoff and dielectric stored
                // just above.
                adjustWGFreq(myCutoffFreq);
            }

            // Beginning phase
            cutoffPhase[0] = (double)NMathFunctions.Arg(ppData[start]);

            // arrayPos starts at 1 because slot 0 holds the phase of the first point.
            int arrayPos = 1;

            // Remaining phases
            for (int index = start + 1; index < (start + numCutoffPts); index++)
            {
                // Phases are read from ppData positions start..start+numCutoffPts-1, which here
                // are 0 up to 2.
                cutoffPhase[arrayPos++] = (double)NMathFunctions.Arg(ppData[index]);
            }

            // A plain arithmetic mean of the argument values NMath returns for each point.
            double avgPhase = NMathFunctions.Mean(cutoffPhase);

            // Length: Phase / (2 * Pi * Freq / Speed of light)
            result = 0;
            // Only the first frequency, possibly rescaled, converts the mean phase to a length;
            // the sign flip turns a negative (lagging) phase into a positive length.
            result = -avgPhase * Light_Speed / (2 * Math.PI * myCutoffFreq[0]);
            // Coax folds its dielectric into the length here; microstrip and waveguide already
            // carry it in the rescaled frequency, so dividing again would count it twice.
            if (linetype != LineType.Microstrip && linetype != LineType.Waveguide)
            {
                result /= Math.Sqrt(RpDiel1);
            }

            // Halving matches RotatationSet, which rotates single-port responses over twice the
            // port distance and port pairs over the summed distances only once.
            switch (rspParam)
            {
                case ResponseEnum.Ratio_d_over_m:
                    {
                        // A ratio is treated as a reflection, and halved, only when its receiver
                        // port equals its driving port.
                        if (channelAccessPoint.TraceCollection[myTrace].Response.ReceiverPort == channelAccessPoint.TraceCollection[myTrace].Response.DrivingPort)
                        {
                            result /= 2;
                        }
                        break;
                    }
                // These four responses are always halved; RotationTransform maps them to
                // rot1..rot4, each built over twice one port's distance.
                case ResponseEnum.Gamma:
                case ResponseEnum.Beta:
                case ResponseEnum.Alpha:
                case ResponseEnum.Rho:
                    result /= 2;
                    break;

                case ResponseEnum.S11:
                    // With one port, the Key/Value pairs of the numerator and denominator decide
                    // the case rather than the ParamDefEnum pair.
                    if (NPorts == 1)
                    {
                        var traceResp = channelAccessPoint.TraceCollection[myTrace].Response;

                        // The length is halved only if the numerator Value is not 255u, both
                        // Values match and the Keys differ; every other combination keeps the full
                        // length.
                        if (traceResp.NumeratorParamDef.Value != 255u)
                        {
                            if (traceResp.NumeratorParamDef.Value == traceResp.DenominatorParamDef.Value)
                            {
                                if (traceResp.NumeratorParamDef.Key != traceResp.DenominatorParamDef.Key)
                                {
                                    result /= 2;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With more ports, only these four numerator/denominator pairs are halved;
                        // RotationTransform maps the same pairs to rot1 or rot2, and any other S11
                        // pair uses rot12 and keeps the full length.
                        if (chk1 == ParamDefEnum.Input_1 && chk2 == ParamDefEnum.Input_2_Avg_3_4)
                        {
                            result /= 2;
                        }
                        else if (chk1 == ParamDefEnum.Input_2_Avg_3_4 && chk2 == ParamDefEnum.Input_1)
                        {
                            result /= 2;
                        }
                        else if (chk1 == ParamDefEnum.Input_1_Avg_3_4 && chk2 == ParamDefEnum.Input_2)
                        {
                            result /= 2;
                        }
                        else if (chk1 == ParamDefEnum.Input_2 && chk2 == ParamDefEnum.Input_1_Avg_3_4)
                        {
                            result /= 2;
                        }
                    }
                    break;

                // Transmission and listed port responses keep the full length; a response not
                // named anywhere in the switch also falls through unchanged.
                case ResponseEnum.S12:
                case ResponseEnum.S21:
                case ResponseEnum.S22:
                case ResponseEnum.S13:
                case ResponseEnum.S23:
                case ResponseEnum.S33:
                case ResponseEnum.S44:
                    break;
            } // case

            return result;
        }

        /// <summary>
        /// Fills the shared rotation vectors for every processed frequency point from the plane's
        /// port settings. Each single-port factor is exp(2*d*(alpha + j*beta) + j*offset) and each
        /// pair factor is exp((d1+d2)*(alpha + j*beta) + j*offset1 + j*offset2), where alpha is the
        /// loss per unit length and beta is the wave number. Any exception is replaced by a
        /// CalException with a fixed message.
        /// </summary>
        public void RotatationSet(IReferencePlane myRefPlane)
        {
            try
            {
                IReferencePort port1 = myRefPlane.ReferencePortCollection[PortNumberEnum.Port_1];
                IReferencePort port2 = myRefPlane.ReferencePortCollection[PortNumberEnum.Port_2];
                IReferencePort port3 = null;
                IReferencePort port4 = null;

                // port3 and port4 stay null with fewer than four ports; every later read of them
                // is under the same NPorts == 4 test.
                if (NPorts == 4)
                {
                    port3 = myRefPlane.ReferencePortCollection[PortNumberEnum.Port_3];
                    port4 = myRefPlane.ReferencePortCollection[PortNumberEnum.Port_4];
                }

                // Runs before any rot vector entry is written below.
                Rotate_init();

                int noPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;

                // A power sweep uses one fewer point than FrequencyList holds; for example, 5
                // listed frequencies give 4 rotation points.
                if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.Power)
                {
                    noPoints = (channelAccessPoint.FrequencyList.Count - 1);
                }

                double phaNepersadj, attNepers, attNepersadj, phase, myWaveNum, correction;
                FloatComplex dummy, dummyA, dummyB, exponentPair, exponentA, exponentB, exponent1, exponent2, exponent3, exponent4;

                // copy the list freq to process these freq values
                List<double> rotFreq = new List<double>(noPoints);

                // Power sweeps take frequencies straight from FrequencyList; other sweeps go
                // through FrequencyIndexes, as RotatationAutoLengthCW does.
                if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.Power)
                {
                    // do not apply indexes
                    for (int i = 0; i < noPoints; i++)
                    {
                        rotFreq.Add(channelAccessPoint.FrequencyList[i]);
                    }
                }
                else
                {
                    // apply indexes
                    for (int i = 0; i < noPoints; i++)
                    {
                        rotFreq.Add(channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]]);
                    }
                }

                LineType linetype = myRefPlane.LineType;
                // Same parameter loading and in-place rescaling as in RotatationAutoLengthCW,
                // applied here to every rotation frequency.
                if (linetype == LineType.Microstrip)
                {
                    MicroStripDataIn(LineTypeParameters.Meden, myRefPlane.MicroStripParams.EffectiveDielectric);
                    MicroStripDataIn(LineTypeParameters.Strip_Width, myRefPlane.MicroStripParams.StripWidth);
                    MicroStripDataIn(LineTypeParameters.Substrate_Dielectric, myRefPlane.MicroStripParams.SubstrateDielectric);
                    MicroStripDataIn(LineTypeParameters.Substrate_Thickness, myRefPlane.MicroStripParams.SubstrateThickness);
                    MicroStripDataIn(LineTypeParameters.Impedance, myRefPlane.MicroStripParams.Impedance);
                    adjustMSFreq(rotFreq);
                }
                else if (linetype == LineType.Waveguide)
                {
                    // Set the waveguide parameters
                    WaveGuideDataIn(LineTypeParameters.DIELECTRIC, myRefPlane.WaveGuideParams.Dielectric);
                    WaveGuideDataIn(LineTypeParameters.CUTOFF_FREQ, myRefPlane.WaveGuideParams.CutOffFrequency);
                    adjustWGFreq(rotFreq);
                }

                // All ports share the plane's single dielectric value; only RpDiel1 feeds the
                // phase factor below.
                RpDistance1 = port1.Distance;
                RpDiel1 = myRefPlane.DielectricVal;
                RpLoss1 = port1.Loss;
                // Degrees to radians: a 90 degree offset becomes pi/2.
                RpPhaseoffset1 = Math.PI * (port1.PhaseOffset / 180);
                RpDistance2 = port2.Distance;
                RpDiel2 = myRefPlane.DielectricVal;
                RpLoss2 = port2.Loss;
                RpPhaseoffset2 = Math.PI * (port2.PhaseOffset / 180);

                if (NPorts == 4)
                {
                    RpDistance3 = port3.Distance;
                    RpDiel3 = myRefPlane.DielectricVal;
                    RpLoss3 = port3.Loss;
                    RpPhaseoffset3 = Math.PI * (port3.PhaseOffset / 180);
                    RpDistance4 = port4.Distance;
                    RpDiel4 = myRefPlane.DielectricVal;
                    RpLoss4 = port4.Loss;
                    RpPhaseoffset4 = Math.PI * (port4.PhaseOffset / 180);
                }

                // For coax the dielectric enters as sqrt(dielectric) in the wave number;
                // microstrip and waveguide use 1 because their frequencies were already rescaled.
                double phaseCorrectionFactor = Math.Sqrt(RpDiel1);

                if (linetype == LineType.Microstrip || linetype == LineType.Waveguide)
                {
                    phaseCorrectionFactor = 1.0;
                }

                // Loss per unit length of the port 1 and port 2 pair. Example: losses 0.2 and 0.4
                // over distances 1 and 2 give (0.6/Nepers)/3; multiplied by the summed distance 3
                // later, this brings back 0.6/Nepers.
                correction = RpDistance1 + RpDistance2;
                if (correction != 0)
                {
                    // With zero total distance the loss is not divided, and the zero-distance
                    // branch below uses it directly.
                    attNepers = (RpLoss1 + RpLoss2) / Nepers / correction;
                }
                else
                {
                    attNepers = (RpLoss1 + RpLoss2) / Nepers;
                }

                if (RpDistance1 != 0)
                {
                    // Per-unit-length loss of port 1 alone, used for rot1.
                    attNepersadj = RpLoss1 / Nepers / RpDistance1;
                }
                else
                {
                    attNepersadj = RpLoss1 / Nepers;
                }

                if (RpDistance2 != 0)
                {
                    // Per-unit-length loss of port 2 alone, used for rot2.
                    phaNepersadj = RpLoss2 / Nepers / RpDistance2;
                }
                else
                {
                    phaNepersadj = RpLoss2 / Nepers;
                }

                // Pure imaginary exponents, so each phase offset adds rotation without changing
                // magnitude.
                exponent1 = new FloatComplex(0, RpPhaseoffset1);
                exponent2 = new FloatComplex(0, RpPhaseoffset2);

                // Loss-only exponents for the zero-distance branches, where no wave-number term
                // applies.
                dummy = new FloatComplex(attNepers, 0);
                dummyA = new FloatComplex(attNepersadj, 0);
                dummyB = new FloatComplex(phaNepersadj, 0);

                for (int index = 0; index < noPoints; index++)
                {
                    // Wave number beta = 2*pi*f*phaseCorrectionFactor/Light_Speed, recomputed for
                    // each frequency point.
                    phase = 2 * Math.PI * rotFreq[index] * phaseCorrectionFactor;
                    myWaveNum = phase / Light_Speed;
                    exponentPair = new FloatComplex(attNepers, myWaveNum);
                    exponentA = new FloatComplex(attNepersadj, myWaveNum);
                    exponentB = new FloatComplex(phaNepersadj, myWaveNum);

                    if (RpDistance1 != 0)
                    {
                        // Twice the distance: the real part becomes 2*d1*(RpLoss1/Nepers/d1) =
                        // 2*RpLoss1/Nepers, and the imaginary part is 2*beta*d1 + offset1.
                        rot1[index] = NMathFunctions.Exp(exponentA * 2f * (float)RpDistance1 + exponent1);
                    }
                    else
                    {
                        // At zero distance the magnitude is the same 2*RpLoss1/Nepers as in the
                        // branch above, but there is no frequency-dependent phase; only the offset
                        // rotates.
                        rot1[index] = NMathFunctions.Exp(dummyA * 2f + exponent1);
                    }

                    if (RpDistance2 != 0)
                    {
                        // Same form as rot1, built from port 2's loss, distance and offset.
                        rot2[index] = NMathFunctions.Exp(exponentB * 2f * (float)RpDistance2 + exponent2);
                    }
                    else
                    {
                        rot2[index] = NMathFunctions.Exp(dummyB * 2f + exponent2);
                    }

                    if (correction != 0)
                    {
                        // Pair factor over the summed distance taken once (not doubled), plus both
                        // ports' offsets.
                        rot12[index] = NMathFunctions.Exp(exponentPair * (float)correction + exponent1 + exponent2);
                    }
                    else
                    {
                        // Zero summed distance: only the total loss and the two offsets remain.
                        rot12[index] = NMathFunctions.Exp(dummy + exponent1 + exponent2);
                    }
                }

                // The remaining blocks repeat the same pattern for each port combination involving
                // ports 3 and 4.
                if (NPorts == 4)
                {
                    correction = RpDistance1 + RpDistance3;
                    if (correction != 0)
                    {
                        attNepers = (RpLoss1 + RpLoss3) / Nepers / correction;
                    }
                    else
                    {
                        attNepers = (RpLoss1 + RpLoss3) / Nepers;
                    }

                    if (RpDistance1 != 0)
                    {
                        attNepersadj = RpLoss1 / Nepers / RpDistance1;
                    }
                    else
                    {
                        attNepersadj = RpLoss1 / Nepers;
                    }

                    if (RpDistance3 != 0)
                    {
                        phaNepersadj = RpLoss3 / Nepers / RpDistance3;
                    }
                    else
                    {
                        phaNepersadj = RpLoss3 / Nepers;
                    }

                    // exponent4 is set here and reused unchanged by the rot14, rot24 and rot34
                    // blocks.
                    exponent3 = new FloatComplex(0, RpPhaseoffset3);
                    exponent4 = new FloatComplex(0, RpPhaseoffset4);
                    dummy = new FloatComplex(attNepers, 0);
                    dummyA = new FloatComplex(attNepersadj, 0);
                    dummyB = new FloatComplex(phaNepersadj, 0);

                    for (int index = 0; index < noPoints; index++)
                    {
                        phase = 2 * Math.PI * rotFreq[index] * phaseCorrectionFactor;
                        myWaveNum = phase / Light_Speed;
                        exponentPair = new FloatComplex(attNepers, myWaveNum);
                        exponentA = new FloatComplex(attNepersadj, myWaveNum);
                        exponentB = new FloatComplex(phaNepersadj, myWaveNum);

                        if (RpDistance3 != 0)
                        {
                            // rot3 uses the port 3 loss held in phaNepersadj, mirroring how rot2
                            // is built.
                            rot3[index] = NMathFunctions.Exp(exponentB * 2f * (float)RpDistance3 + exponent3);
                        }
                        else
                        {
                            rot3[index] = NMathFunctions.Exp(dummyB * 2f + exponent3);
                        }

                        if (correction != 0)
                        {
                            // Pair factor for ports 1 and 3.
                            rot13[index] = NMathFunctions.Exp(exponentPair * (float)correction + exponent1 + exponent3);
                        }
                        else
                        {
                            rot13[index] = NMathFunctions.Exp(dummy + exponent1 + exponent3);
                        }
                    }

                    // Recomputes the pair and per-port losses for ports 1 and 4; the variables are
                    // overwritten for each block.
                    correction = RpDistance1 + RpDistance4;
                    if (correction != 0)
                    {
                        attNepers = (RpLoss1 + RpLoss4) / Nepers / correction;
                    }
                    else
                    {
                        attNepers = (RpLoss1 + RpLoss4) / Nepers;
                    }

                    if (RpDistance1 != 0)
                    {
                        attNepersadj = RpLoss1 / Nepers / RpDistance1;
                    }
                    else
                    {
                        attNepersadj = RpLoss1 / Nepers;
                    }

                    if (RpDistance4 != 0)
                    {
                        phaNepersadj = RpLoss4 / Nepers / RpDistance4;
                    }
                    else
                    {
                        phaNepersadj = RpLoss4 / Nepers;
                    }

                    dummy = new FloatComplex(attNepers, 0);
                    dummyA = new FloatComplex(attNepersadj, 0);
                    dummyB = new FloatComplex(phaNepersadj, 0);

                    for (int index = 0; index < noPoints; index++)
                    {
                        phase = 2 * Math.PI * rotFreq[index] * phaseCorrectionFactor;
                        myWaveNum = phase / Light_Speed;
                        exponentPair = new FloatComplex(attNepers, myWaveNum);
                        exponentA = new FloatComplex(attNepersadj, myWaveNum);
                        exponentB = new FloatComplex(phaNepersadj, myWaveNum);

                        if (RpDistance4 != 0)
                        {
                            // rot4 uses the port 4 loss held in phaNepersadj.
                            rot4[index] = NMathFunctions.Exp(exponentB * 2f * (float)RpDistance4 + exponent4);
                        }
                        else
                        {
                            rot4[index] = NMathFunctions.Exp(dummyB * 2f + exponent4);
                        }

                        if (correction != 0)
                        {
                            // Pair factor for ports 1 and 4.
                            rot14[index] = NMathFunctions.Exp(exponentPair * (float)correction + exponent1 + exponent4);
                        }
                        else
                        {
                            rot14[index] = NMathFunctions.Exp(dummy + exponent1 + exponent4);
                        }
                    }

                    // From here on only pair vectors are filled; the single-port vectors
                    // rot1..rot4 are already complete.
                    correction = RpDistance2 + RpDistance3;
                    if (correction != 0)
                    {
                        attNepers = (RpLoss2 + RpLoss3) / Nepers / correction;
                    }
                    else
                    {
                        attNepers = (RpLoss2 + RpLoss3) / Nepers;
                    }

                    if (RpDistance2 != 0)
                    {
                        attNepersadj = RpLoss2 / Nepers / RpDistance2;
                    }
                    else
                    {
                        attNepersadj = RpLoss2 / Nepers;
                    }

                    if (RpDistance3 != 0)
                    {
                        phaNepersadj = RpLoss3 / Nepers / RpDistance3;
                    }
                    else
                    {
                        phaNepersadj = RpLoss3 / Nepers;
                    }

                    dummy = new FloatComplex(attNepers, 0);
                    dummyA = new FloatComplex(attNepersadj, 0);
                    dummyB = new FloatComplex(phaNepersadj, 0);

                    for (int index = 0; index < noPoints; index++)
                    {
                        phase = 2 * Math.PI * rotFreq[index] * phaseCorrectionFactor;
                        myWaveNum = phase / Light_Speed;
                        exponentPair = new FloatComplex(attNepers, myWaveNum);
                        exponentA = new FloatComplex(attNepersadj, myWaveNum);
                        exponentB = new FloatComplex(phaNepersadj, myWaveNum);

                        if (correction != 0)
                        {
                            // Pair factor for ports 2 and 3.
                            rot23[index] = NMathFunctions.Exp(exponentPair * (float)correction + exponent2 + exponent3);
                        }
                        else
                        {
                            rot23[index] = NMathFunctions.Exp(dummy + exponent2 + exponent3);
                        }
                    }

                    correction = RpDistance2 + RpDistance4;
                    if (correction != 0)
                    {
                        attNepers = (RpLoss2 + RpLoss4) / Nepers / correction;
                    }
                    else
                    {
                        attNepers = (RpLoss2 + RpLoss4) / Nepers;
                    }

                    if (RpDistance2 != 0)
                    {
                        attNepersadj = RpLoss2 / Nepers / RpDistance2;
                    }
                    else
                    {
                        attNepersadj = RpLoss2 / Nepers;
                    }

                    if (RpDistance4 != 0)
                    {
                        phaNepersadj = RpLoss4 / Nepers / RpDistance4;
                    }
                    else
                    {
                        phaNepersadj = RpLoss4 / Nepers;
                    }

                    dummy = new FloatComplex(attNepers, 0);
                    dummyA = new FloatComplex(attNepersadj, 0);
                    dummyB = new FloatComplex(phaNepersadj, 0);

                    for (int index = 0; index < noPoints; index++)
                    {
                        phase = 2 * Math.PI * rotFreq[index] * phaseCorrectionFactor;
                        myWaveNum = phase / Light_Speed;
                        exponentPair = new FloatComplex(attNepers, myWaveNum);
                        exponentA = new FloatComplex(attNepersadj, myWaveNum);
                        exponentB = new FloatComplex(phaNepersadj, myWaveNum);

                        if (correction != 0)
                        {
                            // Pair factor for ports 2 and 4.
                            rot24[index] = NMathFunctions.Exp(exponentPair * (float)correction + exponent2 + exponent4);
                        }
                        else
                        {
                            rot24[index] = NMathFunctions.Exp(dummy + exponent2 + exponent4);
                        }
                    }

                    correction = RpDistance3 + RpDistance4;
                    if (correction != 0)
                    {
                        attNepers = (RpLoss3 + RpLoss4) / Nepers / correction;
                    }
                    else
                    {
                        attNepers = (RpLoss3 + RpLoss4) / Nepers;
                    }

                    if (RpDistance3 != 0)
                    {
                        attNepersadj = RpLoss3 / Nepers / RpDistance3;
                    }
                    else
                    {
                        attNepersadj = RpLoss3 / Nepers;
                    }

                    if (RpDistance4 != 0)
                    {
                        phaNepersadj = RpLoss4 / Nepers / RpDistance4;
                    }
                    else
                    {
                        phaNepersadj = RpLoss4 / Nepers;
                    }

                    dummy = new FloatComplex(attNepers, 0);
                    dummyA = new FloatComplex(attNepersadj, 0);
                    dummyB = new FloatComplex(phaNepersadj, 0);

                    for (int index = 0; index < noPoints; index++)
                    {
                        phase = 2 * Math.PI * rotFreq[index] * phaseCorrectionFactor;
                        myWaveNum = phase / Light_Speed;
                        exponentPair = new FloatComplex(attNepers, myWaveNum);
                        exponentA = new FloatComplex(attNepersadj, myWaveNum);
                        exponentB = new FloatComplex(phaNepersadj, myWaveNum);

                        if (correction != 0)
                        {
                            // Pair factor for ports 3 and 4.
                            rot34[index] = NMathFunctions.Exp(exponentPair * (float)correction + exponent3 + exponent4);
                        }
                        else
                        {
                            rot34[index] = NMathFunctions.Exp(dummy + exponent3 + exponent4);
                        }
                    }
                }
            }
            catch
            {
                // Callers receive only this CalException and its fixed message.
                throw new CalException("BaseCal.RotationSet: Processing Error");
            }
        } // void Rotation

        /// <summary>
        /// Multiplies each frequency in place by sqrt(effective dielectric), where the effective
        /// dielectric depends on (f/cutoff)^2. Example: 10 GHz with a 20 GHz cutoff gives 0.25; if
        /// MicrostripEeff returns 4, the entry becomes 20 GHz. The microstrip parameters are loaded
        /// before this is called.
        /// </summary>
        protected void adjustMSFreq(List<double> rotFreq)
        {
            double cutoffFreq;
            int numFreqPts = rotFreq.Count;

            // The cutoff is computed once per call, not once per point.
            cutoffFreq = MicrostripCutoff();

            for (int index = 0; index < numFreqPts; index++)
            {
                double temp = Math.Pow(rotFreq[index] / cutoffFreq, 2);
                double effDielectric = MicrostripEeff(temp);
                rotFreq[index] = rotFreq[index] * Math.Sqrt(effDielectric);
            }
        }

        /// <summary>
        /// Multiplies each frequency in place by sqrt(|WaveguideDielectric -
        /// (WaveguideCutoff/f)^2|). Example: dielectric 1, cutoff 6.5 GHz and f = 13 GHz give ratio
        /// 0.5 and sqrt(0.75), so the entry becomes about 11.26 GHz.
        /// </summary>
        protected void adjustWGFreq(List<double> rotFreq)
        {
            double lambdaRatio, lambdaRatio2, calcDielectric;

            int numFreqPts = rotFreq.Count;

            for (int index = 0; index < numFreqPts; index++)
            {
                lambdaRatio = WaveguideCutoff / rotFreq[index];
                lambdaRatio2 = lambdaRatio * lambdaRatio;
                // The absolute value keeps the square root real when the ratio term exceeds the
                // dielectric, that is, below cutoff.
                calcDielectric = Math.Abs(WaveguideDielectric - lambdaRatio2);
                rotFreq[index] = rotFreq[index] * Math.Sqrt(calcDielectric);
            }
        }

        /// <summary>
        /// Rotates one trace over the post-processing range, taking the start index and point count
        /// from PostProcessingParam or from CW mode.
        /// </summary>
        public void RotationTransform(int myTrace)
        {
            try
            {
                // for CW mode, set start to 0 and use the CW point count
                int pparam_startIndx = channelAccessPoint.PostProcessingParam.StartIndex;
                int pparam_stopIndx = channelAccessPoint.PostProcessingParam.StopIndex;
                int pparam_numPoints = channelAccessPoint.PostProcessingParam.TotalNumPoints;

                // CW mode overrides the range with start 0 and its own point count.
                if (channelAccessPoint.CwMode.IsCwOn)
                {
                    pparam_numPoints = channelAccessPoint.CwMode.NumPoints;
                    pparam_startIndx = 0;
                }

                // The three-argument overload does the actual per-point multiplication.
                RotationTransform(myTrace, pparam_startIndx, pparam_numPoints);
            }
            catch
            {
                // A CalException from the inner call is caught again here and replaced with this
                // message.
                throw new CalException("BaseCal.RotationTransform: Processing Error");
            }
        }

        /// <summary>
        /// Same range selection as the trace overload, but passes an output buffer to the
        /// three-argument buffer overload.
        /// </summary>
        public void RotationTransform(ISparamDataCollection outputBuff)
        {
            try
            {
                // for CW mode, set start to 0 and use the CW point count
                int pparam_startIndx = channelAccessPoint.PostProcessingParam.StartIndex;
                int pparam_stopIndx = channelAccessPoint.PostProcessingParam.StopIndex;
                int pparam_numPoints = channelAccessPoint.PostProcessingParam.TotalNumPoints;

                if (channelAccessPoint.CwMode.IsCwOn)
                {
                    pparam_numPoints = channelAccessPoint.CwMode.NumPoints;
                    pparam_startIndx = 0;
                }

                RotationTransform(outputBuff, pparam_startIndx, pparam_numPoints);
            }
            catch
            {
                throw new CalException("BaseCal.RotationTransform: Processing Error");
            }
        }

        /// <summary>
        /// Multiplies a trace's data in place, for points srtindex to srtindex+npoints-1, by the
        /// rotation factor that its response selects. RotatationSet must have filled the vectors
        /// first, including the four-port vectors for port 3 and 4 responses.
        /// </summary>
        public void RotationTransform(int myTrace, int srtindex, int npoints)
        {
            try
            {
                int endindx;

                endindx = srtindex + npoints;
                // ppData now refers to what InOutData returned, and the writes below go through
                // that reference.
                ppData = channelAccessPoint.TraceCollection[myTrace].InOutData;
                ResponseEnum rspParam = channelAccessPoint.TraceCollection[myTrace].TraceResponseName;

                ParamDefEnum chk1 = channelAccessPoint.TraceCollection[myTrace].Response.Numerator;
                ParamDefEnum chk2 = channelAccessPoint.TraceCollection[myTrace].Response.Denominator;

                int rotIndex = 0;

                // Example: start 10 with 5 points processes indexes 10 through 14.
                for (int index = srtindex; index < endindx; index++)
                {
                    // map the rotation index
                    if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.Power)
                    {
                        // In a power sweep every point uses the same frequency's factor,
                        // PwrSwpFreqIndex, falling back to 0 when that index is not below
                        // rot1.Count.
                        if (channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex < rot1.Count)
                        {
                            rotIndex = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                        }
                        else
                        {
                            rotIndex = 0;
                        }
                    }
                    else
                    {
                        // Otherwise the data index is also the rot index, so the vectors need at
                        // least endindx entries.
                        rotIndex = index;
                    }

                    // The mapping mirrors the halving in RotatationAutoLengthCW: single-port
                    // responses use the doubled-distance vectors, port pairs use the pair vectors.
                    switch (rspParam)
                    {
                        // Gamma, Beta, Rho and Alpha use rot1, rot2, rot3 and rot4 respectively.
                        case ResponseEnum.Gamma:

                            ppData[index] = ppData[index] * rot1[rotIndex];
                            break;

                        case ResponseEnum.Beta:
                            ppData[index] = ppData[index] * rot2[rotIndex];

                            break;

                        case ResponseEnum.Rho:

                            ppData[index] = ppData[index] * rot3[rotIndex];
                            break;

                        case ResponseEnum.Alpha:
                            ppData[index] = ppData[index] * rot4[rotIndex];
                            break;

                        case ResponseEnum.S11:
                            // Each matched pair breaks out of the whole switch, so only one factor
                            // is applied per point.
                            if (chk1 == ParamDefEnum.Input_1 && chk2 == ParamDefEnum.Input_2_Avg_3_4)
                            {
                                ppData[index] = ppData[index] * rot1[rotIndex];
                                break;
                            }
                            if (chk1 == ParamDefEnum.Input_2_Avg_3_4 && chk2 == ParamDefEnum.Input_1)
                            {
                                ppData[index] = ppData[index] * rot1[rotIndex];
                                break;
                            }
                            if (chk1 == ParamDefEnum.Input_1_Avg_3_4 && chk2 == ParamDefEnum.Input_2)
                            {
                                ppData[index] = ppData[index] * rot2[rotIndex];
                                break;
                            }
                            if (chk1 == ParamDefEnum.Input_2 && chk2 == ParamDefEnum.Input_1_Avg_3_4)
                            {
                                ppData[index] = ppData[index] * rot2[rotIndex];
                                break;
                            }

                            // Any other S11 numerator/denominator pair uses the port 1 and 2 pair
                            // factor.
                            ppData[index] = ppData[index] * rot12[rotIndex];

                            break;

                        // Both directions of a port pair share one factor, because each pair
                        // vector depends only on the summed distance and both offsets.
                        case ResponseEnum.S21:
                        case ResponseEnum.S12:
                            ppData[index] = ppData[index] * rot12[rotIndex];
                            break;

                        // rot13, rot14, rot23, rot24 and rot34 are written only when RotatationSet
                        // runs with four ports.
                        case ResponseEnum.S13:
                        case ResponseEnum.S31:
                            ppData[index] = ppData[index] * rot13[rotIndex];
                            break;

                        case ResponseEnum.S14:
                        case ResponseEnum.S41:
                            ppData[index] = ppData[index] * rot14[rotIndex];
                            break;

                        case ResponseEnum.S23:
                        case ResponseEnum.S32:
                            ppData[index] = ppData[index] * rot23[rotIndex];
                            break;

                        case ResponseEnum.S24:
                        case ResponseEnum.S42:
                            ppData[index] = ppData[index] * rot24[rotIndex];
                            break;

                        case ResponseEnum.S34:
                        case ResponseEnum.S43:
                            ppData[index] = ppData[index] * rot34[rotIndex];
                            break;

                        // Responses not listed, such as S22 or Ratio_d_over_m, are left unchanged.
                        default:
                            break;
                    }
                }
            }
            catch
            {
                // Any failure inside the loop, such as an index beyond a rot vector, surfaces only
                // as this CalException.
                throw new CalException("BaseCal.RotationTransform: Processing Error");
            }
        } // RotationTransform

        #endregion CalculateRotations
    }
}
