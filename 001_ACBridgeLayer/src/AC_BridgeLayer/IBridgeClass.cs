/*
 * Declares the contract a caller uses to run an instrument session. Initialize opens a session for
 * a device id and writes the session id back through a ref parameter, and most other members take
 * that id as their first argument to write or read one setting. Every member except
 * GetStatusCodeString returns a uint status that GetStatusCodeString turns into text, while the
 * values themselves travel through ref and out parameters. Device enumeration and the PCI,
 * firmware and revision queries take a device index instead of a session id.
 */
using System;


namespace AC_BridgeLayer
{
    /// <summary>
    /// Callers learn the outcome only from the uint return, so they check it before trusting any
    /// ref or out value. A ref argument keeps whatever the caller put in it if the implementation
    /// does not assign it, so a stale input can look like a real answer.
    /// </summary>
    public interface IBridgeClass
    {

        /// <summary>
        /// deviceId picks the device, and idQuery and reset are passed straight in as flags. The
        /// new session id comes back through sessionId, and every session-scoped member below
        /// expects that value. Because sessionId is ref, C# requires the caller to assign it before
        /// the call.
        /// </summary>
        uint Initialize(uint deviceId, bool idQuery, bool reset, ref uint sessionId);
        /// <summary>
        /// This takes the device id, not the session id from Initialize, so a caller that closes
        /// down must keep the device id it opened with.
        /// </summary>
        uint ShutDownApp(uint deviceId);

        /// <summary>
        /// Selects a trace for the whole session. Many trace settings below take traceNum as an
        /// explicit argument instead.
        /// </summary>
        uint SetActiveTraceNum(uint sessionId, uint traceNum);
        uint GetActiveTraceNum(uint sessionId, ref uint traceNum);

        /// <summary>
        /// The IF bandwidth is a uint here, but the segmented sweep IFBW members take a double, so
        /// moving a value between them needs an explicit conversion.
        /// </summary>
        uint SetIFBW(uint sessionId, uint val);
        uint GetIFBW(uint sessionId, ref uint ifbw);

        /// <summary>
        /// Averaging is split across factor, on/off flag and type, each with its own setter and
        /// getter, so enabling averaging with a chosen factor takes separate calls.
        /// </summary>
        uint SetAveragingFactor(uint sessionId, uint val);
        uint GetAveragingFactor(uint sessionId, ref uint avg);

        uint SetAveragingOnOff(uint sessionId, bool val);
        uint GetAveragingOnOff(uint sessionId, ref bool avgOnOff);

        uint SetAveragingType(uint sessionId, uint val);
        uint GetAveragingType(uint sessionId, ref uint avgType);

        /// <summary>
        /// ResetAveragingCount takes no value and GetAveragingCount only reads, so the running
        /// count is state the session holds between sweeps, not something a caller can write.
        /// </summary>
        uint ResetAveragingCount(uint sessionId);
        uint GetAveragingCount(uint sessionId, ref uint avgCnt);

        /// <summary>
        /// Smoothing is set per trace. Mode and percentage each have a setter, while
        /// GetSmoothingPoints has no setter in this interface and can only be read.
        /// </summary>
        uint SetSmoothingMode(uint sessionId, uint traceNum, bool mode);
        uint GetSmoothingMode(uint sessionId, uint traceNum, ref bool val);

        uint SetSmoothingPercentage(uint sessionId, uint traceNum, float percentage);
        uint GetSmoothingPercentage(uint sessionId, uint traceNum, ref float val);

        uint GetSmoothingPoints(uint sessionId, uint traceNum, ref uint val);

        /// <summary>
        /// Source power is chosen by a signed 16-bit port number and held as a float, while the
        /// frequency members use double.
        /// </summary>
        uint SetInternalSrcPwr(uint sessionId, Int16 portNumber, float pwrLevel);
        uint GetInternalSrcPwr(uint sessionId, Int16 portNumber, ref float pwrLevel);

        /// <summary>
        /// Start, stop, center and span all describe one frequency range, so read the values back
        /// through the getters below instead of caching what was written.
        /// </summary>
        uint SetStartFrequency(uint sessionId, double start);
        uint SetStopFrequency(uint sessionId, double stop);
        uint SetCenterFrequency(uint sessionId, double center);
        uint SetSpanFrequency(uint sessionId, double span);

        uint GetStartFrequency(uint sessionId, ref double start);
        uint GetStopFrequency(uint sessionId, ref double stop);
        uint GetCenterFrequency(uint sessionId, ref double center);
        uint GetSpanFrequency(uint sessionId, ref double span);
        /// <summary>
        /// The step size has a getter but no setter in this interface.
        /// </summary>
        uint GetFreqStepSize(uint sessionId, ref double stepSize);

        /// <summary>
        /// The point count is a uint, while the CW power sweep and segmented sweep point counts
        /// below are Int32, so values moved between them need a cast.
        /// </summary>
        uint SetNumberOfFrequencyPoints(uint sessionId, uint numPoints);
        uint GetNumberOfFrequencyPoints(uint sessionId, ref uint numPoints);

        /// <summary>
        /// The array length and numFreqs are separate values that the caller keeps consistent. The
        /// array is passed by reference to the same object, so the caller should not change it
        /// while the call runs.
        /// </summary>
        uint SetDiscreteFrequencyValues(uint sessionId, double[] freqList, uint numFreqs);

        uint SetCwFrequency(uint sessionId, double cwFreq);
        uint GetCwFrequency(uint sessionId, ref double cwFreq);

        /// <summary>
        /// The CW mode flag, the CW frequency and the CW point count have separate setters, so
        /// switching into CW operation with a chosen frequency takes more than one call.
        /// </summary>
        uint SetCwMode(uint sessionId, bool cwOnOff);
        uint GetCwMode(uint sessionId, ref bool cwOnOff);

        uint SetCwNumberOfPoints(uint sessionId, uint cwPoints);
        uint GetCwNumberOfPoints(uint sessionId, ref uint cwPoints);

        /// <summary>
        /// Only a getter exists for the RF cal point count.
        /// </summary>
        uint GetRFCalPoints(uint sessionId, ref uint numPoints);
        /// <summary>
        /// Both the port and the cal type come back by ref. The matching setter takes the port as
        /// an input, so on a get the caller's port value is overwritten, not used as a selector.
        /// </summary>
        uint GetRFCalType(uint sessionId, ref Int16 portNumber, ref uint calType);
        uint SetRFCalType(uint sessionId, Int16 portNumber, uint calType);

        /// <summary>
        /// Takes only the session, so it applies to whatever RF cal is in progress.
        /// </summary>
        uint AbortCurrentRFCal(uint sessionId);

        /// <summary>
        /// The status flag has a setter as well as a getter, so a caller can write it directly.
        /// </summary>
        uint GetRFCalStatus(uint sessionId, ref bool status);
        uint SetRFCalStatus(uint sessionId, bool status);

        /// <summary>
        /// The reflection standard takes a type code and an Int16 port, while the transmission and
        /// isolation standards take a uint port. A caller holding one port variable needs a cast
        /// for one of the two forms.
        /// </summary>
        uint MeasureReflectionStandard(uint sessionId, uint type, Int16 portNum);
        uint MeasureTransmissionStandard(uint sessionId, uint portNum);
        uint MeasureIsolationStandard(uint sessionId, uint portNum);
        /// <summary>
        /// Takes only the session and finishes the standard measurements made through the calls
        /// above.
        /// </summary>
        uint SetRFCalComplete(uint sessionId);

        uint GetRFCalExistStatus(uint sessionId, ref bool status);
        /// <summary>
        /// These two flags come back by ref and let a caller check progress before calling
        /// SetRFCalComplete.
        /// </summary>
        uint GetIsCompleteNeededMeasurement(uint sessionId, ref bool status);
        uint GetIsLastRFStandardMeasurementDone(uint sessionId, ref bool status);

        /// <summary>
        /// The connector type is kept per port, and the getter needs the port as an input.
        /// </summary>
        uint SetConnectorType(uint sessionId, Int16 portNumber, uint connectorType);
        uint GetConnectorType(uint sessionId, Int16 portNumber, ref uint connectorType);

        /// <summary>
        /// The Existing forms read the settings stored with the cal now in place, which can differ
        /// from the values being set for the next cal through SetRFCalType and the frequency
        /// setters.
        /// </summary>
        uint GetExistingRFCalType(uint sessionId, ref Int16 portNumber, ref uint calType);

        /// <summary>
        /// Returns both ends of the stored cal range in one call through two ref doubles.
        /// </summary>
        uint GetExistingRFCalRange(uint sessionId, ref double startFreq, ref double stopFreq);
        uint GetExistingRFCalHighSensistivity(uint sessionId, ref bool highSensitivity);
        /// <summary>
        /// Returns CW mode and CW frequency together, so the frequency value is only meaningful
        /// when the returned cwMode is true.
        /// </summary>
        uint GetExistingRFCalCwModeAndFreq(uint sessionId, ref bool cwMode, ref double cwFreq);

        /// <summary>
        /// Takes only the session. IsIFCalibrationSuccessful then reports the result through a ref
        /// bool, which is separate from the uint status of that call.
        /// </summary>
        uint RequestanIFCal(uint sessionId);
        uint IsIFCalibrationSuccessful(uint sessionId, ref bool status);

        /// <summary>
        /// Starts the AutoCal sequence that the ready queries and Continue steps below move
        /// through.
        /// </summary>
        uint BeginAutoCalCalibration(uint sessionId);

        /// <summary>
        /// Load and save take a path string as given, with no file type argument.
        /// </summary>
        uint LoadAutoCalCharacterizationFile(uint sessionId, string pathName);
        uint SaveAutoCalCharacterizationFile(uint sessionId, string pathName);

        /// <summary>
        /// The COM port is a string here, while SetPowerMeterCOMPortForPowerCalibration takes an
        /// Int32 port number.
        /// </summary>
        uint SetComPort(uint sessionId, string comPort);
        uint GetComPort(uint sessionId, ref string comPort);

        uint SetAutoCalThruType(uint sessionId, uint type);
        uint GetAutoCalThruType(uint sessionId, ref uint type);

        /// <summary>
        /// Orientation here is a per-port bool. SetAutoCalPortOrientation further down takes a
        /// short orientation code for the same port, so the two forms carry different information.
        /// </summary>
        uint SetAutoCalModuleOrientation(uint sessionId, Int16 portNum, bool isLeft);
        uint GetAutoCalModuleOrientation(uint sessionId, Int16 portNum, ref bool isLeft);

        /// <summary>
        /// Abort and the completion query take only the session.
        /// </summary>
        uint AbortAutoCal(uint sessionId);
        uint IsAutoCalibrationComplete(uint sessionId, ref bool status);

        /// <summary>
        /// Each Continue member takes only the session. Its matching Is...Ready query returns a ref
        /// bool, so a caller polls the query until it reports true and then calls the Continue for
        /// that step.
        /// </summary>
        uint ContinueAutoCalWithTrueThruConnected(uint sessionId);
        uint ContinueCalibrationAfterACModulePort2Connection(uint sessionId);
        uint ContinueAutoCalWithIsolationConnected(uint sessionId);

        /// <summary>
        /// This is the session-wide form. The overload further down adds destPort and srcPort to
        /// address one port pair.
        /// </summary>
        uint GetIsThruReciprocal(uint sessionId, ref bool isThruReciprocal);
        uint SetIsThruReciprocal(uint sessionId, bool isThruReciprocal);

        uint IsReadyForTrueThru(uint sessionId, ref bool status);
        uint IsReadyForIsolationAfterACTrueThru(uint sessionId, ref bool status);
        /// <summary>
        /// Ready query for the port 2 connection step, paired with
        /// ContinueCalibrationAfterACModulePort2Connection above.
        /// </summary>
        uint IsAutoCalReadyForACModuleConnectionToPort2(uint sessionId, ref bool status);

        /// <summary>
        /// The Int16 port picks which port a one-port cal uses.
        /// </summary>
        uint SetCalPortForOnePortCal(uint sessionId, Int16 calPort);
        /// <summary>
        /// The success flag is separate from IsAutoCalibrationComplete, so a cal can report
        /// complete and still report unsuccessful.
        /// </summary>
        uint IsAutoCalibrationSuccessful(uint sessionId, ref bool status);

