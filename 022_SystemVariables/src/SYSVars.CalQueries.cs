/*
 * Reports a channel's calibration state as text or integer codes, and sets the true-thru
 * (reciprocal) option for auto-calibration. Each query fetches the RF calibrator or the trace's
 * MFGC object on every call; nothing is cached here. The top-level string queries (cal types and
 * cal ports) switch on CalType and then CalMethod, then hand the string built so far to small
 * helpers. Each helper appends one token, adding a comma when the string is not empty, so the
 * order of the calls sets the order of the tokens. An empty result is turned into "NONE".
 */
using System;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_SerialIO;

namespace SystemVariables
{
    public partial class SYSVars
    {
        #region calibration

        /// <summary>
        /// Maps a DUT port role to the physical port number stored in the trace's MFGC mixed-mode
        /// setup for the given topology. The enum value from the setup is cast to int. If the
        /// device matches no case, the result stays 0.
        /// </summary>
        private int svs_get_logicalports_to_realports_mfgc(int channel, int trace, AC_MiddleTierPublic.MTEnum.MixedModeType device, svsportmap dutport)
        {
            int port = 0;

            // The trace's MFGC object is read fresh, so the result reflects the current mixed-mode
            // configuration.
            IMFGC mfgc = svs_traceptr(channel,trace).MFGC;

            switch (device)
            {
                // A single differential topology has only one pair, so dutport is ignored here.
                case MixedModeType.DIFF:
                    port = (int)mfgc.MixedModePortSettings.OneDifferentialSetup.Pair1;
                    break;
                // Any dutport other than mapsing1 selects the differential pair. For example,
                // mapdiff1 returns Pair1.
                case MixedModeType.DIFFSINGLE:
                    if (dutport == svsportmap.mapsing1)
                    {
                        port = (int)mfgc.MixedModePortSettings.OneDiffOneSingletonSetup.SingleEndedPort1;
                    }
                    else
                    {
                        port = (int)mfgc.MixedModePortSettings.OneDiffOneSingletonSetup.Pair1;
                    }
                    break;
                // Two single-ended ports plus one pair: mapsing1 and mapsing2 pick the singletons,
                // and every other role falls through to Pair1.
                case MixedModeType.DIFFDIFF:
                    if (dutport == svsportmap.mapsing1)
                    {
                        port = (int)mfgc.MixedModePortSettings.OneDiffTwoSingletonsSetup.SingleEndedPort1;
                    }
                    else if (dutport == svsportmap.mapsing2)
                    {
                        port = (int)mfgc.MixedModePortSettings.OneDiffTwoSingletonsSetup.SingleEndedPort2;
                    }
                    else
                    {
                        port = (int)mfgc.MixedModePortSettings.OneDiffTwoSingletonsSetup.Pair1;
                    }
                    break;
                // Only mapdiff2 selects the second pair. Any other role, including the
                // single-ended ones, returns Pair1.
                case MixedModeType.TWOLDIFFS:
                    if (dutport == svsportmap.mapdiff2)
                    {
                        port = (int)mfgc.MixedModePortSettings.TwoDifferentialSetup.Pair2;
                    }
                    else
                    {
                        port =(int)mfgc.MixedModePortSettings.TwoDifferentialSetup.Pair1;
                    }
                    break;
            }
            
            return port;
        }

