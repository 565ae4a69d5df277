/*
 * Exposes instrument session operations as calls that return a uint error code, where 0 means
 * success. The operations cover saving and recalling trace data, setup and calibration files,
 * presetting, self-test, reading configuration strings, and marker settings. Each public method
 * follows one pattern. It validates the session, and for file operations the path as well, through
 * isValidString or isValidFile. It then converts the caller's numeric trace, marker or type
 * argument into a middle-tier enum and acts on the object reached through SessionList[sessionId].
 * Anything thrown is turned into the returned code by HandleException. Many state-changing calls
 * send SendCommit from a finally block, so the commit goes out whether or not the change threw.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace AC_BridgeLayer
{
    //Refer Bridge Layer Design Specification for ErrorCodes
    public partial class BridgeClass : IBridgeClass
    {
        #region IBridgeClass Members

        #region ApplicationManager
        #region IBridgeClass Members

        /// <summary>
        /// Writes one trace's formatted data to filePath. The path is checked only for form through
        /// isValidString, not for existence, so a file that does not exist yet is accepted.
        /// traceNum must map through HelperFunctions.ValidateProperTraceNum; an unmapped number
        /// throws a VNAArgumentException, which the outer catch turns into an error code. The
        /// second argument of the trace save is fixed at false, and memoryTrace is passed through.
        /// No commit is sent afterwards.
        /// </summary>
        public uint SaveTraceFormattedData(uint sessionId,
            uint traceNum,
            String filePath,
            bool memoryTrace)
        {
            // Stays 0 unless validation or HandleException overwrites it. When validation fails,
            // its nonzero code is returned and the session is never touched.
            uint errorcode = 0;
            try
            {
                errorcode = isValidString(filePath, sessionId);
                if (errorcode == 0x00)
                {
                    // The initial enum value only satisfies the ref parameter;
                    // ValidateProperTraceNum overwrites it when it returns true, and only then is
                    // it used.
                    MTEnum.TraceEnum mtTraceEnum = new MTEnum.TraceEnum();
                    if (HelperFunctions.ValidateProperTraceNum(traceNum, ref mtTraceEnum) == true)
                    {
                        SessionList[sessionId].TraceCollection[mtTraceEnum].SaveTraceFormattedData(filePath, false, memoryTrace);
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }
                }
            }
            catch (Exception e)
            {
                // HandleException converts anything thrown into the uint returned to the caller.
                // That includes the VNAArgumentException above and any failure inside the trace
                // save.
                errorcode = this.HandleException(e);
            }

            // The result is 0 on success. Otherwise it is the validation code (the session code,
            // or 1008 for a bad path) or the code produced by HandleException.
            return errorcode;
        }

        /// <summary>
        /// Same flow as SaveTraceFormattedData: path form check, trace number mapping through
        /// ValidateProperTraceNum, no commit. The only difference is that it calls
        /// SaveTraceUnFormattedData on the selected trace, again with a fixed false second argument
        /// and memoryTrace passed through.
        /// </summary>
        public uint SaveTraceUnformattedData(uint sessionId,
            uint traceNum,
            String filePath,
            bool memoryTrace)
        {
            uint errorcode = 0;
            try
            {
                errorcode = isValidString(filePath, sessionId);
                if (errorcode == 0x00)
                {
                    MTEnum.TraceEnum mtTraceEnum = new MTEnum.TraceEnum();
                    if (HelperFunctions.ValidateProperTraceNum(traceNum, ref mtTraceEnum) == true)
                    {
                        SessionList[sessionId].TraceCollection[mtTraceEnum].SaveTraceUnFormattedData(filePath, false, memoryTrace);
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }

                }
            }
            catch (Exception e)
            {
                errorcode = this.HandleException(e);
            }

            return errorcode;
        }

        /// <summary>
        /// Loads an SxP file into the session's TRApp. Unlike the save methods, the path goes
        /// through isValidFile, so a missing file returns 1021 before anything else happens. type
        /// is mapped to MTEnum.SXPFileType by ConversionFunctions.GetAppropriateSXPFileType. An
        /// unmapped value throws with the message "Out of range." instead of the "Invalid range."
        /// used by the trace checks.
        /// </summary>
        public uint RecallSxPFile(uint sessionId, String filePath, uint type)
        {
            uint errorcode = 0;
            try
            {
                errorcode = isValidFile(filePath, sessionId);
                if (errorcode == 0x00)
                {
                    MTEnum.SXPFileType sxptype = new MTEnum.SXPFileType();
                    if (ConversionFunctions.GetAppropriateSXPFileType(type, ref sxptype))
                    {
                        try
                        {
                            SessionList[sessionId].TRApp.RecallSXPFile(filePath, sxptype);
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        finally
                        {
                            // The finally sends SendCommit whether RecallSXPFile returned or
                            // threw. An exception rethrown from the inner catch then reaches the
                            // outer catch, so the caller gets an error code after the commit has
                            // already gone out.
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Out of range.", "Genrange."); 
                    }

                }
            }
            catch (Exception e)
            {
                errorcode = this.HandleException(e);
            }

            return errorcode;
        }

        /// <summary>
        /// Recalls formatted data into whichever trace is active on the session when the call runs.
        /// No trace number is taken or validated, so the target depends on the session's current
        /// active trace. The path must name an existing file (isValidFile), and intoMemory is
        /// passed through unchanged.
        /// </summary>
        public uint RecallFormattedDataIntoActiveTrace(uint sessionId,
            String filePath,
            bool intoMemory)
        {
            uint errorcode = 0;
            try
            {
                // isValidFile already calls ValidateSession through isValidString, so an invalid
                // session is reported before the path or existence checks.
                errorcode = isValidFile(filePath, sessionId);
                if (errorcode == 0x00)
                {
                    try
                    {
                        SessionList[sessionId].ActiveTrace.RecallFormattedData(filePath, intoMemory);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        // The commit is sent even if RecallFormattedData threw; the exception is
                        // still reported through the outer catch.
                        SessionList[sessionId].SendCommit();
                    }

                }
            }
            catch (Exception e)
            {
                errorcode = this.HandleException(e);
            }

            return errorcode;
        }

        /// <summary>
        /// Unformatted counterpart of RecallFormattedDataIntoActiveTrace. It targets the active
        /// trace, requires an existing file, passes intoMemory through and commits in finally.
        /// </summary>
        public uint RecallUnformattedDataIntoActiveTrace(uint sessionId,
            String filePath,
            bool intoMemory)
        {
            uint errorcode = 0;
            try
            {
                errorcode = isValidFile(filePath, sessionId);
                if (errorcode == 0x00)
                {
                    try
                    {
                        SessionList[sessionId].ActiveTrace.RecallUnformattedData(filePath, intoMemory);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception e)
            {
                errorcode = this.HandleException(e);
            }

            return errorcode;
        }

        /// <summary>
        /// Like RecallFormattedDataIntoActiveTrace, but targets the trace selected by traceNum. The
        /// path is checked first, existence included, and the trace number second. For example, a
        /// missing file with an out-of-range traceNum returns 1021 and never reaches
        /// ValidateProperTraceNum.
        /// </summary>
        public uint RecallFormattedData(uint sessionId,
            uint traceNum,
            String filePath,
            bool intoMemory)
        {
            uint errorcode = 0;

            try
            {
                errorcode = isValidFile(filePath, sessionId);
                if (errorcode == 0x00)
                {
                    MTEnum.TraceEnum mtTraceEnum = new MTEnum.TraceEnum();
                    if (HelperFunctions.ValidateProperTraceNum(traceNum, ref mtTraceEnum) == true)
                    {
                        try
                        {
                            SessionList[sessionId].TraceCollection[mtTraceEnum].RecallFormattedData(filePath, intoMemory);
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        finally
                        {
                            // Runs only after a valid trace was chosen; a rejected traceNum throws
                            // before this try block, so no commit is sent in that case.
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }

                }
            }
            catch (Exception e)
            {
                errorcode = this.HandleException(e);
            }
            return errorcode;

        }


        /// <summary>
        /// Unformatted counterpart of RecallFormattedData. It checks in the same order: session,
        /// then path and existence, then trace number. It then calls RecallUnformattedData on the
        /// selected trace and commits in finally.
        /// </summary>
        public uint RecallUnformattedData(uint sessionId,
            uint traceNum,
            String filePath,
            bool intoMemory)
        {
            uint errorcode = 0;
            try
            {
                errorcode = isValidFile(filePath, sessionId);
                if (errorcode == 0x00)
                {
                    MTEnum.TraceEnum mtTraceEnum = new MTEnum.TraceEnum();
                    if (HelperFunctions.ValidateProperTraceNum(traceNum, ref mtTraceEnum) == true)
                    {
                        try
                        {
                            SessionList[sessionId].TraceCollection[mtTraceEnum].RecallUnformattedData(filePath, intoMemory);
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }
                }
            }
            catch (Exception e)
            {
                errorcode = this.HandleException(e);
            }

            return errorcode;
        }

        /// <summary>
        /// Returns the first failing check as an error code. That is ValidateSession's code if the
        /// session is bad; otherwise 1008 when the trimmed path is empty or fails IsValidFilename;
        /// otherwise 0. The session is checked first, so an invalid session with an empty path
        /// reports the session error, not 1008. tmp must not be null: Trim would throw, and that
        /// exception is not caught here, so it reaches the calling method's catch.
        /// </summary>
        public uint isValidString(string tmp, uint sessionId)
        {
            uint errorCode = 0;
            errorCode = ValidateSession(sessionId);
            if (errorCode == 0x00)
            {
                string tempstr;
                // Trimming applies only to these checks; callers still pass the original,
                // untrimmed string on to the save or recall.
                tempstr = tmp.Trim();
                // Both conditions catch the same case. A string of only whitespace, such as three
                // spaces, trims to length 0 and yields 1008.
                if (tempstr.Length == 0x00 || tempstr == "")
                {
                    errorCode = 1008;
                }
                else if (!(IsValidFilename(tempstr)))
                {
                    errorCode = 1008;
                }
            }
            return errorCode;
        }

        /// <summary>
        /// Accepts testName only if it passes three checks in sequence. It must contain no
        /// character from Path.GetInvalidPathChars, Path.GetFullPath must resolve it, and a
        /// FileInfo must be constructible from it. Each later check runs only if the earlier ones
        /// passed. Any exception from the framework calls is swallowed and becomes false. Nothing
        /// is read from or written to disk: the GetFullPath result and the FileInfo are discarded,
        /// and only whether they threw matters.
        /// </summary>
        private bool IsValidFilename(string testName)
        {
            bool result = true;
            // IndexOfAny returns -1 when none of the characters occur. Any index of 0 or more
            // means an invalid character was found.
            if (testName.IndexOfAny(Path.GetInvalidPathChars()) >= 0x00)
            {
                result = false;
            }
            if (result)
            {
                try
                {
                    Path.GetFullPath(testName);
                }
                catch
                {
                    result = false;
                }
                try
                {
                    if (result)
                    {
                        // The constructed FileInfo is not kept; the constructor is called only so
                        // that a rejected path surfaces as an exception.
                        new FileInfo(testName);
                    }
                }
                catch
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Adds an existence check on top of isValidString and returns 1021 when File.Exists is
        /// false. The recall methods use it because they need a file to read. File.Exists also
        /// returns false for a directory path or an inaccessible file, which likewise reports as
        /// 1021.
        /// </summary>
        public uint isValidFile(string filePath, uint sessionId)
        {
            uint errorCode = 0;
            errorCode = isValidString(filePath, sessionId);
            if (errorCode == 0x00)
            {
                // The existence test uses the untrimmed filePath, while the name checks used the
                // trimmed copy. A path with surrounding spaces is therefore looked up with those
                // spaces included.
                if (!(File.Exists(filePath)))
                {
                    errorCode = 1021;
                }
            }
            return errorCode;
        }


        /// <summary>
        /// Recalls setup and calibration through the session object itself rather than through
        /// ActiveChannel, after the existing-file check. The inner catch has no finally, so no
        /// SendCommit follows this recall.
        /// </summary>
        public uint RecallSetupAndCal(uint sessionId,
            string filePath)
        {
            uint errorCode = 0;
            try
            {
                errorCode = isValidFile(filePath, sessionId);
                if (errorCode == 0x00)
                {
                    try
                    {
                        SessionList[sessionId].RecallSetupAndCal(filePath);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        /// <summary>
        /// Recalls a channel setup into the session's active channel. The channel affected is
        /// whichever is active at call time. SendCommit follows in a finally, whether or not the
        /// recall threw.
        /// </summary>
        public uint RecallSetup(uint sessionId,
            string filePath)
        {
            uint errorCode = 0;
            try
            {
                errorCode = isValidFile(filePath, sessionId);
                if (errorCode == 0x00)
                {
                    try
                    {
                        SessionList[sessionId].ActiveChannel.RecallChannelSetup(filePath);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Saves the active channel's setup and calibration to filePath. Only the path's form is
        /// checked, so the target file need not exist. The commit in finally is sent even if the
        /// save throws.
        /// </summary>
        public uint SaveSetupAndCal(uint sessionId,
            string filePath)
        {
            uint errorCode = 0;
            try
            {
                errorCode = isValidString(filePath, sessionId);
                if (errorCode == 0x00)
                {
                    try
                    {
                        SessionList[sessionId].ActiveChannel.SaveChannelSetupAndCal(filePath);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Saves only the active channel's setup. It has no inner try/finally, so an exception goes
        /// straight to the outer catch and no SendCommit is issued.
        /// </summary>
        public uint SaveSetup(uint sessionId,
            string filePath)
        {
            uint errorCode = 0;
            try
            {
                errorCode = isValidString(filePath, sessionId);
                if (errorCode == 0x00)
                {
                    SessionList[sessionId].ActiveChannel.SaveChannelSetup(filePath);
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        /// <summary>
        /// Presets the instrument through SystemControl after checking only the session; no file or
        /// argument validation applies.
        /// </summary>
        public uint Preset(uint sessionId)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0x00)
                {
                    try
                    {
                        SessionList[sessionId].SystemControl.Preset();
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        // Uses the session's SendCommitAndWaitNoMoreActionPending instead of plain
                        // SendCommit. It runs in finally, so it is called even when Preset threw.
                        SessionList[sessionId].SendCommitAndWaitNoMoreActionPending();
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Runs the trigger self-test through the session. selfTestResult receives whether it
        /// passed; the return value is the error code.
        /// </summary>
        public uint PerformSelfTest(uint sessionId,
            ref bool selfTestResult)
        {
            // selfTestResult keeps the caller's value when the session check fails or the
            // self-test throws. Only a zero error code shows that it was written.
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    try
                    {

                        selfTestResult = SessionList[sessionId].PerformTriggerSelftest();
                    }
                    catch (Exception e)
                    {

                        throw e;
                    }

                }

                

            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        /// <summary>
        /// Builds a comma-separated description in a fixed order. It starts with a model prefix
        /// chosen from the session's product and configuration flags, followed by low and high
        /// source frequency, minimum, default and maximum source power, and the serial number. The
        /// product comes from the ValidateSession overload with an out argument, so it is known
        /// only after a successful session check.
        /// </summary>
        public uint GetInstrumentInformation(uint sessionId, ref string instrumentInfo)
        {
            uint errorCode = 0;
            // Replaced by ValidateSession's out argument before any branch reads it.
            NIVNAProduct product = NIVNAProduct.Unassigned;
            try
            {

                errorCode = ValidateSession(sessionId, out product);
                if (errorCode == 0)
                {
                    

                    AC_MiddleTierPublic.ISystemConfiguration configuration = SessionList[sessionId].SystemControl.Configuration;

                    // Both frequencies are divided by 1e9 before formatting. For example, a
                    // LowSrcFreq of 300000 becomes 0.0003 and a HighSrcFreq of 6000000000 becomes
                    // 6. The three powers are copied as floats with no scaling.
                    double low = (configuration.LowSrcFreq / 1e9);
                    double highSrcFreq = ((configuration.HighSrcFreq) / 1e9);


                    float minSrcPower = (configuration.MinSrcPower);
                    float defaultSrcPower = (configuration.DfltSrcPower);
                    float maxSrcPower = (configuration.MaxSrcPower);

                    string serialNum = SessionList[sessionId].SystemControl.Configuration.SerialNum;



                    // The first branch compares against the enum's default value, which is its
                    // zero member. Each later branch matches one named product. If product matches
                    // no branch, instrumentInfo keeps whatever the caller passed, and the error
                    // code is still 0.
                    if (product == default(NIVNAProduct))
                    {
                        instrumentInfo = "NI PXIe-5630," + low + "," + highSrcFreq + "," + minSrcPower + "," + defaultSrcPower + "," + maxSrcPower + "," + serialNum;

                    }
                    else if (product == NIVNAProduct.Krakatoa)
                    {


                        // This product has two model prefixes, and IsExternalPortsTestSetOn
                        // decides which one is written.
                        if (configuration.IsExternalPortsTestSetOn == true)
                        {
                            instrumentInfo = "MS46524A,";
                        }
                        else
                        {
                            instrumentInfo = "MS46522A,";
                        }
                        // Each prefix already ends in a comma, so appending low directly gives the
                        // same field order as the first branch.
                        instrumentInfo = instrumentInfo + low + "," + highSrcFreq + "," + minSrcPower + "," + defaultSrcPower + "," + maxSrcPower + "," + serialNum;

                    }
                    else if (product == NIVNAProduct.KittyHawk)
                    {

                        // IsKitty1U selects between the two prefixes for this product.
                        if (configuration.IsKitty1U == true)
                        {
                            instrumentInfo = "MS46122A,";

                        }
                        else
                        {
                            instrumentInfo = "MS46322A,";
                        }
                        instrumentInfo = instrumentInfo + low + "," + highSrcFreq + "," + minSrcPower + "," + defaultSrcPower + "," + maxSrcPower + "," + serialNum;
                    }
                    else if (product == NIVNAProduct.ONEPort)
                    {
                        // This product has a single prefix with no configuration flag, so it is
                        // written inline like the first branch.
                        instrumentInfo = "MS46121A," + low + "," + highSrcFreq + "," + minSrcPower + "," + defaultSrcPower + "," + maxSrcPower + "," + serialNum;
                    }

                }


            }
            catch (Exception e)
            {

                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Copies Configuration.VersionNumber into version after the session check. When the check
        /// fails or the read throws, version is not written and only the error code reports that.
        /// </summary>
        public uint GetSoftwareVersion(uint sessionId, ref string version)
        {
            uint errorCode = 0;
            try
            {

                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {

                    version = SessionList[sessionId].SystemControl.Configuration.VersionNumber;
                }


            }
            catch (Exception e)
            {

                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Same as GetSoftwareVersion, but reads Configuration.DSPVersionNumber; version is written
        /// only when the session check succeeds.
        /// </summary>
        public uint GetDspVersion(uint sessionId, ref string version)
        {
            uint errorCode = 0;
            try
            {

                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {

                    version = SessionList[sessionId].SystemControl.Configuration.DSPVersionNumber;
                }


            }
            catch (Exception e)
            {

                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Copies the configuration's OptionStr unchanged into options. options is left alone when
        /// the session check fails.
        /// </summary>
        public uint GetInstrumentOptions(uint sessionId, ref string options)
        {
            uint errorCode = 0;
            try
            {

                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {

                    options = SessionList[sessionId].SystemControl.Configuration.OptionStr;

                }


            }
            catch (Exception e)
            {

                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        public uint IsOptionAvailable(uint sessionId, ushort optionNum, ref bool isAvailable)
        {
            uint errorCode = 0;
            try
            {

                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {


                    isAvailable = false;


                }

            }
            catch (Exception e)
            {

                errorCode = this.HandleException(e);
            }
            return errorCode;
        }
        #endregion
        #endregion //IApplicationManager

        #region Marker

        /// <summary>
        /// Switches on every marker of one trace with a single SetAllMarkerOnOrOff call on the
        /// trace's MarkerCollection. All marker methods convert traceNum with
        /// ConversionFunctions.GetAppropriateTraceNumEnum. The save and recall methods use
        /// HelperFunctions.ValidateProperTraceNum instead.
        /// </summary>
        public uint TurnAllMarkersOn(uint sessionId,
            uint traceNum)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    MTEnum.TraceEnum trace = new MTEnum.TraceEnum();

                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace))
                    {
                        try
                        {
                            sessionList[sessionId].TraceCollection[trace].MarkerCollection.SetAllMarkerOnOrOff(true);
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        finally
                        {
                            // The commit is sent after a valid trace was found, whether or not
                            // switching the markers threw.
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }
                }

            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Mirror of TurnAllMarkersOn: it passes false to SetAllMarkerOnOrOff for the selected
        /// trace and commits in finally.
        /// </summary>
        public uint TurnAllMarkersOff(uint sessionId,
            uint traceNum)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    MTEnum.TraceEnum trace = new MTEnum.TraceEnum();

                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace))
                    {
                        try
                        {
                            sessionList[sessionId].TraceCollection[trace].MarkerCollection.SetAllMarkerOnOrOff(false);
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }

                }

            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Switches one marker on or off through its IsOn property. Both conversions are joined
        /// with &amp;&amp;, so when traceNum fails the marker number is never converted. Either
        /// failure throws the same "Invalid range." exception, so the error code does not tell
        /// which argument was rejected.
        /// </summary>
        public uint SetMarkerOnOff(uint sessionId,
            uint traceNum,
            uint markerNum,
            bool onOff)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    MTEnum.TraceEnum trace = new MTEnum.TraceEnum();
                    MTEnum.MarkerEnum marker = new MTEnum.MarkerEnum();
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace) && ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref marker))
                    {
                        try
                        {
                            sessionList[sessionId].TraceCollection[trace].MarkerCollection[marker].IsOn = onOff;
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }
                }

            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }


        /// <summary>
        /// Read path with no inner try and no commit. onOff is written only when both numbers
        /// convert and the IsOn read succeeds.
        /// </summary>
        public uint GetMarkerOnOff(uint sessionId, uint traceNum, uint markerNum, ref bool onOff)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    MTEnum.TraceEnum trace = new MTEnum.TraceEnum();
                    MTEnum.MarkerEnum marker = new MTEnum.MarkerEnum();
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace) && ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref marker))
                    {
                        onOff = sessionList[sessionId].TraceCollection[trace].MarkerCollection[marker].IsOn;
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }

                }

            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        public uint SetMarkerValue(uint sessionId,
            uint traceNum,
            uint markerNum,
            double val)
        {
            return 1004;
        }



        /// <summary>
        /// Returns the selected marker's UpperMarkerValue in val. Although it only reads, it
        /// follows the setter pattern and sends a commit in finally, whether or not the read threw.
        /// </summary>
        public uint GetMarkerValue(uint sessionId,
            uint traceNum,
            uint markerNum,
            ref double val)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    MTEnum.TraceEnum trace = new MTEnum.TraceEnum();
                    MTEnum.MarkerEnum marker = new MTEnum.MarkerEnum();
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace) && ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref marker))
                    {
                        try
                        {
                            val = sessionList[sessionId].TraceCollection[trace].MarkerCollection[marker].UpperMarkerValue;
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }

                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Assigns val to the marker's MarkerPosition as given, with no unit scaling here, unlike
        /// the 1e9 division in GetInstrumentInformation. No range check happens in this method. An
        /// exception from the MarkerPosition setter becomes the returned error code, and the commit
        /// is still sent.
        /// </summary>
        public uint SetMarkerFrequency(uint sessionId,
        uint traceNum,
        uint markerNum,
        double val)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    MTEnum.TraceEnum trace = new MTEnum.TraceEnum();
                    MTEnum.MarkerEnum marker = new MTEnum.MarkerEnum();
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace) && ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref marker))
                    {
                        try
                        {
                            sessionList[sessionId].TraceCollection[trace].MarkerCollection[marker].MarkerPosition = val;
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }

                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }


        /// <summary>
        /// Reads MarkerPosition back without conversion, so a value set through SetMarkerFrequency
        /// comes back in the same units. No commit is sent on this read path.
        /// </summary>
        public uint GetMarkerFrequency(uint sessionId,
            uint traceNum,
            uint markerNum,
            ref double val)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    MTEnum.TraceEnum trace = new MTEnum.TraceEnum();
                    MTEnum.MarkerEnum marker = new MTEnum.MarkerEnum();
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace) && ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref marker))
                    {
                        val = sessionList[sessionId].TraceCollection[trace].MarkerCollection[marker].MarkerPosition;
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }
                }

            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Coupling is set on the MarkerController entry for the channel that is active when the
        /// call runs. There is no trace or channel argument, so changing the active channel
        /// beforehand changes which channel is affected.
        /// </summary>
        public uint SetCoupleMarkerMode(uint sessionId,
            bool coupleOrNot)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    try
                    {
                        // The active channel is read inside the inner try, so a failure reading it
                        // still leads to the commit in finally.
                        MTEnum.ChannelEnum channel = SessionList[sessionId].SystemControl.ChannelCollection.ActiveChannelNumber;
                        SessionList[sessionId].SystemControl.MarkerController[channel].Couple = coupleOrNot;

                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Reads Couple from the MarkerController entry of the currently active channel, the same
        /// lookup SetCoupleMarkerMode uses. It sends no commit.
        /// </summary>
        public uint GetCoupleMarkerMode(uint sessionId, ref bool coupleOrNot)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {

                    MTEnum.ChannelEnum channel = SessionList[sessionId].SystemControl.ChannelCollection.ActiveChannelNumber;
                    coupleOrNot = SessionList[sessionId].SystemControl.MarkerController[channel].Couple;

                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Sets the MarkerSearch.Tracking flag of one marker on one trace after both numbers
        /// convert, then commits in finally.
        /// </summary>
        public uint SetMarkerTrackingMode(uint sessionId,
        uint traceNum,
        uint markerNum,
        bool trackingMode)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    MTEnum.TraceEnum trace = new MTEnum.TraceEnum();
                    MTEnum.MarkerEnum marker = new MTEnum.MarkerEnum();
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace) && ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref marker))
                    {
                        try
                        {
                            SessionList[sessionId].TraceCollection[trace].MarkerCollection[marker].MarkerSearch.Tracking = trackingMode;
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }

                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Reads MarkerSearch.Tracking for the selected marker. trackingMode is left unchanged if
        /// either conversion fails or the read throws.
        /// </summary>
        public uint GetMarkerTrackingMode(uint sessionId,
            uint traceNum,
            uint markerNum,
            ref bool trackingMode)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    MTEnum.TraceEnum trace = new MTEnum.TraceEnum();
                    MTEnum.MarkerEnum marker = new MTEnum.MarkerEnum();
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace) && ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref marker))
                    {

                        trackingMode = sessionList[sessionId].TraceCollection[trace].MarkerCollection[marker].MarkerSearch.Tracking;

                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }

                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Three conversions must succeed in order: trace, then marker, then type to
        /// MTEnum.MarkerSearchType. The &amp;&amp; chain stops at the first failure, and every
        /// failure throws the same exception. Only after all three succeed is SearchType assigned
        /// and the commit sent.
        /// </summary>
        public uint SetMarkerSearchType(uint sessionId,
            uint traceNum,
            uint markerNum,
            uint type)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    MTEnum.TraceEnum trace = new MTEnum.TraceEnum();
                    MTEnum.MarkerEnum marker = new MTEnum.MarkerEnum();
                    MTEnum.MarkerSearchType markersearchtype = new MTEnum.MarkerSearchType();
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace) &&
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref marker) &&
                        ConversionFunctions.GetAppropriateMarkerSearchType(type, ref markersearchtype))
                    {
                        try
                        {
                            SessionList[sessionId].TraceCollection[trace].MarkerCollection[marker].MarkerSearch.SearchType = markersearchtype;
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }

                }

            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Unlike the setter, no type conversion is needed up front. The stored
        /// MTEnum.MarkerSearchType is turned back into a number with
        /// ConversionFunctions.ConvertMTMarkerSearchTypeToInt before being written to type.
        /// </summary>
        public uint GetMarkerSearchType(uint sessionId,
            uint traceNum,
            uint markerNum,
            ref uint type)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    MTEnum.TraceEnum trace = new MTEnum.TraceEnum();
                    MTEnum.MarkerEnum marker = new MTEnum.MarkerEnum();

                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace) &&
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref marker))
                    {

                        type = ConversionFunctions.ConvertMTMarkerSearchTypeToInt(sessionList[sessionId].TraceCollection[trace].MarkerCollection[marker].MarkerSearch.SearchType);

                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }

                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// The search range belongs to the trace's MarkerCollection, not to a single marker, so
        /// only traceNum is converted and no marker number is taken. Setting ApplySearchRange is
        /// followed by a commit in finally.
        /// </summary>
        public uint SetMarkerSearchRangeOnOff(uint sessionId,
            uint traceNum,
            bool onOff)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    MTEnum.TraceEnum trace = new MTEnum.TraceEnum();
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace))
                    {
                        try
                        {
                            SessionList[sessionId].TraceCollection[trace].MarkerCollection.SearchRange.ApplySearchRange = onOff;
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }

                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Reads ApplySearchRange from the selected trace's MarkerCollection.SearchRange. It does
        /// not commit.
        /// </summary>
        public uint GetMarkerSearchRangeOnOff(uint sessionId,
            uint traceNum,
            ref bool onOff)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    MTEnum.TraceEnum trace = new MTEnum.TraceEnum();
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace))
                    {
                        onOff = sessionList[sessionId].TraceCollection[trace].MarkerCollection.SearchRange.ApplySearchRange;
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }

                }

            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Sets the search range StartPosition for the selected trace, passing val unchanged and
        /// committing in finally. Setting the start does not change ApplySearchRange, which
        /// SetMarkerSearchRangeOnOff sets.
        /// </summary>
        public uint SetMarkerSearchRangeStart(uint sessionId,
            uint traceNum,
            double val)
        {
            uint errorCode = 0;
            try
            {
                errorCode = ValidateSession(sessionId);
                if (errorCode == 0)
                {
                    MTEnum.TraceEnum trace = new MTEnum.TraceEnum();
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace))
                    {
                        try
                        {
                            SessionList[sessionId].TraceCollection[trace].MarkerCollection.SearchRange.StartPosition = val;
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.E_Invalid, "Invalid range.", "Invalid"); 
                    }

                }

            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        #endregion //Marker

        #endregion
    }
}