        /// <summary>
        /// These length, impedance, line loss and reference frequency pairs have no port arguments.
        /// The overloads below take a port pair.
        /// </summary>
        uint GetTrueThruLength(uint sessionId, ref double dTrueThruLength);
        uint SetTrueThruLength(uint sessionId, double dTrueThruLength);
        uint GetTrueThruImpedance(uint sessionId, ref double dTrueThruImpedance);
        uint SetTrueThruImpedance(uint sessionId, double dTrueThruImpedance);
        uint GetTrueThruLineLoss(uint sessionId, ref double dTrueThruLineLoss);
        uint SetTrueThruLineLoss(uint sessionId, double dTrueThruLineLoss);
        uint GetTrueThruReferenceFrequency(uint sessionId, ref double dTrueThruRefFrequency);
        uint SetTrueThruReferenceFrequency(uint sessionId, double dTrueThruRefFrequency);

        /// <summary>
        /// The thru settings of one port pair, given as destination and source port in either order.
        /// </summary>
        uint SetTrueThruLength(uint sessionId, uint destPort, uint srcPort, double dTrueThruLength);
        /// <summary>
        /// Like the length form above it, these pair forms use uint ports, while most port
        /// arguments elsewhere are Int16.
        /// </summary>
        uint SetTrueThruImpedance(uint sessionId, uint destPort, uint srcPort, double dTrueThruImpedance);
        uint SetTrueThruLineLoss(uint sessionId, uint destPort, uint srcPort, double dTrueThruLineLoss);
        uint SetTrueThruReferenceFrequency(uint sessionId, uint destPort, uint srcPort, double dTrueThruRefFrequency);
        uint GetIsThruReciprocal(uint sessionId, uint destPort, uint srcPort, ref bool isThruReciprocal);
        uint SetIsThruReciprocal(uint sessionId, uint destPort, uint srcPort, bool isThruReciprocal);
        /// <summary>
        /// Additional thru exists only in the port pair form. There is no session-wide overload.
        /// </summary>
        uint GetAdditionalThru(uint sessionId, uint destPort, uint srcPort, ref bool isIncluded);
        uint SetAdditionalThru(uint sessionId, uint destPort, uint srcPort, bool isIncluded);

        /// <summary>
        /// The two-argument form leaves the all-channels choice to the implementation. The
        /// three-argument form sets it explicitly.
        /// </summary>
        uint SetHoldState(uint sessionId, uint holdState);
        uint SetHoldState(uint sessionId, uint holdState, bool SweepAllChannels);

        /// <summary>
        /// One getter returns both the hold state and the all-channels flag, and it serves both
        /// setter overloads.
        /// </summary>
        uint GetHoldState(uint sessionId, ref uint holdState, ref bool sweepAllChannels);

        /// <summary>
        /// The sweep state comes back as a numeric code, not a bool.
        /// </summary>
        uint GetSweepStatus(uint sessionId, ref uint sweepCode);

        /// <summary>
        /// These act on every marker of one trace. The calls below address one marker by traceNum
        /// and markerNum.
        /// </summary>
        uint TurnAllMarkersOn(uint sessionId, uint traceNum);
        uint TurnAllMarkersOff(uint sessionId, uint traceNum);
        uint SetMarkerOnOff(uint sessionId, uint traceNum, uint markerNum, bool onOff);
        uint GetMarkerOnOff(uint sessionId, uint traceNum, uint markerNum, ref bool onOff);

        /// <summary>
        /// Marker frequency and marker value are each doubles with their own setter, addressed by
        /// trace and marker number.
        /// </summary>
        uint SetMarkerFrequency(uint sessionId, uint traceNum, uint markerNum, double val);
        uint GetMarkerFrequency(uint sessionId, uint traceNum, uint markerNum, ref double val);

        uint SetMarkerValue(uint sessionId, uint traceNum, uint markerNum, double val);
        uint GetMarkerValue(uint sessionId, uint traceNum, uint markerNum, ref double val);

        /// <summary>
        /// Coupling is session-wide and takes no trace or marker.
        /// </summary>
        uint SetCoupleMarkerMode(uint sessionId, bool coupleOrNot);
        uint GetCoupleMarkerMode(uint sessionId, ref bool coupleOrNot);

        /// <summary>
        /// Tracking mode and search type are kept per marker.
        /// </summary>
        uint SetMarkerTrackingMode(uint sessionId, uint traceNum, uint markerNum, bool trackingMode);
        uint GetMarkerTrackingMode(uint sessionId, uint traceNum, uint markerNum, ref bool trackingMode);

        uint SetMarkerSearchType(uint sessionId, uint traceNum, uint markerNum, uint type);
        uint GetMarkerSearchType(uint sessionId, uint traceNum, uint markerNum, ref uint type);

        /// <summary>
        /// The search range is kept per trace, not per marker, so every marker on a trace shares
        /// one on/off flag and one start/stop pair.
        /// </summary>
        uint SetMarkerSearchRangeOnOff(uint sessionId, uint traceNum, bool onOff);
        uint GetMarkerSearchRangeOnOff(uint sessionId, uint traceNum, ref bool onOff);

        uint SetMarkerSearchRangeStart(uint sessionId, uint traceNum, double val);
        uint GetMarkerSearchRangeStart(uint sessionId, uint traceNum, ref double val);

        uint SetMarkerSearchRangeStop(uint sessionId, uint traceNum, double val);
        uint GetMarkerSearchRangeStop(uint sessionId, uint traceNum, ref double val);

        /// <summary>
        /// Peak polarity is a uint code kept per marker.
        /// </summary>
        uint SetMarkerPeakPolarity(uint sessionId, uint traceNum, uint markerNum, uint type);
        uint GetMarkerPeakPolarity(uint sessionId, uint traceNum, uint markerNum, ref uint type);

        /// <summary>
        /// found comes back separately from the uint status, so a call that succeeds can still
        /// report that no peak was found. Check both.
        /// </summary>
        uint SearchPeak(uint sessionId, uint traceNum, uint markerNum, ref bool found);
        uint SearchPeakLeft(uint sessionId, uint traceNum, uint markerNum, ref bool found);
        uint SearchPeakRight(uint sessionId, uint traceNum, uint markerNum, ref bool found);

        /// <summary>
        /// Excursion and threshold are floats kept per marker. They are separate from the double
        /// search range above.
        /// </summary>
        uint SetPeakExcursion(uint sessionId, uint traceNum, uint markerNum, float excursion);
        uint GetPeakExcursion(uint sessionId, uint traceNum, uint markerNum, ref float excursion);

        uint SetPeakThreshold(uint sessionId, uint traceNum, uint markerNum, float threshold);
        uint GetPeakThreshold(uint sessionId, uint traceNum, uint markerNum, ref float threshold);

        /// <summary>
        /// Target value and transition type are inputs to the three SearchTarget calls below.
        /// </summary>
        uint SetTargetValue(uint sessionId, uint traceNum, uint markerNum, float targetVal);
        uint GetTargetValue(uint sessionId, uint traceNum, uint markerNum, ref float targetVal);

        uint SetTargetTransition(uint sessionId, uint traceNum, uint markerNum, uint type);
        uint GetTargetTransition(uint sessionId, uint traceNum, uint markerNum, ref uint type);

        /// <summary>
        /// Like the peak searches, these report success and found separately. The Left and Right
        /// forms take the same parameters as the plain search.
        /// </summary>
        uint SearchTarget(uint sessionId, uint traceNum, uint markerNum, ref bool found);
        uint SearchTargetLeft(uint sessionId, uint traceNum, uint markerNum, ref bool found);
        uint SearchTargetRight(uint sessionId, uint traceNum, uint markerNum, ref bool found);

        /// <summary>
        /// Limit testing is switched per trace. The result sign setting is session-wide.
        /// </summary>
        uint SetLimitTestingOnOff(uint sessionId, uint traceNum, bool onOff);
        uint GetLimitTestingOnOff(uint sessionId, uint traceNum, ref bool onOff);

        uint SetLimitTestResultSign(uint sessionId, bool onOff);
        uint GetLimitTestResultSign(uint sessionId, ref bool onOff);

        /// <summary>
        /// Clearing works per trace, and SaveLimit writes that trace's limits to the given path.
        /// </summary>
        uint ClearAllLimits(uint sessionId, uint traceNum);
        uint SaveLimit(uint sessionId, uint traceNum, string pathName);

        /// <summary>
        /// The no-argument form appends a segment without values, which the per-field setters then
        /// fill. The second form supplies x as doubles, y as floats, plus the test type and radius
        /// in one call.
        /// </summary>
        uint AddLimitSegment(uint sessionId, uint traceNum);
        uint AddLimitSegment(uint sessionId, uint traceNum,
                             double x1, double x2, float y1, float y2,
                             uint testType, float radius);

        /// <summary>
        /// segmentNum addresses an existing segment. Only the second overload carries radius, and
        /// GetLimitValues returns no radius, so a radius written here cannot be read back through
        /// this interface.
        /// </summary>
        uint SetLimitValues(uint sessionId, uint traceNum, uint segmentNum,
                            double x1, double x2, float y1, float y2, uint testType);
        uint SetLimitValues(uint sessionId, uint traceNum, uint segmentNum,
                            double x1, double x2, float y1, float y2, uint testType, float radius);

        /// <summary>
        /// Showing limit lines has its own flag, separate from limit testing. IsLimitTestPass
        /// returns the pass result through a ref bool.
        /// </summary>
        uint SetLimitLinesOnOff(uint sessionId, uint traceNum, bool onOff);
        uint GetLimitLinesOnOff(uint sessionId, uint traceNum, ref bool onOff);
        uint IsLimitTestPass(uint sessionId, uint traceNum, ref bool pass);

        /// <summary>
        /// Save and recall the setup, or setup and calibration, of all channels at once.
        /// </summary>
        uint SaveAllChannelSetup(uint sessionId, string filePath);
        /// <summary>
        /// Recall takes the same file path form as save, with no type argument.
        /// </summary>
        uint RecallAllChannelSetup(uint sessionId, string filePath);
        uint SaveAllChannelSetupAndCal(uint sessionId, string filePath);
        uint RecallAllChannelSetupAndCal(uint sessionId, string filePath);

        /// <summary>
        /// Each per-field setter changes one value of one segment and leaves the rest of the
        /// segment as it is.
        /// </summary>
        uint SetLimitX1Val(uint sessionId, uint traceNum, uint segmentNum, double x1);

        uint SetLimitX2Val(uint sessionId, uint traceNum, uint segmentNum, double x2);

        uint SetLimitY1Val(uint sessionId, uint traceNum, uint segmentNum, float y1);

        uint SetLimitY2Val(uint sessionId, uint traceNum, uint segmentNum, float y2);

        /// <summary>
        /// The test type is a uint code.
        /// </summary>
        uint SetLimitType(uint sessionId, uint traceNum, uint segmentNum, uint type);

        /// <summary>
        /// Returns every field except radius in one call.
        /// </summary>
        uint GetLimitValues(uint sessionId, uint traceNum, uint segmentNum,
                            ref double x1, ref double x2, ref float y1, ref float y2, ref uint testType);

        /// <summary>
        /// The x getters return doubles and the y getters floats, matching the setters.
        /// </summary>
        uint GetLimitX1Val(uint sessionId, uint traceNum, uint segmentNum, ref double x1);
        uint GetLimitX2Val(uint sessionId, uint traceNum, uint segmentNum, ref double x2);
        uint GetLimitY1Val(uint sessionId, uint traceNum, uint segmentNum, ref float y1);
        uint GetLimitY2Val(uint sessionId, uint traceNum, uint segmentNum, ref float y2);
        uint GetLimitType(uint sessionId, uint traceNum, uint segmentNum, ref uint type);

        /// <summary>
        /// This form takes no segment number, while DeleteLimitSegmentAt names the segment to
        /// remove.
        /// </summary>
        uint DeleteLimitSegment(uint sessionId, uint traceNum);
        uint DeleteLimitSegmentAt(uint sessionId, uint traceNum, uint segmentNum);

        /// <summary>
        /// type is a uint code that selects the file content, and the path is passed as given.
        /// </summary>
        uint SaveTxtFile(uint sessionId, uint type, string filePath);
        uint SaveSxPFile(uint sessionId, uint type, string filePath);

        /// <summary>
        /// The bool chooses between the memory trace and the data trace for save. The recall forms
        /// use intoMemory the same way.
        /// </summary>
        uint SaveTraceFormattedData(uint sessionId, uint traceNum, string filePath, bool memoryTrace);
        uint SaveTraceUnformattedData(uint sessionId, uint traceNum, string filePath, bool memoryTrace);