        /// <summary>
        /// Reads the response type of the mixed-mode setup chosen by device, an int cast to
        /// MixedModeType. The chosen setup is the same one that
        /// svs_get_logicalports_to_realports_mfgc uses for its topology.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MixedModeEnum svs_query_mixedmode_parameter_mfgc(int channel, int trace, int device)
        {           
            IMFGC mfgc = svs_traceptr(channel,trace).MFGC;
            // The default, SYSVars.SG18 cast to MixedModeEnum, is returned unchanged when device
            // matches none of the four topologies.
            MixedModeEnum r = (AC_MiddleTierPublic.MTEnum.MixedModeEnum)SYSVars.SG18;

            switch ((AC_MiddleTierPublic.MTEnum.MixedModeType)device)
            {
                case AC_MiddleTierPublic.MTEnum.MixedModeType.DIFF:
                    r = mfgc.MixedModePortSettings.OneDifferentialSetup.ResponseType;
                    break;
                case AC_MiddleTierPublic.MTEnum.MixedModeType.DIFFSINGLE:
                    r = mfgc.MixedModePortSettings.OneDiffOneSingletonSetup.ResponseType;
                    break;
                case AC_MiddleTierPublic.MTEnum.MixedModeType.DIFFDIFF:
                    r = mfgc.MixedModePortSettings.OneDiffTwoSingletonsSetup.ResponseType;
                    break;
                case AC_MiddleTierPublic.MTEnum.MixedModeType.TWOLDIFFS:
                    r = mfgc.MixedModePortSettings.TwoDifferentialSetup.ResponseType;
                    break;
            }
            return r;
        }

        /// <summary>
        /// Builds the comma-separated list of calibration type names for the channel's calibrator.
        /// It returns "NONE" instead of an empty string when nothing applies.
        /// </summary>
        private string svs_query_caltypes(int channel)
        {
            IRFCalibrator c = svs_rfcalibratorptr(channel);
            CalMethod m = c.CalMethod;

            string stype = "";
            
            // FULL4 and FULL3 return a fixed name whatever the CalMethod. The NWA, LRL and LRM
            // types depend on the method and subsets. Spectral types list each used transmission
            // subset.
            switch (c.CalType)
            {
                case CalType.FULL4:
                    stype = "FULL4";
                    break;
                case CalType.FULL3:
                    stype = "FULL3";
                    break;
                case CalType.NWA:
                case CalType.LRL:
                case CalType.LRM:
                    // The three-port LRL methods report FULL2 for the first LRX subset, plus a
                    // second FULL2 only when the CALB LRX subset is in use.
                    if ( ( m == CalMethod.THREE_PORT_1LRL ) ||
                         ( m == CalMethod.THREE_PORT_2LRL )
                       )
                    {
                        stype = "FULL2";
                        if (c.LRXParams.LRXSubSetCollections[CalNum.CALB].IsUsed)
                        {
                            stype = "FULL2,FULL2";
                        }
                    }
                    else if ((m == CalMethod.SIX_PORT_1LRL)
                                || (m == CalMethod.SIX_PORT_2LRL)
                                )
                    {
                        // The six-port LRL methods and all other methods read the two-port subsets
                        // in CALA then CALB order. For example, CALA FULL and a used CALB of
                        // ONEPPHOTORSP_F give "FULL2,1P2PF".
                        stype = svs_query_twoport_calsubset(c.TwoPortCalSubSet[CalNum.CALA].CalType, stype);

                        // CALB is appended only when its subset is marked used, so a single-subset
                        // cal yields one token.
                        if (c.TwoPortCalSubSet[CalNum.CALB].IsUsed)
                        {
                            stype = svs_query_twoport_calsubset(c.TwoPortCalSubSet[CalNum.CALB].CalType, stype);
                        }
                    }
                    else
                    {
                        stype = svs_query_twoport_calsubset(c.TwoPortCalSubSet[CalNum.CALA].CalType, stype);

                        if (c.TwoPortCalSubSet[CalNum.CALB].IsUsed)
                        {
                            stype = svs_query_twoport_calsubset(c.TwoPortCalSubSet[CalNum.CALB].CalType, stype);
                        }
                    }
                    break;
                // These types share one path: the six transmission pairs are checked in fixed
                // order, and only used subsets with a recognized type add a token. For example, a
                // used TF12 TFRB and a used TF34 TFRF give "TFRB,TFRF".
                case CalType.SPECTRAL4:
                case CalType.SPECTRAL2:
                case CalType.SPECTRAL3:

                    stype = svs_query_trf_cal(c, TransmissionPort.TF12, stype);
                    stype = svs_query_trf_cal(c, TransmissionPort.TF13, stype);
                    stype = svs_query_trf_cal(c, TransmissionPort.TF14, stype);
                    stype = svs_query_trf_cal(c, TransmissionPort.TF23, stype);
                    stype = svs_query_trf_cal(c, TransmissionPort.TF24, stype);
                    stype = svs_query_trf_cal(c, TransmissionPort.TF34, stype);

                    break;
                // The one-port name is repeated once per selected port. For example, PortSelection
                // P12 gives "FULL1,FULL1".
                case CalType.POWER1:
                    stype = svs_query_oneport_cal(channel, "FULL1");
                    break;
                case CalType.RFTP1:
                    stype = svs_query_oneport_cal(channel, "RESP1");
                    break;
                // POWER2 and RFTP2 return two tokens without consulting PortSelection.
                case CalType.POWER2:
                    stype = "FULL1,FULL1";
                    break;
                case CalType.RFTP2:
                    stype = "RESP1,RESP1";
                    break;
                case CalType.NONE:
                default:
                    stype = "";
                    break;
            }

            // An empty result covers NONE, unknown types, and subsets whose type matched no token.
            if (stype == "")
            {
                stype = "NONE";
            }

            return stype;

        }

