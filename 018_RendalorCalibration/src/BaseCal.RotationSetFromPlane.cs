/*
 * Fills per-frequency complex correction factors for a reference plane: a reflection factor for
 * each port and a transmission factor for each port pair. In trace mode the work goes to a
 * per-trace overload. Otherwise the port settings are copied into the BaseCal Rp* fields, and the
 * point count and frequency list are derived from channelAccessPoint. Microstrip or waveguide
 * parameters are then applied, and each point gets exp(loss + j·phase) written into the rot
 * arrays. Rotate_init runs before any array is written, and time-based ports rewrite the distance
 * fields inside the loops, so they hold the last point's value afterwards.
 */
namespace Rendalor.Calibration
{
    using System;
    using CenterSpace.NMath.Core;
    using Plane = AC_MiddleTierPublic.PostProcessing.IReferencePlane;
    using ReferencePort = AC_MiddleTierPublic.PostProcessing.IReferencePort;
    using System.Collections.Generic;

    public partial class BaseCal
    {
        /// <summary>
        /// For each frequency point, combines the reference distance, fixed loss,
        /// frequency-dependent loss and phase offset of the plane's ports into complex factors.
        /// Ports 1 and 2 are always used, and ports 3 and 4 only when NPorts is 4. Any failure,
        /// including one inside the per-trace overload, reaches the caller as a CalException.
        /// </summary>
        public void RotatationSet(Plane myRefPlane)
        {
            // Everything, including the per-trace delegation, runs inside this try, so every
            // exception from below turns into the single CalException at the end and the original
            // exception is not kept.
            try
            {

                // When the channel selects reference planes by trace, the port-based computation
                // below is skipped entirely and each trace of the plane is processed by the
                // overload with its own trace number.
                if (channelAccessPoint.ReferencePlane.SelectBy == AC_MiddleTierPublic.MTEnum.RefPlaneSelectBy.TRACE)
                {
                    /* overall (common rp setting */
                    foreach (AC_MiddleTierPublic.PostProcessing.IReferenceTrace RT in myRefPlane.ReferenceTraceCollection)
                    {
                        // Called once per trace in collection order; an empty trace collection
                        // leaves the method with nothing computed.
                        RotatationSet(myRefPlane, (int)RT.TraceNum);
                    }
                    // Returning here keeps the trace path from also running Rotate_init and the
                    // port loops below.
                    return;
                }

                // The ports are looked up by port enum, not by position, so the collection must
                // hold PORT1 and PORT2 entries.
                ReferencePort RP1 = myRefPlane.ReferencePortCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT1];
                ReferencePort RP2 = myRefPlane.ReferencePortCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT2];
                // RP3 and RP4 stay null on a 2-port setup; every later use of them sits behind the
                // same NPorts == 4 check.
                ReferencePort RP3 = null;
                ReferencePort RP4 = null;
                if (NPorts == 4)
                {
                    RP3 = myRefPlane.ReferencePortCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT3];
                    RP4 = myRefPlane.ReferencePortCollection[AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT4];
                }

                // Runs before the rot arrays are written below. The loops write indices 0 to
                // AppPoints-1, so those arrays must hold at least AppPoints entries.
                Rotate_init();

