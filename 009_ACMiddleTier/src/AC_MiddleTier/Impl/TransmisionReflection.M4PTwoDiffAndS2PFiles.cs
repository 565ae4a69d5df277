/*
 * Writes measured S-parameter data as Touchstone-style text and routes m/x/p save requests by file
 * type. The text is either a four-port mixed-mode record set (ProcessM4PTwoDiffFile) or a two-port
 * set chosen by port pair (ProcessS2PFile). Both writers read sweep and calibration state from
 * ChannelComponents and the unit, format and header settings from SysCtrl. They then choose a
 * frequency list, write optional "!" comment lines and a "#" option line, and emit one record per
 * sweep point. They set the writer's NewLine to Environment.NewLine for the body and put the old
 * value back at the end, and they log failures to the event log rather than throwing to the
 * caller.
 */
using System;
using System.IO;
using System.Collections.Generic;

using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using NMath = CenterSpace.NMath;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Instrument Control Implementation
    /// </summary>
    partial class TransmisionReflection : ApplicationBase, ITransmissionReflection
    {
        // it is envistion that we would take the measure data from the arrays, format it accordinating to the format
        // enum then write to text file.
        /// <summary>
        /// Procoess M4P (TwoDiff) file
        /// </summary>
        /// <param name="sw">stream writer</param>
        /// <param name="fname">file name</param>
        public void ProcessM4PTwoDiffFile(StreamWriter sw, string fname)
        {
            // Every exception raised below ends in the catch that logs it, including an index out
            // of range when a buffer or frequency list is shorter than numPoints; the caller gets
            // no exception and the file may be partly written.
            try
            {
                
                ChannelEnum chan = ChannelComponents.ChanNum;
                // The point count drives both the frequency list built below and the number of
                // records written; a count of zero yields a file with headers only.
                int numPoints = (int)ChannelComponents.ChannelData.NumPoints;
                ApplicationEnum theAppEnum = ChannelComponents.ApplicationConfiguration.AppName;

                // new option for saving power sweep point against swept frequency instead of the front panel
                List<int> indices = new List<int>();
                // Filled below with one Hz value per point; in the non-power-sweep branch it is
                // replaced by the display list itself.
                List<double> freqList = new List<double>();
                // When power-sweep-against-swept-frequency is off, the display frequency list is
                // used as is and must hold at least numPoints entries, since freqList[i] is read
                // for each point.
                if (!ChannelComponents.ApplicationConfiguration.IsPowerSweepSweptFreq)
                {
                    indices = ChannelComponents.FrequencyIndexes;
                    freqList = ChannelComponents.FrequencySweep.FreqListDisplay;
                }
                else
                {
                    IPostProcessingParam processingParam = ChannelComponents.PostProcessingParam;
                    // Builds one entry per point so freqList has exactly numPoints items;
                    // PwrSwpFreqIndex must be a valid index into FreqListDisplay or the lookup
                    // throws on the first pass.
                    for (int i = 0; i < numPoints; i++)
                    {
                        indices.Add(i);
                        // In power-sweep mode every point is written against the display frequency
                        // found at PwrSwpFreqIndex, scaled like the swept list. All rows
                        // of the file then share the same frequency.
                        freqList.Add(ChannelComponents.FrequencySweep.FreqListDisplay[processingParam.PwrSwpFreqIndex]);
                    }
                }

                // CalStatus only chooses between the CORRECTED.DATA and RAW.DATA header lines; it
                // does not change which data is written.
                bool CorData = ChannelComponents.TrCalibrator.CalStatus;
                ISparamDataCollection sparams = ChannelComponents.SparamData;

                string freqMode = "";
                string pad = "";
                string line = "";

                // Keyed by mixed-mode term; each value is a per-point list of complex results for
                // that term.
                IDictionary<MixedModeEnum, List<NMath.Core.FloatComplex>> mappedDataBuffer = new Dictionary<MixedModeEnum, List<NMath.Core.FloatComplex>>();
                // The unit, conversion mode and header flag are read once here, so the header,
                // option line and every data row agree even if the settings change during the
                // write.
                FreqMode savedFrqMode = SysCtrl.FreqDispMode;
                ConvMode savedConvMode = SysCtrl.SparamConvMode;
                bool saveOptionalHeaderInfo = SysCtrl.IncludeOptionalHeaderForDataFile;
               
                // Sixteen lists, one per mixed-mode term SDD11 to SDD44, each with capacity
                // numPoints; the rows written later look up exactly these sixteen keys, so a key
                // missing here would make the mappedData lookup throw.
                mappedDataBuffer.Add(MixedModeEnum.SDD11, new List<NMath.Core.FloatComplex>(numPoints));
                mappedDataBuffer.Add(MixedModeEnum.SDD12, new List<NMath.Core.FloatComplex>(numPoints));
                mappedDataBuffer.Add(MixedModeEnum.SDD13, new List<NMath.Core.FloatComplex>(numPoints));
                mappedDataBuffer.Add(MixedModeEnum.SDD14, new List<NMath.Core.FloatComplex>(numPoints));
                mappedDataBuffer.Add(MixedModeEnum.SDD21, new List<NMath.Core.FloatComplex>(numPoints));
                mappedDataBuffer.Add(MixedModeEnum.SDD22, new List<NMath.Core.FloatComplex>(numPoints));
                mappedDataBuffer.Add(MixedModeEnum.SDD23, new List<NMath.Core.FloatComplex>(numPoints));
                mappedDataBuffer.Add(MixedModeEnum.SDD24, new List<NMath.Core.FloatComplex>(numPoints));
                mappedDataBuffer.Add(MixedModeEnum.SDD31, new List<NMath.Core.FloatComplex>(numPoints));
                mappedDataBuffer.Add(MixedModeEnum.SDD32, new List<NMath.Core.FloatComplex>(numPoints));
                mappedDataBuffer.Add(MixedModeEnum.SDD33, new List<NMath.Core.FloatComplex>(numPoints));
                mappedDataBuffer.Add(MixedModeEnum.SDD34, new List<NMath.Core.FloatComplex>(numPoints));
                mappedDataBuffer.Add(MixedModeEnum.SDD41, new List<NMath.Core.FloatComplex>(numPoints));
                mappedDataBuffer.Add(MixedModeEnum.SDD42, new List<NMath.Core.FloatComplex>(numPoints));
                mappedDataBuffer.Add(MixedModeEnum.SDD43, new List<NMath.Core.FloatComplex>(numPoints));
                mappedDataBuffer.Add(MixedModeEnum.SDD44, new List<NMath.Core.FloatComplex>(numPoints));

                foreach (KeyValuePair<MixedModeEnum, System.Collections.Generic.List<NMath.Core.FloatComplex>> thisPair in mappedDataBuffer)
                {
                    // Each list is passed to CreateNewFloatComplexList with numPoints before
                    // PerformM4PTwoDiffCalc fills the buffers; the write loop reads index i from
                    // every list, so each must end up with at least numPoints elements.
                    HelperFunctions.CreateNewFloatComplexList(thisPair.Value, numPoints);
                }

                //save and change the newline for Windows formatting
                string oldNewLine = sw.NewLine;
                // Switched before the first WriteLine so every header and data line ends in the
                // platform newline.
                sw.NewLine = Environment.NewLine;

                // The "!" lines are comment lines in the Touchstone format, so readers skip them;
                // they are written only when the optional header setting is on.
                if (saveOptionalHeaderInfo)
                {
                    // DateTime.Now.ToString() uses the current culture's date format.
                    sw.WriteLine("! {0}", DateTime.Now.ToString());
                    // An empty file name skips the name line; a null fname passes this test and
                    // fname.ToUpper() then throws, which the catch logs.
                    if (fname!="")
                    {
                        sw.WriteLine("! {0}", fname.ToUpper());
                    }
                    // buildchannel and buildapp turn the channel and application values read at
                    // the start into header text.
                    sw.WriteLine("! {0}", buildchannel(chan));
                    sw.WriteLine("! {0}", buildapp(theAppEnum));
                    if (CorData)
                    {
                        sw.WriteLine("! CORRECTED.DATA");
                    }
                    else
                    {
                        sw.WriteLine("! RAW.DATA");
                    }

                }

                // Maps the display unit to the option line's unit keyword. Only the Hz case sets
                // pad to one space, so "FREQ.HZ" plus pad has the same width as "FREQ.GHZ" and the
                // column captions stay aligned.
                switch (savedFrqMode)
                {
                    case FreqMode.GHz:
                        freqMode = "GHZ";
                        break;
                    case FreqMode.MHz:
                        freqMode = "MHZ";
                        break;
                    case FreqMode.kHz:
                        freqMode = "KHZ";
                        break;
                    case FreqMode.Hz:
                    default:
                        freqMode = "HZ";
                        pad = " ";
                        break;
                }

                // The "#" option line names the frequency unit, S-parameters, the number format
                // (MA linear magnitude and angle, DB, or RI real and imaginary) and a 50.0 ohm
                // reference; any conversion mode not listed falls to RI.
                switch (savedConvMode)
                {
                    case ConvMode.LinMagPhase:
                        sw.WriteLine("# " + freqMode + " S MA R 50.0");
                        if (saveOptionalHeaderInfo)
                        {
                            // Caption lines only; the four lines mirror the four-line layout each
                            // data point takes below.
                            sw.WriteLine("! FREQ." + freqMode + pad + "     SD1D1M          SD1D1A     SD1D2M           SD1D2A      SD1C1M        SD1C1A      SD1C2M          SD1C2A      ");
                            sw.WriteLine("!\t\t   SD2D1M          SD2D1A     SD2D2M           SD2D2A      SD2C1M        SD2C1A      SD2C2M          SD2C2A        ");
                            sw.WriteLine("!\t\t   SC1D1M          SC1D1A     SD2D2M           SC1D2A      SC1C1M        SC1C1A      SC1C1M          SC1C1A        ");
                            sw.WriteLine("!\t\t   SC2D1M          SC2D1A     SC2D2M           SC2D2A      SC2C1M        SC2C1A      SC2C2M          SC2C2A        ");
                        }
                        break;
                    case ConvMode.LogMagPhase:
                        sw.WriteLine("# " + freqMode + " S DB R 50.0");
                        if (saveOptionalHeaderInfo)
                        {
                            sw.WriteLine("! FREQ." + freqMode + pad + "        SD1D1DB      SD1D1A          SD1D2DB     SD1D2A         SD1C1DB       SD1C1A      SD1C2DB       SSD1C2A ");
                            sw.WriteLine("!\t\t      SD2D1DB      SD2D1A          SD2D2DB     SD2D2A         SD2C1DB       SD2C1A      SD2C2DB      SD2C2A ");
                            sw.WriteLine("!\t\t      SC1D1DB      SC1D1A          SC1D2B      SC1D2A         SC1C1DB       SC1C1A      SC1C2DB      SC1C2A ");
                            sw.WriteLine("!\t\t      SC2D1DB      SC2D1A          SC2D2B      SC2D2A         SC2C1DB       SC2C1A      SC2C2DB      SC2C2A ");
                        }
                        break;
                    case ConvMode.RealImag:
                    default:
                        sw.WriteLine("# " + freqMode + " S RI R 50.0");
                        if (saveOptionalHeaderInfo)
                        {
                            sw.WriteLine("! FREQ." + freqMode + pad + "         SD1D1RE      SD1D1IM       SD1D2RE      SD1D2IM       SD1C1RE      SD1C1IM       SD1C2RE        SD1C2IM         ");
                            sw.WriteLine("!\t\t       SD2D1RE      SD2D1IM       SD2D2RE      SD2D2IM       SD2C1RE      SD2C2IM       SD2C2RE        SD2C2IM         ");
                            sw.WriteLine("!\t\t       SC1D1RE      SC1D1IM       SC1D2RE      SC1D2IM       SC1C1RE      SC1C1IM       SC1C2RE        SC1C2IM         ");
                            sw.WriteLine("!\t\t       SC2D1RE      SC2D1IM       SC2D2RE      SC2D2IM       SC2C1RE      SC2C1IM       SC2C2RE        SC2C2IM         ");
                        }
                        break;
                }
                // Called once for all points, starting at index 0 and covering numPoints points,
                // before any data row is formatted.
                PerformM4PTwoDiffCalc(mappedDataBuffer, 0, numPoints);
                for (int i = 0; i < numPoints; i++)
                {
                    // Scales the Hz value to the chosen unit with a fixed number of decimals. For
                    // 1.5e9 Hz, GHz gives "1.500000000" (F9), MHz "1500.000000" (F6), kHz
                    // "1500000.000" (F3) and Hz "1500000000" (F0). The text then goes through
                    // padsize with the argument 13 to form the frequency column. The decimal
                    // separator follows the current culture.
                    switch (savedFrqMode)
                    {
                        case FreqMode.GHz:
                            line = padsize(13, string.Format("{0,0:F9}", freqList[i] / 1.0e9));
                            break;
                        case FreqMode.MHz:
                            line = padsize(13, string.Format("{0,0:F6}", freqList[i] / 1.0e6));
                            break;
                        case FreqMode.kHz:
                            line = padsize(13, string.Format("{0,0:F3}", freqList[i] / 1.0e3));
                            break;
                        case FreqMode.Hz:
                        default:
                            line = padsize(13, string.Format("{0,0:F0}", freqList[i]));
                            break;
                    }
                    // Rebuilt for each point: every term's complex value at index i is turned into
                    // text by buildsxx in the saved conversion mode.
                    IDictionary<MixedModeEnum, string> mappedData = new Dictionary<MixedModeEnum, string>();
                    foreach (KeyValuePair<MixedModeEnum, List<NMath.Core.FloatComplex>> thisPair in mappedDataBuffer)
                    {
                        mappedData.Add(thisPair.Key, buildsxx(thisPair.Value[i], savedConvMode));
                    }                    

                    // Each point takes four lines, matching the Touchstone layout for four-port
                    // data. The first line holds the frequency and row 1 (SDD11 to SDD14), and the
                    // next three lines hold rows 2, 3 and 4, each indented with tabs.
                    sw.WriteLine(" {0} {1} {2} {3} {4}", line, mappedData[MixedModeEnum.SDD11], mappedData[MixedModeEnum.SDD12], mappedData[MixedModeEnum.SDD13], mappedData[MixedModeEnum.SDD14]);
                    sw.WriteLine(" \t\t   {0} {1} {2} {3}",  mappedData[MixedModeEnum.SDD21], mappedData[MixedModeEnum.SDD22], mappedData[MixedModeEnum.SDD23], mappedData[MixedModeEnum.SDD24] );
                    sw.WriteLine(" \t\t   {0} {1} {2} {3}",  mappedData[MixedModeEnum.SDD31], mappedData[MixedModeEnum.SDD32], mappedData[MixedModeEnum.SDD33], mappedData[MixedModeEnum.SDD34] );
                    sw.WriteLine(" \t\t   {0} {1} {2} {3}", mappedData[MixedModeEnum.SDD41], mappedData[MixedModeEnum.SDD42], mappedData[MixedModeEnum.SDD43], mappedData[MixedModeEnum.SDD44] );
                }
                // Restored only on the normal path; if an exception jumps to the catch, the writer
                // keeps Environment.NewLine.
                sw.NewLine = oldNewLine;
            }
            catch (Exception e)
            {
                // Logs and swallows the exception; the caller gets no sign that the write failed.
                MtELWrapper.WriteErrorToEventLog("Exception caught in trying to save s3p file.", e);
            }
        }

        
        /// <summary>
        /// Save m/x/p file
        /// </summary>
        /// <param name="fileName"> file name</param>
        /// <param name="type">m/x/p format type</param>
        public override void SaveMXPFile(string fileName, MXPFileType type)
        {
            // Only VNAArgumentException leaves this method; any other exception from the save
            // calls is logged and swallowed.
            try
            {
                // M2P saves without checks, while M3P and both M4P types need the external ports
                // test set; without it they raise VNAArgumentException with the invalid-value
                // code. A type not listed here does nothing.
                switch (type)
                {
                    case MXPFileType.M2P:
                        SaveM2PFile(fileName);
                        break;

                    case MXPFileType.M3P:
                        // The test-set check is made here at dispatch time, before any save call
                        // is made.
                        if (SysConfig.IsExternalPortsTestSetOn)
                        {
                            SaveM3PFile(fileName);
                        }
                        else
                        {
                             throw new VNAArgumentException( ExceptionEnum.ExceptionCommand_InvalidValue,"Ext. Test Set need for this operation.", "Not Available.");

                        }
                        break;
                    case MXPFileType.M4P_OneDiff:
                        if (SysConfig.IsExternalPortsTestSetOn)
                        {
                            SaveM4PPFileOneDiff(fileName);
                        }
                        else
                        {
                            throw new VNAArgumentException(ExceptionEnum.ExceptionCommand_InvalidValue, "Ext. Test Set need for this operation.", "Not Available.");

                        }
                        break;

                    case MXPFileType.M4P_TwoDiff:
                        if (SysConfig.IsExternalPortsTestSetOn)
                        {
                            SaveM4PFileTwoDiff(fileName);
                        }
                        else
                        {
                            throw new VNAArgumentException(ExceptionEnum.ExceptionCommand_InvalidValue, "Ext. Test Set need for this operation.", "Not Available.");

                        }
                        break;
                }
            }
            catch (VNAArgumentException e)
            {
                // Rethrows the argument exception so the caller sees the missing test set, rather
                // than having it logged like other failures.
                throw e;
            }
            catch (Exception e)
            {
                // Any other failure is logged to the event log and not passed on.
                MtELWrapper.WriteErrorToEventLog("Exception caught in SaveSXPFile.", e);
            }
        }
        /// <summary>
        /// Maps each SparamSXPEnum to the SparamTableEnum that holds its post-processed data (the
        /// other ports' ones to the table of the same name), which indexes the s-parameter
        /// collection. A value not listed falls back to SD2D1.
        /// </summary>
        internal SparamTableEnum GetAppropriatePostProcessParam(SparamSXPEnum val)
        {
            // This default is returned for any SparamSXPEnum value without a case below.
            SparamTableEnum spTableEnum = SparamTableEnum.SD2D1;
            // The value returned is used as an index into the s-parameter collection, so every
            // table returned here must exist there. S12 and SD1D2 give PostProcessS21, while S21
            // and SD2D1 give PostProcessS12.
            switch (val)
            {
                // The single-ended ones, and the two-port pair's names in the SxP writers (SD1D1 is
                // S11, SD1D2 S12, SD2D1 S21, SD2D2 S22): the tables the factory binds each
                // S-parameter response to.
                case SparamSXPEnum.S11:
                    spTableEnum = SparamTableEnum.PostProcessS11;
                    break;
                case SparamSXPEnum.S12:
                    spTableEnum = SparamTableEnum.PostProcessS21;
                    break;
                case SparamSXPEnum.S21:
                    spTableEnum = SparamTableEnum.PostProcessS12;
                    break;
                case SparamSXPEnum.S22:
                    spTableEnum = SparamTableEnum.PostProcessS22;
                    break;
                case SparamSXPEnum.SD1D1:
                    spTableEnum = SparamTableEnum.PostProcessS11;
                    break;
                case SparamSXPEnum.SD1D2:
                    spTableEnum = SparamTableEnum.PostProcessS21;
                    break;
                // The mode-conversion and common-mode terms each map to the table of the same
                // name.
                case SparamSXPEnum.SD1C1:
                    spTableEnum = SparamTableEnum.SD1C1;
                    break;
                case SparamSXPEnum.SD1C2:
                    spTableEnum = SparamTableEnum.SD1C2;
                    break;
                case SparamSXPEnum.SD2D1:
                    spTableEnum = SparamTableEnum.PostProcessS12;
                    break;
                case SparamSXPEnum.SD2D2:
                    spTableEnum = SparamTableEnum.PostProcessS22;
                    break;
                case SparamSXPEnum.SD2C1:
                    spTableEnum = SparamTableEnum.SD2C1;
                    break;
                case SparamSXPEnum.SD2C2:
                    spTableEnum = SparamTableEnum.SD2C2;
                    break;
                case SparamSXPEnum.SC1D1:
                    spTableEnum = SparamTableEnum.SC1D1;
                    break;
                case SparamSXPEnum.SC1D2:
                    spTableEnum = SparamTableEnum.SC1D2;
                    break;
                case SparamSXPEnum.SC1C1:
                    spTableEnum = SparamTableEnum.SC1C1;
                    break;
                case SparamSXPEnum.SC1C2:
                    spTableEnum = SparamTableEnum.SC1C2;
                    break;
                case SparamSXPEnum.SC2D1:
                    spTableEnum = SparamTableEnum.SC2D1;
                    break;
                case SparamSXPEnum.SC2D2:
                    spTableEnum = SparamTableEnum.SC2D2;
                    break;
                case SparamSXPEnum.SC2C1:
                    spTableEnum = SparamTableEnum.SC2C1;
                    break;
                case SparamSXPEnum.SC2C2:
                    spTableEnum = SparamTableEnum.SC2C2;
                    break;

            }
            return spTableEnum;
        }

        /// <summary>
        /// Process S2P file
        /// </summary>
        /// <param name="sw">stream writer</param>
        /// <param name="fname">file name</param>
        public void ProcessS2PFile(StreamWriter sw, string fname)
        {
            // As in the four-port writer, any exception below is caught and logged, so a partial
            // file may remain and the caller is not told.
            try
            {
                
                ChannelEnum chan = ChannelComponents.ChanNum;
                int numPoints = (int)ChannelComponents.ChannelData.NumPoints;
                ApplicationEnum theAppEnum = ChannelComponents.ApplicationConfiguration.AppName;

                // new option for saving power sweep point against swept frequency instead of the front panel
                List<int> indices = new List<int>();
                List<double> freqList = new List<double>();
                // This follows the same frequency rule as the four-port save. In power-sweep mode
                // every row gets the display frequency at PwrSwpFreqIndex; otherwise the display list is
                // used and must hold numPoints values.
                if (!ChannelComponents.ApplicationConfiguration.IsPowerSweepSweptFreq)
                {
                    indices = ChannelComponents.FrequencyIndexes;
                    freqList = ChannelComponents.FrequencySweep.FreqListDisplay;
                }
                else
                {
                    IPostProcessingParam processingParam = ChannelComponents.PostProcessingParam;
                    for (int i = 0; i < numPoints; i++)
                    {
                        indices.Add(i);
                        freqList.Add(ChannelComponents.FrequencySweep.FreqListDisplay[processingParam.PwrSwpFreqIndex]);
                    }
                }

             
                // Only the calibrator's CalStatus is used, to label the header as corrected or
                // raw.
                AC_MiddleTierPublic.PostProcessing.IRFCalibrator cal = ChannelComponents.TrCalibrator;               
                bool CorData = cal.CalStatus; 
                ISparamDataCollection sparams = ChannelComponents.SparamData;
               
                string freqMode = "";
                string pad = "";
                string line = "";
                
                // Default caption for the port selection line; every branch below sets it again.
                string headerSelectedPort="Port_12";
                // Keyed by the chosen parameter and filled below from the s-parameter collection,
                // for the four selected parameters only.
                IDictionary<SparamSXPEnum, System.Collections.Generic.List<NMath.Core.FloatComplex>> mappedDataBuffer = new Dictionary<SparamSXPEnum, System.Collections.Generic.List<NMath.Core.FloatComplex>>();
                FreqMode savedFrqMode = SysCtrl.FreqDispMode;
                ConvMode savedConvMode =SysCtrl.SparamConvMode;
                bool saveOptionalHeaderInfo = SysCtrl.IncludeOptionalHeaderForDataFile;
                
                // Maps column position 0 to 3 to the parameter written there; the positions fix
                // the order in both the caption line and each data row.
                IDictionary<int, SparamSXPEnum> dataPartingInfo = new Dictionary<int, SparamSXPEnum>();

                if (SysConfig.IsExternalPortsTestSetOn)
                {
                    // Each port pair picks four distinct parameters, so adding them as keys to
                    // mappedDataBuffer below never collides. An S2PPort value not listed leaves
                    // the map empty. Then the caption lookup (when the header is on) or the first
                    // data row asks for position 0 and throws KeyNotFoundException, which the
                    // catch logs.
                    switch (SnPSetups.S2PPort)
                    {
                        case S2PPortEnum.S2P_Port_12:
                            headerSelectedPort = "Port_12";
                            dataPartingInfo.Add(0, SparamSXPEnum.SD1D1);
                            dataPartingInfo.Add(1, SparamSXPEnum.SD1D2);
                            dataPartingInfo.Add(2, SparamSXPEnum.SD2D1);
                            dataPartingInfo.Add(3, SparamSXPEnum.SD2D2);
                            break;
                        case S2PPortEnum.S2P_Port_13:
                            headerSelectedPort = "Port_13";
                            dataPartingInfo.Add(0, SparamSXPEnum.SD1D1);
                            dataPartingInfo.Add(1, SparamSXPEnum.SD1C1);
                            dataPartingInfo.Add(2, SparamSXPEnum.SC1D1);
                            dataPartingInfo.Add(3, SparamSXPEnum.SC1C1);
                            break;
                        case S2PPortEnum.S2P_Port_14:
                            headerSelectedPort = "Port_14";
                            dataPartingInfo.Add(0, SparamSXPEnum.SD1D1);
                            dataPartingInfo.Add(1, SparamSXPEnum.SD1C2);
                            dataPartingInfo.Add(2, SparamSXPEnum.SC2D1);
                            dataPartingInfo.Add(3, SparamSXPEnum.SC2C2);
                            break;
                        case S2PPortEnum.S2P_Port_23:
                            headerSelectedPort = "Port_23";
                            dataPartingInfo.Add(0, SparamSXPEnum.SD2D2);
                            dataPartingInfo.Add(1, SparamSXPEnum.SD2C1);
                            dataPartingInfo.Add(2, SparamSXPEnum.SC1D2);
                            dataPartingInfo.Add(3, SparamSXPEnum.SC1C1);
                            break;
                        case S2PPortEnum.S2P_Port_24:
                            headerSelectedPort = "Port_24";
                            dataPartingInfo.Add(0, SparamSXPEnum.SD2D2);
                            dataPartingInfo.Add(1, SparamSXPEnum.SD2C2);
                            dataPartingInfo.Add(2, SparamSXPEnum.SC2D2);
                            dataPartingInfo.Add(3, SparamSXPEnum.SC2C2);
                            break;
                        case S2PPortEnum.S2P_Port_34:
                            headerSelectedPort = "Port_34";
                            dataPartingInfo.Add(0, SparamSXPEnum.SC1C1);
                            dataPartingInfo.Add(1, SparamSXPEnum.SC1C2);
                            dataPartingInfo.Add(2, SparamSXPEnum.SC2C1);
                            dataPartingInfo.Add(3, SparamSXPEnum.SC2C2);
                            break;
                    }
                }
                else
                {
                 		// Without the external test set, the file always holds the port 1-2 set,
                 		// whatever S2PPort says.
                 		headerSelectedPort = "Port_12";
                        dataPartingInfo.Add(0, SparamSXPEnum.SD1D1);
                        dataPartingInfo.Add(1, SparamSXPEnum.SD1D2);
                        dataPartingInfo.Add(2, SparamSXPEnum.SD2D1);
                        dataPartingInfo.Add(3, SparamSXPEnum.SD2D2);                        
                }



                foreach(KeyValuePair<int, SparamSXPEnum> thisPair in dataPartingInfo)
                {
                    // Each parameter's buffer is the DataBuffer of the table
                    // GetAppropriatePostProcessParam selects; each buffer must hold at least
                    // numPoints values for the read at index i below.
                    mappedDataBuffer.Add(thisPair.Value, sparams[GetAppropriatePostProcessParam(thisPair.Value)].DataBuffer);
                }

             
              
                //save and change the newline for Windows formatting
                string oldNewLine = sw.NewLine;
                sw.NewLine = Environment.NewLine;
               
                // Same optional header as the four-port writer: time, file name if any, channel,
                // application and data state.
                if (saveOptionalHeaderInfo)
                {
                    sw.WriteLine("! {0}", DateTime.Now.ToString());
                    if (fname!=""){
                    sw.WriteLine("! {0}", fname.ToUpper());
                    }
                    sw.WriteLine("! {0}",buildchannel(chan));
                    sw.WriteLine("! {0}", buildapp(theAppEnum));
                    if (CorData)
                    {
                        sw.WriteLine("! CORRECTED.DATA");
                    }
                    else
                    {
                        sw.WriteLine("! RAW.DATA");
                    }
                   
                }

                // Same unit selection as the four-port writer; pad again aligns the Hz caption.
                switch (savedFrqMode)
                {
                    case FreqMode.GHz:
                        freqMode = "GHZ";
                        break;
                    case FreqMode.MHz:
                        freqMode = "MHZ";
                        break;
                    case FreqMode.kHz:
                        freqMode = "KHZ";
                        break;
                    case FreqMode.Hz:
                    default:
                        freqMode = "HZ";
                        pad = " ";
                        break;
                }
                // Suffixes appended to each parameter name to make the caption columns. Every
                // branch below replaces them whenever the caption line will be written, so these
                // defaults are never printed.
                string xxm = "M";
                string xxa = "A";
                // Same option line as the four-port writer; here the mode also sets the caption
                // suffixes, such as "RE" and "IM" for real and imaginary.
                switch (savedConvMode)
                {
                    case ConvMode.LinMagPhase:
                        sw.WriteLine("# " + freqMode + " S MA R 50.0");
                        if (saveOptionalHeaderInfo){
                            xxm = "M            ";
                            xxa = "A       ";
                        }
                        break;
                    case ConvMode.LogMagPhase:
                        sw.WriteLine("# " + freqMode + " S DB R 50.0");
                        if (saveOptionalHeaderInfo)
                        {
                            xxm = "DB            ";
                            xxa = "A          ";
                        }
                        break;
                    case ConvMode.RealImag:
                    default:
                        sw.WriteLine("# " + freqMode + " S RI R 50.0");
                        if (saveOptionalHeaderInfo)
                        {
                            xxm = "RE         ";
                            xxa = "IM         ";
                        }
                        break;
                }
                if (saveOptionalHeaderInfo)
                {
                    // Builds the caption from the four chosen names in position order; for Port_12
                    // in LogMagPhase it starts with "SD1D1DB", then padding, then "SD1D1A".
                    sw.WriteLine("! FREQ." + freqMode+pad+"         " + dataPartingInfo[0].ToString()+xxm+dataPartingInfo[0].ToString()+xxa
                    +dataPartingInfo[1].ToString()+xxm+dataPartingInfo[1].ToString()+xxa+dataPartingInfo[2].ToString()+xxm+dataPartingInfo[2].ToString()+xxa
                    +dataPartingInfo[3].ToString()+xxm+dataPartingInfo[3].ToString()+xxa);
                }
                // Written whether or not the optional header is on, so a reader can always tell
                // which port pair the four columns hold.
                sw.WriteLine("!; PortSelection: " + headerSelectedPort);
                // One line per point: the frequency column followed by the four values in position
                // order 0 to 3.
                for (int i = 0; i < numPoints; i++)
                    {
                        
                        switch (savedFrqMode)
                        {
                            case FreqMode.GHz:
                                line = padsize(13, string.Format("{0,0:F9}", freqList[i] / 1.0e9));
                                break;
                            case FreqMode.MHz:
                                line = padsize(13, string.Format("{0,0:F6}", freqList[i] / 1.0e6));
                                break;
                            case FreqMode.kHz:
                                line = padsize(13, string.Format("{0,0:F3}", freqList[i] / 1.0e3));
                                break;
                            case FreqMode.Hz:
                            default:
                                line = padsize(13, string.Format("{0,0:F0}", freqList[i]));
                                break;
                        }
                        // Rebuilt for each point; the position keys tie each value to its column,
                        // so the output order does not depend on the enumeration order of
                        // mappedDataBuffer.
                        IDictionary<int, string> mappedData = new Dictionary<int, string>();
                        foreach(KeyValuePair<int, SparamSXPEnum> thisPair in dataPartingInfo)
                        {
                            // buildsxx formats the complex value at index i of that parameter's
                            // buffer in the saved conversion mode.
                            mappedData.Add(thisPair.Key, buildsxx(mappedDataBuffer[thisPair.Value][i], savedConvMode));
                        }

                        // Each line ends with a trailing space; the frequency text uses the same
                        // scaling as the four-port writer.
                        sw.WriteLine(" {0} {1} {2} {3} {4} ", line, mappedData[0], mappedData[1], mappedData[2], mappedData[3]);

                    }
                    // Restores the caller's newline; this step is skipped if an exception reached
                    // the catch.
                    sw.NewLine = oldNewLine;
            }
            catch (Exception e)
            {
                // Logs and swallows the exception; the caller gets no sign that the write failed.
                MtELWrapper.WriteErrorToEventLog("Exception caught in trying to save s2p file.", e);
            }
        }
    }
}