        /// <summary>
        /// Here type comes after the path, the reverse of the order in SaveSxPFile.
        /// </summary>
        uint RecallSxPFile(uint sessionId, string filePath, uint type);
        uint RecallFormattedData(uint sessionId, uint traceNum, string filePath, bool intoMemory);
        uint RecallUnformattedData(uint sessionId, uint traceNum, string filePath, bool intoMemory);

        /// <summary>
        /// These take no channel argument, unlike the AllChannel forms above.
        /// </summary>
        uint RecallSetupAndCal(uint sessionId, string filePath);
        uint RecallSetup(uint sessionId, string filePath);

        uint SaveSetupAndCal(uint sessionId, string filePath);
        uint SaveSetup(uint sessionId, string filePath);

        /// <summary>
        /// Takes a path string with no port argument.
        /// </summary>
        uint RecallFlatnessPowerCal(uint sessionId, string strFileNameWithPath);

        uint Preset(uint sessionId);

        /// <summary>
        /// selfTestResult is separate from the uint status: a self-test that runs can still report
        /// failure.
        /// </summary>
        uint PerformSelfTest(uint sessionId, ref bool selfTestResult);

        /// <summary>
        /// The three information getters return strings through ref.
        /// </summary>
        uint GetSoftwareVersion(uint sessionId, ref string version);
        uint GetInstrumentInformation(uint sessionId, ref string instrumentInfo);
        uint GetInstrumentOptions(uint sessionId, ref string options);
        /// <summary>
        /// The option number is a UInt16. The answer comes back through a ref bool.
        /// </summary>
        uint IsOptionAvailable(uint sessionId, UInt16 optionNum, ref bool isAvailable);

        /// <summary>
        /// This is the only member that returns a string and takes no session id, so a status from
        /// a failed Initialize can still be passed to it.
        /// </summary>
        string GetStatusCodeString(uint rntVal);

        uint GetResponse(uint sessionId, uint traceNum, ref uint response);
        /// <summary>
        /// bCommit is passed with the new response. SetUserDefinedTrace takes the same flag along
        /// with numerator, denominator and a port.
        /// </summary>
        uint SetResponse(uint sessionId, uint traceNum, uint response, bool bCommit);
        uint SetUserDefinedTrace(uint sessionId, uint traceNum, uint numer, uint denom, Int16 portNumber, bool bCommit);

        /// <summary>
        /// Numerator and denominator are read separately and have no setters of their own. They are
        /// written together through SetUserDefinedTrace.
        /// </summary>
        uint GetResponseNumerator(uint sessionId, uint traceNum, ref uint numer);
        uint GetResponseDenominator(uint sessionId, uint traceNum, ref uint denom);

        /// <summary>
        /// coeff is a caller-allocated array. C# lets the implementation fill its elements but not
        /// replace it, so the caller sizes it, for example with GetBufferSizeNeededForRFCalCoeff,
        /// and passes the count in readCount.
        /// </summary>
        uint GetRFCalCoefficients(uint sessionId, uint errorTerm, float[] coeff, uint readCount);
        uint GetBufferSizeNeededForRFCalCoeff(uint sessionId, ref uint arraySize);
        /// <summary>
        /// dataType is an int and data is a caller-owned array filled in place, with readCount
        /// giving the count.
        /// </summary>
        uint GetSparameterData(uint sessionId, uint response, int dataType, float[] data, uint readCount);

        /// <summary>
        /// data is out, so the implementation must assign a new array before returning and whatever
        /// the caller held is discarded. The array length tells the caller how many values came
        /// back.
        /// </summary>
        uint GetTraceFormattedDataValues(uint sessionId, uint traceNum, bool isMemoryTrace, out float[] data);

        /// <summary>
        /// data and readCount are both ref, so the implementation may hand back a different array
        /// and a new count. The caller checks readCount rather than assuming the length it passed
        /// in.
        /// </summary>
        uint GetTraceUnFormattedDataValues(uint sessionId, uint traceNum, bool isMemoryTrace, ref float[] data, ref uint readCount);
        /// <summary>
        /// The setter passes the caller's array and count by value. The implementation reads
        /// readCount entries from it.
        /// </summary>
        uint SetTraceUnFormattedDataValues(uint sessionId, uint traceNum, bool isMemoryTrace, float[] data, uint readCount);

        /// <summary>
        /// Frequencies come back through an out double array sized by the implementation.
        /// </summary>
        uint GetFrequencyValues(uint sessionId, out double[] data);
        /// <summary>
        /// ByPort takes an int size and returns a new float array through out. ByTrace takes a
        /// caller-owned double array that is filled in place.
        /// </summary>
        uint GetPowerValues_ByPort(uint sessionId, uint drivingPort, int arraySize, out float[] data);
        uint GetPowerValues_ByTrace(uint sessionId, uint traceNum, int arraySize, double[] data);

        /// <summary>
        /// Returns through ref the size a caller can use for formatted trace data.
        /// </summary>
        uint GetBufferSizeNeededForFormattedDataValues(uint sessionId, uint traceNum, ref uint arraySize);


        /// <summary>
        /// Trigger source, edge and backplane line are each set with a uint code.
        /// </summary>
        uint SetTriggerSource(uint sessionId, uint type);
        uint GetTriggerSource(uint sessionId, ref uint rtnVal);

        uint SetTriggerEdge(uint sessionId, uint edge);
        uint GetTriggerEdge(uint sessionId, ref uint edge);

        uint SetBackplaneLineSelection(uint sessionId, uint lineNum);
        uint GetBackplaneLineSelection(uint sessionId, ref uint lineNum);

        /// <summary>
        /// Autoscale acts on one trace, and the All form on every trace of the session.
        /// </summary>
        uint Autoscale(uint sessionId, uint traceNum);
        uint AutoscaleAllTraces(uint sessionId);

        /// <summary>
        /// The division count is a ushort, as is the reference line. Resolution and reference value
        /// are floats.
        /// </summary>
        uint SetNumberOfVerticalDivisions(uint sessionId, ushort verticalDiv);
        uint GetNumberOfVerticalDivisions(uint sessionId, ref ushort verticalDiv);

        uint SetResolution(uint sessionId, uint traceNum, float resolution);
        uint SetReferenceLine(uint sessionId, uint traceNum, ushort refLine);
        uint SetReferenceValue(uint sessionId, uint traceNum, float referenceVal);

        uint GetResolution(uint sessionId, uint traceNum, ref float resolution);
        uint GetReferenceLine(uint sessionId, uint traceNum, ref ushort refLine);
        uint GetReferenceValue(uint sessionId, uint traceNum, ref float referenceVal);

        /// <summary>
        /// Format and view mode are uint codes kept per trace, while the trace count and layout are
        /// session-wide.
        /// </summary>
        uint SetTraceFormat(uint sessionId, uint traceNum, uint format);
        uint GetTraceFormat(uint sessionId, uint traceNum, ref uint format);

        uint SetNumberOfTraces(uint sessionId, uint numberOfTraces);
        uint GetNumberOfTraces(uint sessionId, ref uint numberOfTraces);

        uint SetTraceLayout(uint sessionId, uint layoutType);
        uint GetTraceLayout(uint sessionId, ref uint layoutType);

        uint SetViewTraceMode(uint sessionId, uint traceNum, uint mode);
        uint GetViewTraceMode(uint sessionId, uint traceNum, ref uint mode);

        /// <summary>
        /// Copies the current data of one trace into its memory trace. IsMemoryTraceAvailable
        /// reports through a ref bool whether a memory trace exists.
        /// </summary>
        uint StoreDataToMemory(uint sessionId, uint traceNum);

        uint IsMemoryTraceAvailable(uint sessionid, uint traceNum, ref bool isAvailable);

        /// <summary>
        /// The math operation code, kept per trace, picks how data and memory are combined.
        /// </summary>
        uint SetDataMemoryMathOperation(uint sessionId, uint traceNum, uint operation);
        uint GetDataMemoryMathOperation(uint sessionId, uint traceNum, ref uint operation);

        /// <summary>
        /// Reference plane settings are kept per Int16 port. The dielectric type and its other
        /// value are session-wide.
        /// </summary>
        uint PerformAutoReferencePlane(uint sessionId, Int16 portNumber);

        /// <summary>
        /// Distance and time are separate doubles with their own setters.
        /// </summary>
        uint SetReferencePlaneDistance(uint sessionId, Int16 portNumber, double distance);
        uint GetReferencePlaneDistance(uint sessionId, Int16 portNumber, ref double distance);

        uint SetReferencePlaneTime(uint sessionId, Int16 portNumber, double time);
        uint GetReferencePlaneTime(uint sessionId, Int16 portNumber, ref double time);

        uint SetDielectricType(uint sessionId, uint type);
        uint GetDielectricType(uint sessionId, ref uint type);

        /// <summary>
        /// Holds the double used when the dielectric type selects the other value.
        /// </summary>
        uint SetDielectricOtherVal(uint sessionId, double val);
        uint GetDielectricOtherVal(uint sessionId, ref double val);

        /// <summary>
        /// The phase offset is a float, while the loss value is a double.
        /// </summary>
        uint SetReferencePlanePhaseOffset(uint sessionId, Int16 portNumber, float val);
        uint GetReferencePlanePhaseOffset(uint sessionId, Int16 portNumber, ref float val);

        uint SetReferencePlaneLossValue(uint sessionId, Int16 portNumber, double val);
        uint GetReferencePlaneLossValue(uint sessionID, Int16 portNumber, ref double val);

        /// <summary>
        /// Type, display unit and trip definition are uint codes kept per trace. The trip
        /// definition setter takes a bCompute flag, the other two do not.
        /// </summary>
        uint SetTimeDomainType(uint sessionId, uint traceNum, uint timeDomainType);
        uint GetTimeDomainType(uint sessionId, uint traceNum, ref uint timeDomainType);

        uint SetTimeDomainDisplayUnit(uint sessionId, uint traceNum, uint displayUnit);
        uint GetTimeDomainDisplayUnit(uint sessionId, uint traceNum, ref uint displayUnit);

        uint SetTimeDomainTripDefinition(uint sessionId, uint traceNum, uint tripDefinition, bool bCompute);
        uint GetTimeDomainTripDefinition(uint sessionId, uint traceNum, ref uint tripDefinition);

        /// <summary>
        /// Many range and gate setters carry bCompute, the same flag RecomputeTimeDomainData takes.
        /// Setters without it, such as the display unit ones, have no recompute choice in their
        /// signature.
        /// </summary>
        uint SetTimeDomainRangeSetupDisplayUnit(uint sessionId, uint traceNum, uint displayUnit);
        uint GetTimeDomainRangeSetupDisplayUnit(uint sessionId, uint traceNum, ref uint displayUnit);

        /// <summary>
        /// Start, stop, center and span of the range each have their own setter and getter.
        /// </summary>
        uint SetTimeDomainRangeSetupStart(uint sessionId, uint traceNum, double start, bool bCompute);
        uint GetTimeDomainRangeSetupStart(uint sessionId, uint traceNum, ref double start);

        uint SetTimeDomainRangeSetupStop(uint sessionId, uint traceNum, double stop, bool bCompute);
        uint GetTimeDomainRangeSetupStop(uint sessionId, uint traceNum, ref double stop);

        uint SetTimeDomainRangeSetupCenter(uint sessionId, uint traceNum, double center, bool bCompute);
        uint GetTimeDomainRangeSetupCenter(uint sessionId, uint traceNum, ref double center);

        uint SetTimeDomainRangeSetupSpan(uint sessionId, uint traceNum, double span, bool bCompute);
        uint GetTimeDomainRangeSetupSpan(uint sessionId, uint traceNum, ref double span);

        uint SetTimeDomainRangeSetupWindowShape(uint sessionId, uint traceNum, uint windowShape, bool bCompute);
        uint GetTimeDomainRangeSetupWindowShape(uint sessionId, uint traceNum, ref uint windowShape);

        /// <summary>
        /// The Kaiser-Bessel beta and Dolph-Chebyshev gamma values have their own setters, separate
        /// from the window shape code.
        /// </summary>
        uint SetTimeDomainRangeSetupWindowShapeKaisserBesselBeta(uint sessionId, uint traceNum, double kaisserBesselBetaVal, bool bCompute);
        uint GetTimeDomainRangeSetupWindowShapeKaisserBesselBeta(uint sessionId, uint traceNum, ref double kaisserBesselBetaVal);

