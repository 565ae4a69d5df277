/*
 * Writes the current channel's trace data to a text file in tab, comma, space or an
 * application-specific layout, and supplies the label and lookup helpers that the export uses.
 * ProcessTXTFile first captures channel, sweep, calibration, averaging and trace settings into
 * locals. It then optionally writes a "!"-prefixed header, and after that writes the traces in
 * blocks: one block for tab or comma output, and at most two traces per block otherwise. For each
 * block, buildparameter, buildelementnames and buildtracedata format the cells, and graphdetails
 * decides how many value columns each trace gets. FilterTraceNumber and GetGraphDither map a
 * 1-based or special trace number to a displayed trace and its column layout.
 */
using System;
using System.IO;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

namespace AC_MiddleTier.Impl
{
    internal partial class TransmisionReflection : ApplicationBase, ITransmissionReflection
    {
        /// <summary>
        /// Creates or overwrites fileName and fills it with the header, trace description rows, a
        /// column-name row and one row per display point. txtformat selects the separator and
        /// whether the data section is written at all. Every failure is logged and then rethrown to
        /// the caller. Because FileMode.Create truncates an existing file, an exception part-way
        /// through leaves a partially written file behind.
        /// </summary>
        public void ProcessTXTFile(string fileName, MTEnum.TXTformat txtformat)
        {
            try
            {
                int channelnum = (int)ChannelComponents.ChanNum;
                string applname = ChannelComponents.ApplicationConfiguration.AppName.ToString();
                List<int> frequencyindexes = ChannelComponents.FrequencyIndexes;
                // The sweep type decides both the stimulus column (power or frequency) and the
                // text of the SWEEPTYPE header line.
                MTEnum.SweepTypeEnum sweeptype = SweepType;
                List<double> frequencyList = null;
                // frequencyList stays null for power sweeps, and the data loop reads it only in
                // the non-power branch.
                if (sweeptype != MTEnum.SweepTypeEnum.Power)
                {
                    frequencyList = ChannelComponents.FrequencySweep.FreqListDisplay;
                }
                int linearpowersweeppoints = LinearPowerSweep.NumPoints;
                double cwpowersweepfrequency = LinearPowerSweep.FrequencyUsed;
                bool isPortCalibrated = ChannelComponents.TrCalibrator.CalStatus;
                MTEnum.CalType calibration = ChannelComponents.TrCalibrator.CalType;
                // For these two ValleNor values, the calibration reported in the header comes from
                // the existing calibration when the port is calibrated, and is None otherwise.
                // This replaces the TrCalibrator.CalType read just above.
                if (SysCtrl.ValleNor == MTEnum.ValleNor.N9916A ||
                    SysCtrl.ValleNor == MTEnum.ValleNor.N9918A)
                {
                    if (isPortCalibrated)
                    {
                        calibration = ChannelComponents.TrCalibrator.ExistingCal.CalType;
                    }
                    else
                    {
                        calibration = MTEnum.CalType.None;
                    }
                }
                bool averagingIsOn = Averaging.AveragingIsOn;
                MTEnum.AveragingTypeEnum averagingtype = Averaging.Type;
                int averagingfactor = Averaging.AveragingFactor;
                int averagingsweepcount = Averaging.AveragingSweepCount;
                MTEnum.IFBWEnum ifbandwidth = IFBW;
                int maxnumtracesdisplay = NumberOfDisplayTrace;
                ITraceCollection traceCollection = TraceCollection;
                int ndispp = (int)ChannelComponents.ChannelData.DisplayNumPoints;
                int ii, icntr;
                string tr, lab, tmpstr;
                float markerreal = 0, markerimag = 0;
                string fvalue;
                int np, icnt, numbertimesthrough;
                // Time-domain columns are honoured when the option is installed or when the second
                // ValleNor value is in use. Otherwise the TIMEDOMAIN row shows NOT.INSTALLED and
                // the stimulus stays in frequency.
                bool TimeDomainOption = ((SysConfig.OptionsAvailable.TimeDomain_002 == true) ||
                    (SysCtrl.ValleNor == MTEnum.ValleNor.N9918A));
                // True only for the second ValleNor value without the installed option. In that
                // case a lowpass time-domain setting is reported as OFF in the TIMEDOMAIN row.
                bool NoLowPassforONA = ((SysConfig.OptionsAvailable.TimeDomain_002 == false) &&
                    (SysCtrl.ValleNor == MTEnum.ValleNor.N9918A));
                // Propagation velocity in m/s, used to turn time-domain time points into
                // distances: speed of light divided by the square root of the dielectric value. A
                // dielectric of 1 gives 2.99792458E8, and a dielectric of 4 gives 1.49896229E8.
                double td_vop = 2.99792458E8 /
                    Math.Sqrt(ChannelComponents.ReferencePlane.DielectricVal);
                bool incl_hdr = SysCtrl.IncludeOptionalHeaderForDataFile;
                // rt_app_one suppresses the column-name row and all data rows, so the APAppsOne
                // layout carries only header information.
                bool rt_app_one = false;
                // comformatflag is true for tab and comma output. It removes the
                // two-traces-per-block limit and the space-format padding in the builders.
                bool comformatflag = false;
                string strfmt = " ";
                string startChar = "!";
                MTEnum.TXTformat txtpowertype = txtformat;
                // Space keeps the defaults: a single-space separator, no tab/comma flag, and the
                // header only if the system setting asks for it. APAppsOne forces the header on
                // and keeps the space separator.
                switch (txtpowertype)
                {
                    case MTEnum.TXTformat.Tab:
                        comformatflag = true;
                        strfmt = "\t";
                        break;
                    case MTEnum.TXTformat.Comma:
                        comformatflag = true;
                        strfmt = ",";
                        break;
                    case MTEnum.TXTformat.APAppsOne:
                        incl_hdr = true;
                        rt_app_one = true;
                        break;
                    case MTEnum.TXTformat.Space:
                        break;
                }
                // FileShare.None locks the file for the whole export. Both using blocks dispose
                // the writer and the stream even when an exception escapes.
                using (FileStream fs = new FileStream(fileName, FileMode.Create,
                    FileAccess.Write, FileShare.None))
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    // The writer's line ending is forced to the platform newline for the export
                    // and put back just before the writer is disposed.
                    string oldline = sw.NewLine;
                    sw.NewLine = System.Environment.NewLine;
                    if (incl_hdr == true)
                    {
                        // Spaces in the current timestamp are replaced by dots, so the first
                        // header line contains no spaces.
                        tr = DateTime.Now.ToString();
                        sw.WriteLine(startChar + tr.Replace(' ','.'));

                        if (isPortCalibrated == false)
                        {
                            sw.WriteLine(startChar + "RF.CORRECTION.OFF");
                        }
                        else
                        {
                            // The first ValleNor value reports the correction as a parameter
                            // string plus a port label from GetCalTypePortSelection. Other
                            // instruments format the calibration type chosen above with
                            // buildcaltype.
                            if (SysCtrl.ValleNor == MTEnum.ValleNor.N9916A)
                            {
                                string portstring;
                                lab = "";
                                string param;
                                param = GetCalTypePortSelection(
                                    ChannelComponents.TrCalibrator, ref lab);
                                portstring = param + lab;
                                sw.WriteLine(startChar + "RF.CORRECTION: " + portstring);
                            }
                            else
                            {
                                sw.WriteLine(startChar + "RF.CORRECTION: " + buildcaltype(calibration));
                            }
                        }
                        // With averaging on, the line holds the factor and the averaging type name
                        // separated by a space. Otherwise it holds AVERAGING.OFF.
                        if (averagingIsOn)
                        {
                            sw.WriteLine(startChar + "AVERAGING: " + averagingfactor + " " +
                                averagingtype.ToString());
                        }
                        else
                        {
                            sw.WriteLine(startChar + "AVERAGING.OFF");
                        }

                        sw.WriteLine(startChar + "IF.BANDWIDTH: " + buildifbw(ifbandwidth));
                        sw.WriteLine(startChar + "NUMBER.OF.TRACES: " + maxnumtracesdisplay);
                    }
                    // np is the index of the first trace in the current block. numbertimesthrough
                    // is the number of traces still to write, and then the size of the current
                    // block.
                    np = 0;
                    numbertimesthrough = maxnumtracesdisplay;
                    // Space and APAppsOne output splits the traces into blocks of at most two. For
                    // 3 displayed traces the blocks are traces 0–1 and then trace 2. Tab and comma
                    // output writes every trace in one block. A trace count of zero or less skips
                    // the loop, so only the header is written.
                    while (numbertimesthrough > 0)
                    {
                        if ((comformatflag == false) && (numbertimesthrough > 2))
                        {
                            numbertimesthrough = 2;
                        }
                        // icnt is the exclusive end index of the block. For example, np 2 with a
                        // block size of 2 covers traces 2 and 3.
                        icnt = np + numbertimesthrough;
                        // Each header row has a label cell, which goes through padright with 14,
                        // followed by one cell per trace in the block, each joined with strfmt and
                        // passed through padright with 18.
                        if (incl_hdr == true)
                        {
                            tmpstr = startChar + "TRACE:";
                            if (comformatflag == false)
                                tmpstr = padright(14, tmpstr);
                            tmpstr = padright(14, tmpstr);
                            for (ii = np; ii < icnt; ii++)
                            {
                                // The TRACE row lists each trace's own TraceNum through
                                // buildtrace, not its position in the collection.
                                tr = buildtrace(traceCollection[ii].TraceNum);
                                tr = padright(18, tr);
                                tmpstr = tmpstr + strfmt + tr;
                            }
                            sw.WriteLine(tmpstr);

                            tmpstr = startChar + "PARAMETER:";
                            if (comformatflag == false)
                                tmpstr = padright(14, tmpstr);
                            tmpstr = padright(14, tmpstr);
                            for (ii = np; ii < icnt; ii++)
                            {
                                tr = buildparameter(traceCollection[ii].Response);
                                if (comformatflag == false)
                                    tr = padright(18, tr);
                                tr = padright(18, tr);
                                tmpstr = tmpstr + strfmt + tr;
                            }
                            sw.WriteLine(tmpstr);

                            tmpstr = startChar + "GRAPH:";
                            if (comformatflag == false)
                                tmpstr = padright(14, tmpstr);
                            tmpstr = padright(14, tmpstr);
                            for (ii = np; ii < icnt; ii++)
                            {
                                // graphdetails receives the 1-based trace position, and its
                                // strgraph text becomes the GRAPH cell.
                                graphdetails gph = new graphdetails(traceCollection[ii].GraphType, ii + 1);
                                tr = gph.strgraph;
                                if (comformatflag == false)
                                    tr = padright(18, tr);
                                tr = padright(18, tr);
                                tmpstr = tmpstr + strfmt + tr;
                            }
                            sw.WriteLine(tmpstr);

                            tmpstr = startChar + "SMOOTHING:";
                            if (comformatflag == false)
                                tmpstr = padright(14, tmpstr);
                            tmpstr = padright(14, tmpstr);
                            for (ii = np; ii < icnt; ii++)
                            {
                                // The SMOOTHING cell holds the smoothing percentage followed by "
                                // %" when smoothing is on, and OFF otherwise.
                                if (traceCollection[ii].Smoothing.IsOn == true)
                                {
                                    tr = String.Format("{0} %", traceCollection[ii].Smoothing.Percentage);
                                }
                                else
                                {
                                    tr = "OFF";
                                }
                                if (comformatflag == false)
                                    tr = padright(18, tr);
                                tr = padright(18, tr);
                                tmpstr = tmpstr + strfmt + tr;
                            }
                            sw.WriteLine(tmpstr);

                            tmpstr = startChar + "TIMEDOMAIN:";
                            if (comformatflag == false)
                                tmpstr = padright(14, tmpstr);
                            tmpstr = padright(14, tmpstr);
                            for (ii = np; ii < icnt; ii++)
                            {
                                // The TIMEDOMAIN cell is BANDPASS, LOWPASS, OFF or NOT.INSTALLED.
                                // Time domain counts as active only when IsApply is set and the
                                // mode is not Off. Any mode other than Bandpass is reported as
                                // LOWPASS unless NoLowPassforONA applies.
                                if (TimeDomainOption == true)
                                {
                                    ITimeDomain imod = traceCollection[ii].TimeDomain;
                                    if ((imod.IsApply == true) && (imod.DomainType != MTEnum.TDModeEnum.Off))
                                    {
                                        if (imod.DomainType == MTEnum.TDModeEnum.Bandpass)
                                        {
                                            tr = "BANDPASS";
                                        }
                                        else
                                        {
                                            if (NoLowPassforONA == false)
                                            {
                                                tr = "LOWPASS";
                                            }
                                            else
                                            {
                                                tr = "OFF";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        tr = "OFF";
                                    }
                                }
                                else
                                {
                                    tr = "NOT.INSTALLED";
                                }
                                tr = padright(18, tr);
                                tmpstr = tmpstr + strfmt + tr;
                            }
                            sw.WriteLine(tmpstr);
                        }
                        // The SWEEPTYPE line is written once per block, only for the two ValleNor
                        // values and only when the header is on.
                        if (SysCtrl.ValleNor == MTEnum.ValleNor.N9916A ||
                            SysCtrl.ValleNor == MTEnum.ValleNor.N9918A)
                        {
                            if (incl_hdr == true)
                            {
                                tmpstr = startChar + "SWEEPTYPE: ";
                                switch (sweeptype)
                                {
                                    // Power sweeps add the CW frequency in GHz with nine decimals
                                    // between separators. For example, 2.4E9 Hz with a space
                                    // separator gives "POWERSWEEP(CW Freq): 2.400000000 GHZ". A
                                    // sweep type not listed here leaves the line as just
                                    // "SWEEPTYPE: ".
                                    case MTEnum.SweepTypeEnum.Power:
                                        tmpstr += "POWERSWEEP(CW Freq):" + strfmt + 
                                            String.Format("{0,0:F9}", (cwpowersweepfrequency / 1E9)) +
                                            strfmt + "GHZ";
                                        break;
                                    case MTEnum.SweepTypeEnum.GainCompression:
                                        tmpstr += "POWERSWEEP (Swept Freq) GAIN COMPRESSION";
                                        break;
                                    case MTEnum.SweepTypeEnum.Linear:
                                        tmpstr += "FREQ.SWEEP(Linear)";
                                        break;
                                    case MTEnum.SweepTypeEnum.Segmented:
                                        tmpstr += "SEGMENTED SWEEP (Freq-based)";
                                        break;
                                    case MTEnum.SweepTypeEnum.IndexBasedSeg:
                                        tmpstr += "SEGMENTED SWEEP (Index-based)";
                                        break;
                                    case MTEnum.SweepTypeEnum.Log:
                                        tmpstr += "FREQ.SWEEP(Log)";
                                        break;
                                }
                                sw.WriteLine(tmpstr);
                            }
                        }
                        // The column-name row and the data rows are written only for tab, comma
                        // and space formats.
                        if (rt_app_one == false)
                        {
                            // The column-name row is built by buildelementnames, one trace at a
                            // time. Only the first trace in the block gets the PNT point-number
                            // heading; later traces pass an empty count string.
                            if (incl_hdr)
                            {
                                tmpstr = "";
                                string firstchn;
                                firstchn = "PNT";
                                for (ii = np; ii < icnt; ii++)
                                {
                                    lab = "";
                                    string cnum = (ii + 1).ToString();
                                    // The stimulus heading for each trace takes its 1-based index.
                                    // Power sweeps use POWERn.DBM, and the first trace also gets a
                                    // three-space prefix. Frequency sweeps use FREQn.GHZ, which
                                    // becomes DISTANCEn.M or TIMEn.SEC when that trace's time
                                    // domain is active.
                                    if (sweeptype == MTEnum.SweepTypeEnum.Power)
                                    {
                                        if (ii == np)
                                        {
                                            lab = "   ";
                                        }
                                        tr = "POWER" + cnum + ".DBM";
                                    }
                                    else
                                    {
                                        tr = "FREQ" + cnum + ".GHZ";
                                        if (TimeDomainOption == true)
                                        {
                                            ITimeDomain imod = traceCollection[ii].TimeDomain;
                                            if ((imod.IsApply == true) && (imod.DomainType != MTEnum.TDModeEnum.Off))
                                            {
                                                if (imod.DisplayUnitType == MTEnum.TDDisplayUnitEnum.Distance)
                                                {
                                                    tr = "DISTANCE" + cnum + ".M";
                                                }
                                                else
                                                {
                                                    tr = "TIME" + cnum + ".SEC";
                                                }
                                            }
                                        }
                                    }
                                    tmpstr = buildelementnames(firstchn, tmpstr,
                                        lab, tr, traceCollection[ii].GraphType, ii, comformatflag, strfmt);
                                    firstchn = "";
                                }
                                sw.WriteLine(tmpstr);
                            }
                            // One row is written per display point. ndispp comes from the
                            // channel's DisplayNumPoints, and the point index is used directly
                            // into the power, frequency and time lists, so those lists must hold
                            // at least ndispp entries.
                            for (icntr = 0; icntr < ndispp; icntr++)
                            {
                                tmpstr = "";
                                // The 1-based point number appears only in the first trace's cell
                                // group of each row and is cleared after that trace.
                                fvalue = (icntr + 1).ToString();
                                fvalue = fvalue.Trim();
                                for (ii = np; ii < icnt; ii++)
                                {
                                    if (sweeptype == MTEnum.SweepTypeEnum.Power)
                                    {
                                        // Formula responses have no power list, so their stimulus
                                        // cell is the literal N/A; the F6 format does not apply to
                                        // a string argument. Other responses take the point's
                                        // value from GetAppropriatePowerList with six decimals.
                                        if (traceCollection[ii].Response.ParamName == MTEnum.ResponseEnum.Formula)
                                        {
                                            tr = String.Format("{0,0:F6}", "N/A");
                                        }
                                        else
                                        {
                                            tr = String.Format("{0,0:F6}", GetAppropriatePowerList(traceCollection[ii].Response)[icntr]);
                                        }
                                    }
                                    else
                                    {
                                        // Frequencies are written in GHz with nine decimals, so
                                        // 1.5E9 Hz becomes 1.500000000. With active time domain
                                        // this is replaced per trace by the time point, or by the
                                        // time multiplied by td_vop for distance. For example,
                                        // 1E-8 s at a dielectric of 1 gives 2.997925E+000.
                                        tr = String.Format("{0,0:F9}", (frequencyList[icntr] / 1E9));
                                        if (TimeDomainOption == true)
                                        {
                                            ITimeDomain imod = traceCollection[ii].TimeDomain;
                                            if ((imod.IsApply == true) && (imod.DomainType != MTEnum.TDModeEnum.Off))
                                            {
                                                if (imod.DisplayUnitType == MTEnum.TDDisplayUnitEnum.Distance)
                                                {
                                                    tr = String.Format("{0,0:E6}", (td_vop * imod.RangeSetup.TimeList[icntr]));
                                                }
                                                else
                                                {
                                                    tr = String.Format("{0,0:E6}", imod.RangeSetup.TimeList[icntr]);
                                                }
                                            }
                                        }
                                    }
                                    // Frozen traces export zeros for both values. Other traces
                                    // read the real and imaginary values at this point through the
                                    // trace's graph-type conversion, and the DisplayData view mode
                                    // is passed on as a flag.
                                    if (traceCollection[ii].ViewTraceMode == MTEnum.ViewTraceEnum.Freeze)
                                    {
                                        markerreal = 0;
                                        markerimag = 0;
                                    }
                                    else
                                    {
                                        bool isDISPstimId = false;
                                        if (traceCollection[ii].ViewTraceMode ==
                                            MTEnum.ViewTraceEnum.DisplayData)
                                        {
                                            isDISPstimId = true;
                                        }
                                        // The point index is passed as a float by reference, as
                                        // GetMrkrValue requires.
                                        float flval = icntr;
                                        ((Trace)traceCollection[ii]).GraphTypeConversion.GetMrkrValue(ref flval,
                                            ref markerreal, ref markerimag, isDISPstimId);
                                    }
                                    // buildtracedata appends the count, stimulus and one or two
                                    // value cells for this trace, depending on the graph type's
                                    // dither.
                                    tmpstr = buildtracedata(fvalue, tmpstr, tr,
                                        traceCollection[ii].GraphType, markerreal, markerimag,
                                        comformatflag, strfmt);
                                    fvalue = "";
                                }
                                sw.WriteLine(tmpstr);
                            }
                        }
                        // Moves to the next block. The remaining count is recomputed from the
                        // total and is capped again at the top of the loop when needed.
                        np = np + numbertimesthrough;
                        numbertimesthrough = maxnumtracesdisplay - np;
                    }
                    sw.NewLine = oldline;
                }
            }
            catch (Exception ex)
            {
                // The error is logged to the event log before being rethrown. By this point the
                // using blocks have already closed the file.
                MtELWrapper.WriteErrorToEventLog("Exception caught in trying to save txt file.", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Maps a mixed-mode response value to its short label, such as SD1C1 or SCC. Several enum
        /// members share a label; MMOD_P26, MMOD_P27 and MMOD_P28 all give SCC. Any value not
        /// listed returns the default text Mixed Mode.
        /// </summary>
        private string GetMixModeParam(MTEnum.MixedModeEnum responseType)
        {
            String paramStr = "Mixed Mode";
            switch (responseType)
            {
                case MTEnum.MixedModeEnum.MMOD_D26:
                    paramStr = "SD1C1";
                    break;
                case MTEnum.MixedModeEnum.MMOD_D25:
                    paramStr = "SD1C2";
                    break;
                case MTEnum.MixedModeEnum.MMOD_D28:
                    paramStr = "SD1D1";
                    break;
                case MTEnum.MixedModeEnum.MMOD_D27:
                    paramStr = "SD1D2";
                    break;
                case MTEnum.MixedModeEnum.MMOD_D22:
                    paramStr = "SD2C1";
                    break;
                case MTEnum.MixedModeEnum.MMOD_D21:
                    paramStr = "SD2C2";
                    break;
                case MTEnum.MixedModeEnum.MMOD_D24:
                    paramStr = "SD2D1";
                    break;
                case MTEnum.MixedModeEnum.MMOD_D23:
                    paramStr = "SD2D2";
                    break;
                case MTEnum.MixedModeEnum.MMOD_D18:
                    paramStr = "SC1C1";
                    break;
                case MTEnum.MixedModeEnum.MMOD_D17:
                    paramStr = "SC1C2";
                    break;
                case MTEnum.MixedModeEnum.MMOD_D20:
                    paramStr = "SC1D1";
                    break;
                case MTEnum.MixedModeEnum.MMOD_D19:
                    paramStr = "SC1D2";
                    break;
                case MTEnum.MixedModeEnum.MMOD_D14:
                    paramStr = "SC2C1";
                    break;
                case MTEnum.MixedModeEnum.MMOD_D13:
                    paramStr = "SC2C2";
                    break;
                case MTEnum.MixedModeEnum.MMOD_D16:
                    paramStr = "SC2D1";
                    break;
                case MTEnum.MixedModeEnum.MMOD_D15:
                    paramStr = "SC2D2";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P26:
                    paramStr = "SCC";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P27:
                    paramStr = "SCC";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P23:
                    paramStr = "SCD";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P24:
                    paramStr = "SCD";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P14:
                    paramStr = "SCX";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P20:
                    paramStr = "SDC";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P21:
                    paramStr = "SDC";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P17:
                    paramStr = "SDD";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P18:
                    paramStr = "SDD";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P11:
                    paramStr = "SDX";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P7:
                    paramStr = "SXC";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P5:
                    paramStr = "SXD";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P0:
                    paramStr = "SXX";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P28:
                    paramStr = "SCC";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P25:
                    paramStr = "SCD";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P15:
                    paramStr = "SCX";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P16:
                    paramStr = "SCY";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P22:
                    paramStr = "SDC";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P19:
                    paramStr = "SDD";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P12:
                    paramStr = "SDX";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P13:
                    paramStr = "SDY";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P6:
                    paramStr = "SXD";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P1:
                    paramStr = "SXX";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P8:
                    paramStr = "SXC";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P2:
                    paramStr = "SXY";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P10:
                    paramStr = "SYC";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P9:
                    paramStr = "SYD";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P3:
                    paramStr = "SYX";
                    break;
                case MTEnum.MixedModeEnum.MMOD_P4:
                    paramStr = "SYY";
                    break;
            }

            return paramStr;
        }

        /// <summary>
        /// Returns the PARAMETER cell for a response. Fixed S-parameter values map to their name,
        /// and Formula returns the response's own Label. The SParameters case builds a ratio
        /// "numerator/denominator" from the receiver enums, for example B2/A1. A numerator or
        /// denominator outside the listed cases contributes nothing, so the result could be "/A1".
        /// Any other ParamName returns an empty string.
        /// </summary>
        public string buildparameter(IResponse irp)
        {
            string tmpstr = "";
            switch (irp.ParamName)
            {
                case MTEnum.ResponseEnum.SParameters:
                    switch (irp.Numerator)
                    {
                        case MTEnum.ParamDefEnum.SParamA_1:
                            tmpstr = "A1";
                            break;
                        case MTEnum.ParamDefEnum.SParamA_2:
                            tmpstr = "A2";
                            break;
                        case MTEnum.ParamDefEnum.SParamA_3:
                            tmpstr = "A3";
                            break;
                        case MTEnum.ParamDefEnum.SParamA_4:
                            tmpstr = "A4";
                            break;
                        case MTEnum.ParamDefEnum.SParamB_1:
                            tmpstr = "B1";
                            break;
                        case MTEnum.ParamDefEnum.SParamB_2:
                            tmpstr = "B2";
                            break;
                        case MTEnum.ParamDefEnum.SParamB_3:
                            tmpstr = "B3";
                            break;
                        case MTEnum.ParamDefEnum.SParamB_4:
                            tmpstr = "B4";
                            break;
                        case MTEnum.ParamDefEnum.One:
                            tmpstr = "1";
                            break;
                    }
                    tmpstr = tmpstr + "/";
                    switch (irp.Denominator)
                    {
                        case MTEnum.ParamDefEnum.SParamA_1:
                            tmpstr = tmpstr + "A1";
                            break;
                        case MTEnum.ParamDefEnum.SParamA_2:
                            tmpstr = tmpstr + "A2";
                            break;
                        case MTEnum.ParamDefEnum.SParamA_3:
                            tmpstr = tmpstr + "A3";
                            break;
                        case MTEnum.ParamDefEnum.SParamA_4:
                            tmpstr = tmpstr + "A4";
                            break;
                        case MTEnum.ParamDefEnum.SParamB_1:
                            tmpstr = tmpstr + "B1";
                            break;
                        case MTEnum.ParamDefEnum.SParamB_2:
                            tmpstr = tmpstr + "B2";
                            break;
                        case MTEnum.ParamDefEnum.SParamB_3:
                            tmpstr = tmpstr + "B3";
                            break;
                        case MTEnum.ParamDefEnum.SParamB_4:
                            tmpstr = tmpstr + "B4";
                            break;
                        case MTEnum.ParamDefEnum.One:
                            tmpstr = tmpstr + "1";
                            break;
                    }
                    break;
                case MTEnum.ResponseEnum.S11:
                    tmpstr = "S11";
                    break;
                case MTEnum.ResponseEnum.S12:
                    tmpstr = "S12";
                    break;
                case MTEnum.ResponseEnum.S21:
                    tmpstr = "S21";
                    break;
                case MTEnum.ResponseEnum.S22:
                    tmpstr = "S22";
                    break;
                case MTEnum.ResponseEnum.S13:
                    tmpstr = "S13";
                    break;
                case MTEnum.ResponseEnum.S14:
                    tmpstr = "S14";
                    break;
                case MTEnum.ResponseEnum.S23:
                    tmpstr = "S23";
                    break;
                case MTEnum.ResponseEnum.S24:
                    tmpstr = "S24";
                    break;
                case MTEnum.ResponseEnum.S31:
                    tmpstr = "S31";
                    break;
                case MTEnum.ResponseEnum.S32:
                    tmpstr = "S32";
                    break;
                case MTEnum.ResponseEnum.S33:
                    tmpstr = "S33";
                    break;
                case MTEnum.ResponseEnum.S34:
                    tmpstr = "S34";
                    break;
                case MTEnum.ResponseEnum.S41:
                    tmpstr = "S41";
                    break;
                case MTEnum.ResponseEnum.S42:
                    tmpstr = "S42";
                    break;
                case MTEnum.ResponseEnum.S43:
                    tmpstr = "S43";
                    break;
                case MTEnum.ResponseEnum.S44:
                    tmpstr = "S44";
                    break;              
                case MTEnum.ResponseEnum.Formula:
                    tmpstr = irp.Label;
                    break;
            }
 
            return tmpstr;
        }
        /// <summary>
        /// Appends the driving port's digit to PORT, for example PortTwo gives PORT2. A port
        /// outside the four listed returns just PORT.
        /// </summary>
        public string buildport(IResponse irp)
        {
            string tmpstr = "PORT";
            switch (irp.DrivingPort)
            {
                case MTEnum.PortNumberEnum.PortOne:
                    tmpstr += "1";
                    break;
                case MTEnum.PortNumberEnum.PortTwo:
                    tmpstr += "2";
                    break;
                case MTEnum.PortNumberEnum.PortThree:
                    tmpstr += "3";
                    break;
                case MTEnum.PortNumberEnum.PortFour:
                    tmpstr += "4";
                    break;
            }
            return tmpstr;
        }

        /// <summary>
        /// Appends one trace's headings to current: the count heading, the stimulus heading
        /// fstring, and one or two value headings from graphdetails. The tracenum argument is
        /// 0-based and is passed on as tracenum+1. Tab and comma output keeps the names unpadded.
        /// In tab mode the first trace gives "PNT\tFREQ1.GHZ\t&lt;name&gt;", and a later trace
        /// appends "\tFREQ2.GHZ\t&lt;name&gt;", because its count string is empty.
        /// </summary>
        public string buildelementnames(string countstring, string current, string fill,
            string fstring, MTEnum.GraphTypeEnum gtype, int tracenum, bool tabflag, string tabchar)
        {
            graphdetails gph = new graphdetails(gtype, tracenum + 1);
            string firstgrph = gph.firstname;
            string secondgph = gph.secondname;
            int firstpd = gph.firstpad;
            int secondpd = gph.secondpad;
            string cntst = countstring;
            // In space format, value headings get a three-space prefix and are padded to the
            // graph's pad widths. The count heading goes through padright with 4, or becomes two
            // spaces for later traces. The stimulus heading is padsize 14 with the fill prefix in
            // front.
            if (tabflag == false)
            {
                firstgrph = padright(firstpd, ("   " + firstgrph));
                secondgph = padright(secondpd, ("   " + secondgph));
                if (countstring != "")
                {
                    cntst = padright(4, countstring);
                }
                else
                {
                    cntst = "  ";
                }
                fstring = fill + padsize(14, fstring);
            }
            // Imaginary-only graphs show just the second name, and Both shows the two names joined
            // by the separator. A dither outside these three cases adds nothing for this trace and
            // returns current unchanged.
            switch (gph.dither)
            {
                case MTEnum.GraphDither.Imaginary:
                    firstgrph = secondgph;
                    break;
                case MTEnum.GraphDither.Both:
                    firstgrph = firstgrph + tabchar + secondgph;
                    break;
                case MTEnum.GraphDither.Real:
                    break;
                default:
                    return current;
            }
            return current + cntst + tabchar + fstring + tabchar + firstgrph;
        }

        /// <summary>
        /// Appends one trace's data cells for a single point, in the same order as
        /// buildelementnames so values line up with their headings. Only the graph type's formats,
        /// pads and dither are used here; the 0 given as the trace number does not affect them.
        /// </summary>
        public string buildtracedata(string countstring, string current, 
            string fstring, MTEnum.GraphTypeEnum gt, float real, float imag, 
            bool tabflag, string tabchar)
        {
            graphdetails gph = new graphdetails(gt, 0);
            string firstformatting = gph.firstformat;
            string secondformatting = gph.secondformat;
            int firstpd = gph.firstpad;
            int secondpd = gph.secondpad;
            string firsttrdata = "";
            string secondtrdata = "";
            string cntst = countstring;

            // In space format, the point number goes through padright with 6, or becomes two
            // spaces for later traces. The stimulus is padded through padsize with 14, and the
            // values through padsize with the graph's pad widths.
            if (tabflag == false)
            {
                if (countstring != "")
                {
                    cntst = padright(6, countstring);
                }
                else
                {
                    cntst = "  ";
                }
                fstring = padsize(14, fstring);
            }

            // Real formats the real value, Imaginary formats the imaginary value with the second
            // format, and Both writes both separated by the separator. Any other dither returns
            // current unchanged, the same as in buildelementnames.
            switch (gph.dither)
            {
                case MTEnum.GraphDither.Real:
                    firsttrdata = String.Format(firstformatting, real);
                    if (tabflag == false)
                    {
                        firsttrdata = padsize(firstpd, firsttrdata);
                    }
                    break;
                case MTEnum.GraphDither.Imaginary:
                    firsttrdata = String.Format(secondformatting, imag);
                    if (tabflag == false)
                    {
                        firsttrdata = padsize(secondpd, firsttrdata);
                    }
                    break;
                case MTEnum.GraphDither.Both:
                    firsttrdata = String.Format(firstformatting, real);
                    secondtrdata = String.Format(secondformatting, imag);
                    if (tabflag == false)
                    {
                        firsttrdata = padsize(firstpd, firsttrdata);
                        secondtrdata = padsize(secondpd, secondtrdata);
                    }
                    firsttrdata = firsttrdata + tabchar + secondtrdata;
                    break;
                default:
                    return current;
            }

            return current + cntst + tabchar + fstring + tabchar + firsttrdata;
        }
        /// <summary>
        /// Turns a requested trace number into a trace index, or -1 when there is nothing displayed
        /// to use. 0 means the active trace. 17 is returned unchanged when any of the first four
        /// traces is displayed. Any other value is treated as 1-based, so 3 maps to index 2 and
        /// gives -1 if that trace is hidden.
        /// </summary>
        public int FilterTraceNumber(int tracenumber)
        {
            ITraceCollection traces = TraceCollection;
            int tntr = -1;

            if (tracenumber == 0)
            {
                tntr = (int) traces.ActiveTraceNum;
            }
            else
            {
                if (tracenumber == 17)
                {
                    // ii is incremented inside the indexer, and the loop stops at the first
                    // displayed trace among indices 0–3. dispflag still being true afterwards
                    // means none of them is displayed.
                    int ii = 0;
                    bool dispflag = true;
                    while (ii < 4 && dispflag != false)
                    {
                        if (traces[(MTEnum.TraceEnum)ii++].IsDisplay == true)
                        {
                            dispflag = false;
                        }
                    }
                    if (dispflag == true)
                    {
                        tntr = -1;
                    }
                    else
                    {
                        tntr = 17;
                    }
                }
                else
                {
                    tntr = tracenumber - 1;
                    if (traces[(MTEnum.TraceEnum)tntr].IsDisplay == false)
                    {
                        tntr = -1;
                    }
                }
            }
            return tntr;
        }
        /// <summary>
        /// Reports how many value columns the requested trace has. A trace number that
        /// FilterTraceNumber rejects gives None. Otherwise the graph type of the filtered index
        /// decides the dither, with tracenum+1 passed to graphdetails.
        /// </summary>
        public override MTEnum.GraphDither GetGraphDither(int tracenum)
        {
            ITraceCollection traces = TraceCollection;
            MTEnum.GraphDither tstgph = MTEnum.GraphDither.None;
            int fltr = FilterTraceNumber(tracenum);
            if (fltr < 0)
            {
                tstgph = MTEnum.GraphDither.None;
            }
            else
            {
                graphdetails g1 = new graphdetails(traces[fltr].GraphType,
                    tracenum + 1);
                tstgph = g1.dither;
            }
            return tstgph;
        }
        /// <summary>
        /// Turns a channel enum into CHANNEL.n text for channels 1 to 16. Any other value gives
        /// NO.CHANNEL.
        /// </summary>
        public string buildchannel(MTEnum.ChannelEnum channel)
        {
            string tmpin;
            switch (channel)
            {
                case MTEnum.ChannelEnum.Channel_1:
                    tmpin = "CHANNEL.1";
                    break;
                case MTEnum.ChannelEnum.Channel_2:
                    tmpin = "CHANNEL.2";
                    break;
                case MTEnum.ChannelEnum.Channel_3:
                    tmpin = "CHANNEL.3";
                    break;
                case MTEnum.ChannelEnum.Channel_4:
                    tmpin = "CHANNEL.4";
                    break;
                case MTEnum.ChannelEnum.Channel_5:
                    tmpin = "CHANNEL.5";
                    break;
                case MTEnum.ChannelEnum.Channel_6:
                    tmpin = "CHANNEL.6";
                    break;
                case MTEnum.ChannelEnum.Channel_7:
                    tmpin = "CHANNEL.7";
                    break;
                case MTEnum.ChannelEnum.Channel_8:
                    tmpin = "CHANNEL.8";
                    break;
                case MTEnum.ChannelEnum.Channel_9:
                    tmpin = "CHANNEL.9";
                    break;
                case MTEnum.ChannelEnum.Channel_10:
                    tmpin = "CHANNEL.10";
                    break;
                case MTEnum.ChannelEnum.Channel_11:
                    tmpin = "CHANNEL.11";
                    break;
                case MTEnum.ChannelEnum.Channel_12:
                    tmpin = "CHANNEL.12";
                    break;
                case MTEnum.ChannelEnum.Channel_13:
                    tmpin = "CHANNEL.13";
                    break;
                case MTEnum.ChannelEnum.Channel_14:
                    tmpin = "CHANNEL.14";
                    break;
                case MTEnum.ChannelEnum.Channel_15:
                    tmpin = "CHANNEL.15";
                    break;
                case MTEnum.ChannelEnum.Channel_16:
                    tmpin = "CHANNEL.16";
                    break;
                default:
                    tmpin = "NO.CHANNEL";
                    break;
            }
            return tmpin;
        }
        /// <summary>
        /// Turns an application enum into its measurement label, with NO.APPLICATION for any
        /// unlisted value. The IMD label includes a trailing space, and that space is carried into
        /// any text built from it.
        /// </summary>
        public string buildapp(MTEnum.ApplicationEnum appl)
        {
            string tmpin;
            switch (appl)
            {
                case MTEnum.ApplicationEnum.TransmissionReflection:
                    tmpin = "TR.MEASUREMENT";
                    break;
                case MTEnum.ApplicationEnum.HarmonicMeasurement:
                    tmpin = "HARMONIC.MEASUREMENT";
                    break;
                case MTEnum.ApplicationEnum.ImdMeasurement:
                    tmpin = "IMD.MEASUREMENT ";
                    break;
                case MTEnum.ApplicationEnum.GroupDelayMeasurement:
                    tmpin = "GROUP.DELAY.MEASUREMENT";
                    break;
                default:
                    tmpin = "NO.APPLICATION";
                    break;
            }
            return tmpin;
        }
    } //End class
} //End namespace
