using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core; // Requires NMath Numerical Library for .NET
using PostProcessing = AC_MiddleTierPublic.PostProcessing;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Class provides prototype implementation for base calibration's network extraction in managed code C#.
    /// </summary>
    /// <remarks> <b>Assumptions:</b> <para>(a) All vector data arrays (List&lt;FloatComplex&gt;,ref) are 
    /// assumed to have same number of array elements and 
    /// to have same frequency points.</para> <para> (b) All Math calculations 
    /// in this prototype uses .NET managed double float. No checking for out-of-range 
    /// value. </para></remarks>
    public partial class BaseCal
    {
        // base cal's extract error term and pass it to extraction engine.
        // NE Type B

        public void NetworkExtraction_TypeB(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, PostProcessing.Calibration.IMTS2PData myS2P1, double adapterLength,MTEnum.CalPort PortA)
        {
             // The selectors must be set before the reads below, since every lookup indexes A and
             // B with them.
             init_NE_Quad_B(PortA);

            writeNEStandard("ANED1", A[EDi].DataValue, A.FrequencyList);
            writeNEStandard("ANEP1S", A[EPiS].DataValue, A.FrequencyList);
            writeNEStandard("ANET11", A[ETii].DataValue, A.FrequencyList);

            writeNEStandard("BNED1", B[EDi].DataValue, B.FrequencyList);
            writeNEStandard("BNEP1S", B[EPiS].DataValue, B.FrequencyList);
            writeNEStandard("BNET11", B[ETii].DataValue, B.FrequencyList);

            NetworkExtractionP_TypeB(A, B, myS2P1, adapterLength);
        }


        /// <summary>
        /// network extraction engine for GUI.
        /// </summary> \param none 
        /// \return IMTS2PData, containing real DUT results.
        public void NetworkExtraction_GeneralizedTypeB(PostProcessing.Calibration.IMTS2PData result, PostProcessing.IGeneralizedBNetworkExtractionSetup generalizedBSetup)
        {
            NetworkExtractionP_GeneralizedTypeB(result, generalizedBSetup);
        }

        private void init_NE_Quad_B(MTEnum.CalPort PortA)
        {
            // A port outside A to D leaves the error-term selectors as they were from the previous
            // call.
            if (PortA == MTEnum.CalPort.A)
            {
                EDi = MTEnum.ErrorTerms.ED1;
                EPiS = MTEnum.ErrorTerms.EP1S;
                ETii = MTEnum.ErrorTerms.ET11;
            }
            else if (PortA == MTEnum.CalPort.B)
            {
                EDi = MTEnum.ErrorTerms.ED2;
                EPiS = MTEnum.ErrorTerms.EP2S;
                ETii = MTEnum.ErrorTerms.ET22;
            }
            else if (PortA == MTEnum.CalPort.C)
            {
                EDi = MTEnum.ErrorTerms.ED3;
                EPiS = MTEnum.ErrorTerms.EP3S;
                ETii = MTEnum.ErrorTerms.ET33;
            }
            else if (PortA == MTEnum.CalPort.D)
            {
                EDi = MTEnum.ErrorTerms.ED4;
                EPiS = MTEnum.ErrorTerms.EP4S;
                ETii = MTEnum.ErrorTerms.ET44;
            }
        }
        /// <summary>
        /// network extraction engine for GUI.
        /// </summary> \param none 
        /// \return IMTS2PData, containing real DUT results.
        public void NetworkExtraction_TypeC(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, PostProcessing.Calibration.IMTS2PData myS2P1, PostProcessing.Calibration.IMTS2PData myS2P2, MTEnum.CalPort PortA, MTEnum.CalPort PortB)
        {

            // Sets the i and j error-term selectors for the chosen port pair; all reads below
            // depend on it.
            init_NE_Quad(PortA, PortB);

            // The names written here use ports 1 and 2 whatever physical ports were selected, so
            // the engine sees a fixed naming.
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

            NetworkExtractionP_TypeC(A, B, myS2P1, myS2P2);
        }

        /// <summary>
        /// network extraction engine for Type D.
        /// </summary> \param none 
        /// \return IMTS2PData, containing final Type D results in two 2p ports.
        public void NetworkExtraction_TypeD(PostProcessing.Calibration.IMTS2PData myS2P_in, PostProcessing.Calibration.IMTS2PData myS2P1, PostProcessing.Calibration.IMTS2PData myS2P2, double adapterLength)
        {
            NetworkExtractionP_TypeD(myS2P_in, myS2P1, myS2P2, adapterLength);
        }

        /// <summary>
        /// extraction engine for Type D.
        /// </summary> \param none 
        /// \return IMTS2PData, containing final Type D results in two 2p ports.
        private void NetworkExtractionP_TypeD(PostProcessing.Calibration.IMTS2PData myS2P_in, PostProcessing.Calibration.IMTS2PData myS2P1, PostProcessing.Calibration.IMTS2PData myS2P2, double adapterLength)
        {
            int n;

            // in this NE, we have to read both S11 and S22, because it has two DUT
            // we need leave the 'S11' and 'S22' at here all the way down to the end of NE,
            // so 'A1' and 'A2' can be determined.

            // the code below was copied from the port B cal.  I don't know
            // (a) whether the code originally came from the same source, and 
            // (b) whether similar techniques should be used here.

            List<double> freq = new List<double>();
            try
            {
                freq = myS2P1.FreqList;

                int numBins = myS2P1.NumPoints;
                // All result lists are indexed with [n] later, so every S-parameter list of the
                // three data sets must already hold numBins entries.
                List<FloatComplex> tse = new List<FloatComplex>(numBins);
                List<FloatComplex> tte = new List<FloatComplex>(numBins);
                List<FloatComplex> tpA2 = new List<FloatComplex>(numBins);
                List<FloatComplex> tpB2 = new List<FloatComplex>(numBins);
                DoubleVector phase1 = new DoubleVector(numBins);
                DoubleVector phaseDeEmbed = new DoubleVector(numBins);
                DoubleVector phase2 = new DoubleVector(numBins);
                DoubleVector phaseDeEmbed2 = new DoubleVector(numBins);
                bool zeroMatchTerms = true;
                // Without a channel access point the match terms default to zeroed.
                if (channelAccessPoint != null)
                {
                    // The user has to uncheck the zero match terms
                    // box if they are not desired, which is different than the BCal interface.
                    zeroMatchTerms = channelAccessPoint.TrCalibrator.NtwkExtraction.ZeroMatchTerms;
                }

                for (n = 0; n < numBins; n++)
                {
                    // Clearing the match terms writes zero S11 for both outputs; otherwise output
                    // 1 takes input S11 and output 2 takes input S22. S22 of both outputs is
                    // always zeroed.
                    if (zeroMatchTerms)
                    {
                        // Set S11 and S22 to zero
                        myS2P1.S11[n] = new FloatComplex(0, 0);
                        myS2P2.S11[n] = new FloatComplex(0, 0);
                    }
                    else
                    {
                        myS2P1.S11[n] = myS2P_in.S11[n];
                        myS2P2.S11[n] = myS2P_in.S22[n];
                    }
                    myS2P1.S22[n] = new FloatComplex(0, 0);
                    myS2P2.S22[n] = new FloatComplex(0, 0);

                    // put the S21 and S12 into NM complex formate
                    tse.Add(myS2P_in.S21[n]);
                    tpA2.Add(myS2P_in.S12[n]);

                    // Find out the phaseA1 and phaseA2
                    phase1[n] = NMathFunctions.Arg(tse[n]);
                    phase2[n] = NMathFunctions.Arg(tpA2[n]);
                }

                // Set vector for delay estimate and de-embedding
                FloatVector dpl2 = new FloatVector(numBins);
                // Holds numBins - 1 differences, so at least two frequency points are needed; with
                // one point this vector and freq[1] below both fail.
                FloatVector diff = new FloatVector(numBins - 1);
                // Unwrap both phase vectors
                unwrap(phase1, out phaseDeEmbed);
                unwrap(phase2, out phaseDeEmbed2);
                FloatComplexVector tb = new FloatComplexVector(numBins);

              
                float f230;
                float sqrt310;

                for (n = 0; n < numBins; n++)
                {

                    f230 = NMathFunctions.Abs(tse[n]);
                    sqrt310 = (float)System.Math.Sqrt(f230);

                    dpl2[n] = (float)(phaseDeEmbed[n] / 2);

                    if (n > 0)
                        diff[n - 1] = dpl2[n] - dpl2[n - 1];

                    //tb=mag*exp[j*arg/2]   
                    tb[n] = FloatComplex.FromPolar(sqrt310, dpl2[n]);
                }


                double diffMean = NMathFunctions.DoubleMeanFunc(diff);
                // Mean per-bin step of the half-phase in radians, converted to degrees and divided
                // by 360 times the bin spacing, gives a delay scaled by Light_Speed. Example: a
                // mean step of -0.01 rad at 1 MHz spacing gives about 1.6 ns before scaling. Only
                // freq[0] and freq[1] are used, so the grid is taken to be evenly spaced.
                double tdelay = Light_Speed * (diffMean * 180.0 / Math.PI);
                tdelay /= 360.0 * (freq[1] - freq[0]);
                tdelay = Math.Abs(tdelay);

                // If the adapter length is entered then calculate the final network using the 
                // entered length
                if (adapterLength > 0)
                {
                    // A positive adapter length replaces the measured delay entirely; zero or
                    // negative keeps the estimate from the phase slope.
                    tdelay = Light_Speed * adapterLength;
                }
                // Dividing back out leaves tdelay in time units in both branches, so phiExp below
                // is a phase in radians.
                tdelay /= Light_Speed;

                double pi2 = 2 * Math.PI;
                {
                    double kt, phiExp, correctedPhase;
                    for (n = 0; n < numBins; n++)
                    {
                        kt = pi2 * freq[n];
                        phiExp = -kt * tdelay; // expected Phase

                        ////Calculate final S21
                        tpB2.Add(NMathFunctions.Sqrt(tse[n]));
                        correctedPhase = NMathFunctions.Arg(tpB2[n]);
                        // Difference between the principal square-root phase and the
                        // delay-predicted phase, reduced modulo 2*pi and shifted by pi so the
                        // later test can pick the root nearer the prediction.
                        diffMean = (correctedPhase - phiExp) % pi2;
                        diffMean -= Math.PI;

                        // But the up to +/- 180 degrees to keep the signal below 1.0 linear as a good pratice.
                        if (diffMean > Math.PI / 2.0 || diffMean < -Math.PI / 2.0)
                        {
                            // Together with the unconditional negation below, this flip cancels
                            // out, so the root is negated exactly when the shifted difference lies
                            // within +/- pi/2.
                            tpB2[n] = -tpB2[n];
                        }
                        tpB2[n] = -tpB2[n];// Account for the 180 degree phase jump
                        myS2P1.S21[n] = tpB2[n];
                        myS2P2.S21[n] = tpB2[n];

                        ////Calculate final S12
                        tte.Add(NMathFunctions.Sqrt(tpA2[n]));
                        correctedPhase = NMathFunctions.Arg(tte[n]);
                        diffMean = (correctedPhase - phiExp) % pi2;
                        diffMean -= Math.PI;

                        // But the up to +/- 180 degrees to keep the signal below 1.0 linear as a good pratice.
                        if (diffMean > Math.PI / 2.0 || diffMean < -Math.PI / 2.0)
                        {
                            tte[n] = -tte[n];
                        }
                        // Same root choice as for S21, made independently for S12 with the same
                        // expected phase.
                        tte[n] = -tte[n]; // Account for the 180 degree phase jump
                        myS2P1.S12[n] = tte[n];
                        myS2P2.S12[n] = tte[n];
                    }
                }
            }

            catch   // Catch any of the possible exeptions
            {
                // Any failure inside the extraction, including short frequency lists, surfaces
                // only as this one exception type with the inner detail dropped.
                throw new CalException("BaseCal.NE Type D Exception");
            }
        }


        /// <summary>
        /// extracts generalized N-port data using MultiStandard style calibration
        /// </summary> \param none 
        /// \return IMTS2PData, containing final Type D results in two 2p ports.
        public void NetworkExtraction_MultistandardD(PostProcessing.IMultiStandardTypeDNetworks2Port multiStdSetup, PostProcessing.Calibration.IMTS2PData output1, PostProcessing.Calibration.IMTS2PData output2)
        {
            // The two-port form always uses the ED3 port pair and the first estimated delay.
            NetworkExtractionP_MultistandardD(multiStdSetup, output1, output2, multiStdSetup.EstimatedDelay[0],MTEnum.S2PPortEnum.ED3);
        }
        /// <summary>
        /// extracts generalized N-port data using MultiStandard style calibration
        /// </summary> \param none 
        /// \return IMTS2PData, containing final Type D results in two 2p ports.
        public void NetworkExtraction_MultistandardD4Port(PostProcessing.IMultiStandardTypeDNetworks4Port multiStdSetup, PostProcessing.Calibration.IMTS2PData output1, PostProcessing.Calibration.IMTS2PData output2)
        {
            NetworkExtractionP_MultistandardD(multiStdSetup, output1, output2, multiStdSetup.EstimatedDelay[0], (MTEnum.S2PPortEnum)multiStdSetup.SelectedPorts);
        }

        /// <summary>
        /// network extraction engine for MultiStandard approach.
        /// </summary> \param none 
        /// \return IMTS2PData, containing final Type D results in two 2p ports.
        private void NetworkExtractionP_MultistandardD(PostProcessing.IMultiStandardTypeDNetworks2Port multiStdSetup, PostProcessing.Calibration.IMTS2PData output1, PostProcessing.Calibration.IMTS2PData output2, 
            double estimatedDelay, MTEnum.S2PPortEnum portSelection = MTEnum.S2PPortEnum.ED3)
        {
            int n;
            int numBins = output1.NumPoints;
            List<double> freq = output1.FreqList;


            //1. Set up the measured data
            //2. Calculate Gammas on both sides
            //3. Solve for S11,S22
            //4. Extract thru S21 and S12
            //5. Using equations Solve for S11,S22,S21,S12 for both 2P input terminations
            //6. Undo the square-root to balance S21 and S12

            //1. Set up the measured data
            List<IRatioData> A = setupMeasuredData(multiStdSetup.MeasuredData[MTEnum.MultiStandardMeasureType.ThruData], portSelection);
            List<IRatioData> B = setupMeasuredData(multiStdSetup.MeasuredData[MTEnum.MultiStandardMeasureType.LineData], portSelection);
            List<IRatioData> R = setupMeasuredData(multiStdSetup.MeasuredData[MTEnum.MultiStandardMeasureType.ReflectData], portSelection);

            // Indices follow the order built in setupMeasuredData; only entries 0, 2 and 3 of the
            // thru and entry 2 of the line are used.
            List<FloatComplex> sigA = A[0].DataBuffer;  //Thru aka after Y-error terms
            List<FloatComplex> sigC2 = A[2].DataBuffer; //Thru aka after Y-error terms
            List<FloatComplex> sigD2 = A[3].DataBuffer; //Thru aka after Y-error terms
            List<FloatComplex> sigB1 = B[2].DataBuffer; //Line aka after X-error term 'ML1'
            List<FloatComplex> sigC = R[0].DataBuffer;  //Reflect

            //2. Calculate Gammas on both sides
            FloatComplex G1,G2;
            //Line Gamma
            double lineLength1 = multiStdSetup.Line[0].Length;
            // Without a second line its length is zero; gamma2 is still built for that length but
            // read only when UseLine2 is set.
            double lineLength2 = (multiStdSetup.UseLine2) ? multiStdSetup.Line[1].Length : 0;
            List<FloatComplex> gamma1 = new List<FloatComplex>();
            if (multiStdSetup.Line[0].LineSelectionSettings.LineThruSelection.Equals(MTEnum.NtwkExtractionLineReflectType.MEASURED))
            {
                PostProcessing.Calibration.IMTS2PData newData = multiStdSetup.Line[0].LineSelectionSettings.GetS2PData();
                Interp_extrap_SxP(newData.FreqList, newData.S21, gamma1, freq);
            }
            else
            {
                 // This is the "ideal" line based on the passed in length
                gamma1 = CalculateGamma_Line(freq, lineLength1, LineType, 
                    multiStdSetup.Line[0].LossModel.LineLoss, multiStdSetup.Line[0].LossModel.RefFrequency);
             }
           List<FloatComplex> gamma2 = new List<FloatComplex>();
           // Line[1] is read even when UseLine2 is false, so the setup must always supply two line
           // entries.
           if (multiStdSetup.Line[1].LineSelectionSettings.LineThruSelection.Equals(MTEnum.NtwkExtractionLineReflectType.MEASURED)&&(multiStdSetup.UseLine2))
            {
                PostProcessing.Calibration.IMTS2PData newData = multiStdSetup.Line[1].LineSelectionSettings.GetS2PData();
                Interp_extrap_SxP(newData.FreqList, newData.S21, gamma2, freq);
            }
            else
            {
                // This is the "ideal" line based on the passed in length
                gamma2 = CalculateGamma_Line(freq, lineLength2, LineType, 
                    multiStdSetup.Line[1].LossModel.LineLoss, multiStdSetup.Line[1].LossModel.RefFrequency);
            }

            //Reflect Gamma
            output1.S11.Clear();
            // S11 of each output is taken straight from thru measurements; the S22 reflect
            // equation below depends on output1.S11 being set first.
            output1.S11.AddRange(sigA);

            output2.S11.Clear();
            output2.S11.AddRange(sigD2);

            //This records if square-root is allowed to use the positive solution
            //(Extended-Symmetric House it is ok, but enhanced response house it is not)
            List<bool> useSquareRoot = new List<bool>();

            // Find reflection port S22 for the equivalent reflect
            List<FloatComplex> equivGammaC = new List<FloatComplex>();
            // Every branch adds exactly one flag per bin, keeping useSquareRoot aligned with the
            // frequency list.
            if (multiStdSetup.UseReflectSetup)
            {
                switch (multiStdSetup.ReflectSetup.TypeSelected)
                {
                    case MTEnum.GeneralizedBStandardType.LOAD:
                        var Load = multiStdSetup.ReflectSetup.LoadModel;
                        equivGammaC = CalculateGamma_Load(freq,
                            Load.OffsetLength, Load.Resistance, Load.Inductance, LineType);
                        break;
                    case MTEnum.GeneralizedBStandardType.MEASURED:
                        var S1PData = multiStdSetup.ReflectSetup.S1PModel.GetS1PData();
                        Interp_extrap_SxP(S1PData.FreqList, S1PData.S11, equivGammaC, freq);
                        break;
                    case MTEnum.GeneralizedBStandardType.OPEN:
                        var oSetup = multiStdSetup.ReflectSetup.OpenModel;
                        equivGammaC = CalculateGamma_OpenShort(freq,
                            oSetup.OffsetLength, false, LineType, oSetup.LossModel.LineLoss, oSetup.LossModel.RefFrequency);
                        break;
                    case MTEnum.GeneralizedBStandardType.SHORT:
                    // Any unlisted standard type is handled as a short.
                    default:
                        var sSetup = multiStdSetup.ReflectSetup.ShortModel;
                        equivGammaC = CalculateGamma_OpenShort(freq,
                            sSetup.OffsetLength, true, LineType, sSetup.LossModel.LineLoss, sSetup.LossModel.RefFrequency);
                        break;
                }
                // Calculate the result
                FloatComplex tokenM;
                for (n = 0; n < numBins; n++)
                {
                    bool doSquareRoot = true;
                    G1 = gamma1[n];
                    if (multiStdSetup.UseLine2)
                    {
                        G2 = gamma2[n];
                        // Thru S22 solved from the line and thru measurements using both line
                        // propagation terms; a zero denominator occurs when G2*sigB1 equals
                        // G1*sigC2, for example with two identical lines.
                        tokenM = (sigB1[n] / G2 - sigC2[n] / G1) / (G2 * sigB1[n] - G1 * sigC2[n]); // S22-Thru
                        output1.S22[n] = tokenM;

                        // Thru S21 follows from the S22 just computed, so this line must stay
                        // after it.
                        tokenM = sigC2[n] * (1f / G1 - G1 * tokenM); // S21-Thru
                        output1.S21[n] = tokenM;

                        // If the square root of S21 is above 0.5 (-6dB), the S22 from the reflect is used
                        // and only one solution of the square root is allowed.
                        if (NMathFunctions.Abs(NMathFunctions.Sqrt(output1.S21[n])) > 0.5)
                        {
                            doSquareRoot = false; // Clamped == FALSE
                            // Reflect equation: the known reflect gamma and the measured reflect
                            // minus S11 give the port S22 once S21 is known.
                            output1.S22[n] = 1f / equivGammaC[n] - output1.S21[n] / (sigC[n] - output1.S11[n]);
                        }
                    }
                    else
                    {
                        tokenM = sigC2[n] / G1; // S21-Thru
                        output1.S21[n] = tokenM;
                        // With a single line only the S21 ratio is available, so S22 always comes
                        // from the reflect standard here.
                        output1.S22[n] = 1f / equivGammaC[n] - output1.S21[n] / (sigC[n] - output1.S11[n]);
                    }
                    useSquareRoot.Add(doSquareRoot);
                }
            }
            else
            {
                if (multiStdSetup.UseLine2)
                {
                    for (n = 0; n < numBins; n++)
                    {
                        G1 = gamma1[n];
                        G2 = gamma2[n];
                        FloatComplex tokenM = (sigB1[n] / G2 - sigC2[n] / G1) / (G2 * sigB1[n] - G1 * sigC2[n]); // S22-Thru
                        output1.S22[n] = tokenM;

                        tokenM = sigC2[n] * (1f / G1 - G1 * tokenM); // S21-Thru
                        output1.S21[n] = tokenM;

                        useSquareRoot.Add(true);
                    }
                }
                else
                {
                    for (n = 0; n < numBins; n++)
                    {
                        G1 = gamma1[n];

                        // Init as 0.0 if we are not going to include reflect data
                        output1.S22[n] = new FloatComplex(0, 0);

                        FloatComplex tokenM = sigC2[n] / G1; // S21-Thru
                        output1.S21[n] = tokenM;
                        useSquareRoot.Add(true);
                    }
                }
            }

            //5. Using equations Solve for S11,S22,S21,S12 for both 2P input terminations
            // However, we are in selection B which means we just mirror S21
            if (multiStdSetup.UseLine2)
            {
                // S22 is square-rooted only when a second line gave it; its per-bin sign freedom
                // follows useSquareRoot.
                List<FloatComplex> S22new2 = DoSquareRoot(output1.S22, freq, estimatedDelay / 2.0, useSquareRoot);
                output1.S22.Clear();
                output1.S22.AddRange(S22new2);
            }

            // The new values are inserted ahead of the old ones and the tail is cut, so the list
            // keeps exactly numBins entries; S21 of a reciprocal thru is square-rooted against
            // half the estimated delay.
            output1.S21.InsertRange(0, DoSquareRoot(output1.S21, freq, estimatedDelay / 2));
            output1.S21.RemoveRange(numBins, output1.S21.Count - numBins);

            // S12 is set equal to S21, so the extracted halves are treated as reciprocal.
            output1.S12.InsertRange(0, output1.S21);
            output1.S12.RemoveRange(numBins, output1.S12.Count - numBins);

            output2.S12.InsertRange(0, output1.S21);
            output2.S12.RemoveRange(numBins, output2.S12.Count - numBins);

            // Output 2 is the mirror of output 1: its S21 and S12 both take the same root values
            // and its S22 copies output 1's S22.
            output2.S21.InsertRange(0, output1.S12);
            output2.S21.RemoveRange(numBins, output2.S21.Count - numBins);


            output2.S22.Clear();
            output2.S22.AddRange(output1.S22);

			bool zeroMatchTerms = multiStdSetup.ZeroMatchTerms;
			if (zeroMatchTerms)
			{
			    for (int i = 0; i < numBins; ++i)
			    {
			        output1.S11[i] = new FloatComplex(0, 0);
			        output1.S22[i] = new FloatComplex(0, 0);
			        output2.S11[i] = new FloatComplex(0, 0);
			        output2.S22[i] = new FloatComplex(0, 0);
			    }
			}
        }


        /// <summary>
        /// selects the measured ratio data of the chosen port pair for the MultiStandard approach.
        /// </summary> \param measuredData, portSelection 
        /// \return the four ratio data entries of the selected port pair.
        private List<IRatioData> setupMeasuredData(IDictionary<MTEnum.SparamTableEnum, IRatioData> measuredData, MTEnum.S2PPortEnum portSelection)
        {
            List<IRatioData> tmp = new List<IRatioData>();
            // Each port pair yields four entries in a fixed order that callers index by position;
            // an unlisted selection falls back to the ED3 set. A missing key makes the dictionary
            // lookup throw.
            switch (portSelection)
            {
                case MTEnum.S2PPortEnum.ED3:
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X1Y3]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X1Y4]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X2Y3]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X2Y4]);
                    break;
                case MTEnum.S2PPortEnum.ET31:
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X1Y3]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X3Y3]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X1Y1]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X3Y1]);
                    break;
                case MTEnum.S2PPortEnum.ET32:
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X1Y3]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X4Y3]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X1Y2]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X4Y2]);
                    break;
                case MTEnum.S2PPortEnum.EX23:
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X2Y4]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X3Y4]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X2Y1]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X3Y1]);
                    break;
                case MTEnum.S2PPortEnum.ED4:
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X2Y4]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X4Y4]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X2Y2]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X4Y2]);
                    break;
                case MTEnum.S2PPortEnum.EX14:
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X3Y1]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X4Y1]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X3Y2]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X4Y2]);
                    break;
                default:
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X1Y3]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X1Y4]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X2Y3]);
                    tmp.Add(measuredData[MTEnum.SparamTableEnum.X2Y4]);
                    break;

            }
            return tmp;
        }



        /// <summary>
        /// network extraction engine for phase localize approach.
        /// </summary> \param none 
        /// \return IMTS2PData,(&myS2P1) containing final Type D results in two 2p ports.
        public void NetworkExtraction_PhaseLocalizedD(PostProcessing.Calibration.IMTS2PData myS2P_in, PostProcessing.Calibration.IMTS2PData myS2P_in2, PostProcessing.Calibration.IMTS2PData myS2P1, PostProcessing.Calibration.IMTS2PData myS2P2, PostProcessing.IPhaseLocalizedType networks, List<double> TotalEstimatedFixtureLength)
        {
            NetworkExtractionP_TypeD_PhaseLocalized(myS2P_in, myS2P_in2, myS2P1, myS2P2, networks, false,
                networks.Reflect.DelayToCentralFixture[1],
                networks.Reflect.DelayToCentralFixture[2],
                TotalEstimatedFixtureLength);
        }

        /// <summary>
        /// Handles sequential network extraction using the new DEVELOPING
        /// equations for series-z/shunt-y de-embed and some old m1/m2 code from PNA
        /// </summary> \param none 
        /// \return none.
        public void SequentialExtraction(PostProcessing.Calibration.IMTS2PData outData,
            PostProcessing.ISequentialExtractionSetup seqSetup)
        {
            // Anything other than series Z is handled as shunt Y.
            if (seqSetup.DefectStructureType == MTEnum.SequentialExtractionDefectStructure.SERIES_Z)
            {
                SequentialExtractionSeriesZ(outData, seqSetup.ReflectMeasuredData, seqSetup.GateCenter);
            }
            else
            {
                SequentialExtractionShuntY(outData, seqSetup.ReflectMeasuredData, seqSetup.GateCenter);
            }
        }
        public void SequentialExtraction(PostProcessing.Calibration.IS4PData outData,
            PostProcessing.ISequentialExtractionSetup seqSetup)
        {
            SequentialExtractionCrossbar(outData, seqSetup.ReflectMeasuredData, seqSetup.GetDominantPathForMixedMode(seqSetup.ReflectSelection), seqSetup.GateCenter);
        }
    }
}