        uint SetTimeDomainRangeSetupWindowShapeDolphChebyshevGamma(uint sessionId, uint traceNum, double dolphchebyshevGamma, bool bCompute);
        uint GetTimeDomainRangeSetupWindowShapeDolphChebyshevGamma(uint sessionId, uint traceNum, ref double dolphchebyshevGamma);

        /// <summary>
        /// The alias-free range, the 3 dB impulse width and the DC term reflection coefficient have
        /// getters only.
        /// </summary>
        uint GetTimeDomainRangeSetupAliasFreeRange(uint sessionId, uint traceNum, ref double aliasfreeRange);

        uint GetTimeDomainImpulseWidth3dB(uint sessionId, uint traceNum, ref double impulseWidth);

        uint SetTimeDomainRangeSetupPhasorImpulse(uint sessionId, uint traceNum, bool phasorImpulse, bool bCompute);
        uint GetTimeDomainRangeSetupPhasorImpulse(uint sessionId, uint traceNum, ref bool phasorImpulse);

        uint SetTimeDomainRangeSetupResponse(uint sessionId, uint traceNum, uint response, bool bCompute);
        uint GetTimeDomainRangeSetupResponse(uint sessionId, uint traceNum, ref uint response);

        /// <summary>
        /// The extrapolation type and its double value travel together in one call, and the getter
        /// returns both by ref.
        /// </summary>
        uint SetTimeDomainRangeSetupDCTermExtrapolationType(uint sessionId, uint traceNum, uint extrapolationType, double extrapolation, bool bCompute);
        uint GetTimeDomainRangeSetupDCTermExtrapolationType(uint sessionId, uint traceNum, ref uint extrapolationType, ref double extrapolation);

        uint GetTimeDomainRangeSetupDCTermReflectionCoefficient(uint sessionId, uint traceNum, ref double dcTermReflectionCoefficient);

        uint SetTimeDomainRangeSetupDCTermExtrapolationMethod(uint sessionId, uint traceNum, uint extrapolationMethod, bool bCompute);
        uint GetTimeDomainRangeSetupDCTermExtrapolationMethod(uint sessionId, uint traceNum, ref uint extrapolationMethod);

        uint SetTimeDomainGateSetupDisplayUnit(uint sessionId, uint traceNum, uint displayUnit);
        uint GetTimeDomainGateSetupDisplayUnit(uint sessionId, uint traceNum, ref uint displayUnit);

        /// <summary>
        /// Gate start, stop, center and span follow the same setter and getter pattern as the range
        /// members.
        /// </summary>
        uint SetTimeDomainGateSetupStart(uint sessionId, uint traceNum, double start, bool bCompute);
        uint GetTimeDomainGateSetupStart(uint sessionId, uint traceNum, ref double start);

        uint SetTimeDomainGateSetupStop(uint sessionId, uint traceNum, double stop, bool bCompute);
        uint GetTimeDomainGateSetupStop(uint sessionId, uint traceNum, ref double stop);

        uint SetTimeDomainGateSetupCenter(uint sessionId, uint traceNum, double center, bool bCompute);
        uint GetTimeDomainGateSetupCenter(uint sessionId, uint traceNum, ref double center);

        uint SetTimeDomainGateSetupSpan(uint sessionId, uint traceNum, double span, bool bCompute);
        uint GetTimeDomainGateSetupSpan(uint sessionId, uint traceNum, ref double span);

        /// <summary>
        /// The gate shape code, the notch flag, the shape parameters and the gate function each
        /// have a separate setter with bCompute.
        /// </summary>
        uint SetTimeDomainGateSetupGateFunctionGateShape(uint sessionId, uint traceNum, uint gateShape, bool bCompute);
        uint GetTimeDomainGateSetupGateFunctionGateShape(uint sessionId, uint traceNum, ref uint gateShape);

        uint SetTimeDomainGateSetupNotch(uint sessionId, uint traceNum, bool notch, bool bCompute);
        uint GetTimeDomainGateSetupNotch(uint sessionId, uint traceNum, ref bool notch);

        uint SetTimeDomainGateSetupGateShapeKaisserBesselBeta(uint sessionId, uint traceNum, double kaisserBesselBetaVal, bool bCompute);
        uint GetTimeDomainGateSetupGateShapeKaisserBesselBeta(uint sessionId, uint traceNum, ref double kaisserBesselBetaVal);

        uint SetTimeDomainGateSetupGateShapeDolphChebyshevGamma(uint sessionId, uint traceNum, double dolphchebyshevGamma, bool bCompute);
        uint GetTimeDomainGateSetupGateShapeDolphChebyshevGamma(uint sessionId, uint traceNum, ref double dolphchebyshevGamma);

        uint SetTimeDomainGateSetupFunction(uint sessionId, uint traceNum, uint gateFunction, bool bCompute);
        uint GetTimeDomainGateSetupFunction(uint sessionId, uint traceNum, ref uint gateFunction);

        /// <summary>
        /// The bad-bias flag and the bias-to-remove code take no bCompute argument.
        /// </summary>
        uint SetTimeDomainRangeSetupDCTermDeleteBadBias(uint sessionId, uint traceNum, bool badBias);
        uint GetTimeDomainRangeSetupDCTermDeleteBadBias(uint sessionId, uint traceNum, ref bool badBias);

        uint SetTimeDomainRangeSetupDCTermBiasToRemove(uint sessionId, uint traceNum, uint biasToRemove);
        uint GetTimeDomainRangeSetupDCTermBiasToRemove(uint sessionId, uint traceNum, ref uint biasToRemove);

        /// <summary>
        /// Both arrays are caller-owned and filled in place, with readCount giving how many entries
        /// to read.
        /// </summary>
        uint GetTimeDomainRawGateData(uint sessionId, uint traceNum, float[] data, uint readCount);

        uint GetTimeDistanceValues(uint sessionId, uint traceNum, double[] data, uint readCount);

        /// <summary>
        /// Enabling takes a string argument and disabling takes none. IsTimeDomainOptionInstalled
        /// reports the state through a ref bool.
        /// </summary>
        uint EnableTimeDomainOption(uint sessionId, string strPassword);
        uint DisableTimeDomainOption(uint sessionId);
        uint IsTimeDomainOptionInstalled(uint sessionId, ref bool bInstalled);
        /// <summary>
        /// Takes the bCompute flag itself, along with the trace.
        /// </summary>
        uint RecomputeTimeDomainData(uint sessionId, uint traceNum, bool bCompute);

        /// <summary>
        /// These read the connector id and serial number from the named cal kit file through ref
        /// outputs.
        /// </summary>
        uint GetCalKitConnectorId(uint sessionId, string strFileWithPath, ref uint connectorId);
        uint GetCalKitSerialNumber(uint sessionId, string strFileWithPath, ref string strSerialNumber);
        uint ChangeUserDefinedLocationDisplayString(uint sessionId, uint userDefinedConnectorId, string to);

        /// <summary>
        /// This form loads a file into a connector id. The overload at the end of the interface
        /// instead takes a label, a line type and a cal method.
        /// </summary>
        uint LoadCalKit(uint sessionId, string strFilename, uint fileType, uint connectorId);
        uint GetCalKitLabel(uint sessionId, uint ConnectorId, ref string strLabel);
        /// <summary>
        /// Restores a connector id to its standard kit, with no file argument.
        /// </summary>
        uint RestoreStandardCalKit(uint sessionId, uint connectorId);

        uint SetSystemReference(uint sessionId, uint type);
        uint GetSystemReference(uint sessionId, ref uint type);

        /// <summary>
        /// The delay per point on/off flag and the delay value have separate setters.
        /// </summary>
        uint SetDelayPerPointMode(uint sessionId, bool onOff);
        uint GetDelayPerPointMode(uint sessionId, ref bool onOff);

        uint SetDelayPerPoint(uint sessionId, double delay);
        uint GetDelayPerPoint(uint sessionId, ref double delay);

        /// <summary>
        /// count sets how many sweeps to restart. GetSweepCompleteFlag then takes an int wait time
        /// and reports completion through a ref bool, so the caller repeats it until the flag is
        /// true.
        /// </summary>
        uint RestartSweepAndInformComplete(uint sessionId, uint count);
        uint GetSweepCompleteFlag(uint sessionId, int waitTime, ref bool sweepComplete);


        /// <summary>
        /// Returns the device count through ref. The per-device queries below take an index, and
        /// FinishEnumerateDevices, which takes no arguments, ends the enumeration.
        /// </summary>
        uint EnumerateDevices(ref uint numDevices);
        uint FinishEnumerateDevices();

        /// <summary>
        /// Fills a caller-declared DriverConstants.WD_Driver_Device_Info through ref for index idx.
        /// </summary>
        uint GetDeviceInfo(uint idx, ref DriverConstants.WD_Driver_Device_Info info);

        /// <summary>
        /// Each of these getters takes a device index rather than a session and returns one uint
        /// through ref.
        /// </summary>
        uint GetDevUniqueId(uint id, ref uint devUniqueId);
        uint GetDevSerialNumber(uint id, ref uint devSerialNum);
        uint GetDevGeographicalAddress(uint id, ref uint devGeographicalAddress);
        uint GetDevVendorId(uint id, ref uint devVendorId);
        uint GetDevSubSystemVendorId(uint id, ref uint subSystemVendorId);
        uint GetDevId(uint id, ref uint devId);
        uint GetDevSubSystemId(uint id, ref uint devId);
        uint GetDevPCIVer(uint id, ref uint pciVer);

        uint GetDevPCIBus(uint id, ref uint pciBus);
        uint GetDevSlot(uint id, ref uint slot);
        uint GetDevPCIFunction(uint id, ref uint function);
        uint GetDevMsiId(uint id, ref uint interruptId);

        /// <summary>
        /// The BAR addresses and sizes go into caller-owned uint arrays, with the array length
        /// passed separately.
        /// </summary>
        uint GetPciBarAddress(uint id, uint[] pciBarAddress, uint barAddrLength);
        uint GetPciBarSize(uint id, uint[] pciBarSize, uint barSizeLength);

        /// <summary>
        /// Link speed and width come back as uint values.
        /// </summary>
        uint GetDevMaxTransferRate(uint id, ref uint transferRate);
        uint GetDevTransferRate(uint id, ref uint transferReate);
        uint GetDevMaxLinkWidth(uint id, ref uint linkWidth);

        uint GetDevLinkWidth(uint id, ref uint linkWidth);
        /// <summary>
        /// Each firmware, FPGA and hardware revision is paired with an oldest-compatible revision,
        /// so a caller can compare the two values.
        /// </summary>
        uint GetFirmwareRev(uint id, ref uint rev);
        uint GetFirmwareOldestCompatibleRev(uint id, ref uint rev);
        uint GetFpgaRev(uint id, ref uint rev);
        uint GetFpgaOldestCompatibleRev(uint id, ref uint rev);
        uint GetHardwareRev(uint id, ref uint rev);

        uint GetHardwareOldestCompatibleRev(uint id, ref uint rev);
        uint GetHardwareCalRev(uint id, ref uint rev);
        uint GetHardwareCalOldestCompatibleRev(uint id, ref uint rev);


        ////////////////////////////////////////////////////////////////////////
        // GUI Only funcs
        ////////////////////////////////////////////////////////////////////////

        uint SetHighSensitivity(uint sessionId, bool isWide);
        /// <summary>
        /// The high sensitivity flag comes back through a ref bool named isWide.
        /// </summary>
        uint GetHighSensitivity(uint sessionId, ref bool isWide);

        /// <summary>
        /// Writes the service log to the given path. ClearServiceLog takes only the session.
        /// </summary>
        uint GetServiceLog(uint sessionId, string pathName);

        uint ClearServiceLog(uint sessionId);

        uint GetErrorCountInServiceLog(uint sessionId, ref uint count);

        /// <summary>
        /// ReadTemperature takes only the session. GetLastReadTemperature returns the value from
        /// that read, so call the read first.
        /// </summary>
        uint ReadTemperature(uint sessionId);
        uint GetLastReadTemperature(uint sessionId, ref float temperature);

        /// <summary>
        /// The active channel number is a uint, while the display channel count is an int.
        /// </summary>
        uint SetActiveChannelNumber(uint sessionId, uint channelNum);
        uint GetActiveChannelNumber(uint sessionId, ref uint channelNum);