        /// <summary>
        /// Formats the timestamp of the existing calibration, or returns an explanatory "N/A" text
        /// when no timestamp or no calibration exists.
        /// </summary>
        private string svs_getExistingCalTimeStamp(int channel)
        {
            string sout = "";
            IRFCalibrator c = svs_rfcalibratorptr(channel);
            // A null RFCalSystemsInfo is the case the code reports as not available for older cal
            // setups; other states can still yield a timestamp.
            if (c.ExistingCal.RFCalSystemsInfo != null)
            {
                if (c.CalExist)
                {
                    // In the .NET custom format, FFF prints up to three fractional-second digits
                    // and drops trailing zeros. The spaces after the colons are part of the
                    // output.
                    sout = c.ExistingCal.RFCalSystemsInfo.TimeStamp.ToString("MM.dd.yyyy HH: mm: ss.FFF");
                    sout = sout.Trim();

                    if (sout == "  ")
                        sout = "";
                }
                else
                {
                    // sout is still empty here, so the result is just the no-cal message.
                    sout = sout + "N/A -- No Cal Exist.";
                }
            }
            else
            {
                // Plain "N/A" is the result when no system info exists and no cal exists. The
                // longer message is used only when a cal does exist.
                sout = "N/A";
                if ((c != null) && c.CalExist)
                {
                    sout = "N/A -- feature not available with older cal setups.";
                }
            }

            return sout;
        }

        /// <summary>
        /// Passes false to the calibrator's GetExistingCalInformation and returns its text as is.
        /// </summary>
        private string svs_getExistingCalInfo(int channel)
        {
            IRFCalibrator c = svs_rfcalibratorptr(channel);

            return c.GetExistingCalInformation(false);
        }

