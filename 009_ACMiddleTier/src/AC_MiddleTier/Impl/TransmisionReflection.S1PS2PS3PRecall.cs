/*
 * Turns instrument setting enums into dotted text tokens, and loads saved S1P, S2P and S3P
 * parameter files back into the channel's S-parameter tables. A recall parses the file and hands
 * it to an interpolation routine together with a new data object built on the channel's display
 * frequency list. While holding the post-processing sync object, it writes each point into fixed
 * table slots, and the set of slots depends on whether the transmission/reflection calibration is
 * on. AssignInOutBuffer then copies each S-parameter display trace's post-processed data into its
 * in/out buffers, and trace post-processing is queued. RecallSXPFile is the public entry: it picks
 * the recall path by file type and requires an external test set for three- and four-port files.
 */
namespace AC_MiddleTier.Impl
{
    using System;
    using AC_MiddleTierPublic;
    using AC_MiddleTier.Impl.PostProcessing.Calibration;
    using AC_MiddleTierPublic.PostProcessing.Calibration;
    using AC_MiddleTierPublic.VNAException;
    using System.Collections.Generic;

    internal partial class TransmisionReflection : ApplicationBase, ITransmissionReflection, IApplication
    {
        #region ITestSetup Member

        /// <summary>
        /// returns string extracted from the averaging type enum
        /// </summary>
        /// <param name="iavtype"></param>
        /// <returns></returns>
        public string buildaveragingtype(MTEnum.AveragingTypeEnum iavtype)
        {
            // Only the two listed averaging types have tokens. Any other value yields
            // "NO.AVERAGING.TYPE" rather than an exception.
            string thetext;
            switch (iavtype)
            {
                case MTEnum.AveragingTypeEnum.POINTBYPOINT:
                    thetext = "AVERAGING.TYPE.POINT-BY-POINT";
                    break;
                case MTEnum.AveragingTypeEnum.SWEEPBYSWEEP:
                    thetext = "AVERAGING.TYPE.SWEEP-BY-SWEEP";
                    break;
                default:
                    thetext = "NO.AVERAGING.TYPE";
                    break;
            }
            return thetext;

        }

        // calibration type
        /// <summary>
        /// returns string extracted from the calibration type enum
        /// </summary>
        /// <param name="ct"></param>
        /// <returns></returns>
        public string buildcaltype(MTEnum.CalType ct)
        {
            // Any calibration type not listed falls to "NO.CAL", so from the text alone a caller
            // cannot tell an unlisted type from no calibration.
            string thetext;
            switch (ct)
            {
                // These are stacked case labels: REFLECTION_ONLY and ONE_PATH_ONE_PORT both
                // produce "REFLECTION.ONLY".
                case MTEnum.CalType.REFLECTION_ONLY:
                case MTEnum.CalType.ONE_PATH_ONE_PORT:
                    thetext = "REFLECTION.ONLY";
                    break;
                case MTEnum.CalType.RESPONSE_ONE_PORT:
                    thetext = "RESPONSE ONE PORT";
                    break;
                case MTEnum.CalType.RESPONSE_TWO_PORT:
                    thetext = "RESPONSE TWO PORT";
                    break;
                case MTEnum.CalType.ONE_PATH_TWO_PORT:
                    thetext = "REFLECTION.BOTH.PORTS";
                    break;
                case MTEnum.CalType.TRANSMISSION_FREQ_RESPONSE_FORWARD:
                    thetext = "ONE.PATH.TWO.PORT.FORWARD";
                    break;
                case MTEnum.CalType.TRANSMISSION_FREQ_RESPONSE_REVERSE:
                    thetext = "ONE.PATH.TWO.PORT.REVERSE";
                    break;
                case MTEnum.CalType.TWO_PORT_RESPONSE_FORWARD:
                    thetext = "TRANSMISSION.FREQUENCY.RESPONSE.FORWARD";
                    break;
                case MTEnum.CalType.TWO_PORT_RESPONSE_REVERSE:
                    thetext = "TRANSMISSION.FREQUENCY.RESPONSE.REVERSE";
                    break;
                case MTEnum.CalType.FULL_TWO_PORT:
                    thetext = "TRANSMISSION.FREQUENCY.RESPONSE.BOTH.PATHS";
                    break;
                case MTEnum.CalType.TWELVE_TERM_PLUS_ISOLATION:
                    thetext = "12.TERM.CAL";
                    break;
                case MTEnum.CalType.TWENTYFOUR_TERM:
                    thetext = "24.TERM.CAL";
                    break;
                case MTEnum.CalType.TWO_PATH_THREE_PORT:
                    thetext = "TWO.PATH.THREE.PORT";
                    break;
                case MTEnum.CalType.FORTY_TERM:
                    thetext = "40.TERM.CAL";
                    break;
                default:
                    thetext = "NO.CAL";
                    break;
            }
            return thetext;

        }

