/*
 * Reads and writes the automatic-calibration and flexible-calibration settings of one channel's RF
 * calibrator, which every method here fetches through svs_rfcalibratorptr(channel), and also
 * covers the gain-compression readout and the DUT identity strings. Most auto-cal setters act only
 * when the calibrator's CalType is ResponseIsoMtrl or ResponseMtrlRefl and throw otherwise; the
 * auto-cal queries return "1"/"0" flags joined by commas. svs_count_orients must run first: it
 * fills the shared OrientPort and BackwardFlag arrays, which svs_query_orientation_calport and
 * svs_query_orientation_backwardflag then read by index. The flexible-cal term helpers allow only
 * two-port terms unless the external ports test set is on, and the LRL helpers map an instrument
 * port number to its first or second position in a calibration's port pair.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
using Microsoft.Win32.SafeHandles;

namespace SystemVariables
{
    public partial class SYSVars
    {
        /// <summary>
        /// Sets the thru type of auto-cal configuration whichcal, which is cast straight to
        /// CalXConfig with no range check. The value is mapped before the calibration type is
        /// checked, but nothing is written unless the type is ResponseIsoMtrl or ResponseMtrlRefl.
        /// </summary>
        private void svs_set_acthrutype(int channel, int whichcal, int value)
        {
            IRFCalibrator cptr = svs_rfcalibratorptr(channel);
            MTEnum.CalXConfig calx = (MTEnum.CalXConfig)whichcal;
            // TRL is the fallback, so a value with no case below (2, or a negative number) is
            // stored as TRL rather than rejected.
            MTEnum.TrueReciprocal tyval = MTEnum.TrueReciprocal.TRL;
            // The value codes are 0 for SOLT, 1 for TRL and 3 for Reciprocal. For example, value 3
            // stores Reciprocal and value 2 stores TRL.
            switch (value)
            {
                case 0:
                    tyval = MTEnum.TrueReciprocal.SOLT;
                    break;

                case 1:
                    tyval = MTEnum.TrueReciprocal.TRL;
                    break;

                case 3:
                    tyval = MTEnum.TrueReciprocal.Reciprocal;
                    break;
            }
            // A calibrator of any other type throws, and its configuration is left unchanged.
            if ((cptr.CalType == MTEnum.CalType.ResponseIsoMtrl) ||
                (cptr.CalType == MTEnum.CalType.ResponseMtrlRefl))
            {
                cptr.AutoCalConfigColl[calx].TrueReciprocalSetup = tyval;
            }
            else
            {
                throw new Exception("SVS:Calibration type for autocal is invalid");
            }
        }

        /// <summary>
        /// Returns the stored TrueReciprocal enum cast to int, with no calibration type check. The
        /// result is not mapped back through the 0/1/3 codes the setter accepts.
        /// </summary>
        private  int svs_query_acthrutype(int channel, int whichcal)
        {
            IRFCalibrator cptr = svs_rfcalibratorptr(channel);
            MTEnum.CalXConfig calx = (MTEnum.CalXConfig)whichcal;
            return  (int)cptr.AutoCalConfigColl[calx].TrueReciprocalSetup;
        }

        /// <summary>
        /// Returns "1" when the selected configuration's thru setup is TRL and "0" for any other
        /// setup. It returns an empty string when the calibration type is neither ResponseIsoMtrl
        /// nor ResponseMtrlRefl.
        /// </summary>
        private  string svs_query_actruethru(int channel, int whichCal)
        {
            string rstring = "";
            // whichCal is read as a CalNum here, while the setter reads the same kind of index as
            // a CalXConfig.
            MTEnum.CalNum cx = (MTEnum.CalNum)whichCal;
            IRFCalibrator cptr = svs_rfcalibratorptr(channel);
            if ((cptr.CalType == MTEnum.CalType.ResponseIsoMtrl) ||
                (cptr.CalType == MTEnum.CalType.ResponseMtrlRefl))
            {
                // Only CalNum.A selects configuration A. Every other value, including out-of-range
                // ones, selects configuration B.
                if (cx == MTEnum.CalNum.A)
                {
                    if (cptr.AutoCalConfigColl[MTEnum.CalXConfig.A].TrueReciprocalSetup ==
                        MTEnum.TrueReciprocal.TRL)
                    {
                        rstring = "1";
                    }
                    else
                    {
                        rstring = "0";
                    }
                }
                else
                {
                    if (cptr.AutoCalConfigColl[MTEnum.CalXConfig.B].TrueReciprocalSetup ==
                        MTEnum.TrueReciprocal.TRL)
                    {
                        rstring = "1";
                    }
                    else
                    {
                        rstring = "0";
                    }
                }
            }
            return rstring;
        }

        /// <summary>
        /// Turns adapter-removal mode on or off for whichever auto-cal subset uses the given port.
        /// The port is compared with the integer value of the subset's PortSelection.
        /// </summary>
        private void svs_set_acadapterremoval(int channel, int port, bool setadapter)
        {
            IRFCalibrator cptr = svs_rfcalibratorptr(channel);
            if ((cptr.CalType == MTEnum.CalType.ResponseIsoMtrl) ||
                (cptr.CalType == MTEnum.CalType.ResponseMtrlRefl))
            {
                // Subset A is checked first, so when A and B share the port, only A changes. In
                // either branch the subset's two-port CalType becomes adapterremovalthru whether
                // setadapter is true or false.
                if ((int)cptr.TwoPortCalSubSet[MTEnum.CalNum.A].PortSelection == port)
                {
                    cptr.TwoPortCalSubSet[MTEnum.CalNum.A].CalType = MTEnum.TwoPortCalType.adapterremovalthru;
                    cptr.AutoCalConfigColl[MTEnum.CalXConfig.A].IsAdapterRemovalMode = setadapter;
                }
                else if ((cptr.TwoPortCalSubSet[MTEnum.CalNum.B].IsUsed) &&
                    (((int)cptr.TwoPortCalSubSet[MTEnum.CalNum.B].PortSelection == port)))
                {
                    cptr.TwoPortCalSubSet[MTEnum.CalNum.B].CalType = MTEnum.TwoPortCalType.adapterremovalthru;
                    cptr.AutoCalConfigColl[MTEnum.CalXConfig.B].IsAdapterRemovalMode = setadapter;
                }
                else
                {
                    throw new Exception("SVS:CalPort argument not found");
                }
            }
            else
            {
                throw new Exception("SVS:Calibration type for autocal is invalid");
            }
        }

        /// <summary>
        /// Builds the adapter-removal flags as "1" or "0" for configuration A, then appends ",1" or
        /// ",0" for B only when subset B is used. For example, A on and B used but off gives "1,0",
        /// and A off with B unused gives "0". Any other calibration type gives an empty string.
        /// </summary>
        private  string svs_query_acadapterremoval(int channel)
        {
            string rstring = "";
            IRFCalibrator cptr = svs_rfcalibratorptr(channel);
            if ((cptr.CalType == MTEnum.CalType.ResponseIsoMtrl) ||
                (cptr.CalType == MTEnum.CalType.ResponseMtrlRefl))
            {
                if (cptr.AutoCalConfigColl[MTEnum.CalXConfig.A].IsAdapterRemovalMode)
                {
                    rstring = "1";
                }
                else
                {
                    rstring = "0";
                }
                if (cptr.TwoPortCalSubSet[MTEnum.CalNum.B].IsUsed)
                {
                    if (cptr.AutoCalConfigColl[MTEnum.CalXConfig.B].IsAdapterRemovalMode)
                    {
                        rstring += ",1";
                    }
                    else
                    {
                        rstring += ",0";
                    }
                }
            }
            return  rstring;
        }

        /// <summary>
        /// Finds which auto-cal configuration owns the given port, then records the box-backwards
        /// flag for that port there. It throws when the calibration type is unsupported or when the
        /// port is not part of the current selection.
        /// </summary>
        private void svs_set_acboxbackwards(int channel, int port, bool boxbackwards)
        {
            IRFCalibrator cptr = svs_rfcalibratorptr(channel);
            MTEnum.CalPort newport = (MTEnum.CalPort)port;
            // Configuration A is the default and the only target for the Response type. Only the
            // Mtrl branch can switch the target to B.
            MTEnum.CalXConfig calx = MTEnum.CalXConfig.A;
            bool findit = false;
            switch (cptr.CalType)
            {
                // For the plain Response type, the calibrator-level PortSelection may be a single
                // port or a combination. A combination accepts any of the ports in its name; for
                // example, Port134 accepts Port1, Port3 and Port4 and rejects Port2.
                case MTEnum.CalType.Response:
                    switch (cptr.PortSelection)
                    {
                        case MTEnum.CalPort.Port1:
                        case MTEnum.CalPort.Port2:
                        case MTEnum.CalPort.Port3:
                        case MTEnum.CalPort.Port4:
                            // A single-port selection matches only the identical port.
                            if (cptr.PortSelection == newport)
                            {
                                findit = true;
                            }
                            break;
                        case MTEnum.CalPort.Port12:
                            if ((newport == MTEnum.CalPort.Port1) ||
                                (newport == MTEnum.CalPort.Port2))
                            {
                                findit = true;
                            }
                            break;
                        case MTEnum.CalPort.Port13:
                            if ((newport == MTEnum.CalPort.Port1) ||
                                (newport == MTEnum.CalPort.Port3))
                            {
                                findit = true;
                            }
                            break;
                        case MTEnum.CalPort.Port14:
                            if ((newport == MTEnum.CalPort.Port1) ||
                                (newport == MTEnum.CalPort.Port4))
                            {
                                findit = true;
                            }
                            break;
                        case MTEnum.CalPort.Port23:
                            if ((newport == MTEnum.CalPort.Port2) ||
                                (newport == MTEnum.CalPort.Port3))
                            {
                                findit = true;
                            }
                            break;
                        case MTEnum.CalPort.Port24:
                            if ((newport == MTEnum.CalPort.Port2) ||
                                (newport == MTEnum.CalPort.Port4))
                            {
                                findit = true;
                            }
                            break;
                        case MTEnum.CalPort.Port34:
                            if ((newport == MTEnum.CalPort.Port3) ||
                                (newport == MTEnum.CalPort.Port4))
                            {
                                findit = true;
                            }
                            break;

                        case MTEnum.CalPort.Port123:
                            if ((newport == MTEnum.CalPort.Port1) ||
                                (newport == MTEnum.CalPort.Port2) ||
                                (newport == MTEnum.CalPort.Port3))
                            {
                                findit = true;
                            }
                            break;
                        case MTEnum.CalPort.Port134:
                            if ((newport == MTEnum.CalPort.Port1) ||
                                (newport == MTEnum.CalPort.Port3) ||
                                (newport == MTEnum.CalPort.Port4))
                            {
                                findit = true;
                            }
                            break;
                        case MTEnum.CalPort.Port124:
                            if ((newport == MTEnum.CalPort.Port1) ||
                                (newport == MTEnum.CalPort.Port2) ||
                                (newport == MTEnum.CalPort.Port4))
                            {
                                findit = true;
                            }
                            break;


                        case MTEnum.CalPort.Port234:
                            if ((newport == MTEnum.CalPort.Port2) ||
                                (newport == MTEnum.CalPort.Port3) ||
                                (newport == MTEnum.CalPort.Port4))
                            {
                                findit = true;
                            }
                            break;

                        case MTEnum.CalPort.Port1234:
                            if ((newport == MTEnum.CalPort.Port1) ||
                                (newport == MTEnum.CalPort.Port2) ||
                                (newport == MTEnum.CalPort.Port3) ||
                                (newport == MTEnum.CalPort.Port4))
                            {
                                findit = true;
                            }
                            break;
                    }
                    break;
                // For the two Mtrl types, the port is matched against each subset's own
                // PortSelection. A wins over B, and B counts only when IsUsed.
                case MTEnum.CalType.ResponseIsoMtrl:
                case MTEnum.CalType.ResponseMtrlRefl: 
                    if ((MTEnum.CalPort)cptr.TwoPortCalSubSet[MTEnum.CalNum.A].PortSelection == newport)
                    {
                        findit = true;
                    }
                    else
                    {
                        if ((cptr.TwoPortCalSubSet[MTEnum.CalNum.B].IsUsed) &&
                            ((MTEnum.CalPort)cptr.TwoPortCalSubSet[MTEnum.CalNum.B].PortSelection == newport))
                        {
                            findit = true;
                            calx = MTEnum.CalXConfig.B;
                        }
                    }
                    break;
                // Any calibration type other than Response and the two Mtrl types throws before
                // any flag is written.
                default:
                    throw new Exception("SVS:Calibration type for autocal is invalid");
            }
            // findit stays false when a Response PortSelection falls outside the listed cases, so
            // that case also ends in the port-not-found exception.
            if (findit)
            {
                cptr.AutoCalConfigColl[calx].SetACBoxBackwards(newport, boxbackwards);
            }
            else
            {
                throw new Exception("SVS:CalPort argument not found");
            }
        }

        /// <summary>
        /// Fills OrientPort and BackwardFlag from index 0 with one entry per port in the current
        /// auto-cal selection, and returns how many entries it wrote. Callers must then read
        /// indexes only below that count. Any calibration type other than the three handled ones
        /// returns 0 and leaves the arrays untouched, so entries from an earlier call remain beyond
        /// the returned count.
        /// </summary>
        private  int svs_count_orients(int channel)
        {
            int count = 0;
            IRFCalibrator cptr = svs_rfcalibratorptr(channel);
            MTEnum.CalXConfig calx = MTEnum.CalXConfig.A;

            switch (cptr.CalType)
            {
                // For the Mtrl types there is one entry for subset A's port and, when B is used, a
                // second entry for B's port. Each flag is read from its own configuration, A or B.
                case MTEnum.CalType.ResponseIsoMtrl:
                case MTEnum.CalType.ResponseMtrlRefl:
                    count = svs_record_orientation_item(count, cptr, calx,
                        (MTEnum.CalPort)cptr.TwoPortCalSubSet[MTEnum.CalNum.A].PortSelection);
                    if (cptr.TwoPortCalSubSet[MTEnum.CalNum.B].IsUsed)
                    {
                        count = svs_record_orientation_item(count, cptr, MTEnum.CalXConfig.B,
                        (MTEnum.CalPort)cptr.TwoPortCalSubSet[MTEnum.CalNum.B].PortSelection);
                    }
                    break;
                // For Response, each member port of the combination gets an entry in ascending
                // port order, all read from configuration A. For example, Port124 writes Port1,
                // Port2 and Port4 at indexes 0, 1 and 2 and returns 3.
                case MTEnum.CalType.Response:
                    MTEnum.CalPort portset = cptr.PortSelection;
                    switch (portset)
                    {
                            // Two entries
                        case MTEnum.CalPort.Port12:
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port1);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port2);
                            break;
                        case MTEnum.CalPort.Port13:
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port1);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port3);
                            break;
                        case MTEnum.CalPort.Port14:
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port1);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port4);
                            break;
                        case MTEnum.CalPort.Port23:
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port2);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port3);
                            break;
                        case MTEnum.CalPort.Port24:
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port2);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port4);
                            break;
                        case MTEnum.CalPort.Port34:
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port3);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port4);
                            break;

                            // Three entries
                        case MTEnum.CalPort.Port123:
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port1);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port2);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port3);
                            break;
                        case MTEnum.CalPort.Port124:
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port1);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port2);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port4);
                            break;
                        case MTEnum.CalPort.Port134:
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port1);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port3);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port4);
                            break;
                        case MTEnum.CalPort.Port234:
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port2);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port3);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port4);
                            break;

                            // Four entries
                        case MTEnum.CalPort.Port1234:
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port1);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port2);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port3);
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port4);
                            break;

                        // A single-port selection yields exactly one entry at index 0. A
                        // PortSelection with no case here returns 0.
                        case MTEnum.CalPort.Port1:
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port1);
                            break;
                        case MTEnum.CalPort.Port2:
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port2);
                            break;
                        case MTEnum.CalPort.Port3:
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port3);
                            break;
                        case MTEnum.CalPort.Port4:
                            count = svs_record_orientation_item(count, cptr, calx,
                                MTEnum.CalPort.Port4);
                            break;
                    }
                    break;
                    // Nothing here for others for now
            }
            return count;
        }

        /// <summary>
        /// Stores the port and its box-backwards flag, read from configuration cxconf, at slot
        /// count. It returns count + 1 so that calls can be chained to advance the index. Port1234
        /// writes four entries, so both arrays need at least four slots.
        /// </summary>
        private  int svs_record_orientation_item(int count, IRFCalibrator cptr, 
            MTEnum.CalXConfig cxconf, MTEnum.CalPort calport)
        {
            OrientPort[count] = calport;
            BackwardFlag[count] = cptr.AutoCalConfigColl[cxconf].GetACBoxBackwards(calport);
            return count + 1;
        }

        /// <summary>
        /// Reads an entry written by the last svs_count_orients call. The index should be below
        /// that call's returned count, or it may return a stale entry or fail the array bounds
        /// check.
        /// </summary>
        private  int svs_query_orientation_calport(int index)
        {
            return  (int) OrientPort[index];
        }

        /// <summary>
        /// Reads the flag paired with the same index in OrientPort. The index follows the same
        /// rules as for the port query.
        /// </summary>
        private  bool svs_query_orientation_backwardflag(int index)
        {
            return BackwardFlag[index];
        }

        /// <summary>
        /// Clears the selected flexible-cal terms only for the input method that is currently
        /// active. Settings kept for the other methods are not changed.
        /// </summary>
        private  void svs_clear_flexterms (int channel)
        {
            IFlexCal cptr = svs_rfcalibratorptr(channel).FlexibleCal;

            switch (cptr.InputMethod)
            {
                // Only the four two-port terms are cleared here. Custom terms such as S13 or S44,
                // set while the external test set was on, stay selected.
                case AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum.Custom:
                    cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S11] = false;
                    cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S12] = false;
                    cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S21] = false;
                    cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S22] = false;
                    break;
                // FullTerm and ReflOnly clear ports 1 and 2 only. Any other input method matches
                // no case and changes nothing.
                case AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum.FullTerm:
                    cptr.FullTermPortSel[MTEnum.PortNumberEnum.Port1] = false;
                    cptr.FullTermPortSel[MTEnum.PortNumberEnum.Port2] = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.FlexCalMethodEnum.ReflOnly:
                    cptr.ReflOnlyPortSel[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1] = false;
                    cptr.ReflOnlyPortSel[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2] = false;
                    break;
            }
        }

        /// <summary>
        /// Marks one flexible-cal custom term as selected, with term cast straight to ResponseEnum.
        /// The method only ever sets terms to true; svs_clear_flexterms is what deselects them.
        /// </summary>
        private void svs_set_flexterm(int channel, int term)
        {
            if (!mts.Configuration.IsExternalPortsTestSetOn)
            {
                // Without the external ports test set, only raw values 4 through 7 are accepted,
                // which the exception message ties to two-port S-parameters. Any other value
                // throws before anything is written.
                if ((term == 4) || (term == 5) || (term == 6) || (term == 7))
                {
                    svs_rfcalibratorptr(channel).FlexibleCal.CustomizeTerms[(AC_MiddleTierPublic.MTEnum.ResponseEnum)term] = true;
                }
                else
                {
                    throw new Exception("Only 2 port S-Parameters allowed");
                }
            }
            else
            {
                // With the test set on, any integer is cast and written without a range check.
                svs_rfcalibratorptr(channel).FlexibleCal.CustomizeTerms[(AC_MiddleTierPublic.MTEnum.ResponseEnum)term] = true;
            }
        }

        /// <summary>
        /// Lists the selected custom flexible-cal terms as a comma-separated string in a fixed
        /// order. S11, S12, S21 and S22 always come first; the other twelve terms are added only
        /// when the external test set is on. For example, S11 and S21 selected gives "S11,S21", and
        /// no selected terms gives an empty string.
        /// </summary>
        private  string svs_query_flexdef(int channel)
        {
            string flexdef = "";
            IFlexCal cptr = svs_rfcalibratorptr(channel).FlexibleCal;
            bool first = true;

            // Throws when the channel has no valid RF calibration, even though the FlexibleCal
            // object was already fetched above.
            if (!svs_rfcalibratorptr(channel).CalStatus)
            {
                throw new Exception("RF Calibration does not exist");
            }

            if (cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S11])
            {
                svs_manage_comma(ref first, ref flexdef, "S11");
            }
            if (cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S12])
            {
                svs_manage_comma(ref first, ref flexdef, "S12");
            }
            if (cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S21])
            {
                svs_manage_comma(ref first, ref flexdef, "S21");
            }
            if (cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S22])
            {
                svs_manage_comma(ref first, ref flexdef, "S22");
            }
            // With the test set off, four-port terms are skipped even if they are still marked
            // selected.
            if (mts.Configuration.IsExternalPortsTestSetOn)
            {
                if (cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S13])
                {
                    svs_manage_comma(ref first, ref flexdef, "S13");
                }
                if (cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S14])
                {
                    svs_manage_comma(ref first, ref flexdef, "S14");
                }
                if (cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S23])
                {
                    svs_manage_comma(ref first, ref flexdef, "S23");
                }
                if (cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S24])
                {
                    svs_manage_comma(ref first, ref flexdef, "S24");
                }
                if (cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S31])
                {
                    svs_manage_comma(ref first, ref flexdef, "S31");
                }
                if (cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S32])
                {
                    svs_manage_comma(ref first, ref flexdef, "S32");
                }
                if (cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S33])
                {
                    svs_manage_comma(ref first, ref flexdef, "S33");
                }
                if (cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S34])
                {
                    svs_manage_comma(ref first, ref flexdef, "S34");
                }
                if (cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S41])
                {
                    svs_manage_comma(ref first, ref flexdef, "S41");
                }
                if (cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S42])
                {
                    svs_manage_comma(ref first, ref flexdef, "S42");
                }
                if (cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S43])
                {
                    svs_manage_comma(ref first, ref flexdef, "S43");
                }
                if (cptr.CustomizeTerms[AC_MiddleTierPublic.MTEnum.ResponseEnum.S44])
                {
                    svs_manage_comma(ref first, ref flexdef, "S44");
                }
            }
            return flexdef;
        }

        /// <summary>
        /// Appends one term to the list and adds a separating comma before every term except the
        /// first. isfirst is cleared on the first call, so the caller's flag tracks whether
        /// anything has been written yet.
        /// </summary>
        private  void svs_manage_comma(ref bool isfirst, ref string flexdef, string sparam)
        {
            if (isfirst)
            {
                isfirst = false;
            }
            else
            {
                flexdef += ",";
            }
            flexdef += sparam;
        }

        /// <summary>
        /// Reports 4 ports when the external ports test set is on and 2 otherwise.
        /// </summary>
        private int svs_numberports()
        {
            int numports = 2;
            if (mts.Configuration.IsExternalPortsTestSetOn)
            {
                numports = 4;
            }
            return numports;
        }

        /// <summary>
        /// Reads the LSL gain-compression indicator from the upper set when isupper is non-zero and
        /// from the lower set otherwise. It returns "x,y" when the indicator is on, then appends
        /// the readout string when that is on.
        /// </summary>
        private string svc_getgcdata(int channel, int trace, int isupper)
        {
            string rstring = "";
            IGCIndicator gcptr = null;
            if (isupper != 0)
            {
                gcptr = svs_traceptr(channel, trace).GainCompression.UpperIndicators[AC_MiddleTierPublic.MTEnum.GCIndicator.LSL];
            }
            else
            {
                gcptr = svs_traceptr(channel, trace).GainCompression.LowerIndicators[AC_MiddleTierPublic.MTEnum.GCIndicator.LSL];
            }
            if (gcptr.IsOn)
            {
                rstring = svs_convertfloat(gcptr.IndicatorXPosition, true) + ",";
                rstring = rstring + svs_convertfloat(gcptr.IndicatorYValue, true);
            }
            // The comma is added only when position data came first. For example, indicator off
            // with the readout on gives just the readout text, both on gives "x,y,text", and both
            // off gives an empty string.
            if (gcptr.IsReadoutStringOn)
            {
                if (rstring != "")
                {
                    rstring += ",";
                }
                rstring = rstring + gcptr.ReadoutString;
            }

            return rstring;
        }

        /// <summary>
        /// Looks up the LRX subset for calx (cast to CalNum) and converts an instrument port into
        /// Port1 or Port2 according to its position in that subset's transmission port pair.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum svs_convlrlport(int channel, int calx, int port)
        {
            AC_MiddleTierPublic.MTEnum.TransmissionPort portselect =
                ((ILineRelfectCalSubSetCollection)((ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXSubSetCollections)[(MTEnum.CalNum)calx].PortSelection;
            return svs_ValidatePortNumberForLRLMtrlCals(portselect, port);
        }

        /// <summary>
        /// Returns Port1 when the port is the first port of the pair and Port2 when it is the
        /// second, and throws for any port outside the pair. For example, with selection P24 a port
        /// that casts to Port2 gives Port1, one that casts to Port4 gives Port2, and Port1 throws.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum svs_ValidatePortNumberForLRLMtrlCals(
            AC_MiddleTierPublic.MTEnum.TransmissionPort calPortSelection, int port)
        {
            
            // Both pair values start as Port1, so a selection that the pair lookup does not
            // recognise leaves only Port1 matching, which maps to Port1.
            AC_MiddleTierPublic.MTEnum.PortNumberEnum pX = MTEnum.PortNumberEnum.Port1;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum pY = MTEnum.PortNumberEnum.Port1;
            MTEnum.PortNumberEnum portnum = (AC_MiddleTierPublic.MTEnum.PortNumberEnum)port;
            AC_MiddleTierPublic.MTEnum.PortNumberEnum rport = MTEnum.PortNumberEnum.Port1;
            svs_GetPortEnumPairFromTransmissionPort(ref pX,
                ref pY, calPortSelection);
            if (portnum == pX)
            {
                rport = MTEnum.PortNumberEnum.Port1;
            }
            else if (portnum == pY)
            {
                rport = MTEnum.PortNumberEnum.Port2;
            }
            else
            {
                throw new Exception("SVS:Invalid Port number");
            }
            return rport;
        }

        /// <summary>
        /// Splits a two-port transmission selection into its lower port pX and higher port pY. An
        /// unlisted TransmissionPort value leaves both references unchanged.
        /// </summary>
        private void svs_GetPortEnumPairFromTransmissionPort(ref AC_MiddleTierPublic.MTEnum.PortNumberEnum pX,
             ref AC_MiddleTierPublic.MTEnum.PortNumberEnum pY, AC_MiddleTierPublic.MTEnum.TransmissionPort p)
        {
            AC_MiddleTierPublic.MTEnum.TransmissionPort port = p;
            switch (port)
            {
                case MTEnum.TransmissionPort.P12:
                    pX = MTEnum.PortNumberEnum.Port1;
                    pY = MTEnum.PortNumberEnum.Port2;
                    break;
                case MTEnum.TransmissionPort.P13:
                    pX = MTEnum.PortNumberEnum.Port1;
                    pY = MTEnum.PortNumberEnum.Port3;
                    break;
                case MTEnum.TransmissionPort.P14:
                    pX = MTEnum.PortNumberEnum.Port1;
                    pY = MTEnum.PortNumberEnum.Port4;
                    break;
                case MTEnum.TransmissionPort.P23:
                    pX = MTEnum.PortNumberEnum.Port2;
                    pY = MTEnum.PortNumberEnum.Port3;
                    break;
                case MTEnum.TransmissionPort.P24:
                    pX = MTEnum.PortNumberEnum.Port2;
                    pY = MTEnum.PortNumberEnum.Port4;
                    break;
                case MTEnum.TransmissionPort.P34:
                    pX = MTEnum.PortNumberEnum.Port3;
                    pY = MTEnum.PortNumberEnum.Port4;
                    break;
            }
        }

        /// <summary>
        /// Stores the DUT identity string and enables it only when the string is non-empty, so an
        /// empty string both stores the text and turns the display off. userstring must not be
        /// null, because its Length is read after it is stored.
        /// </summary>
        private void svs_set_dutidentity(string userstring)
        {
            mts.gpibData.DutIdentity = userstring;
            mts.gpibData.EnableDutId = false;
            if (userstring.Length > 0)
            {
                mts.gpibData.EnableDutId = true;
            }
        }

        /// <summary>
        /// Turning the DUT identity on takes effect only when a non-empty identity is already
        /// stored. Otherwise the flag is forced off whatever turnon says.
        /// </summary>
        private void svs_set_dutidentitystat(bool turnon)
        {
            if (mts.gpibData.DutIdentity.Length > 0)
            {
                if (turnon)
                {
                    mts.gpibData.EnableDutId = true;
                }
                else
                {
                    mts.gpibData.EnableDutId = false;
                }
            }
            else
            {
                mts.gpibData.EnableDutId = false;
            }
        }

        /// <summary>
        /// Works the same way as svs_set_dutidentity for the model/serial string: non-empty enables
        /// the flag and empty disables it, and a null userstring fails on Length after it has been
        /// stored.
        /// </summary>
        private void svs_set_dutmodelserial(string userstring)
        {
            mts.gpibData.DutModelSerial = userstring;
            mts.gpibData.EnableDutModSer = false;
            if (userstring.Length > 0)
            {
                mts.gpibData.EnableDutModSer = true;
            }
        }
    }
}
