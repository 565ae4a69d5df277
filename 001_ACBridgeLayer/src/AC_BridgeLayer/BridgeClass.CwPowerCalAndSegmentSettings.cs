/*
 * Exposes calibration-kit handling, sweep-type selection, power sweep power calibration and
 * segmented sweep settings as status-returning calls on BridgeClass, each keyed by a session id.
 * The calkit and sweep-type methods validate the session themselves, map numeric ids to
 * middle-tier enums through ConversionFunctions, and act on the session's TRApp object graph. The
 * power calibration and segmented sweep methods delegate to the PowerSweepPowerCal and
 * SegmentedSweep singletons, passing this bridge, the session object and its id, then send a
 * commit on that session in a finally block whenever the id is present in SessionList. Each method
 * catches exceptions and turns them into a status code through HandleException instead of letting
 * them reach the caller.
 */
namespace AC_BridgeLayer
{
	#region using
	using AC_MiddleTierPublic;
	using AC_MiddleTierPublic;
	using AC_MiddleTierPublic.PostProcessing.Calibration;
	using AC_MiddleTierPublic.VNAException;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Net.Sockets;
	using System.Runtime;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Runtime.Versioning;
	using System.Security.Permissions;
	using System.Security.Principal;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using DriverWrapper_Vesuvius;
	#endregion
	
	public partial class BridgeClass : IBridgeClass
									  
	{
    #region User-Defined Calkits

        /// <summary>
        /// Load a Calkit from file
        /// </summary>
        /// <param name="sessionId"> Session Id </param>
        /// <param name="strFileNameWithPath">Calkit file name with path for single file read </param>
        /// <param name="fileType">single calkit or entire directory of calkit</param>
        /// <param name = "ConnectorId">Connector id from native instrument </param>
        /// <returns>
        /// VI_FAIL – indicates failure 
        /// VI_SUCCESS – operation is success
        /// </returns>
        public UInt32 LoadCalKit(UInt32 sessionId, String strFileNameWithPath, UInt32 fileType, UInt32 ConnectorId)
        {
            // ValidateSession yields 0 for a usable session; any other value skips the whole body
            // and is returned to the caller unchanged.
            UInt32 hr = ValidateSession(sessionId);
            // Default only: the ref call below overwrites it when fileType maps to a known UDC
            // file type, and on a failed mapping the method throws before the value is used.
            CalKitConst.UDCFileType enumFileType = CalKitConst.UDCFileType.SingleCalKit;
            // Filled by GetCalKitLabel in the single-file branch; the directory branch never reads
            // it.
            string kitLabel = string.Empty;
            try
            {
                if (0 == hr)
                {
                    // Only connector ids 4 through 11 are accepted here, a narrower range than the
                    // 0 to 11 that GetCalKitLabel allows. Example: ConnectorId 3 throws OutOfRange
                    // before any file access, and the first catch turns it into the returned
                    // status.
                    if (ConnectorId < 4 || ConnectorId > 11)
                    {
                        throw new VNAArgumentException(ExceptionEnum.OutOfRange, "Invalid range.", "Invalid");
                    }

                    // The existence check guards both branches, so even a directory load needs the
                    // path of an existing file; the folder is taken from that file's path further
                    // down.
                    if (File.Exists(strFileNameWithPath))
                    {
                        // fileType is translated into CalKitConst.UDCFileType; a value with no
                        // mapping throws OutOfRange rather than falling back to the single-kit
                        // default set above.
                        if (!ConversionFunctions.GetAppropriateUDCFileTypeEnum(fileType, ref enumFileType))
                        {
                            throw new VNAArgumentException(ExceptionEnum.OutOfRange, "Invalid range.", "Invalid");
                        }

                        // A single kit is read from one XML file under the label of the kit
                        // already bound to the connector; any other file type reads every binary
                        // file in the folder that holds the given file.
                        if (enumFileType == CalKitConst.UDCFileType.SingleCalKit)
                        {
                            // The label arrives through the ref parameter; ConnectorId is already
                            // within 4..11 at this point, so the 0..11 range check inside
                            // GetCalKitLabel passes.
                            this.GetCalKitLabel(sessionId, ConnectorId, ref kitLabel);
                            // The reader is given a shorted coaxial line type, the SOLT method,
                            // the Unknown connector id cast to ConnetorId and true for the last
                            // flag, whatever ConnectorId the caller passed; only the label ties
                            // the file to that connector.
                            sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.CalKitFileReaderWriter.readSingleXMLFile(strFileNameWithPath, kitLabel,
                                MTEnum.LineType.ShortedCoaxialLine,
                                MTEnum.CalMethod.SOLT,
                                (CalKitConst.ConnetorId)CalKitConst.SOLXCoaxialConnectorId.Unknown,
                                true);
                        }
                        else
                        {
                            // User defined calkit.
                            int pos = strFileNameWithPath.LastIndexOf("\\");
                            // Remove(pos) keeps everything before the last backslash. Example:
                            // D:\Kits\MyKit.xml gives pos 7 and filepath D:\Kits. A path with no
                            // backslash makes LastIndexOf return -1, Remove then throws
                            // ArgumentOutOfRangeException, and the general catch below converts it
                            // into a status.
                            string filepath = strFileNameWithPath.Remove(pos);
                            // The folder is read with the Unknown connector id, so in this branch
                            // ConnectorId only has to pass the range check and is not forwarded.
                            sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.CalKitFileReaderWriter.readAllBinaryFiles(filepath, (CalKitConst.ConnetorId)CalKitConst.SOLXCoaxialConnectorId.Unknown);
                        }
                    }
                    else
                    {
                        // A missing file is reported as FileInvalidPath through the same
                        // VNAArgumentException route that the range errors use.
                        throw new VNAArgumentException(ExceptionEnum.FileInvalidPath, "The user defined calkit file specified by the second parameter does not exist", "User Defined Calkit read connector id problem");
                    }
                }
            }
            catch (VNAArgumentException ex)
            {
                // Argument errors thrown by the checks above land here; both catches call
                // HandleException, so the returned status is whatever it maps the exception to.
                hr = HandleException(ex);
            }
            catch (Exception ex)
            {
                // Any other failure, such as a reader exception or a session id missing from
                // sessionList, is mapped the same way.
                hr = HandleException(ex);
            }
            return hr;
        }