        uint SetNumOfDisplayChannels(uint sessionId, int numChannels);
        uint GetNumOfDisplayChannels(uint sessionId, ref int numChannels);

        /// <summary>
        /// The SSST, SSLT and SOLT triples take the same four Int16 selectors. Each getter returns
        /// both the flag and a file name through ref.
        /// </summary>
        uint GetUseS1PSSSTCalibration(uint sessionId, Int16 linetypeCalMethod, Int16 connectorId, Int16 model, Int16 calstandard, ref bool useS1P, ref string strFileName);
        uint SetUseS1PSSSTCalibration(uint sessionId, Int16 linetypeCalMethod, Int16 connectorId, Int16 model, Int16 calstandard, bool useS1P, string strFileName);

        uint GetUseS1PSSLTCalibration(uint sessionId, Int16 linetypeCalMethod, Int16 connectorId, Int16 model, Int16 calstandard, ref bool useS1P, ref string strFileName);
        uint SetUseS1PSSLTCalibration(uint sessionId, Int16 linetypeCalMethod, Int16 connectorId, Int16 model, Int16 calstandard, bool useS1P, string strFileName);

        uint GetUseS1PSOLTCalibration(uint sessionId, Int16 linetypeCalMethod, Int16 connectorId, Int16 model, Int16 calstandard, ref bool useS1P, ref string strFileName);
        uint SetUseS1PSOLTCalibration(uint sessionId, Int16 linetypeCalMethod, Int16 connectorId, Int16 model, Int16 calstandard, bool useS1P, string strFileName);

        /// <summary>
        /// The sweep type is an Int16 code.
        /// </summary>
        uint SetSweepType(uint sessionId, Int16 sweepType);
        uint GetSweepType(uint sessionId, ref Int16 sweepType);

        /// <summary>
        /// The CW power cal port has its own setter. The target start and stop powers are kept per
        /// port.
        /// </summary>
        uint SetCWFrequencyPowerCalibrationPort(uint sessionId, Int16 portNumber);
        uint GetCWFrequencyPowerCalibrationPort(uint sessionId, ref Int16 portNumber);

        uint SetCWFrequencyPowerCalibrationTargetStartPower(uint sessionId, Int16 portNumber, double startPower);
        uint GetCWFrequencyPowerCalibrationTargetStartPower(uint sessionId, Int16 portNumber, ref double startPower);

        uint SetCWFrequencyPowerCalibrationTargetStopPower(uint sessionId, Int16 portNumber, double stopPower);
        uint GetCWFrequencyPowerCalibrationTargetStopPower(uint sessionId, Int16 portNumber, ref double stopPower);

        /// <summary>
        /// Perform starts the cal for one port, and the Complete and Successful queries report
        /// separately through ref bools.
        /// </summary>
        uint PerformCWFrequencyPowerCalibration(uint sessionId, Int16 portNumber);
        uint IsCWFrequencyPowerCalibrationComplete(uint sessionId, Int16 portNumber, ref bool isComplete);
        uint IsCWFrequencyPowerCalibrationSuccessful(uint sessionId, Int16 portNumber, ref bool isSuccessful);

        /// <summary>
        /// Save and recall take one path and no port.
        /// </summary>
        uint SaveCWFrequencyPowerCalibration(uint sessionId, string fileNameWithPath);
        uint RecallCWFrequencyPowerCalibration(uint sessionId, string fileNameWithPath);

        /// <summary>
        /// The instruction text comes back through a ref string.
        /// </summary>
        uint GetCWFrequencyPowerCalibrationInstructionString(uint sessionId, ref string instruction);

        /// <summary>
        /// Apply takes a bool, so the same call turns the cal on or off for one port.
        /// </summary>
        uint ApplyCWFrequencyPowerCalibration(uint sessionId, Int16 portNumber, bool applyCal);
        uint DoesSegmentedSweepPowerCalibrationExist(uint sessionId, Int16 portNumber, ref bool doesCalExist);

        /// <summary>
        /// The point count is an Int32, while the power sweep levels below are floats kept per
        /// port.
        /// </summary>
        uint SetCWFrequencyPowerSweepNumberOfPoints(uint sessionId, Int32 numPoints);
        uint GetCWFrequencyPowerSweepNumberOfPoints(uint sessionId, ref Int32 numOfPoints);

        uint SetCWFrequencyPowerSweepPortSelection(uint sessionId, Int16 portNumber);
        uint GetCWFrequencyPowerSweepPortSelection(uint sessionId, ref Int16 portNumber);

        uint SetCWFrequencyPowerSweepStartPower(uint sessionId, Int16 portNumber, float startPower);
        uint GetCWFrequencyPowerSweepStartPower(uint sessionId, Int16 portNumber, ref float startPower);

        uint SetCWFrequencyPowerSweepStopPower(uint sessionId, Int16 portNumber, float stopPower);
        uint GetCWFrequencyPowerSweepStopPower(uint sessionId, Int16 portNumber, ref float stopPower);

        uint SetCWFrequencyPowerSweepPowerOffset(uint sessionId, Int16 portNumber, float powerOffset);
        uint GetCWFrequencyPowerSweepPowerOffset(uint sessionId, Int16 portNumber, ref float powerOffset);

        uint SetCWFrequencyPowerSweepStepSize(uint sessionId, Int16 portNumber, float stepSize);
        uint GetCWFrequencyPowerSweepStepSize(uint sessionId, Int16 portNumber, ref float stepSize);

        /// <summary>
        /// Single-power mode and its level are separate settings for each port.
        /// </summary>
        uint SetCWFrequencyPowerSweepSinglePowerMode(uint sessionId, Int16 portNumber, bool singlePowerMode);
        uint GetCWFrequencyPowerSweepSinglePowerMode(uint sessionId, Int16 portNumber, ref bool singlePowerMode);

        uint SetCWFrequencyPowerSweepSinglePowerLevel(uint sessionId, Int16 portNumber, float singlePowerLevel);
        uint GetCWFrequencyPowerSweepSinglePowerLevel(uint sessionId, Int16 portNumber, ref float singlePowerLevel);

        /// <summary>
        /// Power coupling takes only a flag, with no port.
        /// </summary>
        uint CouplePortPower(uint sessionId, bool couplePortPower);
        uint AbortPowerSweepPowerCalibration(uint sessionId, Int16 portNumber);

        /// <summary>
        /// Each segmented sweep member takes a segment number and the FreqOrIndex selector, which
        /// picks which segment table is addressed.
        /// </summary>
        uint SetFrequencyOrIndexBasedSegmentedSweepCWMode(uint sessionId, Int16 segment, Int16 FreqOrIndex, bool cwMode);
        uint GetFrequencyOrIndexBasedSegmentedSweepCWMode(uint sessionId, Int16 segment, Int16 FreqOrIndex, ref bool cwMode);

        uint SetFrequencyOrIndexBasedSegmentedSweepVariableSpanType(uint sessionId, Int16 segment, Int16 FreqOrIndex, Int16 spanType);
        uint GetFrequencyOrIndexBasedSegmentedSweepVariableSpanType(uint sessionId, Int16 segment, Int16 FreqOrIndex, ref Int16 spanType);

        uint SetFrequencyOrIndexBasedSegmentedSweepFrequencyOne(uint sessionId, Int16 segment, Int16 FreqOrIndex, double f1Freq);
        uint GetFrequencyOrIndexBasedSegmentedSweepFrequencyOne(uint sessionId, Int16 segment, Int16 FreqOrIndex, ref double f1Freq);

        uint SetFrequencyOrIndexBasedSegmentedSweepFrequencyTwo(uint sessionId, Int16 segment, Int16 FreqOrIndex, double f2Freq);
        uint GetFrequencyOrIndexBasedSegmentedSweepFrequencyTwo(uint sessionId, Int16 segment, Int16 FreqOrIndex, ref double f2Freq);

        /// <summary>
        /// Points are an Int32 and averaging an Int16 for each segment.
        /// </summary>
        uint SetFrequencyOrIndexBasedSegmentedSweepNumberOfPoints(uint sessionId, Int16 segment, Int16 FreqOrIndex, Int32 numPoints);
        uint GetFrequencyOrIndexBasedSegmentedSweepNumberOfPoints(uint sessionId, Int16 segment, Int16 FreqOrIndex, ref Int32 numPoints);

        uint SetFrequencyOrIndexBasedSegmentedSweepIFBW(uint sessionId, Int16 segment, Int16 FreqOrIndex, double ifbw);
        uint GetFrequencyOrIndexBasedSegmentedSweepIFBW(uint sessionId, Int16 segment, Int16 FreqOrIndex, ref double ifbw);

        uint SetFrequencyOrIndexBasedSegmentedSweepAveraging(uint sessionId, Int16 segment, Int16 FreqOrIndex, Int16 numberofAverages);
        uint GetFrequencyOrIndexBasedSegmentedSweepAveraging(uint sessionId, Int16 segment, Int16 FreqOrIndex, ref Int16 numberofAverages);

        /// <summary>
        /// Source power is kept per segment and per port.
        /// </summary>
        uint SetFrequencyOrIndexBasedSegmentedSweepSrcPortPwr(uint sessionId, Int16 segment, Int16 FreqOrIndex, Int16 portNumber, float portPower);
        uint GetFrequencyOrIndexBasedSegmentedSweepSrcPortPwr(uint sessionId, Int16 segment, Int16 FreqOrIndex, Int16 portNumber, ref float portPower);

        /// <summary>
        /// Add takes no segment number. Delete names the segment to remove, and the query returns
        /// the count through a ref Int16.
        /// </summary>
        uint AddFrequencyOrIndexBasedSegmentedSweepSegment(uint sessionId, Int16 FreqOrIndex);
        uint DeleteFrequencyOrIndexBasedSegmentedSweepSegment(uint sessionId, Int16 FreqOrIndex, Int16 segment);
        uint QueryFrequencyOrIndexBasedSegmentedSweepNumberOfSegments(uint sessionId, Int16 FreqOrIndex, ref Int16 numSegments);
        uint ClearAllFrequencyOrIndexBasedSegmentedSweepSegments(uint sessionId, Int16 FreqOrIndex);

        /// <summary>
        /// Save and recall also take FreqOrIndex, so each table is stored in its own file.
        /// </summary>
        uint SaveFrequencyOrIndexBasedSegmentedSweepConfiguration(uint sessionId, Int16 FreqOrIndex, string fileNameWithPath);
        uint RecallFrequencyOrIndexBasedSegmentedSweepConfiguration(uint sessionId, Int16 FreqOrIndex, string fileNameWithPath);

        uint SetCalMethod(uint sessionId, Int16 calMethod);			// primary cal standard method.
        /// <summary>
        /// GetExistingCalMethod reads the method stored with the current cal, which can differ from
        /// the value set through SetCalMethod.
        /// </summary>
        uint GetCalMethod(uint sessionId, ref Int16 calMethod);
        uint GetExistingCalMethod(uint sessionId, ref Int16 calMethod);

        /// <summary>
        /// The LRLM settings are session-wide. Device and reflection types are Int16 codes, and
        /// lengths, losses and frequencies are doubles.
        /// </summary>
        uint SetLRLMReferenceImpedance(uint sessionId, double refImpedance);
        uint GetLRLMReferenceImpedance(uint sessionId, ref double refImpedance);

        uint SetLRLMReferencePlaneLocation(uint sessionId, Int16 refPlaneLocation);
        uint GetLRLMReferencePlaneLocation(uint sessionId, ref Int16 refPlaneLocation);

        /// <summary>
        /// The band count is an Int16. Band 1 and band 2 each have their own device and reflection
        /// settings.
        /// </summary>
        uint SetLRLMNumberOfBands(uint sessionId, Int16 numBands);
        uint GetLRLMNumberOfBands(uint sessionId, ref Int16 numBands);

        uint SetLRLMDevice1LineLength(uint sessionId, double lineLength);
        uint GetLRLMDevice1LineLength(uint sessionId, ref double lineLength);

        uint SetLRLMDevice1LineLoss(uint sessionId, double lineLoss);
        uint GetLRLMDevice1LineLoss(uint sessionId, ref double lineLoss);

        uint SetLRLMDevice1LineFrequency(uint sessionId, double lineFrequency);
        uint GetLRLMDevice1LineFrequency(uint sessionId, ref double lineFrequency);