        /// <summary>
        /// returns string extracted from the ifbw enum
        /// </summary>
        /// <param name="IFBW"></param>
        /// <returns></returns>
        public string buildifbw(MTEnum.IFBWEnum IFBW)
        {
            // Each listed bandwidth maps to its number with an uppercase unit; for example,
            // IFBW_70KHz gives "70KHZ" and IFBW_1MHz gives "1MHZ". Any value not listed yields
            // "NO.IFBW".
            string thetext;
            switch (IFBW)
            {
                case MTEnum.IFBWEnum.IFBW_1Hz:
                    thetext = "1HZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_2Hz:
                    thetext = "2HZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_3Hz:
                    thetext = "3HZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_5Hz:
                    thetext = "5HZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_7Hz:
                    thetext = "7HZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_10Hz:
                    thetext = "10HZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_20Hz:
                    thetext = "20HZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_30Hz:
                    thetext = "30HZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_50Hz:
                    thetext = "50HZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_70Hz:
                    thetext = "70HZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_100Hz:
                    thetext = "100HZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_200Hz:
                    thetext = "200HZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_300Hz:
                    thetext = "300HZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_500Hz:
                    thetext = "500HZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_700Hz:
                    thetext = "700HZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_1KHz:
                    thetext = "1KHZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_2KHz:
                    thetext = "2KHZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_3KHz:
                    thetext = "3KHZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_5KHz:
                    thetext = "5KHZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_7KHz:
                    thetext = "7KHZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_10KHz:
                    thetext = "10KHZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_20KHz:
                    thetext = "20KHZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_30KHz:
                    thetext = "30KHZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_50KHz:
                    thetext = "50KHZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_70KHz:
                    thetext = "70KHZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_100KHz:
                    thetext = "100KHZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_200KHz:
                    thetext = "200KHZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_300KHz:
                    thetext = "300KHZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_500KHz:
                    thetext = "500KHZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_700KHz:
                    thetext = "700KHZ";
                    break;
                case MTEnum.IFBWEnum.IFBW_1MHz:
                    thetext = "1MHZ";
                    break;
                default:
                    thetext = "NO.IFBW";
                    break;
            }
            return thetext;

        }

        /// <summary>
        /// returns string padded on the right with empty spaces up to pad number of chars
        /// </summary>
        /// <param name="pad"></param>
        /// <param name="unpad"></param>
        /// <returns></returns>
        public string padright(int pad, string unpad)
        {
            string padded = unpad;
            // p starts at the current length and is compared before it is incremented, so the loop
            // adds one space per missing character. For example, pad 5 and "ab": p values 2, 3 and
            // 4 pass and 5 stops, giving "ab   " of length 5. A string already at or beyond pad
            // comes back unchanged, never truncated. A null unpad throws on Length.
            int p = padded.Length;
            while (p++ < pad) padded += ' ';
            return padded;

        }