        /// <summary>
        /// Get the label of the cal kit currently being used.
        /// </summary>
        /// <param name="sessionId"> Session Id </param>
        /// <param name="strLabel">The calibration kit label.</param>
        /// <param name = "ConnectorId">Connector id from native instrument </param>
        /// <returns>
        /// VI_fail – indicates failure 
        /// VI_SUCCESS – operation is success
        /// </returns>
        public UInt32 GetCalKitLabel(UInt32 sessionId, UInt32 ConnectorId, ref String strLabel)
        {
            // As in LoadCalKit, a nonzero validation status bypasses the lookup and leaves
            // strLabel as the caller passed it.
            UInt32 hr = ValidateSession(sessionId);
            // Placeholder overwritten by GetAppropriateCoaxConnectorId when the id maps; when it
            // does not, the method throws before reading it.
            CalKitConst.SOLXCoaxialConnectorId kitType = CalKitConst.SOLXCoaxialConnectorId.APC_2_4_Male;
            try
            {
                if (0 == hr)
                {
                    // Ids above 11 are rejected with OutOfRange before the mapping is attempted.
                    if (ConnectorId < 0 || ConnectorId > 11)
                    {
                        throw new VNAArgumentException(ExceptionEnum.OutOfRange, "Invalid range.", "Invalid");
                    }
                    // The numeric id is mapped to a SOLX coaxial connector enum; an id that the
                    // mapping rejects still ends in OutOfRange through the else branch.
                    if (ConversionFunctions.GetAppropriateCoaxConnectorId(ConnectorId, ref kitType))
                    {
                        // The kit is looked up in SOLXCoaxKits by that enum and cast to ICalKit to
                        // read its Label; a failed lookup or cast is caught by the general catch
                        // and strLabel keeps its incoming value.
                        strLabel = ((ICalKit)sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[kitType]).Label;
                    }
                    else
                    {
                        // Same exception and message as the range check, so a caller cannot tell
                        // an out-of-range id from an unmapped one by the error text.
                        throw new VNAArgumentException(ExceptionEnum.OutOfRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (VNAArgumentException ex)
            {
                hr = HandleException(ex);
            }
            catch (Exception ex)
            {
                hr = HandleException(ex);
            }
            return hr;
        }


        /// <summary>
        /// Sets the appropriate calkit to the factory default state.
        /// </summary>
        /// <param name="sessionId"> Session Id </param>
        /// <returns>
        /// VI_fail – indicates failure 
        /// VI_SUCCESS – operation is success
        /// </returns>
        public UInt32 RestoreStandardCalKit(UInt32 sessionId, UInt32 restoreConnectorId)
        {
            // A nonzero validation status skips the restore entirely and is returned as is.
            UInt32 hr = ValidateSession(sessionId);
            // Placeholder overwritten by the restore mapping; a failed mapping throws before it is
            // used.
            CalKitConst.SOLXCoaxialConnectorId kitType = CalKitConst.SOLXCoaxialConnectorId.APC_2_4_Male;
            try
            {
                if (0 == hr)
                {
                    // Only restore ids up to 4 pass, so this entry point covers a smaller set of
                    // ids than GetCalKitLabel.
                    if (restoreConnectorId < 0 || restoreConnectorId > 4)
                    {
                        throw new VNAArgumentException(ExceptionEnum.OutOfRange, "Invalid range.", "Invalid");
                    }

                    // The restore-specific mapping GetAppropriateRestoreConnectorIdEnum is used
                    // here, not the coax mapping in GetCalKitLabel, so ids are interpreted by that
                    // function.
                    if (ConversionFunctions.GetAppropriateRestoreConnectorIdEnum(restoreConnectorId, ref kitType))
                    {
                        // RestoreFactoryCoef acts on the kit object held in SOLXCoaxKits for the
                        // session; the method reports success when it returns without throwing.
                        sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[kitType].RestoreFactoryCoef();
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.OutOfRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (VNAArgumentException ex)
            {
                hr = HandleException(ex);
            }
            catch (Exception ex)
            {
                hr = HandleException(ex);
            }
            return hr;
        }
        #endregion

		 /// <summary>
        /// This method will be retained for backward compatibility but should not be used for new development because this method is no longer 
        /// used to perform VNA Power Sweep Power Calibration on any of the Vesuvius platform.  Please see the corresponding Instrument User
        /// Documenation on how to perform a Power Sweep Power Calibrtion.  In software, the sequence should start by calling
        /// SetCWFrequencyPowerCalibrationPort, then setting number of points, start power, stop power, then sending commit, then calling
        /// PerformCWFrequencyPowerCalibration, and then checking for completion by calling IsCWFrequencyPowerCalibrationComplete, and then
        /// applying the power calibration by calling ApplyCWFrequencyPowerCalibration, was well as saving the calibration and recalling it to
        /// the PNA-X platform using SaveCWFrequencyPowerCalibration and RecallCWFrequencyPowerCalibration.  
        /// </summary>
        public uint RecallFlatnessPowerCal(UInt32 sessionId, String strFileNameWithPath)
        {
            // Starts at 0 and is replaced by isValidFile's status before anything else runs.
            uint retVal = 0;
            try
            {
                // isValidFile takes the path first and the session id second, the reverse of this
                // method's own parameter order; the recall runs only when it reports VI_SUCCESS,
                // otherwise its status is returned as is.
                retVal = isValidFile(strFileNameWithPath, sessionId);
                if (retVal == (uint)VesuviusStatusCodes.VI_SUCCESS)
                {
                    try
                    {
                        // The recall is handed to the session object directly rather than to the
                        // PowerSweepPowerCal singleton that the methods below use, and no commit
                        // is sent afterwards.
                        SessionList[sessionId].RecallFlatnessPowerCal(strFileNameWithPath);
                    }
                    catch (Exception ex)
                    {
                        // The exception is kept in dummyExceptionBucket and rethrown with a bare
                        // throw, which keeps its stack trace, so the outer catch still converts it
                        // into the returned status.
                        dummyExceptionBucket = ex;
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures from isValidFile as well as the rethrown recall failure.
                retVal = HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Specifies the sweep type to either LINEAR_SWEEP or LOG_SWEEP
        /// <param name="sessionId"><para>SessionId</para></param>
        /// <param name="sweepType"><para>To specify linear or logarithmic sweep</para></param>
        /// <returns>Value of type uint</returns>
        /// </summary>
        public uint SetSweepType(uint sessionId, short sweepType)
        {
            // Overwritten by ValidateSession as soon as the try block starts.
            uint hr = (uint)VesuviusStatusCodes.VI_SUCCESS;
            MTEnum.SweepTypeEnum tmpSweepType = MTEnum.SweepTypeEnum.LinearSweep;
            // ValidateSession sets this through out; it names the product bound to the session and
            // is checked before the status.
            NIVNAProduct prodCode = NIVNAProduct.Unassigned;

            try
            {
                hr = ValidateSession(sessionId, out prodCode);

                // The product check comes before the status check, so an unassigned product
                // returns 1007 even when ValidateSession reported success, and the sweep type is
                // never touched.
                if (NIVNAProduct.Unassigned == prodCode)
                {
                    return 1007;
                }

                // Only a successful validation reaches the conversion; any other validation status
                // is returned unchanged.
                if ((uint)VesuviusStatusCodes.VI_SUCCESS == hr)
                {                           
                    // Convert enum type
                    if (ConversionFunctions.GetAppropriateSweepType((uint)sweepType, ref tmpSweepType))
                    {
                        ((IApplication)SessionList[sessionId].TRApp).SweepType = tmpSweepType;
                    }
                    else
                    {
                        // A sweepType with no mapping to MTEnum.SweepTypeEnum leaves the
                        // application setting as it was and returns 1022 without throwing.
                        hr = 1022;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the session lookup or the SweepType setter become the returned
                // status.
                hr = HandleException(ex);
            }
            return hr;
          
        }

        /// <summary>
        /// Gets the mode of sweeping
        /// <param name="sessionId"><para>SessionId</para></param>
        /// <param name="sweepType"><para>To get the mode of sweep.</para></param>
        /// <returns>Value of type uint indicating the success or failure of the operation as application status code</returns>
        /// </summary>
        public uint GetSweepType(uint sessionId, ref short sweepType)
        {
            uint hr = (uint)VesuviusStatusCodes.VI_SUCCESS;
            NIVNAProduct prodCode = NIVNAProduct.Unassigned;
            // Cleared first, so every path that does not assign it, including a failed validation
            // or an exception, returns 0 to the caller.
            sweepType = 0;

            try
            {
                // The product code comes back through out and is used twice below: for the
                // unassigned check and as the second argument of the conversion to short.
                hr = ValidateSession(sessionId, out prodCode);

                // For an unassigned product this method reports a linear sweep and returns 1007,
                // as SetSweepType does in the same case.
                if (NIVNAProduct.Unassigned == prodCode)
                {
                    sweepType = ConversionFunctions.ConvertSweepTypeToShort(MTEnum.SweepTypeEnum.LinearSweep, prodCode);
                    return 1007;
                }

                // On success the application's current SweepType is converted to the short form
                // for this product; any other validation status leaves sweepType at 0.
                if ((uint)VesuviusStatusCodes.VI_SUCCESS == hr)
                {                   
                    // Convert enum type
                    sweepType = ConversionFunctions.ConvertSweepTypeToShort(((IApplication)SessionList[sessionId].TRApp).SweepType, prodCode);                         
                }
            }
            catch (Exception ex)
            {
                // An exception thrown during the lookup or conversion leaves sweepType at 0 and
                // returns the mapped status.
                hr = HandleException(ex);
            }

            return hr;
        }

		#region VNA Power Sweep Power Calibration

         #region public methods that call internal implementation
        /// <summary>
        /// Selects the port for the CW frequency power calibration; the singleton keeps the choice,
        /// and the port-keyed methods below each take their own port number as well.
        /// </summary>
        public UInt32 SetCWFrequencyPowerCalibrationPort(UInt32 sessionId, Int16 portNumber)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            
            try
            {
                // SessionList is indexed without a prior ValidateSession call here. An unknown id
                // raises an exception, which is handled in catch.
                status = PowerSweepPowerCal.Instance().SetCWFrequencyPowerCalibrationPort(this, SessionList[sessionId], sessionId, portNumber);

            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }

            finally
            {
                // The commit is sent after success and failure alike, and the ContainsKey guard
                // keeps an unknown session id from throwing a second time out of finally. Every
                // method from here to the end of the file follows this pattern.
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Reads the calibration port back through the ref parameter; a commit is still sent
        /// afterwards even though nothing was set.
        /// </summary>
        public UInt32 GetCWFrequencyPowerCalibrationPort(UInt32 sessionId, ref Int16 portNumber)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;

            try
            {
                 // If the session lookup throws, portNumber keeps the caller's value and the
                 // status comes from HandleException.
                 status = PowerSweepPowerCal.Instance().GetCWFrequencyPowerCalibrationPort(this, SessionList[sessionId], sessionId, ref portNumber);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }

            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// The target start power is passed as a double, while the power sweep start and stop
        /// setters further down take a float.
        /// </summary>
        public UInt32 SetCWFrequencyPowerCalibrationTargetStartPower(UInt32 sessionId, Int16 portNumber, double startPower)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;

            try
            {
                // Instance() is called on every use; the bridge, the session object and the raw id
                // are all passed, and the singleton's status is returned unchanged.
                status = PowerSweepPowerCal.Instance().SetCWFrequencyPowerCalibrationTargetStartPower(this, SessionList[sessionId], sessionId, portNumber, startPower);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }

            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Returns the stored target start power for portNumber through startPower; on an exception
        /// the caller's value is left as it was.
        /// </summary>
        public UInt32 GetCWFrequencyPowerCalibrationTargetStartPower(UInt32 sessionId, Int16 portNumber, ref double startPower)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;

            try
            {
                status = PowerSweepPowerCal.Instance().GetCWFrequencyPowerCalibrationTargetStartPower(this, SessionList[sessionId], sessionId, portNumber, ref startPower);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Pairs with the target start power setter; both take the port and a double and end in a
        /// commit.
        /// </summary>
        public UInt32 SetCWFrequencyPowerCalibrationTargetStopPower(UInt32 sessionId, Int16 portNumber, double stopPower)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;

            try
            {
                status = PowerSweepPowerCal.Instance().SetCWFrequencyPowerCalibrationTargetStopPower(this, SessionList[sessionId], sessionId, portNumber, stopPower);
            }

            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Reads the target stop power for portNumber through the ref parameter, with the same
        /// commit in finally as the setter.
        /// </summary>
        public UInt32 GetCWFrequencyPowerCalibrationTargetStopPower(UInt32 sessionId, Int16 portNumber, ref double stopPower)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;

            try
            {
                status = PowerSweepPowerCal.Instance().GetCWFrequencyPowerCalibrationTargetStopPower(this, SessionList[sessionId], sessionId, portNumber, ref stopPower);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }

            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Starts the calibration on the given port once port, points and powers have been set;
        /// completion is then polled with IsCWFrequencyPowerCalibrationComplete.
        /// </summary>
        public UInt32 PerformCWFrequencyPowerCalibration(UInt32 sessionId, Int16 portNumber)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;

            try
            {
                if (status != 0)
                {
                    return status;
                }
                {
                    // The singleton's status is returned, and the commit in finally follows
                    // whether the start succeeds or throws.
                    status = PowerSweepPowerCal.Instance().PerformCWFrequencyPowerCalibration(this, SessionList[sessionId], sessionId, portNumber);
                }
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Polled after PerformCWFrequencyPowerCalibration; isComplete is written through ref, and
        /// each poll also sends a commit.
        /// </summary>
        public UInt32 IsCWFrequencyPowerCalibrationComplete(UInt32 sessionId, Int16 portNumber, ref bool isComplete)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().IsCWFrequencyPowerCalibrationComplete(this, SessionList[sessionId], sessionId, portNumber, ref isComplete);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }

            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Reports whether the calibration succeeded; when it did not, the returned status is
        /// derived from the power meter error rather than from the singleton.
        /// </summary>
        public UInt32 IsCWFrequencyPowerCalibrationSuccessful(UInt32 sessionId, Int16 portNumber, ref bool isSuccessful)
        {
            UInt32 status = (uint)PNAXPosixStatusCodes.VI_SUCCESS;
            // Starts at 0 and is changed only by GetPowerMeterError.
            Int16 errorCode = 0;
            try
            {
                status = PowerSweepPowerCal.Instance().IsCWFrequencyPowerCalibrationSuccessful(this, SessionList[sessionId], sessionId, portNumber, ref isSuccessful);
                // When isSuccessful comes back false the singleton's status is replaced: the power
                // meter error is read and converted into status through the ref parameter.
                // Example: the singleton returns VI_SUCCESS with isSuccessful false, and the
                // method then returns whatever ConvertPowerMeterErrorToViStatus derives from
                // errorCode.
                if (!isSuccessful)
                {
                    // Reads the error for the same session into errorCode through ref; its own
                    // return value is not assigned.
                    GetPowerMeterError(sessionId, ref errorCode);
                    ConversionFunctions.ConvertPowerMeterErrorToViStatus(errorCode, ref status);
                }
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Saves the current CW power calibration to the given file through the singleton;
        /// RecallCWFrequencyPowerCalibration reads such a file back.
        /// </summary>
        public UInt32 SaveCWFrequencyPowerCalibration(UInt32 sessionId, string fileNameWithPath)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().SaveCWFrequencyPowerCalibration(this, SessionList[sessionId], sessionId, fileNameWithPath);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Loads a calibration saved with SaveCWFrequencyPowerCalibration; unlike
        /// RecallFlatnessPowerCal, this layer makes no isValidFile check before the call.
        /// </summary>
        public UInt32 RecallCWFrequencyPowerCalibration(UInt32 sessionId, string fileNameWithPath)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().RecallCWFrequencyPowerCalibration(this, SessionList[sessionId], sessionId, fileNameWithPath);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Returns the instruction text through ref; it takes no port number, and a commit follows
        /// as with the other calls.
        /// </summary>
        public UInt32 GetCWFrequencyPowerCalibrationInstructionString(UInt32 sessionId, ref string instruction)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().GetCWFrequencyPowerCalibrationInstructionString(this, SessionList[sessionId], sessionId, ref instruction);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// applyCal is passed unchanged to the singleton for the given port, so the same call both
        /// switches the calibration on and off.
        /// </summary>
        public UInt32 ApplyCWFrequencyPowerCalibration(UInt32 sessionId, Int16 portNumber, bool applyCal)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().ApplyCWFrequencyPowerCalibration(this, SessionList[sessionId], sessionId, portNumber, applyCal);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        public UInt32 AbortPowerSweepPowerCalibration(UInt32 sessionId, Int16 portNumber)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                // The abort call's result is not assigned, so this method returns VI_SUCCESS
                // unless the abort or the session lookup throws.
                PowerSweepPowerCal.Instance().AbortPowerSweepPowerCalibration(this, SessionList[sessionId], sessionId, portNumber);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Reports through doesCalExist whether a calibration is stored for the port; retVal plays
        /// the same role as status in the other methods.
        /// </summary>
        public UInt32 DoesCWFrequencyPowerCalibrationExist(UInt32 sessionId, Int16 portNumber, ref bool doesCalExist)
        {
            UInt32 retVal = (uint)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                retVal = PowerSweepPowerCal.Instance().DoesCWFrequencyPowerCalibrationExist(this, SessionList[sessionId], sessionId, portNumber, ref doesCalExist);
            }
            catch (Exception ex)
            {
                retVal = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;

        }

        /// <summary>
        /// The number of points is an Int32 and takes no port number, unlike the start, stop,
        /// offset and step settings below.
        /// </summary>
        public UInt32 SetCWFrequencyPowerSweepNumberOfPoints(UInt32 sessionId, Int32 numPoints)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().SetCWFrequencyPowerSweepNumberOfPoints(this, SessionList[sessionId], sessionId, numPoints);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }

            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Reads the number of points back through numOfPoints; on an exception the caller's value
        /// is left unchanged.
        /// </summary>
        public UInt32 GetCWFrequencyPowerSweepNumberOfPoints(UInt32 sessionId, ref Int32 numOfPoints)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().GetCWFrequencyPowerSweepNumberOfPoints(this, SessionList[sessionId], sessionId, ref numOfPoints);

            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }

            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Power sweep port selection goes through a different singleton method than
        /// SetCWFrequencyPowerCalibrationPort, so the two settings are held separately.
        /// </summary>
        public UInt32 SetCWFrequencyPowerSweepPortSelection(UInt32 sessionId, Int16 portNumber)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().SetCWFrequencyPowerSweepPortSelection(this, SessionList[sessionId], sessionId, portNumber);

            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }

            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Reads the power sweep port back through ref and sends a commit afterwards.
        /// </summary>
        public UInt32 GetCWFrequencyPowerSweepPortSelection(UInt32 sessionId, ref Int16 portNumber)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().GetCWFrequencyPowerSweepPortSelection(this, SessionList[sessionId], sessionId, ref portNumber);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }

            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// The power sweep start power for the given port, passed as a float.
        /// </summary>
        public UInt32 SetCWFrequencyPowerSweepStartPower(UInt32 sessionId, Int16 portNumber, float startPower)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().SetCWFrequencyPowerSweepStartPower(this, SessionList[sessionId], sessionId, portNumber, startPower);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }

            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Reads the power sweep start power for portNumber through ref as a float.
        /// </summary>
        public UInt32 GetCWFrequencyPowerSweepStartPower(UInt32 sessionId, Int16 portNumber, ref float startPower)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().GetCWFrequencyPowerSweepStartPower(this, SessionList[sessionId], sessionId, portNumber, ref startPower);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }

            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// The power sweep stop power for the given port, passed as a float like the start power.
        /// </summary>
        public UInt32 SetCWFrequencyPowerSweepStopPower(UInt32 sessionId, Int16 portNumber, float stopPower)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().SetCWFrequencyPowerSweepStopPower(this, SessionList[sessionId], sessionId, portNumber, stopPower);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Reads the power sweep stop power for portNumber through ref.
        /// </summary>
        public UInt32 GetCWFrequencyPowerSweepStopPower(UInt32 sessionId, Int16 portNumber, ref float stopPower)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().GetCWFrequencyPowerSweepStopPower(this, SessionList[sessionId], sessionId, portNumber, ref stopPower);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }

            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Sets a per-port power offset, passed as a float to the singleton.
        /// </summary>
        public UInt32 SetCWFrequencyPowerSweepPowerOffset(UInt32 sessionId, Int16 portNumber, float powerOffset)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().SetCWFrequencyPowerSweepPowerOffset(this, SessionList[sessionId], sessionId, portNumber, powerOffset);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Reads the per-port power offset back through ref.
        /// </summary>
        public UInt32 GetCWFrequencyPowerSweepPowerOffset(UInt32 sessionId, Int16 portNumber, ref float powerOffset)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().GetCWFrequencyPowerSweepPowerOffset(this, SessionList[sessionId], sessionId, portNumber, ref powerOffset);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Sets the per-port power step size as a float; how it combines with the number of points
        /// is decided by the singleton.
        /// </summary>
        public UInt32 SetCWFrequencyPowerSweepStepSize(UInt32 sessionId, Int16 portNumber, float stepSize)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().SetCWFrequencyPowerSweepStepSize(this, SessionList[sessionId], sessionId, portNumber, stepSize);

            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Reads the per-port step size back through ref.
        /// </summary>
        public UInt32 GetCWFrequencyPowerSweepStepSize(UInt32 sessionId, Int16 portNumber, ref float stepSize)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().GetCWFrequencyPowerSweepStepSize(this, SessionList[sessionId], sessionId, portNumber, ref stepSize);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Sets the single power mode flag for the given port.
        /// </summary>
        public UInt32 SetCWFrequencyPowerSweepSinglePowerMode(UInt32 sessionId, Int16 portNumber, bool singlePowerMode)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().SetCWFrequencyPowerSweepSinglePowerMode(this, SessionList[sessionId], sessionId, portNumber, singlePowerMode);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }

            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Reads the single power mode flag for the port through ref.
        /// </summary>
        public UInt32 GetCWFrequencyPowerSweepSinglePowerMode(UInt32 sessionId, Int16 portNumber, ref bool singlePowerMode)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().GetCWFrequencyPowerSweepSinglePowerMode(this, SessionList[sessionId], sessionId, portNumber, ref singlePowerMode);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Sets the single power level for the given port as a float.
        /// </summary>
        public UInt32 SetCWFrequencyPowerSweepSinglePowerLevel(UInt32 sessionId, Int16 portNumber, float singlePowerLevel)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().SetCWFrequencyPowerSweepSinglePowerLevel(this, SessionList[sessionId], sessionId, portNumber, singlePowerLevel);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// Reads the single power level for the port through ref.
        /// </summary>
        public UInt32 GetCWFrequencyPowerSweepSinglePowerLevel(UInt32 sessionId, Int16 portNumber, ref float singlePowerLevel)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().GetCWFrequencyPowerSweepSinglePowerLevel(this, SessionList[sessionId], sessionId, portNumber, ref singlePowerLevel);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }

        /// <summary>
        /// A session-wide flag: no port number is taken, and couplePortPower is passed straight to
        /// the singleton.
        /// </summary>
        public UInt32 CouplePortPower(UInt32 sessionId, bool couplePortPower)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = PowerSweepPowerCal.Instance().CouplePortPower(this, SessionList[sessionId], sessionId, couplePortPower);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return status;
        }
		 #endregion
		#endregion
		
		  #region Segmented Sweep


        /// <summary>
        /// Segmented sweep settings are addressed by segment and by FreqOrIndex, which this layer
        /// forwards without checking; all of them go to the SegmentedSweep singleton and end with
        /// the same commit in finally.
        /// </summary>
        public UInt32 SetFrequencyOrIndexBasedSegmentedSweepCWMode(UInt32 sessionId, Int16 segment, Int16 FreqOrIndex, bool cwMode)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = SegmentedSweep.Instance().SetFrequencyOrIndexBasedSegmentedSweepCWMode(this, SessionList[sessionId], sessionId, segment, FreqOrIndex, cwMode);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Reads the CW mode flag for the addressed segment through ref.
        /// </summary>
        public UInt32 GetFrequencyOrIndexBasedSegmentedSweepCWMode(UInt32 sessionId, Int16 segment, Int16 FreqOrIndex, ref bool cwMode)
        {
            UInt32 status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = SegmentedSweep.Instance().GetFrequencyOrIndexBasedSegmentedSweepCWMode(this, SessionList[sessionId], sessionId, segment, FreqOrIndex, ref cwMode);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// The span type is an Int16 code forwarded unchanged; any mapping of it is left to the
        /// singleton.
        /// </summary>
        public UInt32 SetFrequencyOrIndexBasedSegmentedSweepVariableSpanType(UInt32 sessionId, Int16 segment, Int16 FreqOrIndex, Int16 spanType)
        {
            uint status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = SegmentedSweep.Instance().SetFrequencyOrIndexBasedSegmentedSweepVariableSpanType(this, SessionList[sessionId], sessionId, segment, FreqOrIndex, spanType);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Reads the span type code for the addressed segment through ref.
        /// </summary>
        public UInt32 GetFrequencyOrIndexBasedSegmentedSweepVariableSpanType(UInt32 sessionId, Int16 segment, Int16 FreqOrIndex, ref Int16 spanType)
        {
            uint status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = SegmentedSweep.Instance().GetFrequencyOrIndexBasedSegmentedSweepVariableSpanType(this, SessionList[sessionId], sessionId, segment, FreqOrIndex, ref spanType);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Sets the first frequency of the addressed segment as a double.
        /// </summary>
        public UInt32 SetFrequencyOrIndexBasedSegmentedSweepFrequencyOne(UInt32 sessionId, Int16 segment, Int16 FreqOrIndex, double f1Freq)
        {
            uint status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = SegmentedSweep.Instance().SetFrequencyOrIndexBasedSegmentedSweepFrequencyOne(this, SessionList[sessionId], sessionId, segment, FreqOrIndex, f1Freq);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Reads the first frequency of the addressed segment through ref.
        /// </summary>
        public UInt32 GetFrequencyOrIndexBasedSegmentedSweepFrequencyOne(UInt32 sessionId, Int16 segment, Int16 FreqOrIndex, ref double f1Freq)
        {
            uint status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = SegmentedSweep.Instance().GetFrequencyOrIndexBasedSegmentedSweepFrequencyOne(this, SessionList[sessionId], sessionId, segment, FreqOrIndex, ref f1Freq);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Sets the second frequency of the addressed segment as a double, the counterpart of
        /// f1Freq.
        /// </summary>
        public UInt32 SetFrequencyOrIndexBasedSegmentedSweepFrequencyTwo(UInt32 sessionId, Int16 segment, Int16 FreqOrIndex, double f2Freq)
        {
            uint status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = SegmentedSweep.Instance().SetFrequencyOrIndexBasedSegmentedSweepFrequencyTwo(this, SessionList[sessionId], sessionId, segment, FreqOrIndex, f2Freq);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Reads the second frequency of the addressed segment through ref.
        /// </summary>
        public UInt32 GetFrequencyOrIndexBasedSegmentedSweepFrequencyTwo(UInt32 sessionId, Int16 segment, Int16 FreqOrIndex, ref double f2Freq)
        {
            uint status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = SegmentedSweep.Instance().GetFrequencyOrIndexBasedSegmentedSweepFrequencyTwo(this, SessionList[sessionId], sessionId, segment, FreqOrIndex, ref f2Freq);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Sets the number of points of the addressed segment as an Int32.
        /// </summary>
        public UInt32 SetFrequencyOrIndexBasedSegmentedSweepNumberOfPoints(UInt32 sessionId, Int16 segment, Int16 FreqOrIndex, Int32 numPoints)
        {
            uint status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = SegmentedSweep.Instance().SetFrequencyOrIndexBasedSegmentedSweepNumberOfPoints(this, SessionList[sessionId], sessionId, segment, FreqOrIndex, numPoints);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Reads the number of points of the addressed segment through ref.
        /// </summary>
        public UInt32 GetFrequencyOrIndexBasedSegmentedSweepNumberOfPoints(UInt32 sessionId, Int16 segment, Int16 FreqOrIndex, ref Int32 numPoints)
        {
            uint status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = SegmentedSweep.Instance().GetFrequencyOrIndexBasedSegmentedSweepNumberOfPoints(this, SessionList[sessionId], sessionId, segment, FreqOrIndex, ref numPoints);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Sets the IF bandwidth of the addressed segment as a double.
        /// </summary>
        public UInt32 SetFrequencyOrIndexBasedSegmentedSweepIFBW(UInt32 sessionId, Int16 segment, Int16 FreqOrIndex, double ifbw)
        {
            uint status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = SegmentedSweep.Instance().SetFrequencyOrIndexBasedSegmentedSweepIFBW(this, SessionList[sessionId], sessionId, segment, FreqOrIndex, ifbw);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Reads the IF bandwidth of the addressed segment through ref.
        /// </summary>
        public UInt32 GetFrequencyOrIndexBasedSegmentedSweepIFBW(UInt32 sessionId, Int16 segment, Int16 FreqOrIndex, ref double ifbw)
        {
            uint status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = SegmentedSweep.Instance().GetFrequencyOrIndexBasedSegmentedSweepIFBW(this, SessionList[sessionId], sessionId, segment, FreqOrIndex, ref ifbw);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Sets the number of averages for the addressed segment as an Int16.
        /// </summary>
        public UInt32 SetFrequencyOrIndexBasedSegmentedSweepAveraging(UInt32 sessionId, Int16 segment, Int16 FreqOrIndex, Int16 numberofAverages)
        {
            uint status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = SegmentedSweep.Instance().SetFrequencyOrIndexBasedSegmentedSweepAveraging(this, SessionList[sessionId], sessionId, segment, FreqOrIndex, numberofAverages);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Reads the number of averages for the addressed segment through ref.
        /// </summary>
        public UInt32 GetFrequencyOrIndexBasedSegmentedSweepAveraging(UInt32 sessionId, Int16 segment, Int16 FreqOrIndex, ref Int16 numberofAverages)
        {
            uint status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = SegmentedSweep.Instance().GetFrequencyOrIndexBasedSegmentedSweepAveraging(this, SessionList[sessionId], sessionId, segment, FreqOrIndex, ref numberofAverages);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// The only segmented setting that also takes a port number; the source port power is
        /// passed as a float.
        /// </summary>
        public UInt32 SetFrequencyOrIndexBasedSegmentedSweepSrcPortPwr(UInt32 sessionId, Int16 segment, Int16 FreqOrIndex, Int16 portNumber, float portPower)
        {
            uint status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = SegmentedSweep.Instance().SetFrequencyOrIndexBasedSegmentedSweepSrcPortPwr(this, SessionList[sessionId], sessionId, segment, FreqOrIndex, portNumber, portPower);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// Reads the source port power for the given segment and port through ref; as with every
        /// getter here, a commit is still sent afterwards.
        /// </summary>
        public UInt32 GetFrequencyOrIndexBasedSegmentedSweepSrcPortPwr(UInt32 sessionId, Int16 segment, Int16 FreqOrIndex, Int16 portNumber, ref float portPower)
        {
            uint status = (UInt32)PNAXPosixStatusCodes.VI_SUCCESS;
            try
            {
                status = SegmentedSweep.Instance().GetFrequencyOrIndexBasedSegmentedSweepSrcPortPwr(this, SessionList[sessionId], sessionId, segment, FreqOrIndex, portNumber, ref portPower);
            }
            catch (Exception ex)
            {
                status = HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        #endregion Segmented Sweep
	 
	
	}
	
}
