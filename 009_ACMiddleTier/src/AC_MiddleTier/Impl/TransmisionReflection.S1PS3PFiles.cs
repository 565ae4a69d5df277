/*
 * Writes the channel's S-parameter data as Touchstone-style text to a StreamWriter the caller
 * supplies, either as a one-port file or as a three-port file. Both methods follow the same
 * sequence. They read the point count, frequencies, calibration state and display settings from
 * ChannelComponents, SysCtrl, SysConfig and SnPSetups, map output column indexes to S-parameters
 * for the selected ports, and fetch each parameter's data buffer. They then write optional '!'
 * header lines, the '#' option line, a port-selection comment and one block of rows per frequency
 * point. The writer's NewLine is switched to the platform newline while writing and put back
 * afterwards, and any exception stops the output and is logged rather than thrown.
 */
using MtEnum = AC_MiddleTierPublic.MTEnum;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO;
using AC_MiddleTier.Impl.PostProcessing;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    partial class TransmisionReflection : ApplicationBase, AC_MiddleTierPublic.ITransmissionReflection, AC_MiddleTierPublic.IApplication
    {

        #region Save S1P, S3P public methods
        /// <summary>
        /// Writes a one-port file holding the single reflection parameter of the chosen port. The
        /// caller owns sw, and fname is only printed, upper-cased, in the optional header; nothing
        /// is opened here. Errors are logged, not rethrown, so whatever was written before a
        /// failure stays in the writer.
        /// </summary>
        public void ProcessS1PFile(StreamWriter sw, string fname)
        {
            try
            {
                MtEnum.ChannelEnum chanNum = ChannelComponents.ChanNum;
                // Point count drives the row loop below. The frequency list and each selected data
                // buffer are indexed from 0 up to this count minus one, so each must hold at least
                // this many entries.
                int numFreqPoints = (int)ChannelComponents.ChannelData.NumPoints;
                MtEnum.ApplicationEnum appName = ChannelComponents.ApplicationConfiguration.AppName;
                
                List<Int32> freqIndexes = new List<int>();
                List<Double> frequencies = new List<double>();
                // Chooses the source of the frequency column: the sweep's display list in a
                // frequency sweep, or a list rebuilt here for a power sweep.
                if (!(ChannelComponents.ApplicationConfiguration.IsPowerSweepSweptFreq))
                {
                    freqIndexes = ChannelComponents.FrequencyIndexes;
                    frequencies = ChannelComponents.FrequencySweep.FreqListDisplay;
                }
                else
                {
                    AC_MiddleTierPublic.IPostProcessingParam ppParam = ChannelComponents.PostProcessingParam;
                    // In a power sweep every row gets the same value, the display frequency at
                    // PwrSwpFreqIndex, so the frequency column stays constant and the points are
                    // told apart only by their order.
                    for (int i = 0; i < numFreqPoints; i++)
                    {
                        freqIndexes.Add(i);
                        frequencies.Add(ChannelComponents.FrequencySweep.FreqListDisplay[ppParam.PwrSwpFreqIndex]);
                    }
                }
                AC_MiddleTierPublic.PostProcessing.IRFCalibrator trCal = ChannelComponents.TrCalibrator;
                // Read once up front; it only decides whether the optional header says
                // CORRECTED.DATA or RAW.DATA.
                bool calStatus = trCal.CalStatus;

                AC_MiddleTierPublic.ISparamDataCollection s2pData =ChannelComponents.SparamData;
                string unlogMag, Units;
                string freqUnits = "", freqSpacer = "";
                // Port name written to the PortSelection comment; each switch branch below sets it
                // together with the matching S-parameter.
                string portSel = "Port_1";
                IDictionary<MtEnum.SparamSXPEnum, List<FloatComplex>> data = new Dictionary<MtEnum.SparamSXPEnum, List<FloatComplex>>();
                MtEnum.FreqMode fd = SysCtrl.FreqDispMode;
                MtEnum.ConvMode cm = SysCtrl.SparamConvMode;
                bool incHeader = SysCtrl.IncludeOptionalHeaderForDataFile;

                // Maps output column index to the S-parameter written there. For a one-port file
                // it holds a single entry, key 0, which the header and row code look up directly.
                IDictionary<int, MtEnum.SparamSXPEnum> sparams = new Dictionary<int, MtEnum.SparamSXPEnum>();
                // With the external ports test set on, any of the four ports can be chosen, and
                // its reflection term S_nn is used, e.g. Port_3 gives S_33.
                if (SysConfig.IsExternalPortsTestSetOn)
                {
                    switch (SnPSetups.S1PPort)
                    {
                        case MtEnum.S1PPortEnum.Port_1:
                            portSel = "Port_1";
                            sparams.Add(0, MtEnum.SparamSXPEnum.S_11);
                            break;
                        case MtEnum.S1PPortEnum.Port_2:
                            portSel = "Port_2";
                            sparams.Add(0, MtEnum.SparamSXPEnum.S_22);
                            break;
                        case MtEnum.S1PPortEnum.Port_3:
                            portSel = "Port_3";
                            sparams.Add(0, MtEnum.SparamSXPEnum.S_33);
                            break;
                        case MtEnum.S1PPortEnum.Port_4:
                            portSel = "Port_4";
                            sparams.Add(0, MtEnum.SparamSXPEnum.S_44);
                            break;
                    }
                }
                else
                {
                    // Without the test set only ports 1 and 2 are offered; any other selection
                    // falls back to Port_1 and S_11.
                    switch (SnPSetups.S1PPort)
                    {
                        case MtEnum.S1PPortEnum.Port_1:
                            portSel = "Port_1";
                            sparams.Add(0, MtEnum.SparamSXPEnum.S_11);
                            break;
                        case MtEnum.S1PPortEnum.Port_2:
                            portSel = "Port_2";
                            sparams.Add(0, MtEnum.SparamSXPEnum.S_22);
                            break;
                        default:
                            portSel = "Port_1";
                            sparams.Add(0, MtEnum.SparamSXPEnum.S_11);
                            break;
                    }
                }
                foreach(KeyValuePair<int, MtEnum.SparamSXPEnum> item in sparams)
                {
                    // Fetches each selected parameter's data buffer from the S-parameter
                    // collection through GetAppropriatePostProcessParam, keyed by the S-parameter
                    // so the row loop can index it by point.
                    data.Add(item.Value, s2pData[GetAppropriatePostProcessParam(item.Value)].DataBuffer);
                }

                // Keeps the writer's own line ending so it can be restored at the end; every line
                // of this file is written with the platform newline in between.
                string saved = sw.NewLine;
                sw.NewLine = System.Environment.NewLine;

                // Write optional header items
                if (incHeader)
                {
                    // Lines starting with '!' are comments in the Touchstone format. The timestamp
                    // uses DateTime's default string for the current culture.
                    sw.WriteLine("! {0}", DateTime.Now.ToString());
                    // An empty fname skips the file-name line.
                    if (fname != "")
                        sw.WriteLine("! {0}", fname.ToUpper());
                    sw.WriteLine("! {0}",buildchannel(chanNum));
                    sw.WriteLine("! {0}",buildapp(appName));
                    if (calStatus)
                        sw.WriteLine("! CORRECTED.DATA");
                    else
                        sw.WriteLine("! RAW.DATA");
                }

                // Write option line line
                switch (fd)
                {
                    case MtEnum.FreqMode.GHz: freqUnits = "GHZ"; break;
                    case MtEnum.FreqMode.MHz: freqUnits = "MHZ"; break;
                    case MtEnum.FreqMode.KHz: freqUnits = "KHZ"; break;
                    // HZ is one letter shorter than GHZ, MHZ and KHZ, so freqSpacer adds one space
                    // to keep the column header aligned: 'FREQ.HZ ' is as wide as 'FREQ.GHZ'.
                    default: freqUnits = "HZ"; freqSpacer = " "; break;
                }
                // Column label suffixes for the optional header; each branch below replaces them
                // with padded labels when the header is included.
                Units = "M";
                unlogMag = "A";
                // Writes the option line: frequency unit, S parameters, data format (MA for linear
                // magnitude and angle, DB for dB magnitude and angle, RI for real and imaginary)
                // and a 50 ohm reference resistance. Any conversion mode other than the two named
                // ones is written as RI.
                switch (cm)
                {
                    case MtEnum.ConvMode.UnLog_Mag_Phase:
                        sw.WriteLine("# " + freqUnits + " S MA R 50.0");
                        if (incHeader)
                        {
                            // The trailing spaces in these labels set the gap between label pairs
                            // in the column header.
                            Units = "M            ";
                            unlogMag = "A       ";
                        }
                        break;
                    case MtEnum.ConvMode.Log_Mag_Phase:
                        sw.WriteLine("# " + freqUnits + " S DB R 50.0");
                        if (incHeader)
                        {
                            Units = "DB            ";
                            unlogMag = "A          ";
                        }
                        break;
                    default:
                        sw.WriteLine("# " + freqUnits + " S RI R 50.0");
                        if (incHeader)
                        {
                            Units = "RE         ";
                            unlogMag = "IM         ";
                        }
                        break;
                }
                if (incHeader)
                {
                    // Builds the column header from the enum names. For example, in Log_Mag_Phase
                    // mode with GHz and S_11 it gives 'FREQ.GHZ', nine spaces, 'S_11DB' with its
                    // padding, then 'S_11A' with its padding.
                    sw.WriteLine("! FREQ." + freqUnits + freqSpacer + "         " + sparams[0].ToString() + Units + sparams[0].ToString() + unlogMag);
                }
                // To keep whats ported from QCN consistent, i.e. porting QCN file should result in identifcal S2P
                sw.WriteLine("!; PortSelection: " + portSel);

                string freq;
                //write the S-params in share port like in QCN
                for (int i = 0; i < numFreqPoints; i++)
                {
                    // Each row's frequency is scaled from hertz to the display unit, formatted to
                    // a fixed number of decimals and passed through padsize with width 13.
                    freq = "";
                    switch (fd)
                    {
                        case MtEnum.FreqMode.GHz:
                            // Nine decimals in GHz, six in MHz, three in kHz and none in Hz all
                            // keep 1 Hz resolution. For example, 1234567890 Hz prints as
                            // 1.234567890 GHz, 1234.567890 MHz or 1234567.890 kHz. The format uses
                            // the current culture.
                            freq = padsize(13,string.Format("{0,0:F9}",frequencies[i] / 1.0E9));
                            break;
                        case MtEnum.FreqMode.MHz:
                            freq = padsize(13, string.Format("{0,0:F6}", frequencies[i] / 1.0E6));
                            break;
                        case MtEnum.FreqMode.KHz:
                            freq = padsize(13, string.Format("{0,0:F3}", frequencies[i] / 1.0E3));
                            break;
                        default:
                            // F0 rounds the hertz value to a whole number, e.g. 1000000.6 becomes
                            // 1000001.
                            freq = padsize(13, string.Format("{0,0:F0}", frequencies[i]));
                            break;
                    }

                    // Created fresh for each row; it holds each column's value as text from
                    // buildsxx in the chosen conversion mode, keyed like sparams.
                    IDictionary<int, string> convertedVals = new Dictionary<int, string>();
                    foreach(KeyValuePair<int, MtEnum.SparamSXPEnum> item in sparams)
                    {
                        convertedVals.Add(item.Key, buildsxx(data[item.Value][i], cm));
                    }
                    
                    // write the S-param value on the frequency line
                    sw.WriteLine(" {0} {1}  ", freq, convertedVals[0]);

                }
                // Restores the caller's line ending once all rows are written.
                sw.NewLine = saved;

            }
            catch (Exception e)
            {
                // Any failure, such as an index past the end of a buffer or a missing dictionary
                // key, ends the output here. The exception is logged with this message and not
                // rethrown, so lines already written remain in sw.
                MtELWrapper.WriteErrorToEventLog("Exception caught in trying to save s1p file.", e);
            }
        }

        /// <summary>
        /// Writes a three-port file with nine S-parameters per frequency for the three selected
        /// ports, laid out as three lines per point. Its inputs, settings, header rules and error
        /// handling match ProcessS1PFile.
        /// </summary>
        public void ProcessS3PFile(StreamWriter sw, string fname)
        {
            try
            {   
                MtEnum.ChannelEnum chanNum = ChannelComponents.ChanNum;
               int numFreqPoints = (int)ChannelComponents.ChannelData.NumPoints;
                MtEnum.ApplicationEnum appName = ChannelComponents.ApplicationConfiguration.AppName;

                List<Int32> freqIndexes = new List<int>();
                List<Double> frequencies = new List<double>();
                // The frequency column is chosen exactly as in the one-port writer.
                if (!(ChannelComponents.ApplicationConfiguration.IsPowerSweepSweptFreq))
                {
                    freqIndexes = ChannelComponents.FrequencyIndexes;
                    frequencies = ChannelComponents.FrequencySweep.FreqListDisplay;
                }
                else
                {
                    AC_MiddleTierPublic.IPostProcessingParam ppParam = ChannelComponents.PostProcessingParam;
                    // Same as the one-port case: in a power sweep every row repeats the
                    // display frequency at PwrSwpFreqIndex as its frequency.
                    for (int i = 0; i < numFreqPoints; i++)
                    {
                        freqIndexes.Add(i);
                        frequencies.Add(ChannelComponents.FrequencySweep.FreqListDisplay[ppParam.PwrSwpFreqIndex]);
                    }
                }
                AC_MiddleTierPublic.PostProcessing.IRFCalibrator trCal = ChannelComponents.TrCalibrator;
                bool calStatus = trCal.CalStatus;

                AC_MiddleTierPublic.ISparamDataCollection s2pData = ChannelComponents.SparamData;
                string unlogMag, Units;
                string freqUnits = "", freqSpacer = "";
                IDictionary<MtEnum.SparamSXPEnum, List<FloatComplex>> data = new Dictionary<MtEnum.SparamSXPEnum, List<FloatComplex>>();
                MtEnum.FreqMode fd = SysCtrl.FreqDispMode;
                MtEnum.ConvMode cm = SysCtrl.SparamConvMode;
                bool incHeader = SysCtrl.IncludeOptionalHeaderForDataFile;


                // Keys 0 to 8 give the output order. The order runs by excitation port: first the
                // three terms excited at the first selected port (S_11, S_21, S_31 for Port_123),
                // then those excited at the second, then those at the third.
                IDictionary<int, MtEnum.SparamSXPEnum> sparams = new Dictionary<int, MtEnum.SparamSXPEnum>();
                string portSel = "Port_123";
                // With the test set on, any three of the four ports can be chosen, and the indexes
                // in each S-parameter name follow the selected ports.
                if (SysConfig.IsExternalPortsTestSetOn)
                {
                    switch (SnPSetups.S3PPort)
                    {
                        case MtEnum.S3PPortEnum.Port_123:
                            portSel = "Port_123";
                            sparams.Add(0, MtEnum.SparamSXPEnum.S_11);
                            sparams.Add(1, MtEnum.SparamSXPEnum.S_21);
                            sparams.Add(2, MtEnum.SparamSXPEnum.S_31);
                            sparams.Add(3, MtEnum.SparamSXPEnum.S_12);
                            sparams.Add(4, MtEnum.SparamSXPEnum.S_22);
                            sparams.Add(5, MtEnum.SparamSXPEnum.S_32);
                            sparams.Add(6, MtEnum.SparamSXPEnum.S_13);
                            sparams.Add(7, MtEnum.SparamSXPEnum.S_23);
                            sparams.Add(8, MtEnum.SparamSXPEnum.S_33);
                            break;
                        // For example, Port_124 replaces every port-3 index with 4: S_31 becomes
                        // S_41, S_13 becomes S_14 and S_33 becomes S_44.
                        case MtEnum.S3PPortEnum.Port_124:
                            portSel = "Port_124";
                            sparams.Add(0, MtEnum.SparamSXPEnum.S_11);
                            sparams.Add(1, MtEnum.SparamSXPEnum.S_21);
                            sparams.Add(2, MtEnum.SparamSXPEnum.S_41);
                            sparams.Add(3, MtEnum.SparamSXPEnum.S_12);
                            sparams.Add(4, MtEnum.SparamSXPEnum.S_22);
                            sparams.Add(5, MtEnum.SparamSXPEnum.S_42);
                            sparams.Add(6, MtEnum.SparamSXPEnum.S_14);
                            sparams.Add(7, MtEnum.SparamSXPEnum.S_24);
                            sparams.Add(8, MtEnum.SparamSXPEnum.S_44);
                            break;
                        case MtEnum.S3PPortEnum.Port_134:
                            portSel = "Port_134";
                            sparams.Add(0, MtEnum.SparamSXPEnum.S_11);
                            sparams.Add(1, MtEnum.SparamSXPEnum.S_31);
                            sparams.Add(2, MtEnum.SparamSXPEnum.S_41);
                            sparams.Add(3, MtEnum.SparamSXPEnum.S_13);
                            sparams.Add(4, MtEnum.SparamSXPEnum.S_33);
                            sparams.Add(5, MtEnum.SparamSXPEnum.S_43);
                            sparams.Add(6, MtEnum.SparamSXPEnum.S_14);
                            sparams.Add(7, MtEnum.SparamSXPEnum.S_34);
                            sparams.Add(8, MtEnum.SparamSXPEnum.S_44);
                            break;
                        case MtEnum.S3PPortEnum.Port_234:
                            portSel = "Port_234";
                            sparams.Add(0, MtEnum.SparamSXPEnum.S_22);
                            sparams.Add(1, MtEnum.SparamSXPEnum.S_32);
                            sparams.Add(2, MtEnum.SparamSXPEnum.S_42);
                            sparams.Add(3, MtEnum.SparamSXPEnum.S_23);
                            sparams.Add(4, MtEnum.SparamSXPEnum.S_33);
                            sparams.Add(5, MtEnum.SparamSXPEnum.S_43);
                            sparams.Add(6, MtEnum.SparamSXPEnum.S_24);
                            sparams.Add(7, MtEnum.SparamSXPEnum.S_34);
                            sparams.Add(8, MtEnum.SparamSXPEnum.S_44);
                            break;
                    }
                }
                else
                {
                    // Without the test set the S3PPort setting is not read, and ports 1, 2 and 3
                    // are used.
                    portSel = "Port_123";
                    sparams.Add(0, MtEnum.SparamSXPEnum.S_11);
                    sparams.Add(1, MtEnum.SparamSXPEnum.S_21);
                    sparams.Add(2, MtEnum.SparamSXPEnum.S_31);
                    sparams.Add(3, MtEnum.SparamSXPEnum.S_12);
                    sparams.Add(4, MtEnum.SparamSXPEnum.S_22);
                    sparams.Add(5, MtEnum.SparamSXPEnum.S_32);
                    sparams.Add(6, MtEnum.SparamSXPEnum.S_13);
                    sparams.Add(7, MtEnum.SparamSXPEnum.S_23);
                    sparams.Add(8, MtEnum.SparamSXPEnum.S_33);
                }

                foreach (KeyValuePair<int, MtEnum.SparamSXPEnum> item in sparams)
                {
                    // Same buffer lookup as the one-port writer, now for nine parameters. The
                    // names within each case are distinct, so Add never meets a duplicate key.
                    data.Add(item.Value, s2pData[GetAppropriatePostProcessParam(item.Value)].DataBuffer);
                }

                // The line ending is saved and replaced as in ProcessS1PFile.
                string saved = sw.NewLine;
                sw.NewLine = System.Environment.NewLine;

                // Write optional header items
                if (incHeader)
                {
                    sw.WriteLine("! {0}", DateTime.Now.ToString());
                    if (fname != "")
                        sw.WriteLine("! {0}", fname.ToUpper());
                    sw.WriteLine("! {0}",buildchannel(chanNum));
                    sw.WriteLine("! {0}",buildapp(appName));
                    if (calStatus)
                        sw.WriteLine("! CORRECTED.DATA");
                    else
                        sw.WriteLine("! RAW.DATA");
                }

                // Write option line
                switch (fd)
                {
                    case MtEnum.FreqMode.GHz: freqUnits = "GHZ"; break;
                    case MtEnum.FreqMode.MHz: freqUnits = "MHZ"; break;
                    case MtEnum.FreqMode.KHz: freqUnits = "KHZ"; break;
                    // Same freqSpacer alignment as in the one-port option line.
                    default: freqUnits = "HZ"; freqSpacer = " "; break;
                }
                Units = "M";
                unlogMag = "A";
                switch (cm)
                {
                    case MtEnum.ConvMode.UnLog_Mag_Phase:
                        sw.WriteLine("# " + freqUnits + " S MA R 50.0");
                        if (incHeader)
                        {
                            Units = "M            ";
                            unlogMag = "A       ";
                        }
                        break;
                    case MtEnum.ConvMode.Log_Mag_Phase:
                        sw.WriteLine("# " + freqUnits + " S DB R 50.0");
                        if (incHeader)
                        {
                            Units = "DB            ";
                            unlogMag = "A          ";
                        }
                        break;
                    default:
                        sw.WriteLine("# " + freqUnits + " S RI R 50.0");
                        if (incHeader)
                        {
                            Units = "RE         ";
                            unlogMag = "IM         ";
                        }
                        break;
                }
                if (incHeader)
                {
                    // The column header spans three '!' lines that mirror the three data lines per
                    // point: keys 0 to 2 after FREQ, then keys 3 to 5 and 6 to 8 after tab
                    // indentation.
                    sw.WriteLine("! FREQ." + freqUnits + freqSpacer + "         " + sparams[0].ToString() + Units + sparams[0].ToString() + unlogMag + sparams[1].ToString() + Units + sparams[1].ToString() + unlogMag + sparams[2].ToString() + Units + sparams[2].ToString() + unlogMag);
                    sw.WriteLine("!\t\t       " + sparams[3].ToString() + Units + sparams[3].ToString() + unlogMag + sparams[4].ToString() + Units + sparams[4].ToString() + unlogMag + sparams[5].ToString() + Units + sparams[5].ToString() + unlogMag);
                    sw.WriteLine("!\t\t       " + sparams[6].ToString() + Units + sparams[6].ToString() + unlogMag + sparams[7].ToString() + Units + sparams[7].ToString() + unlogMag + sparams[8].ToString() + Units + sparams[8].ToString() + unlogMag);
                }
                // Written whether or not the optional header is on.
                sw.WriteLine("!; PortSelection: " + portSel);

                string freq;
                //write the S-params in share port like in QCN
                for (int i = 0; i < numFreqPoints; i++)
                {
                    freq = "";
                    switch (fd)
                    {
                        case MtEnum.FreqMode.GHz:
                            // Same scaling and decimals as the one-port writer.
                            freq = padsize(13, string.Format("{0,0:F9}", frequencies[i] / 1.0E9));
                            break;
                        case MtEnum.FreqMode.MHz:
                            freq = padsize(13, string.Format("{0,0:F6}", frequencies[i] / 1.0E6));
                            break;
                        case MtEnum.FreqMode.KHz:
                            freq = padsize(13, string.Format("{0,0:F3}", frequencies[i] / 1.0E3));
                            break;
                        default:
                            freq = padsize(13, string.Format("{0,0:F0}", frequencies[i]));
                            break;
                    }

                    // All nine values for point i are converted before any of its lines is
                    // written.
                    IDictionary<int, string> convertedVals = new Dictionary<int, string>();
                    foreach (KeyValuePair<int, MtEnum.SparamSXPEnum> item in sparams)
                    {
                        convertedVals.Add(item.Key, buildsxx(data[item.Value][i], cm));
                    }

                    // write all the 3x3 S-params on separate lines of the same frequency
                    sw.WriteLine(" {0} {1} {2} {3} ", freq, convertedVals[0], convertedVals[1], convertedVals[2]);
                    // Continuation lines carry no frequency. They are indented with tabs and hold
                    // keys 3 to 5, then 6 to 8, so each point takes three lines.
                    sw.WriteLine(" \t\t   {0} {1} {2}", convertedVals[3], convertedVals[4], convertedVals[5]);
                    sw.WriteLine(" \t\t   {0} {1} {2}", convertedVals[6], convertedVals[7], convertedVals[8]);

                }
                // Restores the caller's line ending after the last point.
                sw.NewLine = saved;
            }
            catch (Exception e)
            {
                // Any failure is logged and swallowed in the same way as in the one-port writer.
                MtELWrapper.WriteErrorToEventLog("Exception caught in trying to save s3p file.", e);
            }


        }
        #endregion 
     
    }
}
