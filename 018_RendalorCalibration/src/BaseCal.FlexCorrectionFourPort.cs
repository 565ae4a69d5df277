/*
 * Applies a flex calibration correction to a four-port measurement, where the caller picks, per
 * S-parameter, which responses get corrected. PerformFlexCorrection_4 first settles the start
 * index and point count from the channel's sweep mode. It then builds a work list of the selected
 * parameters that are not yet corrected and takes groups off it: the 40-term correction when
 * allTrue accepts the selection, otherwise one three-port block, or up to two two-port blocks. Any
 * parameters left over go to single-parameter corrections. The test methods choose a port group
 * from the work list, which is stored in the shared CalPort member before the init and correction
 * calls run, and removeTerms then strips that group's parameters so no later step corrects them
 * again. Every method rethrows any failure as a CalException naming where it happened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using System.Security.Cryptography;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// to perform flex calibration for 4 Ports.
        /// </summary>
        public void PerformFlexCorrection_4(IDictionary<ResponseEnum, bool> myFlexCalSelection)
        {
            // The whole body sits in one try, so any exception inside reaches the catch and is
            // replaced by one generic CalException ending in "main". That includes the
            // CalException thrown below for too many application points, so callers never see its
            // more specific message.
            try
            {
                // Defaults used when there is no channel access point: correction starts at index
                // 0 and covers NAppPoints points. The sweep-mode cases below replace these values.
                int localstartIndex = 0;
                int localnumpoints = NAppPoints;
                CalPort myPort;

                // use application start/stop when in calibrated sweep mode

                if (channelAccessPoint != null)
                {
                    // PerformCorrectionInit runs only when a channel access point exists, and
                    // before any post-processing parameter is read from it.
                    PerformCorrectionInit();

                    // StartIndex is kept in every case except CW mode, which resets the start to 0
                    // further down.
                    localstartIndex = channelAccessPoint.PostProcessingParam.StartIndex;

                    localnumpoints = channelAccessPoint.PostProcessingParam.StopIndex;
                    // Special cases - when application num points is different than cal
                    // num points do not perofrm interpolation, raw data is used in this case
                    //----------------------------------------------------------------
                    if (channelAccessPoint.IsCProfileDigitizerMode)
                    {
                        // Digitizer mode is tested first, so it takes priority over power sweep
                        // and CW. In that mode the displayed point count is used.
                        localnumpoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                    } // power sweep
                    else if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.Power)
                    {
                        localnumpoints = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                        // The first m_AppNumberPoints entries of m_freqMap are all set to the same
                        // PwrSwpFreqIndex, so during a power sweep every application point reads
                        // its correction data at one frequency index. m_freqMap must hold at least
                        // that many entries; otherwise the indexing throws and ends up as the
                        // generic CalException.
                        for (int i = 0; i < m_AppNumberPoints; ++i)
                        {
                            m_freqMap[i] = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                        }
                    }
                    else if (channelAccessPoint.CwMode.IsCwOn) //CW not LO emb
                    {
                        // CW mode ignores the post-processing StartIndex and corrects from point 0
                        // over CwMode.NumPoints points.
                        localnumpoints = channelAccessPoint.CwMode.NumPoints;
                        localstartIndex = 0;
                    }//For normal cases, interpolate to the application's total number of points.
                    else if (channelAccessPoint.PostProcessingParam.ApplicationNumPoints <= NPoints)
                    {
                        // This case is allowed only when the application point count does not
                        // exceed the calibration point count NPoints. For example, 201 application
                        // points against 401 calibration points passes, while 801 against 401
                        // falls through to the throw.
                        localnumpoints = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                    }
                    else
                    {
                        // Reached only when ApplicationNumPoints is greater than NPoints and no
                        // special mode applies.
                        throw new CalException("BaseCal.PerformFlexCorrection: Problem in cal class - App Points > cal points");
                    }
                }

                // The work list starts as a copy of every key in the selection, so changing it
                // never alters the caller's dictionary. initFlexTerms then drops the deselected
                // parameters, and each correction step below shrinks the list further.
                List<ResponseEnum> notDoneParams =
                    new List<ResponseEnum>(myFlexCalSelection.Keys);
                initFlexTerms(myFlexCalSelection, notDoneParams);

                // When allTrue accepts the selection, the 40-term correction and
                // Incorporate4PortDUTMatrix run over the range and the work list is not used
                // again. Nothing is sent to single-parameter correction in this case.
                if (allTrue(myFlexCalSelection))
                {
                    rf_40_term_correction(localstartIndex, localnumpoints);
                    Incorporate4PortDUTMatrix(localstartIndex, localnumpoints);
                }
                else if (testForThreePortCase(notDoneParams, out myPort))
                {
                    // The chosen three-port group is stored in CalPort before init_24Quad and the
                    // 24-term correction run, and only afterwards are its nine terms removed. For
                    // example, if ports 1, 2 and 3 are fully selected plus S14 and S41, group p123
                    // gets the 24-term correction and S14 and S41 go to single-parameter
                    // correction.
                    CalPort = myPort;
                    init_24Quad(CalPort);
                    rf_24_term_correction_q(localstartIndex, localnumpoints);
                    Incorporate4PortDUTMatrix(localstartIndex, localnumpoints);
                    removeTerms(notDoneParams, CalPort);
                    RunSingleParamCorrections(notDoneParams, localstartIndex, localnumpoints);
                }
                else if (testForTwoPortCase(notDoneParams, out myPort))
                {
                    // For a complete pair, both init_Quad and init_Quad_SP are run for that pair
                    // before the 12-term correction. removeTerms then removes the pair's four
                    // parameters.
                    CalPort = myPort;
                    init_Quad(CalPort);
                    init_Quad_SP(CalPort);
                    rf_12_term_correction_q(localstartIndex, localnumpoints);
                    removeTerms(notDoneParams, CalPort);
                    // The work list is tested once more, so a second pair that shares no port with
                    // the first can also be corrected. For example, selecting S11, S12, S21, S22,
                    // S33, S34, S43 and S44 corrects p12, then p34, and leaves nothing for
                    // single-parameter correction. After p12, only p34 can match here, because S11
                    // and S22 are gone.
                    if (testForTwoPortCase(notDoneParams, out myPort))
                    {
                        CalPort = myPort;
                        init_Quad(CalPort);
                        init_Quad_SP(CalPort);
                        rf_12_term_correction_q(localstartIndex, localnumpoints);
                        removeTerms(notDoneParams, CalPort);
                    }
                    // Whatever remains after one or two pairs is corrected one parameter at a
                    // time. This includes parameters that were selected but do not complete a
                    // pair.
                    RunSingleParamCorrections(notDoneParams, localstartIndex, localnumpoints);
                }
                else
                {
                    // No three-port group or pair is complete. For example, with only S11 and S21
                    // selected, every selected parameter goes to single-parameter correction.
                    RunSingleParamCorrections(notDoneParams, localstartIndex, localnumpoints);
                }
            }
            catch
            {
                // Only this message string is passed on, so the original exception's type and text
                // do not reach the caller.
                throw new CalException("BaseCal.PerformFlexCorrection4: main");
            }
        }

        /// <summary>
        /// Removes from the work list every one of the sixteen parameters S11 to S44 whose
        /// selection value is false. Because each one is read through the indexer, the selection
        /// must contain all sixteen keys; a missing key throws and is reported as a CalException
        /// naming initFlexTerms. Keys other than these sixteen are never removed here.
        /// </summary>
        private void initFlexTerms(IDictionary<ResponseEnum, bool> myFlexCalSelection, List<ResponseEnum> notDoneParams)
        {
            try
            {
                if (!myFlexCalSelection[ResponseEnum.S11])
                {
                    removeTerm(notDoneParams, ResponseEnum.S11);
                }
                if (!myFlexCalSelection[ResponseEnum.S12])
                {
                    removeTerm(notDoneParams, ResponseEnum.S12);
                }
                if (!myFlexCalSelection[ResponseEnum.S13])
                {
                    removeTerm(notDoneParams, ResponseEnum.S13);
                }
                if (!myFlexCalSelection[ResponseEnum.S14])
                {
                    removeTerm(notDoneParams, ResponseEnum.S14);
                }

                if (!myFlexCalSelection[ResponseEnum.S21])
                {
                    removeTerm(notDoneParams, ResponseEnum.S21);
                }
                if (!myFlexCalSelection[ResponseEnum.S22])
                {
                    removeTerm(notDoneParams, ResponseEnum.S22);
                }
                if (!myFlexCalSelection[ResponseEnum.S23])
                {
                    removeTerm(notDoneParams, ResponseEnum.S23);
                }
                if (!myFlexCalSelection[ResponseEnum.S24])
                {
                    removeTerm(notDoneParams, ResponseEnum.S24);
                }

                if (!myFlexCalSelection[ResponseEnum.S31])
                {
                    removeTerm(notDoneParams, ResponseEnum.S31);
                }
                if (!myFlexCalSelection[ResponseEnum.S32])
                {
                    removeTerm(notDoneParams, ResponseEnum.S32);
                }
                if (!myFlexCalSelection[ResponseEnum.S33])
                {
                    removeTerm(notDoneParams, ResponseEnum.S33);
                }
                if (!myFlexCalSelection[ResponseEnum.S34])
                {
                    removeTerm(notDoneParams, ResponseEnum.S34);
                }

                if (!myFlexCalSelection[ResponseEnum.S41])
                {
                    removeTerm(notDoneParams, ResponseEnum.S41);
                }
                if (!myFlexCalSelection[ResponseEnum.S42])
                {
                    removeTerm(notDoneParams, ResponseEnum.S42);
                }
                if (!myFlexCalSelection[ResponseEnum.S43])
                {
                    removeTerm(notDoneParams, ResponseEnum.S43);
                }
                if (!myFlexCalSelection[ResponseEnum.S44])
                {
                    removeTerm(notDoneParams, ResponseEnum.S44);
                }

            }
            catch
            {
                throw new CalException("BaseCal.PerformFlexCorrection: initFlexTerms");
            }
        }

        /// <summary>
        /// Looks for a port pair whose four parameters (both reflections and both transmissions)
        /// are all still in the work list. Pairs are tried in the order 12, 13, 14, 23, 24, 34, and
        /// the first complete one is returned. For example, a list holding S11, S22, S23, S32 and
        /// S33 fails 12, 13 and 14 and returns p23. When no pair matches, it returns false with
        /// myPort left at p12, and the caller must ignore that value.
        /// </summary>
        private bool testForTwoPortCase(List<ResponseEnum> notDoneParams, out CalPort myPort)
        {
            try
            {
                bool retValue = false;
                myPort = CalPort.p12;
                if (notDoneParams.Contains(ResponseEnum.S11) &&                                     // 12
                    notDoneParams.Contains(ResponseEnum.S12) &&                                     // 12
                    notDoneParams.Contains(ResponseEnum.S21) &&                                     // 12
                    notDoneParams.Contains(ResponseEnum.S22))                                       // 12
                {
                    retValue = true;
                    myPort = CalPort.p12;
                }
                else if (notDoneParams.Contains(ResponseEnum.S11) &&                                // 13
                    notDoneParams.Contains(ResponseEnum.S13) &&                                     // 13
                    notDoneParams.Contains(ResponseEnum.S31) &&                                     // 13
                    notDoneParams.Contains(ResponseEnum.S33))                                       // 13
                {
                    retValue = true;
                    myPort = CalPort.p13;
                }
                else if (notDoneParams.Contains(ResponseEnum.S11) &&                                // 14
                    notDoneParams.Contains(ResponseEnum.S14) &&                                     // 14
                    notDoneParams.Contains(ResponseEnum.S41) &&                                     // 14
                    notDoneParams.Contains(ResponseEnum.S44))                                       // 14
                {
                    retValue = true;
                    myPort = CalPort.p14;
                }
                else if (notDoneParams.Contains(ResponseEnum.S22) &&                                // 23
                    notDoneParams.Contains(ResponseEnum.S23) &&                                     // 23
                    notDoneParams.Contains(ResponseEnum.S32) &&                                     // 23
                    notDoneParams.Contains(ResponseEnum.S33))                                       // 23
                {
                    retValue = true;
                    myPort = CalPort.p23;
                }
                else if (notDoneParams.Contains(ResponseEnum.S22) &&                                // 24
                    notDoneParams.Contains(ResponseEnum.S24) &&                                     // 24 
                    notDoneParams.Contains(ResponseEnum.S42) &&                                     // 24
                    notDoneParams.Contains(ResponseEnum.S44))                                       // 24
                {
                    retValue = true;
                    myPort = CalPort.p24;
                }
                else if (notDoneParams.Contains(ResponseEnum.S33) &&                                // 34
                    notDoneParams.Contains(ResponseEnum.S34) &&                                     // 34
                    notDoneParams.Contains(ResponseEnum.S43) &&                                     // 34
                    notDoneParams.Contains(ResponseEnum.S44))                                       // 34
                {
                    retValue = true;
                    myPort = CalPort.p34;
                }
                return retValue;
            }
            catch
            {
                throw new CalException("BaseCal.Flex Cal Correction Error: testForTwoPortCase");
            }
        }

        /// <summary>
        /// Removes the parameters of the given group from the work list: nine for a three-port
        /// group and four for a pair, so later tests and single-parameter corrections skip them.
        /// Any other CalPort value leaves the list unchanged.
        /// </summary>
        private void removeTerms(List<ResponseEnum> notDoneParams, CalPort myPort)
        {
            try
            {
                if (myPort == CalPort.p123)
                {
                    removeTerm(notDoneParams, ResponseEnum.S11);
                    removeTerm(notDoneParams, ResponseEnum.S12);
                    removeTerm(notDoneParams, ResponseEnum.S13);
                    removeTerm(notDoneParams, ResponseEnum.S21);
                    removeTerm(notDoneParams, ResponseEnum.S22);
                    removeTerm(notDoneParams, ResponseEnum.S23);
                    removeTerm(notDoneParams, ResponseEnum.S31);
                    removeTerm(notDoneParams, ResponseEnum.S32);
                    removeTerm(notDoneParams, ResponseEnum.S33);
                }
                else if (myPort == CalPort.p124)
                {
                    removeTerm(notDoneParams, ResponseEnum.S11);
                    removeTerm(notDoneParams, ResponseEnum.S12);
                    removeTerm(notDoneParams, ResponseEnum.S14);
                    removeTerm(notDoneParams, ResponseEnum.S21);
                    removeTerm(notDoneParams, ResponseEnum.S22);
                    removeTerm(notDoneParams, ResponseEnum.S24);
                    removeTerm(notDoneParams, ResponseEnum.S41);
                    removeTerm(notDoneParams, ResponseEnum.S42);
                    removeTerm(notDoneParams, ResponseEnum.S44);
                }
                else if (myPort == CalPort.p134)
                {
                    removeTerm(notDoneParams, ResponseEnum.S11);
                    removeTerm(notDoneParams, ResponseEnum.S13);
                    removeTerm(notDoneParams, ResponseEnum.S14);
                    removeTerm(notDoneParams, ResponseEnum.S31);
                    removeTerm(notDoneParams, ResponseEnum.S33);
                    removeTerm(notDoneParams, ResponseEnum.S34);
                    removeTerm(notDoneParams, ResponseEnum.S41);
                    removeTerm(notDoneParams, ResponseEnum.S43);
                    removeTerm(notDoneParams, ResponseEnum.S44);
                }
                else if (myPort == CalPort.p234)
                {
                    removeTerm(notDoneParams, ResponseEnum.S22);
                    removeTerm(notDoneParams, ResponseEnum.S23);
                    removeTerm(notDoneParams, ResponseEnum.S24);
                    removeTerm(notDoneParams, ResponseEnum.S32);
                    removeTerm(notDoneParams, ResponseEnum.S33);
                    removeTerm(notDoneParams, ResponseEnum.S34);
                    removeTerm(notDoneParams, ResponseEnum.S42);
                    removeTerm(notDoneParams, ResponseEnum.S43);
                    removeTerm(notDoneParams, ResponseEnum.S44);
                }
                else if (myPort == CalPort.p12)
                {
                    removeTerm(notDoneParams, ResponseEnum.S11);
                    removeTerm(notDoneParams, ResponseEnum.S12);
                    removeTerm(notDoneParams, ResponseEnum.S21);
                    removeTerm(notDoneParams, ResponseEnum.S22);
                }
                else if (myPort == CalPort.p13)
                {
                    removeTerm(notDoneParams, ResponseEnum.S11);
                    removeTerm(notDoneParams, ResponseEnum.S13);
                    removeTerm(notDoneParams, ResponseEnum.S31);
                    removeTerm(notDoneParams, ResponseEnum.S33);
                }
                else if (myPort == CalPort.p14)
                {
                    removeTerm(notDoneParams, ResponseEnum.S11);
                    removeTerm(notDoneParams, ResponseEnum.S14);
                    removeTerm(notDoneParams, ResponseEnum.S41);
                    removeTerm(notDoneParams, ResponseEnum.S44);
                }
                else if (myPort == CalPort.p23)
                {
                    removeTerm(notDoneParams, ResponseEnum.S22);
                    removeTerm(notDoneParams, ResponseEnum.S23);
                    removeTerm(notDoneParams, ResponseEnum.S32);
                    removeTerm(notDoneParams, ResponseEnum.S33);
                }
                else if (myPort == CalPort.p24)
                {
                    removeTerm(notDoneParams, ResponseEnum.S22);
                    removeTerm(notDoneParams, ResponseEnum.S24);
                    removeTerm(notDoneParams, ResponseEnum.S42);
                    removeTerm(notDoneParams, ResponseEnum.S44);
                }
                else if (myPort == CalPort.p34)
                {
                    removeTerm(notDoneParams, ResponseEnum.S33);
                    removeTerm(notDoneParams, ResponseEnum.S34);
                    removeTerm(notDoneParams, ResponseEnum.S43);
                    removeTerm(notDoneParams, ResponseEnum.S44);
                }
            }
            catch
            {
                throw new CalException("BaseCal.Flex Cal Correction Error: removeTerms");
            }
        }

        /// <summary>
        /// Removing a parameter that is not in the list does nothing, so initFlexTerms and
        /// removeTerms can name parameters that are already gone. List.Remove drops only the first
        /// occurrence, but the list is built from dictionary keys, so each parameter appears at
        /// most once.
        /// </summary>
        private void removeTerm(List<ResponseEnum> notDoneParams, ResponseEnum responseEnum)
        {
            try
            {
                if (notDoneParams.Contains(responseEnum))
                {
                    notDoneParams.Remove(responseEnum);
                }
            }
            catch
            {
                throw new CalException("BaseCal.Flex Cal Correction Error: removeTerm");
            }
        }

        /// <summary>
        /// Looks for three ports whose nine parameters are all still in the work list, trying 123,
        /// 124, 134 and 234 in that order; the first complete group wins. Because the groups
        /// overlap, the order decides the outcome. For example, a list holding all sixteen
        /// parameters except S34 and S43 completes both 123 and 124, so 123 is chosen and S14, S24,
        /// S41, S42 and S44 are left for single-parameter correction. When nothing matches, it
        /// returns false with myPort left at p123.
        /// </summary>
        private bool testForThreePortCase(List<ResponseEnum> notDoneParams, out CalPort myPort)
        {
            try
            {
                bool retValue = false;
                myPort = CalPort.p123;
                if (notDoneParams.Contains(ResponseEnum.S11) &&                         // 123
                    notDoneParams.Contains(ResponseEnum.S12) &&                         // 123
                    notDoneParams.Contains(ResponseEnum.S13) &&                         // 123
                    notDoneParams.Contains(ResponseEnum.S21) &&                         // 123
                    notDoneParams.Contains(ResponseEnum.S22) &&                         // 123
                    notDoneParams.Contains(ResponseEnum.S23) &&                         // 123
                    notDoneParams.Contains(ResponseEnum.S31) &&                         // 123
                    notDoneParams.Contains(ResponseEnum.S32) &&                         // 123
                    notDoneParams.Contains(ResponseEnum.S33))                           // 123
                {
                    retValue = true;
                    myPort = CalPort.p123;
                }
                else if (notDoneParams.Contains(ResponseEnum.S11) &&                    // 124
                    notDoneParams.Contains(ResponseEnum.S12) &&                         // 124
                    notDoneParams.Contains(ResponseEnum.S14) &&                         // 124
                    notDoneParams.Contains(ResponseEnum.S21) &&                         // 124
                    notDoneParams.Contains(ResponseEnum.S22) &&                         // 124
                    notDoneParams.Contains(ResponseEnum.S24) &&                         // 124
                    notDoneParams.Contains(ResponseEnum.S41) &&                         // 124
                    notDoneParams.Contains(ResponseEnum.S42) &&                         // 124
                    notDoneParams.Contains(ResponseEnum.S44))                           // 124
                {
                    retValue = true;
                    myPort = CalPort.p124;
                }
                else if (notDoneParams.Contains(ResponseEnum.S11) &&                    // 134
                    notDoneParams.Contains(ResponseEnum.S13) &&                         // 134
                    notDoneParams.Contains(ResponseEnum.S14) &&                         // 134
                    notDoneParams.Contains(ResponseEnum.S31) &&                         // 134
                    notDoneParams.Contains(ResponseEnum.S33) &&                         // 134
                    notDoneParams.Contains(ResponseEnum.S34) &&                         // 134
                    notDoneParams.Contains(ResponseEnum.S41) &&                         // 134
                    notDoneParams.Contains(ResponseEnum.S43) &&                         // 134
                    notDoneParams.Contains(ResponseEnum.S44))                           // 134
                {
                    retValue = true;
                    myPort = CalPort.p134;
                }
                else if (notDoneParams.Contains(ResponseEnum.S22) &&                    // 234
                    notDoneParams.Contains(ResponseEnum.S23) &&                         // 234
                    notDoneParams.Contains(ResponseEnum.S24) &&                         // 234
                    notDoneParams.Contains(ResponseEnum.S32) &&                         // 234
                    notDoneParams.Contains(ResponseEnum.S33) &&                         // 234
                    notDoneParams.Contains(ResponseEnum.S34) &&                         // 234
                    notDoneParams.Contains(ResponseEnum.S42) &&                         // 234
                    notDoneParams.Contains(ResponseEnum.S43) &&                         // 234
                    notDoneParams.Contains(ResponseEnum.S44))                           // 234
                {
                    retValue = true;
                    myPort = CalPort.p234;
                }
                return retValue;
            }
            catch
            {
                throw new CalException("BaseCal.Flex Cal Correction Error: testForThreePortCase");
            }
        }
    }
}