        uint SetLRLMBand1Device2(uint sessionId, Int16 device2);
        uint GetLRLMBand1Device2(uint sessionId, ref Int16 device2);

        uint SetLRLMBand1Device2LineLength(uint sessionId, double lineLength);
        uint GetLRLMBand1Device2LineLength(uint sessionId, ref double lineLength);

        uint SetLRLMBand1ReflectionType(uint sessionId, Int16 reflectionType);
        uint GetLRLMBand1ReflectionType(uint sessionId, ref Int16 reflectionType);

        uint SetLRLMBand2Device3(uint sessionId, Int16 device3);
        uint GetLRLMBand2Device3(uint sessionId, ref Int16 device3);

        uint SetLRLMBand2Device4(uint sessionId, Int16 device4);
        uint GetLRLMBand2Device4(uint sessionId, ref Int16 device4);

        uint SetLRLMDevice3LineLength(uint sessionId, double lineLength);
        uint GetLRLMDevice3LineLength(uint sessionId, ref double lineLength);

        uint SetLRLMDevice3LineLoss(uint sessionId, double lineLoss);
        uint GetLRLMDevice3LineLoss(uint sessionId, ref double lineLoss);

        uint SetLRLMDevice3LineFrequency(uint sessionId, double lineFrequency);
        uint GetLRLMDevice3LineFrequency(uint sessionId, ref double lineFrequency);

        uint SetLRLMBand2Device4LineLength(uint sessionId, double lineLength);
        uint GetLRLMBand2Device4LineLength(uint sessionId, ref double lineLength);

        uint SetLRLMBand2ReflectionType(uint sessionId, Int16 reflectionType);
        uint GetLRLMBand2ReflectionType(uint sessionId, ref Int16 reflectionType);

        /// <summary>
        /// The offset length is kept per reflection type code.
        /// </summary>
        uint SetLRLMBandReflectionTypeOffsetLength(uint sessionId, Int16 reflectionType, double reflectionTypeOffsetLength);
        uint GetLRLMBandReflectionTypeOffsetLength(uint sessionId, Int16 reflectionType, ref double reflectionTypeOffsetLength);

        /// <summary>
        /// Computes the break point and returns it through ref.
        /// </summary>
        uint CalculateLRLMBandBreakPoint(uint sessionId, ref double dBreakPointFrequency);

        /// <summary>
        /// The Int16 mode chooses how the break point is entered, and the manual frequency has its
        /// own setter and getter.
        /// </summary>
        uint ChooseLRLMCalBandBreakPointEntryMode(uint sessionId, Int16 mode);
        uint SetLRLMManualBreakPointFrequency(uint sessionId, double breakPointFrequency);
        uint GetLRLMManualBreakPointFrequency(uint sessionId, ref double breakPointFrequency);

        /// <summary>
        /// Reflective devices and line or match devices are measured per Int16 port with Int16
        /// device codes.
        /// </summary>
        uint MeasureLRXReflectiveDevices(uint sessionId, Int16 portNumber, Int16 reflectiveDevice);
        uint MeasureLRXLineMatch(uint sessionId, Int16 portNumber, Int16 deviceType, Int16 device);

        /// <summary>
        /// The interpolated cal status is a flag with both a setter and a getter.
        /// </summary>
        uint SetInterpolatedCalibrationStatus(uint sessionId, bool interpolatedCalStatus);
        uint GetInterpolatedCalibrationStatus(uint sessionId, ref bool interpolatedCalStatus);

        /// <summary>
        /// The marker mode is a session-wide Int16 code, separate from the per-trace marker
        /// settings above.
        /// </summary>
        uint SetMarkerMode(uint sessionId, Int16 markerMode);
        uint GetMarkerMode(uint sessionId, ref Int16 markerMode);

        /// <summary>
        /// The instructions come back through a ref string.
        /// </summary>
        uint GetAdapterRemovalCalibrationInstructions(uint sessionId, ref string calInstructions);
        /// <summary>
        /// Takes the adapter length as a double and two full file paths.
        /// </summary>
        uint PerformAdapterRemovalCalibration(uint sessionId, double adapterElectricalLengthinps, string file1WithFullPath, string file2WithFullPath);

        uint SetAdapterRemovalCalibrationAdapterLength(uint sessionId, double adapterLength);
        uint GetAdapterRemovalCalibrationAdapterLength(uint sessionId, ref double adapterLength);

        /// <summary>
        /// The AutoCal adapter removal settings are separate from the plain adapter removal length
        /// above.
        /// </summary>
        uint SetAutoCalAdapterRemovalCalibrationAdapterPortOrientation(uint sessionId, Int16 orientation);
        uint GetAutoCalAdapterRemovalCalibrationAdapterPortOrientation(uint sessionId, ref Int16 orientation);

        uint SetAutoCalAdapterRemovalCalibrationAdapterLength(uint sessionId, double adapterLength);
        uint GetAutoCalAdapterRemovalCalibrationAdapterLength(uint sessionId, ref double adapterLength);

        /// <summary>
        /// Same poll-then-continue pattern as the other AutoCal steps.
        /// </summary>
        uint IsAutoCalReadyForAdapterRemovalCalStep(uint sessionId, ref bool areWeReady);

        uint ContinueAutoCalAfterAdapterRemovalCalStep(uint sessionId);

        uint SetAutoCalAutoSense(uint sessionId, bool autoSense);
        uint GetAutoCalAutoSense(uint sessionId, ref bool autoSense);

        /// <summary>
        /// The hold-condition RF power and minimize RF power flags each have their own setter and
        /// getter.
        /// </summary>
        uint SetHoldConditionRFPower(uint sessionId, bool bTurnOn);
        uint GetHoldConditionRFPower(uint sessionId, ref bool bTurnOn);

        uint SetMinimizeRFPowerState(uint sessionId, bool bMinimize);
        uint GetMinimizeRFPowerState(uint sessionId, ref bool bMinimize);

        /// <summary>
        /// These two flags choose the order of processing steps named in their members.
        /// </summary>
        uint SetProcessingOrderImpedanceTransformationRefPlane(uint sessionId, bool ImpedTransBeforeRefPlane);
        uint GetProcessingOrderImpedanceTransformationRefPlane(uint sessionId, ref bool ImpedTransBeforeRefPlane);

        uint SetProcessingOrderTraceMathBeforeGroupDelay(uint sessionId, bool traceMathBeforeGroupDelay);
        uint GetProcessingOrderTraceMathBeforeGroupDelay(uint sessionId, ref bool traceMathBeforeGroupDelay);

        /// <summary>
        /// The enable flag is session-wide. The resistive and reactive terms are kept per Int16
        /// port.
        /// </summary>
        uint EnableImpedanceTransformation(uint sessionId, bool enable);
        uint IsImpedanceTransformationEnabled(uint sessionId, ref bool enable);

        uint SetImpedanceTransformationResistiveTerm(uint sessionId, Int16 portNumber, double resistance);
        uint GetImpedanceTransformationResistiveTerm(uint sessionId, Int16 portNumber, ref double resistance);

        uint SetImpedanceTransformationReeactiveTerm(uint sessionId, Int16 portNumber, double reactiveTerm);
        uint GetImpedanceTransformationReeactiveTerm(uint sessionId, Int16 portNumber, ref double reactiveTerm);

        /// <summary>
        /// Returns an Int32 circuit id through ref. The Add and 4p and 2p members below take a
        /// circuit id, so a caller gets one here before adding a network.
        /// </summary>
        uint GetNextAvailableCircuitId(uint sessionId, ref Int32 circuitId);

        /// <summary>
        /// The L, C and R network forms take a port, an Int16 embed-or-de-embed code and one double
        /// value.
        /// </summary>
        uint Add2pEmbeddingDeEmbeddingLSNetwork(uint sessionId, Int32 circuitId, Int16 portNumber, Int16 emdebOrDeembed, double inductanceInnH);
        uint Add2pEmbeddingDeEmbeddingLPNetwork(uint sessionId, Int32 circuitId, Int16 portNumber, Int16 emdebOrDeembed, double inductanceInnH);

        uint Add2pEmbeddingDeEmbeddingCSNetwork(uint sessionId, Int32 circuitId, Int16 portNumber, Int16 emdebOrDeembed, double capacitanceinpF);
        uint Add2pEmbeddingDeEmbeddingCPNetwork(uint sessionId, Int32 circuitId, Int16 portNumber, Int16 emdebOrDeembed, double capacitanceinpF);

        uint Add2pEmbeddingDeEmbeddingRSNetwork(uint sessionId, Int32 circuitId, Int16 portNumber, Int16 emdebOrDeembed, double resistanceinOhms);
        uint Add2pEmbeddingDeEmbeddingRPNetwork(uint sessionId, Int32 circuitId, Int16 portNumber, Int16 emdebOrDeembed, double resistanceinOhms);

        /// <summary>
        /// The transmission line forms take no value here. Their parameters are set afterwards with
        /// the circuit id.
        /// </summary>
        uint Add2pEmbeddingDeEmbeddingTransLineNetwork(uint sessionId, Int32 circuitId, Int16 portNumber, Int16 emdebOrDeembed);

        uint Add4pEmbeddingDeEmbeddingLNetwork(uint sessionId, Int32 circuitId, Int16 portNumber, Int16 emdebOrDeembed, double inductanceinnH);
        uint Add4pEmbeddingDeEmbeddingCNetwork(uint sessionId, Int32 circuitId, Int16 portNumber, Int16 emdebOrDeembed, double capacitanceinpF);
        uint Add4pEmbeddingDeEmbeddingRNetwork(uint sessionId, Int32 circuitId, Int16 portNumber, Int16 emdebOrDeembed, double resistanceinOhms);

        /// <summary>
        /// The 4p transmission line settings are kept per circuit id. The odd and even impedance,
        /// loss and dielectric values are set separately.
        /// </summary>
        uint SetEmbeddingDeEmbedding4pTransmissionLineLength(uint sessionId, Int32 circuitId, double lengthinmm);
        uint GetEmbeddingDeEmbedding4pTransmissionLineLength(uint sessionId, Int32 circuitId, ref double lengthinmm);

        uint SetEmbeddingDeEmbedding4pTransmissionLineLossFrequency(uint sessionId, Int32 circuitId, double lossFrequencyinGHz);
        uint GetEmbeddingDeEmbedding4pTransmissionLineLossFrequency(uint sessionId, Int32 circuitId, ref double lossFrequencyinGHz);

        uint SetEmbeddingDeEmbedding4pTransmissionImpedanceOdd(uint sessionId, Int32 circuitId, double impedanceinOhms);
        uint GetEmbeddingDeEmbedding4pTransmissionImpedanceOdd(uint sessionId, Int32 circuitId, ref double impedanceinOhms);
        uint SetEmbeddingDeEmbedding4pTransmissionImpedanceEven(uint sessionId, Int32 circuitId, double impedanceinOhms);
        uint GetEmbeddingDeEmbedding4pTransmissionImpedanceEven(uint sessionId, Int32 circuitId, ref double impedanceinOhms);

        uint SetEmbeddingDeEmbedding4pTransmissionLineLossOdd(uint sessionId, Int32 circuitId, double lossindBpermm);
        uint GetEmbeddingDeEmbedding4pTransmissionLineLossOdd(uint sessionId, Int32 circuitId, ref double lossindBpermm);
        uint SetEmbeddingDeEmbedding4pTransmissionLineLossEven(uint sessionId, Int32 circuitId, double lossindBpermm);
        uint GetEmbeddingDeEmbedding4pTransmissionLineLossEven(uint sessionId, Int32 circuitId, ref double lossindBpermm);

        /// <summary>
        /// The dielectric code and its other value travel together, and the getter returns both by
        /// ref.
        /// </summary>
        uint SetEmbeddingDeEmbedding4pTransmissionLineDielectricOdd(uint sessionId, Int32 circuitId, Int16 dielectric, double dielectricOtherValue);
        uint GetEmbeddingDeEmbedding4pTransmissionLineDielectricOdd(uint sessionId, Int32 circuitId, ref Int16 dielectric, ref double dielectricOtherValue);
        uint SetEmbeddingDeEmbedding4pTransmissionLineDielectricEven(uint sessionId, Int32 circuitId, Int16 dielectric, double dielectricOtherValue);
        uint GetEmbeddingDeEmbedding4pTransmissionLineDielectricEven(uint sessionId, Int32 circuitId, ref Int16 dielectric, ref double dielectricOtherValue);