        /// <summary>
        /// returns string extracted from the trace enumeration
        /// </summary>
        /// <param name="trcnum"></param>
        /// <returns></returns>
        public string buildtrace(MTEnum.TraceEnum trcnum)
        {
            // TRACE_ONE through TRACE_SIXTEEN map to "TRACE.1" through "TRACE.16". Any other value
            // yields "NO.TRACE".
            string thetext;
            switch (trcnum)
            {
                case MTEnum.TraceEnum.TRACE_ONE:
                    thetext = "TRACE.1";
                    break;
                case MTEnum.TraceEnum.TRACE_TWO:
                    thetext = "TRACE.2";
                    break;
                case MTEnum.TraceEnum.TRACE_THREE:
                    thetext = "TRACE.3";
                    break;
                case MTEnum.TraceEnum.TRACE_FOUR:
                    thetext = "TRACE.4";
                    break;
                case MTEnum.TraceEnum.TRACE_FIVE:
                    thetext = "TRACE.5";
                    break;
                case MTEnum.TraceEnum.TRACE_SIX:
                    thetext = "TRACE.6";
                    break;
                case MTEnum.TraceEnum.TRACE_SEVEN:
                    thetext = "TRACE.7";
                    break;
                case MTEnum.TraceEnum.TRACE_EIGHT:
                    thetext = "TRACE.8";
                    break;
                case MTEnum.TraceEnum.TRACE_NINE:
                    thetext = "TRACE.9";
                    break;
                case MTEnum.TraceEnum.TRACE_TEN:
                    thetext = "TRACE.10";
                    break;
                case MTEnum.TraceEnum.TRACE_ELEVEN:
                    thetext = "TRACE.11";
                    break;
                case MTEnum.TraceEnum.TRACE_TWELVE:
                    thetext = "TRACE.12";
                    break;
                case MTEnum.TraceEnum.TRACE_THIRTEEN:
                    thetext = "TRACE.13";
                    break;
                case MTEnum.TraceEnum.TRACE_FOURTEEN:
                    thetext = "TRACE.14";
                    break;
                case MTEnum.TraceEnum.TRACE_FIFTEEN:
                    thetext = "TRACE.15";
                    break;
                case MTEnum.TraceEnum.TRACE_SIXTEEN:
                    thetext = "TRACE.16";
                    break;
                default:
                    thetext = "NO.TRACE";
                    break;
            }
            return thetext;
        }

        #endregion


