/*
 * Turns calibration setup and measurement commands, addressed by channel and external port, band,
 * line or marker numbers, into reads, writes and measurement calls on the calibrator returned by
 * svs_rfcalibratorptr(channel). One group works on the MTRL subsets in MTRLParams, one on the TRL
 * subsets in TRXParams.LRXSubSetCollections, and one on the per-port MSSS connectors in
 * MSSSTParams. Public entry points check the port, device, band or line type first and report a
 * failure by throwing an Exception whose text is the user-facing message. Private helpers turn
 * 1-based external numbers into the 0-based enum indexes the calibrator uses. The class keeps no
 * state here, so the calibrator is looked up again on each call.
 */
#pragma warning disable 1591

namespace SystemVariables {
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;
    public partial class SYSVars {
        /// <summary>
        /// Measures the match standard of an MTRL subset. caltype picks the subset; calName is used
        /// only in error text, and caltype 1 gives "CalB" while any other value gives "CalA". It
        /// throws when the subset has match turned off or when the port fails
        /// svs_validatePortNumberWithCalType against the subset's PortSelection. Otherwise it
        /// measures device 0 at the 0-based port, so port 2 becomes PortNumberEnum value 1.
        /// </summary>
        public void svs_PerformMtrlMatchMeasurement(int channel, int caltype, int port) {
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal = svs_rfcalibratorptr(channel);
            // The explicit cast to IMTRLSubSet throws InvalidCastException if the collection entry
            // is some other type.
            AC_MiddleTierPublic.PostProcessing.Calibration.IMTRLSubSet mtrlsubset = (AC_MiddleTierPublic.PostProcessing.Calibration.IMTRLSubSet)rfCal.MTRLParams.MTRLSubSetCollections[((AC_MiddleTierPublic.MTEnum.CalNum)(caltype))];
            string calName = "CalA";
            if (1 == caltype) {
                calName = "CalB";
            }
            if (mtrlsubset.UseMatch) {
                if (svs_validatePortNumberWithCalType(mtrlsubset.PortSelection, port)) {
                    rfCal.MeasureDeviceMatch(((AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)), ((AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(0)));
                }
                else {
                    throw new Exception("Invalid Port for " + calName + "...");
                }
            }
            else {
                throw new Exception("Match is not available in " + calName + "...");
            }	
        }
        /// <summary>
        /// Reads the PortSelection of subset calx and hands it, with the port made 0-based, to
        /// svs_ValidatePortNumberForLRLMtrlCals, returning that helper's result. The TRL version,
        /// svs_ConvertTRLPort, expects a port that is already 0-based.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum svs_ConvertMtrlPort(int channel, int calx, int port) {
            AC_MiddleTierPublic.MTEnum.TransmissionPort portSelection = (AC_MiddleTierPublic.MTEnum.TransmissionPort)svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[((AC_MiddleTierPublic.MTEnum.CalNum)(calx))].PortSelection;
            return svs_ValidatePortNumberForLRLMtrlCals(portSelection, port - 1);
        }
        /// <summary>
        /// Sets the length of one MTRL line, but only after the whole set of lengths, with the new
        /// one in place, passes ValidateMTRLLineLength. lineNum is a 0-based index here, while
        /// svs_SetMtrlLineValue takes a 1-based one. With stored lengths 0, 10 and 20, lineNum 1
        /// and value 5, the list checked is "0", "5", "20". If the check fails, nothing is written
        /// and the exception names the subset.
        /// </summary>
        private void svs_SetMtrlLineLength(int channel, AC_MiddleTierPublic.MTEnum.CalNum calnum, int lineNum, double value) {
            AC_MiddleTierPublic.PostProcessing.Calibration.IMTRLDeviceCollection devicesCollection = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[calnum].MTRLDevice as AC_MiddleTierPublic.PostProcessing.Calibration.IMTRLDeviceCollection;
            // The line count comes from NumLines, not from the size of devicesCollection, so the
            // loop reads exactly the lines the subset says are in use.
            AC_MiddleTierPublic.MTEnum.LRXDevicesNum numOfLines = (AC_MiddleTierPublic.MTEnum.LRXDevicesNum)svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[calnum].NumLines;
            List<string> stringLengthList = new List<string>();
            // The loop steps through the enum by casting to int and back, because the enum has no
            // increment operator of its own.
            for ( AC_MiddleTierPublic.MTEnum.LRXDevicesNum j = ((AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(0)); ((int)(j)) < ((int)(numOfLines)); j = ((AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(((int)(j)) + 1))) {
                if ((int)(j) != lineNum) {
                    // Lengths are formatted with the invariant culture so the validator always
                    // receives '.' as the decimal separator, whatever the current locale.
                    stringLengthList.Add(((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalLineModel)(devicesCollection[j].LineModel)).Length.ToString(CultureInfo.InvariantCulture));
                }
                else {
                    stringLengthList.Add(value.ToString(CultureInfo.InvariantCulture));
                }
            }
            // The same list is passed for both parameters, so the new set is checked against
            // itself.
            if (svs_rfcalibratorptr(channel).MTRLParams.ValidateMTRLLineLength(stringLengthList, stringLengthList)) {
                ((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalLineModel)(svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[calnum].MTRLDevice[((AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(lineNum))].LineModel)).Length = value;
            }
            else {
                throw new Exception("At least one of the line entries in the " + calnum + " should be different");
            }
        }
        /// <summary>
        /// Writes line trace-1 (trace is 1-based) of the subset selected by marker. The stored
        /// length is produced by svs_CalculateEffectiveLengthForLRLMtrlCals from which, channel and
        /// the user value. Unlike svs_SetMtrlLineLength, it does not run the distinct-length check.
        /// </summary>
        private void svs_SetMtrlLineValue(sysvarlbs which, int channel, int trace, int marker, double value) {
            ((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalLineModel)(svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[((AC_MiddleTierPublic.MTEnum.CalNum)(marker))].MTRLDevice[((AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(trace - 1))].LineModel)).Length = svs_CalculateEffectiveLengthForLRLMtrlCals(which, channel, value);
        }
        /// <summary>
        /// Inverse of svs_SetMtrlLineValue: reads the stored length of line trace-1 and turns it
        /// back into a user value through svs_GetEffectiveLengthForLRLMTRLCals.
        /// </summary>
        private double svs_GetMtrlLineValue(sysvarlbs which, int channel, int trace, int marker) {
            return svs_GetEffectiveLengthForLRLMTRLCals(which, channel, ((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalLineModel)(svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[((AC_MiddleTierPublic.MTEnum.CalNum)(marker))].MTRLDevice[((AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(trace - 1))].LineModel)).Length);
        }
        /// <summary>
        /// Sets the match of an MTRL subset to use user S1P data. CreateLocalS1PCopy is given the
        /// source path, the converted port as text, and a tag built from the name of device 0 plus
        /// "Match". It fills locals1pdatafilename through ref, so it has to run before that name is
        /// stored in the match model.
        /// </summary>
        private void svs_SetMtrlMatchS1PFile(int channel, int marker, int port, string value) {
            string locals1pdatafilename = string.Empty;
            // svs_ConvertMtrlPort is evaluated again on each of these lines. It gives the same
            // port each time only as long as the subset's PortSelection does not change in
            // between.
            svs_rfcalibratorptr(channel).CreateLocalS1PCopy(value, svs_ConvertMtrlPort(channel, marker, port).ToString(), ((AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(0)).ToString() + "Match", ref locals1pdatafilename);
            ((AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel)(svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[((AC_MiddleTierPublic.MTEnum.CalNum)(marker))].MatchModel.Matches[((AC_MiddleTierPublic.MTEnum.PortNumberEnum)(svs_ConvertMtrlPort(channel, marker, port)))])).S1PFileName = locals1pdatafilename;
            ((AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel)(svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[((AC_MiddleTierPublic.MTEnum.CalNum)(marker))].MatchModel.Matches[((AC_MiddleTierPublic.MTEnum.PortNumberEnum)(svs_ConvertMtrlPort(channel, marker, port)))])).IsLoadS1P = true;
        }
        /// <summary>
        /// Band numbers start at 1, and band 1 has no breakpoint, so it is rejected. Band 2 maps to
        /// breakpoint index 0, band 3 to index 1, and so on.
        /// </summary>
        private void svs_SetTRLBreakpointFrequency(int channel, int marker, int trace, double value) {
            if (trace == 1) {
                throw new Exception("Invalid band number.");
            }
            ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet)(svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[((AC_MiddleTierPublic.MTEnum.CalNum)(marker))])).SetBreakpointFrequency(((AC_MiddleTierPublic.MTEnum.LRXBreakPointBand)(trace - 2)), value);
        }
        /// <summary>
        /// Reads a breakpoint with the same band mapping as the setter: band 1 throws, and band n
        /// reads breakpoint n-2.
        /// </summary>
        private double svs_GetTRLBreakpointFrequency(int channel, int marker, int trace) {
            if (trace == 1) {
                throw new Exception("Invalid band number.");
            }
            return ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet)(svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[((AC_MiddleTierPublic.MTEnum.CalNum)(marker))])).GetBreakpointFrequency(((AC_MiddleTierPublic.MTEnum.LRXBreakPointBand)(trace - 2)));
        }
        /// <summary>
        /// A band's line is the device at index bandNum*2-1, so band 1 uses device 1 and band 2
        /// uses device 3. The user value goes through svs_CalculateEffectiveLengthForLRLMtrlCals
        /// before it is stored.
        /// </summary>
        private void svs_SetTrlLineLength(sysvarlbs which, int channel, int bandNum, int marker, double value) {
            ((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalLineModel)(((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet)(svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[((AC_MiddleTierPublic.MTEnum.CalNum)(marker))])).LRXDevice[((AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(((bandNum)*(2)) - 1))].LineModel)).Length = svs_CalculateEffectiveLengthForLRLMtrlCals(which, channel, value);
        }
        /// <summary>
        /// Reads the same device, bandNum*2-1, as svs_SetTrlLineLength and converts its stored
        /// length back to a user value.
        /// </summary>
        private double svs_GetTrlLineLength(sysvarlbs which, int channel, int bandNum, int marker) {
            return svs_GetEffectiveLengthForLRLMTRLCals(which, channel, ((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalLineModel)(((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet)(svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[((AC_MiddleTierPublic.MTEnum.CalNum)(marker))])).LRXDevice[((AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(((bandNum)*(2)) - 1))].LineModel)).Length);
        }
        /// <summary>
        /// Chooses the TRL subset from the port through svs_GetCalNumBasedOnPortPairNum, then
        /// measures the device whose 0-based index is bandnum, which must be of type Line. Any
        /// failure reported by the helper is rethrown with the helper's message.
        /// </summary>
        public void svs_PerformTRLLineMeasurement(int channel, int port, int caltype, int bandnum) {
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal = svs_rfcalibratorptr(channel);
            AC_MiddleTierPublic.MTEnum.CalNum cal = svs_GetCalNumBasedOnPortPairNum(rfCal, port);
            string errorMessage = "";
            if (svs_ValidateTRLDeviceAndMeasure(rfCal, channel, port, cal, bandnum, AC_MiddleTierPublic.MTEnum.LRXDeviceType.Line, ref errorMessage) == false) {
                throw new Exception(errorMessage);
            }
        }
        /// <summary>
        /// Each band has two devices, so the valid indexes run from 0 to numOfBands*2-1. With 2
        /// bands, deviceNum 4 fails with "Device5 does not exist.", since the message counts from
        /// 1. Only the upper bound is checked.
        /// </summary>
        private bool svs_ValidateDeviceAgainstNumBands(int numOfBands, int deviceNum, ref string errorMessage) {
            if (deviceNum >= numOfBands * 2) {
                errorMessage = "Device" + (deviceNum + 1) + " does not exist.";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Checks the device index against the subset's band count, then checks that the device has
        /// the requested type before measuring it. It returns false with errorMessage set instead
        /// of throwing, so each caller decides how to report the failure. It returns true only
        /// after a measurement call has been made.
        /// </summary>
        private bool svs_ValidateTRLDeviceAndMeasure(AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal, int channel, int port, AC_MiddleTierPublic.MTEnum.CalNum cal,
               int deviceNum, AC_MiddleTierPublic.MTEnum.LRXDeviceType deviceType, ref string errorMessage) {
            bool ret = true;
            int numBands = ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet)(rfCal.TRXParams.LRXSubSetCollections[cal])).NumBands;
            if (!svs_ValidateDeviceAgainstNumBands(numBands, deviceNum, ref errorMessage)) {
                return false;
            }
            AC_MiddleTierPublic.PostProcessing.Calibration.ILRXDeviceCollection deviceCollection = ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet)(rfCal.TRXParams.LRXSubSetCollections[cal])).LRXDevice;
            if (deviceType == AC_MiddleTierPublic.MTEnum.LRXDeviceType.Match) {
                // A Match device is measured on the 0-based port as PortNumberEnum.
                if (((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalDevice)(deviceCollection[((AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(deviceNum))])).Type == AC_MiddleTierPublic.MTEnum.LRXDeviceType.Match) {
                    svs_rfcalibratorptr(channel).MeasureDeviceMatch(((AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)), ((AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(deviceNum)));
                }
                else {
                    errorMessage = "Invalid command. Device type is not Match...";
                    return false;
                }
            }
            else {
                if (((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalDevice)(deviceCollection[((AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(deviceNum))])).Type == AC_MiddleTierPublic.MTEnum.LRXDeviceType.Line) {
                    // A Line device is measured with the port cast straight to TransmissionPort,
                    // with no -1, unlike the Match branch above.
                    svs_rfcalibratorptr(channel).MeasureDeviceLine(((AC_MiddleTierPublic.MTEnum.TransmissionPort)(port)), ((AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(deviceNum)));
                }
                else {
                    errorMessage = "Invalid command. Device type is not Line...";
                    return false;
                }
            }
            return ret;
        }
        /// <summary>
        /// Measures a TRL match device. The special path applies only when the calibrator's CalType
        /// is the user TRL type with three matches, and the port is valid both for CalA's
        /// PortSelection and for CalBPortForThreePortTwoLRL. On that path CalA is tried first.
        /// Because &amp;&amp; short-circuits, CalB is tried only if CalA reports failure, and the
        /// exception is thrown only when both fail. Every other case resolves the subset from
        /// caltype's PortSelection and the port.
        /// </summary>
        public void svs_PerformTRLMatchMeasurement(int channel, int port, int caltype, int devicenum) {
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal = svs_rfcalibratorptr(channel);
            AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSetCollection lrxSubSetCollection = rfCal.TRXParams.LRXSubSetCollections;
            string errorMessage = "";
            if (((rfCal.CalType == AC_MiddleTierPublic.MTEnum.CalType.X_USER_TRL_MATCH_A_TRL_MATCH_B_TRL_MATCH) && svs_validatePortNumberWithCalType((((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet)(lrxSubSetCollection[AC_MiddleTierPublic.MTEnum.CalNum.CalA])).PortSelection), port)) && svs_validatePortNumberWithCalType(lrxSubSetCollection.CalBPortForThreePortTwoLRL, port)) {
                // CalB goes through svs_ValidateDeviceAndMeasure, not
                // svs_ValidateTRLDeviceAndMeasure. When both attempts fail, errorMessage holds
                // whatever the second call left, but the exception uses its own fixed text.
                if ((svs_ValidateTRLDeviceAndMeasure(rfCal, channel, port, AC_MiddleTierPublic.MTEnum.CalNum.CalA, devicenum, AC_MiddleTierPublic.MTEnum.LRXDeviceType.Match, ref errorMessage) == false) 
                    && (svs_ValidateDeviceAndMeasure(rfCal, channel, port, AC_MiddleTierPublic.MTEnum.CalNum.CalB, devicenum, AC_MiddleTierPublic.MTEnum.LRXDeviceType.Match, ref errorMessage) == false)) {
                    throw new Exception("Either the given device does not exist or the device type is not match.");
                }
            }
            else {
                // Any exception in this branch, including ones raised inside
                // svs_GetCalNumBasedOnPortNum, is rethrown as a new plain Exception carrying only
                // the message. Callers therefore see neither the original exception type nor its
                // stack.
                try {
                    AC_MiddleTierPublic.MTEnum.CalNum cal = svs_GetCalNumBasedOnPortNum((((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet)(rfCal.TRXParams.LRXSubSetCollections[((AC_MiddleTierPublic.MTEnum.CalNum)(caltype))])).PortSelection), port, rfCal);
                    if (svs_ValidateTRLDeviceAndMeasure(rfCal, channel, port, cal, devicenum, AC_MiddleTierPublic.MTEnum.LRXDeviceType.Match, ref errorMessage) == false) {
                        throw new Exception(errorMessage);
                    }
                }
                catch (Exception e) {
                    throw new Exception(e.Message);
                }
            }
        }
        /// <summary>
        /// Unlike svs_ConvertMtrlPort, this passes port on unchanged, so callers must already have
        /// made it 0-based (svs_GetTRLMatchModel passes port-1).
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum svs_ConvertTRLPort(int channel, int calx, int port) {
            AC_MiddleTierPublic.MTEnum.TransmissionPort portSelection = (AC_MiddleTierPublic.MTEnum.TransmissionPort)((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet)(svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[((AC_MiddleTierPublic.MTEnum.CalNum)(calx))])).PortSelection;
            return svs_ValidatePortNumberForLRLMtrlCals(portSelection, port);
        }
        /// <summary>
        /// Returns the match model for one port of a band's device. The device index is
        /// bandNum*2-1, the same one the line-length methods use, and the port key comes from
        /// svs_ConvertTRLPort applied to the 0-based port.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel svs_GetTRLMatchModel(int channel, int calNum, int bandNum, int port) {
            return ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXSubSet)(svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[((AC_MiddleTierPublic.MTEnum.CalNum)(calNum))])).LRXDevice[((AC_MiddleTierPublic.MTEnum.LRXDevicesNum)((bandNum * 2) - 1))].MatchModel.Matches[((AC_MiddleTierPublic.MTEnum.PortNumberEnum)(svs_ConvertTRLPort(channel, calNum, (port - 1))))];
        }
        /// <summary>
        /// Loads S1P data into a TRL band's match model. trace is treated as the band number for
        /// the model lookup. The local copy is tagged with the name of device trace-1 plus "Match",
        /// and with the port text produced by svs_ConvertMtrlPort. The copy must run before
        /// S1PFileName is set, because it is what fills locals1pdatafilename.
        /// </summary>
        private void svs_SetTRLMatchS1PFile(int channel, int marker, int trace, int port, string value) {
            AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel loadmodel = svs_GetTRLMatchModel(channel, marker, trace, port);
            string locals1pdatafilename = string.Empty;
            svs_rfcalibratorptr(channel).CreateLocalS1PCopy(value, svs_ConvertMtrlPort(channel, marker, port).ToString(), ((AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(trace - 1)).ToString() + "Match", ref locals1pdatafilename);
            ((AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel)(loadmodel)).S1PFileName = locals1pdatafilename;
            ((AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel)(loadmodel)).IsLoadS1P = true;
        }
        /// <summary>
        /// The subset collection is cast to ILineRelfectCalSubSetCollection to reach
        /// SingletonSetup. The cast throws InvalidCastException if the collection does not
        /// implement that interface.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSingletonSetup svs_GetTRLSingletonSetup(int channel) {
            return ((AC_MiddleTierPublic.PostProcessing.Calibration.ILineRelfectCalSubSetCollection)(svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections)).SingletonSetup;
        }
        /// <summary>
        /// Short numbers are 1-based. 0 and anything above the port's NumberOfShorts throw, so with
        /// 3 shorts only 1, 2 and 3 pass.
        /// </summary>
        public void svs_ValidateMSSSShortNumber(Int32 channel, Int32 port, int shortNum) {
            if ((shortNum == 0) || (shortNum > svs_GetMSSSPortParams(channel, port).NumberOfShorts)) {
                throw new Exception("Invalid short number.");
            }
        }
        /// <summary>
        /// Rejects ports 3 and 4 when the external ports test set is off. No other port number is
        /// checked, so on a system with the test set on, every port passes.
        /// </summary>
        public void svs_ValidateMSSSPortNumber(int port) {
            AC_MiddleTierPublic.MTEnum.PortNumberEnum thisPort = (AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1);
            if (false == this.mts.Configuration.IsExternalPortsTestSetOn) {
                if ((thisPort == AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port3) || (thisPort == AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port4)) {
                    throw new Exception("Invalid port number for 2-port system.");
                }
            }
        }
        /// <summary>
        /// Indexes PortConnectors with the 0-based port and does no validation itself, which is why
        /// the public getters and setters call svs_ValidateMSSSPortNumber first.
        /// </summary>
        public AC_MiddleTierPublic.PostProcessing.Calibration.IMSSSTCalPort svs_GetMSSSPortParams(int channel, int port) {
            AC_MiddleTierPublic.MTEnum.PortNumberEnum thisPort = (AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1);
            return svs_rfcalibratorptr(channel).MSSSTParams.PortConnectors[thisPort];
        }
        public AC_MiddleTierPublic.PostProcessing.Calibration.ILoadModel svs_GetMSSSMatchParams(int channel, int port) {
            return svs_GetMSSSPortParams(channel, port).MatchInfo.Match;
        }
        public bool svs_GetMSSSMatchOn(int channel, int port) {
            svs_ValidateMSSSPortNumber(port);
            return svs_GetMSSSPortParams(channel, port).UseMatch;
        }
        public bool svs_GetMSSSOptLengthOn(int channel, int port) {
            svs_ValidateMSSSPortNumber(port);
            return svs_GetMSSSPortParams(channel, port).UseOptimalLength;
        }
        public bool svs_GetMSSSMatchS1PFileOn(int channel, int port) {
            svs_ValidateMSSSPortNumber(port);
            return ((AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel)(svs_GetMSSSMatchParams(channel, port))).UseS1PData;
        }
        public string svs_GetMSSSMatchS1PFileName(int channel, int port) {
            svs_ValidateMSSSPortNumber(port);
            return ((AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel)(svs_GetMSSSMatchParams(channel, port))).S1PFileName;
        }
        /// <summary>
        /// marker is 1-based here. Convert.ToUInt32 throws OverflowException when marker-1 is
        /// negative, so marker 0 fails before ShortsDefinition is reached.
        /// </summary>
        public double svs_GetMSSSShortOffset(int channel, int port, int marker) {
            svs_ValidateMSSSPortNumber(port);
            return svs_GetMSSSPortParams(channel, port).ShortsDefinition[Convert.ToUInt32(marker - 1)].OtherOffsetLength;
        }
        public double svs_GetMSSSShortLoss(int channel, int port, int marker) {
            svs_ValidateMSSSPortNumber(port);
            return svs_GetMSSSPortParams(channel, port).ShortsDefinition[Convert.ToUInt32(marker - 1)].LineLoss;
        }
        public double svs_GetMSSSShortFreq(int channel, int port, int marker) {
            svs_ValidateMSSSPortNumber(port);
            return svs_GetMSSSPortParams(channel, port).ShortsDefinition[Convert.ToUInt32(marker - 1)].RefFrequency;
        }
        public double svs_GetMSSSMatchResistance(int channel, int port) {
            svs_ValidateMSSSPortNumber(port);
            return svs_GetMSSSMatchParams(channel, port).Resistance;
        }
        public double svs_GetMSSSMatchImpedance(int channel, int port) {
            svs_ValidateMSSSPortNumber(port);
            return svs_GetMSSSMatchParams(channel, port).LineImped;
        }
        public int svs_GetMSSSShortCount(int channel, int port) {
            svs_ValidateMSSSPortNumber(port);
            return (int)svs_GetMSSSPortParams(channel, port).NumberOfShorts;
        }
        /// <summary>
        /// Unlike the short accessors, marker is 0-based here and picks the capacitance term: 0
        /// goes to Capacitance, 1 to Capacitance1, 2 to Capacitance2, and every other value,
        /// including negatives and values above 3, goes to Capacitance3.
        /// </summary>
        public void svs_SetMSSSMatchCapacitance(int channel, int port, int marker, double value) {
            svs_ValidateMSSSPortNumber(port);
            if (marker == 0) {
                svs_GetMSSSMatchParams(channel, port).Capacitance = value;
            }
            else if (marker == 1) {
                svs_GetMSSSMatchParams(channel, port).Capacitance1 = value;
            }
            else if (marker == 2) {
                svs_GetMSSSMatchParams(channel, port).Capacitance2 = value;
            }
            else {
                svs_GetMSSSMatchParams(channel, port).Capacitance3 = value;
            }
        }
        /// <summary>
        /// Uses the same marker mapping as the setter, so any marker outside 0 to 2 reads
        /// Capacitance3.
        /// </summary>
        public double svs_GetMSSSMatchCapacitance(int channel, int port, int marker) {
            svs_ValidateMSSSPortNumber(port);
            if (marker == 0) {
                return svs_GetMSSSMatchParams(channel, port).Capacitance;
            }
            else if (marker == 1) {
                return svs_GetMSSSMatchParams(channel, port).Capacitance1;
            }
            else if (marker == 2) {
                return svs_GetMSSSMatchParams(channel, port).Capacitance2;
            }
            else {
                return svs_GetMSSSMatchParams(channel, port).Capacitance3;
            }
        }
        /// <summary>
        /// Inductance terms use the same 0-based marker mapping as the capacitance setter: 0 to 2
        /// pick Inductance0 to Inductance2, and any other value writes Inductance3.
        /// </summary>
        public void svs_SetMSSSMatchInductance(int channel, int port, int marker, double value) {
            svs_ValidateMSSSPortNumber(port);
            if (marker == 0) {
                svs_GetMSSSMatchParams(channel, port).Inductance0 = value;
            }
            else if (marker == 1) {
                svs_GetMSSSMatchParams(channel, port).Inductance1 = value;
            }
            else if (marker == 2) {
                svs_GetMSSSMatchParams(channel, port).Inductance2 = value;
            }
            else {
                svs_GetMSSSMatchParams(channel, port).Inductance3 = value;
            }
        }
        /// <summary>
        /// Any marker outside 0 to 2 reads Inductance3, the same as in the setter.
        /// </summary>
        public double svs_GetMSSSMatchInductance(int channel, int port, int marker) {
            svs_ValidateMSSSPortNumber(port);
            if (marker == 0) {
                return svs_GetMSSSMatchParams(channel, port).Inductance0;
            }
            else if (marker == 1) {
                return svs_GetMSSSMatchParams(channel, port).Inductance1;
            }
            else if (marker == 2) {
                return svs_GetMSSSMatchParams(channel, port).Inductance2;
            }
            else {
                return svs_GetMSSSMatchParams(channel, port).Inductance3;
            }
        }
        /// <summary>
        /// Marker 0 goes to Length through the ICalModel cast. Markers 1 and 2 go to Length1 and
        /// Length2, and every other value goes to Length3.
        /// </summary>
        public void svs_SetMSSSMatchOffsetLength(int channel, int port, int marker, double value) {
            svs_ValidateMSSSPortNumber(port);
            if (marker == 0) {
                ((AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel)(svs_GetMSSSMatchParams(channel, port))).Length = value;
            }
            else if (marker == 1) {
                svs_GetMSSSMatchParams(channel, port).Length1 = value;
            }
            else if (marker == 2) {
                svs_GetMSSSMatchParams(channel, port).Length2 = value;
            }
            else {
                svs_GetMSSSMatchParams(channel, port).Length3 = value;
            }
        }
        /// <summary>
        /// Reads the offset length with the same marker mapping as svs_SetMSSSMatchOffsetLength.
        /// </summary>
        public double svs_GetMSSSMatchOffsetLength(int channel, int port, int marker) {
            svs_ValidateMSSSPortNumber(port);
            if (marker == 0) {
                return ((AC_MiddleTierPublic.PostProcessing.Calibration.ICalModel)(svs_GetMSSSMatchParams(channel, port))).Length;
            }
            else if (marker == 1) {
                return svs_GetMSSSMatchParams(channel, port).Length1;
            }
            else if (marker == 2) {
                return svs_GetMSSSMatchParams(channel, port).Length2;
            }
            else {
                return svs_GetMSSSMatchParams(channel, port).Length3;
            }
        }
        /// <summary>
        /// svs_GetMSSSMatchOn validates the port before match use is checked, so an invalid port
        /// throws the port error first. The measurement uses the 0-based port, and the caltype
        /// argument does not take part.
        /// </summary>
        public void svs_PerformMSSSMatchMeasurement(int channel, int caltype, int port) {
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfCal = svs_rfcalibratorptr(channel);
            if (svs_GetMSSSMatchOn(channel, port)) {
                rfCal.MeasureMSSSTMatch((AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1));
            }
            else {
                throw new Exception("Match is not selected for Port" + port + "...");
            }
        }
        /// <summary>
        /// MSSSOTHER maps to SSSTWaveGuideKitId.Other. Any other value is cast straight to the
        /// enum, and C# accepts any int in such a cast, so the value is not range-checked here.
        /// marker is the 1-based short number.
        /// </summary>
        public void svs_SetMSSSWaveGuideConnectorID(int channel, int port, int marker, int value) {
            svs_ValidateMSSSPortNumber(port);
            AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId kithandlet = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId.Other;
            if (value == MSSSOTHER) {
                kithandlet = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId.Other;
            }
            else {
                kithandlet = (AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId)value;
            }
            svs_GetMSSSPortParams(channel, port).ShortsDefinition[Convert.ToUInt32(marker - 1)].WaveGuideKitId = kithandlet;
        }
        /// <summary>
        /// Inverse of the setter: Other is reported as MSSSOTHER, and every other kit id is
        /// returned as its int value.
        /// </summary>
        public int svs_GetMSSSWaveGuideConnectorID(int channel, int port, int marker) {
            svs_ValidateMSSSPortNumber(port);
            int result;
            AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId kitId = svs_GetMSSSPortParams(channel, port).ShortsDefinition[Convert.ToUInt32(marker - 1)].WaveGuideKitId;
            if (kitId == AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId.Other) {
                result = MSSSOTHER;
            }
            else {
                result = (int)kitId;
            }
            return result;
        }
        /// <summary>
        /// Allows a command only for a matching current line type. A Microstrip_PCB command needs
        /// the current type to be Microstrip_PCB. A Circular_WG command is allowed when the current
        /// type is Circular_WG or Custom_Other. A command of any other LineType always throws.
        /// </summary>
        public void svs_ValidateCommandForLineType(int channel, AC_MiddleTierPublic.MTEnum.LineType commandType) {
            bool isSuccessful = false;
            AC_MiddleTierPublic.MTEnum.LineType currentlinetype = svs_rfcalibratorptr(channel).LineType;
            if (commandType == AC_MiddleTierPublic.MTEnum.LineType.Microstrip_PCB && currentlinetype == AC_MiddleTierPublic.MTEnum.LineType.Microstrip_PCB) {
                isSuccessful = true;
            }
            else if (commandType == AC_MiddleTierPublic.MTEnum.LineType.Circular_WG) {
                if (currentlinetype == AC_MiddleTierPublic.MTEnum.LineType.Circular_WG || currentlinetype == AC_MiddleTierPublic.MTEnum.LineType.Custom_Other) {
                    isSuccessful = true;
                }
            }
            if (false == isSuccessful) {
                throw new Exception("Invalid command for the current Line Type.");
            }
        }
        /// <summary>
        /// External connector numbers are offset by 11 from the enum, so 11 stores enum value 0 and
        /// 13 stores value 2. MSSSOTHER stores Other. Both the port check and the line-type check
        /// run before anything is written.
        /// </summary>
        public void svs_SetMSSSMicrostripConnectorID(int channel, int port, int marker, int value) {
            svs_ValidateMSSSPortNumber(port);
            svs_ValidateCommandForLineType(channel, AC_MiddleTierPublic.MTEnum.LineType.Microstrip_PCB);
            AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId kitId;
            if (value == MSSSOTHER) {
                kitId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId.Other;
            }
            else {
                kitId = (AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId)(value - 11);
            }
            svs_GetMSSSPortParams(channel, port).ShortsDefinition[Convert.ToUInt32(marker - 1)].Connector.ConnectorType = kitId;
        }
        /// <summary>
        /// Adds 11 back to the stored enum value, so a stored 2 reads as 13, and reports Other as
        /// MSSSOTHER. The result matches what svs_SetMSSSMicrostripConnectorID was given.
        /// </summary>
        public int svs_GetMSSSMicrostripConnectorID(int channel, int port, int marker) {
            svs_ValidateMSSSPortNumber(port);
            svs_ValidateCommandForLineType(channel, AC_MiddleTierPublic.MTEnum.LineType.Microstrip_PCB);
            int result;
            AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId kitId = svs_GetMSSSPortParams(channel, port).ShortsDefinition[Convert.ToUInt32(marker - 1)].Connector.ConnectorType;
            if (kitId == AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId.Other) {
                result = MSSSOTHER;
            }
            else {
                result = (((Int32)(kitId)) + 11);
            }
            return result;
        }
        /// <summary>
        /// Returns the ShortSelection of short marker, a 1-based number, as an int.
        /// </summary>
        public int svs_GetMSSSShortSelection(int channel, int port, int marker) {
            svs_ValidateMSSSPortNumber(port);
            return (int)(svs_GetMSSSPortParams(channel, port).ShortsDefinition[Convert.ToUInt32(marker - 1)].ShortSelection);
        }
        /// <summary>
        /// MessageBox.Show blocks the calling thread until OK is pressed. DefaultDesktopOnly shows
        /// the box on the active desktop with no owner window.
        /// </summary>
        public void svs_showerrormessagedialog(string message, string title) {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }
    }
}