        uint Add4pEmbeddingDeEmbeddingTransLineNetwork(uint sessionId, Int32 circuitId, Int16 portNumber, Int16 emdebOrDeembed);

        /// <summary>
        /// Loads an S4P file into a circuit. The port reassignment, transmission terms and
        /// S-parameter-to-ignore setters then act on the same circuit id.
        /// </summary>
        uint LoadEmbeddingDeEmbeddingS4PFile(uint sessionId, Int32 circuitId, string s4pFileNameWithPath);
        uint ReassignEmbeddingDeEmbedding4ps4pPort(uint sessionId, Int32 circuitId, Int16 portNumber, Int16 reassignedPort);
        uint SetEmbeddingDeEmbedding4ps4pTransmissionTermsTo(uint sessionId, Int32 circuitId, Int16 transmissionTermsSetting);
        uint SetEmbeddingDeEmbedding4ps4pSParametertoIgnore(uint sessionId, Int32 circuitId, UInt32 sParamtoIgnore);

        /// <summary>
        /// The 2p transmission line impedance, length, loss and loss frequency are kept per circuit
        /// id.
        /// </summary>
        uint SetEmbeddingDeEmbedding2pTransmissionLineImpedance(uint sessionId, Int32 circuitId, double impedance);
        uint GetEmbeddingDeEmbedding2pTransmissionLineImpedance(uint sessionId, Int32 circuitId, ref double impedance);

        uint SetEmbeddingDeEmbedding2pTransmissionLineLength(uint sessionId, Int32 circuitId, double lineLength);
        uint GetEmbeddingDeEmbedding2pTransmissionLineLength(uint sessionId, Int32 circuitId, ref double lineLength);

        uint SetEmbeddingDeEmbedding2pTransmissionLineLoss(uint sessionId, Int32 circuitId, double lineLoss);
        uint GetEmbeddingDeEmbedding2pTransmissionLineLoss(uint sessionId, Int32 circuitId, ref double lineLoss);

        uint SetEmbeddingDeEmbedding2pTransmissionLineLossFrequency(uint sessionId, Int32 circuitId, double lineLossFrequency);
        uint GetEmbeddingDeEmbedding2pTransmissionLineLossFrequency(uint sessionId, Int32 circuitId, ref double lineLossFrequency);

        uint SetEmbeddingDeEmbedding2pTransmissionLineDielectricConstant(uint sessionId, Int32 circuitId, Int16 dielectric, double dielectricOtherValue);
        uint GetEmbeddingDeEmbedding2pTransmissionLineDielectricConstant(uint sessionId, Int32 circuitId, ref Int16 dielectric, ref double dielectricOtherValue);

        /// <summary>
        /// Loads an S2P file into a circuit. The swap flag then chooses the port assignment of that
        /// circuit.
        /// </summary>
        uint LoadEmbeddingDeEmbeddingS2PFile(uint sessionId, Int32 circuitId, string s2pFileNameWithPath);
        uint SetEmbeddingDeEmbeddingS2PFileSwapPortAssignment(uint sessionId, Int32 circuitId, bool swapPortAssignment);
        uint GetEmbeddingDeEmbeddingS2PFileSwapPortAssignment(uint sessionId, Int32 circuitId, ref bool swapPortAssignment);

        /// <summary>
        /// Save and recall cover the whole embedding and de-embedding setup through one path.
        /// </summary>
        uint SaveEmbeddingDeEmbedding(uint sessionId, string fileNameWithPath);
        uint RecallEmbeddingDeEmbedding(uint sessionId, string fileNameWithPath);

        /// <summary>
        /// The enable flag is session-wide and separate from adding circuits.
        /// </summary>
        uint EnableEmbeddingDeEmbedding(uint sessionId, bool enable);
        uint IsEmbeddingDeEmbeddingEnabled(uint sessionId, ref bool isEnabled);

        /// <summary>
        /// The gain compression settings are session-wide. The reference is an Int16 code, with a
        /// double manual reference and a double compression point.
        /// </summary>
        uint SetCWFrequencyGainCompressionSelfNormalization(uint sessionId, bool selfNormalization);
        uint GetCWFrequencyGainCompressionSelfNormalization(uint sessionId, ref bool selfNormalization);

        uint SetCWFrequencyGainCompressionCompressionReference(uint sessionId, Int16 compressionReference);
        uint GetCWFrequencyGainCompressionCompressionReference(uint sessionId, ref Int16 compressionReference);

        uint SetCWFrequencyGainCompressionManualCompressionReference(uint sessionId, double manualCompressionReference);
        uint GetCWFrequencyGainCompressionManualCompressionReference(uint sessionId, ref double manualCompressionReference);

        uint SetCWFrequencyGainCompressionCompressionPoint(uint sessionId, double manualCompressionPoint);
        uint GetCWFrequencyGainCompressionCompressionPoint(uint sessionId, ref double manualCompressionPoint);

        /// <summary>
        /// These three disable calls take only the session.
        /// </summary>
        uint DisableAllTriggerSignals(uint sessionId);
        uint DisableAllInputSignals(uint sessionId);
        uint DisableAllOutputSignals(uint sessionId);
        /// <summary>
        /// Assigns a line identifier to a signal and signal type, all Int16. GetSignalLineAssigment
        /// looks up by signal and returns the line and type through ref.
        /// </summary>
        uint AssignBackPlaneFrontPanelTriggerLineToSignal(uint sessionId, Int16 pxipfiLineIdentifier, Int16 signal, Int16 signalType);
        uint GetSignalLineAssigment(uint sessionId, Int16 signal, ref Int16 pxipfiLineIdentifier, ref Int16 signalType);

        /// <summary>
        /// The trigger source is an Int16 code, separate from the uint SetTriggerSource above.
        /// </summary>
        uint SetKrakatoaTriggerSource(uint sessionId, Int16 triggerSource);
        uint GetKrakatoaTriggerSource(uint sessionId, ref Int16 triggerSource);

        /// <summary>
        /// Returns the result through a ref bool. GetTriggerthatFailedValidation then reports which
        /// trigger failed through a ref Int16.
        /// </summary>
        uint ValidateTriggerConfigurationbeforeHWCommit(uint sessionId, ref bool bSuccessful);
        uint GetTriggerthatFailedValidation(uint sessionId, ref Int16 trigger);

        /// <summary>
        /// Configures one source or receiver with a CW flag, a double multiplier, an Int32 divisor
        /// and an offset. CommitChangestotheMultipleSourceSetup takes only the session, so a caller
        /// can configure several entries and then commit them together.
        /// </summary>
        uint ConfigureMultipleSourceSrcReceiver(uint sessionId, Int16 srcReceiver, bool cwMode, double multiplier, Int32 divisor, double offsetFrequency);
        uint CommitChangestotheMultipleSourceSetup(uint sessionId);

        /// <summary>
        /// The source state is an Int16 code kept per source.
        /// </summary>
        uint SetMultipleSourceInternalSourceState(uint sessionId, Int16 src, Int16 activeInactive);
        uint GetMultipleSourceInternalSourceState(uint sessionId, Int16 src, ref Int16 activeInactive);
        uint SetMultipleSourcePhaseInversion(uint sessionId, bool phaseInvert);
        uint GetMultipleSourcePhaseInversion(uint sessionId, ref bool phaseInvert);
        uint SetMultipleSourceMeasurement(uint sessionId, bool msmOn);
        uint GetMultipleSourceMeasurement(uint sessionId, ref bool msmOn);

        /// <summary>
        /// Returns every parameter of one band and source or receiver through ref, including the
        /// start and stop frequencies that the configure call does not take.
        /// </summary>
        uint GetMultipleSourceSetupBandParameters(uint sessionId, Int16 bandNumber, Int16 srcReceiver, ref double startFrequency
            , ref double stopFrequency, ref bool cwMode, ref double multiplier, ref Int32 divisor, ref double offsetFrequency);

        /// <summary>
        /// The bool selects sequential sweep configuration.
        /// </summary>
        uint SetSweepConfiguration(uint sessionId, bool sequential);
        uint GetSweepConfiguration(uint sessionId, ref bool sequential);

        /// <summary>
        /// The power meter is chosen by an Int32 device id and its COM port by an Int32 number.
        /// </summary>
        uint SetPowerMeterIDForPowerCalibration(uint sessionId, Int32 powerMeterDeviceId);
        uint SetPowerMeterCOMPortForPowerCalibration(uint sessionId, Int32 comPortNumber);

        uint GetPowerMeterDisplayString(uint sessionId, Int32 powerMeterDeviceId, ref string powerMeterIdentifierString);
        uint GetPowerMeterCOMPort(uint sessionId, Int32 powerMeterDeviceId, ref Int32 comPortNumber);

        /// <summary>
        /// Returns both the device id and the COM port of the current power meter through ref.
        /// </summary>
        uint GetCurrentPowerMeterIdComPort(uint sessionId, ref Int32 powerMeterDeviceId, ref Int32 comPortNumber);

        /// <summary>
        /// Returns the number of power meters through a ref Int32.
        /// </summary>
        uint EnumeratePowerMeters(uint sessionId, ref Int32 numPowerMeters);

        /// <summary>
        /// The frequency sweep port power is a float kept per Int16 port.
        /// </summary>
        uint SetFrequencySweepPortPower(uint sessionId, Int16 portNumber, float power);

        uint GetFrequencySweepPortPower(uint sessionId, Int16 portNumber, ref float power);

        /// <summary>
        /// The cal port and its target power each have their own setter and getter.
        /// </summary>
        uint SetFrequencySweepPowerCalPortSelection(uint sessionId, Int16 portNumber);
        uint GetFrequencySweepPowerCalPortSelection(uint sessionId, ref Int16 portNumber);

        uint SetFrequencySweepPowerCalTargetPower(uint sessionId, Int16 portNumber, float power);
        uint GetFrequencySweepPowerCalTargetPower(uint sessionId, Int16 portNumber, ref float power);

        /// <summary>
        /// Unlike the other power cal members nearby, this segmented sweep power offset has a
        /// setter and a getter split across separate lines.
        /// </summary>
        uint SetSegmentedSweepPowerCalPowerOffset(uint sessionId, Int16 portNumber, float powerOffset);

        uint GetSegmentedSweepPowerCalPowerOffset(uint sessionId, Int16 portNumber, ref float powerOffset);

        /// <summary>
        /// The instruction text comes back through a ref string.
        /// </summary>
        uint GetFrequencySweepPowerCalibrationInstructionString(uint sessionId, ref string instructionString);

        /// <summary>
        /// Perform and Abort take a port. Complete and Successful are separate ref bools, and Apply
        /// takes a bool to turn the cal on or off.
        /// </summary>
        uint PerformFrequencySweepPowerCalibration(uint sessionId, Int16 portNumber);
        uint AbortFrequencySweepPowerCalibration(uint sessionId, Int16 portNumber);
        uint IsFrequencySweepPowerCalibrationComplete(uint sessionId, Int16 portNumber, ref bool isCalComplete);
        uint IsFrequencySweepPowerCalibrationSuccessful(uint sessionId, Int16 portNumber, ref bool isCalSuccessful);
        uint ApplyFrequencySweepPowerCalibration(uint sessionId, Int16 portNumber, bool applyCal);
        uint DoesFrequencySweepPowerCalibrationExist(uint sessionId, Int16 portNumber, ref bool doesCalExist);

        /// <summary>
        /// The slope is a float kept per port, while applying it is one session-wide flag.
        /// </summary>
        uint SetFrequencySweepPortPowerSlope(uint sessionId, Int16 portNumber, float slope);
        uint GetFrequencySweepPortPowerSlope(uint sessionId, Int16 portNumber, ref float slope);
        uint ApplyFrequencySweepPortPowerSlope(uint sessionId, bool applySlope);
        uint IsFrequencySweepPortPowerSlopeApplied(uint sessionId, ref bool isSlopeApplied);

        /// <summary>
        /// The coupling flag has a matching query that returns a ref bool.
        /// </summary>
        uint CoupleFrequencySweepPowerCalibrationPortPower(uint sessionId, bool couple);
        uint IsFrequencySweepPowerCalibrationPortPowerCoupled(uint sessionId, ref bool isPowerCoupled);

        uint SaveFrequencySweepPowerCalibration(uint sessionId, string fileNameWithPath);
        uint RecallFrequencySweepPowerCalibration(uint sessionId, string fileNameWithPath);