        /// <summary>
        /// Encodes the cal type as an integer. 1 means full two-port, including the three-port LRL
        /// methods. 2 and 3 mean the forward and reverse one-path variants. 4, 5 and 6 mean TFRF,
        /// TFRR and TFRB. 7, 8 and 9 mean one-port power on P1, P2 and P12. Every other case gives
        /// 0.
        /// </summary>
        private int svs_get_lightning_caltypes(int channel)
        {
            IRFCalibrator c = svs_rfcalibratorptr(channel);
            CalMethod m = c.CalMethod;
            int iout = 0;
            switch (c.CalType)
            {
                case CalType.NWA:
                case CalType.LRL:
                case CalType.LRM:
                    // The three-port LRL methods always give 1 without looking at the subsets.
                    if ((m == CalMethod.THREE_PORT_1LRL)
                        || (m == CalMethod.THREE_PORT_2LRL)
                        )
                    {
                        iout = 1;
                    }
                    else
                    {
                        // Only the CALA subset decides the code, and CALB is not examined. For
                        // example, a CALA of ONEPPHOTORSP_R gives 3.
                        switch (c.TwoPortCalSubSet[CalNum.CALA].CalType)
                        {
                            case TwoPortCalType.FULL:
                                iout = 1;
                                break;
                            case TwoPortCalType.ONEPPHOTORSP_F:
                                iout = 2;
                                break;
                            case TwoPortCalType.ONEPPHOTORSP_R:
                                iout = 3;
                                break;
                            default:
                                iout = 0;
                                break;
                        }
                    }
                    break;
                case CalType.SPECTRAL4:
                case CalType.SPECTRAL2:
                case CalType.SPECTRAL3:
                    // Only the TF12 transmission subset is read, and whether it is used is not
                    // checked. The code order is 6 for TFRB, 4 for TFRF and 5 for TFRR.
                    switch (c.TFRCalSubSet[TransmissionPort.TF12].CalType)
                    {
                        case TFRCalType.TFRB:
                            iout = 6;
                            break;
                        case TFRCalType.TFRF:
                            iout = 4;
                            break;
                        case TFRCalType.TFRR:
                            iout = 5;
                            break;
                        default:
                            iout = 0;
                            break;
                    }

                    break;
                case CalType.POWER1:
                    // POWER1 on any port selection other than P1, P2 or P12 gives 0. RFTP1 and
                    // RFTP2 also fall to the default 0.
                    switch (svs_rfcalibratorptr(channel).PortSelection)
                    {
                        case CalPort.P1:
                            iout = 7;
                            break;
                        case CalPort.P2:
                            iout = 8;
                            break;
                        case CalPort.P12:
                            iout = 9;
                            break;
                        default:
                            iout = 0;
                            break;
                    }
                    break;
                // POWER2 shares code 9 with POWER1 on P12.
                case CalType.POWER2:
                    iout = 9;
                    break;
                default:
                    iout = 0;
                    break;
            }

            return iout;

        }
        #endregion

        #region calibration driver querying subroutines

        /// <summary>
        /// Appends the type name of one transmission subset to calstring, only when that subset is
        /// in use and its type is TFRB, TFRF or TFRR. Otherwise calstring is returned unchanged.
        /// </summary>
        private string svs_query_trf_cal(IRFCalibrator cptr, TransmissionPort tp, string calstring)
        {
            string s = "";

            if (cptr.TFRCalSubSet[tp].IsUsed)
            {
                switch (cptr.TFRCalSubSet[tp].CalType)
                {
                    case TFRCalType.TFRB:
                        s = "TFRB";
                        break;
                    case TFRCalType.TFRF:
                        s = "TFRF";
                        break;
                    case TFRCalType.TFRR:
                        s = "TFRR";
                        break;
                    default:
                        break;
                }

                if (s != "")
                {

                    // A comma goes in only between tokens, so the first token has no leading
                    // separator. For example, "" then "TFRB" gives "TFRB", and a later "TFRF"
                    // gives "TFRB,TFRF".
                    if (calstring != "")
                    {
                        calstring += ",";
                    }

                    calstring += s;
                }
            }

            return calstring;
        }

        /// <summary>
        /// Appends the name of a two-port subset type: FULL2, 1P2PF or 1P2PR. Unrecognized types
        /// leave calstring unchanged, with no stray comma.
        /// </summary>
        private string svs_query_twoport_calsubset(TwoPortCalType calx, string calstring)
        {
            string s = "";
            switch (calx)
            {
                case TwoPortCalType.FULL:
                    s = "FULL2";
                    break;
                case TwoPortCalType.ONEPPHOTORSP_F:
                    s = "1P2PF";
                    break;
                case TwoPortCalType.ONEPPHOTORSP_R:
                    s = "1P2PR";
                    break;
                default:
                    break;
            }

            if (s != "")
            {

                if (calstring != "")
                {
                    calstring += ",";
                }

                calstring += s;
            }

            return calstring;
        }

