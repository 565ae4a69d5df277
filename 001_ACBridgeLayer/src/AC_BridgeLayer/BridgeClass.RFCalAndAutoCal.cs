using System;
using System.IO;
using System.Resources;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Runtime.InteropServices;

// Import the middle tier
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_BridgeLayer
{
    public partial class BridgeClass : IBridgeClass
    {
        #region RF Calibration

        /// <summary>
        /// This function gets the RF calibration type
        /// </summary>
        /// <param name="sessionId">The session Id</param>
        /// <param name="portNumber">selelcted port number</param>
        /// <param name="calType">selected cal type</param>
        /// <returns>Status</returns>
        public uint GetRFCalType(uint sessionId, ref short portNumber, ref uint calType)
        {
            // Error variable
            uint errorCode = 0;
            NIVNAProduct product = NIVNAProduct.Unassigned;

            // The port number is set to 1 before validation, so the caller receives 1 even when
            // the session check fails.
            portNumber = 1;
            try
            {
                errorCode = this.ValidateSession(sessionId, out product);

                if (0 == errorCode)
                {
                    CalType theCalType = CalType.RefIs1Port;

                    IRFCalibrator theCalibrator = SessionList[sessionId].TRApp.RFCalibrator;

                    // This is a checkpoint for ECal, thru only, over 50 MHz, 2 port cal subtypes.
                    if (product == NIVNAProduct.Unassigned && theCalibrator.CalType == CalType.Refis12Port)
                    {
                        // With an unassigned product, a calibrator reporting Refis12Port is
                        // rewritten here to its two-port subtype, read from the forward reflection
                        // subset. This changes the calibrator's state itself, not just the value
                        // this getter reports. The switch below then reads the rewritten type.
                        if (theCalibrator.TwoPortCalSubSet[CalNum.FWDRefL1].CalType == TwoPortCalType.FullEight)
                        {
                            theCalibrator.CalType = CalType.FullEight;
                        }
                        else if (theCalibrator.TwoPortCalSubSet[CalNum.FWDRefL1].CalType == TwoPortCalType.FullPath)
                        {
                            theCalibrator.CalType = CalType.FullPath;
                        }
                    }
                    // The calibrator's own cal type is refined by the subtype held in its
                    // sub-collections, so the integer reported to the caller reflects the subtype
                    // that was actually configured.
                    switch (theCalibrator.CalType)
                    {

                        case CalType.Refis12Port:
                        case CalType.RefIs1Port:
                        case CalType.Twelve_Term:
                        case CalType.FormerFullTwoPort:
                        case CalType.Unassigned:
                            theCalType = theCalibrator.CalType;
                            break;
                        // If the forward subset is neither FullEight nor FullPath, theCalType
                        // keeps its default of RefIs1Port.
                        case CalType.FullEight:
                        case CalType.FullPath:
                            if (theCalibrator.TwoPortCalSubSet[CalNum.FWDRefL1].CalType == TwoPortCalType.FullEight)
                            {
                                theCalType = CalType.FullEight;
                            }
                            else if (theCalibrator.TwoPortCalSubSet[CalNum.FWDRefL1].CalType == TwoPortCalType.FullPath)
                            {
                                theCalType = CalType.FullPath;
                            }
                            break;
                        // These three response types share one source of truth: the TFR subset for
                        // RefRcvA. Isolation maps to RespCorr, Thru maps to TwoPortRespOpenShort,
                        // and Openshort maps to TwoPortRespOpenShortThru, whatever CalType the
                        // calibrator held.
                        case CalType.RespCorr:
                        case CalType.TwoPortRespOpenShort:
                        case CalType.TwoPortRespOpenShortThru:
                            // If the subset type matches none of the three branches, theCalType
                            // keeps its default of RefIs1Port.
                            if (theCalibrator.TFRCalSubSet[TransmissionPort.RefRcvA].CalType == TFRCalType.Isolation)
                            {
                                theCalType = CalType.RespCorr;
                            }
                            else if (theCalibrator.TFRCalSubSet[TransmissionPort.RefRcvA].CalType == TFRCalType.Thru)
                            {
                                theCalType = CalType.TwoPortRespOpenShort;
                            }
                            else if (theCalibrator.TFRCalSubSet[TransmissionPort.RefRcvA].CalType == TFRCalType.Openshort)
                            {
                                theCalType = CalType.TwoPortRespOpenShortThru;
                            }
                            break;
                    }

                    // Convert the cal type to the int val
                    calType = ConversionFunctions.ConvertMTCalTypeToInt(theCalType, product);
                    // The port number is taken from the calibrator's port selection only on
                    // success. Otherwise the caller keeps the 1 set above.
                    portNumber = ConversionFunctions.ConvertCalPorttoPortNumber(theCalibrator.PortSelection);
                }
            }
            catch (Exception e)
            {
                errorCode = HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// This function gets the RF calibration status.
        /// </summary>
        /// <param name="sessionId">The session Id</param>
        /// <param name="status">The cal status</param>
        /// <returns>Status</returns>
        public uint GetRFCalStatus(uint sessionId, ref bool status)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2) If the session was valid, retrieve the RF Cal Status
                if (0 == errorCode)
                {
                    // Step 3) Ensure the calibration exists before querying status
                    if (this.sessionList[sessionId].TRApp.RFCalibrator.CalExist == true)
                    {
                        // The status is read only when a calibration exists. The ref value is
                        // written only on this path.
                        status = this.SessionList[sessionId].TRApp.RFCalibrator.CalStatus;
                    }
                    else
                    {
                        // A query with no calibration present is reported as an error and is not
                        // returned as false. The caller's status value is left unchanged in that
                        // case.
                        throw new VNAArgumentException(ExceptionEnum.PorCalMissing, "Calibration does not exist.", "No Cal.");
                    }
                }
            
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return (errorCode);

        }

        /// <summary>
        /// This function sets the RF calibration status.
        /// </summary>
        /// <param name="sessionId">The session Id</param>
        /// <param name="status">The cal status</param>
        /// <returns>Status</returns>
        public uint SetRFCalStatus(uint sessionId, bool status)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session and measure state
                errorCode = this.ValidateSessionAndMeasureState(sessionId);

                // Step 2) If the session was valid, set the Cal Status
                if (0 == errorCode)
                {
                    // Step 3) Ensure the calibration exists before setting status
                    if (this.sessionList[sessionId].TRApp.RFCalibrator.CalExist == true)
                    {
                        // The status is written and then committed. The commit happens only on
                        // success, since it is not in a finally block.
                        SessionList[sessionId].TRApp.RFCalibrator.CalStatus = status;
                        SessionList[sessionId].SendCommit();
                    }
                    else
                    {
                        // Setting the status without an existing calibration is rejected the same
                        // way the getter is.
                        throw new VNAArgumentException(ExceptionEnum.PorCalMissing, "Calibration does not exist.", "No Cal.");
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
        /// This function measures the reflection standard for calibration.
        /// </summary>
        /// <param name="sessionId">The session Id</param>
        /// <param name="type">CalStd Type</param>
        /// <param name="portNumber">portNumber</param>
        /// <returns>Status</returns>
        public uint MeasureReflectionStandard(uint sessionId, uint type, short portNumber)
        {
            // Error variable
            uint errorCode = 0;
            PortNumberEnum portNum = PortNumberEnum.FORWARDREFIS1;
            NIVNAProduct product = NIVNAProduct.Unassigned;

            try
            {
                // Step 1) Validate the session and measure state
                errorCode = this.ValidateSessionAndMeasureState(sessionId, out product);

                if (errorCode == 0)
                {
                    // The port number must be valid for the detected product before it is
                    // converted.
                    errorCode = this.ValidatePortNumberInput(product, portNumber);
                }

                // The port number is converted to a port enum only after the session and port
                // checks pass. If the conversion fails, nothing is measured and the call returns
                // the current error code, which is still zero, so an unconvertible port gives no
                // error.
                if (errorCode == 0 && ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref portNum))
                {
                    // With an unassigned product, any port enum at or past THRURE cannot take an
                    // RF reflection standard. This early return skips the commit in the finally
                    // block below, because that block has not been entered yet.
                    if (product == NIVNAProduct.Unassigned && portNum >= PortNumberEnum.THRURE)
                    {
                        return ErrorCodes.COMMON_PORTSSELECTED_INCOMPATIBLE_WITH_RF_CALS;
                    }
                    // CalStandard
                    CalStandardModel stdType = CalStandardModel.Undefined;

                    // A raw standard type that does not map to a known cal standard becomes an
                    // out-of-range argument error. It is not passed on as Undefined.
                    if (ConversionFunctions.GetAppropriateCalStandard(type, ref stdType))
                    {
                        try
                        {
                            // The commit in the finally block is sent whether this measurement
                            // succeeds or throws. The instrument is therefore always synchronized
                            // with whatever state the measurement reached before the exception
                            // reaches HandleException.
                            SessionList[sessionId].MeasureRFCalReflectionStandard(portNum, stdType);
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        finally
                        {
                            // Send commit to NIC to get data. Commit is returned in the same thread.
                            // Although we are in the SEND Callback thread. This call will block in this
                            // function until the commit completes.
                            // This method may block for maximum of up to 500 msecs
                            this.SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.InputParameterOutofRange, "Invalid input parameter", "Genrange");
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
        /// This function measures the transmission standard at a given frequency
        /// </summary>
        /// <param name="sessionId">The session Id</param>
        /// <param name="portNum">PortNumber</param>
        /// <returns>Status</returns>
        public uint MeasureTransmissionStandard(uint sessionId, uint portNum)
        {
            // Error variable
            uint errorCode = 0;
            NIVNAProduct product = NIVNAProduct.Unassigned;
            CalPort calPort = CalPort.FWDREFL1;
            TransmissionPort trasmPort = TransmissionPort.Unassigned;

            try
            {
                // Step 1) Validate the session and measure state
                errorCode = this.ValidateSessionAndMeasureState(sessionId, out product);

                if (errorCode == 0)
                {
                    // The validated port is converted to a transmission port even when validation
                    // fails. The converted value is used only when errorCode is zero.
                    errorCode = this.ValidatePortNumberInput(product, (short)portNum, out calPort);
                    trasmPort = ConversionFunctions.ConvertsCalPortToTransmissionPort(calPort);
                }

                if (errorCode == 0)
                {
                    try
                    {
                        // Get the reciprocal thru flag before measuring thru. It will tell us
                        // whether this is thru or recip thru is required, since the errorcodes
                        // in the MTEnum are all different
                        bool recipFlag = SessionList[sessionId].TRApp.RFCalibrator.TransmissionPorts[trasmPort].UseReciprocal;
                        SessionList[sessionId].MeasureRfCalTransmissionStandard(trasmPort, recipFlag);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        // Send commit to NIC to get data. Commit is returned in the same thread.
                        // Although we are in the SEND Callback thread. This call will block in this
                        // function until the commit completes.
                        // This method may block for maximum of up to 500 msecs
                        this.SessionList[sessionId].SendCommit();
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
        /// This function measures the isolation standard at all frequency in the sweep and all power levels.
        /// </summary>
        /// <param name="sessionId">The session Id</param>
        /// <param name="portNum">PortNumber</param>
        /// <returns>Status</returns>
        public uint MeasureIsolationStandard(uint sessionId, uint portNum)
        {
            // Error variable
            uint errorCode = 0;
            NIVNAProduct product = NIVNAProduct.Unassigned;

            try
            {
                // Step 1) Validate the session and measure state
                errorCode = this.ValidateSessionAndMeasureState(sessionId, out product);

                if (errorCode == 0)
                {
                    errorCode = this.ValidatePortNumberInput(product, (short)portNum);
                }

                if (errorCode == 0)
                {
                    try
                    {
                        // Isolation requires a completed transmission measurement. The exception
                        // thrown here still goes through the finally block, so a commit is sent
                        // even though nothing was measured.
                        if (!this.SessionList[sessionId].TRApp.RFCalibrator.CheckIfTransmissionMeasurementComplete())
                        {
                            throw new VNAArgumentException(ExceptionEnum.MeasurementNotPossibleInCurrentState, "Isolation must be done after thru measurement.", "Not allowed.");
                        }
                        // The isolation measurement always uses RefRcvA, whatever port number the
                        // caller passed. That port number is used only for validation.
                        SessionList[sessionId].MeasureRFCalIsolationStandard(TransmissionPort.RefRcvA);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        // Send commit to NIC to get data. Commit is returned in the same thread.
                        // Although we are in the SEND Callback thread. This call will block in this
                        // function until the commit completes.
                        // This method may block for maximum of up to 500 msecs
                        this.SessionList[sessionId].SendCommit();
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
        /// This function aborts the current RF Calibration.
        /// </summary>
        /// <param name="sessionId">The session Id</param>
        /// <returns>Status</returns>
        public uint AbortCurrentRFCal(uint sessionId)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2) If the session was valid, abort the current RF calibration
                if (0 == errorCode)
                {
                    // Abort the RF cal
                    try
                    {
                        // Aborting the RF calibration is committed in the finally block, even if
                        // AbortCal throws.
                        this.SessionList[sessionId].TRApp.RFCalibrator.AbortCal();   
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        // Send commit to NIC to get data. Commit is returned in the same thread.
                        // Although we are in the SEND Callback thread. This call will block in this
                        // function until the commit completes.
                        // This method may block for maximum of up to 500 msecs
                        this.SessionList[sessionId].SendCommit();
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
        /// This function completes the RF calibration.
        /// </summary>
        /// <param name="sessionId">The session Id</param>
        /// <returns>Status</returns>
        public uint SetRFCalComplete(uint sessionId)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2) If the session was valid, complete the cal
                if (0 == errorCode)
                {
                    // Completion is allowed only when the calibrator is in the RF cal state and
                    // every needed measurement is done. Otherwise the bridge error 1007 is
                    // returned and no commit is sent.
                    bool status = this.SessionList[sessionId].TRApp.RFCalibrator.InRFCalState &&
                         this.SessionList[sessionId].TRApp.RFCalibrator.CompleteNeededMeasurement;
                    if (status)
                    {
                        try
                        {
                            // Setting CalComplete is followed by a commit in the finally block,
                            // even if the setter throws.
                            SessionList[sessionId].TRApp.RFCalibrator.CalComplete = true;
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        finally
                        {
                            // Send commit to NIC to get data. Commit is returned in the same thread.
                            // Although we are in the SEND Callback thread. This call will block in this
                            // function until the commit completes.
                            // This method may block for maximum of up to 500 msecs
                            this.SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        errorCode = ErrorCodes.MTERROR_BRIDGELAYER1007;
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        #endregion
        #region AutoCal

        public uint LoadAutoCalCharacterizationFile(uint sessionId, string pathName)
        {
            uint errorCode = 0;
            try
            {
                // isValidString checks both the path and the session. A nonzero result skips the
                // load.
                errorCode = isValidString(pathName, sessionId);

                if (errorCode == 0)
                {
                    // Load AutoCal Characterization File.
                    if (!this.SessionList[sessionId].SystemControl.Characterization.LoadCharacterizationFile(pathName))
                    {
                        throw new VNAArgumentException(ExceptionEnum.CorruptFile, "Corruptfile.", "InvalidFile.");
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
        /// Returns true only when the selected characterization file exists and is not empty.
        /// </summary>
        private bool CheckIfCharFileExist(uint sessionId)
        {
            bool result = true;

            // The selected characterization file is expected at a fixed name, directly appended to
            // AutocalPath. The path must therefore already end with a separator.
            string fileName = this.sessionList[sessionId].SystemControl.SystemPath.AutocalPath + "Selected.acd";

            if (!File.Exists(fileName))
            {
                result = false;
            }

            if (result)
            {
                FileInfo fInfo = new FileInfo(fileName);
                // A file that exists but is empty counts as missing, so an empty file cannot be
                // saved onward.
                if (fInfo.Length == 0)
                {
                    result = false;
                }
            }
            return result;
        }

        public uint SaveAutoCalCharacterizationFile(uint sessionId, string pathName)
        {
            uint errorCode = 0;
            try
            {
                errorCode = isValidString(pathName, sessionId);

                if (errorCode == 0)
                {
                    // Ensure the characterization file exists.
                    if (!this.CheckIfCharFileExist(sessionId))
                    {
                        throw new VNAArgumentException(ExceptionEnum.MeasurementNotPossibleInCurrentState, "Characterization file does not exist.", "Not Allowed.");
                    }

                    // Save AutoCal Characterization File.
                    if (!this.SessionList[sessionId].SystemControl.Characterization.WriteCharacterizationFile(pathName))
                    {
                        throw new VNAArgumentException(ExceptionEnum.SaveFailed, "System fails to save file.", "Error.");
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        #endregion
        #region New  AutoCal

        /// <summary>
        /// Begins an AutoCal calibration on the default configuration
        /// </summary>
        /// <param name="sessionId">The session ID</param>
        /// <returns>Status</returns>
        public uint BeginAutoCalCalibration(uint sessionId)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2) If the session is valid, Begin the AutoCal Calibration process
                if (0 == errorCode)
                {
                    try
                    {
                        // The commit in the finally block runs after starting the calibration,
                        // even if BeginCalibration throws.
                        this.SessionList[sessionId].BeginCalibration();
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        // Send commit to NIC to get data. Commit is returned in the same thread.
                        // Although we are in the SEND Callback thread. This call will block in this
                        // function until the commit completes.
                        // This method may block for maximum of up to 500 msecs
                        this.SessionList[sessionId].SendCommit();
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
        /// Sets the thru type when performing an AutoCal
        /// </summary>
        /// <param name="sessionId">session ID</param>
        /// <param name="type">type</param>
        /// <returns>status</returns>
        public uint SetAutoCalThruType(uint sessionId, uint type)
        {
            uint errorCode = 0;

            try
            {
                // Validate session, if it is valid proceed.
                errorCode = this.ValidateSession(sessionId);

                if (errorCode == 0)
                {
                    TrueReciprocal sessTrueType = TrueReciprocal.NoTrueReciprocal;

                    // A raw type that does not map to a TrueReciprocal value is rejected as out of
                    // range, and no commit is sent.
                    if (ConversionFunctions.GetAppropriateAutocalThruType(type, ref sessTrueType))
                    {
                        // Set the true Thru Type
                        try
                        {
                            // Only the Forward AutoCal configuration holds the thru type.
                            // GetAutoCalThruType reads from the same entry.
                            this.SessionList[sessionId].TRApp.RFCalibrator.AutoCalConfigColl[CalXConfig.Forward].TrueReciprocalSetup = sessTrueType;
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        finally
                        {
                            // Send commit to NIC to get data. Commit is returned in the same thread.
                            // Although we are in the SEND Callback thread. This call will block in this
                            // function until the commit completes.
                            // This method may block for maximum of up to 500 msecs
                            this.SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.InputParameterOutofRange, "Out of range.", "Genrange error.");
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
        /// Gets the Auto Cal Thru Type
        /// </summary>
        /// <param name="sessionId">session Id</param>
        /// <param name="type">AutoCal Thru type</param>
        /// <returns>Status</returns>
        public uint GetAutoCalThruType(uint sessionId, ref uint type)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2) If the session is valid, proceed
                if (errorCode == 0)
                {
                    // Variables
                    TrueReciprocal sessType;

                    // Get the AutoCal Thru Type
                    sessType = this.SessionList[sessionId].TRApp.RFCalibrator.AutoCalConfigColl[CalXConfig.Forward].TrueReciprocalSetup;
                    // The thru type is converted back to its integer form, which is the reverse of
                    // the mapping used by SetAutoCalThruType.
                    type = ConversionFunctions.ConvertMTAutocalThruTypeToInt(sessType);
                    
                }
            }

            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        /// <summary>
        /// Determines whether the AutoCal Calibration is completed
        /// </summary>
        /// <param name="sessionId">session Id</param>
        /// <param name="status">True if the auto cal is completed</param>
        /// <returns>Status</returns>
        public uint IsAutoCalibrationComplete(uint sessionId, ref bool status)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2)  If the session was valid, getting the AutoCal completion status
                if (errorCode == 0)
                {
                    try
                    {
                        // This only reports whether the AutoCal has finished, not whether it
                        // passed. IsAutoCalibrationSuccessful reports the pass result.
                        status = this.SessionList[sessionId].AutoCalComplete;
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


        #endregion

        #region TrueThru

        /// <summary>
        /// Gets the length of the thru device
        /// </summary>
        /// <param name="sessionId">session Id</param>
        /// <param name="dTrueThruLength">The thru length</param>
        /// <returns>Status</returns>
        public uint GetTrueThruLength(uint sessionId, ref double dTrueThruLength)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2) If the session was valid, get the thru length
                if (errorCode == 0)
                {
                    // Length is reached through the ICalModel interface on the RefRcvA
                    // transmission port. Every thru property in this region uses RefRcvA only.
                    dTrueThruLength = ((ICalModel)this.SessionList[sessionId].TRApp.RFCalibrator.TransmissionPorts[TransmissionPort.RefRcvA]).Length;
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        /// <summary>
        /// Sets the length of the thru device
        /// </summary>
        /// <param name="sessionId">session Id</param>
        /// <param name="dTrueThruLength">The thru length</param>
        /// <returns>Status</returns>
        public uint SetTrueThruLength(uint sessionId, double dTrueThruLength)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session and check whether we are in meas state
                errorCode = this.ValidateSessionAndMeasureState(sessionId);

                // Step 2) If the session was valid, set the thru length
                if (errorCode == 0)
                {
                    ((ICalModel)this.SessionList[sessionId].TRApp.RFCalibrator.TransmissionPorts[TransmissionPort.RefRcvA]).Length = dTrueThruLength;
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        /// <summary>
        /// Gets the impedance of the thru device
        /// </summary>
        /// <param name="sessionId">session Id</param>
        /// <param name="dTrueThruImpedance">The thru impedance</param>
        /// <returns>Status</returns>
        public uint GetTrueThruImpedance(uint sessionId, ref double dTrueThruImpedance)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2) If the session was valid, get the impedance
                if (errorCode == 0)
                {
                    dTrueThruImpedance = this.SessionList[sessionId].TRApp.RFCalibrator.TransmissionPorts[TransmissionPort.RefRcvA].Impedance;
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        /// <summary>
        /// Sets the impedance of the thru device
        /// </summary>
        /// <param name="sessionId">session Id</param>
        /// <param name="dTrueThruImpedance">The thru impedance</param>
        /// <returns>Status</returns>
        public uint SetTrueThruImpedance(uint sessionId, double dTrueThruImpedance)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSessionAndMeasureState(sessionId);

                // Step 2) If the session was valid, set the impedance
                if (errorCode == 0)
                {
                    // The value is stored without any range check here, and no commit is sent
                    // after it.
                    this.SessionList[sessionId].TRApp.RFCalibrator.TransmissionPorts[TransmissionPort.RefRcvA].Impedance = dTrueThruImpedance;
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        /// <summary>
        /// Gets the line loss of the thru device
        /// </summary>
        /// <param name="sessionId">session Id</param>
        /// <param name="dTrueThruLineLoss">The thru line loss</param>
        /// <returns>Status</returns>
        public uint GetTrueThruLineLoss(uint sessionId, ref double dTrueThruLineLoss)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2) If the session was valid, get the line loss
                if (errorCode == 0)
                {
                    dTrueThruLineLoss = this.SessionList[sessionId].TRApp.RFCalibrator.TransmissionPorts[TransmissionPort.RefRcvA].LineLoss;
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        /// <summary>
        /// Sets the line loss of the thru device
        /// </summary>
        /// <param name="sessionId">session Id</param>
        /// <param name="dTrueThruLineLoss">The thru line loss</param>
        /// <returns>Status</returns>
        public uint SetTrueThruLineLoss(uint sessionId, double dTrueThruLineLoss)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSessionAndMeasureState(sessionId);

                // Step 2) If the session was valid, set the line loss
                if (errorCode == 0)
                {
                    // The value is stored without any range check here, and no commit is sent
                    // after it.
                    this.SessionList[sessionId].TRApp.RFCalibrator.TransmissionPorts[TransmissionPort.RefRcvA].LineLoss = dTrueThruLineLoss;
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }


            return errorCode;
        }

        /// <summary>
        /// Gets the reference frequency of the thru device
        /// </summary>
        /// <param name="sessionId">session Id</param>
        /// <param name="dTrueThruRefFrequency">The thru reference frequency</param>
        /// <returns>Status</returns>
        public uint GetTrueThruReferenceFrequency(uint sessionId, ref double dTrueThruRefFrequency)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2) If the session was valid, get the reference frequency
                if (errorCode == 0)
                {
                    dTrueThruRefFrequency = this.SessionList[sessionId].TRApp.RFCalibrator.TransmissionPorts[TransmissionPort.RefRcvA].RefFrequency;
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        /// <summary>
        /// Sets the reference frequency of the thru device
        /// </summary>
        /// <param name="sessionId">session Id</param>
        /// <param name="dTrueThruRefFrequency">The thru reference frequency</param>
        /// <returns>Status</returns>
        public uint SetTrueThruReferenceFrequency(uint sessionId, double dTrueThruRefFrequency)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSessionAndMeasureState(sessionId);

                // Step 2) If the session was valid, set the reference frequency
                if (errorCode == 0)
                {
                    // The value is stored without any range check here, and no commit is sent
                    // after it.
                    this.SessionList[sessionId].TRApp.RFCalibrator.TransmissionPorts[TransmissionPort.RefRcvA].RefFrequency = dTrueThruRefFrequency;
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        /// <summary>
        /// Gets the reciprocal flag of the thru device
        /// </summary>
        /// <param name="sessionId">session Id</param>
        /// <param name="isThruReciprocal">The thru reciprocal flag</param>
        /// <returns>Status</returns>
        public uint GetIsThruReciprocal(uint sessionId, ref bool isThruReciprocal)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2) If the session was valid, get the reciprocal flag
                if (errorCode == 0)
                {
                    isThruReciprocal = this.SessionList[sessionId].TRApp.RFCalibrator.TransmissionPorts[TransmissionPort.RefRcvA].UseReciprocal;
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        /// <summary>
        /// Sets the reciprocal flag of the thru device
        /// </summary>
        /// <param name="sessionId">session Id</param>
        /// <param name="isThruReciprocal">The thru reciprocal flag</param>
        /// <returns>Status</returns>
        public uint SetIsThruReciprocal(uint sessionId, bool isThruReciprocal)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSessionAndMeasureState(sessionId);

                // Step 2) If the session was valid, set the reciprocal flag
                if (errorCode == 0)
                {
                    // This flag decides whether the next thru measurement uses the reciprocal path
                    // in MeasureTransmissionStandard.
                    this.SessionList[sessionId].TRApp.RFCalibrator.TransmissionPorts[TransmissionPort.RefRcvA].UseReciprocal = isThruReciprocal;
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }
        #endregion
        #region TrueThruAndIso

        /// <summary>
        /// Checks to see if the VNA is ready for the user to connect a thru device
        /// </summary>
        /// <param name="sessionId">The session Id</param>
        /// <param name="status">The status (true = ready for thru)</param>
        /// <returns>Status</returns>
        public uint IsReadyForTrueThru(uint sessionId, ref bool status)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2)  If the session was valid, get the thru connection readiness
                if (errorCode == 0)
                {
                    try
                    {
                        // This reads whether the session is currently waiting for the thru to be
                        // connected.
                        status = this.SessionList[sessionId].ConnectTrueThru;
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
        /// Checks to see if the VNA is ready for the user to connect an isolation device
        /// after the true thru has been connected and measured
        /// </summary>
        /// <param name="sessionId">The session Id</param>
        /// <param name="status">The status (true = ready for isolation after AutoCal true thru)</param>
        public uint IsReadyForIsolationAfterACTrueThru(uint sessionId, ref bool status)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2)  If the session was valid, get the isolation connection readiness
                if (errorCode == 0)
                {
                    try
                    {
                        // This reads whether the session is waiting for the isolation device after
                        // the true thru measurement.
                        status = this.SessionList[sessionId].ConnectIsolation;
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
        /// Gets the AutoCal completion status.
        /// </summary>
        /// <param name="sessionId">session Id</param>
        /// <param name="status">the status from the auto cal comp</param>
        /// <returns>Status</returns>
        public uint IsAutoCalibrationSuccessful(uint sessionId, ref bool status)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2)  If the session was valid, getting the AutoCal completion status
                if (errorCode == 0)
                {
                    try
                    {
                        // Success is reported only after the AutoCal finishes. While it is still
                        // running, status is false even if it may later pass.
                        if (this.SessionList[sessionId].AutoCalComplete)
                        {
                            status = this.SessionList[sessionId].AutoCalibrationPassed;
                        }
                        else
                        {
                            status = false;
                        }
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

        public uint ContinueAutoCalWithTrueThruConnected(uint sessionId)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2) If the session is valid, continue the AutoCal Calibration process
                if (0 == errorCode)
                {
                    try
                    {
                        // This advances the AutoCal once the thru is connected. The commit in the
                        // finally block is sent even if the step throws.
                        this.SessionList[sessionId].ContinueCalibrationWithTrueThru();
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        // Send commit to NIC to get data. Commit is returned in the same thread.
                        // Although we are in the SEND Callback thread. This call will block in this
                        // function until the commit completes.
                        // This method may block for maximum of up to 500 msecs
                        this.SessionList[sessionId].SendCommit();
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
        /// Continues the AutoCal Process with the Isolation device connected
        /// </summary>
        /// <param name="sessionId">session Id</param>
        /// <returns>Status</returns>
        public uint ContinueAutoCalWithIsolationConnected(uint sessionId)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2) If the session is valid, continue the AutoCal Calibration process
                if (0 == errorCode)
                {
                    try
                    {
                        // This advances the AutoCal once the isolation device is connected, with
                        // the same commit rule as the thru step.
                        this.SessionList[sessionId].ContinueCalibrationWithIsolation();
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        // Send commit to NIC to get data. Commit is returned in the same thread.
                        // Although we are in the SEND Callback thread. This call will block in this
                        // function until the commit completes.
                        // This method may block for maximum of up to 500 msecs
                        this.SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        #endregion
        #region MixSource

        public uint SetAutoCalModuleOrientation(uint sessionId, short portNumber, bool isLeft)
        {
            uint errorCode = 0;
            CalPort calport = CalPort.FWDREFL1;

            try
            {
                // Validate session, if it is valid proceed.
                errorCode = this.ValidateSession(sessionId);

                if (errorCode == 0)
                {
                    bool isOrientationBackwards = false;
                    // Setting the orientation explicitly turns off auto-sense first, so the manual
                    // orientation is not overridden.
                    this.SessionList[sessionId].TRApp.RFCalibrator.ACParams.useAutoSense = false;

                    // isLeft is inverted into the "backwards" flag stored by the AutoCal
                    // configuration. Right means backwards.
                    if (!isLeft)
                    {
                        isOrientationBackwards = true;

                    }

                    // If the port number does not convert to a cal port, nothing is set and zero
                    // is returned. Auto-sense has still been turned off at this point.
                    if (ConversionFunctions.ConvertPortNumbertoCalPort(portNumber, out calport))
                    {
                        this.SessionList[sessionId].TRApp.RFCalibrator.AutoCalConfigColl[CalXConfig.Forward].SetACBoxBackwards(calport, isOrientationBackwards);
                        // The commit is sent only when the orientation was actually applied.
                        this.SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        public uint GetAutoCalModuleOrientation(uint sessionId, short portNumber, ref bool isLeft)
        {
            uint errorCode = 0;
            CalPort calport = CalPort.FWDREFL1;

            try
            {
                // Validate session, if it is valid proceed.
                errorCode = this.ValidateSession(sessionId);

                // An unconvertible port leaves isLeft unchanged and returns zero.
                if (errorCode == 0 && ConversionFunctions.ConvertPortNumbertoCalPort(portNumber, out calport))
                {
                    // The stored backwards flag is inverted back to isLeft, so a value set through
                    // SetAutoCalModuleOrientation reads back unchanged.
                    bool isOrientationBackwards = this.SessionList[sessionId].TRApp.RFCalibrator.AutoCalConfigColl[CalXConfig.Forward].GetACBoxBackwards(calport);

                    if (isOrientationBackwards)
                    {
                        isLeft = false;
                    }
                    else
                    {
                        isLeft = true;
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;

        }

        #endregion
        #region Extension  AutoCal

        /// <summary>
        /// Aborts the current Auto Calibration Process
        /// </summary>
        /// <param name="sessionId">session Id</param>
        /// <returns>Sstatus</returns>
        public uint AbortAutoCal(uint sessionId)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2) If the session was valid, abort the AutoCal Cal
                if (0 == errorCode)
                {
                    // Abort the AutoCal
                    try
                    {
                        // AbortCalibration is called with true, and a commit follows whether or
                        // not it throws.
                        this.SessionList[sessionId].TRApp.RFCalibrator.ACParams.AbortCalibration(true);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        // Send commit to NIC to get data. Commit is returned in the same thread.
                        // Although we are in the SEND Callback thread. This call will block in this
                        // function until the commit completes.
                        // This method may block for maximum of up to 500 msecs
                        this.SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }
        #endregion

        #region Sweep

        /// <summary>
        /// Continues sweeping the current channel
        /// </summary>
        /// <param name="sessionId">The session ID</param>
        /// <returns>Status</returns>
        public uint SweepChannel(uint sessionId)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2) If the session was valid, continue the sweep
                if (0 == errorCode)
                {
                    try
                    {
                        // This continues the active channel from its held state. SetHoldState's
                        // Sweep case restarts the sweep instead.
                        this.SessionList[sessionId].ActiveChannel.Hold.ContinueChannel();
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        // Send commit to NIC to get data. Commit is returned in the same thread.
                        // Although we are in the SEND Callback thread. This call will block in this
                        // function until the commit completes.
                        // This method may block for maximum of up to 500 msecs
                        this.SessionList[sessionId].SendCommit();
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
        /// Holds the active channel
        /// </summary>
        /// <param name="sessionId">The session ID</param>
        /// <returns>Status</returns>
        public uint HoldChannel(uint sessionId)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the sessoin
                errorCode = this.ValidateSession(sessionId);

                // Step 2) If the session was valid, hold the channel
                if (0 == errorCode)
                {
                    try
                    {
                        // This holds only the active channel. Use SetHoldState with
                        // SweepAllChannels to hold every channel.
                        this.SessionList[sessionId].ActiveChannel.Hold.HoldChannel();
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        // Send commit to NIC to get data. Commit is returned in the same thread.
                        // Although we are in the SEND Callback thread. This call will block in this
                        // function until the commit completes.
                        // This method may block for maximum of up to 500 msecs
                        this.SessionList[sessionId].SendCommit();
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
        /// Sets the hold state for this session
        /// </summary>
        /// <param name="sessionId">The session Id</param>
        /// <param name="holdState">The hold state</param>
        /// <returns>Status</returns>
        public uint SetHoldState(uint sessionId, uint holdState)
        {
            // The two-argument overload acts on the active channel only.
            return SetHoldState(sessionId, holdState, false);
        }

        public uint SetHoldState(uint sessionId, uint holdState, bool SweepAllChannels)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSessionAndMeasureState(sessionId);
                // Step 2) If the session was valid, set the hold state
                if (errorCode == 0)
                {
                    // HoldEnum starts as Sweep. It is used only when the conversion succeeds, and
                    // an unknown holdState is rejected as out of range.
                    HoldFunctionEnum HoldEnum = HoldFunctionEnum.Sweep; // Default to sweep
                    if (ConversionFunctions.GetAppropriateHoldState(holdState, ref HoldEnum))
                    {
                        try
                        {
                            // Each state has a per-channel form and an all-channels form, chosen
                            // by SweepAllChannels. The Sweep case restarts the active channel's
                            // sweep rather than continuing it.
                            switch (HoldEnum)
                            {
                                case HoldFunctionEnum.Hold:
                                    if (SweepAllChannels)
                                    {
                                        this.SessionList[sessionId].SystemControl.HoldSetup.HoldAllChannels();
                                    }
                                    else
                                    {
                                        this.SessionList[sessionId].ActiveChannel.Hold.HoldChannel();
                                    }
                                    break;
                                case HoldFunctionEnum.Sweep:
                                    if (SweepAllChannels)
                                    {
                                        this.SessionList[sessionId].SystemControl.HoldSetup.ContinuosAllChannels();
                                    }
                                    else
                                    {
                                        this.SessionList[sessionId].ActiveChannel.Hold.RestartSweep();
                                    }
                                    break;
                                case HoldFunctionEnum.SingleSweep:
                                    if (SweepAllChannels)
                                    {
                                        this.SessionList[sessionId].SystemControl.HoldSetup.SingleSweepHoldAllChannels();
                                    }
                                    else
                                    {
                                        this.SessionList[sessionId].ActiveChannel.Hold.SingleSweepHoldChannel();
                                    }
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                        finally
                        {
                            // Send commit to NIC to get data. Commit is returned in the same thread.
                            // Although we are in the SEND Callback thread. This call will block in this
                            // function until the commit completes.
                            // This method may block for maximum of up to 500 msecs
                            this.SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.InputParameterOutofRange, "Invalid holdState.", "GenRange.");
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
        /// Gets the hold state for this session
        /// </summary>
        /// <param name="sessionId">The session ID</param>
        /// <param name="holdState">The Hold State</param>
        /// <returns>Status</returns>
        public uint GetHoldState(uint sessionId, ref uint holdState, ref bool sweepAllChannels)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSession(sessionId);

                // Step 2) If all was fine, get the hold state state
                if (0 == errorCode)
                {
                    // The hold state comes from the active channel, while the all-sweep flag comes
                    // from the channel collection. The two values are read separately.
                    HoldFunctionEnum state = this.SessionList[sessionId].ActiveChannel.Hold.Function;
                    holdState = ConversionFunctions.ConvertMTHoldStateToInt(state);
                    sweepAllChannels = this.SessionList[sessionId].SystemControl.ChannelCollection.ChannelsAllSweep;
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }
            return errorCode;
        }

        /// <summary>
        /// Performs a single sweep then holds on the specified channel.
        /// </summary>
        /// <param name="sessionId">The session ID</param>
        /// <returns>Status</returns>
        public uint SingleSwpAndHoldChannel(uint sessionId)
        {
            // Error variable
            uint errorCode = 0;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSessionAndMeasureState(sessionId);
                // Step 2) If the session was valid, do the single sweep then hold
                if (0 == errorCode)
                {
                    try
                    {
                        // This is the same action as SetHoldState with SingleSweep on the active
                        // channel, but it requires the measure state.
                        this.SessionList[sessionId].ActiveChannel.Hold.SingleSweepHoldChannel();
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        // Send commit to NIC to get data. Commit is returned in the same thread.
                        // Although we are in the SEND Callback thread. This call will block in this
                        // function until the commit completes.
                        // This method may block for maximum of up to 500 msecs
                        this.SessionList[sessionId].SendCommit();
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
        /// Gets the sweep state
        /// </summary>
        /// <param name="sessionId">The session ID</param>
        /// <param name="sweepCode">The sweep code</param>
        /// <returns>Status</returns>
        public uint GetSweepStatus(uint sessionId, ref uint sweepCode)
        {
            // Error variable
            uint errorCode = 0;
            NIVNAProduct product = NIVNAProduct.Unassigned;

            try
            {
                // Step 1) Validate the session
                errorCode = this.ValidateSessionAndMeasureState(sessionId, out product);

                // Step 2) If the session was valid, get the sweep status
                if (0 == errorCode)
                {
                    // The lock error bits are read and cleared, so a second call returns only
                    // errors that occurred since the first. Which register is read depends on the
                    // product.
                    if (product == NIVNAProduct.Unassigned)
                    {
                        // An unassigned product uses its own lock register, separate from the
                        // other products.
                        sweepCode = SessionList[sessionId].SystemControl.ReadAndClearVesuviusLockErrorBits();
                    }
                    else if ( product == NIVNAProduct.Krakatoa ||  product == NIVNAProduct.KittyHawk ||  product == NIVNAProduct.ONEPort)
                    {
                        sweepCode = SessionList[sessionId].SystemControl.ReadAndClearKrakatoaLockErrorBits();
                    }
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }
        #endregion
        #region Txt and Sxp write
        public uint SaveTxtFile(uint sessionId, uint type, string filePath)
        {
            uint errorCode = 0;
            try
            {
                errorCode = isValidString(filePath, sessionId);

                if (errorCode == 0)
                {
                    ((IApplication)this.SessionList[sessionId].TRApp).SaveTXTFile(filePath, TXTformat.Rectangular);
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        public uint SaveSxPFile(uint sessionId, uint type, string filePath)
        {
            uint errorCode = 0;

            try
            {
                errorCode = isValidString(filePath, sessionId);

                if (errorCode == 0)
                {
                    SXPFileType localType = SXPFileType.ONE_PORT;

                    // If the type does not map to an SxP file type, nothing is written and zero is
                    // returned.
                    if (ConversionFunctions.GetAppropriateSXPFileType(type, ref localType))
                    {
                        ((IApplication)this.SessionList[sessionId].TRApp).SaveSXPFile(filePath, localType);
                    }
                }

            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        public uint SaveTraceFormattedDataForActiveTrace(uint sessionId, string filePath, bool memoryTrace)
        {
            uint errorCode = 0;
            try
            {
                errorCode = isValidString(filePath, sessionId);

                if (errorCode == 0)
                {
                    // The second argument is always false here. memoryTrace selects the memory
                    // trace instead of the data trace.
                    this.SessionList[sessionId].ActiveTrace.SaveTraceFormattedData(filePath, false, memoryTrace);
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        public uint SaveTraceUnformattedDataForActiveTrace(uint sessionId, string filePath, bool memoryTrace)
        {
            uint errorCode = 0;
            try
            {
                errorCode = isValidString(filePath, sessionId);

                if (errorCode == 0)
                {
                    // This uses the same arguments as the formatted save, but writes unformatted
                    // data.
                    this.SessionList[sessionId].ActiveTrace.SaveTraceUnFormattedData(filePath, false, memoryTrace);
                }
            }
            catch (Exception e)
            {
                errorCode = this.HandleException(e);
            }

            return errorCode;
        }

        #endregion


    }
}
