/*
 * Applies flex calibration corrections to selected S-parameter responses, and provides setup
 * helpers for the error-term machinery of the partial BaseCal class. PerformFlexCorrection_2 reads
 * a true/false selection for S11, S12, S21 and S22 and works out the start index and point count
 * from the channel access point. It then picks a full 12-term correction, or a mix of one-port,
 * one-path two-port and transmission corrections; RunSingleParamCorrections does the same for up
 * to four ports from a list. Inputs reach the correction routines through shared fields
 * (Snnr/Snnc, Smnr/Smnc, CalPort), which are set just before each call. The other methods test
 * whether a port's load standard is ideal, allocate NMath complex vectors, gather factory error
 * terms for setupRFFactoryCorrection, copy OCX coefficients into middle-tier tables and standards,
 * and assign EDE quad index constants.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Base calibration class. Defines all methods and properties used in any RF and PD calibration.
    /// </summary>
    public partial class BaseCal
    {

        #region Flex Cal Selection
        /// <summary>
        /// Runs a correction for each response named in notDoneParams, across up to four ports.
        /// Membership is tested with Contains, so the order of the list and any duplicates make no
        /// difference, and an empty list runs nothing. Any exception from the steps below comes
        /// back as a CalException naming this method, with no inner exception attached.
        /// </summary>
        private void RunSingleParamCorrections(List<ResponseEnum> notDoneParams, int myStart, int myPts)
        {
            try
            {
                bool hasS11 = false, hasS22 = false, hasS33 = false, hasS44 = false;
                bool hasS12 = false, hasS21 = false, hasS13 = false, hasS31 = false;
                bool hasS14 = false, hasS41 = false, hasS23 = false, hasS32 = false;
                bool hasS24 = false, hasS42 = false, hasS34 = false, hasS43 = false;

                hasS11 = notDoneParams.Contains(ResponseEnum.S11_VCTR);
                hasS12 = notDoneParams.Contains(ResponseEnum.S12_VCTR);
                hasS13 = notDoneParams.Contains(ResponseEnum.S13_VCTR);
                hasS14 = notDoneParams.Contains(ResponseEnum.S14_VCTR);
                hasS21 = notDoneParams.Contains(ResponseEnum.S21_VCTR);
                hasS22 = notDoneParams.Contains(ResponseEnum.S22_VCTR);
                hasS23 = notDoneParams.Contains(ResponseEnum.S23_VCTR);
                hasS24 = notDoneParams.Contains(ResponseEnum.S24_VCTR);
                hasS31 = notDoneParams.Contains(ResponseEnum.S31_VCTR);
                hasS32 = notDoneParams.Contains(ResponseEnum.S32_VCTR);
                hasS33 = notDoneParams.Contains(ResponseEnum.S33_VCTR);
                hasS34 = notDoneParams.Contains(ResponseEnum.S34_VCTR);
                hasS41 = notDoneParams.Contains(ResponseEnum.S41_VCTR);
                hasS42 = notDoneParams.Contains(ResponseEnum.S42_VCTR);
                hasS43 = notDoneParams.Contains(ResponseEnum.S43_VCTR);
                hasS44 = notDoneParams.Contains(ResponseEnum.S44_VCTR);
                //
                // each calculation is called progressively
                //
                if (hasS11) { Snnr = S11r; Snnc = S11c; rf_1P_correction(1, myStart, myPts); }
                // Reflection corrections come first, port 1 through 4. Each copies that port's own
                // array pair into Snnr/Snnc and passes the port number, so S33 runs
                // rf_1P_correction(3, myStart, myPts) on S33r/S33c.
                if (hasS22) { Snnr = S22r; Snnc = S22c; rf_1P_correction(2, myStart, myPts); }
                if (hasS33) { Snnr = S33r; Snnc = S33c; rf_1P_correction(3, myStart, myPts); }
                if (hasS44) { Snnr = S44r; Snnc = S44c; rf_1P_correction(4, myStart, myPts); }

                // Transmission terms follow in pair order 12, 21, 13, 31, 14, 41, 23, 32, 24, 42,
                // 34, 43. For each pair, CalPort is set and init_Quad and init_Quad_SP run with it
                // before Smnr/Smnc are taken from Sxyr/Sxyc. The init calls therefore precede the
                // read of the pair fields.
                if (hasS12) { CalPort = CalPort.Port12; init_Quad(CalPort); init_Quad_SP(CalPort); Smnr = Sxyr; Smnc = Sxyc; rf_TransFreq_correction_q(CalType.S12_OVER, myStart, myPts); }
                // The reverse direction of a pair repeats the same CalPort and init calls, but
                // takes Syxr/Syxc and the S21_OVER type. For example, S31 sets Port13 and runs
                // S21_OVER on the Syx pair.
                if (hasS21) { CalPort = CalPort.Port12; init_Quad(CalPort); init_Quad_SP(CalPort); Smnr = Syxr; Smnc = Syxc; rf_TransFreq_correction_q(CalType.S21_OVER, myStart, myPts); }
                // Pairs beyond ports 1-2 use the same S12_OVER and S21_OVER types as S12 and S21.
                // Only the CalPort handed to the init calls differs from one pair to the next.
                if (hasS13) { CalPort = CalPort.Port13; init_Quad(CalPort); init_Quad_SP(CalPort); Smnr = Sxyr; Smnc = Sxyc; rf_TransFreq_correction_q(CalType.S12_OVER, myStart, myPts); }
                if (hasS31) { CalPort = CalPort.Port13; init_Quad(CalPort); init_Quad_SP(CalPort); Smnr = Syxr; Smnc = Syxc; rf_TransFreq_correction_q(CalType.S21_OVER, myStart, myPts); }
                if (hasS14) { CalPort = CalPort.Port14; init_Quad(CalPort); init_Quad_SP(CalPort); Smnr = Sxyr; Smnc = Sxyc; rf_TransFreq_correction_q(CalType.S12_OVER, myStart, myPts); }
                if (hasS41) { CalPort = CalPort.Port14; init_Quad(CalPort); init_Quad_SP(CalPort); Smnr = Syxr; Smnc = Syxc; rf_TransFreq_correction_q(CalType.S21_OVER, myStart, myPts); }
                if (hasS23) { CalPort = CalPort.Port23; init_Quad(CalPort); init_Quad_SP(CalPort); Smnr = Sxyr; Smnc = Sxyc; rf_TransFreq_correction_q(CalType.S12_OVER, myStart, myPts); }
                if (hasS32) { CalPort = CalPort.Port23; init_Quad(CalPort); init_Quad_SP(CalPort); Smnr = Syxr; Smnc = Syxc; rf_TransFreq_correction_q(CalType.S21_OVER, myStart, myPts); }
                if (hasS24) { CalPort = CalPort.Port24; init_Quad(CalPort); init_Quad_SP(CalPort); Smnr = Sxyr; Smnc = Sxyc; rf_TransFreq_correction_q(CalType.S12_OVER, myStart, myPts); }
                if (hasS42) { CalPort = CalPort.Port24; init_Quad(CalPort); init_Quad_SP(CalPort); Smnr = Syxr; Smnc = Syxc; rf_TransFreq_correction_q(CalType.S21_OVER, myStart, myPts); }
                if (hasS34) { CalPort = CalPort.Port34; init_Quad(CalPort); init_Quad_SP(CalPort); Smnr = Sxyr; Smnc = Sxyc; rf_TransFreq_correction_q(CalType.S12_OVER, myStart, myPts); }
                if (hasS43) { CalPort = CalPort.Port34; init_Quad(CalPort); init_Quad_SP(CalPort); Smnr = Syxr; Smnc = Syxc; rf_TransFreq_correction_q(CalType.S21_OVER, myStart, myPts); }

            }
            catch
            {
                // Replaces whatever was thrown in the try block with this fixed message.
                throw new CalException("BaseCal.Flex Cal Correction Error: runSingleParamCorrections");
            }
        }

        /// <summary>
        /// Reports whether every value in the selection is true. The keys are copied into a list,
        /// and each value is looked up by index up to Count, without stopping at the first false.
        /// An empty dictionary yields true; a null one fails inside the try and comes back as a
        /// CalException.
        /// </summary>
        private bool allTrue(IDictionary<ResponseEnum, bool> myFlexCalSelection)
        {
            try
            {
                bool everyoneIsTrue = true;
                List<ResponseEnum> MyKeys = new List<ResponseEnum>(myFlexCalSelection.Keys);

                for (int p = 0; p < myFlexCalSelection.Count; p++)
                {
                    if (!myFlexCalSelection[MyKeys[p]])
                        everyoneIsTrue = false;
                }
                return everyoneIsTrue;
            }
            catch
            {
                throw new CalException("BaseCal.Flex Cal Correction Error: allTrue");
            }
        }
        /// <summary>
        /// Applies the corrections for the selected combination of two port responses.
        /// </summary>
        /// <param name="myFlexCalSelection"></param>
        public void PerformFlexCorrection_2(IDictionary<ResponseEnum, bool> myFlexCalSelection)
        {
            // Picks a correction from the S11/S12/S21/S22 flags. The range is set first: start 0
            // and NAppPoints points when channelAccessPoint is null. Otherwise
            // PerformCorrectionInit runs, the start index is read from PostProcessingParam, and
            // the point count comes from the first matching mode below.
            try
            {
                int myStart = 0;
                int myStop = NAppPoints;
                int myPts = NAppPoints;
                if (channelAccessPoint != null)
                {
                    PerformCorrectionInit();
                    myStart = channelAccessPoint.PostProcessingParam.StartIndex;
                    myStop = channelAccessPoint.PostProcessingParam.StopIndex;

                    // for pd applications
                    if (channelAccessPoint.IsCProfileDigitizerMode)
                    {
                        // Digitizer mode takes the display point count rather than the total.
                        myPts = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                    }
                    else if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.SweepPower)
                    {
                        myPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                        // In a power sweep, every entry of m_freqMap from 0 to m_AppNumberPoints-1
                        // receives the same PwrSwpFreqIndex, so all points map to one frequency
                        // index. m_freqMap must hold at least m_AppNumberPoints entries.
                        for (int p = 0; p < m_AppNumberPoints; p++)
                        {
                            m_freqMap[p] = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                        }
                    }
                    else if (channelAccessPoint.CwMode.IsCwOn)
                    {
                        myPts = channelAccessPoint.CwMode.NumPoints;
                        // CW mode overrides the start index read above with 0.
                        myStart = 0;
                    }
                    else if (channelAccessPoint.PostProcessingParam.ApplicationNumPoints <= NPoints)
                    {
                        // for all RF application
                        myPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    }
                    else
                    {
                        // Reached when ApplicationNumPoints exceeds NPoints, for example 801
                        // against 401. The outer catch replaces this message with its own generic
                        // one.
                        throw new CalException("BaseCal.PerformFlexCorrection: Problem in cal class - App Points > cal points");
                    }
                }

                // The dictionary indexer throws if any of these four keys is absent, and the catch
                // turns that into a CalException. Any other keys in the selection are ignored.
                bool hasS11 = myFlexCalSelection[ResponseEnum.S11_VCTR];
                bool hasS12 = myFlexCalSelection[ResponseEnum.S12_VCTR];
                bool hasS21 = myFlexCalSelection[ResponseEnum.S21_VCTR];
                bool hasS22 = myFlexCalSelection[ResponseEnum.S22_VCTR];

                // combination of all four

                if (hasS11 && hasS12 && hasS21 && hasS22)
                {
                    // With all four selected, the full 12-term correction handles the whole
                    // two-port and nothing else runs.
                    rf_12_term_correction(myStart, myPts);
                    return;
                }

                // combination of three, missing S22:
                if (hasS11 && hasS12 && hasS21 && !hasS22)
                {
                    // S11 with S21 goes through the one-path two-port type A, fed S11 as the
                    // reflection pair and S21 as the transmission pair. S12 is then corrected
                    // separately as a transmission-only term.
                    Snnr = S11r; Snnc = S11c; Smnr = S21r; Smnc = S21c;
                    rf_1P2P_correction(CalType.ONE_TWO_PORT_A, myStart, myPts);

                    Smnr = S12r; Smnc = S12c;
                    rf_TransFreq_correction(CalType.S12_OVER, myStart, myPts);

                    return;
                }

                // combination of three, missing S21:
                if (hasS11 && hasS12 && !hasS21 && hasS22)
                {
                    // Type B mirrors type A from port 2: S22 is the reflection pair and S12 the
                    // transmission pair. S11 is left to the one-port correction on port 1.
                    Snnr = S22r; Snnc = S22c; Smnr = S12r; Smnc = S12c;
                    rf_1P2P_correction(CalType.ONE_TWO_PORT_B, myStart, myPts);

                    Snnr = S11r; Snnc = S11c;
                    rf_1P_correction(1, myStart, myPts);

                    return;
                }

                // combination of three, missing S12:
                if (hasS11 && !hasS12 && hasS21 && hasS22)
                {
                    // Example: the selection {S11 true, S12 false, S21 true, S22 true} lands here.
                    // It gives type A on S11/S21, then the one-port correction on port 2 with S22.
                    Snnr = S11r; Snnc = S11c; Smnr = S21r; Smnc = S21c;
                    rf_1P2P_correction(CalType.ONE_TWO_PORT_A, myStart, myPts);
                    Snnr = S22r; Snnc = S22c;
                    rf_1P_correction(2, myStart, myPts);
                    return;
                }

                // combination of three, missing S11:

                if (!hasS11 && hasS12 && hasS21 && hasS22)
                {
                    // Without S11, port 2's type B covers S22/S12, and S21 is corrected on its own
                    // as a transmission term.
                    Snnr = S22r; Snnc = S22c; Smnr = S12r; Smnc = S12c;
                    rf_1P2P_correction(CalType.ONE_TWO_PORT_B, myStart, myPts);
                    Smnr = S21r; Smnc = S21c;
                    rf_TransFreq_correction(CalType.S21_OVER, myStart, myPts);
                    return;
                }


                // combination of two S11 and S12
                if (hasS11 && hasS12 && !hasS21 && !hasS22)
                {
                    // S12 does not pair with S11 in a one-path call: type A pairings in this
                    // method use S21, and type B pairs S12 with S22. So S11 gets a plain one-port
                    // correction and S12 a transmission-only one.
                    Snnr = S11r; Snnc = S11c;
                    rf_1P_correction(1, myStart, myPts);
                    Smnr = S12r; Smnc = S12c;
                    rf_TransFreq_correction(CalType.S12_OVER, myStart, myPts);
                    return;
                }

                // combination of two S11 and S21
                if (hasS11 && !hasS12 && hasS21 && !hasS22)
                {
                    // These are exactly the inputs type A takes, so one call covers both.
                    Snnr = S11r; Snnc = S11c; Smnr = S21r; Smnc = S21c;
                    rf_1P2P_correction(CalType.ONE_TWO_PORT_A, myStart, myPts);
                    return;
                }

                // combination of two S11 and S22
                if (hasS11 && !hasS12 && !hasS21 && hasS22)
                {
                    // Two reflections with no transmission give two independent one-port
                    // corrections, port 1 then port 2, with Snnr/Snnc reloaded between them.
                    Snnr = S11r; Snnc = S11c;
                    rf_1P_correction(1, myStart, myPts);
                    Snnr = S22r; Snnc = S22c;
                    rf_1P_correction(2, myStart, myPts);
                    return;
                }

                // combination of two S12 and S21
                if (!hasS11 && hasS12 && hasS21 && !hasS22)
                {
                    // With only the two transmission terms, each gets a transmission-only
                    // correction, S21 before S12, and Smnr/Smnc are reloaded between the calls.
                    Smnr = S21r; Smnc = S21c;
                    rf_TransFreq_correction(CalType.S21_OVER, myStart, myPts);
                    Smnr = S12r; Smnc = S12c;
                    rf_TransFreq_correction(CalType.S12_OVER, myStart, myPts);
                    return;
                }
                // combination of two S12 and S22
                if (!hasS11 && hasS12 && !hasS21 && hasS22)
                {
                    // These are exactly the inputs type B takes, so one call covers both.
                    Snnr = S22r; Snnc = S22c; Smnr = S12r; Smnc = S12c;
                    rf_1P2P_correction(CalType.ONE_TWO_PORT_B, myStart, myPts);
                    return;
                }

                // combination of two S21 and S22
                if (!hasS11 && !hasS12 && hasS21 && hasS22)
                {
                    // S21 is not paired with S22 here, since the one-path pairing for S22 in this
                    // method uses S12. Each is corrected on its own.
                    Smnr = S21r; Smnc = S21c;
                    rf_TransFreq_correction(CalType.S21_OVER, myStart, myPts);
                    Snnr = S22r; Snnc = S22c;
                    rf_1P_correction(2, myStart, myPts);
                    return;
                }

                // corrections with single parameters

                // s11 only
                if (hasS11 && !hasS12 && !hasS21 && !hasS22)
                {
                    // A single selection maps to one call. Reflections go to rf_1P_correction with
                    // their port number; transmissions go to rf_TransFreq_correction with the
                    // matching _OVER type.
                    Snnr = S11r; Snnc = S11c;
                    rf_1P_correction(1, myStart, myPts);
                    return;
                }
                // s22 only
                if (!hasS11 && !hasS12 && !hasS21 && hasS22)
                {
                    Snnr = S22r; Snnc = S22c;
                    rf_1P_correction(2, myStart, myPts);
                    return;
                }
                // s21 only
                if (!hasS11 && !hasS12 && hasS21 && !hasS22)
                {
                    Smnr = S21r; Smnc = S21c;
                    rf_TransFreq_correction(CalType.S21_OVER, myStart, myPts);
                    return;
                }
                // s12 only
                if (!hasS11 && hasS12 && !hasS21 && !hasS22)
                {
                    Smnr = S12r; Smnc = S12c;
                    rf_TransFreq_correction(CalType.S12_OVER, myStart, myPts);
                    return;
                }

                if (hasS11)
                {
                    Snnr = S11r; Snnc = S11c;
                    rf_1P_correction(1, myStart, myPts);
                }
                if (hasS12)
                {
                    Smnr = S12r; Smnc = S12c;
                    rf_TransFreq_correction(CalType.S12_OVER, myStart, myPts);
                }
                if (hasS21)
                {
                    Smnr = S21r; Smnc = S21c;
                    rf_TransFreq_correction(CalType.S21_OVER, myStart, myPts);
                }
                if (hasS22)
                {
                    Snnr = S22r; Snnc = S22c;
                    rf_1P_correction(2, myStart, myPts);
                }
            }
            catch
            {
                // Any failure above, including the point-count check, comes back with this single
                // message.
                throw new CalException("BaseCal.PerformFlexCorrection: Problem in cal class");
            }
        }
        #endregion

        /// <summary>
        /// Method that reviews all of the cal model parameters in the standards class and evaluates whether they are all
        /// zero (all must be zero to use a test load). The values are used on a port-by-port basis because the number of ports
        /// of the calibrated will not be known.
        /// </summary>
        /// <param name="port">The passed in port number is used to build the port string in the model parameter access calls.</param>
        /// <returns></returns>
        protected bool testLoadParamsZero(int port)
        {
            // Reads the model of the load standard named "L" plus the port number (port 2 reads
            // "L2"). Returns true only when the LZ-L3, CZ-C3 and LINELZ-LINEL3 groups are all
            // zero, RefImpedance and LOADRES both equal 50.0, and CoaxTwoPointFourV is not 1.
            bool testLoadAllZeros;

            double LZ = GetCalStandardModelParam("L" + port.ToString(), "LZ"); ;
            double L1 = GetCalStandardModelParam("L" + port.ToString(), "L1");
            double L2 = GetCalStandardModelParam("L" + port.ToString(), "L2");
            double L3 = GetCalStandardModelParam("L" + port.ToString(), "L3");

            bool testLoadAllTermEqualZero = false;
            // A sum of absolute values below double.Epsilon, the smallest positive double, can
            // only be exactly zero. So this holds only if all four terms are 0, and a single NaN
            // makes the comparison false.
            if ((Math.Abs(LZ) + Math.Abs(L1) + Math.Abs(L2) + Math.Abs(L3)) < double.Epsilon) testLoadAllTermEqualZero = true;

            // The C terms are read from the same "L" standard as the L terms above.
            double CZ = GetCalStandardModelParam("L" + port.ToString(), "CZ");
            double C1 = GetCalStandardModelParam("L" + port.ToString(), "C1");
            double C2 = GetCalStandardModelParam("L" + port.ToString(), "C2");
            double C3 = GetCalStandardModelParam("L" + port.ToString(), "C3");

            bool testLoadAllCapEqualZero = false;
            if ((Math.Abs(CZ) + Math.Abs(C1) + Math.Abs(C2) + Math.Abs(C3)) < double.Epsilon) testLoadAllCapEqualZero = true;


            double LINELZ = GetCalStandardModelParam("L" + port.ToString(), "LINELZ"); ;
            double LINEL1 = GetCalStandardModelParam("L" + port.ToString(), "LINEL1");
            double LINEL2 = GetCalStandardModelParam("L" + port.ToString(), "LINEL2");
            double LINEL3 = GetCalStandardModelParam("L" + port.ToString(), "LINEL3");

            bool testLoadAllTransEqualZero = false;
            if ((Math.Abs(LINELZ) + Math.Abs(LINEL1) + Math.Abs(LINEL2) + Math.Abs(LINEL3)) < double.Epsilon) testLoadAllTransEqualZero = true;

            double Res = GetCalStandardModelParam("L" + port.ToString(), "LOADRES");

            // make sure that the reference resistance is 50 ohm
            if ((RefImpedance != 50.0) || (Res != 50.0))
            {
                // The comparison is exact: a LOADRES of 49.99 or a RefImpedance of 75 gives false
                // here, whatever the other terms are.
                testLoadAllZeros = false;
            }
            // if the offset parameters are all zero, the load is True
            else if (testLoadAllTermEqualZero && testLoadAllCapEqualZero && testLoadAllTransEqualZero)
            {
                testLoadAllZeros = true;
            }
            else testLoadAllZeros = false;

            double test2 = 0.0;
            // This check runs last and can only turn a true result false. For example, a 50-ohm
            // load with all-zero terms still returns false when this value is 1.
            test2 = GetCalStandardModelParam("L" + port.ToString(), "CoaxTwoPointFourV");

            if (test2 == 1) testLoadAllZeros = false;

            return testLoadAllZeros;
        }

        /// <summary>
        /// creates a interpolation space for a batch error term method in the correction classes
        /// </summary>
        /// <param name="dcv"></param>
        /// <param name="size"></param>
        protected void setupSpace(out DoubleComplexVector dcv, int size)
        {
            // Allocates a new vector of the given length into the caller's out variable, replacing
            // whatever reference that variable held.
            dcv = new DoubleComplexVector(size);
        }

        /// <summary>
        /// creates a interpolation space for a batch error term method in the correction classes
        /// </summary>
        /// <param name="fcv"></param>
        /// <param name="size"></param>
        protected void setupSpace(out FloatComplexVector fcv, int size)
        {
            // Single-precision counterpart of the overload above.
            fcv = new FloatComplexVector(size);
        }

        /// <summary>
        /// creates a interpolation space for a batch error term method in the correction classes
        /// </summary>
        /// <param name="dcv"></param>
        /// <param name="size"></param>
        protected void setupPointers(out DoubleComplexVector[] dcv, int size)
        {
            // Creates only the array of size slots. No vectors are constructed, so each element
            // stays null until assigned.
            dcv = new DoubleComplexVector[size];
        }

        /// <summary>
        /// creates a interpolation space for a batch error term method in the correction classes
        /// </summary>
        /// <param name="fcv"></param>
        /// <param name="size"></param>
        protected void setupPointers(out FloatComplexVector[] fcv, int size)
        {
            // Float counterpart of the overload above; its elements likewise start unassigned.
            fcv = new FloatComplexVector[size];
        }

        /// <summary>
        /// set up in and out puts to be used in interpolation process
        /// </summary>
        public void setupSplineFunctions_originalResponse()
        {
            // Copies the first NPoints values of six factory error terms from
            // FactoryRFCalCoefficientsTable, plus NPoints frequencies from FreqAdj, into new lists
            // and hands them to setupRFFactoryCorrection. Each DataValue and FreqAdj must hold at
            // least NPoints entries. ChannelAccessPoint is used here without a null check.
            List<FloatComplex> s21_reflection_tracking = new List<FloatComplex>();
            for (int n = 0; n < NPoints; n++)
                s21_reflection_tracking.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.S21_REFLECTION_TRACKING].DataValue[n]);

            List<FloatComplex> s12_reflection_tracking = new List<FloatComplex>();
            for (int n = 0; n < NPoints; n++)
                s12_reflection_tracking.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.S12_REFLECTION_TRACKING].DataValue[n]);

            List<FloatComplex> s21_isolation = new List<FloatComplex>();
            for (int n = 0; n < NPoints; n++)
                s21_isolation.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.S21_ISOLATION].DataValue[n]);

            List<FloatComplex> s21_source_match = new List<FloatComplex>();
            for (int n = 0; n < NPoints; n++)
                s21_source_match.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.S21_SOURCE_MATCH].DataValue[n]);

            List<FloatComplex> s11_over_TRM_ZERO = new List<FloatComplex>();
            for (int n = 0; n < NPoints; n++)
                s11_over_TRM_ZERO.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.S11_OVER_TERM_ZERO].DataValue[n]);

            List<FloatComplex> s22_over_TRM_ZERO = new List<FloatComplex>();
            List<double> FreqAdjList = new List<double>();

            for (int n = 0; n < NPoints; n++)
            {
                // The frequency list is filled in the same loop as S22, so it ends with NPoints
                // entries that line up point for point with the term lists.
                s22_over_TRM_ZERO.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.S22_OVER_TERM_ZERO].DataValue[n]);
                FreqAdjList.Add(FreqAdj[n]);
            }

            // The argument order differs from the build order: frequencies, S21 reflection
            // tracking, S21 isolation, S21 source match, S12 reflection tracking, then the S11 and
            // S22 OVER_TERM_ZERO lists.
            setupRFFactoryCorrection(FreqAdjList, s21_reflection_tracking, s21_isolation, s21_source_match, s12_reflection_tracking,
                s11_over_TRM_ZERO, s22_over_TRM_ZERO);
        }

        /// <summary>
        /// set up in and out puts to be used in interpolation process
        /// </summary>
        public void setupSplineFunctions()
        {
            // Builds the same six term lists and frequency list as
            // setupSplineFunctions_originalResponse, adds S11_LOAD_MATCH and S22_SOURCE_MATCH, and
            // calls the nine-argument form of setupRFFactoryCorrection.
            List<FloatComplex> s21_reflection_tracking = new List<FloatComplex>();
            for (int n = 0; n < NPoints; n++)
                s21_reflection_tracking.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.S21_REFLECTION_TRACKING].DataValue[n]);

            List<FloatComplex> s12_reflection_tracking = new List<FloatComplex>();
            for (int n = 0; n < NPoints; n++)
                s12_reflection_tracking.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.S12_REFLECTION_TRACKING].DataValue[n]);

            List<FloatComplex> s21_isolation = new List<FloatComplex>();
            for (int n = 0; n < NPoints; n++)
                s21_isolation.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.S21_ISOLATION].DataValue[n]);

            List<FloatComplex> s21_source_match = new List<FloatComplex>();
            for (int n = 0; n < NPoints; n++)
                s21_source_match.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.S21_SOURCE_MATCH].DataValue[n]);

            List<FloatComplex> s11_over_TRM_ZERO = new List<FloatComplex>();
            for (int n = 0; n < NPoints; n++)
                s11_over_TRM_ZERO.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.S11_OVER_TERM_ZERO].DataValue[n]);

            List<FloatComplex> s22_over_TRM_ZERO = new List<FloatComplex>();
            List<double> FreqAdjList = new List<double>();

            for (int n = 0; n < NPoints; n++)
            {
                s22_over_TRM_ZERO.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.S22_OVER_TERM_ZERO].DataValue[n]);
                FreqAdjList.Add(FreqAdj[n]);
            }

            List<FloatComplex> s11_load_match = new List<FloatComplex>();
            for (int n = 0; n < NPoints; n++)
                s11_load_match.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.S11_LOAD_MATCH].DataValue[n]);

            List<FloatComplex> s22_source_match = new List<FloatComplex>();
            for (int n = 0; n < NPoints; n++)
                s22_source_match.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[ErrorTerms.S22_SOURCE_MATCH].DataValue[n]);

            // The two extra terms follow the six shared ones, S11 load match first and then S22
            // source match.
            setupRFFactoryCorrection(FreqAdjList, s21_reflection_tracking, s21_isolation, s21_source_match, s12_reflection_tracking,
                s11_over_TRM_ZERO, s22_over_TRM_ZERO, s11_load_match, s22_source_match);

        }

        /// <summary>
        /// copies ocx error terms into middle tier factory cal table
        /// </summary>
        public void copyOCXtoMTFactory()
        {
            // All work here happens only when ChannelAccessPoint is set. Twelve OCX coefficients
            // go into the factory table through copyTermFactory: slots 0-9 by literal index, and
            // the last two by the EP1L and EX12 index fields.
            if (ChannelAccessPoint != null)
            {
                this.copyTermFactory(OCX[0], ErrorTerms.S11_OVER_TERM_ZERO);
                this.copyTermFactory(OCX[1], ErrorTerms.S11_LOAD_MATCH);
                this.copyTermFactory(OCX[2], ErrorTerms.S21_REFLECTION_TRACKING);
                this.copyTermFactory(OCX[3], ErrorTerms.S21_SOURCE_MATCH);
                this.copyTermFactory(OCX[4], ErrorTerms.S12_LOAD_MATCH);
                this.copyTermFactory(OCX[5], ErrorTerms.S12_ISOLATION);
                this.copyTermFactory(OCX[6], ErrorTerms.S22_OVER_TERM_ZERO);
                this.copyTermFactory(OCX[7], ErrorTerms.S22_SOURCE_MATCH);
                this.copyTermFactory(OCX[8], ErrorTerms.S12_REFLECTION_TRACKING);
                this.copyTermFactory(OCX[9], ErrorTerms.S21_ISOLATION);
                this.copyTermFactory(OCX[EP1L], ErrorTerms.ES21_PORT2_SOURCE_MATCH);
                this.copyTermFactory(OCX[EX12], ErrorTerms.ES12_PORT1_SOURCE_MATCH);
                // Only six standards are written here: ED1, ED2, ET11, ET22, ET21 and ET12. They
                // use the same slot-to-name pairing as copyOCXtoMT.
                writeStandard("ED1", OCX[0]);
                writeStandard("ED2", OCX[6]);
                writeStandard("ET11", OCX[2]);
                writeStandard("ET22", OCX[8]);
                writeStandard("ET21", OCX[3]);
                writeStandard("ET12", OCX[9]);
            }
        }

        /// <summary>
        /// Method that copies the ocx cal coefficients to Middle Tier.
        /// </summary>
        public void copyOCXtoMT()
        {
            if (ChannelAccessPoint != null)
            {
                // Performs the same twelve slot-to-term copies as copyOCXtoMTFactory, but through
                // copyTerm.
                this.copyTerm(OCX[0], ErrorTerms.S11_OVER_TERM_ZERO);
                this.copyTerm(OCX[1], ErrorTerms.S11_LOAD_MATCH);
                this.copyTerm(OCX[2], ErrorTerms.S21_REFLECTION_TRACKING);
                this.copyTerm(OCX[3], ErrorTerms.S21_SOURCE_MATCH);
                this.copyTerm(OCX[4], ErrorTerms.S12_LOAD_MATCH);
                this.copyTerm(OCX[5], ErrorTerms.S12_ISOLATION);
                this.copyTerm(OCX[6], ErrorTerms.S22_OVER_TERM_ZERO);
                this.copyTerm(OCX[7], ErrorTerms.S22_SOURCE_MATCH);
                this.copyTerm(OCX[8], ErrorTerms.S12_REFLECTION_TRACKING);
                this.copyTerm(OCX[9], ErrorTerms.S21_ISOLATION);
                this.copyTerm(OCX[EP1L], ErrorTerms.ES21_PORT2_SOURCE_MATCH);
                this.copyTerm(OCX[EX12], ErrorTerms.ES12_PORT1_SOURCE_MATCH);
            }
            // These writes sit outside the null check, so all twelve standards are written even
            // when ChannelAccessPoint is null. The pairing is OCX[0] ED1, [1] EP1S, [2] ET11, [3]
            // ET21, [4] EP2L, [5] EX21, [6] ED2, [7] EP2S, [8] ET22, [9] ET12, then the EP1L and
            // EX12 slots under their own names.
            writeStandard("ED1", OCX[0]);
            writeStandard("ED2", OCX[6]);
            writeStandard("EP1S", OCX[1]);
            writeStandard("EP2S", OCX[7]);
            writeStandard("ET11", OCX[2]);
            writeStandard("ET22", OCX[8]);
            writeStandard("ET21", OCX[3]);
            writeStandard("ET12", OCX[9]);
            writeStandard("EP2L", OCX[4]);
            writeStandard("EP1L", OCX[EP1L]);
            writeStandard("EX21", OCX[5]);
            writeStandard("EX12", OCX[EX12]);
        }
        /// <summary>
        /// Method that initializes a 3 FS4P data sets for EDE 2X2 cal. Sets to interpolation tables for error coefficients.
        /// </summary>
        /// <param name="SA"></param>
        /// <param name="SB"></param>
        /// <param name="SC"></param>
        /// <param name="myEDEPort"></param>
        /// <param name="invA"></param>
        /// <param name="invB"></param>
        public void star4_files(IS4PData SA, IS4PData SB, IS4PData SC, CalPort myEDEPort, bool invA, bool invB)
        {
            // Loads the three data sets for the given port through init_EDE_Quad, then runs star4
            // with invA and invB unchanged. Callers get both steps in that order.
            init_EDE_Quad(SA, SB, SC, myEDEPort);
            star4(invA, invB);
        }

        /// <summary>
        /// Method that assigns the index constants for each of the interesting S-parameters for the specific chosen configuration
        /// from the given port. The configurations mimic the ports on an FS4P. See documentation App Cal pp 108+
        /// </summary>
        /// <param name="myEDEPort"></param>
        private void init_EDE2_Quad(CalPort myEDEPort)
        {
            // index assignments
            if (myEDEPort == CalPort.Port1) // this is first because it will be used most often
            {
                // Sets the shared index fields so that p is the chosen port and x, y, z are the
                // other three ports in ascending order. For port 1, the literals match the OCX
                // slots named in copyOCXtoMT: EDp 0 (ED1), EPpS 1 (EP1S), ETpp 2 (ET11), ETpx 9
                // (ET12), ETxp 3 (ET21), EPxL 4 (EP2L), EPxS 7 (EP2S).
                EDp = 0; EPpS = 1; ETpp = 2; EPpL = EP1L;
                ETpx = 9; ETxp = 3;
                ETpy = 15; ETyp = ET31;
                ETpz = ET14; ETzp = ET41;
                EPxL = 4; EPyL = EP3L;
                EPzL = EP4L;
                EPxS = 7; EPyS = EP3S;
                EPzS = EP4S;
            }
            else if (myEDEPort == CalPort.Port2)
            {
                // Port 2 takes slots 6, 7, 8 and 4 (ED2, EP2S, ET22, EP2L) for its own terms, and
                // x becomes port 1. So ETpx and ETxp swap the 3 and 9 used for port 1, and EPxS
                // moves to slot 1.
                EDp = 6; EPpS = 7; ETpp = 8; EPpL = 4;
                ETpx = 3; ETxp = 9;
                ETpy = ET23; ETyp = ET32;
                ETpz = ET24; ETzp = ET42;
                EPxL = EP1L; EPyL = EP3L;
                EPzL = EP4L;
                EPxS = 1; EPyS = EP3S;
                EPzS = EP4S;
            }

            else if (myEDEPort == CalPort.Port3)
            {
                // For port 3, x and y are ports 1 and 2, so EPyL and EPyS take port 2's slots 4
                // and 7; z stays port 4.
                EDp = ED3; EPpS = EP3S; ETpp = 17; EPpL = EP3L;
                ETpx = ET31; ETxp = 15;
                ETpy = ET32; ETyp = ET23;
                ETpz = ET34; ETzp = ET43;
                EPxL = EP1L; EPyL = 4;
                EPzL = EP4L;
                EPxS = 1; EPyS = 7;
                EPzS = EP4S;
            }
            else if (myEDEPort == CalPort.Port4)
            {
                // For port 4, x, y and z are ports 1, 2 and 3. A CalPort value other than Port1 to
                // Port4 matches no branch and leaves every index field unchanged.
                EDp = ED4; EPpS = EP4S; ETpp = ET44; EPpL = EP4L;
                ETpx = ET41; ETxp = ET14;
                ETpy = ET42; ETyp = ET24;
                ETpz = ET43; ETzp = ET34;
                EPxL = EP1L; EPyL = 4;
                EPzL = EP3L;
                EPxS = 1; EPyS = 7;
                EPzS = EP3S;
            }
        }


    }
}