        /// <summary>
        /// Repeats calname once per port in the calibrator's PortSelection, joined by commas. An
        /// unlisted selection returns an empty string, which svs_query_caltypes then turns into
        /// "NONE".
        /// </summary>
        private string svs_query_oneport_cal(int channel, string calname)
        {
            string sout = "";

            CalPort p = svs_rfcalibratorptr(channel).PortSelection;
            
            switch (p)
            {
                case CalPort.P1:
                case CalPort.P2:
                case CalPort.P3:
                case CalPort.P4:
                    sout = calname;
                    break;
                case CalPort.P12:
                case CalPort.P34:
                case CalPort.P13:
                case CalPort.P14:
                case CalPort.P23:
                case CalPort.P24:
                    // The two-port selections give two copies. For example, P34 with "RESP1" gives
                    // "RESP1,RESP1".
                    sout = calname + "," + calname;
                    break;
                case CalPort.P123:
                case CalPort.P124:
                case CalPort.P134:
                case CalPort.P234:
                    sout = calname + "," + calname + "," + calname;
                    break;
                case CalPort.P1234:
                    sout = calname + "," + calname + "," + calname + "," + calname;
                    break;
                default:
                    break;
            }

            return sout;
        }

        /// <summary>
        /// Builds the comma-separated list of calibrated port groups for the channel. It follows
        /// the same CalType and CalMethod branching as svs_query_caltypes, so the tokens line up
        /// with the cal-type list in the same order.
        /// </summary>
        private string svs_query_calports(int channel)
        {
            IRFCalibrator c = svs_rfcalibratorptr(channel);
            CalMethod m = c.CalMethod;
            string s = "";

            switch (c.CalType)
            {
                case CalType.FULL4:
                    // For FULL4 with LRL methods, both the CALA and CALB port selections are
                    // appended unconditionally, unlike the NWA branch, which checks IsUsed first.
                    if ((m == CalMethod.THREE_PORT_1LRL)
                        || (m == CalMethod.THREE_PORT_2LRL)
                        )
                    {
                        s = svs_query_twoport_port(c.LRXParams.LRXSubSetCollections[CalNum.CALA].PortSelection, s);

                        s = svs_query_twoport_port(c.LRXParams.LRXSubSetCollections[CalNum.CALB].PortSelection, s);
                    }
                    else if ((m == CalMethod.SIX_PORT_1LRL)
                        || (m == CalMethod.SIX_PORT_2LRL)
                        )
                    {
                        s = svs_query_twoport_port(c.TwoPortCalSubSet[CalNum.CALA].PortSelection, s);

                        s = svs_query_twoport_port(c.TwoPortCalSubSet[CalNum.CALB].PortSelection, s);
                    }
                    else
                    {
                        // All other FULL4 methods report the fixed four-port group.
                        s = "PORTS1234";
                    }
                    break;
                case CalType.FULL3:
                    if ((m == CalMethod.THREE_PORT_1LRL)
                        || (m == CalMethod.THREE_PORT_2LRL)
                        )
                    {
                        s = svs_query_twoport_port(c.LRXParams.LRXSubSetCollections[CalNum.CALA].PortSelection, s);

                        // For FULL3 with three-port LRL, the second port comes from
                        // CalBPortForThreePortTwoLRL rather than the CALB subset entry.
                        s = svs_query_twoport_port(c.LRXParams.LRXSubSetCollections.CalBPortForThreePortTwoLRL, s);
                    }
                    else
                    {
                        // Only the three-port selections produce a token here. Any other
                        // PortSelection leaves s empty, which becomes "NONE".
                        switch (svs_rfcalibratorptr(channel).PortSelection)
                        {
                            case CalPort.P123:
                                s = "PORTS123";
                                break;
                            case CalPort.P124:
                                s = "PORTS124";
                                break;
                            case CalPort.P134:
                                s = "PORTS134";
                                break;
                            case CalPort.P234:
                                s = "PORTS234";
                                break;
                        }
                    }
                    break;
                case CalType.NWA:
                case CalType.LRL:
                case CalType.LRM:
                    if ( ( m == CalMethod.THREE_PORT_1LRL ) ||
                         ( m == CalMethod.THREE_PORT_2LRL )
                       )
                    {
                        s = svs_query_twoport_port(c.LRXParams.LRXSubSetCollections[CalNum.CALA].PortSelection, s);

                        // CALB contributes a port group only when its subset is in use, matching
                        // the extra token added by svs_query_caltypes.
                        if (c.LRXParams.LRXSubSetCollections[CalNum.CALB].IsUsed)
                        {
                            s = svs_query_twoport_port(c.LRXParams.LRXSubSetCollections[CalNum.CALB].PortSelection, s);
                        }
                    }
                    else if ((m == CalMethod.SIX_PORT_1LRL)
                        || (m == CalMethod.SIX_PORT_2LRL)
                        )
                    {
                        s = svs_query_twoport_port(c.TwoPortCalSubSet[CalNum.CALA].PortSelection, s);

                        if (c.TwoPortCalSubSet[CalNum.CALB].IsUsed)
                        {
                            s = svs_query_twoport_port(c.TwoPortCalSubSet[CalNum.CALB].PortSelection, s);
                        }
                    }
                    else
                    {
                        s = svs_query_twoport_port(c.TwoPortCalSubSet[CalNum.CALA].PortSelection, s);

                        if (c.TwoPortCalSubSet[CalNum.CALB].IsUsed)
                        {
                            s = svs_query_twoport_port(c.TwoPortCalSubSet[CalNum.CALB].PortSelection, s);
                        }
                    }
                    break;
                case CalType.SPECTRAL4:
                case CalType.SPECTRAL2:
                case CalType.SPECTRAL3:

                    // The pairs are checked in the same fixed order as svs_query_caltypes, so each
                    // port token sits in the same position as its type token.
                    s = svs_query_trf_port(c, TransmissionPort.TF12, s);
                    s = svs_query_trf_port(c, TransmissionPort.TF13, s);
                    s = svs_query_trf_port(c, TransmissionPort.TF14, s);
                    s = svs_query_trf_port(c, TransmissionPort.TF23, s);
                    s = svs_query_trf_port(c, TransmissionPort.TF24, s);
                    s = svs_query_trf_port(c, TransmissionPort.TF34, s);

                    break;
                case CalType.POWER1:
                case CalType.RFTP1:
                    // One-port cals list the individual ports of the selection. For example, P13
                    // gives "PORT1,PORT3".
                    s = svs_query_oneport_port(channel);
                    break;
                case CalType.POWER2:
                case CalType.RFTP2:
                    // The two-port power and RF cals always report ports 1 and 2.
                    s = "PORT1,PORT2";
                    break;
                case CalType.NONE:
                default:
                    s = "";
                    break;
            }

            // "NONE" stands in for any empty result so that callers never receive an empty string.
            if (s == "")
            {
                s = "NONE";
            }

            return s;

        }

