/*
 * Extracts fixture S-parameters for the Type D expanded method from two one-port reflect
 * measurements, writing a side-A network into myS2P1 and a side-B network into myS2P2.
 * NetworkExtractionP_TypeD_Expanded_Refl_Refl first builds a reflection model for each reflect
 * standard. For each enabled side it then sends the S11 (side A) or S22 (side B) data of both
 * reflect measurements through NE_TypeD_TransmissionFEXT_Reflection, which extends the data past
 * the measured band, phase-localizes it with a correlator filter, divides by the standard's model
 * and takes a square root, giving a transmission estimate and a one-way fixture delay. The two
 * estimates per side become S21=S12, and unless match terms are zeroed, S11 and S22 are rebuilt
 * from the extended reflect-1 data, blended by |S21|² and transformed to the inner-plane
 * impedance. NE_TypeD_TransmissionFEXT_Thru runs the same pipeline on forward and reverse thru
 * data, and every stage writes its arrays out by name through writeBuffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        ///<summary>
        ///Networks Extraction Processing - Type D Expanded - Refl+Refl
        ///</summary>
        private void NetworkExtractionP_TypeD_Expanded_Refl_Refl(
            IMTS2PData refl1_S2P_in,
            IMTS2PData refl2_S2P_in,
            IMTS2PData myS2P1,
            IMTS2PData myS2P2,
            IPhaseLocalizedType networks,
            double length, double pxFixtureDelay, double pyFixtureDelay,
            ref double px1TotalFixture, ref double px2TotalFixture,
            ref double py1TotalFixture, ref double py2TotalFixture,
            ref bool pxWarning, ref bool pyWarning)
        {
            // All settings are read into locals up front. The N values describe reflect standard 1
            // and feed gammaX and both reflect-1 passes; the K values describe reflect standard 2
            // and feed gammaY and the reflect-2 passes.
            try
            {
                // The reference impedance is passed as both the first and second arguments of
                // InnerPlaneImpedanceTransform below, with the inner-plane impedance as the third.
                double refImpedance = RefImpedance;
                double X_impedance = networks.InnerPlaneImpedance;
                // Passed to every reflection pass; when it equals Port, that pass takes the
                // supplied port fixture delay directly instead of auto-detecting a delay or
                // halving cableLength.
                PhaseLocalizedReflectCtrlType forceSelectionChoice = networks.Reflect.ReflectCtrlType;
                // Forwarded as user_fixture_delay to the reflection passes, where exactly 0
                // selects automatic delay detection from the unwrapped phase and any other value
                // is halved.
                double cableLength = length;
                // portDelayFix serves the S11 (side A) passes and delayFix serves the S22 (side B)
                // passes.
                double portDelayFix = pxFixtureDelay;
                double delayFix = pyFixtureDelay;
                // Selects which sides run: Reflect1 runs side A only, Reflect2 runs side B only,
                // and Reflect1andReflect2 runs both; a side that does not run leaves its network,
                // ref totals and warning flag at the caller's values.
                ReflectPortToUse portToUse = networks.Reflect.ReflectPortToUse;
                // One-way delay of reflect standard 1; it is doubled for the round-trip model,
                // subtracted from the auto delay in the reflection pass, and doubled again inside
                // cableDelayTx for the fixture filters of both sides.
                double cableDelayN = networks.Reflect.LenghthInSec;
                double cableMagN = networks.Reflect.Magnitude;
                double cableLossN = networks.Reflect.LossModel.LineLoss;
                double refFreqN = networks.Reflect.LossModel.RefFrequency;
                double cableLengthN = networks.Reflect.Length;
                double cableDelayK = networks.Reflect.Reflect2Params.LenghthInSec;
                double cableMagK = networks.Reflect.Reflect2Params.Magnitude;
                double cableLossK = networks.Reflect.Reflect2Params.LossModel.LineLoss;
                double refFreqK = networks.Reflect.Reflect2Params.LossModel.RefFrequency;
                double cableLengthK = networks.Reflect.Reflect2Params.Length;
                // When true, S11 and S22 of each produced network are set to zero and only S21/S12
                // carry results.
                bool matchReflect1Reflect2 = networks.ZeroMatchTerms;

                // neFreq is a copy of myS2P1's frequency list and countPoints is taken from
                // myS2P1; side B and myS2P2 use these same values.
                List<double> neFreq = new List<double>(myS2P1.FreqList);
                int countPoints = myS2P1.NumPoints;
                int overrange;
                // upperFreq is the last grid point and scales fEquivalenTx below.
                double upperFreq = neFreq[countPoints - 1];
                double fEquivalenTx, fStopExtrapTx, freq_step, inv_freq_step;
                // Assumes uniform spacing: for 1 GHz to 11 GHz in 201 points the step is 10 GHz /
                // 200 = 0.05 GHz, so inv_freq_step is 20 per GHz. With a single point this divides
                // 0 by 0 and gives NaN.
                freq_step = (neFreq[countPoints - 1] - neFreq[0]) / (countPoints - 1); // any two adjacent frequency points distance
                inv_freq_step = 1 / freq_step;

                double cableDelayTx, tRefTx, totalFixture, irToUse;
                // gammaX is the model reflection coefficient of reflect standard 1 at each neFreq
                // point; both reflect-1 passes divide by it.
                List<DoubleComplex> gammaX = new List<DoubleComplex>(countPoints);

                #region S11 Porto A

                #region Reflect1 processing, output reflect1_simple
                IS1PData reflect1_s1pData;
                // With Line selection, the standard comes from measured one-port data resampled
                // onto neFreq. Otherwise it is synthesized from magnitude, line loss at a
                // reference frequency, length and delay.
                if (networks.Reflect.ReflectSelectionSettings.ReflectSelection.Equals(NtwkExtractionLineReflectType.Line))
                {
                    reflect1_s1pData = networks.Reflect.ReflectSelectionSettings.GetS1PData();
                    //Do simple data processing as is for loading/arange to traditional calkit characterization
                    Interp_extrap_SxP(reflect1_s1pData.FreqList, reflect1_s1pData.S11, gammaX, neFreq);
                }
                else
                {
                    // from Z from GammaX   Interp the gammaX at NE freq pts. store the abs values at new abs_gammaX_extrap

                    cableDelayTx = cableDelayN * 2;
                    // Delay and length are doubled because a reflection crosses the standard's
                    // line out and back, so a 50 ps standard is modelled as 100 ps.
                    irToUse = cableLengthN * 2;
                    // CalculateGammaX returns a new list, which replaces the preallocated gammaX.
                    gammaX = CalculateGammaX(cableMagN, cableLossN, refFreqN, irToUse, cableDelayTx, neFreq);
                }
                // Writing the model out under a fixed name lets it be checked next to the later
                // stages.
                writeBuffer("Reflect1_GammaX", gammaX);
                #endregion

                #region Reflect2 processing, output reflect2_simple
                // gammaY plays the same role for reflect standard 2 and divides both reflect-2
                // passes.
                List<DoubleComplex> gammaY = new List<DoubleComplex>(countPoints);
                if (networks.Reflect.ReflectSelectionSettings.ReflectSelection.Equals(NtwkExtractionLineReflectType.Line))
                {
                    //Do simple data processing as is for loading/arange to traditional calkit characterization
                    IS1PData reflect2_s1pData;
                    reflect2_s1pData = networks.Reflect.ReflectSelectionSettings.GetS1PData();
                    Interp_extrap_SxP(reflect2_s1pData.FreqList, reflect2_s1pData.S11, gammaY, neFreq);
                }
                else
                {
                    // Same doubling as for reflect 1, applied to the K parameters; tRefTx is
                    // reassigned later to the fixture delay.
                    tRefTx = cableDelayK * 2;
                    irToUse = cableLengthK * 2;
                    gammaY = CalculateGammaX(cableMagK, cableLossK, refFreqK, irToUse, tRefTx, neFreq);
                }
                writeBuffer("Reflect2_GammaX", gammaY);
                #endregion

                // Side A works on S11 of both reflect measurements and writes its result into
                // myS2P1.
                if (portToUse.Equals(ReflectPortToUse.Reflect1) || portToUse.Equals(ReflectPortToUse.Reflect1andReflect2))
                {
                    #region Input S11

                    // del S11_B_refl1 = S2P_O_refln
                    List<FloatComplex> s11Reflect1 = new List<FloatComplex>(countPoints);
                    // Only the first countPoints S11 values are copied, so refl1_S2P_in must hold
                    // at least that many points.
                    for (int i = 0; i < countPoints; i += 1)
                        s11Reflect1.Add(refl1_S2P_in.S11[i]);
                    writeBuffer("InputS11_Reflect1", s11Reflect1);
                    #endregion

                    #region Calculate totalFixture DelayA Fixture side A

                    // The pass below returns testZOut_refl1, the square-rooted transmission
                    // estimate on neFreq, and truncateFreqData_refl1, the reflect-1 S11 extended
                    // by the before and after over-range points. px1TotalFixture receives the
                    // one-way fixture delay the pass used.
                    List<DoubleComplex> testZOut_refl1;
                    DoubleComplex[] truncateFreqData_refl1;
                    // These reflect-1 over-range counts are the ones reused later to size the
                    // side-A S11 and S22 fixture filters.
                    int OverRangeBefore_sxx_refl1, OverRangeAfter_sxx_refl1;

                    // process the s11omeasure with extrapolation first as type-d process, and find the "delayA+totalFixture", which will be used for further process
                    // or input a direct user_fixture_delay if exsit, then sent for further processing

                    NE_TypeD_TransmissionFEXT_Reflection(s11Reflect1, gammaX, out testZOut_refl1, out truncateFreqData_refl1, neFreq,
                        forceSelectionChoice, cableLength, portDelayFix, cableDelayN, out OverRangeBefore_sxx_refl1, out OverRangeAfter_sxx_refl1, out px1TotalFixture, s11Reflect1.ToString());

                    #endregion
                    #region S11 Porto B
                    // del S11_B_refl2 = s2p_O_reflk
                    List<FloatComplex> s11Reflect2 = new List<FloatComplex>(countPoints);
                    // S11 of the reflect-2 measurement, copied the same way and with the same
                    // length requirement.
                    for (int i = 0; i < countPoints; i += 1)
                        s11Reflect2.Add(refl2_S2P_in.S11[i]);
                    writeBuffer("InputS11_Reflect2", s11Reflect2);
                    #endregion

                    #region Calculate totalFixture DelayB Fixture side B

                    List<DoubleComplex> testZOut_refl2;
                    DoubleComplex[] truncateFreqData_refl2;
                    int OverRangeBefore_sxx_refl2, OverRangeAfter_sxx_refl2;
                    // Reflect 2 runs the same pass against gammaY and cableDelayK, giving the
                    // second transmission estimate and px2TotalFixture. The label argument is the
                    // list's ToString, which for List<T> is its type name rather than its
                    // contents.
                    NE_TypeD_TransmissionFEXT_Reflection(s11Reflect2, gammaY, out testZOut_refl2, out truncateFreqData_refl2, neFreq,
                        forceSelectionChoice, cableLength, portDelayFix, cableDelayK, out OverRangeBefore_sxx_refl2, out OverRangeAfter_sxx_refl2, out px2TotalFixture, s11Reflect2.ToString());

                    #endregion

                    #region Calculate S21_fixture  side A  as composite

                    //del S21_A 
                    List<DoubleComplex> Syx_fixture_A = new List<DoubleComplex>(countPoints);
                    // CompositeProcessSyxFixture returns a new list and a new warning list, so
                    // both preallocations here are replaced.
                    List<bool> sSyxMagWarningA = new List<bool>(countPoints);
                    // Combines the reflect-1 and reflect-2 transmission estimates into one S21
                    // value per frequency point, with one warning flag per point.
                    Syx_fixture_A = CompositeProcessSyxFixture(testZOut_refl1, testZOut_refl2, out sSyxMagWarningA);
                    writeBuffer("S21_fixture_A", Syx_fixture_A);
                    // pxWarning is true if any point raised a warning and false if none did.
                    pxWarning = sSyxMagWarningA.Contains(true);
                    // write back the S21A for porto A, we consider S21_A=S12_A, and write into the leftover of the 2-port data argument
                    for (int i = 0; i < countPoints; i += 1)
                    {
                        // Each value is narrowed from double to float for storage. The same value
                        // goes into S21 and S12, so the fixture is treated as reciprocal.
                        FloatComplex tagf = new FloatComplex((float)Syx_fixture_A[i].Real, (float)Syx_fixture_A[i].Imag);
                        myS2P1.S21[i] = tagf;
                        myS2P1.S12[i] = tagf;
                    }

                    // match is used mostly for preview capacity in filter, and for some active redux process
                    if (matchReflect1Reflect2 == true)  // network extraction preview getting S11_syn, S22_syn by removing fixture part
                    {
                        for (int i = 0; i < countPoints; i += 1)
                        {
                            // With zeroed match terms, myS2P1 carries transmission only, and the
                            // inner-plane transform is not applied in this branch.
                            myS2P1.S11[i] = new FloatComplex(0f, 0f);
                            myS2P1.S22[i] = new FloatComplex(0f, 0f);
                        }
                    }
                    else
                    {
                        #region Calculate S11_fixture   //S11_A_fixture
                        // Create training signal
                        tRefTx = totalFixture = px1TotalFixture;

                        // Filter sizing uses only the reflect-1 over-range counts, because the
                        // filters are applied to truncateFreqData_refl1.
                        int OverRangeBeforeAfter_sxx_refl1 = OverRangeBefore_sxx_refl1 + OverRangeAfter_sxx_refl1;
                        // overrange is the extended array length: 201 points with 20 before and 30
                        // after gives 251, matching truncateFreqData_refl1.
                        overrange = countPoints + OverRangeBeforeAfter_sxx_refl1;
                        // Same formula as Fes in the reflection pass: 11 GHz × (201 + 50/2) / 201
                        // ≈ 12.37 GHz, so fStopExtrapTx is about 24.74 GHz.
                        fEquivalenTx = upperFreq * (countPoints + OverRangeBeforeAfter_sxx_refl1 / 2.0) / countPoints;
                        fStopExtrapTx = 2 * fEquivalenTx;
                        // Round-trip delay seen in the reflection, twice the one-way fixture delay
                        // plus twice reflect standard 1's delay; a 40 ps fixture and a 50 ps
                        // standard give 180 ps.
                        cableDelayTx = 2 * tRefTx + 2 * cableDelayN;
                        //                                           freqOut - as a reference  .  fEquiv  .fStep
                        double SfilterS11dataAts;
                        double DelayCompensateSupdn;
                        // The outer reflection setup returns the filter parameter and the delay
                        // compensation used when localizing S11.
                        SetupFilterCorrelator_Outer_Reflection(cableDelayTx, fStopExtrapTx, freq_step, out SfilterS11dataAts, out DelayCompensateSupdn);
                        // The filter array must be as long as the extended data it is applied to.
                        DoubleComplex[] filterRS11AtsC = new DoubleComplex[overrange];
                        MakeFilterCorrelator(SfilterS11dataAts, fStopExtrapTx, inv_freq_step, filterRS11AtsC);
                        writeBuffer("FilterR_ACorrelator", filterRS11AtsC);
                        // PhaseLocalizeData below receives countPoints and the reflect-1
                        // over-range counts, and its result is read at indices 0 to countPoints−1
                        // later on.
                        List<DoubleComplex> S11_Fixture_A = new List<DoubleComplex>(countPoints);

                        // truncateFreqData_refl1 is from above refl1 part, is the training signal of training signal.  
                        S11_Fixture_A = PhaseLocalizeData(truncateFreqData_refl1, filterRS11AtsC, DelayCompensateSupdn, countPoints, OverRangeBefore_sxx_refl1, OverRangeAfter_sxx_refl1);
                        writeBuffer("S11_Fixture_A", S11_Fixture_A);// write to excel, to be checked forthe correct value #1 A/up                      
                        #endregion

                        #region Calculate S22_fixture   Then Loss Compensation    //S22_A_fixture
                        // Create training signal
                        cableDelayTx = 2 * tRefTx + 2 * cableDelayN;  //again 
                        //                                           freqOut - as a reference  .  fEquiv  .fStep
                        double SfilterS22dataAts; // up
                        // The inner setup reuses cableDelayTx and fStopExtrapTx but returns its
                        // own filter parameter and overwrites DelayCompensateSupdn, so S11 must be
                        // localized before this call.
                        SetupFilterCorrelator_Inner_Reflection(cableDelayTx, fStopExtrapTx, freq_step, out SfilterS22dataAts, out DelayCompensateSupdn);
                        DoubleComplex[] filterRSA22AtsC = new DoubleComplex[overrange];
                        MakeFilterCorrelator(SfilterS22dataAts, fStopExtrapTx, inv_freq_step, filterRSA22AtsC);
                        writeBuffer("FilterRA_ACorrelator", filterRSA22AtsC);
                        // S22 is localized from the same extended reflect-1 data as S11; only the
                        // filter differs.
                        List<DoubleComplex> S22_Fixture_A = new List<DoubleComplex>(countPoints);
                        // It training signal, which will be truncated with cable loss travel
                        S22_Fixture_A = PhaseLocalizeData(truncateFreqData_refl1, filterRSA22AtsC, DelayCompensateSupdn, countPoints, OverRangeBefore_sxx_refl1, OverRangeAfter_sxx_refl1);
                        writeBuffer("S22_Fixture_A_BeforeLossWeighting", S22_Fixture_A);// write to excel, to be checked forthe correct value #1

                        #region up download expanded by second time

                        // below are two parts, one about the up , the other is about the down
                        // Wc expanded range is ref_test_refl1
                        // Which is more dominant at each freq, just fine then    (Wc * ref_test_refl1) + (1-Wc) * S22_A_fixture;
                        // Wc in below is consider a magnitude only dependance, the more magnitude, the dominant the part of the refl1
                        // on the other hand, S22_A_fixture is the NE extended up replica from refl1 for the missing fixture loss/delay length.

                        // S21 from the Composite S11 S22 reflection pair up & down both with test port,  or calc from the s2p via insertion loss

                        for (int i = 0; i < countPoints; i++)
                        {
                            // The weight is the squared magnitude of side-A S21 at that point,
                            // held as a complex value with zero imaginary part.
                            DoubleComplex W = new DoubleComplex(Math.Pow(NMathFunctions.Abs(Syx_fixture_A[i]), 2), 0.0);
                            // S22 becomes W·S11 + (1−W)·S22. With |S21| = 0.9, W = 0.81, so 81%
                            // comes from the outer-filter S11 and 19% from the inner-filter S22;
                            // |S21| = 1 gives S11 alone and |S21| = 0 keeps the inner-filter S22.
                            S22_Fixture_A[i] = (W * S11_Fixture_A[i]) + ((1.0 - W) * S22_Fixture_A[i]);
                        }
                        writeBuffer("S22_Fixture_A", S22_Fixture_A);// write to excel, to be checked forthe correct value #2



                        // Results are narrowed to float and written into myS2P1, which completes
                        // S11, S21, S12 and S22 before the inner-plane impedance transform that
                        // follows.
                        for (int i = 0; i < countPoints; i += 1)    // above s11 is unknown in port_location impedance where, Rinner makes sure s11 referenced to 50
                        {
                            myS2P1.S11[i] = new FloatComplex((float)S11_Fixture_A[i].Real, (float)S11_Fixture_A[i].Imag);   //S11             
                            myS2P1.S22[i] = new FloatComplex((float)S22_Fixture_A[i].Real, (float)S22_Fixture_A[i].Imag);   //S22      

                        }

                        // original S11_extr_Unk = S11_extr_node;   inner_impedance transform inside 
                        InnerPlaneImpedanceTransform(refImpedance, refImpedance, X_impedance, myS2P1);
                        #endregion   
                        #endregion
                    }




                    #endregion
                }
                #endregion

                // Side B mirrors side A, using S22 of both reflect measurements, pyFixtureDelay as
                // the port delay and myS2P2 as the destination.
                if (portToUse.Equals(ReflectPortToUse.Reflect2) || portToUse.Equals(ReflectPortToUse.Reflect1andReflect2))
                {
                    #region Input S22
                    //del S22_B_refl1 = S2P_O_refln
                    List<FloatComplex> s22Reflect1 = new List<FloatComplex>(countPoints);
                    // As on side A, refl1_S2P_in must hold at least countPoints S22 values.
                    for (int i = 0; i < countPoints; i += 1)
                        s22Reflect1.Add(refl1_S2P_in.S22[i]);
                    writeBuffer("InputS22_Reflect1", s22Reflect1);
                    #endregion

                    #region Calculate totalFixture DelayB Fixture side B
                    List<DoubleComplex> testZOut_refl3;
                    DoubleComplex[] truncateFreqData_refl3;
                    int OverRangeBefore_syyreflB1, OverRangeAfter_syyreflB1;
                    // Reflect 1 against gammaX and cableDelayN gives py1TotalFixture; its extended
                    // data and over-range counts feed the side-B fixture filters.
                    NE_TypeD_TransmissionFEXT_Reflection(s22Reflect1, gammaX, out testZOut_refl3, out truncateFreqData_refl3, neFreq,
                        forceSelectionChoice, cableLength, delayFix, cableDelayN, out OverRangeBefore_syyreflB1, out OverRangeAfter_syyreflB1, out py1TotalFixture, s22Reflect1.ToString());
                    #endregion
                    #region Input S22
                    //del S22_B_refl2 = s2p_O_reflk
                    List<FloatComplex> s22Reflect2 = new List<FloatComplex>(countPoints);
                    for (int i = 0; i < countPoints; i += 1)
                        s22Reflect2.Add(refl2_S2P_in.S22[i]);
                    writeBuffer("InputS22_Reflect2", s22Reflect2);
                    #endregion

                    #region Calculate totalFixture DelayB Fixture side B
                    List<DoubleComplex> testZOut_refl4;
                    DoubleComplex[] truncateFreqData_refl4;
                    int OverRangeBefore_syyreflB2, OverRangeAfter_syyreflB2;
                    // Reflect 2 against gammaY and cableDelayK gives py2TotalFixture and the
                    // second side-B transmission estimate.
                    NE_TypeD_TransmissionFEXT_Reflection(s22Reflect2, gammaY, out testZOut_refl4, out truncateFreqData_refl4, neFreq,
                        forceSelectionChoice, cableLength, delayFix, cableDelayK, out OverRangeBefore_syyreflB2, out OverRangeAfter_syyreflB2, out py2TotalFixture, s22Reflect2.ToString());
                    #endregion

                    #region Calculate S21_fixture  side B  composite

                    List<DoubleComplex> Syx_fixture_B = new List<DoubleComplex>(countPoints);
                    List<bool> sSyxMagWarningB = new List<bool>(countPoints);
                    // Same combination as side A; the per-point warnings set pyWarning just below.
                    Syx_fixture_B = CompositeProcessSyxFixture(testZOut_refl3, testZOut_refl4, out sSyxMagWarningB);
                    writeBuffer("S21_fixture_B", Syx_fixture_B);
                    pyWarning = sSyxMagWarningB.Contains(true);
                    // write back
                    for (int i = 0; i < countPoints; i += 1)
                    {
                        FloatComplex tagf = new FloatComplex((float)Syx_fixture_B[i].Real, (float)Syx_fixture_B[i].Imag);
                        // S21 and S12 of myS2P2 receive the same float value.
                        myS2P2.S21[i] = tagf;
                        myS2P2.S12[i] = tagf;
                    }
                    // write back above      
                    // match is used mostly for preview capacity in filter, and for some active redux process
                    if (matchReflect1Reflect2 == true)  // network extraction preview getting S11_syn, S22_syn by removing fixture part
                    {
                        for (int i = 0; i < countPoints; i += 1)
                        {
                            myS2P2.S11[i] = new FloatComplex(0f, 0f);
                            myS2P2.S22[i] = new FloatComplex(0f, 0f);
                        }
                    }
                    //write back
                    else
                    {

                        #region Calculate S11_fixture   //S11_B_fixture
                        // Create training signal
                        tRefTx = totalFixture = py1TotalFixture;

                        // Filter sizing uses the side-B reflect-1 over-range counts, so overrange
                        // matches the length of truncateFreqData_refl3.
                        int OverRangeBeforeAfter_syyreflB1 = OverRangeBefore_syyreflB1 + OverRangeAfter_syyreflB1;
                        overrange = countPoints + OverRangeBeforeAfter_syyreflB1;
                        fEquivalenTx = upperFreq * (countPoints + OverRangeBeforeAfter_syyreflB1 / 2.0) / countPoints;
                        fStopExtrapTx = 2 * fEquivalenTx;
                        // Side B also uses reflect standard 1's delay, cableDelayN, together with
                        // the side-B fixture delay py1TotalFixture.
                        cableDelayTx = 2 * tRefTx + 2 * cableDelayN;

                        //                                           freqOut - as a reference  .  fEquiv  .fStep
                        double SfilterS11dataBts;
                        double DelayCompensateSdndn;
                        SetupFilterCorrelator_Outer_Reflection(cableDelayTx, fStopExtrapTx, freq_step, out SfilterS11dataBts, out DelayCompensateSdndn);
                        DoubleComplex[] filterRS11BtsC = new DoubleComplex[overrange];
                        MakeFilterCorrelator(SfilterS11dataBts, fStopExtrapTx, inv_freq_step, filterRS11BtsC);
                        writeBuffer("FilterR_BCorrelator", filterRS11BtsC);
                        List<DoubleComplex> S11_Fixture_B = new List<DoubleComplex>(countPoints);
                        // S11 of side B is localized from the extended reflect-1 S22 data with the
                        // outer filter.
                        S11_Fixture_B = PhaseLocalizeData(truncateFreqData_refl3, filterRS11BtsC, DelayCompensateSdndn, countPoints, OverRangeBefore_syyreflB1, OverRangeAfter_syyreflB1);
                        writeBuffer("S11_Fixture_B", S11_Fixture_B);// write to excel, to be checked forthe correct value #1 B/dn
                        #endregion

                        #region  Calculate S22_fixture   Then Loss Compensation       //S22_B_fixture
                        // Create training signal
                        cableDelayTx = 2 * tRefTx + 2 * cableDelayN;  //again 
                        //                                           freqOut - as a reference  .  fEquiv  .fStep
                        double SfilterS22dataBts; // dn
                        // As on side A, DelayCompensateSdndn is overwritten by the inner setup
                        // after S11 has been localized.
                        SetupFilterCorrelator_Inner_Reflection(cableDelayTx, fStopExtrapTx, freq_step, out SfilterS22dataBts, out DelayCompensateSdndn);
                        DoubleComplex[] filterRS22BtsC = new DoubleComplex[overrange];
                        MakeFilterCorrelator(SfilterS22dataBts, fStopExtrapTx, inv_freq_step, filterRS22BtsC);
                        writeBuffer("FilterRA_BCorrelator", filterRS22BtsC);
                        List<DoubleComplex> S22_Fixture_B = new List<DoubleComplex>(countPoints);
                        // S22 of side B is localized from the same extended data with the inner
                        // filter.
                        S22_Fixture_B = PhaseLocalizeData(truncateFreqData_refl3, filterRS22BtsC, DelayCompensateSdndn, countPoints, OverRangeBefore_syyreflB1, OverRangeAfter_syyreflB1);
                        writeBuffer("S22_Fixture_B_BeforeLossWeighting", S22_Fixture_B);// write to excel, to be checked forthe correct value #1
                        #region up download expanded by second time

                        for (int i = 0; i < countPoints; i++)
                        {
                            // W = |S21_B|² at each point; the blend then works as on side A.
                            DoubleComplex W = new DoubleComplex(Math.Pow(NMathFunctions.Abs(Syx_fixture_B[i]), 2), 0.0);
                            S22_Fixture_B[i] = (W * S11_Fixture_B[i]) + ((1.0 - W) * S22_Fixture_B[i]);
                        }
                        writeBuffer("S22_fixture_B", S22_Fixture_B);// write to excel, to be checked forthe correct value #2

                        // The float results go into myS2P2 before its inner-plane impedance
                        // transform.
                        for (int i = 0; i < countPoints; i += 1)
                        {
                            myS2P2.S11[i] = new FloatComplex((float)S11_Fixture_B[i].Real, (float)S11_Fixture_B[i].Imag);    //S11               
                            myS2P2.S22[i] = new FloatComplex((float)S22_Fixture_B[i].Real, (float)S22_Fixture_B[i].Imag);    //S22               
                        }
                        InnerPlaneImpedanceTransform(refImpedance, refImpedance, X_impedance, myS2P2);


                        #endregion

                        #endregion
                    }




                    #endregion
                }
            }
            catch
            {
                // The CalException carries only this fixed message; anything already written to
                // myS2P1, myS2P2 and the ref outputs stays as written.
                throw new CalException("BaseCal.NE Type D Expanded Refl+Refl Exception");
            }
        }

        // Networks Extraction Processing - Transmission FEXT Thru 
        private void NE_TypeD_TransmissionFEXT_Thru(
    List<FloatComplex> syx_thru,
    List<FloatComplex> sxy_thru,     // thru data of reference data form subnetwork from forward and backward direction
    List<DoubleComplex> thru_GammaX,
    out List<DoubleComplex> Syx_fixture_thru,
    out List<DoubleComplex> Sxy_fixture_thru, //offset subnetwork
    List<Double> neFreq,
    double user_fixture_delay,               // transmission path 1 
    double thru_delay,          // transmission path 2
    out int OverRangeBefore_thru,
    out int OverRangeAfter_thru,
    out int FittingZoneBefore_thru,
    out int FittingZoneAfter_thru,
    out double totalFixture,
    string strDebugLabel)
        {
            // Estimates forward and reverse fixture transmission from thru data. Sizes come from
            // the averaged weighted halves of both directions, and the delay is either supplied or
            // auto-detected. Each direction is then extended, filtered, corrected by the
            // training-signal ratio, divided by thru_GammaX and square-rooted with half the
            // fixture delay.
            try
            {
                // countPoints comes from syx_thru; sxy_thru, thru_GammaX and neFreq must have at
                // least as many entries.
                int countPoints = syx_thru.Count;
                double low, high;
                int idx, Add;
                double upperFreq = neFreq[countPoints - 1];
                double Fes, Fss, cableDelayS, fDelay, Freq_step, inv_Freq_step;
                bool periodicSignal, ForceOverRangeLowAmp = true, ForceOverRangeHighAmp = true;

                Freq_step = (neFreq[countPoints - 1] - neFreq[0]) / (countPoints - 1); // any two adjacent frequency points distance
                inv_Freq_step = 1 / Freq_step;

                #region Calculate FittingZone and OverRange

                // Calculate symmetric freq range values at low and high - used to determine fitting zone
                CalculateWeightedAverageHalves(sxy_thru, neFreq, out low, out high);
                // The low and high values from sxy_thru, computed just above, are averaged with
                // those of syx_thru, so both directions share one set of over-range and
                // fitting-zone sizes.
                double lowSyx, highSyx, low_forSyxSxy, high_forSyxSxy;

                // Calculate syx symmetric freq range values at low and high - used to determine fitting zone
                CalculateWeightedAverageHalves(syx_thru, neFreq, out lowSyx, out highSyx);

                low_forSyxSxy = (low + lowSyx) / 2;
                high_forSyxSxy = (high + highSyx) / 2;
                // Row 0 holds the sxy low/high pair, row 1 the syx pair and row 2 their averages,
                // stored as real/imaginary parts for the debug buffer.
                DoubleComplex[] XL_XH_sxy_syx_avg = new DoubleComplex[3]; //X is placeholder
                XL_XH_sxy_syx_avg[0] = new DoubleComplex(low, high);
                XL_XH_sxy_syx_avg[1] = new DoubleComplex(lowSyx, highSyx);
                XL_XH_sxy_syx_avg[2] = new DoubleComplex(low_forSyxSxy, high_forSyxSxy);
                writeBuffer("XL_XH_sxy_syx_avg_" + strDebugLabel, XL_XH_sxy_syx_avg);

                // Calculate OverRange frequency ranges for training signal - apply mult_before/after
                double overmult_before, overmult_after;
                CalculateOverRangeMultBeforeAfter(low_forSyxSxy, high_forSyxSxy, out overmult_before, out overmult_after);
                // Over-range counts are truncated: 0.1 × 201 = 20.1 gives 20 points.
                OverRangeBefore_thru = (int)(overmult_before * countPoints); //k
                OverRangeAfter_thru = (int)(overmult_after * countPoints);  //m

                double fittingzmult_before, fittingzmult_after;
                CalculateFittingZoneMultBeforeAfter(low_forSyxSxy, high_forSyxSxy, out fittingzmult_before, out fittingzmult_after);
                // Fitting-zone counts are rounded instead: 0.055 × 201 = 11.055 gives 11.
                FittingZoneBefore_thru = (int)Math.Round(fittingzmult_before * countPoints);
                FittingZoneAfter_thru = (int)Math.Round(fittingzmult_after * countPoints);

                DoubleComplex[] mulCoefOverRangeOverFitting = new DoubleComplex[2]; //X is placeholder
                mulCoefOverRangeOverFitting[0] = new DoubleComplex(overmult_before, overmult_after);
                mulCoefOverRangeOverFitting[1] = new DoubleComplex(fittingzmult_before, fittingzmult_after);
                writeBuffer("OverRange_FittingZone_MultBeforeAfter_" + strDebugLabel, mulCoefOverRangeOverFitting);

                int OverRangeBeforeAfter_thru = OverRangeBefore_thru + OverRangeAfter_thru;
                // Add is the extended length of the filter and training-signal arrays, for example
                // 201 + 20 + 30 = 251.
                Add = countPoints + OverRangeBeforeAfter_thru;
                // to the left of S21, to the right of S12, by above, can be considered more independent to the left-overs parameers
                //OverRangeDataW
                #endregion


                // fequ = xupper * (count + OverRange/2)/count
                Fes = upperFreq * (countPoints + OverRangeBeforeAfter_thru / 2.0) / countPoints; //m values
                // Fss doubles the equivalent upper frequency Fes and is the stop frequency given
                // to the filter setup.
                Fss = 2 * Fes; //n

                #region calculate DelayS Final transmission path delay, user fixture delay are all in here, after the for. section we calc totalFixture or give manual entry
                //change user_fixture_delay to local cableDelayS = user_fixture_delay
                if (user_fixture_delay.Equals(0))
                {
                    // Only a user delay of exactly 0 selects auto detection. tmp_sxySxypha
                    // collects the phase of syx_thru and tmp_sxySxyphaunwrap the phase of
                    // sxy_thru.
                    List<double> tmp_sxySxypha = new List<double>();
                    List<double> tmp_sxySxyphaunwrap = new List<double>();
                    for (idx = 0; idx < countPoints; idx++)
                    {
                        tmp_sxySxypha.Add(NMathFunctions.Arg(syx_thru[idx]));
                        tmp_sxySxyphaunwrap.Add(NMathFunctions.Arg(sxy_thru[idx]));
                    }
                    // Both phase lists are unwrapped with a π threshold before delay fitting.
                    List<double> sxySxypha_unwrapc = unwrap(tmp_sxySxypha, Math.PI);
                    List<double> sxySxypha_cunwrapc = unwrap(tmp_sxySxyphaunwrap, Math.PI);
                    periodicSignal = true;
                    // sxyDelay is fitted from the syx phase and sxySxyDelay from the sxy phase,
                    // both with periodicSignal true.
                    double sxyDelay = GetAutoDelay(neFreq, sxySxypha_unwrapc, periodicSignal);
                    double sxySxyDelay = GetAutoDelay(neFreq, sxySxypha_cunwrapc, periodicSignal);
                    DoubleComplex[] AutoDelay_Syx_Sxy = new DoubleComplex[1]; //X is placeholder
                    AutoDelay_Syx_Sxy[0] = new DoubleComplex(sxyDelay, sxySxyDelay);
                    writeBuffer("AutoDelay_Syx_Sxy_" + strDebugLabel, AutoDelay_Syx_Sxy);
                    // The mean direction delay minus the thru's own delay gives the fixture delay:
                    // (120 + 130)/2 − 25 = 100 ps.
                    cableDelayS = (sxyDelay + sxySxyDelay) / 2 - thru_delay;
                }
                else
                {
                    // A nonzero user delay is taken unchanged here, whereas the reflection pass
                    // halves it.
                    cableDelayS = user_fixture_delay;
                }
                totalFixture = cableDelayS;  //convert Cable1Levels var to totalFixture
                // fDelay adds the thru delay back for the filter and training signal: 100 + 25 =
                // 125 ps.
                fDelay = cableDelayS + thru_delay;
                //above cableDelayS is same as in type-a, mid adaptor is zero same as having maching network in type-c
                #endregion

                #region calculate filters with via fDelay

                #region make filters, with values determined by above
                // write out the generated filter number to be controlled in MTN
                //FilterS11datats  filterda
                double filterR21dataTs;
                double DelayCompensateT;
                //fStopExtrapTx => Fss   cableplusCableDelayTx => fDelay   freqOut =>  Freq_step

                SetupFilterCorrelator_Transmission_Thru(fDelay, Fss, Freq_step, out filterR21dataTs, out DelayCompensateT);
                // The correlator has Add points so that it spans the extended data.
                DoubleComplex[] filterRDC = new DoubleComplex[Add];
                //                                                    1.0 / freqOut => inv_freq_step
                MakeFilterCorrelator(filterR21dataTs, Fss, inv_Freq_step, filterRDC);
                writeBuffer("FilterCorrelator_" + strDebugLabel, filterRDC);
                #endregion

                #region make training signal / trim it 
                // Create training signal
                DoubleComplex[] trainingSignalT = new DoubleComplex[Add];
                // Truncate training signal based on OverRange frequencies
                List<DoubleComplex> trimmed_trainingSignalT = new List<DoubleComplex>(countPoints);
                // The training signal is built at the full extended length and also trimmed to
                // countPoints using the over-range and fitting-zone counts.
                MakeOverRangeTrainingSignal(fDelay, neFreq, OverRangeBefore_thru, OverRangeAfter_thru, FittingZoneBefore_thru, FittingZoneAfter_thru, trainingSignalT, trimmed_trainingSignalT);
                // lets get some data out
                writeBuffer("trainingSignalT_" + strDebugLabel, trainingSignalT);
                writeBuffer("trimmed_trainingSignalT_" + strDebugLabel, trimmed_trainingSignalT);

                #endregion

                #region phase localize (convolve) training signal to neFreq

                #region convolved_trainingSignalT
                List<DoubleComplex> convolved_trainingSignalT = new List<DoubleComplex>(countPoints);
                // Convolving the known training signal with the same filter shows what the
                // filtering does to an ideal signal with delay fDelay.
                convolved_trainingSignalT = PhaseLocalizeData(trainingSignalT, filterRDC, DelayCompensateT, countPoints, OverRangeBefore_thru, OverRangeAfter_thru);
                writeBuffer("convolved_trainingSignalT_" + strDebugLabel, convolved_trainingSignalT);

                #endregion
                #region Syx_convolved_T
                List<DoubleComplex> Syx_convolved_T = new List<DoubleComplex>(countPoints);
                ForceOverRangeLowAmp = true;
                ForceOverRangeHighAmp = true;
                // This overload extends syx_thru itself, with forced low and high over-range
                // amplitude, before filtering.
                Syx_convolved_T = PhaseLocalizeData(syx_thru, neFreq, ForceOverRangeLowAmp, ForceOverRangeHighAmp, filterRDC, DelayCompensateT, OverRangeBefore_thru, OverRangeAfter_thru, FittingZoneBefore_thru, FittingZoneAfter_thru);

                writeBuffer("Syx_convolved_" + strDebugLabel, Syx_convolved_T);
                #endregion

                #region Syx_convolved_T_Ts
                // ApplyTrainingSignalRatio corrects Syx_convolved_T in place from the trimmed and
                // convolved training signals, so it must run after both convolutions.
                ApplyTrainingSignalRatio(trimmed_trainingSignalT, convolved_trainingSignalT, ref Syx_convolved_T);
                writeBuffer("Syx_convolved_trained_" + strDebugLabel, Syx_convolved_T);
                #endregion


                #region SyxResult
                // Dividing by thru_GammaX removes the thru model element by element; DoSquareRoot
                // then receives half the fixture delay.
                List<DoubleComplex> SyxResult = new List<DoubleComplex>(countPoints);
                // unknown is the result of the convolution.  12 is free of decon 
                // insertion loss
                SyxResult = ListDivide(Syx_convolved_T, thru_GammaX);  //unknown denotes an as yet unknown 
                writeBuffer("Thru_SyxBeforeDoSquareRoot_" + strDebugLabel, SyxResult);

                //unknown= sqrt(ktestrefl.unknown)
                Syx_fixture_thru = DoSquareRoot(SyxResult, neFreq, cableDelayS / 2);
                writeBuffer("Thru_SyxAfterDoSquareRoot_" + strDebugLabel, Syx_fixture_thru);
                #endregion

                #endregion
                #region Sxy_convolved_T

                List<DoubleComplex> Sxy_convolved_T = new List<DoubleComplex>(countPoints);
                ForceOverRangeLowAmp = true;
                ForceOverRangeHighAmp = true;
                // The reverse direction uses the same filter, compensation and sizes as the
                // forward one.
                Sxy_convolved_T = PhaseLocalizeData(sxy_thru, neFreq, ForceOverRangeLowAmp, ForceOverRangeHighAmp, filterRDC, DelayCompensateT, OverRangeBefore_thru, OverRangeAfter_thru, FittingZoneBefore_thru, FittingZoneAfter_thru);
                writeBuffer("Sxy_convolved_" + strDebugLabel, Sxy_convolved_T);

                #endregion

                #region Sxy_convolved_T_Ts

                // Same training-signal correction, reusing the forward direction's training
                // arrays.
                ApplyTrainingSignalRatio(trimmed_trainingSignalT, convolved_trainingSignalT, ref Sxy_convolved_T);
                writeBuffer("Sxy_convolved_trained_" + strDebugLabel, Sxy_convolved_T);
                #endregion

                #region Thru_SxyResult
                // The reverse result is likewise divided by thru_GammaX and square-rooted with the
                // same half delay.
                List<DoubleComplex> Thru_SxyResult = new List<DoubleComplex>(countPoints);
                // unknown is the result of the convolution.  12 is free of decon         i
                // insertion loss
                Thru_SxyResult = ListDivide(Sxy_convolved_T, thru_GammaX);  //unknown denotes an as yet unknown 
                writeBuffer("Thru_SxyBeforeDoSquareRoot_" + strDebugLabel, Thru_SxyResult);

                //unknown= sqrt(ktestrefl.unknown)
                Sxy_fixture_thru = DoSquareRoot(Thru_SxyResult, neFreq, cableDelayS / 2);
                writeBuffer("Thru_SxyAfterDoSquareRoot_" + strDebugLabel, Sxy_fixture_thru);


                #endregion


                #endregion calculate filters with via fDelay
            }
            catch
            {
                // Any failure becomes a CalException with only this fixed message.
                throw new CalException("BaseCal.NE Type D Transmission FEXT Thru Exception");
            }

        }


        /// <summary>
        /// Estimates fixture transmission from one reflect measurement. It sizes the over-range
        /// from the data's weighted halves, sets the one-way fixture delay and extends the data. It
        /// then builds a correlator filter scaled by the data-to-model magnitude at mid-band,
        /// applies the training-signal ratio, divides by refl_GammaX and takes the square root.
        /// testZ_refl hands the extended data back to the caller for reuse.
        /// </summary>
        private void NE_TypeD_TransmissionFEXT_Reflection(
List<FloatComplex> sxx_refl,    //actully smx_thru,
List<DoubleComplex> refl_GammaX,
out List<DoubleComplex> Syx_fixture_refl, // fixture
out DoubleComplex[] testZ_refl,
List<Double> neFreq,
PhaseLocalizedReflectCtrlType reflect_processing_control,
double user_fixture_delay,
double port_fixture_delay,
double refl_delay,
out int OverRangeBefore_sxx_refl,
out int OverRangeAfter_sxx_refl,
out double pTotalFixture,
string strDebugLabel)
        {
            try
            {
                // countPoints comes from sxx_refl; neFreq and refl_GammaX must cover at least that
                // many points.
                int countPoints = sxx_refl.Count;
                int idx, Add;
                double upperFreq = neFreq[countPoints - 1];
                double Fes, Fss, cableDelayS, cableDelayTx, Freq_step, inv_Freq_step;
                bool periodicSignal, phaseUnwrap, ForceOverRangeLowAmp = true, ForceOverRangeHighAmp = true;

                Freq_step = (neFreq[countPoints - 1] - neFreq[0]) / (countPoints - 1); // any two adjacent frequency points distance
                inv_Freq_step = 1 / Freq_step;

                #region Calculate FittingZone and OverRange

                // Calculate symmetric freq range values at low and high - used to determine fitting zone

                double neFreqCenter = (neFreq[0] + neFreq[countPoints - 1]) / 2;
                // idxsxxipoint is the grid index findFreq returns for the mid-band frequency, for
                // example 6 GHz, index 100, on a 1–11 GHz grid of 201 points; it picks the point
                // that scales the filter.
                int idxsxxipoint;
                //convert the freq at index j = (low+high)/2
                idxsxxipoint = findFreq(neFreqCenter, ref neFreq);

                double low_forSxx, high_forSxx;
                // There is only one direction here, so lowSxx and highSxx are plain copies and the
                // two debug rows are identical.
                CalculateWeightedAverageHalves(sxx_refl, neFreq, out low_forSxx, out high_forSxx);
                double lowSxx = low_forSxx;
                double highSxx = high_forSxx;
                DoubleComplex[] XL_XH_sxx_avg = new DoubleComplex[2]; //X is placeholder
                XL_XH_sxx_avg[0] = new DoubleComplex(low_forSxx, high_forSxx);
                XL_XH_sxx_avg[1] = new DoubleComplex(lowSxx, highSxx);
                writeBuffer("XL_XH_sxx_avg_" + strDebugLabel, XL_XH_sxx_avg);

                // Calculate OverRange frequency ranges for training signal - apply mult_before/after
                double overmult_before, overmult_after;
                CalculateOverRangeMultBeforeAfter(lowSxx, highSxx, out overmult_before, out overmult_after);
                // Truncated as in the thru pass; these counts go back to the caller, which reuses
                // them to size its own fixture filters.
                OverRangeBefore_sxx_refl = (int)(overmult_before * countPoints); //k
                OverRangeAfter_sxx_refl = (int)(overmult_after * countPoints);  //m

                double fittingzmult_before, fittingzmult_after;
                CalculateFittingZoneMultBeforeAfter(lowSxx, highSxx, out fittingzmult_before, out fittingzmult_after);
                // Fitting-zone counts stay local to this pass and are rounded.
                int FittingZoneBefore_sxx_refl = (int)Math.Round(fittingzmult_before * countPoints);
                int FittingZoneAfter_sxx_refl = (int)Math.Round(fittingzmult_after * countPoints);

                DoubleComplex[] mulCoefOverRangeOverFitting = new DoubleComplex[2]; //X is placeholder
                mulCoefOverRangeOverFitting[0] = new DoubleComplex(overmult_before, overmult_after);
                mulCoefOverRangeOverFitting[1] = new DoubleComplex(fittingzmult_before, fittingzmult_after);
                writeBuffer("OverRange_FittingZone_MultBeforeAfter_" + strDebugLabel, mulCoefOverRangeOverFitting);

                int OverRangeBeforeAfter_sxx_refl = OverRangeBefore_sxx_refl + OverRangeAfter_sxx_refl;
                // Add is the extended length and also the length of testZ_refl returned to the
                // caller.
                Add = countPoints + OverRangeBeforeAfter_sxx_refl;
                // to the left of S21, to the right of S12, by above, can be considered more independent to the left-overs parameers
                //OverRangeDataW
                #endregion
                // fequ = xupper * (count + OverRange/2)/count
                Fes = upperFreq * (countPoints + OverRangeBeforeAfter_sxx_refl / 2.0) / countPoints; //m values
                Fss = 2 * Fes; //n

                #region calculate DelayS Final reflection path delay
                // Port control takes port_fixture_delay unchanged and ignores both the measured
                // phase and user_fixture_delay.
                if (reflect_processing_control.Equals(PhaseLocalizedReflectCtrlType.Port))
                {
                    cableDelayS = port_fixture_delay;
                }
                else
                {
                    //change user_fixture_delay to local cableDelayS=user_fixture_delay
                    if (user_fixture_delay.Equals(0))
                    {
                        // Auto detection fits the unwrapped reflection phase with periodicSignal
                        // false.
                        List<double> tmp_sxxKPha = new List<double>();
                        for (idx = 0; idx < countPoints; idx++)
                        {
                            tmp_sxxKPha.Add(NMathFunctions.Arg(sxx_refl[idx]));
                        }
                        List<double> sxxKPha_unwrapd = unwrap(tmp_sxxKPha, Math.PI);
                        periodicSignal = false;
                        double sxxDelay = GetAutoDelay(neFreq, sxxKPha_unwrapd, periodicSignal);
                        // The fitted delay is a round trip, so it is halved: a 150 ps fit gives 75
                        // ps.
                        sxxDelay = sxxDelay / 2;
                        DoubleComplex[] AutoDelay_Sxx = new DoubleComplex[1]; //X is placeholder
                        AutoDelay_Sxx[0] = new DoubleComplex(sxxDelay, sxxDelay);
                        writeBuffer("AutoDelay_Sxx_" + strDebugLabel, AutoDelay_Sxx);
                        // Removing the standard's one-way delay leaves the fixture: 75 − 50 = 25
                        // ps.
                        cableDelayS = sxxDelay - refl_delay;
                    }
                    else
                    {
                        // A manual value is treated as a round trip and halved.
                        cableDelayS = user_fixture_delay / 2; //user selected manual
                    }
                }
                // The one-way fixture delay is returned to the caller as its total fixture value.
                pTotalFixture = cableDelayS;  //convert Cable1Levels var to totalFixture

                #endregion

                #region extrapolate reflection data over range
                testZ_refl = new DoubleComplex[Add];
                ForceOverRangeLowAmp = true;
                phaseUnwrap = true;
                ForceOverRangeHighAmp = true;
                periodicSignal = true;
                // testZ_refl is filled with sxx_refl extended by the before and after over-range
                // points, fitted over the fitting zones with phase unwrapping and forced low and
                // high amplitudes.
                MakeOverRangeData(sxx_refl, neFreq, ForceOverRangeLowAmp, ForceOverRangeHighAmp, phaseUnwrap, periodicSignal, OverRangeBefore_sxx_refl, OverRangeAfter_sxx_refl, FittingZoneBefore_sxx_refl, FittingZoneAfter_sxx_refl, testZ_refl);
                writeBuffer("Reflect_SxxwithExtrapOverrange_" + strDebugLabel, testZ_refl);
                #endregion

                #region calc (use) filters with via fDelay



                #region make filters
                // write out the generated filter number to be controlled in MTN
                //FilterS11datats  filter
                double filterdata;
                double DelayCompensateR;
                //fStopExtrapTx => Fss   cableplusCableDelayTx => fDelay   freqOut =>  Freq_step
                cableDelayTx = 2 * cableDelayS + 2 * refl_delay;
                // The index into testZ_refl is shifted by OverRangeBefore because the extended
                // array starts with the before points; with 20 before and mid-index 100, element
                // 120 is compared with refl_GammaX[100].
                SetupFilterCorrelator_Transmission_Reflection(cableDelayTx, Fss, Freq_step, NMathFunctions.Abs(testZ_refl[OverRangeBefore_sxx_refl + idxsxxipoint] / refl_GammaX[idxsxxipoint]), out filterdata, out DelayCompensateR);
                // The filter length matches the extended data.
                DoubleComplex[] filterRDC = new DoubleComplex[Add];
                //                                                    1.0 / freqOut => inv_freq_step
                MakeFilterCorrelator(filterdata, Fss, inv_Freq_step, filterRDC);
                writeBuffer("FilterCorrelator_" + strDebugLabel, filterRDC);
                #endregion

                #region  make training signal
                // Create training signal
                DoubleComplex[] trainingSignalT = new DoubleComplex[Add];
                // Truncate training signal based on OverRange frequencies
                List<DoubleComplex> trimmed_trainingSignalT = new List<DoubleComplex>(countPoints);
                // The training signal uses the same round-trip delay as the filter.
                MakeOverRangeTrainingSignal(cableDelayTx, neFreq, OverRangeBefore_sxx_refl, OverRangeAfter_sxx_refl, FittingZoneBefore_sxx_refl, FittingZoneAfter_sxx_refl, trainingSignalT, trimmed_trainingSignalT);
                writeBuffer("trainingSignalT_" + strDebugLabel, trainingSignalT);
                writeBuffer("trimmed_trainingSignalT_" + strDebugLabel, trimmed_trainingSignalT);
                #endregion
                #region phase localize (convolve) training signal to neFreq


                #region convolved_trainingSignalT             // set before after point same as in thru, same is for filter: same way for type-c  so thus OverRangeBefore_Tx, OverRangeAfter_Tx
                List<DoubleComplex> convolved_trainingSignalT = new List<DoubleComplex>(countPoints);
                // The training signal is localized with the same filter, compensation and
                // over-range counts as the data, so the two can be compared point by point.
                convolved_trainingSignalT = PhaseLocalizeData(trainingSignalT, filterRDC, DelayCompensateR, countPoints, OverRangeBefore_sxx_refl, OverRangeAfter_sxx_refl);
                writeBuffer("convolved_trainingSignalT_" + strDebugLabel, convolved_trainingSignalT);

                #endregion
                #region Syx_convolved_T

                List<DoubleComplex> Syx_convolved_T = new List<DoubleComplex>(countPoints);
                // The extended array testZ_refl is filtered here, not sxx_refl; this overload
                // takes data that is already extended.
                Syx_convolved_T = PhaseLocalizeData(testZ_refl, filterRDC, DelayCompensateR, countPoints, OverRangeBefore_sxx_refl, OverRangeAfter_sxx_refl);
                writeBuffer("Syx_convolved_" + strDebugLabel, Syx_convolved_T);

                #endregion

                #region Syx_convolved_T_Ts
                // The training-signal ratio correction is applied in place after both
                // convolutions.
                ApplyTrainingSignalRatio(trimmed_trainingSignalT, convolved_trainingSignalT, ref Syx_convolved_T);
                writeBuffer("Syx_convolved_trained_" + strDebugLabel, Syx_convolved_T);


                #endregion

                #region SyxResult
                // Dividing by refl_GammaX removes the reflect standard's own response element by
                // element.
                List<DoubleComplex> SyxResult = new List<DoubleComplex>(countPoints);
                // unknown is the result of the convolution.  12 is free of decon 
                // insertion loss
                SyxResult = ListDivide(Syx_convolved_T, refl_GammaX);  //unknown denotes an as yet unknown 
                writeBuffer("Reflect_SxxBeforeDoSquareRoot_" + strDebugLabel, SyxResult);

                //unknown= sqrt(ktestrefl.unknown)
                Syx_fixture_refl = new List<DoubleComplex>(countPoints);
                // DoSquareRoot receives the full one-way delay here, whereas the thru pass gives
                // it half of its delay; its result replaces the list allocated just above.
                Syx_fixture_refl = DoSquareRoot(SyxResult, neFreq, cableDelayS);
                writeBuffer("Reflect_SxxAfterDoSquareRoot_" + strDebugLabel, Syx_fixture_refl);
                #endregion
                #endregion
                #endregion
            }
            catch
            {
                // Any failure becomes a CalException with only this fixed message.
                throw new CalException("BaseCal.NE Type D Transmission FEXT Reflection Exception");
            }
        }
    }




}
