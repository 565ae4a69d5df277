/*
 * Clears chosen groups of S-parameter terms in pairs of four-port results, and builds a four-port
 * fixture model from one measured two-port and a reflect standard. The two TypeGZeroCouplingTerms
 * overloads take a dominant-path enum, pick one group of four transmission terms, and zero that
 * group at every frequency point in both outputs. TypeGZeroMatchTerms clears the four diagonal
 * terms in the same way. The expanded-reflection method first gets a reflect coefficient GammaX,
 * either from an S1P file or from a model. It runs NE_TypeG_TransmissionFEXT_Reflection on the
 * measured data, then builds filter correlators and phase-localizes the correlated data to fill
 * the reflection and near-end terms, recording intermediates through writeBuffer.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using CenterSpace.NMath.Signals;



namespace Rendalor.Calibration
{
    
    /// <summary>
    /// This class outlines the functions that needs to be defined in all of the extraction classes
    /// </summary>
	public partial class BaseCal
	{
        #region Network Extraction New Methods

        /// <summary>
        /// Makes the S13, S31, S42, S24, S24, and S42 terms of the S Parameter matrix zero for all frequency points for the case of no crosstalk
        /// </summary>
        private void NetworkExtraction_TypeGZeroCouplingTerms(AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath dominantPath, IS4PData myS4P_out1, IS4PData myS4P_out2)
        {
            // The count comes from the first output only, but the same loop also indexes the
            // second output, so the second output must hold at least numPoints entries.
            int numPoints = myS4P_out1.NumPoints;
            // Enum values with no case here fall out of the switch, so both outputs stay unchanged
            // for any other dominant path.
            switch (dominantPath)
            {
                // Both 3-4 through directions share one case, which clears the 1-3 and 2-4 pairs
                // in both directions in both outputs.
                case MTEnum.MultiStandardDominantPath.THROUGH34:
                case MTEnum.MultiStandardDominantPath.THROUGH43:
                    for (int j = 0; j < numPoints; j++)
                    {
                        myS4P_out1.S31[j] = new FloatComplex(0, 0);
                        myS4P_out1.S13[j] = new FloatComplex(0, 0);
                        myS4P_out1.S42[j] = new FloatComplex(0, 0);
                        myS4P_out1.S24[j] = new FloatComplex(0, 0);
                        myS4P_out2.S42[j] = new FloatComplex(0, 0);   // reciprocity 
                        myS4P_out2.S24[j] = new FloatComplex(0, 0);
                        myS4P_out2.S31[j] = new FloatComplex(0, 0);
                        myS4P_out2.S13[j] = new FloatComplex(0, 0);
                    }
                    break;
                // For the 1-4 through paths, the 1-4 and 2-3 pairs are cleared instead.
                case MTEnum.MultiStandardDominantPath.THROUGH14:
                case MTEnum.MultiStandardDominantPath.THROUGH41:
                    for (int i = 0; i < numPoints; i++)
                    {
                        myS4P_out1.S41[i] = new FloatComplex(0, 0);
                        myS4P_out1.S14[i] = new FloatComplex(0, 0);
                        myS4P_out1.S32[i] = new FloatComplex(0, 0);
                        myS4P_out1.S23[i] = new FloatComplex(0, 0);
                        myS4P_out2.S32[i] = new FloatComplex(0, 0);     // reciprocity
                        myS4P_out2.S23[i] = new FloatComplex(0, 0);
                        myS4P_out2.S41[i] = new FloatComplex(0, 0);
                        myS4P_out2.S14[i] = new FloatComplex(0, 0);
                    }
                    break;
                // Both WAS...REFL34 values clear the 1-2 and 3-4 pairs. These are the terms the
                // other two cases leave alone.
                case MTEnum.MultiStandardDominantPath.WAS12REFL34:
                case MTEnum.MultiStandardDominantPath.WAS21REFL34:
                    for (int m = 0; m < numPoints; m++)
                    {
                        myS4P_out1.S12[m] = new FloatComplex(0, 0);
                        myS4P_out1.S21[m] = new FloatComplex(0, 0);
                        myS4P_out1.S34[m] = new FloatComplex(0, 0);
                        myS4P_out1.S43[m] = new FloatComplex(0, 0);
                        myS4P_out2.S12[m] = new FloatComplex(0, 0);
                        myS4P_out2.S21[m] = new FloatComplex(0, 0);
                        myS4P_out2.S34[m] = new FloatComplex(0, 0);  // reciprocity
                        myS4P_out2.S43[m] = new FloatComplex(0, 0);
                    }
                    break;
            }
        }

        /// <summary>
        /// This overload takes the phase-localized enum and maps it to the same three groups.
        /// THROUGH clears the terms of the THROUGH34 group, CROSSTALK those of the THROUGH14 group,
        /// and the WAS_ values those of the WAS...REFL34 group. Each SYM value shares its case with
        /// its base value.
        /// </summary>
        private void NetworkExtraction_TypeGZeroCouplingTerms(AC_MiddleTierPublic.MTEnum.PhaseLocalizedDominantPath dominantPath, IS4PData myS4P_out1, IS4PData myS4P_out2)
        {
            int numPoints = myS4P_out1.NumPoints;
            // As in the other overload, any value not listed leaves both outputs untouched.
            switch (dominantPath)
            {
                case MTEnum.PhaseLocalizedDominantPath.THROUGH: 
                case MTEnum.PhaseLocalizedDominantPath.THROUGHSYM:  
                    for (int j = 0; j < numPoints; j++)
                    {
                        myS4P_out1.S31[j] = new FloatComplex(0, 0);
                        myS4P_out1.S13[j] = new FloatComplex(0, 0);
                        myS4P_out1.S42[j] = new FloatComplex(0, 0);
                        myS4P_out1.S24[j] = new FloatComplex(0, 0);
                        myS4P_out2.S42[j] = new FloatComplex(0, 0);   // reciprocity 
                        myS4P_out2.S24[j] = new FloatComplex(0, 0);
                        myS4P_out2.S31[j] = new FloatComplex(0, 0);
                        myS4P_out2.S13[j] = new FloatComplex(0, 0);
                    }
                    break;
                case MTEnum.PhaseLocalizedDominantPath.CROSSTALK: 
                case MTEnum.PhaseLocalizedDominantPath.CROSSTALKSYM: 
                    for (int i = 0; i < numPoints; i++)
                    {
                        myS4P_out1.S41[i] = new FloatComplex(0, 0);
                        myS4P_out1.S14[i] = new FloatComplex(0, 0);
                        myS4P_out1.S32[i] = new FloatComplex(0, 0);
                        myS4P_out1.S23[i] = new FloatComplex(0, 0);
                        myS4P_out2.S32[i] = new FloatComplex(0, 0);     // reciprocity
                        myS4P_out2.S23[i] = new FloatComplex(0, 0);
                        myS4P_out2.S41[i] = new FloatComplex(0, 0);
                        myS4P_out2.S14[i] = new FloatComplex(0, 0);
                    }
                    break;
                case MTEnum.PhaseLocalizedDominantPath.WAS_21_REFL34: 
                case MTEnum.PhaseLocalizedDominantPath.WAS_12_REFL34: 
                    for (int m = 0; m < numPoints; m++)
                    {
                        myS4P_out1.S12[m] = new FloatComplex(0, 0);
                        myS4P_out1.S21[m] = new FloatComplex(0, 0);
                        myS4P_out1.S34[m] = new FloatComplex(0, 0);
                        myS4P_out1.S43[m] = new FloatComplex(0, 0);
                        myS4P_out2.S12[m] = new FloatComplex(0, 0);
                        myS4P_out2.S21[m] = new FloatComplex(0, 0);
                        myS4P_out2.S34[m] = new FloatComplex(0, 0);  // reciprocity
                        myS4P_out2.S43[m] = new FloatComplex(0, 0);
                    }
                    break;
            }

        }


        /// <summary>
        /// used only in the MS case right now. This version of the method accepts S4P inputs
        /// so that the reverse direction Network Extraction of the SOLT will be accessible from this method
        /// </summary>
        private void NetworkExtraction_TypeGZeroMatchTerms(IS4PData myS4P_out1, IS4PData myS4P_out2)
        {
            // Only the diagonal terms S11 to S44 are set to zero, so every transmission term in
            // both outputs keeps its value. The point count again comes from the first output.
            int numPoints = myS4P_out1.NumPoints;
            for (int j = 0; j < numPoints; j++)
            {
                myS4P_out1.S11[j] = new FloatComplex(0, 0);
                myS4P_out1.S22[j] = new FloatComplex(0, 0);
                myS4P_out1.S33[j] = new FloatComplex(0, 0);
                myS4P_out1.S44[j] = new FloatComplex(0, 0);
                myS4P_out2.S11[j] = new FloatComplex(0, 0);
                myS4P_out2.S22[j] = new FloatComplex(0, 0);
                myS4P_out2.S33[j] = new FloatComplex(0, 0);
                myS4P_out2.S44[j] = new FloatComplex(0, 0);
            }
        }

        /// <summary>
        /// used only in the MS case right now. This version of the method accepts S4P inputs
        /// so that the reverse direction Network Extraction of the TRL2x4 will be accessible from this method
        /// </summary>
        private void NetworkExtractionP_TypeG_Expanded_Reflection(IMTS2PData myS2P_in,   // measured S2P of one test fixture
                    IS4PData myS4P_out, IPhaseLocalizedType networks,
                     double length,
                    double pxFixtureDelay, double pyFixtureDelay, ref double totalFixture)
                {
                // The whole extraction runs in one try block, so any failure in the steps below
                // reaches the caller as the same CalException message.
                try
                {
                    // Both impedances are used only by the final InnerPlaneImpedanceTransform
                    // call, which runs only when match terms are computed.
                    double calRefImpedance = RefImpedance;
                    double standardsRefImpedance = networks.InnerPlaneImpedance;
                    AC_MiddleTierPublic.MTEnum.PhaseLocalizedReflectCtrlType reflectCtrlType = networks.Reflect.ReflectCtrlType;
                    double linePropLength = length;
                    double pxFixtureDelaySec = pxFixtureDelay;
                    double pyFixtureDelaySec = pyFixtureDelay;

                    // The reflect gives two separate lengths. LenghthInSec is used as the
                    // transition length and is added into every filter length below. Length is
                    // used only as the delay of the modeled GammaX.
                    double ReflLengthinSec = networks.Reflect.LenghthInSec;
                    double ReflMagnitude = networks.Reflect.Magnitude;
                    double ReflphaseLoss = networks.Reflect.LossModel.LineLoss;
                    double ReflphaseLossRefFreq = networks.Reflect.LossModel.RefFrequency;
                    double ReflphaseLossDelayInS = networks.Reflect.Length;

                    // This one flag decides two things: whether the diagonal terms are computed or
                    // set to zero, and whether the impedance transform runs at the end.
                    bool doZeroMatchTerms = networks.ZeroMatchTerms;

                    // maxFreq takes the last entry, so the list is expected to be ascending. An
                    // empty list fails the index and ends in the CalException.
                    List<Double> frequencyListHz = new List<double>(myS2P_in.FreqList);
                    int NumPoints = myS2P_in.NumPoints;
                    double maxFreq = frequencyListHz[NumPoints - 1];
                    int mCorrSize;
                    double interpolationSize;
                    // The mean spacing stands in for the step, which assumes an evenly spaced
                    // grid. For example, 1e7 to 2e10 Hz over 2000 points gives (2e10 - 1e7) / 1999
                    // = 1e7 Hz, so timeStep is 1e-7 s. With one point the division is 0/0, which
                    // gives NaN.
                    double frequencyStep = (myS2P_in.FreqList[NumPoints - 1] - myS2P_in.FreqList[0]) / (NumPoints - 1);
                    double timeStep = 1 / frequencyStep;
                    double diffTotalLength, refTotalLength, mLineLength, aTotalLength;
                    List<DoubleComplex> GammaX = new List<DoubleComplex>(NumPoints);


                    // With an S1P reflect, the file's S11 is interpolated or extrapolated onto the
                    // measured frequency grid into GammaX. Otherwise GammaX comes from the
                    // reflect's loss model.
                    if (networks.Reflect.ReflectSelectionSettings.ReflectSelection.Equals(AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType.S1PFile))
                    {
                        var reflStandard = networks.Reflect.ReflectSelectionSettings.GetS1PData();
                        Interp_extrap_SxP(reflStandard.FreqList, reflStandard.S11, GammaX, frequencyListHz);
                    }
                    else
                    {
                        // Both reflect lengths are doubled before the model call. For example, a
                        // Length of 50e-12 s gives a totalLength of 100e-12 s.
                        double totalLength = 2 * ReflphaseLossDelayInS;
                        double transitionLength = 2 * ReflLengthinSec;
                        GammaX = CalculateGammaX(ReflMagnitude, ReflphaseLoss, ReflphaseLossRefFreq, totalLength,
                            transitionLength, frequencyListHz);
                    }

                    writeBuffer("Reflect_GammaX", GammaX);

                    // The measured two-port is re-indexed as ports 1 and 3 of the four-port: S12
                    // becomes S13, S21 becomes S31, and S22 becomes S33. The float values are
                    // copied point by point.
                    List<FloatComplex> inputS11 = new List<FloatComplex>(NumPoints);
                    List<FloatComplex> inputS13 = new List<FloatComplex>(NumPoints);
                    List<FloatComplex> inputS31 = new List<FloatComplex>(NumPoints);
                    List<FloatComplex> inputS33 = new List<FloatComplex>(NumPoints);
                    for (int kk = 0; kk < NumPoints; kk++)
                    {
                        inputS11.Add(myS2P_in.S11[kk]);
                        inputS13.Add(myS2P_in.S12[kk]);
                        inputS31.Add(myS2P_in.S21[kk]);
                        inputS33.Add(myS2P_in.S22[kk]);
                    }
                    writeBuffer("InputS11", inputS11);
                    writeBuffer("InputS13", inputS13);
                    writeBuffer("InputS31", inputS31);
                    writeBuffer("InputS33", inputS33);

                    List<DoubleComplex> S21_Test1, S43_Test2, S23_Test1, S41_Test2;
                    DoubleComplex[] S12_ACorr, S21_BCorr, S32_ACorr, S41_BCorr;
                    
                    int GammaXLength;
                    // This call supplies everything the later steps use: the four transmission
                    // lists, the four correlated arrays, the sizes mCorrSize and GammaXLength, and
                    // the lengths totalFixture, diffTotalLength and mLineLength. totalFixture is
                    // the caller's ref variable passed as out, so the caller sees the value set
                    // here.
                    NE_TypeG_TransmissionFEXT_Reflection(inputS11, inputS13, inputS31, inputS33, GammaX,
                        out S21_Test1, out S23_Test1, out S41_Test2, out S43_Test2,
                        out S12_ACorr, out S21_BCorr, out S32_ACorr, out S41_BCorr,
                        frequencyListHz, reflectCtrlType, linePropLength, pxFixtureDelaySec, pyFixtureDelaySec,
                        ReflLengthinSec, out mCorrSize, out GammaXLength, out totalFixture, out diffTotalLength, out  mLineLength,
                        "TypeGRefl");


                    //write S21_Test1 and S21_test2 to their appropriate spots in our MTS4PData
                    for (int kk = 0; kk < NumPoints; kk++)
                    {
                        // Each double result is narrowed to float and stored in both directions,
                        // so these four pairs are always equal in the output. Test1 feeds the 2-1
                        // and 2-3 terms, and Test2 feeds the 4-1 and 4-3 terms.
                        FloatComplex fC = new FloatComplex();
                        fC.Real = (float)S21_Test1[kk].Real;
                        fC.Imag = (float)S21_Test1[kk].Imag;
                        myS4P_out.S21[kk] = fC;
                        myS4P_out.S12[kk] = fC;

                        fC = new FloatComplex();
                        fC.Real = (float)S41_Test2[kk].Real;
                        fC.Imag = (float)S41_Test2[kk].Imag;
                        myS4P_out.S41[kk] = fC;
                        myS4P_out.S14[kk] = fC;

                        fC = new FloatComplex();
                        fC.Real = (float)S23_Test1[kk].Real;
                        fC.Imag = (float)S23_Test1[kk].Imag;
                        myS4P_out.S23[kk] = fC;
                        myS4P_out.S32[kk] = fC;

                        fC = new FloatComplex();
                        fC.Real = (float)S43_Test2[kk].Real;
                        fC.Imag = (float)S43_Test2[kk].Imag;
                        myS4P_out.S43[kk] = fC;
                        myS4P_out.S34[kk] = fC;
                    }


                    // The fixture length is saved here because it sets both NEXT filters further
                    // down.
                    refTotalLength = totalFixture;
                    // The filter arrays are sized to the data plus both correlation lengths. For
                    // example, NumPoints 2000, mCorrSize 300 and GammaXLength 100 give
                    // totalCorrSize 400 and filterSize 2400.
                    int totalCorrSize = mCorrSize + GammaXLength;
                    int filterSize = NumPoints + totalCorrSize;

                    // convolve and correlate for the one port tests finish the two port as well
                    interpolationSize = maxFreq * (NumPoints + totalCorrSize / 2.0) / NumPoints;
                    // With maxFreq 2e10, NumPoints 2000 and totalCorrSize 400, interpolationSize
                    // is 2e10 * 2200 / 2000 = 2.2e10 and filterLength is 4.4e10. Each Setup call
                    // below overwrites interpolationSize, but filterLength keeps this first value.
                    double filterLength = 2 * interpolationSize;

                    List<DoubleComplex> S11corrected = new List<DoubleComplex>(NumPoints);
                    List<DoubleComplex> S33corrected = new List<DoubleComplex>(NumPoints);
                    List<DoubleComplex> S22corrected = new List<DoubleComplex>(NumPoints);
                    List<DoubleComplex> S44corrected = new List<DoubleComplex>(NumPoints);

                    // When match terms are zeroed, the lists are filled with zeros instead, so the
                    // write loop below can still index every point.
                    if (doZeroMatchTerms)
                    {
                        for (int kk = 0; kk < NumPoints; kk++)
                        {
                            S11corrected.Add(new DoubleComplex(0, 0));
                            S33corrected.Add(new DoubleComplex(0, 0));
                            S22corrected.Add(new DoubleComplex(0, 0));
                            S44corrected.Add(new DoubleComplex(0, 0));
                        }
                    }
                    else
                    {
                        // The side A outer reflection filter uses diffTotalLength. For example,
                        // diffTotalLength 200e-12 s and ReflLengthinSec 20e-12 s give an
                        // aTotalLength of 440e-12 s.
                        aTotalLength = 2 * (diffTotalLength + ReflLengthinSec);
                        double FilterR_ACorrelator_Outer;
                        SetupFilterCorrelator_Outer_Reflection(aTotalLength, filterLength, frequencyStep,
                            out FilterR_ACorrelator_Outer, out interpolationSize);

                        // Every correlator array is created at filterSize and filled by
                        // MakeFilterCorrelator, using the shared filterLength and timeStep.
                        DoubleComplex[] FilterRACorrelator = new DoubleComplex[filterSize];
                        MakeFilterCorrelator(FilterR_ACorrelator_Outer, filterLength, timeStep, FilterRACorrelator);
                        writeBuffer("FilterR_ACorrelator", FilterRACorrelator);
                        // S11 is taken from the side A correlation S12_ACorr, filtered with the
                        // outer reflection correlator.
                        S11corrected = PhaseLocalizeData(S12_ACorr, FilterRACorrelator,
                            interpolationSize, NumPoints, mCorrSize, GammaXLength);
                        writeBuffer("S11_Fixture", S11corrected);

                        // TEST 2
                        aTotalLength = 2 * (mLineLength + ReflLengthinSec);
                        double FilterR_BCorrelator_Outer;
                        SetupFilterCorrelator_Outer_Reflection(aTotalLength, filterLength, frequencyStep,
                            out FilterR_BCorrelator_Outer, out interpolationSize);

                        DoubleComplex[] FilterR_BCorrelator = new DoubleComplex[filterSize];
                        MakeFilterCorrelator(FilterR_BCorrelator_Outer, filterLength, timeStep, FilterR_BCorrelator);
                        writeBuffer("FilterR_BCorrelator", FilterR_BCorrelator);
                        S33corrected = PhaseLocalizeData(S21_BCorr, FilterR_BCorrelator,
                            interpolationSize, NumPoints, mCorrSize, GammaXLength);
                        writeBuffer("S33_Fixture", S33corrected);

                        // The inner filters use the same lengths as the outer ones. Their
                        // phase-localized results feed the S22 and S44 blend below, not the output
                        // directly.
                        aTotalLength = 2 * (diffTotalLength + ReflLengthinSec);
                        double FilterRA_ACorrelator_Inner;
                        SetupFilterCorrelator_Inner_Reflection(aTotalLength, filterLength, frequencyStep,
                            out FilterRA_ACorrelator_Inner, out interpolationSize);

                        DoubleComplex[] FilterRAcorrelator1 = new DoubleComplex[filterSize];
                        MakeFilterCorrelator(FilterRA_ACorrelator_Inner, filterLength, timeStep, FilterRAcorrelator1);
                        writeBuffer("FilterRA_ACorrelator", FilterRAcorrelator1);
                        List<DoubleComplex> RAcorr1 = new List<DoubleComplex>(NumPoints);
                        RAcorr1 = PhaseLocalizeData(S12_ACorr, FilterRAcorrelator1,
                            interpolationSize, NumPoints, mCorrSize, GammaXLength);
                        writeBuffer("RA1_convolved", RAcorr1);

                        aTotalLength = 2 * (mLineLength + ReflLengthinSec);
                        double FilterRA_BCorrelator_Inner;
                        SetupFilterCorrelator_Inner_Reflection(aTotalLength, filterLength, frequencyStep,
                            out FilterRA_BCorrelator_Inner, out interpolationSize);

                        DoubleComplex[] FilterRAcorrelator3 = new DoubleComplex[filterSize];
                        MakeFilterCorrelator(FilterRA_BCorrelator_Inner, filterLength, timeStep, FilterRAcorrelator3);
                        writeBuffer("FilterRA_BCorrelator", FilterRAcorrelator3);
                        List<DoubleComplex> RAcorr3 = new List<DoubleComplex>(NumPoints);
                        RAcorr3 = PhaseLocalizeData(S21_BCorr, FilterRAcorrelator3,
                            interpolationSize, NumPoints, mCorrSize, GammaXLength);
                        writeBuffer("RA3_convolved", RAcorr3);

                        // Each inner result is divided by |GammaX|^2 and then blended with the
                        // outer result, weighted by the transmission power. For example,
                        // |S21_Test1| = 0.9 gives a weight w = 0.81, so S22 = 0.81 * S11 + 0.19 *
                        // RA / |GammaX|^2.
                        for (int kk = 0; kk < NumPoints; kk++)
                        {
                            double normalizeP = NMathFunctions.Pow(NMathFunctions.Abs(GammaX[kk]), 2);

                            DoubleComplex RAdbldivP1 = RAcorr1[kk] / normalizeP;
                            DoubleComplex RAdbldivP3 = RAcorr3[kk] / normalizeP;

                            // Each squared magnitude is cast to DoubleComplex, so the blend stays
                            // in complex arithmetic.
                            DoubleComplex RAconvNorm01 = (DoubleComplex)(double)NMathFunctions.Pow(NMathFunctions.Abs(S21_Test1[kk]), 2);
                            DoubleComplex RAconvNorm10 = (DoubleComplex)(double)NMathFunctions.Pow(NMathFunctions.Abs(S43_Test2[kk]), 2);

                            RAdbldivP1 = RAconvNorm01 * S11corrected[kk] + (1 - RAconvNorm01) * RAdbldivP1;
                            // Side B pairs S43_Test2 with S33corrected in the same way to form
                            // S44.
                            RAdbldivP3 = RAconvNorm10 * S33corrected[kk] + (1 - RAconvNorm10) * RAdbldivP3;

                            S22corrected.Add(RAdbldivP1);
                            S44corrected.Add(RAdbldivP3);


                        }

                    }

                    // The diagonal terms are written in every case, either computed or all zero,
                    // converted from double to float.
                    for (int kk = 0; kk < NumPoints; kk++)
                    {
                        myS4P_out.S11[kk] = new FloatComplex((float)S11corrected[kk].Real,
                            (float)S11corrected[kk].Imag);
                        myS4P_out.S33[kk] = new FloatComplex((float)S33corrected[kk].Real,
                            (float)S33corrected[kk].Imag);

                        myS4P_out.S22[kk] = new FloatComplex((float)S22corrected[kk].Real,
                            (float)S22corrected[kk].Imag);
                        myS4P_out.S44[kk] = new FloatComplex((float)S44corrected[kk].Real,
                            (float)S44corrected[kk].Imag);
                    }


                    // The outer NEXT filter uses the saved fixture length plus twice the reflect
                    // length. One filter serves both sides: side A data gives S31 and side B data
                    // gives S13, so these two terms can differ.
                    aTotalLength = refTotalLength + 2 * ReflLengthinSec;
                    double FilterCorrelator_1_Outer;
                    SetupFilterCorrelator_Outer_NEXT(aTotalLength, filterLength, frequencyStep,
                        out FilterCorrelator_1_Outer, out interpolationSize);

                    DoubleComplex[] FilterCorrelator_1 = new DoubleComplex[filterSize];
                    MakeFilterCorrelator(FilterCorrelator_1_Outer, filterLength, timeStep, FilterCorrelator_1);
                    writeBuffer("FilterCorrelator_N", FilterCorrelator_1);
                    List<DoubleComplex> S31corrected = new List<DoubleComplex>(NumPoints);
                    S31corrected = PhaseLocalizeData(S32_ACorr, FilterCorrelator_1,
                        interpolationSize, NumPoints, mCorrSize, GammaXLength);
                    writeBuffer("S31_Fixture", S31corrected);

                    List<DoubleComplex> S13corrected = new List<DoubleComplex>(NumPoints);
                    S13corrected = PhaseLocalizeData(S41_BCorr, FilterCorrelator_1,
                        interpolationSize, NumPoints, mCorrSize, GammaXLength);
                    writeBuffer("S13_Fixture", S13corrected);

                    for (int kk = 0; kk < NumPoints; kk++)
                    {
                        myS4P_out.S31[kk] = new FloatComplex((float)S31corrected[kk].Real,
                            (float)S31corrected[kk].Imag);

                        myS4P_out.S13[kk] = new FloatComplex((float)S13corrected[kk].Real,
                            (float)S13corrected[kk].Imag);
                    }


                    // The inner NEXT filter uses the same length. Its results are only divided by
                    // |GammaX|^2, with no blending, and written as S42 from side A and S24 from
                    // side B.
                    aTotalLength = refTotalLength + 2 * ReflLengthinSec;
                    double FilterCorrelator_2_Inner;
                    SetupFilterCorrelator_Inner_NEXT(aTotalLength, filterLength, frequencyStep,
                        out FilterCorrelator_2_Inner, out interpolationSize);

                    DoubleComplex[] FilterCorrelator_2 = new DoubleComplex[filterSize];
                    MakeFilterCorrelator(FilterCorrelator_2_Inner, filterLength, timeStep, FilterCorrelator_2);
                    writeBuffer("FilterCorrelator_NA", FilterCorrelator_2);
                    List<DoubleComplex> FilterCorrelator_2corr_1 = new List<DoubleComplex>(NumPoints);
                    FilterCorrelator_2corr_1 = PhaseLocalizeData(S32_ACorr, FilterCorrelator_2,
                        interpolationSize, NumPoints, mCorrSize, GammaXLength);
                    writeBuffer("NA1_convolved", FilterCorrelator_2corr_1);

                    List<DoubleComplex> FilterCorrelator_2corr_2 = new List<DoubleComplex>(NumPoints);
                    FilterCorrelator_2corr_2 = PhaseLocalizeData(S41_BCorr, FilterCorrelator_2,
                        interpolationSize, NumPoints, mCorrSize, GammaXLength);
                    writeBuffer("NA3_convolved", FilterCorrelator_2corr_2);

                    for (int kk = 0; kk < NumPoints; kk++)
                    {

                        double normalizeP = NMathFunctions.Pow(NMathFunctions.Abs(GammaX[kk]), 2);

                        DoubleComplex NAdblDivP1 = FilterCorrelator_2corr_1[kk] / normalizeP;

                        DoubleComplex NAdblDivP3 = FilterCorrelator_2corr_2[kk] / normalizeP;

                        myS4P_out.S42[kk] = new FloatComplex((float)NAdblDivP1.Real, (float)NAdblDivP1.Imag);
                        myS4P_out.S24[kk] = new FloatComplex((float)NAdblDivP3.Real, (float)NAdblDivP3.Imag);

                    }


                    // The impedance transform acts on the whole output after every term is
                    // written, so it must stay last. It is skipped when match terms are zeroed,
                    // and calRefImpedance is passed in both of its first two positions.
                    if (!doZeroMatchTerms)
                    {
                    InnerPlaneImpedanceTransform(calRefImpedance, calRefImpedance,
                                                 standardsRefImpedance, myS4P_out);
                    }

                }
                catch
                {
                    // The original exception is not attached, so callers see only this message.
                    throw new CalException("BaseCal.NE Type G Expanded Reflection Exception");
                }


                }






        #endregion
    }


}