        /// <summary>
        /// Appends the PORTxy name for a transmission pair. Unlike the cal-type helpers, it adds
        /// the comma whenever calports is non-empty, even if tp matched no name.
        /// </summary>
        private string svs_query_twoport_port(TransmissionPort tp, string calports)
        {
            string s = "";

            switch (tp)
            {
                case TransmissionPort.TF12:
                    s = "PORT12";
                    break;
                case TransmissionPort.TF13:
                    s = "PORT13";
                    break;
                case TransmissionPort.TF14:
                    s = "PORT14";
                    break;
                case TransmissionPort.TF23:
                    s = "PORT23";
                    break;
                case TransmissionPort.TF24:
                    s = "PORT24";
                    break;
                case TransmissionPort.TF34:
                    s = "PORT34";
                    break;
                default:
                    break;
            }

            // For example, "PORT12" followed by TF34 gives "PORT12,PORT34".
            if (calports != "")
            {
                calports += ",";
            }

            calports += s;

            return calports;
        }

        /// <summary>
        /// Adds a port token only for used transmission subsets; unused pairs leave calports as it
        /// is.
        /// </summary>
        private string svs_query_trf_port(IRFCalibrator cptr, TransmissionPort tp, string calports)
        {
            if (cptr.TFRCalSubSet[tp].IsUsed)
            {
                calports = svs_query_twoport_port(tp, calports);
            }

            return calports;
        }