        /// <summary>
        /// For every displayed trace whose response is an SParameter, copies the post-processed
        /// DataBuffer into both the trace's InOutData list and its unformatted in/out trace buffer.
        /// The recall methods call it after writing the S-parameter tables and before queuing trace
        /// post-processing. numPts acts only as a size check: the copy runs over all
        /// InOutData.Count entries, so DataBuffer must hold at least that many points.
        /// </summary>
        private void AssignInOutBuffer(int numPts)
        {
            try
            {
                ITraceCollection tc = TraceCollection;

                // Only indices below NumberOfDisplayTrace are visited, so traces beyond the
                // displayed count keep their old in/out data.
                for (int i = 0; i < tc.NumberOfDisplayTrace; i++)
                {
                    // Locking the response object serialises the type test and the copy with any
                    // other code that locks the same response.
                    lock (tc[i].Response)
                    {
                        ITrace t = tc[i];

                        if (t.Response is SParameter)
                        {
                            SParameter SParameter = (SParameter)t.Response;
                            // InOutData is locked separately, so code that locks it before reading
                            // never sees a half-copied list.
                            lock (t.InOutData)
                            {
                                // A trace holding fewer points than the channel's point count is
                                // not copied; the mismatch is only written to the event log.
                                if (t.InOutData.Count >= numPts)
                                {
                                    // The chained assignment stores the same value in InOutData
                                    // and in the TR_INOUT_DATA_UNFMT buffer, keeping the two in
                                    // step. The cast to Trace throws InvalidCastException for any
                                    // other ITrace implementation.
                                    for (int j = 0; j < t.InOutData.Count; j++)
                                    {
                                        ((Trace)t).TraceBuffers[MTEnum.TraceDataBuffEnum.TR_INOUT_DATA_UNFMT][j] = t.InOutData[j] = SParameter.PostProcessDataInterface.DataBuffer[j];
                                    }
                                    // PerformTD is raised only when all of these hold: the channel
                                    // hold function is TRANSFERFUNCTION, time-domain options are
                                    // available, the time domain is applied, and the flag is still
                                    // false. The cast requires the PostProcessing.TimeDomain
                                    // implementation. This block only ever sets the flag and never
                                    // clears it.
                                    if ((SysCtrl.ChannelCollection[ChannelNumber].Hold.Function == MTEnum.HoldFunctionEnum.TRANSFERFUNCTION) && t.TimeDomainOptionsAvailable 
                                        && t.TimeDomain.IsApply && !((PostProcessing.TimeDomain)t.TimeDomain).PerformTD)
                                    {
                                        ((PostProcessing.TimeDomain)t.TimeDomain).PerformTD = true;
                                    }
                                }
                                else
                                {
                                    MtELWrapper.WriteErrorToEventLog("Error, InoutData count is less than stopIndex -- RFCalibrator.");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, so the calling recall method's own handler
                // receives it.
                MtELWrapper.WriteInfoToEventLog("Exception in TransmissionReflection.AssignInOutBuffer: ", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Loads a two-port file and writes its S11, S12, S21 and S22 into the channel's
        /// S-parameter tables. Unlike the S1P and S3P paths, the file name is not checked with
        /// IsValidFile first. Any parse or later failure lands in the final catch, which logs it
        /// and does not rethrow, so callers never get an exception from this method.
        /// </summary>
        public override void RecallS2PFile(string fileName)
        {
            try
            {
                IMTS2PData S2PData = new MTS2PData(fileName);

                int channelNum = (int)ChannelComponents.ChanNum;
                string appName = ChannelComponents.ApplicationConfiguration.AppName.ToString();
                List<int> fIndx = ChannelComponents.FrequencyIndexes;
                // we're only interested in the display freq list not the sweep freq. list
                List<double> fs = ChannelComponents.FrequencySweep.FreqListDisplay;

                // n3, the channel's point count, bounds every table write below. The interpolated
                // arrays and each DataBuffer must hold at least n3 entries, or the loop throws and
                // the outer handler logs the error.
                int n3 = (int)ChannelComponents.ChannelData.NumPoints;
                bool ifCalStatus = ChannelComponents.TrCalibrator.CalStatus;
                ISparamDataCollection SparamCollection = ChannelComponents.SparamData;

    			// The target grid is a copy of the display frequency list, not the sweep list. aa
    			// is built on those frequencies and passed with the parsed file to s2PInterp. The
    			// loops below then read aa's S-parameter arrays, one entry per display point.
    			List<double> fs2d = new List<double>(fs.ToArray());
    			IMTS2PData aa = new MTS2PData(fs2d);
    			
                s2PInterp(S2PData, aa);

                IPostProcessingParam postProcessingParam = ChannelComponents.PostProcessingParam;
                // The post-processing sync object is held across the table writes,
                // AssignInOutBuffer and the queue request. Other code that locks it therefore sees
                // the tables either before or after the whole recall, not part-way through.
                lock (postProcessingParam.SynchObject)
                {
                    // Tables 17 to 20 receive the file values in both branches. The second slot on
                    // each line depends on the calibration state: tables 9, 10 and 13 with
                    // calibration on, and 1A, 1B and 1C with it off.
                    if (ChannelComponents.TrCalibrator.CalStatus == true)
                    {
                        for (int k = 0; k < n3; k++)
                        {
                            SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_17].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_9].DataBuffer[k] =  aa.S11[k];
                            SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_18].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_10].DataBuffer[k] = aa.S12[k]; 
                            SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_19].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_13].DataBuffer[k] = aa.S21[k]; 
                            SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_20].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_13].DataBuffer[k] = aa.S22[k]; 
                        }
                    }
                    else
                    {
                        for (int k = 0; k < n3; k++)
                        {
                            SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_17].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_1A].DataBuffer[k] =  aa.S11[k];
                            SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_18].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_1B].DataBuffer[k] = aa.S12[k]; 
                            SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_19].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_1C].DataBuffer[k] = aa.S21[k]; 
                            SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_20].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_1C].DataBuffer[k] = aa.S22[k]; 
                        }
                    }

                    // This runs after the table writes and still inside the lock. The trace data
                    // buffers are copied into the in/out buffers, then trace post-processing is
                    // queued with true.
                    AssignInOutBuffer(n3);

                    TracesPostProcessing.AddToProcessQueue(true);
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in RecallS2PFile.", ex);
            }
        }

        /// <summary>
        /// Public entry that picks a recall routine by file type. Three- and four-port recalls need
        /// the external port test set; without it a VNAArgumentException with
        /// ErrorExtTestSetSupportNotDetected is thrown. A type not listed in the switch does
        /// nothing.
        /// </summary>
        public override void RecallSXPFile(string fileName, MTEnum.SXPFileType type)
        {
            try
            {
                switch (type)
                {
                    case MTEnum.SXPFileType.SPARAM_S1P:
                        RecallS1PFile(fileName);
                        break;

                    case MTEnum.SXPFileType.SPARAM_S2P:
                        RecallS2PFile(fileName);
                        break;

                    case MTEnum.SXPFileType.SPARAM_S3P:
                        if (SysConfig.IsExternalPortsTestSetOn)
                        {
                            RecallS3PFile(fileName);
                        }
                        else
                        {
                            throw new VNAArgumentException(ExceptionEnum.ErrorExtTestSetSupportNotDetected, "Ext. Test Set need for this operation.", "Not Available.");
                        }
                        break;

                    case MTEnum.SXPFileType.SPARAM_S4P:
                        if (SysConfig.IsExternalPortsTestSetOn)
                        {
                            RecallS4PFile(fileName);
                        }
                        else
                        {
                            throw new VNAArgumentException(ExceptionEnum.ErrorExtTestSetSupportNotDetected, "Ext. Test Set need for this operation.", "Not Available.");
                        }
                        break;
                        
                }
            }
            catch (VNAArgumentException ex)
            {
                // Argument errors pass to the caller without logging. These include the test-set
                // check above and the invalid-file errors from RecallS1PFile and RecallS3PFile.
                // Any other exception is logged first and then rethrown.
                throw(ex);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in RecallSXPFile.", ex);
                throw(ex);
            }
        }

        /// <summary>
        /// One-port counterpart of RecallS2PFile that writes only S11: to table 17, and to table 9
        /// or 1A depending on the calibration state. A file that fails IsValidFile raises a
        /// VNAArgumentException, which the first catch passes on. Any other failure is logged and
        /// not rethrown.
        /// </summary>
        private void RecallS1PFile(string fileName)
        {
            try
            {
                
                if (HelperFunctions.IsValidFile(fileName))
                {
                    IS1PData S1PData = new MTS1PData(fileName);

                    int channelNum = (int)ChannelComponents.ChanNum;
                    string appName = ChannelComponents.ApplicationConfiguration.AppName.ToString();
                    List<int> fIndx = ChannelComponents.FrequencyIndexes;
                    // we're only interested in the display freq list not the sweep freq. list
                    List<double> fs = ChannelComponents.FrequencySweep.FreqListDisplay;

            		int n3 = (int)ChannelComponents.ChannelData.NumPoints;
                    bool ifCalStatus = ChannelComponents.TrCalibrator.CalStatus;
                    ISparamDataCollection SparamCollection = ChannelComponents.SparamData;

        			// aa is built on a copy of the display frequency list and passed to sxPInterp
        			// with the parsed file. Its S11 is then read once per display point.
        			List<double> fs2d = new List<double>(fs.ToArray());
        			MTS1PData aa = new MTS1PData(fs2d);
        			
                    sxPInterp(S1PData, aa);

                    IPostProcessingParam postProcessingParam = ChannelComponents.PostProcessingParam;

                    // Same locking and order as the two-port recall: table writes, then
                    // AssignInOutBuffer, then the post-processing queue, all under the sync
                    // object.
                    lock (postProcessingParam.SynchObject)
                    {
                        if (ChannelComponents.TrCalibrator.CalStatus == true)
                        {
                            for (int k = 0; k < n3; k++)
                            {
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_17].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_9].DataBuffer[k] = aa.S11[k];   
                            }
                        }
                        else
                        {
                            for (int k = 0; k < n3; k++)
                            {
                                    SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_17].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_1A].DataBuffer[k] = aa.S11[k]; 
                            }
                        }

                        AssignInOutBuffer(n3);

                        TracesPostProcessing.AddToProcessQueue(true);
                    }
                }
                else
                {
                    throw new VNAArgumentException(ExceptionEnum.ErrorFile_Invalid_MTOIdentifier, "Invalid file", "Invalid file");
                }
            }
            catch (VNAArgumentException ex)
            {
                throw(ex);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in RecallS2PFile.", ex);
            }

        }

        /// <summary>
        /// Three-port counterpart that writes nine parameters. It is reached only through
        /// RecallSXPFile, after the external test-set check. Invalid files raise a
        /// VNAArgumentException; other failures are logged and not rethrown.
        /// </summary>
        private void RecallS3PFile(string fileName)
        {
            try
            {

                if (HelperFunctions.IsValidFile(fileName))
                {
                    IS3PData S3PData = new MTS3PData(fileName);

                    int channelNum = (int)ChannelComponents.ChanNum;
                    string appName = ChannelComponents.ApplicationConfiguration.AppName.ToString();
                    List<int> fIndx = ChannelComponents.FrequencyIndexes;
                    // we're only interested in the display freq list not the sweep freq. list
                    List<double> fs = ChannelComponents.FrequencySweep.FreqListDisplay;

            		int n3 = (int)ChannelComponents.ChannelData.NumPoints;
                    bool ifCalStatus = ChannelComponents.TrCalibrator.CalStatus;
                    ISparamDataCollection SparamCollection = ChannelComponents.SparamData;

                    List<double> fs2d = new List<double>(fs.ToArray());
                    MTS3PData aa = new MTS3PData(fs2d);
                    sxPInterp(S3PData, aa);

                    IPostProcessingParam postProcessingParam = ChannelComponents.PostProcessingParam;

                    lock (postProcessingParam.SynchObject)
                    {
                        // Every line writes one slot among 17 to 20 or 26 to 2A regardless of
                        // calibration state. With calibration on, the second slot is among 9, 10
                        // and 13 for the port-1/2 terms and among 21 to 25 for the port-3 terms.
                        // With calibration off, the second slot is among 1A to 1C and 2C to 30.
                        if (ChannelComponents.TrCalibrator.CalStatus == true)
                        {
                            for (int k = 0; k < n3; k++)
                            {
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_17].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_9].DataBuffer[k] = aa.S11[k];
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_18].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_10].DataBuffer[k] = aa.S12[k];
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_19].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_13].DataBuffer[k] = aa.S21[k];
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_20].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_13].DataBuffer[k] = aa.S22[k];
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_26].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_21].DataBuffer[k] = aa.S13[k];
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_28].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_23].DataBuffer[k] = aa.S31[k];
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_27].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_22].DataBuffer[k] = aa.S23[k];
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_29].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_24].DataBuffer[k] = aa.S32[k];
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_2A].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_25].DataBuffer[k] = aa.S33[k];
                            }
                        }
                        else
                        {
                            for (int k = 0; k < n3; k++)
                            {
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_17].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_1A].DataBuffer[k] = aa.S11[k];
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_18].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_1B].DataBuffer[k] = aa.S12[k];
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_19].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_1C].DataBuffer[k] = aa.S21[k];
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_20].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_1C].DataBuffer[k] = aa.S22[k];
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_26].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_2C].DataBuffer[k] = aa.S13[k];
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_28].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_2E].DataBuffer[k] = aa.S31[k]; 
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_27].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_2D].DataBuffer[k] = aa.S23[k];
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_29].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_2F].DataBuffer[k] = aa.S32[k];
                                SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_2A].DataBuffer[k] = SparamCollection[MTEnum.SparamTableEnum.SPARAM_TABLE_INDEX_30].DataBuffer[k] = aa.S33[k];
                            }
                        }

                        // As in the other recalls, the in/out copy and the post-processing request
                        // come last, inside the lock.
                        AssignInOutBuffer(n3);

                        TracesPostProcessing.AddToProcessQueue(true);
                    }
                }
                else
                {
                    throw new VNAArgumentException(ExceptionEnum.ErrorFile_Invalid_MTOIdentifier, "Invalid file", "Invalid file");
                }
            }
            catch (VNAArgumentException ex)
            {
                throw (ex);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in RecallS2PFile.", ex);
            }
        }

    }
}