        /// <summary>
        /// The segmented sweep power cal follows the same pattern, but its perform call is named as
        /// a setter and takes only a port.
        /// </summary>
        uint SetSegmentedSweepPowerCalPortSelection(uint sessionId, Int16 portNumber);
        uint GetSegmentedSweepPowerCalPortSelection(uint sessionId, ref Int16 portNumber);

        uint SetSegmentedSweepPowerCalTargetPower(uint sessionId, Int16 portNumber, float power);
        uint GetSegmentedSweepPowerCalTargetPower(uint sessionId, Int16 portNumber, ref float power);

        uint SetSegmentedSweepPowerCalPerformCalibration(uint sessionId, Int16 portNumber);

        uint IsSegmentedSweepPowerCalibrationComplete(uint sessionId, Int16 portNumber, ref bool isCalComplete);
        uint IsSegmentedSweepPowerCalibrationSuccessful(uint sessionId, Int16 portNumber, ref bool isCalSuccessful);

        uint ApplySegmentedSweepPowerCalibration(uint sessionId, Int16 portNumber, bool applyCal);

        /// <summary>
        /// Reports whether a CW power cal exists for the port, the counterpart of
        /// DoesSegmentedSweepPowerCalibrationExist above.
        /// </summary>
        uint DoesCWFrequencyPowerCalibrationExist(uint sessionId, Int16 portNumber, ref bool doesCalExist);

        uint SaveSegmentedSweepPowerCalibration(uint sessionId, string fileNameWithPath);
        uint RecallSegmentedSweepPowerCalibration(uint sessionId, string fileNameWithPath);

        /// <summary>
        /// Returns the power meter error as an Int16 code through ref.
        /// </summary>
        uint GetPowerMeterError(uint sessionId, ref Int16 powermeterError);

        /// <summary>
        /// Test receiver and reference receiver cals are applied and queried per port, each with
        /// its own existence check below.
        /// </summary>
        uint ApplyTestReceiverCal(uint sessionId, Int16 portNumber, bool bApply);
        uint IsTestReceiverCalApplied(uint sessionId, Int16 portNumber, ref bool bApply);

        uint ApplyReferenceReceiverCal(uint sessionId, Int16 portNumber, bool bApply);
        uint IsReferenceReceiverCalApplied(uint sessionId, Int16 portNumber, ref bool bApply);

        uint DoesTestReceiverCalExist(uint sessionId, Int16 portNumber, ref bool exists);
        uint DoesReferenceReceiverCalExist(uint sessionId, Int16 portNumber, ref bool exists);

        /// <summary>
        /// The receiver type, receiver port and driver port are Int16 settings.
        /// PerformReceiverCalibration takes only the session.
        /// </summary>
        uint SetReceiverType(uint sessionId, Int16 receiverType);
        uint GetReceiverType(uint sessionId, ref Int16 receiverType);

        uint SetReceiverPort(uint sessionId, Int16 portNumber);
        uint GetReceiverPort(uint sessionId, ref Int16 portNumber);

        uint SetDriverPort(uint sessionId, Int16 portNumber);
        uint GetDriverPort(uint sessionId, ref Int16 portNumber);

        uint PerformReceiverCalibration(uint sessionId);

        /// <summary>
        /// Save and recall take one file name.
        /// </summary>
        uint SaveReceiverCalibration(uint sessionId, string strFilename);
        uint RecallReceiverCalibration(uint sessionId, string strFileName);

        uint ApplyReceiverCalibrationToSParameters(uint sessionId, bool bApply);
        uint IsReceiverCalibrationAppliedToSParameters(uint sessionId, ref bool bApply);

        /// <summary>
        /// Takes an int wait in milliseconds and reports completion through a ref bool. The success
        /// result is a separate call.
        /// </summary>
        uint WaitForReceiverCalibrationCompletion(uint sessionId, int waittimeinmillisecs, ref bool bComplete);

        uint IsReceiverCalibrationSuccessful(uint sessionId, ref bool bStatus);

        /// <summary>
        /// The three NXN device lengths are doubles, each with its own setter and getter.
        /// </summary>
        uint SetNXNDevice1Length(uint sessionId, double DeviceLength);
        uint GetNXNDevice1Length(uint sessionId, ref double DeviceLength);

        uint SetNXNDevice2Length(uint sessionId, double DeviceLength);
        uint GetNXNDevice2Length(uint sessionId, ref double DeviceLength);

        uint SetNXNDevice3Length(uint sessionId, double DeviceLength);
        uint GetNXNDevice3Length(uint sessionId, ref double DeviceLength);

        /// <summary>
        /// The IF de-embed and sweep direction settings are bools.
        /// </summary>
        uint SetNXNIFDeEmbed(uint sessionId, bool applyIFDeEmbed);
        uint GetNXNIFDeEmbed(uint sessionId, ref bool applyIFDeEmbed);

        uint SetNXNIFSweepDirection(uint sessionId, bool bDirection);
        uint GetNXNIFSweepDirection(uint sessionId, ref bool bDirection);

        /// <summary>
        /// Each solve takes one S2P path. LoadNXNS2PFiles takes three paths at once, in the order
        /// of its parameters.
        /// </summary>
        uint SolveNXNModifiedIF(uint sessionId, string s2pFileNameWithPath);
        uint SolveNXNDevice1(uint sessionId, string s2pFileNameWithPath);
        uint SolveNXNDevice2(uint sessionId, string s2pFileNameWithPath);
        uint SolveNXNDevice3(uint sessionId, string s2pFileNameWithPath);
        uint LoadNXNIFDeEmbedS2PFile(uint sessionId, string IFDeEmbeds2pFileNameWithPath);
        uint LoadNXNS2PFiles(uint sessionId, string Dev1P2s2pFileNamePath, string Dev1P3s2pFileNamePath, string Dev2P3s2pFileNamePath);

        /// <summary>
        /// Takes an int wait time and returns the flag through ref, in the same poll form as
        /// GetSweepCompleteFlag.
        /// </summary>
        uint GetRegenerateWholeSweepCompleteFlag(uint sessionId, int waitTime, ref bool completeFlag);

        /// <summary>
        /// The serial number is written as a string.
        /// </summary>
        uint WriteSerialNum(uint sessionId, string serialNum);

        /// <summary>
        /// The hardware cal time is read one field at a time, each as a uint through ref, with the
        /// temperature as a float.
        /// </summary>
        uint GetHardwareCalYear(uint sessionId, ref uint year);
        uint GetHardwareCalMonth(uint sessionId, ref uint month);
        uint GetHardwareCalDay(uint sessionId, ref uint day);
        uint GetHardwareCalHour(uint sessionId, ref uint hour);
        uint GetHardwareCalMinute(uint sessionId, ref uint minute);
        uint GetHardwareCalSecond(uint sessionId, ref uint second);
        uint GetHardwareCalTemperatureInCelcius(uint sessionId, ref float temp);

        /// <summary>
        /// The first-use time is read one field at a time.
        /// </summary>
        uint GetFirstUseYear(uint sessionId, ref uint year);
        uint GetFirstUseMonth(uint sessionId, ref uint month);
        uint GetFirstUseDay(uint sessionId, ref uint day);
        uint GetFirstUseHour(uint sessionId, ref uint hour);
        uint GetFirstUseMinute(uint sessionId, ref uint minute);
        uint GetFirstUseSecond(uint sessionId, ref uint second);

        /// <summary>
        /// Each field setter changes one part of the first-use time. SetFirstUseTimeStamp writes
        /// all six parts in one call.
        /// </summary>
        uint SetFirstUseYear(uint sessionId, uint year);
        uint SetFirstUseMonth(uint sessionId, uint month);
        uint SetFirstUseDay(uint sessionId, uint day);
        uint SetFirstUseHour(uint sessionId, uint hour);
        uint SetFirstUseMinute(uint sessionId, uint minute);
        uint SetFirstUseSecond(uint sessionId, uint second);
        uint SetFirstUseTimeStamp(uint sessionId, uint year, uint month, uint day, uint hour, uint minute, uint second);

        /// <summary>
        /// ReadTriggerReadyFlag takes only the session. GetLastReadTriggerReady returns the flag
        /// from that read, so call the read first.
        /// </summary>
        uint ReadTriggerReadyFlag(uint sessionId);
        uint GetLastReadTriggerReady(uint sessionId, ref bool triggerReady);
        /// <summary>
        /// Both overloads return the product through out, and one also checks an Int16 port.
        /// </summary>
        uint ValidateSession(uint sessionId, Int16 portNumber, out NIVNAProduct niVNAProduct);
        uint ValidateSession(uint sessionId, out NIVNAProduct niVNAProduct);
        /// <summary>
        /// These take the string or path first and the session second, the reverse of most members.
        /// </summary>
        uint isValidString(string tmp, uint sessionId);
        uint isValidFile(string filePath, uint sessionId);

        /// <summary>
        /// The calls KBridgeCom makes in these forms: the RF cal type for cal A or B, the AutoCal
        /// port orientation and port count and its next-port step, an S-parameter response by
        /// receiver and source port, the mixed-mode and max-efficiency responses, the single sweep
        /// preparation, the channel reconfiguration, the time-domain step at T0 and a cal kit
        /// loaded under a label.
        /// </summary>
        uint SetRFCalType(uint sessionId, bool useCalB, short portNumber, uint calType);
        /// <summary>
        /// The orientation is a short code here, unlike the bool isLeft of
        /// SetAutoCalModuleOrientation.
        /// </summary>
        uint SetAutoCalPortOrientation(uint sessionId, short portNumber, short orientation);
        uint SetAutoCalNumberOfPorts(uint sessionId, short numberOfPorts);
        /// <summary>
        /// Same poll-then-continue pattern as the other AutoCal steps, here for each next port.
        /// </summary>
        uint IsAutoCalReadyForConnectionToNextPort(uint sessionId, ref bool areWeReady);
        uint ContinueAutoCalAfterNextPortConnection(uint sessionId);
        /// <summary>
        /// The receiver and source ports are uint, and bCommit is passed as in SetResponse.
        /// </summary>
        uint SetResponseXY(uint sessionId, uint traceNum, uint rcvrPort, uint srcPort, bool bCommit);
        /// <summary>
        /// The mixed-mode forms take one or two differential pairs and up to two singletons, with
        /// responseS last.
        /// </summary>
        uint SetMixedModeOneDifferentialPairResponse(uint sessionId, uint traceNum, uint pair1, uint responseS);
        uint SetMixedModeTwoDifferentialPairsResponse(uint sessionId, uint traceNum, uint pair1, uint pair2, uint responseS);
        uint SetMixedModeOneDifferentialPairOneSingletonResponse(uint sessionId, uint traceNum, uint pair1, uint singleton1, uint responseS);
        uint SetMixedModeOneDifferentialPairTwoSingletonsResponse(uint sessionId, uint traceNum, uint pair1, uint singleton1, uint singleton2, uint responseS);
        uint SetMaxEfficiencyResponse(uint sessionId, uint traceNum, uint port1, uint port2);
        /// <summary>
        /// Takes only the session.
        /// </summary>
        uint PrepareForSingleSweep(uint sessionId);
        /// <summary>
        /// ResetChannelReconfigData, SetChannelReconfigData and PerformChannelReconfig take the
        /// session in that sequence, and GetChannelReconfigCompleteFlag is then polled with an int
        /// wait time.
        /// </summary>
        uint ResetChannelReconfigData(uint sessionId);
        /// <summary>
        /// oldDeviceId is a string, unlike the uint device ids used elsewhere, and numChannels is
        /// an int.
        /// </summary>
        uint SetChannelReconfigData(uint sessionId, string oldDeviceId, int numChannels);
        uint PerformChannelReconfig(uint sessionId);
        uint GetChannelReconfigCompleteFlag(uint sessionId, int waitTime, ref bool complete);
        /// <summary>
        /// Carries bCompute like the other time-domain range setters.
        /// </summary>
        uint SetTimeDomainRangeStartStepAtT0(uint sessionId, uint traceNum, bool startStepAtT0, bool bCompute);
        /// <summary>
        /// This overload names the kit by a label instead of a connector id and adds a line type
        /// and a cal method.
        /// </summary>
        uint LoadCalKit(uint sessionId, string strFilename, string strLabel, uint fileType, uint lineType, uint calMethod);
    }
}