        /// <summary>
        /// Spells out each port in the calibrator's PortSelection as PORTn names in ascending
        /// order. Unlisted selections return an empty string.
        /// </summary>
        private string svs_query_oneport_port(int channel)
        {
            string spname = "";
            CalPort p = svs_rfcalibratorptr(channel).PortSelection;
            switch (p)
            {
                case CalPort.P1:
                    spname = "PORT1";
                    break;
                case CalPort.P2:
                    spname = "PORT2";
                    break;
                case CalPort.P3:
                    spname = "PORT3";
                    break;
                case CalPort.P4:
                    spname = "PORT4";
                    break;
                case CalPort.P12:
                    spname = "PORT1,PORT2";
                    break;
                case CalPort.P34:
                    spname = "PORT3,PORT4";
                    break;
                case CalPort.P13:
                    spname = "PORT1,PORT3";
                    break;
                case CalPort.P14:
                    spname = "PORT1,PORT4";
                    break;
                case CalPort.P23:
                    spname = "PORT2,PORT3";
                    break;
                case CalPort.P24:
                    spname = "PORT2,PORT4";
                    break;
                case CalPort.P123:
                    spname = "PORT1,PORT2,PORT3";
                    break;
                case CalPort.P124:
                    spname = "PORT1,PORT2,PORT4";
                    break;
                case CalPort.P134:
                    spname = "PORT1,PORT3,PORT4";
                    break;
                case CalPort.P234:
                    spname = "PORT2,PORT3,PORT4";
                    break;
                case CalPort.P1234:
                    spname = "PORT1,PORT2,PORT3,PORT4";
                    break;
                default:
                    break;
            }

            return spname;
        }

        #endregion   
        /// <param name="channel">App channel</param>
        /// <param name="istrue">Lightning autocal setup</param>
        private void svs_set_LightningTrueThru(int channel, bool istrue)
        {
            // Only the ALIGNMENT_CAL auto-cal entry is changed. true selects TrueReciprocal, and
            // false selects NoReciprocal.
            if (istrue)
            {
                svs_rfcalibratorptr(channel).AutoCalConfigColl[CalXConfig.ALIGNMENT_CAL].TrueReciprocalSetup = TrueReciprocal.TrueReciprocal;
            }
            else
            {
                svs_rfcalibratorptr(channel).AutoCalConfigColl[CalXConfig.ALIGNMENT_CAL].TrueReciprocalSetup = TrueReciprocal.NoReciprocal;
            }
        }

        /// <summary>
        /// Returns true only when the ALIGNMENT_CAL entry is exactly TrueReciprocal, so any other
        /// setting reads as false.
        /// </summary>
        private bool svs_query_LightningTrueThru(int channel)
        {
            bool istrue = false;
            if (svs_rfcalibratorptr(channel).AutoCalConfigColl[CalXConfig.ALIGNMENT_CAL].TrueReciprocalSetup == TrueReciprocal.TrueReciprocal)
            {
                istrue = true;
            }
            return istrue;
        }

        /// <summary>
        /// Sets the reciprocal setup of one auto-cal configuration, chosen by whichcal, for the
        /// channel's calibrator.
        /// </summary>
        private void svs_set_actruethru(int channel, int whichcal, bool truethru)
        {
            IRFCalibrator crfx = svs_rfcalibratorptr(channel);
            // whichcal is cast straight to CalXConfig, so the caller must pass a value that
            // indexes AutoCalConfigColl.
            CalXConfig cal = (CalXConfig)whichcal;
            TrueReciprocal tr = TrueReciprocal.NoReciprocal;
            if (truethru)
            {
                tr = TrueReciprocal.TrueReciprocal;
            }
            else
            {
                tr = TrueReciprocal.NoReciprocal;
            }

            // The write is allowed only when the calibrator's CalType is FULL4 or NWA. Any other
            // type leaves the setting unchanged and throws.
            if ((crfx.CalType == CalType.FULL4)
                || (crfx.CalType == CalType.NWA)
                )
            {
                crfx.AutoCalConfigColl[cal].TrueReciprocalSetup = tr;
            }
            else
            {
                throw new System.Exception("SVS:Calibration type for autocal is invalid");
            }
        }
    }
}
