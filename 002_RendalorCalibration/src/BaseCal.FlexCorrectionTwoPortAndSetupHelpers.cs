/*
 * Corrects measured S-parameters for whichever responses a flexible calibration selects, and
 * provides helpers for checking load standards, allocating vectors, loading factory error terms
 * and choosing port-specific term indices. The correction methods pass data to the rf_* routines
 * through shared fields rather than arguments: Snnr/Snnc carry a reflection trace and Smnr/Smnc a
 * transmission trace, and each is assigned just before the call that should use it.
 * PerformFlexCorrection_2 first works out the start index and point count from the channel access
 * point, then picks a sequence of rf_* calls from the four two-port selections. The spline and OCX
 * helpers copy error terms between the factory coefficient table, the OCX array and named
 * standards, using one fixed index-to-term mapping. init_EDE2_Quad sets a group of index fields
 * that pick one port's terms and those of its three companion ports.
 */
using System;
using System.Collections;
using System.Collections.Generic;


using AC_ChannelAccessPublic;
using AC_CommonInterfaces;
using AC_DatabaseInterface;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;



using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;






using RSLib.Database;



namespace Rendalor.Calibration
{
    /// <summary>
    /// The Calibration Class
    /// </summary>
    public partial class BaseCal
    {
        /// <summary>
        /// Runs one correction for each response listed in notDoneParams, over myPts points from
        /// myStart. Reflections S11, S22, S33 and S44 run first, then the transmission pairs in the
        /// order 12, 21, 13, 31, 14, 41, 23, 32, 24, 42, 34, 43, and the MO_SXY case runs last.
        /// Duplicate entries in the list have no extra effect, because each response is tested with
        /// Contains only once. An empty list runs nothing.
        /// </summary>
        private void RunSingleParamCorrections(List<AC_MiddleTierPublic.MTEnum.ResponseEnum> notDoneParams, int myStart, int myPts)
        {

            try
            {
                bool myS11Corr_flag = false;
                bool myS12Corr_flag = false;
                bool myS13Corr_flag = false;

                bool myS14Corr_flag = false;
                bool myS21Corr_flag = false;
                bool myS22Corr_flag = false;
                bool myS23Corr_flag = false;
                bool myS24Corr_flag = false;
                bool myS31Corr_flag = false;
                bool myS32Corr_flag = false;
                bool myS33Corr_flag = false;
                bool myS34Corr_flag = false;
                bool myS41Corr_flag = false;
                bool myS42Corr_flag = false;
                bool myS43Corr_flag = false;
                bool myS44Corr_flag = false;
                bool myEDECorr_flag = false;

                // Each flag is true only if that exact enum value is in the list; a response with
                // no matching flag here is ignored.
                myS11Corr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_S11);
                myS12Corr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_S12);
                myS13Corr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_S13);