                // The point count starts as the application point count, and each sweep mode then
                // adjusts it. CProfile digitizer mode uses the display count instead.
                int AppPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                if (channelAccessPoint.IsCProfileDigitizerMode)
                    AppPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                else if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListSwept)
                {
                    AppPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                    // Caps the count one below the list size. For example, an ApplicationNumPoints
                    // of 201 with a 201-entry FrequencyList gives 200 points, and a count of 150
                    // stays 150.
                    if (AppPoints > channelAccessPoint.FrequencyList.Count - 1)
                        AppPoints = channelAccessPoint.FrequencyList.Count - 1;
                }
                else if (GetAppPoints > channelAccessPoint.FrequencyIndexes.Count - 1)
                    AppPoints = channelAccessPoint.FrequencyIndexes.Count - 1;

                {
                    /* local copy of param */
                    List<double> RotateFrequencyList = new List<double>(AppPoints);
                    // The local frequency list is built in the same three modes as the point
                    // count, so its length normally matches AppPoints and the loops can index it
                    // by f.
                    if (channelAccessPoint.IsCProfileDigitizerMode)
                    {
                        RotateFrequencyList = channelAccessPoint.GetCProfilingFreqList();
                        // Drops the last entry of the profiling list, so the list used here is one
                        // shorter than the one returned.
                        RotateFrequencyList.RemoveAt(RotateFrequencyList.Count - 1);
                    }
                    else if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListSwept)
                    {
                        // AppPoints was already capped above for this sweep type, so in practice
                        // freqCnt equals AppPoints here.
                        int freqCnt = AppPoints;
                        if (AppPoints > channelAccessPoint.FrequencyList.Count - 1)
                            freqCnt = channelAccessPoint.FrequencyList.Count - 1;
                        for (int i = 0; i < freqCnt; i++)
                            RotateFrequencyList.Add(channelAccessPoint.FrequencyList[i]);
                    }
                    else
                    {
                        // In the default sweep, each point's frequency is looked up indirectly:
                        // FrequencyIndexes[i] selects the FrequencyList entry.
                        for (int i = 0; i < AppPoints; i++)
                            RotateFrequencyList.Add(channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]]);
                    }

                    // Port settings are copied into class fields; the per-point loops read these
                    // fields rather than the port objects, apart from the Time values.
                    RpDistance1 = RP1.Distance;
                    RpDiel1 = myRefPlane.DielectricVal;
                    RpLoss1 = RP1.Loss;
                    // Phase offsets arrive in degrees and are stored in radians; for example, 90
                    // becomes π/2 ≈ 1.5708 and 180 becomes π.
                    RpPhaseoffset1 = Math.PI * (RP1.PhaseOffset / 180);
                    RpLoss1_A = RP1.FreqDependentRefLoss;
                    RpLoss1_Fref = RP1.FreqDependentRefFrequency;
                    // The exponent is narrowed to float before it is used in the loss power term.
                    RpLoss1_Exponent = (float)RP1.ExponentVal;

                    RpDistance2 = RP2.Distance;
                    RpDiel2 = myRefPlane.DielectricVal;
                    RpLoss2 = RP2.Loss;
                    RpPhaseoffset2 = Math.PI * (RP2.PhaseOffset / 180);
                    RpLoss2_A = RP2.FreqDependentRefLoss;
                    RpLoss2_Fref = RP2.FreqDependentRefFrequency;
                    RpLoss2_Exponent = (float)RP2.ExponentVal;

                    if (NPorts == 4)
                    {
                        RpDistance3 = RP3.Distance;
                        // Every port takes the plane-wide dielectric value, so RpDiel1 alone
                        // decides the scaling used later.
                        RpDiel3 = myRefPlane.DielectricVal;
                        RpLoss3 = RP3.Loss;
                        RpPhaseoffset3 = Math.PI * (RP3.PhaseOffset / 180);
                        RpLoss3_A = RP3.FreqDependentRefLoss;
                        RpLoss3_Fref = RP3.FreqDependentRefFrequency;
                        RpLoss3_Exponent = (float)RP3.ExponentVal;

                        RpDistance4 = RP4.Distance;
                        RpDiel4 = myRefPlane.DielectricVal;
                        RpLoss4 = RP4.Loss;
                        RpPhaseoffset4 = Math.PI * (RP4.PhaseOffset / 180);
                        RpLoss4_A = RP4.FreqDependentRefLoss;
                        RpLoss4_Fref = RP4.FreqDependentRefFrequency;
                        RpLoss4_Exponent = (float)RP4.ExponentVal;
                    }

                    /* Microstrip line type overrides */
                    switch (myRefPlane.LineType)
                    {
                        // Microstrip and waveguide planes push their line parameters into the
                        // calibration, then pass the frequency list and the loss reference
                        // frequencies through line-type hooks. Any other line type keeps the
                        // values copied above.
                        case AC_MiddleTierPublic.MTEnum.LineType.MICROSTRIP:
                            {
                                /* transfer all data from struct to cal parameters */
                                MicroStripDataIn(AC_MiddleTierPublic.MTEnum.LineTypeParameters.EFFECTIVE_DIELECTRIC, myRefPlane.MicroStripParams.EffectiveDielectric);
                                MicroStripDataIn(AC_MiddleTierPublic.MTEnum.LineTypeParameters.STRIP_WIDTH, myRefPlane.MicroStripParams.StripWidth);
                                MicroStripDataIn(AC_MiddleTierPublic.MTEnum.LineTypeParameters.SUBSTRATE_DIELECTRIC, myRefPlane.MicroStripParams.SubstrateDielectric);
                                MicroStripDataIn(AC_MiddleTierPublic.MTEnum.LineTypeParameters.SUBSTRATE_THICKNESS, myRefPlane.MicroStripParams.SubstrateThickness);
                                MicroStripDataIn(AC_MiddleTierPublic.MTEnum.LineTypeParameters.MS_IMPEDENCE, myRefPlane.MicroStripParams.Impedance);

                                /* list is optional */
                                adjustMSFreq(RotateFrequencyList);

                                // The loss reference frequencies go through adjustMSFreq1, just as
                                // the point list went through adjustMSFreq. Both sides of the
                                // later ratio f/Fref therefore come from the same line-type
                                // handling.
                                RpLoss1_Fref = adjustMSFreq1(RpLoss1_Fref);
                                RpLoss2_Fref = adjustMSFreq1(RpLoss2_Fref);
                                if (NPorts == 4)
                                {
                                    RpLoss3_Fref = adjustMSFreq1(RpLoss3_Fref);
                                    RpLoss4_Fref = adjustMSFreq1(RpLoss4_Fref);
                                }
                            }
                            break;

                        // The waveguide branch mirrors the microstrip one, using the dielectric
                        // and cutoff frequency as its parameters.
                        case AC_MiddleTierPublic.MTEnum.LineType.WAVEGUIDE:
                            {
                                WaveGuideDataIn(AC_MiddleTierPublic.MTEnum.LineTypeParameters.WG_DIELECTRIC, myRefPlane.WaveGuideParams.Dielectric);
                                WaveGuideDataIn(AC_MiddleTierPublic.MTEnum.LineTypeParameters.WG_CUTOFF_FREQ, myRefPlane.WaveGuideParams.CutOffFrequency);

                                /* list is optional */
                                adjustWGFreq(RotateFrequencyList);

                                // As in the microstrip case, each port's loss reference frequency
                                // is passed through the waveguide hook; ports 3 and 4 only on
                                // 4-port setups.
                                RpLoss1_Fref = adjustWGFreq1(RpLoss1_Fref);
                                RpLoss2_Fref = adjustWGFreq1(RpLoss2_Fref);
                                if (NPorts == 4)
                                {
                                    RpLoss3_Fref = adjustWGFreq1(RpLoss3_Fref);
                                    RpLoss4_Fref = adjustWGFreq1(RpLoss4_Fref);
                                }
                            }
                            break;
                    }

                    /* wg or ms - microstrip and wg uses one distance dielectric sqrt = 1 */
                    {
                        // Electrical length scales with the square root of the dielectric; a
                        // dielectric of 4 gives a factor of 2, doubling the phase per unit
                        // distance. Microstrip and waveguide force the factor to 1 because their
                        // line-type handling has already been applied.
                        double RpDist = Math.Sqrt(RpDiel1);
                        if (myRefPlane.LineType == AC_MiddleTierPublic.MTEnum.LineType.MICROSTRIP ||
                            myRefPlane.LineType == AC_MiddleTierPublic.MTEnum.LineType.WAVEGUIDE)
                            RpDist = 1;	// mathesized

                        /* precompute factors needed inside each for loop */
                        double RpDistanceComb = RpDistance1 + RpDistance2;
                        // The fixed losses are divided by Nepers before they become the real part
                        // of an exponent. RpLossComb serves the pair term, and the per-port values
                        // serve the reflection terms.
                        double RpLossComb = (RpLoss1 + RpLoss2) / Nepers;
                        double RpLossPort1 = RpLoss1 / Nepers;
                        double RpLossPort2 = RpLoss2 / Nepers;

                        // The phase offsets are purely imaginary, so adding them inside exp() only
                        // rotates the phase and leaves the magnitude unchanged.
                        FloatComplex offset1 = new FloatComplex(0, (float)RpPhaseoffset1);
                        FloatComplex offset2 = new FloatComplex(0, (float)RpPhaseoffset2);

                        // Each port is checked on its own, so a pair can mix a time-specified port
                        // with a distance-specified one.
                        bool ApplyTimeRP1 = IsDispTimeByPort(myRefPlane, AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT1);
                        bool ApplyTimeRP2 = IsDispTimeByPort(myRefPlane, AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT2);

                        // Computes, for each point of ports 1 and 2, the phase constant Beta =
                        // 2π·f·RpDist / Light_Speed.
                        for (int f = 0; f < AppPoints; f++)
                        {
                            /* angular wave number */
                            double AngWave = 2 * Math.PI * RotateFrequencyList[f] * RpDist;

                            /* propagation constant */
                            double Beta = AngWave / Light_Speed;

                            // For a time-specified port, the distance is rederived at every point
                            // from the port's Time, and the stored field is overwritten.
                            if (ApplyTimeRP1)
                            {
                                double RpTime = RP1.Time;

                                /* if List Control == sourceControl, freqIndex is not pointing into frequencyList. is in freqList
                                 * should be copy of FrequencyList */
                                double RpFreq;
                                if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListSwept)
                                    RpFreq = channelAccessPoint.FrequencyList[f];
                                else
                                    RpFreq = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[f]];

                                // Distance = Light_Speed·Time·RpFreq / point frequency. When both
                                // frequencies are equal this reduces to Light_Speed·Time, so a
                                // Time of 1e-9 gives Light_Speed·1e-9. It divides by the list
                                // frequency, so a zero entry there yields an infinite or NaN
                                // distance.
                                RpDistance1 = (Light_Speed * RpTime * RpFreq) / RotateFrequencyList[f];
                                // The pair distance is recomputed whenever either port's distance
                                // changes, so the pair term uses the current point's values.
                                RpDistanceComb = RpDistance1 + RpDistance2;
                            }
                            if (ApplyTimeRP2)
                            {
                                double RpTime = RP2.Time;

                                double RpFreq;
                                if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListSwept)
                                    RpFreq = channelAccessPoint.FrequencyList[f];
                                else
                                    RpFreq = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[f]];

                                RpDistance2 = (Light_Speed * RpTime * RpFreq) / RotateFrequencyList[f];
                                RpDistanceComb = RpDistance1 + RpDistance2;
                            }

                            double RpLossPF1 = 1;
                            double RpLossPF2 = 1;
                            double RpLossFreq, RpLossTotal1, RpLossTotal2;
                            // A zero reference frequency turns frequency-dependent loss into a
                            // constant scale of 1 and avoids dividing by zero. For example, f = 2
                            // GHz, Fref = 1 GHz and exponent 0.5 give a factor of √2 ≈ 1.414.
                            if (RpLoss1_Fref != 0)
                                RpLossPF1 = NMathFunctions.Pow(RotateFrequencyList[f] / RpLoss1_Fref, RpLoss1_Exponent);
                            if (RpLoss2_Fref != 0)
                                RpLossPF2 = NMathFunctions.Pow(RotateFrequencyList[f] / RpLoss2_Fref, RpLoss2_Exponent);

                            // Frequency-dependent loss = A·(f/Fref)^exponent / Nepers, added below
                            // to the fixed loss of the same port.
                            RpLossTotal1 = (RpLoss1_A * RpLossPF1) / Nepers;
                            RpLossTotal2 = (RpLoss2_A * RpLossPF2) / Nepers;
                            RpLossFreq = RpLossTotal1 + RpLossTotal2;

                            // Each exponent has the total loss as its real part and Beta times
                            // distance as its imaginary part. The pair term uses summed losses and
                            // the summed distance of both ports.
                            DoubleComplex RpComb = new DoubleComplex(RpLossComb + RpLossFreq, Beta * RpDistanceComb);
                            DoubleComplex RpPort1 = new DoubleComplex(RpLossPort1 + RpLossTotal1, Beta * RpDistance1);
                            DoubleComplex RpPort2 = new DoubleComplex(RpLossPort2 + RpLossTotal2, Beta * RpDistance2);

                            // Reflection terms double the loss and phase exponent before adding
                            // the port's offset. The result is computed in double precision and
                            // stored as a FloatComplex.
                            DoubleComplex Rot_DC = NMathFunctions.Exp(RpPort1 * 2 + (DoubleComplex)offset1);
                            rot1[f] = new FloatComplex((float)Rot_DC.Real, (float)Rot_DC.Imag);

                            Rot_DC = NMathFunctions.Exp(RpPort2 * 2 + (DoubleComplex)offset2);
                            rot2[f] = new FloatComplex((float)Rot_DC.Real, (float)Rot_DC.Imag);

                            // The pair term uses the combined exponent once, without doubling, and
                            // adds both ports' phase offsets.
                            Rot_DC = NMathFunctions.Exp(RpComb + (DoubleComplex)offset1 + (DoubleComplex)offset2);
                            rot12[f] = new FloatComplex((float)Rot_DC.Real, (float)Rot_DC.Imag);
                        }

                        // The remaining five pairs follow, plus reflection terms for ports 3 and
                        // 4, all computed with the same per-point formula as above.
                        if (NPorts == 4)
                        {
                            bool ApplyTimeRP3 = IsDispTimeByPort(myRefPlane, AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT3);
                            bool ApplyTimeRP4 = IsDispTimeByPort(myRefPlane, AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT4);

                            /* do 13 - use RP3's distance */
                            RpDistanceComb = RpDistance1 + RpDistance3;
                            // RpLossPort2 is reused here to hold port 3's fixed loss. Its port-2
                            // value is no longer needed because rot2 is already filled.
                            RpLossComb = (RpLoss1 + RpLoss3) / Nepers;
                            RpLossPort2 = RpLoss3 / Nepers;

                            // Offsets 1 and 2 from the first loop are reused, so only ports 3 and
                            // 4 need new offset values.
                            FloatComplex offset3 = new FloatComplex(0, (float)RpPhaseoffset3);
                            FloatComplex offset4 = new FloatComplex(0, (float)RpPhaseoffset4);

                            // This loop fills rot3 and rot13. If ports 1 or 3 are time-specified,
                            // their distance fields are recomputed again for each point.
                            for (int f = 0; f < AppPoints; f++)
                            {
                                /* angular wave number */
                                double AngWave = 2 * Math.PI * RotateFrequencyList[f] * RpDist;

                                /* propagation constant */
                                double Beta = AngWave / Light_Speed;

                                // RpDistance1 still holds the value from the last point of the
                                // previous loop. It is rederived here at each point, so that
                                // leftover does not leak into this pair.
                                if (ApplyTimeRP1)
                                {
                                    double RpTime = RP1.Time;

                                    double RpFreq;
                                    if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListSwept)
                                        RpFreq = channelAccessPoint.FrequencyList[f];
                                    else
                                        RpFreq = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[f]];
                                    RpDistance1 = (Light_Speed * RpTime * RpFreq) / RotateFrequencyList[f];
                                    RpDistanceComb = RpDistance1 + RpDistance3;
                                }
                                if (ApplyTimeRP3)
                                {
                                    double RpTime = RP3.Time;

                                    double RpFreq;
                                    if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListSwept)
                                        RpFreq = channelAccessPoint.FrequencyList[f];
                                    else
                                        RpFreq = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[f]];
                                    RpDistance3 = (Light_Speed * RpTime * RpFreq) / RotateFrequencyList[f];
                                    RpDistanceComb = RpDistance1 + RpDistance3;
                                }

                                double RpLossPF1 = 1; // mathesized.
                                double RpLossPF3 = 1;
                                if (RpLoss1_Fref != 0)
                                    RpLossPF1 = NMathFunctions.Pow(RotateFrequencyList[f] / RpLoss1_Fref, RpLoss1_Exponent);
                                if (RpLoss3_Fref != 0)
                                    RpLossPF3 = NMathFunctions.Pow(RotateFrequencyList[f] / RpLoss3_Fref, RpLoss3_Exponent);

                                double RpLossTotal1 = (RpLoss1_A * RpLossPF1) / Nepers;
                                double RpLossTotal3 = (RpLoss3_A * RpLossPF3) / Nepers;
                                double RpLossFreq = RpLossTotal1 + RpLossTotal3;

                                DoubleComplex RpComb = new DoubleComplex(RpLossComb + RpLossFreq, Beta * RpDistanceComb);
                                DoubleComplex RpPort2 = new DoubleComplex(RpLossPort2 + RpLossTotal3, Beta * RpDistance3);

                                // Port 3's reflection factor is computed here, with the same
                                // doubled exponent as for ports 1 and 2.
                                DoubleComplex Rot_DC = NMathFunctions.Exp(RpPort2 * 2 + (DoubleComplex)offset3);
                                rot3[f] = new FloatComplex((float)Rot_DC.Real, (float)Rot_DC.Imag);
                                // Transmission between ports 1 and 3 uses the combined exponent
                                // plus the offsets of ports 1 and 3.
                                Rot_DC = NMathFunctions.Exp(RpComb + (DoubleComplex)offset1 + (DoubleComplex)offset3);
                                rot13[f] = new FloatComplex((float)Rot_DC.Real, (float)Rot_DC.Imag);
                            }

                            /* do 14 */
                            RpDistanceComb = RpDistance1 + RpDistance4;
                            RpLossComb = (RpLoss1 + RpLoss4) / Nepers;
                            RpLossPort2 = RpLoss4 / Nepers;
                            // This block is the same as the previous one with port 4 in port 3's
                            // place. It fills rot4 and rot14.
                            for (int f = 0; f < AppPoints; f++)
                            {
                                double AngWave = 2 * Math.PI * RotateFrequencyList[f] * RpDist;
                                double Beta = AngWave / Light_Speed;

                                if (ApplyTimeRP1)
                                {
                                    double RpTime = RP1.Time;

                                    double RpFreq;
                                    if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListSwept)
                                        RpFreq = channelAccessPoint.FrequencyList[f];
                                    else
                                        RpFreq = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[f]];
                                    RpDistance1 = (Light_Speed * RpTime * RpFreq) / RotateFrequencyList[f];
                                    RpDistanceComb = RpDistance1 + RpDistance4;
                                }
                                if (ApplyTimeRP4)
                                {
                                    double RpTime = RP4.Time;

                                    double RpFreq;
                                    if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListSwept)
                                        RpFreq = channelAccessPoint.FrequencyList[f];
                                    else
                                        RpFreq = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[f]];
                                    RpDistance4 = (Light_Speed * RpTime * RpFreq) / RotateFrequencyList[f];
                                    RpDistanceComb = RpDistance1 + RpDistance4;
                                }

                                double RpLossPF1 = 1; // mathesized.
                                double RpLossPF4 = 1;
                                if (RpLoss1_Fref != 0)
                                    RpLossPF1 = NMathFunctions.Pow(RotateFrequencyList[f] / RpLoss1_Fref, RpLoss1_Exponent);
                                if (RpLoss4_Fref != 0)
                                    RpLossPF4 = NMathFunctions.Pow(RotateFrequencyList[f] / RpLoss4_Fref, RpLoss4_Exponent);

                                double RpLossTotal1 = (RpLoss1_A * RpLossPF1) / Nepers;
                                double RpLossTotal4 = (RpLoss4_A * RpLossPF4) / Nepers;
                                double RpLossFreq = RpLossTotal1 + RpLossTotal4;

                                DoubleComplex RpComb = new DoubleComplex(RpLossComb + RpLossFreq, Beta * RpDistanceComb);
                                DoubleComplex RpPort2 = new DoubleComplex(RpLossPort2 + RpLossTotal4, Beta * RpDistance4);

                                DoubleComplex Rot_DC = NMathFunctions.Exp(RpPort2 * 2 + (DoubleComplex)offset4);
                                // Port 4's reflection factor, stored at the same point index as
                                // the pair term.
                                rot4[f] = new FloatComplex((float)Rot_DC.Real, (float)Rot_DC.Imag);
                                Rot_DC = NMathFunctions.Exp(RpComb + (DoubleComplex)offset1 + (DoubleComplex)offset4);
                                rot14[f] = new FloatComplex((float)Rot_DC.Real, (float)Rot_DC.Imag);
                            }

                            /* do 23 */
                            RpDistanceComb = RpDistance2 + RpDistance3;
                            RpLossComb = (RpLoss2 + RpLoss3) / Nepers;
                            // Only the pair term is needed for ports 2 and 3, because both
                            // reflection factors were filled earlier.
                            for (int f = 0; f < AppPoints; f++)
                            {
                                double AngWave = 2 * Math.PI * RotateFrequencyList[f] * RpDist;
                                double Beta = AngWave / Light_Speed;

                                if (ApplyTimeRP2)
                                {
                                    double RpTime = RP2.Time;

                                    double RpFreq;
                                    if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListSwept)
                                        RpFreq = channelAccessPoint.FrequencyList[f];
                                    else
                                        RpFreq = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[f]];
                                    RpDistance2 = (Light_Speed * RpTime * RpFreq) / RotateFrequencyList[f];
                                    RpDistanceComb = RpDistance2 + RpDistance3;
                                }
                                if (ApplyTimeRP3)
                                {
                                    double RpTime = RP3.Time;

                                    double RpFreq;
                                    if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListSwept)
                                        RpFreq = channelAccessPoint.FrequencyList[f];
                                    else
                                        RpFreq = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[f]];
                                    RpDistance3 = (Light_Speed * RpTime * RpFreq) / RotateFrequencyList[f];
                                    RpDistanceComb = RpDistance2 + RpDistance3;
                                }

                                double RpLossPF2 = 1; // mathesized.
                                double RpLossPF3 = 1;
                                if (RpLoss2_Fref != 0)
                                    RpLossPF2 = NMathFunctions.Pow(RotateFrequencyList[f] / RpLoss2_Fref, RpLoss2_Exponent);
                                if (RpLoss3_Fref != 0)
                                    RpLossPF3 = NMathFunctions.Pow(RotateFrequencyList[f] / RpLoss3_Fref, RpLoss3_Exponent);

                                double RpLossTotal2 = (RpLoss2_A * RpLossPF2) / Nepers;
                                double RpLossTotal3 = (RpLoss3_A * RpLossPF3) / Nepers;
                                double RpLossFreq = RpLossTotal2 + RpLossTotal3;

                                DoubleComplex RpComb = new DoubleComplex(RpLossComb + RpLossFreq, Beta * RpDistanceComb);

                                DoubleComplex Rot_DC = NMathFunctions.Exp(RpComb + (DoubleComplex)offset2 + (DoubleComplex)offset3);
                                // The 2–3 transmission factor combines offsets 2 and 3.
                                rot23[f] = new FloatComplex((float)Rot_DC.Real, (float)Rot_DC.Imag);
                            }

                            /* do 24 */
                            RpDistanceComb = RpDistance2 + RpDistance4;
                            RpLossComb = (RpLoss2 + RpLoss4) / Nepers;
                            // The 2–4 pair is computed like the 2–3 pair, with port 4's distance,
                            // losses and offset.
                            for (int f = 0; f < AppPoints; f++)
                            {
                                double AngWave = 2 * Math.PI * RotateFrequencyList[f] * RpDist;
                                double Beta = AngWave / Light_Speed;

                                if (ApplyTimeRP2)
                                {
                                    double RpTime = RP2.Time;

                                    double RpFreq;
                                    if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListSwept)
                                        RpFreq = channelAccessPoint.FrequencyList[f];
                                    else
                                        RpFreq = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[f]];
                                    RpDistance2 = (Light_Speed * RpTime * RpFreq) / RotateFrequencyList[f];
                                    RpDistanceComb = RpDistance2 + RpDistance4;
                                }
                                if (ApplyTimeRP4)
                                {
                                    double RpTime = RP4.Time;

                                    double RpFreq;
                                    if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListSwept)
                                        RpFreq = channelAccessPoint.FrequencyList[f];
                                    else
                                        RpFreq = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[f]];
                                    RpDistance4 = (Light_Speed * RpTime * RpFreq) / RotateFrequencyList[f];
                                    RpDistanceComb = RpDistance2 + RpDistance4;
                                }

                                double RpLossPF2 = 1; // mathesized.
                                if (RpLoss2_Fref != 0)
                                    RpLossPF2 = NMathFunctions.Pow(RotateFrequencyList[f] / RpLoss2_Fref, RpLoss2_Exponent);
                                double RpLossPF4 = 1;
                                if (RpLoss4_Fref != 0)
                                    RpLossPF4 = NMathFunctions.Pow(RotateFrequencyList[f] / RpLoss4_Fref, RpLoss4_Exponent);

                                double RpLossTotal2 = (RpLoss2_A * RpLossPF2) / Nepers;
                                double RpLossTotal4 = (RpLoss4_A * RpLossPF4) / Nepers;
                                double RpLossFreq = RpLossTotal2 + RpLossTotal4;

                                DoubleComplex RpComb = new DoubleComplex(RpLossComb + RpLossFreq, Beta * RpDistanceComb);

                                DoubleComplex Rot_DC = NMathFunctions.Exp(RpComb + (DoubleComplex)offset2 + (DoubleComplex)offset4);
                                rot24[f] = new FloatComplex((float)Rot_DC.Real, (float)Rot_DC.Imag);
                            }

                            /* do 34 */
                            RpDistanceComb = RpDistance3 + RpDistance4;
                            RpLossComb = (RpLoss3 + RpLoss4) / Nepers;
                            // The last pair, ports 3 and 4. Both of its reflection factors already
                            // exist, so only rot34 is written.
                            for (int f = 0; f < AppPoints; f++)
                            {
                                double AngWave = 2 * Math.PI * RotateFrequencyList[f] * RpDist;
                                double Beta = AngWave / Light_Speed;

                                if (ApplyTimeRP3)
                                {
                                    double RpTime = RP3.Time;
                                    double RpFreq;
                                    if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListSwept)
                                        RpFreq = channelAccessPoint.FrequencyList[f];
                                    else
                                        RpFreq = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[f]];
                                    RpDistance3 = (Light_Speed * RpTime * RpFreq) / RotateFrequencyList[f];
                                    RpDistanceComb = RpDistance3 + RpDistance4;
                                }
                                if (ApplyTimeRP4)
                                {
                                    double RpTime = RP4.Time;
                                    double RpFreq;
                                    if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListSwept)
                                        RpFreq = channelAccessPoint.FrequencyList[f];
                                    else
                                        RpFreq = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[f]];
                                    RpDistance4 = (Light_Speed * RpTime * RpFreq) / RotateFrequencyList[f];
                                    RpDistanceComb = RpDistance3 + RpDistance4;
                                }

                                double RpLossPF3 = 1; // mathesized.
                                if (RpLoss3_Fref != 0)
                                    RpLossPF3 = NMathFunctions.Pow(RotateFrequencyList[f] / RpLoss3_Fref, RpLoss3_Exponent);
                                double RpLossPF4 = 1;
                                if (RpLoss4_Fref != 0)
                                    RpLossPF4 = NMathFunctions.Pow(RotateFrequencyList[f] / RpLoss4_Fref, RpLoss4_Exponent);

                                double RpLossTotal3 = (RpLoss3_A * RpLossPF3) / Nepers;
                                double RpLossTotal4 = (RpLoss4_A * RpLossPF4) / Nepers;
                                double RpLossFreq = RpLossTotal3 + RpLossTotal4;

                                DoubleComplex RpComb = new DoubleComplex(RpLossComb + RpLossFreq, Beta * RpDistanceComb);
                                DoubleComplex Rot_DC = NMathFunctions.Exp(RpComb + (DoubleComplex)offset3 + (DoubleComplex)offset4);
                                // Once this loop ends, every rot array for the configured port
                                // count is filled for points 0 to AppPoints-1.
                                rot34[f] = new FloatComplex((float)Rot_DC.Real, (float)Rot_DC.Imag);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any failure, whether a missing port entry, an index past a list's end or a
                // failing line-type hook, surfaces as this one message.
                throw new CalException("BaseCal.RotationSet: Processing Error");
            }
        }
    }
}