                myS14Corr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_S14);
                myS21Corr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_S21);
                myS22Corr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_S22);
                myS23Corr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_S23);
                myS24Corr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_S24);
                myS31Corr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_S31);
                myS32Corr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_S32);
                myS33Corr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_S33);
                myS34Corr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_S34);
                myS41Corr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_S41);
                myS42Corr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_S42);
                myS43Corr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_S43);
                myS44Corr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_S44);

                // MO_SXY selects the correction on port PORTN, handled in the final branch below.
                myEDECorr_flag = notDoneParams.Contains(MTEnum.ResponseEnum.MO_SXY);
            

                // For each reflection port n, the shared Snnr/Snnc fields are pointed at that
                // port's data before rf_1P_correction(n, ...) runs; the port number passed must
                // match the data assigned, so S33 goes with 3.
                if (myS11Corr_flag == true)
                {
                    Snnr = S11r;
                    Snnc = S11c;
                    rf_1P_correction(1, myStart, myPts);
                }

                if (myS22Corr_flag == true)
                {
                    Snnr = S22r;
                    Snnc = S22c;
                    rf_1P_correction(2, myStart, myPts);
                }
                if (myS33Corr_flag == true)
                {
                    Snnr = S33r;
                    Snnc = S33c;
                    rf_1P_correction(3, myStart, myPts);
                }
                if (myS44Corr_flag == true)
                {
                    Snnr = S44r;
                    Snnc = S44c;
                    rf_1P_correction(4, myStart, myPts);
                }
                // Every transmission case follows the same four steps: set CalPort.Mask to the two
                // ports involved, run init_Quad and init_Quad_SP with that mask, point Smnr/Smnc
                // at the transmission data, then correct. The mask must be set and both init calls
                // made before the correction, because the two ports change from one case to the
                // next.
                if (myS12Corr_flag == true)
                {
                    // The two port bits are ORed together and stored as a ushort; the next two
                    // lines cast the mask back to CalPortBit.
                    CalPort.Mask = (ushort)(MTEnum.CalPortBit.CalPort_1 | MTEnum.CalPortBit.CalPort_2);
                    init_Quad((MTEnum.CalPortBit)CalPort.Mask);
                    init_Quad_SP((MTEnum.CalPortBit)CalPort.Mask);
                    // The forward direction (lower port to higher port index in the name, here
                    // S12) always uses the Sxyr/Sxyc pair with CalType.S12, and the reverse
                    // direction always uses Syxr/Syxc with CalType.S21, whatever the actual port
                    // numbers are.
                    Smnr = Sxyr;
                    Smnc = Sxyc;
                    rf_TransFreq_correction_q(AC_MiddleTierPublic.MTEnum.CalType.S12, myStart, myPts);
                }
                if (myS21Corr_flag == true)
                {
                    CalPort.Mask = (ushort)(MTEnum.CalPortBit.CalPort_1 | MTEnum.CalPortBit.CalPort_2);
                    init_Quad((MTEnum.CalPortBit)CalPort.Mask);
                    init_Quad_SP((MTEnum.CalPortBit)CalPort.Mask);
                    Smnr = Syxr;
                    Smnc = Syxc;
                    rf_TransFreq_correction_q(AC_MiddleTierPublic.MTEnum.CalType.S21, myStart, myPts);
                }
                if (myS13Corr_flag == true)
                {
                    // Example: for S13 the mask is CalPort_1 | CalPort_3, the data is Sxyr/Sxyc
                    // and the call uses CalType.S12. S31 uses the same mask, but with Syxr/Syxc
                    // and CalType.S21.
                    CalPort.Mask = (ushort)(MTEnum.CalPortBit.CalPort_1 | MTEnum.CalPortBit.CalPort_3);
                    init_Quad((MTEnum.CalPortBit)CalPort.Mask);
                    init_Quad_SP((MTEnum.CalPortBit)CalPort.Mask);
                    Smnr = Sxyr;
                    Smnc = Sxyc;

                    rf_TransFreq_correction_q(AC_MiddleTierPublic.MTEnum.CalType.S12, myStart, myPts);
                }
                if (myS31Corr_flag == true)
                {
                    CalPort.Mask = (ushort)(MTEnum.CalPortBit.CalPort_1 | MTEnum.CalPortBit.CalPort_3);
                    init_Quad((MTEnum.CalPortBit)CalPort.Mask);
                    init_Quad_SP((MTEnum.CalPortBit)CalPort.Mask);
                    Smnr = Syxr;
                    Smnc = Syxc;

                    rf_TransFreq_correction_q(AC_MiddleTierPublic.MTEnum.CalType.S21, myStart, myPts);
                }
                if (myS14Corr_flag == true)
                {
                    CalPort.Mask = (ushort)(MTEnum.CalPortBit.CalPort_1 | MTEnum.CalPortBit.CalPort_4); 
                    init_Quad((MTEnum.CalPortBit)CalPort.Mask);  
                    init_Quad_SP((MTEnum.CalPortBit)CalPort.Mask);           
                    Smnr = Sxyr; 
                    Smnc = Sxyc;
                    rf_TransFreq_correction_q(AC_MiddleTierPublic.MTEnum.CalType.S12, myStart, myPts);
                }
                if (myS41Corr_flag == true)
                {
                    CalPort.Mask = (ushort)(MTEnum.CalPortBit.CalPort_1 | MTEnum.CalPortBit.CalPort_4); 
                    init_Quad((MTEnum.CalPortBit)CalPort.Mask); 
                    init_Quad_SP((MTEnum.CalPortBit)CalPort.Mask);
                    Smnr = Syxr; 
                    Smnc = Syxc;
                    rf_TransFreq_correction_q(AC_MiddleTierPublic.MTEnum.CalType.S21, myStart, myPts);
                }
                
                if (myS23Corr_flag == true)
                {
                    CalPort.Mask = (ushort)(MTEnum.CalPortBit.CalPort_2 | MTEnum.CalPortBit.CalPort_3);
                    init_Quad((MTEnum.CalPortBit)CalPort.Mask); 
                    init_Quad_SP((MTEnum.CalPortBit)CalPort.Mask);
                    Smnr = Sxyr; 
                    Smnc = Sxyc;

                    rf_TransFreq_correction_q(AC_MiddleTierPublic.MTEnum.CalType.S12, myStart, myPts);
                }
                if (myS32Corr_flag == true)
                {
                    CalPort.Mask = (ushort)(MTEnum.CalPortBit.CalPort_2 | MTEnum.CalPortBit.CalPort_3); 
                    init_Quad((MTEnum.CalPortBit)CalPort.Mask); 
                    init_Quad_SP((MTEnum.CalPortBit)CalPort.Mask);
                    Smnr = Syxr; 
                    Smnc = Syxc;

                    rf_TransFreq_correction_q(AC_MiddleTierPublic.MTEnum.CalType.S21, myStart, myPts);
                }

                if (myS24Corr_flag == true)
                {
                    CalPort.Mask = (ushort)(MTEnum.CalPortBit.CalPort_2 | MTEnum.CalPortBit.CalPort_4); 
                    init_Quad((MTEnum.CalPortBit)CalPort.Mask); 
                    init_Quad_SP((MTEnum.CalPortBit)CalPort.Mask);
                    Smnr = Sxyr; 
                    Smnc = Sxyc;
                    rf_TransFreq_correction_q(AC_MiddleTierPublic.MTEnum.CalType.S12, myStart, myPts);
                }
                if (myS42Corr_flag == true)
                {
                    CalPort.Mask = (ushort)(MTEnum.CalPortBit.CalPort_2 | MTEnum.CalPortBit.CalPort_4);
                    init_Quad((MTEnum.CalPortBit)CalPort.Mask); 
                    init_Quad_SP((MTEnum.CalPortBit)CalPort.Mask);
                    Smnr = Syxr; 
                    Smnc = Syxc;

                    rf_TransFreq_correction_q(AC_MiddleTierPublic.MTEnum.CalType.S21, myStart, myPts);
                }

                if (myS34Corr_flag == true)
                {
                    CalPort.Mask = (ushort)(MTEnum.CalPortBit.CalPort_3 | MTEnum.CalPortBit.CalPort_4); 
                    init_Quad((MTEnum.CalPortBit)CalPort.Mask); 
                    init_Quad_SP((MTEnum.CalPortBit)CalPort.Mask);
                    Smnr = Sxyr; 
                    Smnc = Sxyc;

                    rf_TransFreq_correction_q(AC_MiddleTierPublic.MTEnum.CalType.S12, myStart, myPts);
                }
                if (myS43Corr_flag == true)
                {
                    CalPort.Mask = (ushort)(MTEnum.CalPortBit.CalPort_3 | MTEnum.CalPortBit.CalPort_4);
                    init_Quad((MTEnum.CalPortBit)CalPort.Mask); 
                    init_Quad_SP((MTEnum.CalPortBit)CalPort.Mask);
                    Smnr = Syxr; 
                    Smnc = Syxc;
                    rf_TransFreq_correction_q(AC_MiddleTierPublic.MTEnum.CalType.S21, myStart, myPts);
                }

                // This case uses the separate SXYr/SXYc fields (upper-case names, distinct from
                // Sxyr/Sxyc) and the one-port routine on port PORTN.
                if (myEDECorr_flag == true)
                {
                    Snnr = SXYr;
                    Snnc = SXYc;
                    rf_1P_correction(PORTN, myStart, myPts);
                }


            }
            catch
            {
                // Any exception raised inside the try, including one thrown by an rf_* routine, is
                // replaced by this CalException, which carries only the method name.
                throw new CalException("BaseCal.Flex Cal Correction Error: runSingleParamCorrections");
            }
        }
        /// <summary>
        /// Returns true only when every value in the selection is true. An empty dictionary returns
        /// true because the loop never runs. The loop visits every key even after a false value has
        /// been found.
        /// </summary>
        private bool allTrue(IDictionary<MTEnum.ResponseEnum, bool> myFlexCalSelection)
        {
            try
            {
                bool allTrue_flag = true;
                // Copying the keys into a list allows them to be reached by position; the list has
                // the same count as the dictionary, so keyList[i] stays in range.
                List<MTEnum.ResponseEnum> keyList = new List<MTEnum.ResponseEnum>(myFlexCalSelection.Keys);

                for (int i = 0; i < myFlexCalSelection.Count; i++)
                {
                    if (myFlexCalSelection[keyList[i]] != true)
                    {
                        allTrue_flag = false;

                    }
                }
                return allTrue_flag;
            }
            catch
            {
                // A failure while reading the dictionary, for example a null argument, ends up
                // here as a CalException.
                throw new CalException("BaseCal.Flex Cal Correction Error: allTrue");
            }
        }
        /// <summary>
        /// Applies two-port correction to whichever of S11, S12, S21 and S22 are marked true. The
        /// dictionary must contain all four keys; a missing key makes the indexer throw, and that
        /// exception becomes the CalException below. Fifteen explicit branches cover every
        /// non-empty combination, and each branch chooses the routine that uses the most selected
        /// terms together.
        /// </summary>
        public void PerformFlexCorrection_2(IDictionary<MTEnum.ResponseEnum, bool> myFlexCalSelection)
        {
            try
            {
                int i;
                int myStart=0;
                // The defaults are used as they are when there is no channel access point: start
                // at 0 and process NAppPoints points.
                int myPts = NAppPoints;


                if (channelAccessPoint != null)
                {
                    // Set Cal Error objects and other parameters depending on the App
                    PerformCorrectionInit();

                    // PerformCorrectionInit runs before the range is read, so the start index
                    // comes from the post-processing parameters after initialisation.
                    myStart = channelAccessPoint.PostProcessingParam.StartIndex;

                    // Power sweep, CW mode and normal sweeps are checked in that order, so a power
                    // sweep takes priority even if CW mode is also on.
                    if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PowerSweep)
                    {
                        myPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                        // In a power sweep every point uses the same frequency. All
                        // m_AppNumberPoints entries of m_freqMap are set to the single
                        // PwrSwpFreqIndex, so correction at every point reads the same calibration
                        // frequency.
                        for (i = 0; i < m_AppNumberPoints; i++)
                        {
                            m_freqMap[i] = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                        }

                    }
                    else if (channelAccessPoint.CwMode.IsCwOn == true)
                    {
                        // In CW mode the range always starts at 0 and covers the CW point count,
                        // overriding the start index read above.
                        myPts = channelAccessPoint.CwMode.NumPoints;
                        myStart = 0;
                    }
                    else if (channelAccessPoint.PostProcessingParam.ApplicationNumPoints <= NPoints)
                    {
                        // Normal sweeps are allowed only when the application uses no more points
                        // than the calibration holds; for example, 201 application points against
                        // 401 calibration points passes this test.
                        myPts = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    }
                    else
                    {
                        // This throw happens inside the try, so the catch below replaces it with
                        // the generic "Problem in cal class" message and this more specific text
                        // never reaches the caller.
                        throw new CalException("BaseCal.PerformFlexCorrection: Problem in cal class - App Points > cal points");
                    }
                }
                   
                bool s11Corr = myFlexCalSelection[MTEnum.ResponseEnum.MO_S11];
                bool s12Corr = myFlexCalSelection[MTEnum.ResponseEnum.MO_S12];
                bool s21Corr = myFlexCalSelection[MTEnum.ResponseEnum.MO_S21];
                bool s22Corr = myFlexCalSelection[MTEnum.ResponseEnum.MO_S22];
                // All four terms selected means the full 12-term correction, which needs no shared
                // fields set beforehand.
                if (s11Corr && s12Corr && s21Corr && s22Corr)
                {
                    rf_12_term_correction(myStart, myPts);
                }
                else if (s11Corr && s12Corr && s21Corr && (!s22Corr))
                {
                    // In the mixed cases, S11 is paired with S21 and S22 is paired with S12. When
                    // both members of a pair are selected, rf_1P2P_correction handles them
                    // together, with Snn set to the reflection and Smn to the transmission. Here
                    // that covers S11+S21, and the remaining S12 gets its own transmission
                    // correction.
                    Snnr = S11r;
                    Snnc = S11c;
                    Smnr = S21r;
                    Smnc = S21c;
                    rf_1P2P_correction(AC_MiddleTierPublic.MTEnum.CalType.S11, myStart, myPts);
                    // Smnr/Smnc are reassigned between the two calls because the second routine
                    // must see S12, not the S21 data used by the first.
                    Smnr = S12r;
                    Smnc = S12c;
                    rf_TransFreq_correction(AC_MiddleTierPublic.MTEnum.CalType.S12, myStart, myPts);
                }
                else if (s11Corr && s12Corr && (!s21Corr) && s22Corr)
                {
                    // S11, S12 and S22 are selected: the S22+S12 pair goes through
                    // rf_1P2P_correction, and S11, which lacks its S21 partner, falls back to the
                    // one-port correction on port 1.
                    Snnr = S22r;
                    Snnc = S22c;
                    Smnr = S12r;
                    Smnc = S12c;
                    rf_1P2P_correction(AC_MiddleTierPublic.MTEnum.CalType.S22, myStart, myPts);
                    Snnr = S11r;
                    Snnc = S11c;
                    rf_1P_correction(1, myStart, myPts);
                }
                else if (s11Corr && (!s12Corr) && s21Corr && s22Corr)
                {
                    // S11, S21 and S22 are selected: the S11+S21 pair is handled together, and S22
                    // alone gets the one-port correction on port 2.
                    Snnr = S11r;
                    Snnc = S11c;
                    Smnr = S21r;
                    Smnc = S21c;
                    rf_1P2P_correction(AC_MiddleTierPublic.MTEnum.CalType.S11, myStart, myPts);
                    Snnr = S22r;
                    Snnc = S22c;
                    rf_1P_correction(2, myStart, myPts);
                }
                else if ((!s11Corr) && s12Corr && s21Corr && s22Corr)
                {
                    // S12, S21 and S22 are selected: the S22+S12 pair is handled together, and S21
                    // runs as a separate transmission correction.
                    Snnr = S22r;
                    Snnc = S22c;
                    Smnr = S12r;
                    Smnc = S12c;
                    rf_1P2P_correction(AC_MiddleTierPublic.MTEnum.CalType.S22, myStart, myPts);
                    Smnr = S21r;
                    Smnc = S21c;
                    rf_TransFreq_correction(AC_MiddleTierPublic.MTEnum.CalType.S21, myStart, myPts);
                }
                else if (s11Corr && s12Corr && (!s21Corr) && (!s22Corr))
                {
                    // S11 and S12 are selected, but they are not a pair: S11 gets a one-port
                    // correction and S12 a transmission correction, each run on its own.
                    Snnr = S11r;
                    Snnc = S11c;
                    rf_1P_correction(1, myStart, myPts);
                    Smnr = S12r;
                    Smnc = S12c;
                    rf_TransFreq_correction(AC_MiddleTierPublic.MTEnum.CalType.S12, myStart, myPts);
                }
                else if (s11Corr && (!s12Corr) && s21Corr && (!s22Corr))
                {
                    // Only the S11+S21 pair is selected, so one combined call covers both.
                    Snnr = S11r;
                    Snnc = S11c;
                    Smnr = S21r;
                    Smnc = S21c;
                    rf_1P2P_correction(AC_MiddleTierPublic.MTEnum.CalType.S11, myStart, myPts);
                }
                else if (s11Corr && (!s12Corr) && (!s21Corr) && s22Corr)
                {
                    // Two reflections with no transmission: each port is corrected separately, and
                    // Snnr/Snnc are reassigned in between.
                    Snnr = S11r;
                    Snnc = S11c;
                    rf_1P_correction(1, myStart, myPts);
                    Snnr = S22r;
                    Snnc = S22c;
                    rf_1P_correction(2, myStart, myPts);
                }
                else if ((!s11Corr) && s12Corr && s21Corr && (!s22Corr))
                {
                    // Both transmissions with no reflection: two separate transmission
                    // corrections, S21 first and then S12.
                    Smnr = S21r;
                    Smnc = S21c;
                    rf_TransFreq_correction(AC_MiddleTierPublic.MTEnum.CalType.S21, myStart, myPts);
                    Smnr = S12r;
                    Smnc = S12c;
                    rf_TransFreq_correction(AC_MiddleTierPublic.MTEnum.CalType.S12, myStart, myPts);
                }
                else if ((!s11Corr) && s12Corr && (!s21Corr) && s22Corr)
                {
                    // Only the S22+S12 pair is selected, so one combined call covers both.
                    Snnr = S22r;
                    Snnc = S22c;
                    Smnr = S12r;
                    Smnc = S12c;
                    rf_1P2P_correction(AC_MiddleTierPublic.MTEnum.CalType.S22, myStart, myPts);
                }
                else if ((!s11Corr) && (!s12Corr) && s21Corr && s22Corr)
                {
                    // S21 and S22 are selected but are not a pair, so each is corrected on its
                    // own.
                    Smnr = S21r;
                    Smnc = S21c;
                    rf_TransFreq_correction(AC_MiddleTierPublic.MTEnum.CalType.S21, myStart, myPts);
                    Snnr = S22r;
                    Snnc = S22c;
                    rf_1P_correction(2, myStart, myPts);
                }
                else if (s11Corr && (!s12Corr) && (!s21Corr) && (!s22Corr))
                {
                    // Each single-term selection gets the one routine for that term alone.
                    Snnr = S11r;
                    Snnc = S11c;
                    rf_1P_correction(1, myStart, myPts);
                }
                else if ((!s11Corr) && (!s12Corr) && (!s21Corr) && s22Corr)
                {
                    Snnr = S22r;
                    Snnc = S22c;
                    rf_1P_correction(2, myStart, myPts);
                }
                else if ((!s11Corr) && (!s12Corr) && s21Corr && (!s22Corr))
                {
                    Smnr = S21r;
                    Smnc = S21c;
                    rf_TransFreq_correction(AC_MiddleTierPublic.MTEnum.CalType.S21, myStart, myPts);
                }
                else if ((!s11Corr) && s12Corr && (!s21Corr) && (!s22Corr))
                {
                    Smnr = S12r;
                    Smnc = S12c;
                    rf_TransFreq_correction(AC_MiddleTierPublic.MTEnum.CalType.S12, myStart, myPts);
                }
                else
                {
                    if (s11Corr)
                    {
                        Snnr = S11r;
                        Snnc = S11c;
                        rf_1P_correction(1, myStart, myPts);
                    }
                    if (s12Corr)
                    {
                        Smnr = S12r;
                        Smnc = S12c;
                        rf_TransFreq_correction(AC_MiddleTierPublic.MTEnum.CalType.S12, myStart, myPts);
                    }
                    if (s21Corr)
                    {
                        Smnr = S21r;
                        Smnc = S21c;
                        rf_TransFreq_correction(AC_MiddleTierPublic.MTEnum.CalType.S21, myStart, myPts);
                    }
                    if (s22Corr)
                    {
                        Snnr = S22r;
                        Snnc = S22c;
                        rf_1P_correction(2, myStart, myPts);
                    }
                }
            }
            catch
            {
                // Any exception from the range setup, the dictionary reads or the rf_* routines
                // reaches the caller as this CalException.
                throw new CalException("BaseCal.PerformFlexCorrection: Problem in cal class");
            }
        }
        /// <summary>
        /// Returns true only when the load standard for this port has exactly 50 ohm resistance,
        /// the reference impedance is exactly 50 ohms, all twelve L, C and LINEL coefficients are
        /// zero, and the CoaxTwoPointFourV parameter is not 1.0. Any one of these failing gives
        /// false.
        /// </summary>
        protected bool testLoadParamsZero(int port)
        {
            string device;
            // The standard name is "L" followed by the port number, or "LN" for PORTN; for
            // example, port 2 reads its parameters from "L2".
            device = port.ToString();
            if (port == PORTN)
                device = "N";
            bool zeroLoads = true;
            double zero = GetCalStandardModelParam("L" + device, "LZ");
            double one = GetCalStandardModelParam("L" + device, "L1");
            double two = GetCalStandardModelParam("L" + device, "L2");
            double three = GetCalStandardModelParam("L" + device, "L3");
            bool zeroes = false;
            // The absolute values are summed and compared with Double.Epsilon, the smallest
            // positive double, so a group counts as zero only if all four values are exactly 0.
            // Even a coefficient of 1e-300 makes the group non-zero.
            if (Math.Abs(zero) + Math.Abs(one) + Math.Abs(two) + Math.Abs(three) < Double.Epsilon)
                zeroes = true;

            double Czero = GetCalStandardModelParam("L" + device, "CZ");
            double Cone = GetCalStandardModelParam("L" + device, "C1");
            double Ctwo = GetCalStandardModelParam("L" + device, "C2");
            double Cthree = GetCalStandardModelParam("L" + device, "C3");
            bool Czeroes = false;
            if (Math.Abs(Czero) + Math.Abs(Cone) + Math.Abs(Ctwo) + Math.Abs(Cthree) < Double.Epsilon)
                Czeroes = true;

            double LINEzero = GetCalStandardModelParam("L" + device, "LINELZ");
            double LINEone = GetCalStandardModelParam("L" + device, "LINEL1");
            double LINEtwo = GetCalStandardModelParam("L" + device, "LINEL2");
            double LINEthree = GetCalStandardModelParam("L" + device, "LINEL3");
            bool LINEzeroes = false;
            if (Math.Abs(LINEzero) + Math.Abs(LINEone) + Math.Abs(LINEtwo) + Math.Abs(LINEthree) < Double.Epsilon)
                LINEzeroes = true;

            double LOADRES = GetCalStandardModelParam("L" + device, "LOADRES");
            // Both impedance checks use exact floating-point equality, so a value such as
            // 50.0000001 fails. For example, RefImpedance 75 gives false even when every
            // coefficient is zero.
            if (RefImpedance != 50.0 || LOADRES != 50.0)
            {

                zeroLoads = false;
            }
            else if (zeroes == true && Czeroes == true && LINEzeroes == true)
            {
                zeroLoads = true;
            }
            else
            {
                zeroLoads = false;
            }
            // This check runs after the decision above and can only turn a true result into false,
            // never the reverse.
            double CoaxTwoPoint4VLine = GetCalStandardModelParam("L" + device, "CoaxTwoPointFourV");
            if (CoaxTwoPoint4VLine == 1.0)
                zeroLoads = false;
            return zeroLoads;
        }
        /// <summary>
        /// Allocates a new vector with the requested number of elements and assigns it to the out
        /// parameter, replacing whatever the caller's variable held.
        /// </summary>
        protected void setupSpace(out DoubleComplexVector dcv, int size)
        {
            dcv = new DoubleComplexVector(size);
        }
        protected void setupSpace(out FloatComplexVector fcv, int size)
        {
            fcv = new FloatComplexVector(size);
        }
        /// <summary>
        /// Allocates only the array of references; every element is null until the caller assigns a
        /// vector to it.
        /// </summary>
        protected void setupPointers(out DoubleComplexVector[] dcv, int size)
        {
            dcv = new DoubleComplexVector[size];
        }
        protected void setupPointers(out FloatComplexVector[] fcv, int size)
        {
            fcv = new FloatComplexVector[size];
        }

        /// <summary>
        /// Copies the first NPoints values of six factory error terms, plus NPoints adjusted
        /// frequencies from FreqAdj, into lists and passes them to setupRFFactoryCorrection. Each
        /// DataValue and FreqAdj must hold at least NPoints entries, or the indexing throws. The
        /// list names do not match the terms they hold (ed holds ET11, es holds ED1), so the
        /// argument order of the call below is what decides the meaning of each list.
        /// </summary>
        public void setupSplineFunctions_originalResponse()
        {
            List<FloatComplex> ed = new List<FloatComplex>();
            for (int i = 0; i < NPoints; i++)
            {
                ed.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ET11].DataValue[i]);
            }

            List<FloatComplex> etf = new List<FloatComplex>();
            for (int i = 0; i < NPoints; i++)
            {
                etf.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ET22].DataValue[i]);
            }

            List<FloatComplex> etr = new List<FloatComplex>();
            for (int i = 0; i < NPoints; i++)
            {
                etr.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ET12].DataValue[i]);
            }
            List<FloatComplex> Ers = new List<FloatComplex>();
            for (int i = 0; i < NPoints; i++)
            {
                Ers.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ET21].DataValue[i]);
            }
            List<FloatComplex> es = new List<FloatComplex>();
            for (int i = 0; i < NPoints; i++)
            {
                es.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ED1].DataValue[i]);
            }

            List<FloatComplex> epf = new List<FloatComplex>();
            List<double> frequencies = new List<double>();
            for (int i = 0; i < NPoints; i++)
            {
                epf.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ED2].DataValue[i]);
                frequencies.Add(FreqAdj[i]);
            }
            // The arguments follow the order frequencies, ET11, ET12, ET21, ET22, ED1, ED2,
            // matching the lists built above.
            setupRFFactoryCorrection(frequencies, ed, etr, Ers, etf, es, epf);

        }

        /// <summary>
        /// Works the same way as setupSplineFunctions_originalResponse, but also collects EP1S and
        /// EP2S and calls the nine-argument overload. Derived classes can replace it.
        /// </summary>
        public virtual void setupSplineFunctions()
        {
            List<FloatComplex> ed = new List<FloatComplex>();
            for (int i = 0; i < NPoints; i++)
            {
                ed.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ET11].DataValue[i]);
            }

            List<FloatComplex> etf = new List<FloatComplex>();
            for (int i = 0; i < NPoints; i++)
            {
                etf.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ET22].DataValue[i]);
            }

            List<FloatComplex> etr = new List<FloatComplex>();
            for (int i = 0; i < NPoints; i++)
            {
                etr.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ET12].DataValue[i]);
            }
            List<FloatComplex> Ers = new List<FloatComplex>();
            for (int i = 0; i < NPoints; i++)
            {
                Ers.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ET21].DataValue[i]);
            }
            List<FloatComplex> es = new List<FloatComplex>();
            for (int i = 0; i < NPoints; i++)
            {
                es.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ED1].DataValue[i]);
            }

            List<FloatComplex> epf = new List<FloatComplex>();
            List<double> frequencies = new List<double>();
            for (int i = 0; i < NPoints; i++)
            {
                epf.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ED2].DataValue[i]);
                frequencies.Add(FreqAdj[i]);
            }
            // epr holds EP1S and exr holds EP2S, and they are passed in that order as the last two
            // arguments.
            List<FloatComplex> epr = new List<FloatComplex>();
            for (int i = 0; i < NPoints; i++)
            {
                epr.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.EP1S].DataValue[i]);
            }
            List<FloatComplex> exr = new List<FloatComplex>();
            for (int i = 0; i < NPoints; i++)
            {
                exr.Add(ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.EP2S].DataValue[i]);
            }
            // The first seven arguments are in the same order as in the seven-argument call, with
            // the two extra term lists appended.
            setupRFFactoryCorrection(frequencies, ed, etr, Ers, etf, es, epf, epr, exr);

        }

        /// <summary>
        /// Copies the twelve OCX entries into the factory error-term table and writes six of them
        /// as named standards, all only when ChannelAccessPoint is not null. OCX must have at least
        /// twelve entries.
        /// </summary>
        public virtual void copyOCXtoMTFactory()
        {
            if (this.ChannelAccessPoint != null)
            {
                // The index-to-term mapping is fixed: 0 ED1, 1 EP1S, 2 ET11, 3 ET21, 4 EP2L, 5
                // EX21, 6 ED2, 7 EP2S, 8 ET22, 9 ET12, 10 EP1L, 11 EX12. copyOCXtoMT and the index
                // values in init_EDE2_Quad use the same positions.
                copyTermFactory(OCX[0], MTEnum.ErrorTerms.ED1);
                copyTermFactory(OCX[1], MTEnum.ErrorTerms.EP1S);
                copyTermFactory(OCX[2], MTEnum.ErrorTerms.ET11);
                copyTermFactory(OCX[3], MTEnum.ErrorTerms.ET21);
                copyTermFactory(OCX[4], MTEnum.ErrorTerms.EP2L);
                copyTermFactory(OCX[5], MTEnum.ErrorTerms.EX21);
                copyTermFactory(OCX[6], MTEnum.ErrorTerms.ED2);
                copyTermFactory(OCX[7], MTEnum.ErrorTerms.EP2S);
                copyTermFactory(OCX[8], MTEnum.ErrorTerms.ET22);
                copyTermFactory(OCX[9], MTEnum.ErrorTerms.ET12);
                copyTermFactory(OCX[10], MTEnum.ErrorTerms.EP1L);
                copyTermFactory(OCX[11], MTEnum.ErrorTerms.EX12);
                // Only the directivity and tracking terms are written as standards here; the match
                // and crosstalk terms are copied to the table but not written.
                this.writeStandard("ED1", OCX[0]);
                this.writeStandard("ED2", OCX[6]);
                this.writeStandard("ET11", OCX[2]);
                this.writeStandard("ET22", OCX[8]);
                this.writeStandard("ET21", OCX[3]);
                this.writeStandard("ET12", OCX[9]);
            }
        }

        /// <summary>
        /// Uses the same twelve-entry mapping as copyOCXtoMTFactory but with copyTerm. Unlike that
        /// method, the writeStandard calls sit outside the null check, so all thirteen standards
        /// are written even when ChannelAccessPoint is null.
        /// </summary>
        public virtual void copyOCXtoMT()
        {
            if (this.ChannelAccessPoint != null)
            {
                copyTerm(OCX[0], MTEnum.ErrorTerms.ED1);
                copyTerm(OCX[1], MTEnum.ErrorTerms.EP1S);
                copyTerm(OCX[2], MTEnum.ErrorTerms.ET11);
                copyTerm(OCX[3], MTEnum.ErrorTerms.ET21);
                copyTerm(OCX[4], MTEnum.ErrorTerms.EP2L);
                copyTerm(OCX[5], MTEnum.ErrorTerms.EX21);
                copyTerm(OCX[6], MTEnum.ErrorTerms.ED2);
                copyTerm(OCX[7], MTEnum.ErrorTerms.EP2S);
                copyTerm(OCX[8], MTEnum.ErrorTerms.ET22);
                copyTerm(OCX[9], MTEnum.ErrorTerms.ET12);
                copyTerm(OCX[10], MTEnum.ErrorTerms.EP1L);
                copyTerm(OCX[11], MTEnum.ErrorTerms.EX12);

            }
            this.writeStandard("ED1", OCX[0]);
            this.writeStandard("ED2", OCX[6]);

            // The port-N standards EDN, EPNS and ETNN reuse the port-1 entries OCX[0], OCX[1] and
            // OCX[2].
            this.writeStandard("EDN", OCX[0]);
            this.writeStandard("EP1S", OCX[1]);
            this.writeStandard("EP2S", OCX[7]);
            this.writeStandard("EPNS", OCX[1]);
            this.writeStandard("ET11", OCX[2]);
            this.writeStandard("ET22", OCX[8]);
            this.writeStandard("ETNN", OCX[2]);
            this.writeStandard("ET21", OCX[3]);
            this.writeStandard("ET12", OCX[9]);
            this.writeStandard("EP2L", OCX[4]);
            this.writeStandard("EP1L", OCX[10]);
            this.writeStandard("EX21", OCX[5]);
            this.writeStandard("EX12", OCX[11]);
        }

        /// <summary>
        /// init_EDE_Quad must run before star4, since it is given the three data sets and the port
        /// that star4 then works on with the two inversion flags.
        /// </summary>
        public void star4_files(IS4PData SA, IS4PData SB, IS4PData SC, AC_MiddleTierPublic.MTEnum.CalPortBit myEDEPort, bool invA, bool invB)
        {
            init_EDE_Quad(SA, SB, SC, myEDEPort);
            star4(invA, invB);
        }
        /// <summary>
        /// Sets sixteen index fields for the chosen port p and its three companion ports, named x,
        /// y and z in ascending port order. A port value other than ports 1 to 4 leaves every field
        /// unchanged. Each port's load and source-match slots are the same wherever that port
        /// appears: port 1 uses 10 and 1, port 2 uses 4 and 7, port 3 uses 18 and 19, and port 4
        /// uses 32 and 33.
        /// </summary>
        private void init_EDE2_Quad(AC_MiddleTierPublic.MTEnum.CalPortBit myEDEPort)
        {
            // Port 1: x, y and z are ports 2, 3 and 4. Indices 0, 1, 2, 10, 9 and 3 are the
            // positions copyOCXtoMT maps to ED1, EP1S, ET11, EP1L, ET12 and ET21.
            if (myEDEPort == MTEnum.CalPortBit.CalPort_1)
            {
                EDp = 0;
                EPpS = 1;
                ETpp = 2;
                EPpL = 10;
                ETpx = 9;
                ETxp = 3;
                ETpy = 15;
                ETyp = 13;
                ETpz = 25;
                ETzp = 26;
                EPxL = 4;
                EPyL = 18;
                EPzL = 32;
                EPxS = 7;
                EPyS = 19;
                EPzS = 33;

            }
            else if (myEDEPort == MTEnum.CalPortBit.CalPort_2)
            {
                // Port 2: x, y and z are ports 1, 3 and 4, so the x load and source slots (10 and
                // 1) are port 1's, and ETpx and ETxp swap to 3 and 9.
                EDp = 6;
                EPpS = 7;
                ETpp = 8;
                EPpL = 4;
                ETpx = 3;
                ETxp = 9;
                ETpy = 16;
                ETyp = 14;
                ETpz = 27;
                ETzp = 28;
                EPxL = 10;
                EPyL = 18;
                EPzL = 32;
                EPxS = 1;
                EPyS = 19;
                EPzS = 33;
            }
            else if (myEDEPort == MTEnum.CalPortBit.CalPort_3)
            {
                // Port 3: x, y and z are ports 1, 2 and 4, so x uses 10 and 1, y uses 4 and 7, and
                // z uses 32 and 33.
                EDp = 12;
                EPpS = 19;
                ETpp = 17;
                EPpL = 18;
                ETpx = 13;
                ETxp = 15;
                ETpy = 14;
                ETyp = 16;
                ETpz = 29;
                ETzp = 30;
                EPxL = 10;
                EPyL = 4;
                EPzL = 32;
                EPxS = 1;
                EPyS = 7;
                EPzS = 33;
            }
            else if (myEDEPort == MTEnum.CalPortBit.CalPort_4)
            {
                // Port 4: x, y and z are ports 1, 2 and 3. Each transmission index is the same
                // value as port 3's entry for the opposite direction, for example ETpz here is 30,
                // which is ETzp for port 3.
                EDp = 24;
                EPpS = 33;
                ETpp = 31;
                EPpL = 32;
                ETpx = 26;
                ETxp = 25;
                ETpy = 28;
                ETyp = 27;
                ETpz = 30;
                ETzp = 29;
                EPxL = 10;
                EPyL = 4;
                EPzL = 18;
                EPxS = 1;
                EPyS = 7;
                EPzS = 19;
            }
        }

    }
}
